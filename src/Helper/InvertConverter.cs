/*
 * An internal one-way WPF value converter that negates a bound double, so 12.5 becomes -12.5.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace MyCalManager.Helper
{
    internal class InvertConverter : IValueConverter
    {

        public object Convert(object value, Type targetType,
                              object parameter, CultureInfo culture)
        {
            // The value must be a boxed double, or the cast throws.
            return -(double)value;
        }

        public object ConvertBack(object value, Type targetType,
                                  object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
