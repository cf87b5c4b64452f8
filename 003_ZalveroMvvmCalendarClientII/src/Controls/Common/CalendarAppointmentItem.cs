/*
 * Represents one calendar appointment as a templated content control that carries its details in
 * dependency properties and reports a double-click as the bubbling ShowAppointment routed event.
 * The static constructor registers the event and the bool and string attached properties. It also
 * adopts the eight date and time properties from TimeslotPanel with AddOwner, so the panel's
 * arrange pass reads the very values set on this item. On a double-click, OnShowAppointment copies
 * every property declared here except ToolTipText into a ShowAppointmentCustomEventArgs and raises
 * it from this element, so any ancestor element can handle it.
 */
namespace Zalvero.Mvvm.Calendar.ClientII.Controls.Common
{
    using System;
    using System.Windows;
    using System.Windows.Input;
    using System.Windows.Controls;

    public class CalendarAppointmentItem : ContentControl
    {
        public CalendarAppointmentItem()
        {
            // OnMouseButtonUp is wired to MouseDoubleClick, so it runs on a double-click rather
            // than on a single button release.
            this.MouseDoubleClick += new MouseButtonEventHandler(OnMouseButtonUp);
        }

        #region Static constructor
        /// <summary>
        /// Static Constructor
        /// </summary>
        static CalendarAppointmentItem()
        {
            #region Dependency and Property registration
            // Bubble routing lets a handler on any ancestor catch the event raised from this item;
            // handlers must match ShowAppointmentWithCustomArgsEventHandler, the type the event
            // accessors pass to AddHandler.
            ShowAppointmentEvent = 
                EventManager.RegisterRoutedEvent(
                    "ShowAppointment",
                    RoutingStrategy.Bubble,
                    typeof(ShowAppointmentWithCustomArgsEventHandler),
                    typeof(CalendarAppointmentItem));

            // Registered as attached so the Get/Set helpers work on any DependencyObject; when
            // unset it reads false.
            RangeDisplayProperty =
                DependencyProperty.RegisterAttached(
                    "RangeDisplay",
                    typeof(bool),
                    typeof(CalendarAppointmentItem),
                    new FrameworkPropertyMetadata(
                        false));

            // Defaults to true, unlike RangeDisplay, so an item that never sets it reports
            // DisplayTime as true in the event args.
            DisplayTimeProperty =
                DependencyProperty.RegisterAttached(
                    "DisplayTime",
                    typeof(bool),
                    typeof(CalendarAppointmentItem),
                    new FrameworkPropertyMetadata(
                        true));

            // ItemID and the string properties after it default to an empty string, so an item
            // that never sets them passes empty strings, not null, in the event args.
            ItemIDProperty = 
                DependencyProperty.RegisterAttached(
                    "ItemID",
                    typeof(string),
                    typeof(CalendarAppointmentItem),
                    new FrameworkPropertyMetadata(
                        string.Empty));

            DescriptionProperty = 
                DependencyProperty.RegisterAttached(
                    "Description",
                    typeof(string),
                    typeof(CalendarAppointmentItem),
                    new FrameworkPropertyMetadata(
                        string.Empty));

            EntryGroupProperty = 
                DependencyProperty.RegisterAttached(
                    "EntryGroup",
                    typeof(string),
                    typeof(CalendarAppointmentItem),
                    new FrameworkPropertyMetadata(
                        string.Empty));

            EntrySubTypeProperty = 
                DependencyProperty.RegisterAttached(
                    "EntrySubType",
                    typeof(string),
                    typeof(CalendarAppointmentItem),
                    new FrameworkPropertyMetadata(
                        string.Empty));

            EntryTypeProperty = 
                DependencyProperty.RegisterAttached(
                    "EntryType",
                    typeof(string),
                    typeof(CalendarAppointmentItem),
                    new FrameworkPropertyMetadata(
                        string.Empty));

            EntryStatusProperty =
                DependencyProperty.RegisterAttached(
                    "EntryStatus",
                    typeof(string),
                    typeof(CalendarAppointmentItem),
                    new FrameworkPropertyMetadata(
                        string.Empty));

            EntryStatusDescriptionProperty = 
                DependencyProperty.RegisterAttached(
                    "EntryStatusDescription",
                    typeof(string),
                    typeof(CalendarAppointmentItem),
                    new FrameworkPropertyMetadata(
                        string.Empty));

            // AddOwner reuses TimeslotPanel's property object instead of registering a new one, so
            // this.StartTime and TimeslotPanel.GetStartTime(item) are one value, and the default
            // comes from TimeslotPanel's metadata.
            StartTimeProperty =
                TimeslotPanel.StartTimeProperty.AddOwner(typeof(CalendarAppointmentItem));

            EndTimeProperty =
                TimeslotPanel.EndTimeProperty.AddOwner(typeof(CalendarAppointmentItem));

            StartDateProperty =
                TimeslotPanel.StartDateProperty.AddOwner(typeof(CalendarAppointmentItem));

            EndDateProperty =
                TimeslotPanel.EndDateProperty.AddOwner(typeof(CalendarAppointmentItem));

            DisplayStartTimeProperty =
                TimeslotPanel.DisplayStartTimeProperty.AddOwner(typeof(CalendarAppointmentItem));

            DisplayEndTimeProperty =
                TimeslotPanel.DisplayEndTimeProperty.AddOwner(typeof(CalendarAppointmentItem));

            DisplayStartDateProperty =
                TimeslotPanel.DisplayStartDateProperty.AddOwner(typeof(CalendarAppointmentItem));

            DisplayEndDateProperty =
                TimeslotPanel.DisplayEndDateProperty.AddOwner(typeof(CalendarAppointmentItem));

            ToolTipTextProperty = 
                DependencyProperty.RegisterAttached(
                    "ToolTipText",
                    typeof(string),
                    typeof(CalendarAppointmentItem),
                    new FrameworkPropertyMetadata(
                        string.Empty));

            #endregion

            // Makes WPF look up the implicit style keyed on this type instead of using
            // ContentControl's, so the item's look has to come from that style.
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(
                typeof(CalendarAppointmentItem),
                new FrameworkPropertyMetadata(typeof(CalendarAppointmentItem)));
        }
        #endregion

