/*
 * Fills a five-day calendar view centred on CurrentDate: five day columns get the appointments for
 * the days from two before to two after it, one shared list shows spanned appointments, and header
 * text blocks show the range, day numbers and weekday names. FilterAppointments does all of this
 * work; it runs whenever CurrentDate changes, when the spanned-appointments list becomes visible,
 * and when Appointments changes while that list is visible. The isVisible field carries that
 * visibility from the event handler to the property callback. Setting SpannedAppointments alone
 * refreshes nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Zalvero.Mvvm.Calendar.ClientII.Controls.Common;
using Zalvero.Mvvm.Calendar.ClientII.Controls.Model;

namespace Zalvero.Mvvm.Calendar.ClientII.Controls.FiveDay
{
    public partial class FiveDayViewControl
    {
        /// <summary>
        /// Mirrors whether SpannedAppointmentsList is visible; it starts false, so Appointments
        /// changes made before the list is first shown are picked up by the refresh that showing it
        /// triggers.
        /// </summary>
        private bool isVisible;

        public FiveDayViewControl()
        {
            InitializeComponent();
            // Subscribing has to come after InitializeComponent because SpannedAppointmentsList is
            // created there.
            SpannedAppointmentsList.IsVisibleChanged += OnListVisibilityChanged;
        }

        protected void OnListVisibilityChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // For IsVisibleChanged the new value is a boxed bool; becoming visible refreshes at
            // once to catch up with any Appointments change skipped while hidden.
            if ((bool) e.NewValue)
            {
                isVisible = true;
                FilterAppointments();
            }
            else
            {
                // Hiding only records the state, so no refresh work is done for a hidden view.
                isVisible = false;
            }
        }


        public event RoutedEventHandler ShowAppointment
        {
            add { AddHandler(ShowAppointmentEvent, value); }
            remove { RemoveHandler(ShowAppointmentEvent, value); }
        }

        public static readonly RoutedEvent ShowAppointmentEvent =
            CalendarAppointmentItem.ShowAppointmentEvent.AddOwner(typeof (Views.CalendarView));

        public Appointments Appointments
        {
            get { return (Appointments) GetValue(AppointmentsProperty); }
            set { SetValue(AppointmentsProperty, value); }
        }

        public static readonly DependencyProperty AppointmentsProperty =
            DependencyProperty.Register("Appointments", typeof (Appointments), typeof (FiveDayViewControl),
                new FrameworkPropertyMetadata(null, OnAppointmentsChanged));

        private static void OnAppointmentsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((FiveDayViewControl) d).OnAppointmentsChanged(e);
        }

        /// <summary>
        /// Refreshes only while the list is visible; otherwise the change waits for
        /// OnListVisibilityChanged to run the refresh.
        /// </summary>
        protected virtual void OnAppointmentsChanged(DependencyPropertyChangedEventArgs e)
        {
            if (isVisible)
            {
                FilterAppointments();
            }
        }

        public DateTime CurrentDate
        {
            get { return (DateTime)GetValue(CurrentDateProperty); }
            set { SetValue(CurrentDateProperty, value); }
        }

        /// <summary>
        /// The DateTime.Now default is read once, when the property is registered, so every
        /// instance that never sets CurrentDate shows that same moment rather than the time it was
        /// created.
        /// </summary>
        public static readonly DependencyProperty CurrentDateProperty =
            DependencyProperty.Register("CurrentDate", typeof(DateTime), typeof(FiveDayViewControl),
                new FrameworkPropertyMetadata(DateTime.Now, OnCurrentDateChanged));

        private static void OnCurrentDateChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((FiveDayViewControl) d).OnCurrentDateChanged(e);
        }

        protected virtual void OnCurrentDateChanged(DependencyPropertyChangedEventArgs e)
        {
            // Unlike an Appointments change, a date change refreshes even while the list is
            // hidden.
            FilterAppointments();
        }

        public SpannedAppointments SpannedAppointments
        {
            get { return (SpannedAppointments)GetValue(SpannedAppointmentsProperty); }
            set { SetValue(SpannedAppointmentsProperty, value); }
        }

        public static readonly DependencyProperty SpannedAppointmentsProperty =
            DependencyProperty.Register("SpannedAppointments", typeof(SpannedAppointments), typeof(FiveDayViewControl),
                new FrameworkPropertyMetadata(null, OnSpannedAppointmentsChanged));

        private static void OnSpannedAppointmentsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((FiveDayViewControl)d).OnSpannedAppointmentsChanged(e);
        }

        /// <summary>
        /// Left empty, so a new SpannedAppointments value appears only on the next refresh caused
        /// by the date, Appointments or visibility.
        /// </summary>
        protected virtual void OnSpannedAppointmentsChanged(DependencyPropertyChangedEventArgs e)
        {
        }

        private void FilterAppointments()
        {
            // Reading CurrentDate once keeps every column and header on the same centre day; with
            // the centre on day 10 of a month, the columns cover days 8, 9, 10, 11 and 12.
            var setDate = CurrentDate;
            try
            {
                // With Appointments null the day columns keep their previous ItemsSource.
                if (Appointments != null)
                {
                    OneDayCalendarday1.ItemsSource = Filters.ByDate(Appointments, setDate.AddDays(-2));
                    OneDayCalendarday2.ItemsSource = Filters.ByDate(Appointments, setDate.AddDays(-1));
                    OneDayCalendarday3.ItemsSource = Filters.ByDate(Appointments, setDate.AddDays(0));
                    OneDayCalendarday4.ItemsSource = Filters.ByDate(Appointments, setDate.AddDays(1));
                    OneDayCalendarday5.ItemsSource = Filters.ByDate(Appointments, setDate.AddDays(2));
                }

                if (SpannedAppointments != null)
                {
                    //Get a list of the appointments that are rangeDisplay only - these are always shown regardless of the date range
                    var displayableAppointments = new List<SpannedAppointment>();

                    //Get the items in the calendar control that are within the filtered date range
                    var spannedAptsAsList = SpannedAppointments.ToList();
                    // Loops over a copy because the body removes from spannedAptsAsList, and
                    // changing a List<T> while enumerating it throws. RangeDisplay items move to
                    // the output list first, in their original order, and only the rest go through
                    // the date filter.
                    foreach (var appointment in spannedAptsAsList.ToList())
                    {
                        //For the rangeDisplay appointments only - these will always be shown
                        if (appointment.RangeDisplay)
                        {
                            displayableAppointments.Add(appointment);
                            spannedAptsAsList.Remove(appointment);
                        }
                    }
                    // The filter receives the first and last displayed days, two days either side
                    // of the centre.
                    var inDate = Filters.BySpannedDate(spannedAptsAsList, setDate.AddDays(-2), setDate.AddDays(2));
                    displayableAppointments.AddRange(inDate);

                    // Clearing ItemsSource first drops the old items before the new list is bound;
                    // Refresh then regenerates the displayed items, and a non-empty list gets a
                    // new arrange pass.
                    SpannedAppointmentsList.ItemsSource = null;
                    SpannedAppointmentsList.ItemsSource = displayableAppointments;
                    SpannedAppointmentsList.Items.Refresh();
                    if (SpannedAppointmentsList.Items.Count > 0)
                    {
                        SpannedAppointmentsList.InvalidateArrange();
                    }
                }

                // The year comes from the centre day only, so a range that runs from December into
                // January shows just the centre day's year. With the centre on the 1st of a month
                // that follows a 31-day month, the text reads the earlier month's name, 30, the
                // current month's name, 3, then the year.
                MonthDayYearTextBlock.Text = string.Format("{0} {1} - {2} {3}, {4}", GetMonthByName(setDate.AddDays(-2)), GetDayByNumber(setDate.AddDays(-2)), GetMonthByName(setDate.AddDays(2)), GetDayByNumber(setDate.AddDays(2)), GetYear(setDate));

                // The middle column has no Day3 text block; CurrentDayTextBlock labels it.
                CurrentDayTextBlock.Text = string.Format("{0}", GetDayByNumber(setDate));
                Day1TextBlock.Text = string.Format("{0}", GetDayByNumber(setDate.AddDays(-2)));
                Day2TextBlock.Text = string.Format("{0}", GetDayByNumber(setDate.AddDays(-1)));
                Day4TextBlock.Text = string.Format("{0}", GetDayByNumber(setDate.AddDays(1)));
                Day5TextBlock.Text = string.Format("{0}", GetDayByNumber(setDate.AddDays(2)));

                //Row 2
                CurrentDayOfWeekTextBlock.Text = string.Format("{0}", GetDayByName(setDate));
                Day1DayOfWeekTextBlock.Text = string.Format("{0}", GetDayByName(setDate.AddDays(-2)));
                Day2DayOfWeekTextBlock.Text = string.Format("{0}", GetDayByName(setDate.AddDays(-1)));
                Day4DayOfWeekTextBlock.Text = string.Format("{0}", GetDayByName(setDate.AddDays(1)));
                Day5DayOfWeekTextBlock.Text = string.Format("{0}", GetDayByName(setDate.AddDays(2)));


            }
            catch (Exception)
            {                
                // Any exception ends the refresh without a message: values assigned before the
                // failure stay, and later ones keep their old text or items.
                return;
            }
        }

        private string GetMonthByName(DateTime date)
        {
            // Month and weekday names come from CultureInfo.CurrentCulture, so they change with
            // the thread's culture.
            return System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(date.Month);
        }

        private string GetMonthByNumber(DateTime date)
        {
            return (date.Month).ToString();
        }

        private string GetDayByName(DateTime date)
        {
            return System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetDayName(date.DayOfWeek);
        }

        private string GetDayByNumber(DateTime date)
        {
            // Day of month without padding, so the fifth renders as "5".
            return (date.Day).ToString();
        }

        private string GetYear(DateTime date)
        {
            return (date.Year).ToString();
        }
    }
}
