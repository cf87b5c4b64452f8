/*
 * Lays out one month of calendar entries as a grid of week rows and day cells and keeps that grid
 * in step with dependency properties bound from outside. When UserMonthlyEntriesList or
 * MultipleIconsEnabled changes, two passes move range-display and multi-day entries out of that
 * list into SpannedAppointments, and BuildCalendarUI places every remaining entry in the cell of
 * its start day, then publishes the placed entries through Appointments. A left click on a cell
 * sets UserSelectedDate, whose callback highlights the cell whose label text matches the date. A
 * right click on the highlighted cell, if it holds entries, collects their models and opens a
 * print dialog through the service and print view model that OnWindowLoaded creates, so printing
 * needs Loaded to have run first. Per-type counters and first-seen controls, reset before each day
 * is filled, let the single-icon mode show one icon per entry type per day and mark repeats with
 * an overlay.
 */
using Zalvero.Mvvm.Calendar.ClientII.Controls.Common;
using Zalvero.Mvvm.Calendar.ClientII.Controls.Model;
using Zalvero.Mvvm.Calendar.ClientII.UIModels;
using Zalvero.Mvvm.Calendar.ClientII.ViewModels;
using Zalvero.Mvvm.Calendar.ClientII.Views;
using Zalvero.Mvvm.Core;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;

using PrintDialog = System.Windows.Controls.PrintDialog;

using System.Globalization;

namespace Zalvero.Mvvm.Calendar.ClientII.Controls.Month
{
    /// <summary>
    /// Interaction logic for MonthControl.xaml
    /// </summary>
    public partial class MonthControl : UserControl
    {
        /// <summary>
        /// AddOwner returns the same RoutedEvent instance that CalendarAppointmentItem defines, so
        /// handlers added through ShowAppointment receive that event when an appointment item
        /// inside this control raises it; the owner given is CalendarView, not MonthControl.
        /// </summary>
        public static readonly RoutedEvent ShowAppointmentEvent = CalendarAppointmentItem.ShowAppointmentEvent.AddOwner(typeof(CalendarView));

        /// <summary>
        /// Occurs when a new appointment is being shown
        /// </summary>
        public event RoutedEventHandler ShowAppointment
        {
            // The CLR event only forwards to the element's routed handler store, so adding or
            // removing a handler here is the same as calling AddHandler or RemoveHandler with
            // ShowAppointmentEvent directly.
            add { AddHandler(ShowAppointmentEvent, value); }
            remove { RemoveHandler(ShowAppointmentEvent, value); }
        }

        /// <summary>
        /// Stays null until OnWindowLoaded runs, so anything that reads ShowPrintPopupCommand
        /// before the control has loaded gets null.
        /// </summary>
        private SimpleCommand showPrintPopupCommand;
        /// <summary>
        /// Created in OnWindowLoaded from the CalendarViewModel in DataContext;
        /// ExecuteShowPrintPopupCommand dereferences it, so printing must not start before Loaded
        /// has fired.
        /// </summary>
        private PrintViewModel printViewModel;
        /// <summary>
        /// Resolved from ViewModelBase.ServiceProvider on Loaded and used only to show the print
        /// dialog by its registered key.
        /// </summary>
        private IUIVisualizerService uiVisualizerService;

        /// <summary>
        /// Shared by every instance; the static constructor fills it before any instance exists,
        /// which the sysCal field initializer depends on.
        /// </summary>
        private static CultureInfo cultureInfo;
        /// <summary>
        /// Together with currentlySelectedDayControl this holds the highlighted day cell so the
        /// next selection can clear it; after a rebuild both can still point at a cell from the old
        /// grid until BuildCalendarUI finds the new cell with the same label.
        /// </summary>
        private DayControl previouslySelectedDayControl;
        private DayControl currentlySelectedDayControl;

        public SimpleCommand ShowPrintPopupCommand
        {
            get { return showPrintPopupCommand; }
        }

        /// <summary>
        /// Copies the current selection into printViewModel, with start and end both set to the one
        /// selected date, then shows the dialog modally; ShowDialog returns only after the dialog
        /// closes, so the popup close command and the success flag that follow run after the user
        /// is done.
        /// </summary>
        private void ExecuteShowPrintPopupCommand()
        {
            // Select entries for this date and tie to spooling commands then call here
            printViewModel.CurrentlySelectedAppointments = UserSelectedAppointmentsToPrintList;
            printViewModel.StartDate = UserSelectedDate;
            printViewModel.EndDate = UserSelectedDate;
            // CommandSucceeded is false for as long as the modal dialog is open and becomes true
            // only after the popup has been closed.
            this.ShowPrintPopupCommand.CommandSucceeded = false;
            // The visualizer service looks the view up by the key "PrintPopupView" and binds it to
            // printViewModel; the nullable result is true, false or null depending on how the
            // dialog was closed.
            bool? result = uiVisualizerService.ShowDialog("PrintPopupView", printViewModel);

            if (result != null)
            {
                bool dialogResult = result.Value;
            }

            // Runs whatever the dialog returned, so the popup is closed on every path that reaches
            // this point.
            printViewModel.CloseActivePopUpCommand.Execute(null);
            this.ShowPrintPopupCommand.CommandSucceeded = true;
        }

        #region Dependency Variables

        /// <summary>
        /// All these fields are assigned in the static constructor; each registered name matches
        /// the CLR wrapper below it, which bindings written against the wrapper names rely on.
        /// </summary>
        public static readonly DependencyProperty CurrentlyLoadingEventProperty;
        public static readonly DependencyProperty DayVisibilityProperty;
        public static readonly DependencyProperty AppointmentsProperty;
        public static readonly DependencyProperty SpannedAppointmentsProperty;
        public static readonly DependencyProperty MultipleIconsEnabledProperty;
        public static readonly DependencyProperty MonthlyEntriesListProperty;
        public static readonly DependencyProperty DailyEntriesListProperty;
        public static readonly DependencyProperty SelectedAppointmentsToPrintListProperty;
        public static readonly DependencyProperty DisplayNameProperty;
        public static readonly DependencyProperty DisplayDateProperty;
        public static readonly DependencyProperty SelectedDateProperty;
        public static readonly DependencyProperty StartDateProperty;
        public static readonly DependencyProperty EndDateProperty;

        /// <summary>
        /// Two-way by default; its change callback forwards to a handler that does nothing, so
        /// setting it has no effect inside this control.
        /// </summary>
        public string UserCurrentlyLoadingEvent
        {
            get { return (string)GetValue(CurrentlyLoadingEventProperty); }
            set { SetValue(CurrentlyLoadingEventProperty, value); }
        }

        /// <summary>
        /// The double-click handler sets this to true; because it is two-way by default, a bound
        /// view model receives the change, while the handler in this control does nothing with it.
        /// </summary>
        public bool UserDayVisibility
        {
            get { return (bool)GetValue(DayVisibilityProperty); }
            set { SetValue(DayVisibilityProperty, value); }
        }

        /// <summary>
        /// Output of BuildCalendarUI: after each rebuild it holds one Appointment per entry placed
        /// in a day cell; it is registered without the two-way flag, so bindings default to
        /// one-way.
        /// </summary>
        public Appointments Appointments
        {
            get { return (Appointments)GetValue(AppointmentsProperty); }
            set { SetValue(AppointmentsProperty, value); }
        }



        /// <summary>
        /// The static callback required by the metadata only casts the sender and forwards the
        /// change to the overridable instance method.
        /// </summary>
        private static void OnAppointmentsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((MonthControl)d).OnAppointmentsChanged(e);
        }

        /// <summary>
        /// Empty here; a subclass can override it to react each time BuildCalendarUI publishes a
        /// new Appointments collection, which happens twice per rebuild, once with null and once
        /// with the new collection.
        /// </summary>
        protected virtual void OnAppointmentsChanged(DependencyPropertyChangedEventArgs e)
        {
        }