        #region Event Handling

        /// <summary>
        /// Identifier for ShowAppointment, assigned once in the static constructor; ancestors can
        /// subscribe by passing this field to AddHandler.
        /// </summary>
        public static RoutedEvent ShowAppointmentEvent;

        /// <summary>
        /// Handler taking a custom version of the RoutedEventArgs that encapsulates the appointment details of the ShowAppointment event.
        /// </summary>
        public delegate void ShowAppointmentWithCustomArgsEventHandler(object sender, ShowAppointmentCustomEventArgs e);
        /// <summary>
        /// Raised when the appointment is double-clicked.
        /// </summary>
        public event ShowAppointmentWithCustomArgsEventHandler ShowAppointment
        {
            // Handlers are stored through AddHandler in the routed-event system, so they run when
            // RaiseEvent routes ShowAppointmentEvent through this element.
            add { AddHandler(ShowAppointmentEvent, value); }
            remove { RemoveHandler(ShowAppointmentEvent, value); }
        }
        /// <summary>
        /// Called by the mouse double-click handler.
        /// </summary>
        protected virtual void OnShowAppointment()
        {
            // Values are read at the moment of the double-click, so the args are a snapshot and
            // later changes to the item do not alter an event already raised; bool and string
            // values come from the attached getters, the dates from the CLR wrappers.
            ShowAppointmentCustomEventArgs newEventArgs =
                new ShowAppointmentCustomEventArgs(
                    ShowAppointmentEvent,
                    CalendarAppointmentItem.GetRangeDisplay(this),
                    CalendarAppointmentItem.GetDisplayTime(this),
                    CalendarAppointmentItem.GetItemID(this),
                    CalendarAppointmentItem.GetDescription(this),
                    this.StartTime,
                    this.EndTime,
                    this.StartDate,
                    this.EndDate,
                    this.DisplayStartTime,
                    this.DisplayEndTime,
                    this.DisplayStartDate,
                    this.DisplayEndDate,
                    CalendarAppointmentItem.GetEntryGroup(this),
                    CalendarAppointmentItem.GetEntrySubType(this),
                    CalendarAppointmentItem.GetEntryType(this),
                    CalendarAppointmentItem.GetEntryStatus(this),
                    CalendarAppointmentItem.GetEntryStatusDescription(this));
            // RaiseEvent needs RoutedEvent set on the args; this assignment makes sure it names
            // ShowAppointmentEvent before raising.
            newEventArgs.RoutedEvent = ShowAppointmentEvent;
            // The route starts at this item and goes upward; a handler that sets Handled hides the
            // event from later handlers that were not added with handledEventsToo.
            this.RaiseEvent(newEventArgs);
        }

