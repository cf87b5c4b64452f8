/*
 * Fills a three-day calendar view centred on CurrentDate: three day columns get the appointments
 * for the previous, current and next day, a shared list shows spanned appointments, and header
 * text blocks show the range, day numbers and weekday names. FilterAppointments does all of the
 * rendering. A CurrentDate change always calls it, the spanned-appointments list becoming visible
 * calls it, and an Appointments change calls it only while that list is visible, which is what the
 * isVisible field records. Replacing SpannedAppointments triggers nothing on its own.
 */
using System.Windows;
using System.Windows.Controls;
using Zalvero.Mvvm.Calendar.ClientII.Controls.Common;
using Zalvero.Mvvm.Calendar.ClientII.Controls.Model;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Controls.Primitives;
using Zalvero.Mvvm.Calendar.ClientII.Views;
using System.Windows.Media.Animation;
using System.Windows.Markup;
using Zalvero.Mvvm.Calendar.ClientII.HelperClasses;

namespace Zalvero.Mvvm.Calendar.ClientII.Controls.ThreeDay
{
    public partial class ThreeDayViewControl : UserControl
    {
        /// <summary>
        /// Mirrors SpannedAppointmentsList visibility; starts false, so Appointments changes
        /// arriving before the list is shown are rendered by the refresh that showing it causes.
        /// </summary>
        private bool isVisible;

        /// <summary>
        /// AddOwner returns the existing CalendarAppointmentItem event with CalendarView added as
        /// an owner, so no separate event is registered.
        /// </summary>
        public static readonly RoutedEvent ShowAppointmentEvent =
            CalendarAppointmentItem.ShowAppointmentEvent.AddOwner(typeof(CalendarView));

        #region Events 

        public ThreeDayViewControl()
        {
            InitializeComponent();
            // Needs to follow InitializeComponent, which creates SpannedAppointmentsList;
            // visibility changes then drive the deferred refresh.
            SpannedAppointmentsList.IsVisibleChanged += OnListVisibilityChanged;
        }

        protected void OnListVisibilityChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // e.NewValue is a boxed bool; becoming visible renders at once to catch up with any
            // Appointments change skipped while hidden.
            if ((bool)e.NewValue)
            {
                isVisible = true;
                FilterAppointments();
            }
            else
            {
                // Hiding only records the state; no rendering happens for a hidden view.
                isVisible = false;
            }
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
        /// Gets or sets Appointments bound to this ThreeDayViewControl.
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
                typeof(ThreeDayViewControl),
                new FrameworkPropertyMetadata(
                    null,
                    new PropertyChangedCallback(OnAppointmentsChanged)
                    )
            );

