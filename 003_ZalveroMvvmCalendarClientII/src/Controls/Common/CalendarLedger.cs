/*
 * A control with no behaviour of its own, only a default style key, so its whole appearance comes
 * from the style keyed on this type.
 */
namespace Zalvero.Mvvm.Calendar.ClientII.Controls.Common
{
    using System.Windows;
    using System.Windows.Controls;
    using Zalvero.Mvvm.Calendar.ClientII.Controls.Model;

    public class CalendarLedger : Control
    {
        static CalendarLedger()
        {
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(
                typeof(CalendarLedger),
                new FrameworkPropertyMetadata(typeof(CalendarLedger)));
        }

        public CalendarLedger()
        {
            
        }
    }
}
