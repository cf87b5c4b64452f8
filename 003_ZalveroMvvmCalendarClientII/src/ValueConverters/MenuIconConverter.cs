/*
 * Converts an image location into a 16 by 16 Image element for a menu icon.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media.Imaging;

namespace Zalvero.Mvvm.Calendar.ClientII.ValueConverters
{
    [ValueConversion(typeof(string), typeof(Image))]
    public class MenuIconConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null)
                return (Binding.DoNothing);

            // Any object is accepted and turned into text with ToString; null or empty text leaves
            // the target unchanged.
            string iconLocation = value.ToString();

            if (string.IsNullOrEmpty(iconLocation))
                return (Binding.DoNothing);

            // A new Image is built on every conversion, so each binding target receives its own
            // element.
            Image icon = new Image
            {
                Width = 16,
                Height = 16
            };

            // RelativeOrAbsolute accepts both relative paths and full URIs; text that is neither
            // makes the Uri constructor throw.
            BitmapImage bmi = new BitmapImage(new Uri(iconLocation, UriKind.RelativeOrAbsolute));

            icon.Source = bmi;
            return icon;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new System.NotImplementedException("Not implemented");
        }
    }
}
