/*
 * Turns calories and fat into a points value rounded to two decimals, returned as either a double
 * or a decimal.
 */
using System;

namespace MyCalManager
{
    class WWPointsClass
    {
        public double Calculate(int kalorien, double fett)
        {                  
            // For example, 200 calories and 10 fat give 3.3 + 1.1 = 4.4.
            double a = (fett * 0.11) + (kalorien * 0.0165);
            var wert = Math.Round(a * 100) / 100;
            return  wert;
        }
        public decimal CalculateDecimal(int kalorien, double fett)
        {
            double a = (fett * 0.11) + (kalorien * 0.0165);
            var wert = Math.Round(a * 100) / 100;
            return decimal.Parse(wert.ToString());
        }
    }
}
