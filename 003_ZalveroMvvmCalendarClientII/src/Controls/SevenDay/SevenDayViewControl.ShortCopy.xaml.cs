/*
 * Declares part of the SevenDayViewControl user control: an Appointments dependency property and a
 * ShowAppointment routed event shared with CalendarAppointmentItem. Subscribing to ShowAppointment
 * stores the handler on the element through AddHandler, so it runs when that routed event reaches
 * this control. A new Appointments value passes from the static callback to a virtual instance
 * method that does nothing here, leaving derived controls a place to react.
 */
using System.Windows;
using System.Windows.Controls;
using System.Globalization;
using Zalvero.Mvvm.Calendar.ClientII.Controls.Grid;
using Zalvero.Mvvm.Calendar.ClientII.Controls.Model;
using Zalvero.Mvvm.Calendar.ClientII.HelperClasses;
using Zalvero.Mvvm.Calendar.ClientII.Controls.Common;
using Zalvero.Mvvm.Calendar.ClientII.Views;

namespace Zalvero.Mvvm.Calendar.ClientII.Controls.SevenDay
{
    public partial class SevenDayViewControl : UserControl
    {
        /// <summary>
        /// AddOwner hands back the existing routed event with CalendarView added as an owner, so
        /// this field is the same event object as CalendarAppointmentItem.ShowAppointmentEvent.
        /// </summary>
        public static readonly RoutedEvent ShowAppointmentEvent =
            CalendarAppointmentItem.ShowAppointmentEvent.AddOwner(typeof(CalendarView));

        #region Events 

        public SevenDayViewControl()
        {
            // Creates the XAML-declared elements; nothing named in the markup can be used before
            // this call.
            InitializeComponent();
        }

        public event RoutedEventHandler ShowAppointment
        {
            add
            {
                AddHandler(ShowAppointmentEvent, value);
            }
            remove
            {
                RemoveHandler(ShowAppointmentEvent, value);
            }
        }
        #endregion

        #region Appointments

        /// <summary>
        /// Gets or sets Appointments bound to this SevenDayViewControl.
        /// </summary>
        public Appointments Appointments
        {
            get { return (Appointments)GetValue(AppointmentsProperty); }
            set { SetValue(AppointmentsProperty, value); }
        }

        /// <summary>
        /// Identifies the Appointments dependency property.
        /// </summary>
        public static readonly DependencyProperty AppointmentsProperty =
            DependencyProperty.Register(
                "Appointments",
                typeof(Appointments),
                typeof(SevenDayViewControl),
                new FrameworkPropertyMetadata(
                    null,
                    new PropertyChangedCallback(OnAppointmentsChanged)
                    )
            );

        /// <summary>
        /// WPF passes the instance whose value changed, so the cast holds for this type and its
        /// subclasses.
        /// </summary>
        private static void OnAppointmentsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((SevenDayViewControl)d).OnAppointmentsChanged(e);
        }

        /// <summary>
        /// Called when the Appointments property has changed.
        /// </summary>
        protected virtual void OnAppointmentsChanged(
            DependencyPropertyChangedEventArgs e)
        {
        }
        #endregion
    }
}
