/*
 * Three one-way WPF value converters built on ValueConverterBase. Two of them map a bool to
 * Visibility; they differ only in whether false keeps the element's layout space (Hidden) or frees
 * it (Collapsed). The third loads a BitmapImage from a Uri and falls back to an empty image if
 * loading fails.
 */
using System;
using System.Windows.Data;
using System.Windows;
using System.Globalization;
using System.Windows.Media.Imaging;

namespace MyCalManager.Helper
{
    [ValueConversion(typeof(bool), typeof(Visibility))]
    public class BooleanToVisibilityConverter : ValueConverterBase<BooleanToVisibilityConverter>
    {

        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            // Hidden keeps the element's space in layout while it is invisible; a non-bool value
            // throws InvalidCastException.
            return (bool)value ? Visibility.Visible : Visibility.Hidden;
        }

        public override object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
            throw new NotImplementedException();        
        }
    }

    [ValueConversion(typeof(bool), typeof(Visibility))]
    public class BooleanToVisibilityConverterCol : ValueConverterBase<BooleanToVisibilityConverterCol>
    {

        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            // Collapsed removes the element from layout, so neighbouring elements close the gap.
            return (bool)value ? Visibility.Visible : Visibility.Collapsed;
        }

        public override object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
            throw new NotImplementedException();
        }
    }
    
    [ValueConversion(typeof(Uri), typeof(BitmapImage))]
    public class ImageConverter : ValueConverterBase<ImageConverter>
    {

        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                // A value that is not a Uri becomes null, which makes the BitmapImage constructor
                // throw ArgumentNullException; the catch below handles that too.
                return new BitmapImage((value as Uri));
            }
            catch
            {
                // Any load failure yields an empty image, so the binding never receives an
                // exception.
                return new BitmapImage();
            }
            
        }

        public override object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