        /// <summary>
        /// The mouse args are ignored and not marked handled, so the double-click keeps routing
        /// after ShowAppointment has been raised.
        /// </summary>
        private void OnMouseButtonUp(object sender, MouseButtonEventArgs e)
        {
            OnShowAppointment();
        }


        #endregion

        #region Dependency and Attached Property Accessors
        public static readonly DependencyProperty RangeDisplayProperty;
        /// <summary>
        /// The attached getters read from any DependencyObject, not only this type, and return the
        /// registered default when no value was set; each cast matches the type given at
        /// registration.
        /// </summary>
        public static bool GetRangeDisplay(DependencyObject d)
        {
            return (bool)d.GetValue(CalendarAppointmentItem.RangeDisplayProperty);
        }
        public static void SetRangeDisplay(DependencyObject d, bool value)
        {
            d.SetValue(CalendarAppointmentItem.RangeDisplayProperty, value);
        }

        public static readonly DependencyProperty DisplayTimeProperty;
        public static bool GetDisplayTime(DependencyObject d)
        {
            return (bool)d.GetValue(CalendarAppointmentItem.DisplayTimeProperty);
        }
        public static void SetDisplayTime(DependencyObject d, bool value)
        {
            d.SetValue(CalendarAppointmentItem.DisplayTimeProperty, value);
        }

        public static readonly DependencyProperty ItemIDProperty;
        public static string GetItemID(DependencyObject d)
        {
            return (string)d.GetValue(CalendarAppointmentItem.ItemIDProperty);
        }
        public static void SetItemID(DependencyObject d, string value)
        {
            d.SetValue(CalendarAppointmentItem.ItemIDProperty, value);
        }

        public static readonly DependencyProperty DescriptionProperty;
        public static string GetDescription(DependencyObject d)
        {
            return (string)d.GetValue(CalendarAppointmentItem.DescriptionProperty);
        }
        public static void SetDescription(DependencyObject d, string value)
        {
            d.SetValue(CalendarAppointmentItem.DescriptionProperty, value);
        }

        public static readonly DependencyProperty EntryGroupProperty;
        public static string GetEntryGroup(DependencyObject d)
        {
            return (string)d.GetValue(CalendarAppointmentItem.EntryGroupProperty);
        }
        public static void SetEntryGroup(DependencyObject d, string value)
        {
            d.SetValue(CalendarAppointmentItem.EntryGroupProperty, value);
        }

        public static readonly DependencyProperty EntrySubTypeProperty;
        public static string GetEntrySubType(DependencyObject d)
        {
            return (string)d.GetValue(CalendarAppointmentItem.EntrySubTypeProperty);
        }
        public static void SetEntrySubType(DependencyObject d, string value)
        {
            d.SetValue(CalendarAppointmentItem.EntrySubTypeProperty, value);
        }

