/*
 * Fills a seven-day calendar view centred on CurrentDate: seven day columns get the appointments
 * for the days from three before to three after it, a shared list shows spanned appointments, and
 * header text blocks show the range, day numbers and weekday names. FilterAppointments does all of
 * the rendering; a CurrentDate change always runs it, the spanned-appointments list becoming
 * visible runs it, and an Appointments change runs it only while that list is visible. The
 * isVisible field carries that visibility between the visibility handler and the property
 * callback. Replacing SpannedAppointments refreshes nothing until one of those triggers fires.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

using Zalvero.Mvvm.Calendar.ClientII.Controls.Common;
using Zalvero.Mvvm.Calendar.ClientII.Controls.Model;
using Zalvero.Mvvm.Calendar.ClientII.Views;

namespace Zalvero.Mvvm.Calendar.ClientII.Controls.SevenDay
{
    public partial class SevenDayViewControl : UserControl
    {
        public static readonly RoutedEvent ShowAppointmentEvent
            = CalendarAppointmentItem.ShowAppointmentEvent.AddOwner(typeof(CalendarView));

        public static readonly DependencyProperty AppointmentsProperty
            = DependencyProperty.Register(
                "Appointments",
                typeof(Appointments),
                typeof(SevenDayViewControl),
                new FrameworkPropertyMetadata(null, OnAppointmentsChanged));

        /// <summary>
        /// The DateTime.Now default is computed once at registration, so all instances that never
        /// set CurrentDate share that start-up moment as their centre day.
        /// </summary>
        public static readonly DependencyProperty CurrentDateProperty
            = DependencyProperty.Register(
                "CurrentDate",
                typeof(DateTime),
                typeof(SevenDayViewControl),
                new FrameworkPropertyMetadata(DateTime.Now, OnCurrentDateChanged));

        public static readonly DependencyProperty SpannedAppointmentsProperty
            = DependencyProperty.Register(
                "SpannedAppointments",
                typeof(SpannedAppointments),
                typeof(SevenDayViewControl),
                new FrameworkPropertyMetadata(null, OnSpannedAppointmentsChanged));

        /// <summary>
        /// Tracks SpannedAppointmentsList visibility; false until the list first becomes visible,
        /// which keeps early Appointments changes from rendering into a hidden view.
        /// </summary>
        private bool isVisible;

        public SevenDayViewControl()
        {
            InitializeComponent();

            // Must follow InitializeComponent, which creates SpannedAppointmentsList.
            SpannedAppointmentsList.IsVisibleChanged += OnListVisibilityChanged;
        }

        protected void OnListVisibilityChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // The boxed bool in e.NewValue is the new visibility; turning visible renders
            // immediately so changes skipped while hidden show up.
            if ((bool)e.NewValue)
            {
                isVisible = true;
                FilterAppointments();
            }
            else
            {
                // Becoming hidden just records the state; no rendering is done.
                isVisible = false;
            }
        }

        public event RoutedEventHandler ShowAppointment
        {
            add { AddHandler(ShowAppointmentEvent, value); }
            remove { RemoveHandler(ShowAppointmentEvent, value); }
        }

        public Appointments Appointments
        {
            get { return (Appointments)GetValue(AppointmentsProperty); }
            set { SetValue(AppointmentsProperty, value); }
        }

        private static void OnAppointmentsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((SevenDayViewControl)d).OnAppointmentsChanged(e);
        }

        protected virtual void OnAppointmentsChanged(DependencyPropertyChangedEventArgs e)
        {
            // Deferred while hidden; OnListVisibilityChanged performs the refresh once the list is
            // shown.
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

        private static void OnCurrentDateChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((SevenDayViewControl)d).OnCurrentDateChanged(e);
        }

        protected virtual void OnCurrentDateChanged(DependencyPropertyChangedEventArgs e)
        {
            // Date changes render regardless of visibility.
            FilterAppointments();
        }

        public SpannedAppointments SpannedAppointments
        {
            get { return (SpannedAppointments)GetValue(SpannedAppointmentsProperty); }
            set { SetValue(SpannedAppointmentsProperty, value); }
        }

        private static void OnSpannedAppointmentsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((SevenDayViewControl)d).OnSpannedAppointmentsChanged(e);
        }

        /// <summary>
        /// Empty, so a new SpannedAppointments collection shows only after the next date,
        /// Appointments or visibility refresh.
        /// </summary>
        protected virtual void OnSpannedAppointmentsChanged(DependencyPropertyChangedEventArgs e)
        {
        }

        private void FilterAppointments()
        {
            // Read once so every column, list and header uses the same centre; with the centre on
            // day 10 of a month the columns cover days 7 through 13.
            DateTime current = CurrentDate;

            try
            {
                //
                // Get the appointments for the displayed days
                //
                if (Appointments != null)
                {
                    // Columns run in order from three days before the centre to three after, so
                    // OneDayCalendarday4 is the centre day. A null Appointments leaves all seven
                    // columns as they were.
                    OneDayCalendarday1.ItemsSource = Filters.ByDate(Appointments, current.AddDays(-3));
                    OneDayCalendarday2.ItemsSource = Filters.ByDate(Appointments, current.AddDays(-2));
                    OneDayCalendarday3.ItemsSource = Filters.ByDate(Appointments, current.AddDays(-1));
                    OneDayCalendarday4.ItemsSource = Filters.ByDate(Appointments, current.AddDays(0));
                    OneDayCalendarday5.ItemsSource = Filters.ByDate(Appointments, current.AddDays(+1));
                    OneDayCalendarday6.ItemsSource = Filters.ByDate(Appointments, current.AddDays(+2));
                    OneDayCalendarday7.ItemsSource = Filters.ByDate(Appointments, current.AddDays(+3));
                }

                //
                // Get the spanned appointments for the time period
                //
                if (SpannedAppointments != null)
                {
                    //
                    // Need to first extract any appointments which have RangeDisplay=true
                    //
                    List<SpannedAppointment> bu = new List<SpannedAppointment>();
                    // A fresh copy, so removing items below leaves the bound SpannedAppointments
                    // collection untouched.
                    List<SpannedAppointment> temp = SpannedAppointments.ToList();

                    // Enumerates a second copy because temp is changed inside the loop, and
                    // removing from a List<T> during its own enumeration throws. RangeDisplay
                    // items end up first in bu, in their original order.
                    foreach (SpannedAppointment ap in temp.ToList())
                    {
                        if (ap.RangeDisplay)
                        {
                            bu.Add(ap);
                            temp.Remove(ap);
                        }
                    }

                    // Only the non-RangeDisplay items are filtered, against the first and last
                    // displayed days, three either side of the centre.
                    IEnumerable<SpannedAppointment> filtered = Filters.BySpannedDate(temp, current.AddDays(-3), current.AddDays(+3));

                    //
                    // Add all "range display" appointments to this list since they are always visible
                    //
                    bu.AddRange(filtered);

                    // Nulling ItemsSource before assigning clears the old items before the new
                    // list is bound.
                    SpannedAppointmentsList.ItemsSource = null;
                    SpannedAppointmentsList.ItemsSource = bu;

                    // Refresh regenerates the displayed items; the arrange pass is requested only
                    // when there is something to lay out.
                    SpannedAppointmentsList.Items.Refresh();

                    if (SpannedAppointmentsList.Items.Count > 0)
                    {
                        SpannedAppointmentsList.InvalidateArrange();
                    }
                }

            // The year is taken from the centre day alone, so a week that crosses into January
            // shows only the centre day's year. With the centre on the 2nd of a month after a
            // 30-day month, the text reads the earlier month's name, 29, the current month's name,
            // 5, then the year.
            MonthDayYearTextBlock.Text = string.Format("{0} {1} - {2} {3}, {4}",
                GetMonthByName(current.AddDays(-3)),
                GetDayByNumber(current.AddDays(-3)),
                GetMonthByName(current.AddDays(+3)),
                GetDayByNumber(current.AddDays(+3)),
                GetYear(current));

            // The centre column has no Day4 text block; CurrentDayTextBlock labels it.
            CurrentDayTextBlock.Text = string.Format("{0}", GetDayByNumber(current));

            // Day1 through Day3 and Day5 through Day7 label the columns three, two and one day
            // before and one, two and three days after the centre.
            Day1TextBlock.Text = string.Format("{0}", GetDayByNumber(current.AddDays(-3)));
            Day2TextBlock.Text = string.Format("{0}", GetDayByNumber(current.AddDays(-2)));
            Day3TextBlock.Text = string.Format("{0}", GetDayByNumber(current.AddDays(-1)));

            Day5TextBlock.Text = string.Format("{0}", GetDayByNumber(current.AddDays(+1)));
            Day6TextBlock.Text = string.Format("{0}", GetDayByNumber(current.AddDays(+2)));
            Day7TextBlock.Text = string.Format("{0}", GetDayByNumber(current.AddDays(+3)));
            
            // These header assignments are inside the try, so an exception anywhere above leaves
            // the headers with their old text.
            CurrentDayOfWeekTextBlock.Text = string.Format("{0}", GetDayByName(current));

            Day1DayOfWeekTextBlock.Text = string.Format("{0}", GetDayByName(current.AddDays(-3)));
            Day2DayOfWeekTextBlock.Text = string.Format("{0}", GetDayByName(current.AddDays(-2)));
            Day3DayOfWeekTextBlock.Text = string.Format("{0}", GetDayByName(current.AddDays(-1)));

            Day5DayOfWeekTextBlock.Text = string.Format("{0}", GetDayByName(current.AddDays(+1)));
            Day6DayOfWeekTextBlock.Text = string.Format("{0}", GetDayByName(current.AddDays(+2)));
            Day7DayOfWeekTextBlock.Text = string.Format("{0}", GetDayByName(current.AddDays(+3)));
            }
            catch
            {
            }
        }

        /// <summary>
        /// Names come from CultureInfo.CurrentCulture and change with the thread's culture.
        /// </summary>
        private string GetMonthByName(DateTime date)
        {
            return System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(date.Month);
        }

        private string GetMonthByNumber(DateTime date)
        {
            return date.Month.ToString();
        }

        private string GetDayByName(DateTime date)
        {
            return System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetDayName(date.DayOfWeek);
        }

        /// <summary>
        /// Unpadded day of month, so the seventh renders as "7".
        /// </summary>
        private string GetDayByNumber(DateTime date)
        {
            return date.Day.ToString();
        }

        private string GetYear(DateTime date)
        {
            return date.Year.ToString();
        }
    }
}
