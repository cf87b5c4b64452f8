/*
 * Declares an attached string property, ImageUrl, that any dependency object can carry; it
 * defaults to an empty string and is read and written through the static Get and Set pair.
 */
using System.Windows;

namespace Zalvero.Mvvm.Calendar.ClientII.AttachedProperties
{
    public class ButtonProps
    {
        public static readonly DependencyProperty ImageUrlProperty =
            DependencyProperty.RegisterAttached("ImageUrl", typeof(string), typeof(ButtonProps), new FrameworkPropertyMetadata(string.Empty));

        public static string GetImageUrl(DependencyObject d)
        {
            return (string)d.GetValue(ImageUrlProperty);
        }

        public static void SetImageUrl(DependencyObject d, string value)
        {
            d.SetValue(ImageUrlProperty, value);
        }
    }
}