        public static readonly DependencyProperty EntryTypeProperty;
        public static string GetEntryType(DependencyObject d)
        {
            return (string)d.GetValue(CalendarAppointmentItem.EntryTypeProperty);
        }
        public static void SetEntryType(DependencyObject d, string value)
        {
            d.SetValue(CalendarAppointmentItem.EntryTypeProperty, value);
        }

        public static readonly DependencyProperty EntryStatusProperty;
        public static string GetEntryStatus(DependencyObject d)
        {
            return (string)d.GetValue(CalendarAppointmentItem.EntryStatusProperty);
        }
        public static void SetEntryStatus(DependencyObject d, string value)
        {
            d.SetValue(CalendarAppointmentItem.EntryStatusProperty, value);
        }

        public static readonly DependencyProperty EntryStatusDescriptionProperty;
        public static string GetEntryStatusDescription(DependencyObject d)
        {
            return (string)d.GetValue(CalendarAppointmentItem.EntryStatusDescriptionProperty);
        }
        public static void SetEntryStatusDescription(DependencyObject d, string value)
        {
            d.SetValue(CalendarAppointmentItem.EntryStatusDescriptionProperty, value);
        }

        /// <summary>
        /// CLR wrapper over the shared StartTime property; XAML bindings and styles set the value
        /// through SetValue directly, so logic added to this setter would not run for them.
        /// </summary>
        public DateTime StartTime
        {
            get { return (DateTime)GetValue(StartTimeProperty); }
            set { SetValue(StartTimeProperty, value); }
        }
        public static readonly DependencyProperty StartTimeProperty;

        public DateTime EndTime
        {
            get { return (DateTime)GetValue(EndTimeProperty); }
            set { SetValue(EndTimeProperty, value); }
        }
        public static readonly DependencyProperty EndTimeProperty;

        public DateTime StartDate
        {
            get { return (DateTime)GetValue(StartDateProperty); }
            set { SetValue(StartDateProperty, value); }
        }
        public static readonly DependencyProperty StartDateProperty;

        public DateTime EndDate
        {
            get { return (DateTime)GetValue(EndDateProperty); }
            set { SetValue(EndDateProperty, value); }
        }
        public static readonly DependencyProperty EndDateProperty;

        /// <summary>
        /// The Display* values are held separately from StartTime, EndTime, StartDate and EndDate;
        /// the code here never derives one set from the other and passes both in the event args.
        /// </summary>
        public DateTime DisplayStartTime
        {
            get { return (DateTime)GetValue(DisplayStartTimeProperty); }
            set { SetValue(DisplayStartTimeProperty, value); }
        }
        public static readonly DependencyProperty DisplayStartTimeProperty;

        public DateTime DisplayEndTime
        {
            get { return (DateTime)GetValue(DisplayEndTimeProperty); }
            set { SetValue(DisplayEndTimeProperty, value); }
        }
        public static readonly DependencyProperty DisplayEndTimeProperty;

        public DateTime DisplayStartDate
        {
            get { return (DateTime)GetValue(DisplayStartDateProperty); }
            set { SetValue(DisplayStartDateProperty, value); }
        }
        public static readonly DependencyProperty DisplayStartDateProperty;

        public DateTime DisplayEndDate
        {
            get { return (DateTime)GetValue(DisplayEndDateProperty); }
            set { SetValue(DisplayEndDateProperty, value); }
        }
        public static readonly DependencyProperty DisplayEndDateProperty;

        /// <summary>
        /// ToolTipText is the one property declared here that is not copied into the
        /// ShowAppointment args.
        /// </summary>
        public static readonly DependencyProperty ToolTipTextProperty;
        public static string GetToolTipText(DependencyObject d)
        {
            return (string)d.GetValue(CalendarAppointmentItem.ToolTipTextProperty);
        }
        public static void SetToolTipText(DependencyObject d, string value)
        {
            d.SetValue(CalendarAppointmentItem.ToolTipTextProperty, value);
        }
        #endregion
    }
}