        private static void OnAppointmentsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((ThreeDayViewControl)d).OnAppointmentsChanged(e);
        }

        /// <summary>
        /// Called when the Appointments property has changed.
        /// </summary>
        protected virtual void OnAppointmentsChanged(
            DependencyPropertyChangedEventArgs e)
        {
            // While hidden the change is not rendered here; OnListVisibilityChanged renders it
            // when the list appears.
            if (isVisible)
            {
                FilterAppointments();
            }
        }
        #endregion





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

        private static void OnCurrentDateChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((ThreeDayViewControl)d).OnCurrentDateChanged(e);
        }

        /// <summary>
        /// Called when the CurrentDate property has changed.
        /// </summary>
        protected virtual void OnCurrentDateChanged(
            DependencyPropertyChangedEventArgs e)
        {
            // Runs even while the list is hidden, unlike the Appointments callback.
            FilterAppointments();
        }

        /// <summary>
        /// Identifies the CurrentDate dependency property
        /// </summary>
        public static readonly DependencyProperty CurrentDateProperty =
            DependencyProperty.Register(
                "CurrentDate",
                typeof(DateTime),
                typeof(ThreeDayViewControl),
                new FrameworkPropertyMetadata(
                    DateTime.Now,
                    new PropertyChangedCallback(OnCurrentDateChanged)
                )
            );

        #endregion

        #region Spanned Appointments

        /// <summary>
        /// Gets or sets Spanned Appointments bound to this ThreeDayViewControl.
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
                typeof(ThreeDayViewControl),
                new FrameworkPropertyMetadata(
                    null,
                    new PropertyChangedCallback(OnSpannedAppointmentsChanged)
                )
            );

        /// <summary>
        /// WPF passes the instance whose value changed, so the cast holds; the instance method it
        /// calls is empty, so a new collection shows only on the next refresh.
        /// </summary>
        private static void OnSpannedAppointmentsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((ThreeDayViewControl)d).OnSpannedAppointmentsChanged(e);
        }

        /// <summary>
        /// Called when the SpannedAppointments property has changed.
        /// </summary>
        protected virtual void OnSpannedAppointmentsChanged(
            DependencyPropertyChangedEventArgs e)
        {
        }

        #endregion

        #region Private Methods
        private void FilterAppointments()
        {
            // Read once so columns, list and headers all use the same centre; with the centre on
            // day 10 of a month the columns cover days 9, 10 and 11.
            DateTime _currentDate = CurrentDate;

            try
            {
                // When Appointments is null the three columns keep their previous items.
                if (Appointments != null)
                {
                    // OneDayCalendarday2 is the centre column; day1 and day3 are the days before
                    // and after.
                    OneDayCalendarday1.ItemsSource = Filters.ByDate(Appointments, _currentDate.AddDays(-1));
                    OneDayCalendarday2.ItemsSource = Filters.ByDate(Appointments, _currentDate.AddDays(0));
                    OneDayCalendarday3.ItemsSource = Filters.ByDate(Appointments, _currentDate.AddDays(1));
                }
                if (SpannedAppointments != null)
                {
                    List<SpannedAppointment> toDisplay = new List<SpannedAppointment>();

                    // Copying lets the removals below leave the bound SpannedAppointments
                    // collection untouched.
                    List<SpannedAppointment> spannedAppointments = SpannedAppointments.ToList();

                    // Enumerates another copy because the loop removes from spannedAppointments,
                    // and changing a List<T> during its own enumeration throws.
                    foreach (SpannedAppointment _item in spannedAppointments.ToList())
                    {
                        // RangeDisplay items go into toDisplay first, in their original order, and
                        // skip the date filter entirely.
                        if (_item.RangeDisplay == true)
                        {
                            toDisplay.Add(_item);
                            spannedAppointments.Remove(_item);
                        }
                    }

                    // The remaining items are filtered against the first and last displayed days,
                    // one day either side of the centre.
                    IEnumerable<SpannedAppointment> _items = Filters.BySpannedDate(spannedAppointments, _currentDate.AddDays(-1), _currentDate.AddDays(1));

                    // Date-filtered items follow the RangeDisplay items, so those always come
                    // first in the list.
                    toDisplay.AddRange(_items);

                    // Clear the current bindings
                    SpannedAppointmentsList.ItemsSource = null;

                    // Bind the list to the ordered list of spanned appointments
                    SpannedAppointmentsList.ItemsSource = toDisplay;

                    // Refresh the list
                    SpannedAppointmentsList.Items.Refresh();

                    // An arrange pass is requested only when the new list has items.
                    if (SpannedAppointmentsList.Items.Count > 0)
                    {
                        SpannedAppointmentsList.InvalidateArrange();
                    }
                }
                // The year comes from the centre day only, so a range from the last day of
                // December to the 1st of January shows just the centre day's year. With the centre
                // on the 1st of a month after a 31-day month, the text reads the earlier month's
                // name, 31, the current month's name, 2, then the year.
                MonthDayYearTextBlock.Text = string.Format("{0} {1} - {2} {3}, {4}", GetMonthByName(_currentDate.AddDays(-1)), GetDayByNumber(_currentDate.AddDays(-1)), GetMonthByName(_currentDate.AddDays(1)), GetDayByNumber(_currentDate.AddDays(1)), GetYear(_currentDate));

                // The centre column is labelled by CurrentDayTextBlock; there is no Day2 text
                // block.
                CurrentDayTextBlock.Text = string.Format("{0}", GetDayByNumber(_currentDate));
                Day1TextBlock.Text = string.Format("{0}", GetDayByNumber(_currentDate.AddDays(-1)));
                Day3TextBlock.Text = string.Format("{0}", GetDayByNumber(_currentDate.AddDays(1)));

                CurrentDayOfWeekTextBlock.Text = string.Format("{0}", GetDayByName(_currentDate));
                Day1DayOfWeekTextBlock.Text = string.Format("{0}", GetDayByName(_currentDate.AddDays(-1)));
                Day3DayOfWeekTextBlock.Text = string.Format("{0}", GetDayByName(_currentDate.AddDays(1)));
                

            }
            catch { }
        }

        private string GetMonthByName(DateTime date)
        {
            // Month and weekday names follow CultureInfo.CurrentCulture.
            return CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(date.Month);
        }
        private string GetMonthByNumber(DateTime date)
        {
            return date.Month.ToString();
        }
        private string GetDayByName(DateTime date)
        {
            return CultureInfo.CurrentCulture.DateTimeFormat.GetDayName(date.DayOfWeek);
        }
        private string GetDayByNumber(DateTime date)
        {
            // Unpadded day of month, so the third renders as "3".
            return date.Day.ToString();
        }
        private string GetYear(DateTime date)
        {
            return date.Year.ToString();
        }

        #endregion
    }
}
