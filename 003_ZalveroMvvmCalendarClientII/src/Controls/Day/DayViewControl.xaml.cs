/*
 * Code-behind for a one-day view that shows the appointments for CurrentDate in one list, the
 * spanned appointments in another, and the month, day and weekday of that date as text. Changes to
 * Appointments or CurrentDate, and the spanned list becoming visible, all lead into
 * FilterAppointments, which rebuilds both ItemsSource values from scratch. The isVisible flag is
 * set only by the spanned list's visibility handler and stops Appointments changes from refreshing
 * a hidden view, while CurrentDate changes refresh regardless. ShowAppointment exposes the routed
 * event that SpannedAppointment raises on double-click.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Animation;
using Zalvero.Mvvm.Calendar.ClientII.Controls.Common;
using Zalvero.Mvvm.Calendar.ClientII.Controls.Model;
using Zalvero.Mvvm.Calendar.ClientII.Views;

namespace Zalvero.Mvvm.Calendar.ClientII.Controls.Day
{
    public partial class DayViewControl : UserControl
    {

        // Keeps track of whether or not this control is visible or not depending on
        // tab control.
        private bool isVisible = false;

        #region - ShowAppointment -

        /// <summary>
        /// Identifies the ShowAppointment routed event.
        /// </summary>
        public static readonly RoutedEvent ShowAppointmentEvent = CalendarAppointmentItem.ShowAppointmentEvent.AddOwner(typeof(CalendarView));

        /// <summary>
        /// Occurs when an appointment is to be shown.
        /// </summary>
        public event RoutedEventHandler ShowAppointment
        {
            // AddOwner hands back the same RoutedEvent instance as
            // CalendarAppointmentItem.ShowAppointmentEvent, so handlers added here receive the
            // event SpannedAppointment raises when it routes through this control; the owner type
            // registered is CalendarView, not this class.
            add
            {
                AddHandler(DayViewControl.ShowAppointmentEvent, value);
            }
            remove
            {
                RemoveHandler(DayViewControl.ShowAppointmentEvent, value);
            }
        }
        #endregion

        #region - Appointments -

        public Appointments Appointments
        {
            get { return (Appointments)GetValue(AppointmentsProperty); }
            set { SetValue(AppointmentsProperty, value); }
        }
        /// <summary>
        /// The callback fires only when a different collection is assigned; adding items to the
        /// same ObservableCollection does not run it, so such items show up only on the next
        /// refresh triggered by date, visibility or a new collection.
        /// </summary>
        public static readonly DependencyProperty AppointmentsProperty =
            DependencyProperty.Register("Appointments", typeof(Appointments), typeof(DayViewControl), new FrameworkPropertyMetadata(null,
                new PropertyChangedCallback(OnAppointmentsChanged)));

        private static void OnAppointmentsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((DayViewControl)d).OnAppointmentsChanged(e);
        }
        protected virtual void OnAppointmentsChanged(DependencyPropertyChangedEventArgs e)
        {
            // Only attempt to refresh the filtered list if this control is visible.
            // This should not cause to refresh, if this control is not visible.
            if (isVisible)
            {
                FilterAppointments();
            }
        }

        #endregion

        #region - SpannedAppointments -

        public SpannedAppointments SpannedAppointments
        {
            get { return (SpannedAppointments)GetValue(SpannedAppointmentsProperty); }
            set { SetValue(SpannedAppointmentsProperty, value); }
        }
        /// <summary>
        /// A new value triggers OnSpannedAppointmentsChanged, which does nothing, so a newly
        /// assigned spanned collection is displayed only at the next FilterAppointments call.
        /// </summary>
        public static readonly DependencyProperty SpannedAppointmentsProperty =
            DependencyProperty.Register("SpannedAppointments", typeof(SpannedAppointments), typeof(DayViewControl), new FrameworkPropertyMetadata(null,
                new PropertyChangedCallback(OnSpannedAppointmentsChanged)));

        private static void OnSpannedAppointmentsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((DayViewControl)d).OnSpannedAppointmentsChanged(e);
        }
        protected virtual void OnSpannedAppointmentsChanged(DependencyPropertyChangedEventArgs e)
        {
        }
        #endregion

        #region - CurrentDate -

        public DateTime CurrentDate
        {
            get { return (DateTime)GetValue(CurrentDateProperty); }
            set { SetValue(CurrentDateProperty, value); }
        }
        /// <summary>
        /// The DateTime.Now default is evaluated once when the metadata is created, so every
        /// instance that never sets CurrentDate shares that same moment, time of day included.
        /// </summary>
        public static readonly DependencyProperty CurrentDateProperty =
            DependencyProperty.Register("CurrentDate", typeof(DateTime), typeof(DayViewControl), new FrameworkPropertyMetadata(DateTime.Now,
                new PropertyChangedCallback(OnCurrentDateChanged)));

        private static void OnCurrentDateChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((DayViewControl)d).OnCurrentDateChanged(e);
        }
        protected virtual void OnCurrentDateChanged(DependencyPropertyChangedEventArgs e)
        {
            // Unlike the Appointments path, this refreshes even when isVisible is false.
            FilterAppointments();
        }
        #endregion

        public DayViewControl()
        {
            this.InitializeComponent();
            // Subscribed after InitializeComponent because SpannedAppointmentsList only exists
            // once the markup has been loaded.
            SpannedAppointmentsList.IsVisibleChanged += new DependencyPropertyChangedEventHandler(OnListVisibilityChanged);
        }


        // Determine when list box is visible, this control is also visible.
        protected void OnListVisibilityChanged(Object sender, DependencyPropertyChangedEventArgs e)
        {
            // IsVisibleChanged delivers the new visibility as a boxed bool, so the cast always
            // succeeds here.
            if ((Boolean)e.NewValue == true)
            {
                // This control is visible.
                isVisible = true;
                // Becoming visible always forces a refresh, which picks up any Appointments change
                // skipped while hidden.
                FilterAppointments();
            }
            else
            {
                // This control is NOT visible.
                isVisible = false;
            }
        }


        #region - UI Events -

        /// <summary>
        /// Refreshes the filtered appointments collection.
        /// </summary>
        private void FilterAppointments()
        {
            // Read once so the filtering and the three text blocks below all use the same date.
            DateTime date = CurrentDate;

            if (Appointments != null)
            {
                // When Appointments is null this list is left untouched and keeps whatever it last
                // showed.
                OneDayCalendarday.ItemsSource = Filters.ByDate(Appointments, date);
            }

            if (SpannedAppointments != null)
            {
                List<SpannedAppointment> displaySpannedAppointments = new List<SpannedAppointment>();
                // Working copy of all spanned items; range items are removed from it below, so
                // only the non-range items go through the date filter.
                List<SpannedAppointment> spannedAppointments = new List<SpannedAppointment>();

                // The range items are removed from the copy rather than from SpannedAppointments,
                // because removing from the collection being enumerated would throw.
                foreach (var item in SpannedAppointments)
                {
                    spannedAppointments.Add(item);
                }
                // Sort out the "range" items from daily display items.
                foreach (var item in SpannedAppointments)
                {
                    // Range items are shown on every date without date filtering; for example,
                    // items [A range, B, C range] give display [A, C] and leave [B] to be
                    // date-filtered.
                    if (item.RangeDisplay)
                    {
                        displaySpannedAppointments.Add(item);
                        spannedAppointments.Remove(item);
                    }
                }

                // Handle the non ranged only spanned appts.
                IEnumerable<SpannedAppointment> displaySpannedApps = Filters.BySpannedDate(spannedAppointments, date, date);
                // Range items therefore come first in the displayed order, followed by the
                // date-matched items; continuing the example, if B matches the date the list
                // becomes [A, C, B].
                displaySpannedAppointments.AddRange(displaySpannedApps);

                // Cleared first so the list releases the previous source before taking the new
                // one; a fresh List is built on every call.
                SpannedAppointmentsList.ItemsSource = null;
                SpannedAppointmentsList.ItemsSource = displaySpannedAppointments;

                // A plain List raises no change notifications, so the view is regenerated
                // explicitly.
                SpannedAppointmentsList.Items.Refresh();

                // A new layout arrange is requested only when at least one spanned item is shown.
                if (SpannedAppointmentsList.Items.Count > 0)
                {
                    SpannedAppointmentsList.InvalidateArrange();
                }
            }


            // Month names come from CurrentCulture and the day number has no zero padding; for
            // example, month 3 and day 5 in an English culture give "March 5, " followed by the
            // four-digit year.
            MonthDayYearTextBlock.Text = String.Format("{0} {1}, {2}", GetMonthByName(date), GetDayByNumber(date), GetYear(date));
            CurrentDayTextBlock.Text = String.Format("{0}", GetDayByNumber(date));
            CurrentDayOfWeekTextBlock.Text = String.Format("{0}", GetDayByName(date));
        }

        private String GetMonthByName(DateTime date)
        {
            // GetMonthName takes the 1-based month number, which DateTime.Month already is.
            return System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(date.Month);
        }

        private String GetMonthByNumber(DateTime date)
        {
            return date.Month.ToString();
        }

        private String GetDayByName(DateTime date)
        {
            // The weekday name follows CurrentCulture, so the same date shows a different name
            // under another locale.
            return System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetDayName(date.DayOfWeek);
        }

        private String GetDayByNumber(DateTime date)
        {
            // Unpadded, so day 5 gives "5" rather than "05".
            return date.Day.ToString();
        }

        private String GetYear(DateTime date)
        {
            return date.Year.ToString();
        }

        #endregion

    }
}
