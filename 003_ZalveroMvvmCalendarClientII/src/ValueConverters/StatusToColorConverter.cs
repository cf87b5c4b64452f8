/*
 * Picks a status brush from resources for a two-value binding. The first value is the element used
 * for the resource lookup and the second is the status code text. Lookup starts from that element,
 * so the brushes must be reachable from it.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Data;

namespace Zalvero.Mvvm.Calendar.ClientII.ValueConverters
{
    [ValueConversion(typeof(string), typeof(Brush))]
    public class StatusToColorConverter : IMultiValueConverter
    {
        #region IMultiValueConverter Members
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // When the first value is not a FrameworkElement, UnsetValue is returned so the
            // binding uses its fallback or default value.
            FrameworkElement fe = values[0] as FrameworkElement;
            if (fe != null)
            {
                // Null and empty status both give StatusNormalBrush; a non-null second value must
                // be a string or the cast below throws.
                if (values[1] == null)
                {
                    return fe.TryFindResource("StatusNormalBrush");
                }

                if (((string)values[1]) == String.Empty)
                {
                    return fe.TryFindResource("StatusNormalBrush");
                }

                // Codes "0" to "5" each map to their own brush; anything else, such as "6" or
                // "01", uses StatusNormalBrush. TryFindResource returns null when a key is
                // missing.
                switch (values[1].ToString())
                {
                    case "0":
                        return fe.TryFindResource("StatusZeroBrush");
                    case "1":
                        return fe.TryFindResource("StatusOneBrush");
                    case "2":
                        return fe.TryFindResource("StatusTwoBrush");
                    case "3":
                        return fe.TryFindResource("StatusThreeBrush");
                    case "4":
                        return fe.TryFindResource("StatusFourBrush");
                    case "5":
                        return fe.TryFindResource("StatusFiveBrush");
                    default:
                        return fe.TryFindResource("StatusNormalBrush");
                }
            }

            return DependencyProperty.UnsetValue;        
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
        #endregion
    }
}
