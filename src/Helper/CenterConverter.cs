/*
 * A one-way WPF value converter that halves a bound double, so a width of 300 becomes 150.
 */
using System;
using System.Windows.Data;
using System.Windows;
using System.Windows.Controls;

namespace MyCalManager.Helper
{
    public class CenterConverter:IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter,
                              System.Globalization.CultureInfo culture)
        {
            // The value must be a boxed double; any other type throws InvalidCastException.
            return (double)value / 2;
        }

        public object ConvertBack(object value, Type targetType, object parameter,
                                  System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
