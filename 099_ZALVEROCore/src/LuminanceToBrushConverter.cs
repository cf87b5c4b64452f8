/*
 * Picks a text brush for a background luminance. Values below 0.5 give white and 0.5 and above
 * give black, so 0.2 gives White. Converting back always yields null.
 */
using System;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace ZALVERO.Core
{
    public class LuminanceToBrushConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Interaction.IIf(Conversions.ToDouble(value) < 0.5, Brushes.White, Brushes.Black);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return null;
        }
    }
}
