/*
 * Exposes CurrentDate, Appointments and SpannedAppointments dependency properties and a
 * ShowAppointment routed event for a week view. Every property-changed callback here ends in an
 * empty virtual method, so this class does no filtering or rendering of its own and simply holds
 * the values for bindings to use. Subscribers to ShowAppointment are stored on the element with
 * AddHandler and run when that routed event reaches the control. The three ShowAppointment
 * handlers at the end have empty bodies.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Zalvero.Mvvm.Calendar.ClientII.Controls.Model;
using Zalvero.Mvvm.Calendar.ClientII.Controls.Common;
using Zalvero.Mvvm.Calendar.ClientII.Views;

namespace Zalvero.Mvvm.Calendar.ClientII.Controls.Week
{
    public partial class WeekViewControl : UserControl
    {
        /// <summary>
        /// AddOwner returns the existing CalendarAppointmentItem event with CalendarView added as
        /// an owner, so handlers here respond to that same event.
        /// </summary>
        public static readonly RoutedEvent ShowAppointmentEvent =
            CalendarAppointmentItem.ShowAppointmentEvent.AddOwner(typeof(CalendarView));
       
        #region Events 
        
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
         
        /// <summary>
        /// Builds the elements declared in the matching XAML.
        /// </summary>
        public WeekViewControl()
        {
            InitializeComponent();
        }

        #region CurrentDate

        /// <summary>
        /// Gets or sets the current time.
        /// </summary>
        public DateTime CurrentDate
        {
            get
            {
                return (DateTime)GetValue(CurrentDateProperty);
            }
            set
            {
                SetValue(CurrentDateProperty, value);
            }
        }

        /// <summary>
        /// Forwards to the instance method, which is empty, so a date change causes no work in this
        /// class.
        /// </summary>
        private static void OnCurrentDateChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((WeekViewControl)d).OnCurrentDateChanged(e);
        }

        /// <summary>
        /// Called when the CurrentDate property has changed.
        /// </summary>
        protected virtual void OnCurrentDateChanged(
            DependencyPropertyChangedEventArgs e)
        {
            
        }

        /// <summary>
        /// Identifies the CurrentDate dependency property
        /// </summary>
        public static readonly DependencyProperty CurrentDateProperty =
            DependencyProperty.Register(
                "CurrentDate",
                typeof(DateTime),
                typeof(WeekViewControl),
                new FrameworkPropertyMetadata(
                    DateTime.Now,
                    new PropertyChangedCallback(OnCurrentDateChanged)
                )
            ); 

        #endregion
        
        // Called when appointments collection changed
        private static void OnAppointmentsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((WeekViewControl)d).OnAppointmentsChanged(e);
        }
        
        /// <summary>
        /// Handles the changes in appointments collection
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnAppointmentsChanged(DependencyPropertyChangedEventArgs e)
        {
            
        }
        
        /// <summary>
        /// Gets or sets Appointments bound to this WeekViewControl.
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
                typeof(WeekViewControl),
                new FrameworkPropertyMetadata(
                    null,
                    new PropertyChangedCallback(OnAppointmentsChanged)
                )
            );

        // Called when spanned appointments collection changed
        private static void OnSpannedAppointmentsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((WeekViewControl)d).OnSpannedAppointmentsChanged(e);
        }
        
        /// <summary>
        /// Handles the changes in spanned appointments collection
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnSpannedAppointmentsChanged(DependencyPropertyChangedEventArgs e)
        {
            
        }
        
        /// <summary>
        /// Gets or sets Spanned Appointments bound to this WeekViewControl.
        /// </summary>
        public SpannedAppointments SpannedAppointments
        {
            get { return (SpannedAppointments)GetValue(SpannedAppointmentsProperty); }
            set { SetValue(SpannedAppointmentsProperty, value); }
        }
        
        /// <summary>
        /// Identifies the Spanned Appointments dependency property.
        /// </summary>
        public static readonly DependencyProperty SpannedAppointmentsProperty =
            DependencyProperty.Register(
                "SpannedAppointments",
                typeof(SpannedAppointments),
                typeof(WeekViewControl),
                new FrameworkPropertyMetadata(
                    null,
                    new PropertyChangedCallback(OnSpannedAppointmentsChanged)
                )
            );


        /// <summary>
        /// The empty body leaves e.Handled unset, so an event that reaches this handler keeps
        /// routing to outer elements.
        /// </summary>
        private void ThreeDayControl_ShowAppointment(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// Does nothing and leaves e.Handled unset, so routing continues past it.
        /// </summary>
        private void FiveDayControl_ShowAppointment(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// Also empty; routing of the event continues unchanged.
        /// </summary>
        private void SevenDayControl_ShowAppointment(object sender, RoutedEventArgs e)
        {

        }
    } 
}