        /// <summary>
        /// Receives spannedAppointments after every rebuild; it holds both range-display entries
        /// and multi-day entries, though only the range-display ones are shown in
        /// SpannedAppointmentsList.
        /// </summary>
        public SpannedAppointments SpannedAppointments
        {
            get { return (SpannedAppointments)GetValue(SpannedAppointmentsProperty); }
            set { SetValue(SpannedAppointmentsProperty, value); }
        }
        /// <summary>
        /// Forwards to the instance method, which is where the visible list is rebuilt.
        /// </summary>
        private static void OnSpannedAppointmentsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((MonthControl)d).OnSpannedAppointmentsChanged(e);
        }

        /// <summary>
        /// Rebuilds the visible spanned list from the current collection, keeping only items whose
        /// RangeDisplay is true; a null value, which each rebuild assigns first, is ignored, so the
        /// old items stay visible until the new collection arrives.
        /// </summary>
        protected virtual void OnSpannedAppointmentsChanged(DependencyPropertyChangedEventArgs e)
        {
            if (SpannedAppointments != null)
            {
                // For example, with one range-display item and one multi-day item whose
                // RangeDisplay is false, this list ends up with only the first.
                List<SpannedAppointment> spannedApts = new List<SpannedAppointment>();

                foreach (SpannedAppointment spannedApt in SpannedAppointments)
                {
                    if (spannedApt.RangeDisplay)
                    {
                        spannedApts.Add(spannedApt);
                    }
                }

                // Clearing ItemsSource before assigning the new list, then calling Refresh, forces
                // the ItemsControl to regenerate every item container instead of keeping ones it
                // already had.
                SpannedAppointmentsList.ItemsSource = null;
                SpannedAppointmentsList.ItemsSource = spannedApts;
                SpannedAppointmentsList.Items.Refresh();
                // A layout pass is requested only when there is something to arrange; an empty
                // list is left as is.
                if (SpannedAppointmentsList.Items.Count > 0)
                { SpannedAppointmentsList.InvalidateArrange(); }
            }
        }
        /// <summary>
        /// Defaults to true, which gives every entry its own 20 by 20 icon; when false, only the
        /// first entry of each type on a day shows an icon and gains a plus overlay once a second
        /// one of that type arrives.
        /// </summary>
        public bool MultipleIconsEnabled
        {
            get { return (bool)GetValue(MultipleIconsEnabledProperty); }
            set { SetValue(MultipleIconsEnabledProperty, value); }
        }

        /// <summary>
        /// Main input: assigning a different non-null list triggers a full rebuild. The rebuild
        /// removes range-display and multi-day entries from this same list object, so the list held
        /// by the binding source shrinks, and adding or removing items on the same list afterwards
        /// triggers nothing because the reference does not change.
        /// </summary>
        public List<CalendarEntryModel> UserMonthlyEntriesList
        {
            get { return (List<CalendarEntryModel>)GetValue(MonthlyEntriesListProperty); }
            set { SetValue(MonthlyEntriesListProperty, value); }
        }

        /// <summary>
        /// Two-way by default; its change handler only tests for null, so nothing in this control
        /// reads the value.
        /// </summary>
        public List<AppointmentControl> UserDailyEntriesList
        {
            get { return (List<AppointmentControl>)GetValue(DailyEntriesListProperty); }
            set { SetValue(DailyEntriesListProperty, value); }
        }

        /// <summary>
        /// Written by the right-click handler with the models of the clicked day's entries and read
        /// by ExecuteShowPrintPopupCommand, which passes it to the print view model.
        /// </summary>
        public List<CalendarEntryModel> UserSelectedAppointmentsToPrintList
        {
            get { return (List<CalendarEntryModel>)GetValue(SelectedAppointmentsToPrintListProperty); }
            set { SetValue(SelectedAppointmentsToPrintListProperty, value); }
        }

        /// <summary>
        /// Set to "Month View" every time Loaded fires, overwriting any value bound before that.
        /// </summary>
        public string UserDisplayName
        {
            get { return (string)GetValue(DisplayNameProperty); }
            set { SetValue(DisplayNameProperty, value); }
        }

        /// <summary>
        /// Derived from UserStartDate by handleStartDateChanged as the full month name, a space and
        /// the year; its own callback copies the text into MonthYearLabel.
        /// </summary>
        public string UserDisplayDate
        {
            get { return (string)GetValue(DisplayDateProperty); }
            set { SetValue(DisplayDateProperty, value); }
        }

        /// <summary>
        /// The default DateTime.Now is evaluated once, when the static constructor registers the
        /// property, so every instance that never sets it starts with that same moment.
        /// </summary>
        public DateTime UserSelectedDate
        {
            get { return (DateTime)GetValue(SelectedDateProperty); }
            set { SetValue(SelectedDateProperty, value); }
        }

        /// <summary>
        /// The month on show: BuildCalendarUI and AddRowsToMonthGrid take its DayOfWeek as the
        /// weekday of day 1 and add DaysInMonth - 1 days to it for the last day, so the layout
        /// lines up only when this value is the first of the month.
        /// </summary>
        public DateTime UserStartDate
        {
            get { return (DateTime)GetValue(StartDateProperty); }
            set { SetValue(StartDateProperty, value); }
        }

        /// <summary>
        /// Only its Year is read, by the entry filter in BuildCalendarUI; the month for that filter
        /// comes from UserStartDate.
        /// </summary>
        public DateTime UserEndDate
        {
            get { return (DateTime)GetValue(EndDateProperty); }
            set { SetValue(EndDateProperty, value); }
        }
        #endregion

        /// <summary>
        /// An instance field initializer, run when each instance is constructed and so after the
        /// static constructor has set cultureInfo; BuildCalendarUI uses it only to get the number
        /// of days in a month.
        /// </summary>
        System.Globalization.Calendar sysCal = cultureInfo.Calendar;
        /// <summary>
        /// Passed as it is to the PrintViewModel constructor; nothing in this class assigns it
        /// after this initializer.
        /// </summary>
        string _fmsExePath = string.Empty;

        /// <summary>
        /// One collection per control, cleared and refilled on every rebuild; because the same
        /// instance is reassigned to SpannedAppointments each time, the property is set to null
        /// first so WPF sees a change.
        /// </summary>
        SpannedAppointments spannedAppointments = new SpannedAppointments();

        //**
        // Create a new instance of the MonthControl class.
        // **//

        public MonthControl()
        {
            // Creates the named elements from the XAML, so SpannedAppointmentsList exists only
            // after this call and the handler below must be attached afterwards.
            InitializeComponent();

            // Setup that needs DataContext and the service provider is deferred to Loaded, since
            // DataContext is usually inherited only once the control is in the tree.
            this.Loaded += new RoutedEventHandler(OnWindowLoaded);
            // Lets the spanned list refresh its items whenever it becomes visible.
            SpannedAppointmentsList.IsVisibleChanged += new DependencyPropertyChangedEventHandler(OnListVisibilityChanged);
        }

        /// <summary>
        /// Applies the same RangeDisplay filter as OnSpannedAppointmentsChanged, but only when the
        /// list turns visible, so a list that was hidden while the collection changed shows current
        /// items once it appears.
        /// </summary>
        protected void OnListVisibilityChanged(object sender, DependencyPropertyChangedEventArgs e)
        {            
            // The new value of IsVisibleChanged is a boxed bool; the rebuild is skipped on hiding
            // and when no collection has been assigned yet.
            if ((bool)e.NewValue && SpannedAppointments != null)
            {
                List<SpannedAppointment> spannedApts = new List<SpannedAppointment>();

                foreach (SpannedAppointment spannedApt in SpannedAppointments)
                {
                    if (spannedApt.RangeDisplay)
                    {
                        spannedApts.Add(spannedApt);
                    }
                }

                SpannedAppointmentsList.ItemsSource = null;
                SpannedAppointmentsList.ItemsSource = spannedApts;
                SpannedAppointmentsList.Items.Refresh();
                if (SpannedAppointmentsList.Items.Count > 0)
                    SpannedAppointmentsList.InvalidateArrange();
            }            
        }

        /// <summary>
        /// Runs once before the first instance is built: it fixes the culture used for day counts
        /// and registers every dependency property with its default, binding mode and change
        /// callback.
        /// </summary>
        static MonthControl()
        {
            // Creates a culture from the current UI culture's identifier at that moment; only
            // sysCal reads it, while month and day labels elsewhere use
            // CultureInfo.CurrentCulture, which can differ from the UI culture.
            cultureInfo = new CultureInfo(CultureInfo.CurrentUICulture.LCID);

            // BindsTwoWayByDefault means a binding without an explicit mode pushes changes back to
            // its source; the same flag is used for every property here except Appointments and
            // SpannedAppointments.
            CurrentlyLoadingEventProperty = DependencyProperty.Register("UserCurrentlyLoadingEvent",
                propertyType: typeof(string),
                ownerType: typeof(MonthControl),
                typeMetadata: new FrameworkPropertyMetadata(
                    defaultValue: "",
                    flags: FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                    propertyChangedCallback: new PropertyChangedCallback
                        (OnCurrentlyLoadingEventPropertyChanged)));

            // Defaults to false, so the first double-click on a day cell, which sets it to true,
            // is a real change and reaches any two-way binding.
            DayVisibilityProperty = DependencyProperty.Register("UserDayVisibility",
                propertyType: typeof(bool),
                ownerType: typeof(MonthControl),
                typeMetadata: new FrameworkPropertyMetadata(
                    defaultValue: false,
                    flags: FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                    propertyChangedCallback: new PropertyChangedCallback
                        (OnDayVisibilityPropertyChanged)));

            // Registered with a null default and no binding flags, so a binding on it is one-way
            // unless stated otherwise.
            AppointmentsProperty = DependencyProperty.Register("Appointments", typeof(Appointments), typeof(MonthControl),
                new FrameworkPropertyMetadata(default(Appointments), new PropertyChangedCallback(OnAppointmentsChanged)));

            // Same shape as Appointments: a null default and a callback that refreshes
            // SpannedAppointmentsList.
            SpannedAppointmentsProperty = DependencyProperty.Register("SpannedAppointments", typeof(SpannedAppointments), typeof(MonthControl),
                new FrameworkPropertyMetadata(default(SpannedAppointments), new PropertyChangedCallback(OnSpannedAppointmentsChanged)));
            // The default of true puts the control in the mode where every entry gets its own icon
            // until a binding says otherwise.
            MultipleIconsEnabledProperty = DependencyProperty.Register("MultipleIconsEnabled",
                propertyType: typeof(bool),
                ownerType: typeof(MonthControl),
                typeMetadata: new FrameworkPropertyMetadata(
                    defaultValue: true,
                    flags: FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                    propertyChangedCallback: new PropertyChangedCallback
                        (OnMultipleIconsEnabledChanged)));

            // A null default means no grid is built until a non-null list is assigned, because the
            // change callback ignores null.
            MonthlyEntriesListProperty = DependencyProperty.Register("UserMonthlyEntriesList",
                propertyType: typeof(List<CalendarEntryModel>),
                ownerType: typeof(MonthControl),
                typeMetadata: new FrameworkPropertyMetadata(
                    defaultValue: default(List<CalendarEntryModel>),
                    flags: FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                    propertyChangedCallback: new PropertyChangedCallback
                        (OnMonthlyEntriesListChanged)));

            // Holds AppointmentControl objects rather than entry models; nothing here fills it.
            DailyEntriesListProperty = DependencyProperty.Register("UserDailyEntriesList",
                propertyType: typeof(List<AppointmentControl>),
                ownerType: typeof(MonthControl),
                typeMetadata: new FrameworkPropertyMetadata(
                    defaultValue: default(List<AppointmentControl>),
                    flags: FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                    propertyChangedCallback: new PropertyChangedCallback
                        (OnDailyEntriesListChanged)));

            // Holds entry models chosen for printing; the right-click handler assigns null and
            // then a new list each time it collects them.
            SelectedAppointmentsToPrintListProperty = DependencyProperty.Register("UserSelectedAppointmentsToPrintList",
                propertyType: typeof(List<CalendarEntryModel>),
                ownerType: typeof(MonthControl),
                typeMetadata: new FrameworkPropertyMetadata(
                    defaultValue: default(List<CalendarEntryModel>),
                    flags: FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                    propertyChangedCallback: new PropertyChangedCallback
                        (OnSelectedAppointmentsToPrintListChanged)));

            // Empty by default; OnWindowLoaded replaces it with "Month View".
            DisplayNameProperty = DependencyProperty.Register("UserDisplayName",
                propertyType: typeof(string),
                ownerType: typeof(MonthControl),
                typeMetadata: new FrameworkPropertyMetadata(
                    defaultValue: string.Empty,
                    flags: FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                    propertyChangedCallback: new PropertyChangedCallback
                        (OnDisplayNameChanged)));

            // Empty until UserStartDate first changes, since only handleStartDateChanged writes
            // it.
            DisplayDateProperty = DependencyProperty.Register("UserDisplayDate",
                propertyType: typeof(string),
                ownerType: typeof(MonthControl),
                typeMetadata: new FrameworkPropertyMetadata(
                    defaultValue: string.Empty,
                    flags: FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                    propertyChangedCallback: new PropertyChangedCallback
                        (OnDisplayDateChanged)));

            // DateTime.Now is read here once, so this default is the time the type was first used,
            // not the time each control was created.
            SelectedDateProperty = DependencyProperty.Register("UserSelectedDate",
                propertyType: typeof(DateTime),
                ownerType: typeof(MonthControl),
                typeMetadata: new FrameworkPropertyMetadata(
                    defaultValue: DateTime.Now,
                    flags: FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                    propertyChangedCallback: new PropertyChangedCallback
                        (OnSelectedDateChanged)));

            // A change of this value updates UserDisplayDate but does not rebuild the grid; the
            // grid follows it only on the next rebuild caused by the entry list or the icon flag.
            StartDateProperty = DependencyProperty.Register("UserStartDate",
                propertyType: typeof(DateTime),
                ownerType: typeof(MonthControl),
                typeMetadata: new FrameworkPropertyMetadata(
                    defaultValue: DateTime.Now,
                    flags: FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                    propertyChangedCallback: new PropertyChangedCallback
                        (OnStartDateChanged)));

            // Its change handler is empty; BuildCalendarUI reads its Year directly.
            EndDateProperty = DependencyProperty.Register("UserEndDate",
                propertyType: typeof(DateTime),
                ownerType: typeof(MonthControl),
                typeMetadata: new FrameworkPropertyMetadata(
                    defaultValue: DateTime.Now,
                    flags: FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                    propertyChangedCallback: new PropertyChangedCallback
                        (OnEndDateChanged)));
        }

        /// <summary>
        /// Loaded can fire more than once, for example when the control leaves and re-enters the
        /// visual tree, and each time this replaces the service, the print view model and the
        /// command with new instances.
        /// </summary>
        private void OnWindowLoaded(object sender, RoutedEventArgs e)
        {
            UserDisplayName = "Month View";

            this.uiVisualizerService = ViewModelBase.ServiceProvider.Resolve<IUIVisualizerService>();
            // Hard cast: DataContext must be a CalendarViewModel when Loaded fires, otherwise this
            // throws InvalidCastException, or NullReferenceException when DataContext is null.
            printViewModel = new PrintViewModel(((CalendarViewModel)this.DataContext).UserCredentialModel, _fmsExePath);

            // CanExecute always returns true and Execute ignores its parameter, so the command
            // only opens the print popup with whatever selection is already stored.
            showPrintPopupCommand = new SimpleCommand
            {
                CanExecuteDelegate = x => { return true; },
                ExecuteDelegate = x => { this.ExecuteShowPrintPopupCommand(); }
            };
        }

        /// <summary>
        /// For a bool property the new value is never null, so the change is always forwarded with
        /// both values unboxed.
        /// </summary>
        protected static void OnDayVisibilityPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (e.NewValue != null)
            {
                ((MonthControl)d).handleOnDayVisibilityPropertyChanged((bool)e.OldValue, (bool)e.NewValue);
            }
        }
        protected void handleOnDayVisibilityPropertyChanged(bool oldValue, bool newValue)
        {

        }

        /// <summary>
        /// Forwards every real change of the flag; WPF does not call this when the same value is
        /// assigned again.
        /// </summary>
        protected static void OnMultipleIconsEnabledChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (e.NewValue != null)
            {
                ((MonthControl)d).handleOnMultipleIconsEnabledChanged((bool)e.OldValue, (bool)e.NewValue);
            }
        }

        /// <summary>
        /// Rebuilds only when the entry list exists and holds at least one entry; with an empty or
        /// null list the grid and spanned list stay as they are.
        /// </summary>
        protected void handleOnMultipleIconsEnabledChanged(bool oldValue, bool newValue)
        {
            if (UserMonthlyEntriesList != null)
            {
                if (UserMonthlyEntriesList.Count > 0)
                {
                    // The same steps, in the same order, as a change of the entry list: clear,
                    // move range entries, move multi-day entries, publish, then lay out the grid.
                    spannedAppointments.Clear();

                    ProcessDateRangeEntries();
                    ProcessDaySpanEntries();
                    // spannedAppointments is the same object every time, so assigning it straight
                    // away would equal the current value and raise no callback; assigning null
                    // first makes the second assignment a change that reaches
                    // OnSpannedAppointmentsChanged.
                    SpannedAppointments = null;
                    SpannedAppointments = spannedAppointments;

                    // Runs after both passes, so the day cells receive only entries that are
                    // neither range-display nor multi-day.
                    BuildCalendarUI();
                }
            }
        }

        /// <summary>
        /// Assigning null to the entry list is ignored, so the last grid stays on screen.
        /// </summary>
        protected static void OnMonthlyEntriesListChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (e.NewValue != null)
            {
                ((MonthControl)d).handleOnMonthlyEntriesListChanged((List<CalendarEntryModel>)e.OldValue, (List<CalendarEntryModel>)e.NewValue);
            }
        }

        /// <summary>
        /// Unlike the icon-flag handler, this rebuilds for an empty list too, giving a grid of day
        /// cells without entries and an empty spanned collection.
        /// </summary>
        protected void handleOnMonthlyEntriesListChanged(List<CalendarEntryModel> oldValue, List<CalendarEntryModel> newValue)
        {

            if (UserMonthlyEntriesList != null)
            {
                // Cleared before the passes so items taken from an earlier list do not remain
                // beside those from the new one.
                spannedAppointments.Clear();

                // The range pass runs first and removes what it takes, so an entry that is both
                // range-display and multi-day is added to the spanned collection once, by the
                // first pass.
                ProcessDateRangeEntries();
                ProcessDaySpanEntries();
                SpannedAppointments = null;
                SpannedAppointments = spannedAppointments;

                BuildCalendarUI();
            }
        }

        protected static void OnDailyEntriesListChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (e.NewValue != null)
            {
                ((MonthControl)d).handleOnDailyEntriesListChanged((List<AppointmentControl>)e.OldValue, (List<AppointmentControl>)e.NewValue);
            }
        }

        protected void handleOnDailyEntriesListChanged(List<AppointmentControl> oldValue, List<AppointmentControl> newValue)
        {
            // The null test leads nowhere, so a change of the daily list has no effect in this
            // control.
            if (this.UserDailyEntriesList != null)
            { }
        }

        protected static void OnDisplayDateChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (e.NewValue != null)
            {
                ((MonthControl)d).handleDisplayDateChanged((string)e.OldValue, (string)e.NewValue);
            }
        }

        /// <summary>
        /// The end of the chain UserStartDate, then UserDisplayDate, then MonthYearLabel, which
        /// keeps the heading in step with the month shown.
        /// </summary>
        protected void handleDisplayDateChanged(string oldValue, string newValue)
        {
            MonthYearLabel.Content = newValue;
        }

        /// <summary>
        /// Forwards the old and new strings; the handler it calls is empty.
        /// </summary>
        protected static void OnCurrentlyLoadingEventPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (e.NewValue != null)
            {
                ((MonthControl)d).handleOnCurrentlyLoadingEventPropertyChanged((string)e.OldValue, (string)e.NewValue);
            }
        }

        protected void handleOnCurrentlyLoadingEventPropertyChanged(string oldValue, string newValue)
        {
        }

        /// <summary>
        /// Forwards display name changes, including the one OnWindowLoaded makes; the handler has
        /// no body.
        /// </summary>
        protected static void OnDisplayNameChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (e.NewValue != null)
            {
                ((MonthControl)d).handleDisplayNameChanged((string)e.OldValue, (string)e.NewValue);
            }
        }

        protected void handleDisplayNameChanged(string oldValue, string newValue)
        {}

        /// <summary>
        /// WPF calls this only when the new date differs from the old one, so clicking the day that
        /// is already selected does nothing further.
        /// </summary>
        protected static void OnSelectedDateChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (e.NewValue != null)
            {
                ((MonthControl)d).handleSelectedDateChanged((DateTime)e.OldValue, (DateTime)e.NewValue);
            }
        }
        /// <summary>
        /// First brings UserStartDate to the month of the selected date by adding the difference of
        /// the month numbers, then scans the existing grid for the cell labelled with the selected
        /// date and moves the highlight to it; the year of the selected date is not read.
        /// </summary>
        protected void handleSelectedDateChanged(DateTime oldValue, DateTime newValue)
        {
            if (this.UserStartDate.Month != newValue.Month)
            {
                // For example, with the start in month 5 and the selected date in month 3, the
                // difference is 2 and AddMonths(-2) moves the start to month 3 of the same year,
                // keeping its day where the target month allows it.
                if (this.UserStartDate.Month > newValue.Month)
                {
                    int monthDifference = this.UserStartDate.Month - newValue.Month;
                    this.UserStartDate = this.UserStartDate.AddMonths(-monthDifference);
                }
                else if (this.UserStartDate.Month < newValue.Month)
                {
                    // Here the difference is positive, for example month 3 to month 7 adds 4
                    // months.
                    this.UserStartDate = this.UserStartDate.AddMonths(newValue.Month - this.UserStartDate.Month);
                }
            }

            // Every child of MonthViewGrid is cast to WeekControl, which holds because
            // BuildCalendarUI adds nothing else to that grid.
            foreach (object child in this.MonthViewGrid.Children)
            {
                foreach (UIElement dayCell in ((WeekControl)child).WeekRowGrid.Children)
                {
                    // The week row can hold other elements, so only DayControl cells are compared.
                    if (dayCell is DayControl)
                    {
                        // The label is built the same way as in BuildCalendarUI, abbreviated month
                        // name from CurrentCulture, a space, then the day with no padding, for
                        // example "Mar 7" in an English culture; a change to either format breaks
                        // the match. Since the grid is not rebuilt here, a date in another month
                        // than the one laid out finds no cell, and the old highlight stays.
                        if (((DayControl)dayCell).DayNumberLabel.Text == System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetAbbreviatedMonthName(newValue.Month) + " " + newValue.Day)
                        {
                            // Only the cell highlighted last is cleared, which is enough because
                            // at most one cell is selected at a time.
                            if (previouslySelectedDayControl != null)
                            {
                                if (previouslySelectedDayControl.UserDayIsSelected)
                                {
                                    previouslySelectedDayControl.UserDayIsSelected = false;
                                }
                            }

                            currentlySelectedDayControl = (DayControl)dayCell;
                            currentlySelectedDayControl.UserDayIsSelected = true;
                            // Remembered so the next selection, or a later rebuild, can clear this
                            // highlight.
                            previouslySelectedDayControl = currentlySelectedDayControl;
                        }
                    }
                }
            }
        }

        protected static void OnStartDateChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (e.NewValue != null)
            {
                ((MonthControl)d).handleStartDateChanged((DateTime)e.OldValue, (DateTime)e.NewValue);
            }
        }
        /// <summary>
        /// Builds the heading from the full month name in CurrentCulture and the year; for month 3
        /// in an English culture the text is "March", a space and the four-digit year.
        /// </summary>
        protected void handleStartDateChanged(DateTime oldValue, DateTime newValue)
        {
            UserDisplayDate = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(newValue.Month) + " " + newValue.Year.ToString();
        }

        protected static void OnEndDateChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (e.NewValue != null)
            {
                ((MonthControl)d).handleEndDateChanged((DateTime)e.OldValue, (DateTime)e.NewValue);
            }
        }
        /// <summary>
        /// Empty: a change of the end date updates nothing on screen until the next rebuild.
        /// </summary>
        protected void handleEndDateChanged(DateTime oldValue, DateTime newValue)
        {}

        protected static void OnSelectedAppointmentsToPrintListChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (e.NewValue != null)
            {
                ((MonthControl)d).handleOnSelectedAppointmentsToPrintListChanged((List<CalendarEntryModel>)e.OldValue, (List<CalendarEntryModel>)e.NewValue);
            }
        }

        /// <summary>
        /// Only tests the daily list for null, so changes to the print selection cause no work
        /// here.
        /// </summary>
        protected void handleOnSelectedAppointmentsToPrintListChanged(List<CalendarEntryModel> oldValue, List<CalendarEntryModel> newValue)
        {
            if (this.UserDailyEntriesList != null)
            { }
        }

        /// <summary>
        /// Moves every entry whose RangeDisplay is true out of UserMonthlyEntriesList and into
        /// spannedAppointments as a SpannedAppointment, so BuildCalendarUI never places those
        /// entries in day cells. Matches are gathered with FindAll before any removal, since
        /// removing from a list while enumerating it would throw.
        /// </summary>
        private void ProcessDateRangeEntries()
        {
            List<CalendarEntryModel> entriesToProcess = UserMonthlyEntriesList.FindAll(
                delegate(CalendarEntryModel entry)
                {
                    return entry.RangeDisplay.DataValue == true;
                }
            );

            entriesToProcess.ForEach(
                delegate(CalendarEntryModel entry)
                {
                    // Remove takes out the first equal item for each match; when the same entry
                    // occurs twice, both occurrences are in the FindAll result, so both get
                    // removed.
                    UserMonthlyEntriesList.Remove(entry);
                }
            );

            foreach (CalendarEntryModel dn in entriesToProcess)
            {
                // Each field is unwrapped from its DataValue; a null field in the model throws
                // NullReferenceException here.
                SpannedAppointment sn = new SpannedAppointment();
                sn.ItemID = dn.ItemID.DataValue;
                sn.Description = dn.Description.DataValue;
                sn.EntrySystem = dn.EntrySystem.DataValue;
                sn.EntryGroup = dn.EntryGroup.DataValue;
                sn.EntryType = dn.EntryType.DataValue;
                sn.EntrySubType = dn.EntrySubType.DataValue;
                sn.EntryStatus = dn.EntryStatus.DataValue;
                sn.EntryStatusDescription = dn.EntryStatusDescription.DataValue;
                // The Time fields keep the full value while the Date fields keep only midnight of
                // that day; an entry starting at 14:30 gets StartTime 14:30 and StartDate at 00:00
                // of the same day.
                sn.StartTime = dn.StartDate.DataValue;
                sn.EndTime = dn.EndDate.DataValue;
                sn.StartDate = dn.StartDate.DataValue.Date;
                sn.EndDate = dn.EndDate.DataValue.Date;
                sn.DisplayStartTime = dn.DisplayStartDate.DataValue;
                sn.DisplayEndTime = dn.DisplayEndDate.DataValue;
                sn.DisplayStartDate = dn.DisplayStartDate.DataValue.Date;
                sn.DisplayEndDate = dn.DisplayEndDate.DataValue.Date;
                sn.RangeDisplay = dn.RangeDisplay.DataValue;
                sn.DisplayTime = dn.DisplayTime.DataValue;
                spannedAppointments.Add(sn);
            }
        }

        /// <summary>
        /// Moves entries whose end day of month is larger than their start day of month; it runs
        /// after the range pass, so only entries without RangeDisplay reach it, and
        /// OnSpannedAppointmentsChanged then keeps them out of the visible spanned list while the
        /// SpannedAppointments property still carries them.
        /// </summary>
        private void ProcessDaySpanEntries()
        {
            List<CalendarEntryModel> entriesToProcess = UserMonthlyEntriesList.FindAll(
                delegate(CalendarEntryModel entry)
                {
                    // Only day numbers are compared: a start on day 3 and an end on day 5 is
                    // taken, while a start on day 30 that ends on day 2 of the next month gives 2
                    // > 30, false, so that entry stays in the list and is placed on day 30.
                    return entry.EndDate.DataValue.Day > entry.StartDate.DataValue.Day;
                }
            );

            entriesToProcess.ForEach(
                delegate(CalendarEntryModel entry)
                {
                    UserMonthlyEntriesList.Remove(entry);
                }
            );

            foreach (CalendarEntryModel dn in entriesToProcess)
            {
                // The copy is field for field the same as in ProcessDateRangeEntries, so a new
                // field on SpannedAppointment has to be copied in both passes.
                SpannedAppointment sn = new SpannedAppointment();
                sn.ItemID = dn.ItemID.DataValue;
                sn.Description = dn.Description.DataValue;
                sn.EntrySystem = dn.EntrySystem.DataValue;
                sn.EntryGroup = dn.EntryGroup.DataValue;
                sn.EntryType = dn.EntryType.DataValue;
                sn.EntrySubType = dn.EntrySubType.DataValue;
                sn.EntryStatus = dn.EntryStatus.DataValue;
                sn.EntryStatusDescription = dn.EntryStatusDescription.DataValue;
                sn.StartTime = dn.StartDate.DataValue;
                sn.EndTime = dn.EndDate.DataValue;
                sn.StartDate = dn.StartDate.DataValue.Date;
                sn.EndDate = dn.EndDate.DataValue.Date;
                sn.DisplayStartTime = dn.DisplayStartDate.DataValue;
                sn.DisplayEndTime = dn.DisplayEndDate.DataValue;
                sn.DisplayStartDate = dn.DisplayStartDate.DataValue.Date;
                sn.DisplayEndDate = dn.DisplayEndDate.DataValue.Date;
                sn.RangeDisplay = dn.RangeDisplay.DataValue;
                sn.DisplayTime = dn.DisplayTime.DataValue;
                spannedAppointments.Add(sn);
            }
        }
        /// <summary>
        /// Rebuilds the whole month: it clears the grid, adds one row per week, creates a
        /// DayControl for each day of UserStartDate's month, fills each with the entries that start
        /// on that day, and finally publishes the Appointment objects it created. Day cells are
        /// created in order and a week row is added to the grid whenever the next day opens a new
        /// week.
        /// </summary>
        private void BuildCalendarUI()
        {
            int DaysInMonth;
            // Days in the month come from the culture's calendar, for example 28 or 29 for month 2
            // under the Gregorian calendar.
            DaysInMonth = sysCal.GetDaysInMonth(this.UserStartDate.Year, this.UserStartDate.Month);

            int OffSetDays;
            // DayOfWeek counts from Sunday as 0 to Saturday as 6, so a month whose first day is a
            // Wednesday has an offset of 3; that day must be the first of the month for the offset
            // to hold.
            OffSetDays = (int)Enum.ToObject(typeof(DayOfWeek), this.UserStartDate.DayOfWeek);

            // We just set a counter for the weeknumber and the day values
            int weekNumber = 0;

            // We set this variable to indicate that we will add days 
            // to the weekControl
            WeekControl weekControl = new WeekControl();

            // Gathers one Appointment per placed entry; it is a new collection every time and
            // becomes the value of Appointments at the end.
            Appointments apts = new Appointments();

            // Clear all items from the UI
            this.MonthViewGrid.Children.Clear();

            // Rows are sized before any week is added, so every week index used below has a row.
            AddRowsToMonthGrid(DaysInMonth, OffSetDays);

            for (int theDay = 1; theDay <= DaysInMonth; theDay++)
            {
                // A new theDay is inserted in a new row;
                if (theDay != 1 && ((theDay + OffSetDays - 1) % 7 == 0))
                {
                    // The finished week goes into the grid before a new WeekControl replaces it,
                    // so each WeekControl is added exactly once.
                    Grid.SetRow(weekControl, weekNumber);
                    this.MonthViewGrid.Children.Add(weekControl);

                    // We reset the week
                    weekControl = new WeekControl();
                    weekNumber += 1;
                }

                DayControl boxControl = new DayControl();
                // This text is the key that handleSelectedDateChanged and the selection carry-over
                // below compare, so it must keep the same format in both places.
                boxControl.DayNumberLabel.Text = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetAbbreviatedMonthName(this.UserStartDate.Month) + " " + theDay;
                // The click handlers read this integer day number to build the clicked date; this
                // method always sets it, so the null checks in those handlers never fail for cells
                // it creates.
                boxControl.Tag = theDay;

                // Preview events reach the cell before its children, which lets the handlers
                // decide whether the click was on the cell itself.
                boxControl.PreviewMouseLeftButtonDown += new MouseButtonEventHandler(this.DayBoxPreviewMouseLeftButtonDown);
                boxControl.PreviewMouseRightButtonDown += new MouseButtonEventHandler(this.DayBoxPreviewMouseRightButtonDown);
                boxControl.PreviewMouseDoubleClick += new MouseButtonEventHandler(this.DayBoxPreviewMouseDoubleClick);

                // Is the theDay, the Today?
                if (new DateTime(this.UserStartDate.Year, this.UserStartDate.Month, theDay) == DateTime.Today)
                {
                    // TryFindResource returns null when no such brush is found, which leaves the
                    // border without a background instead of throwing.
                    boxControl.DayLabelRowBorder.Background = (Brush)boxControl.TryFindResource("JournalSelectedButtonOrangeGradientBrush");
                    boxControl.DayAppointmentsStack.Background = Brushes.Wheat;
                }

                // Carries the highlight over the rebuild: the old selected cell belongs to the
                // cleared grid, so when the new cell has the same label the selection moves to it
                // and the old one is cleared.
                if (this.currentlySelectedDayControl != null)
                {
                    if (this.currentlySelectedDayControl.DayNumberLabel.Text == boxControl.DayNumberLabel.Text)
                    {
                        this.currentlySelectedDayControl.UserDayIsSelected = false;
                        this.currentlySelectedDayControl = boxControl;
                        this.currentlySelectedDayControl.UserDayIsSelected = true;
                        this.previouslySelectedDayControl = this.currentlySelectedDayControl;
                    }
                }

                // Clearing the counters before each day makes "first entry of a type" count per
                // day cell, not per month.
                ResetCounters();

                // Selects entries still in the list whose start has a non-null model, the month of
                // UserStartDate, the year of UserEndDate and this day number, so an entry is
                // placed only on its start day; the filter runs once per day over the whole
                // remaining list.
                foreach (CalendarEntryModel entry in UserMonthlyEntriesList.FindAll(
                    delegate(CalendarEntryModel entry)
                    {
                        if (entry.StartDate != null)
                        {
                            if (entry.StartDate.DataValue.Month == this.UserStartDate.Month)
                            {
                                if (entry.StartDate.DataValue.Year == this.UserEndDate.Year)
                                {
                                    if (entry.StartDate.DataValue.Day == theDay)
                                        return true;
                                    else
                                        return false;
                                }
                                else
                                    return false;
                            }
                            else
                                return false;
                        }
                        else
                            return false;
                    }
                    )
                )
                {
                    // A new visual item for the cell, filled field by field from the entry model.
                    AppointmentControl apt = new AppointmentControl();

                    apt.StartDate = entry.StartDate.DataValue;
                    apt.EndDate = entry.EndDate.DataValue;

                    apt.DisplayStartDate = entry.DisplayStartDate.DataValue;
                    apt.DisplayEndDate = entry.DisplayEndDate.DataValue;

                    apt.ItemID = entry.ItemID.DataValue;
                    apt.Description = entry.Description.DataValue;
                    apt.EntrySystem = entry.EntrySystem.DataValue;
                    apt.EntryGroup = entry.EntryGroup.DataValue;
                    apt.EntryType = entry.EntryType.DataValue;
                    apt.EntrySubType = entry.EntrySubType.DataValue;
                    apt.EntryStatus = entry.EntryStatus.DataValue;
                    apt.EntryStatusDescription = entry.EntryStatusDescription.DataValue;
                    apt.RangeDisplay = entry.RangeDisplay.DataValue;
                    apt.DisplayTime = entry.DisplayTime.DataValue;

                    // In single-icon mode SetMultiIconCounter counts this entry's type for the
                    // day: the first of a type shows a 20 by 20 icon and the rest get zero size.
                    // For three entries of one type on a day, the first shows its icon plus the
                    // overlay added when the second arrives, and the second and third show no
                    // icon.
                    if (!MultipleIconsEnabled)
                    {
                        if (SetMultiIconCounter(apt.EntrySubType, apt) == 1)
                        {
                            apt.AppointmentImage.Source = GetAppointmentImage(apt.EntrySubType);
                            apt.AppointmentImage.Width = 20;
                            apt.AppointmentImage.Height = 20;
                        }
                        else
                        {
                            apt.AppointmentImage.Width = 0;
                            apt.AppointmentImage.Height = 0;
                        }
                    }
                    else if (MultipleIconsEnabled)
                    {
                        // Every entry gets its own icon; no counters are touched, so no overlay is
                        // ever set in this mode.
                        apt.AppointmentImage.Source = GetAppointmentImage(apt.EntrySubType);
                        apt.AppointmentImage.Width = 20;
                        apt.AppointmentImage.Height = 20;
                    }

                    // Items are stacked in the order they appear in UserMonthlyEntriesList.
                    boxControl.DayAppointmentsStack.Children.Add(apt);

                    Appointment appointment = new Appointment();
                    // diff.Hours is only the hours part from 0 to 23, not the total; a span of 1
                    // day and 30 minutes has Hours 0 and Minutes 30.
                    TimeSpan diff = apt.EndDate.Subtract(apt.StartDate);

                    switch (diff.Hours)
                    {
                        // Spans with no hours part are stretched to end at least 21 minutes after
                        // the start: a zero-length entry ends 21 minutes later, one of 10 minutes
                        // gets 11 more, and one of 30 minutes keeps its end. A span of exactly one
                        // day also has Hours and Minutes 0 and gets 21 minutes added.
                        case 0:
                            {
                                if (diff.Minutes == 0)
                                    appointment.EndTime = apt.EndDate.AddMinutes(21);
                                else if (diff.Minutes > 0 && diff.Minutes < 21)

                                    appointment.EndTime = apt.EndDate.AddMinutes(21 - diff.Minutes);
                                else
                                    appointment.EndTime = apt.EndDate;

                                appointment.StartTime = apt.StartDate;

                                break;
                            }
                        // Spans with an hours part of 1, 2 or any other value keep their times as
                        // they are; only the zero-hours case changes the end.
                        case 1:
                            {
                                appointment.StartTime = apt.StartDate;
                                appointment.EndTime = apt.EndDate;
                                break;
                            }
                        case 2:
                            {
                                appointment.StartTime = apt.StartDate;
                                appointment.EndTime = apt.EndDate;
                                break;
                            }
                        default:
                            {
                                appointment.StartTime = apt.StartDate;
                                appointment.EndTime = apt.EndDate;
                                break;
                            }
                    }

                    appointment.ItemID = apt.ItemID;
                    appointment.Description = apt.Description;
                    appointment.EntrySystem = apt.EntrySystem;
                    appointment.EntryGroup = apt.EntryGroup;
                    appointment.EntryType = apt.EntryType;
                    appointment.EntrySubType = apt.EntrySubType;
                    appointment.EntryStatus = apt.EntryStatus;
                    appointment.EntryStatusDescription = apt.EntryStatusDescription;
                    appointment.RangeDisplay = apt.RangeDisplay;
                    appointment.DisplayTime = apt.DisplayTime;

                    // Taken from the possibly stretched times, so a zero-length entry ending at
                    // 23:50 ends at 00:11, and its EndDate becomes the next day.
                    appointment.StartDate = appointment.StartTime.Date;
                    appointment.EndDate = appointment.EndTime.Date;

                    appointment.DisplayStartDate = apt.DisplayStartDate;
                    appointment.DisplayEndDate = apt.DisplayEndDate;
                    appointment.DisplayStartTime = apt.DisplayStartDate;
                    appointment.DisplayEndTime = apt.DisplayEndDate.Date;

                    apts.Add(appointment);
                }

                // Columns follow the weekday plus one: with an offset of 3, day 1 (a Wednesday)
                // goes to column 4, day 4 to column 7, and day 5 in week 1 to 5 - 7 + 3 = 1, so
                // column 0 is never filled here.
                Grid.SetColumn(boxControl, theDay - weekNumber * 7 + OffSetDays);
                weekControl.WeekRowGrid.Children.Add(boxControl);
            }

            // The last week never meets the new-week condition inside the loop, so it is added
            // here.
            Grid.SetRow(weekControl, weekNumber);
            this.MonthViewGrid.Children.Add(weekControl);
            // Null first, then the new collection, so anything bound to Appointments sees the
            // collection replaced on every rebuild.
            Appointments = null;
            Appointments = apts;
        }

        /// <summary>
        /// Creates one equal star-sized row per week, counting the blank cells before day 1 and
        /// after the last day so the total is a whole number of weeks.
        /// </summary>
        private void AddRowsToMonthGrid(int DaysInMonth, int OffSetDays)
        {
            // Old rows are removed so a month needing fewer weeks than the one before does not
            // keep extra rows.
            this.MonthViewGrid.RowDefinitions.Clear();

            // Every row gets the same star weight, so the rows share the grid's height equally
            // whatever the number 60 is.
            GridLength rowHeight = new GridLength(60, GridUnitType.Star);

            int DaysPerWeek = 7;
            // The number of blank cells after the last day is 6 minus its weekday: for 31 days
            // starting on a Wednesday the last day is a Friday (5), giving 7 - 5 - 1 = 1.
            int theOffSet = DaysPerWeek - (int)Enum.ToObject(typeof(DayOfWeek), this.UserStartDate.AddDays(DaysInMonth - 1).DayOfWeek) - 1;

            // With that example, (31 + 3 + 1) / 7 = 5 rows; 28 days starting on a Sunday give (28
            // + 0 + 0) / 7 = 4, and 31 days starting on a Saturday give (31 + 6 + 5) / 7 = 6,
            // matching the weeks BuildCalendarUI fills.
            for (int i = 1; i <= (DaysInMonth + OffSetDays + theOffSet) / 7; i++)
            {
                RowDefinition newRow = new RowDefinition();
                newRow.Height = rowHeight;
                this.MonthViewGrid.RowDefinitions.Add(newRow);
            }
        }

        /// <summary>
        /// A left click on a day cell turns the cell's day number into a date in UserStartDate's
        /// month and assigns it to UserSelectedDate, whose callback moves the highlight.
        /// </summary>
        private void DayBoxPreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // An exact type test: a subclass of DayControl would not pass.
            if (e.Source.GetType() == typeof(DayControl))
            {
                // Only when these are equal we are sure that the user clicked on the DayBox instead of data being displayed
                if (Utilities.FindVisualAncestor(typeof(TextBlock), (Visual)e.OriginalSource) == (Visual)e.OriginalSource)
                {
                    DayBoxEventArgs args = default(DayBoxEventArgs);
                    args.theDate = new DateTime();

                    // We check to see if this isn't the adjacent month view that is being clicked
                    if (((DayControl)e.Source).Tag != null)
                    {
                        // Year and month come from the month on show and the day from Tag, so the
                        // date is always inside the displayed month.
                        args.theDate = new DateTime(this.UserStartDate.Year, this.UserStartDate.Month, (int)((DayControl)e.Source).Tag);
                        this.UserSelectedDate = args.theDate;
                    }

                    // Marked handled only when the click hit the cell itself; other clicks
                    // continue to route so elements inside the cell still receive them.
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// A right click prints only when it lands on the cell that is already highlighted and that
        /// holds at least one entry, so a day has to be selected by left click first; the event is
        /// marked handled at the end in every case.
        /// </summary>
        private void DayBoxPreviewMouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (Utilities.FindVisualAncestor(typeof(TextBlock), (Visual)e.OriginalSource) == (Visual)e.OriginalSource)
            {
                // We check to see if this isn't the adjacent month view that is being clicked
                if (((DayControl)e.Source).Tag != null)
                {

                    if (((DayControl)e.Source).DayAppointmentsStack == null)
                    {
                        e.Handled = true;
                    }

                    if (((DayControl)e.Source).DayAppointmentsStack.Children.Count > 0)
                    {
                        if (this.currentlySelectedDayControl == (DayControl)e.Source)
                        {
                            // Each entry control in the cell is matched back to its model by
                            // ItemID and EntrySubType joined with +, for example "12" and "Fire"
                            // give "12Fire"; entries already moved to the spanned collection are
                            // no longer in the list and are skipped.
                            List<CalendarEntryModel> entryModels = new List<CalendarEntryModel>();

                            // The cast holds because BuildCalendarUI adds only AppointmentControl
                            // items to this stack.
                            foreach (AppointmentControl apt in ((DayControl)e.Source).DayAppointmentsStack.Children)
                            {
                                CalendarEntryModel foundEntry;
                                foundEntry = UserMonthlyEntriesList.Find(
                                       delegate(CalendarEntryModel a)
                                       {
                                           return a.ItemID.DataValue + a.EntrySubType.DataValue == apt.ItemID + apt.EntrySubType;
                                       }
                                   );

                                // Find returns null when nothing matches, and such controls add
                                // nothing, so the print list can be shorter than the number of
                                // items shown.
                                if (foundEntry != null)
                                    entryModels.Add(foundEntry);
                            }

                            this.UserSelectedAppointmentsToPrintList = null;
                            this.UserSelectedAppointmentsToPrintList = entryModels;
                            // Called directly rather than through ShowPrintPopupCommand, so it
                            // runs even when the command was never created, as long as
                            // printViewModel exists.
                            this.ExecuteShowPrintPopupCommand();
                            e.Handled = true;
                        }
                    }
                }
            }

            // Set on every path, so a right click inside a day cell never routes past this
            // handler.
            e.Handled = true;
        }

        /// <summary>
        /// A double click on a day cell itself sets UserDayVisibility to true; once true, later
        /// double clicks assign the same value and raise no change.
        /// </summary>
        private void DayBoxPreviewMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (e.Source.GetType() == typeof(DayControl))
            {
                // Only when these are equal we are sure that the user clicked on the DayBox instead of data being displayed
                if (Utilities.FindVisualAncestor(typeof(TextBlock), (Visual)e.OriginalSource) == (Visual)e.OriginalSource)
                {
                    // We check to see if this isn't the adjacent month view that is being clicked
                    if (((DayControl)e.Source).Tag != null)
                    {
                        UserDayVisibility = true;
                    }

                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Per-day counts of entries for each type bucket, used only in single-icon mode;
        /// ResetCounters zeroes them before each day.
        /// </summary>
        int numberOfFire = 0;
        int numberOfEMS = 0;
        int numberOfInspections = 0;
        int numberOfCompletedInspections = 0;
        int numberOfScheduledInspections = 0;
        int numberOfComplaints = 0;
        int numberOfNFIRS = 0;
        int numberOfPatient = 0;
        int numberOfJournal = 0;
        int numberOfViolations = 0;
        int numberOfViolation = 0;
        int numberOfPermits = 0;
        int numberOfPermit = 0;
        int numberOfLog = 0;
        int numberOfEquipment = 0;
        int numberOfHydrants = 0;
        int numberOfVehicles = 0;
        int numberOfTraining = 0;
        int numberOfDefault = 0;

        /// <summary>
        /// The first control seen of each type on the current day; it is the one that gets the plus
        /// overlay when a second entry of that type arrives.
        /// </summary>
        AppointmentControl Fire = null;
        AppointmentControl EMS = null;
        AppointmentControl Inspections = null;
        AppointmentControl CompletedInspections = null;
        AppointmentControl ScheduledInspections = null;
        AppointmentControl Complaints = null;
        AppointmentControl NFIRS = null;
        AppointmentControl Patient = null;
        AppointmentControl Journal = null;
        AppointmentControl Violations = null;
        AppointmentControl Violation = null;
        AppointmentControl Permits = null;
        AppointmentControl Permit = null;
        AppointmentControl Log = null;
        AppointmentControl Equipment = null;
        AppointmentControl Hydrants = null;
        AppointmentControl Vehicles = null;
        AppointmentControl Training = null;
        AppointmentControl Default = null;
        
        /// <summary>
        /// Counts an entry under the first word of its subtype and returns the new count, which the
        /// caller uses to show an icon only for the first; on the second entry of a type the first
        /// control gets a 10 by 10 overlay. A null subtype throws NullReferenceException at Trim,
        /// outside the try.
        /// </summary>
        private int SetMultiIconCounter(string entryType, AppointmentControl apt)
        {
            //we only care about the first element of the entryType (Inspections AutomaticSprinkler)
            //so strip the 2nd word if it exists.

            entryType = entryType.Trim();            
            try
            {
                // IndexOf returns -1 when there is no space and Substring then throws
                // ArgumentOutOfRangeException, which the catch swallows; "Inspections
                // AutomaticSprinkler" becomes "Inspections", while "Fire" stays "Fire".
                entryType = entryType.Substring(0, entryType.IndexOf(" "));
            }
            catch { }

            // Matching is exact and case-sensitive; each type bucket has its own counter and
            // first-seen field, so adding a type needs a counter, a field, a case here and reset
            // lines in ResetCounters.
            switch (entryType)
            {
                case "Fire":
                    {
                        numberOfFire++;
                        if (numberOfFire == 1)
                            Fire = apt;

                        // The overlay is set only when the count reaches exactly 2; third and
                        // later entries leave the first control unchanged.
                        if (numberOfFire == 2)
                        {
                            Fire.AppointmentOverlay.Source = new BitmapImage(new Uri(@"/Images/Blackplus.png", UriKind.Relative));
                            Fire.AppointmentOverlay.Width = 10;
                            Fire.AppointmentOverlay.Height = 10;
                        }

                        return numberOfFire;
                    }
                case "EMS":
                    {
                        numberOfEMS++;
                        if (numberOfEMS == 1)
                            EMS = apt;

                        if (numberOfEMS == 2)
                        {
                            EMS.AppointmentOverlay.Source = new BitmapImage(new Uri(@"/Images/Blackplus.png", UriKind.Relative));
                            EMS.AppointmentOverlay.Width = 10;
                            EMS.AppointmentOverlay.Height = 10;
                        }

                        return numberOfEMS;
                    }
                case "Inspections":
                    {
                        numberOfInspections++;
                        if (numberOfInspections == 1)
                            Inspections = apt;

                        if (numberOfInspections == 2)
                        {
                            Inspections.AppointmentOverlay.Source = new BitmapImage(new Uri(@"/Images/Blackplus.png", UriKind.Relative));
                            Inspections.AppointmentOverlay.Width = 10;
                            Inspections.AppointmentOverlay.Height = 10;
                        }

                        return numberOfInspections;
                    }
                // The first word is "Scheduled" here and "Completed" in the next case, and each
                // has its own counter.
                case "Scheduled":
                    {
                        numberOfScheduledInspections++;
                        if (numberOfScheduledInspections == 1)
                            ScheduledInspections = apt;

                        if (numberOfScheduledInspections == 2)
                        {
                            ScheduledInspections.AppointmentOverlay.Source = new BitmapImage(new Uri(@"/Images/Blackplus.png", UriKind.Relative));
                            ScheduledInspections.AppointmentOverlay.Width = 10;
                            ScheduledInspections.AppointmentOverlay.Height = 10;
                        }

                        return numberOfScheduledInspections;
                    }
                case "Completed":
                    {
                        numberOfCompletedInspections++;
                        if (numberOfCompletedInspections == 1)
                            CompletedInspections = apt;

                        if (numberOfCompletedInspections == 2)
                        {
                            CompletedInspections.AppointmentOverlay.Source = new BitmapImage(new Uri(@"/Images/Blackplus.png", UriKind.Relative));
                            CompletedInspections.AppointmentOverlay.Width = 10;
                            CompletedInspections.AppointmentOverlay.Height = 10;
                        }

                        return numberOfCompletedInspections;
                    }
                case "Complaints":
                    {
                        numberOfComplaints++;
                        if (numberOfComplaints == 1)
                            Complaints = apt;

                        if (numberOfComplaints == 2)
                        {
                            Complaints.AppointmentOverlay.Source = new BitmapImage(new Uri(@"/Images/Blackplus.png", UriKind.Relative));
                            Complaints.AppointmentOverlay.Width = 10;
                            Complaints.AppointmentOverlay.Height = 10;
                        }

                        return numberOfComplaints;
                    }
                case "NFIRS":
                    {
                        numberOfNFIRS++;
                        if (numberOfNFIRS == 1)
                            NFIRS = apt;

                        if (numberOfNFIRS == 2)
                        {
                            NFIRS.AppointmentOverlay.Source = new BitmapImage(new Uri(@"/Images/Blackplus.png", UriKind.Relative));
                            NFIRS.AppointmentOverlay.Width = 10;
                            NFIRS.AppointmentOverlay.Height = 10;
                        }

                        return numberOfNFIRS;
                    }
                case "Patient":
                    {
                        numberOfPatient++;
                        if (numberOfPatient == 1)
                            Patient = apt;

                        if (numberOfPatient == 2)
                        {
                            Patient.AppointmentOverlay.Source = new BitmapImage(new Uri(@"/Images/Blackplus.png", UriKind.Relative));
                            Patient.AppointmentOverlay.Width = 10;
                            Patient.AppointmentOverlay.Height = 10;
                        }

                        return numberOfPatient;
                    }
                case "Journal":
                    {
                        numberOfJournal++;
                        if (numberOfJournal == 1)
                            Journal = apt;

                        if (numberOfJournal == 2)
                        {
                            Journal.AppointmentOverlay.Source = new BitmapImage(new Uri(@"/Images/Blackplus.png", UriKind.Relative));
                            Journal.AppointmentOverlay.Width = 10;
                            Journal.AppointmentOverlay.Height = 10;
                        }

                        return numberOfJournal;

                    }
                case "Violations":
                    {
                        numberOfViolations++;
                        if (numberOfViolations == 1)
                            Violations = apt;

                        if (numberOfViolations == 2)
                        {
                            Violations.AppointmentOverlay.Source = new BitmapImage(new Uri(@"/Images/Blackplus.png", UriKind.Relative));
                            Violations.AppointmentOverlay.Width = 10;
                            Violations.AppointmentOverlay.Height = 10;
                        }

                        return numberOfViolations;
                    }
                case "Violation":
                    {
                       numberOfViolation++;
                        if (numberOfViolation == 1)
                            Violation = apt;

                        if (numberOfViolation == 2)
                        {
                            Violation.AppointmentOverlay.Source = new BitmapImage(new Uri(@"/Images/Blackplus.png", UriKind.Relative));
                            Violation.AppointmentOverlay.Width = 10;
                            Violation.AppointmentOverlay.Height = 10;
                        }

                        return numberOfViolation;


                    }
                case "Permits":
                    {
                        numberOfPermits++;
                        if (numberOfPermits == 1)
                            Permits = apt;

                        if (numberOfPermits == 2)
                        {
                            Permits.AppointmentOverlay.Source = new BitmapImage(new Uri(@"/Images/Blackplus.png", UriKind.Relative));
                            Permits.AppointmentOverlay.Width = 10;
                            Permits.AppointmentOverlay.Height = 10;
                        }

                        return numberOfPermits;
                    }
                case "Permit":
                    {
                        numberOfPermit++;
                        if (numberOfPermit == 1)
                            Permit = apt;

                        if (numberOfPermit == 2)
                        {
                            Permit.AppointmentOverlay.Source = new BitmapImage(new Uri(@"/Images/Blackplus.png", UriKind.Relative));
                            Permit.AppointmentOverlay.Width = 10;
                            Permit.AppointmentOverlay.Height = 10;
                        }


                        return numberOfPermit;
                    }
                case "Log":
                    {
                        numberOfLog++;
                        if (numberOfLog == 1)
                            Log = apt;

                        if (numberOfLog == 2)
                        {
                            Log.AppointmentOverlay.Source = new BitmapImage(new Uri(@"/Images/Blackplus.png", UriKind.Relative));
                            Log.AppointmentOverlay.Width = 10;
                            Log.AppointmentOverlay.Height = 10;
                        }


                        return numberOfLog;

                    }
                case "Equipment":
                    {
                        numberOfEquipment++;
                        if (numberOfEquipment == 1)
                            Equipment = apt;

                        if (numberOfEquipment == 2)
                        {
                            Equipment.AppointmentOverlay.Source = new BitmapImage(new Uri(@"/Images/Blackplus.png", UriKind.Relative));
                            Equipment.AppointmentOverlay.Width = 10;
                            Equipment.AppointmentOverlay.Height = 10;
                        }


                        return numberOfEquipment;
                    }
                case "Hydrants":
                    {
                        numberOfHydrants++;
                        if (numberOfHydrants == 1)
                            Hydrants = apt;

                        if (numberOfHydrants == 2)
                        {
                            Hydrants.AppointmentOverlay.Source = new BitmapImage(new Uri(@"/Images/Blackplus.png", UriKind.Relative));
                            Hydrants.AppointmentOverlay.Width = 10;
                            Hydrants.AppointmentOverlay.Height = 10;
                        }


                        return numberOfHydrants;
                    }
                case "Vehicles":
                    {
                        numberOfVehicles++;
                        if (numberOfVehicles == 1)
                            Vehicles = apt;

                        if (numberOfVehicles == 2)
                        {
                            Vehicles.AppointmentOverlay.Source = new BitmapImage(new Uri(@"/Images/Blackplus.png", UriKind.Relative));
                            Vehicles.AppointmentOverlay.Width = 10;
                            Vehicles.AppointmentOverlay.Height = 10;
                        }


                        return numberOfVehicles;
                    }
                case "Training":
                    {
                        numberOfTraining++;
                        if (numberOfTraining == 1)
                            Training = apt;

                        if (numberOfTraining == 2)
                        {
                            Training.AppointmentOverlay.Source = new BitmapImage(new Uri(@"/Images/Blackplus.png", UriKind.Relative));
                            Training.AppointmentOverlay.Width = 10;
                            Training.AppointmentOverlay.Height = 10;
                        }


                        return numberOfTraining;
                    }
                // Every unmatched type shares this one bucket, including "Apparatus", which
                // GetAppointmentImage does map; two different unknown types on the same day, say
                // "Alpha" then "Beta", leave the second without an icon and put the overlay on the
                // first.
                default:
                    {
                        numberOfDefault++;
                        if (numberOfDefault == 1)
                            Default = apt;

                        if (numberOfDefault == 2)
                        {
                            Default.AppointmentOverlay.Source = new BitmapImage(new Uri(@"/Images/Blackplus.png", UriKind.Relative));
                            Default.AppointmentOverlay.Width = 10;
                            Default.AppointmentOverlay.Height = 10;
                        }


                        return numberOfDefault;
                    }
            }
        }

        /// <summary>
        /// Picks the icon for an entry from the first word of its subtype, taken the same way as in
        /// SetMultiIconCounter, and returns a new BitmapImage on each call; unmatched words get the
        /// default image.
        /// </summary>
        private BitmapImage GetAppointmentImage(string entryType)
        {
            //we only care about the first element of the entryType (Inspections AutomaticSprinkler)
            //so strip the 2nd word if it exists.

            BitmapImage image = null;

            entryType = entryType.Trim();            
            try
            {
                // A subtype without a space throws here and keeps its whole trimmed value, the
                // same rule as the counter method, so both methods put an entry in the same
                // bucket.
                entryType = entryType.Substring(0, entryType.IndexOf(" "));
            }
            catch{}

            switch (entryType)
            {
                case "Fire":
                    {
                        image = new BitmapImage(new Uri(@"/Images/redlight.png", UriKind.Relative));
                        break;
                    }
                case "EMS":
                    {
                        image = new BitmapImage(new Uri(@"/Images/bluelight.png", UriKind.Relative));
                        break;
                    }
                case "Inspections":
                    {
                        image = new BitmapImage(new Uri(@"/Images/Magglass - 2.png", UriKind.Relative));
                        break;
                    }
                // "Inspections", "Completed" and "Scheduled" share one image, as do "Violations"
                // and "Violation", and "Permits" and "Permit".
                case "Completed":
                    {
                        image = new BitmapImage(new Uri(@"/Images/Magglass - 2.png", UriKind.Relative));
                        break;
                    }
                case "Scheduled":
                    {
                        image = new BitmapImage(new Uri(@"/Images/Magglass - 2.png", UriKind.Relative));
                        break;
                    }
                case "Complaints":
                    {
                        image = new BitmapImage(new Uri(@"/Images/Donotenter.png", UriKind.Relative)); ;
                        break;
                    }
                case "NFIRS":
                    {
                        image = new BitmapImage(new Uri(@"/Images/Cross.png", UriKind.Relative));
                        break;
                    }
                case "Patient":
                    {
                        image = new BitmapImage(new Uri(@"/Images/staroflife.png", UriKind.Relative));
                        break;
                    }
                case "Journal":
                    {
                        image = new BitmapImage(new Uri(@"/Images/notebook.png", UriKind.Relative));
                        break;

                    }
                case "Violations":
                    {
                        image = new BitmapImage(new Uri(@"/Images/no.png", UriKind.Relative));
                        break;

                    }
                case "Violation":
                    {
                        image = new BitmapImage(new Uri(@"/Images/no.png", UriKind.Relative));
                        break;

                    }
                case "Permits":
                    {
                        image = new BitmapImage(new Uri(@"/Images/folder.png", UriKind.Relative));
                        break;
                    }
                case "Permit":
                    {
                        image = new BitmapImage(new Uri(@"/Images/folder.png", UriKind.Relative));
                        break;
                    }
                case "Log":
                    {
                        image = new BitmapImage(new Uri(@"/Images/pencil.png", UriKind.Relative));                        
                        break;

                    }
                case "Equipment":
                    {
                        image = new BitmapImage(new Uri(@"/Images/axe128x128.png", UriKind.Relative));

                        break;
                    }
                case "Hydrants":
                    {
                        image = new BitmapImage(new Uri(@"/Images/hydrant.png", UriKind.Relative)); 
                        break;
                    }
                // Matches both words through the shared case label, although the counter method
                // has a case only for "Vehicles".
                case "Vehicles":
                case "Apparatus":
                    {
                        image = new BitmapImage(new Uri(@"/Images/car.png", UriKind.Relative));
                        break;
                    }
                case "Training":
                    {
                        image = new BitmapImage(new Uri(@"/Images/training.png", UriKind.Relative));
                        break;
                    }
                default:
                    {
                        image = new BitmapImage(new Uri(@"/Images/EMS.gif", UriKind.Relative));
                        break;
                    }
            }
            return image;
        }
     

        /// <summary>
        /// Returns every counter to zero and every first-seen control to null; BuildCalendarUI
        /// calls it before filling each day, so counts and overlays never carry from one day cell
        /// to the next.
        /// </summary>
        private void ResetCounters()
        {
            numberOfFire = 0;
            numberOfEMS = 0;
            numberOfInspections = 0;
            numberOfScheduledInspections = 0;
            numberOfCompletedInspections = 0;
            numberOfComplaints = 0;
            numberOfNFIRS = 0;
            numberOfPatient = 0;
            numberOfJournal = 0;
            numberOfViolations = 0;
            numberOfViolation = 0;
            numberOfPermits = 0;
            numberOfPermit = 0;
            numberOfLog = 0;
            numberOfEquipment = 0;
            numberOfHydrants = 0;
            numberOfVehicles = 0;
            numberOfTraining = 0;
            numberOfDefault = 0;

            // Dropping these references also keeps the next day's second entry from putting an
            // overlay on a control in an earlier cell.
            Fire = null;
            EMS = null;
            Inspections = null;
            ScheduledInspections = null;
            CompletedInspections = null;
            Complaints = null;
            NFIRS = null;
            Patient = null;
            Journal = null;
            Violations = null;
            Violation = null;
            Permits = null;
            Permit = null;
            Log = null;
            Equipment = null;
            Hydrants = null;
            Vehicles = null;
            Training = null;
            Default = null;
        }
    }
}
