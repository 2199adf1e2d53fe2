/*
 * A one-way WPF value converter that returns a quarter of a bound double, so 200 becomes 50.
 */
using System;
using System.Windows.Data;

namespace MyCalManager.Helper
{
   public class HeightConverter:IValueConverter
    {

        public object Convert(object value, Type targetType,
                              object parameter, System.Globalization.CultureInfo culture)
        {
            // A non-double value throws InvalidCastException.
            return (double)value / 4;
        }

        public object ConvertBack(object value, Type targetType,
                                  object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
