/*
 * An ItemsControl that shows each item in a CalendarAppointmentItem container: an item that
 * already is one serves as its own container, and any other item is wrapped in a new one.
 */
namespace Zalvero.Mvvm.Calendar.ClientII.Controls.Common
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Xaml.Schema;

    public class CalendarDay : ItemsControl
    {
        public CalendarDay()
        {
            
        }

        protected override DependencyObject GetContainerForItemOverride()
        {
            return new CalendarAppointmentItem();
        }

        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            return item is CalendarAppointmentItem;
        }

        static CalendarDay()
        {
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(
                typeof(CalendarDay),
                new FrameworkPropertyMetadata(typeof(CalendarDay)));
        }
    }
}
