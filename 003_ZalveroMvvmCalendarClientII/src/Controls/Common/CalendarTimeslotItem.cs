/*
 * A ButtonBase with only a default style key, so it keeps click and command handling while its
 * look comes from the style keyed on its type.
 */
namespace Zalvero.Mvvm.Calendar.ClientII.Controls.Common
{
    using System.Windows;
    using System.Windows.Controls;

    public class CalendarTimeslotItem : System.Windows.Controls.Primitives.ButtonBase
    {
        static CalendarTimeslotItem()
        {
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(
                typeof(CalendarTimeslotItem),
                new FrameworkPropertyMetadata(typeof(CalendarTimeslotItem)));
        }

        public CalendarTimeslotItem()
        {
            
        }
    }
}
