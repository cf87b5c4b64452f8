/*
 * An appointment that is itself a WPF ContentControl, so it can sit directly in an items list such
 * as the day view's spanned list and show its Description as Content. A double-click runs
 * OnShowAppointment, which copies every field except EntrySystem into
 * ShowAppointmentCustomEventArgs and raises CalendarAppointmentItem.ShowAppointmentEvent from this
 * element, where handlers such as DayViewControl.ShowAppointment can pick it up. Unlike
 * Appointment, none of its properties raise change notifications. Being a UI element, each
 * instance can have only one parent at a time, so the same object cannot be shown in two lists at
 * once.
 */
using System;
using System.Windows.Controls;
using Zalvero.Mvvm.Calendar.ClientII.Controls.Common;
using System.Windows.Input;

namespace Zalvero.Mvvm.Calendar.ClientII.Controls.Model
{

    /// <summary>
    /// Represents a individual appointment for the calendar control.
    /// </summary>
    public class SpannedAppointment : ContentControl
    {

        private string entrySystem;
        private string entryType;
        private string entryGroup;
        private string entrySubType;
        private string entryStatus;
        private string entryStatusDescription;
        private string itemID;
        private string description;
        private DateTime startTime;
        private DateTime endTime;
        private bool rangeDisplay;
        private bool displayTime;
        private DateTime startDate;
        private DateTime endDate;
        private DateTime displayStartTime;
        private DateTime displayEndTime;
        private DateTime displayStartDate;
        private DateTime displayEndDate;

        public SpannedAppointment()
        {
            // Despite the handler's name, it is attached to MouseDoubleClick, so a single click or
            // button release does nothing.
            this.MouseDoubleClick += new MouseButtonEventHandler(OnMouseButtonUp);
        }
        #region - ShowAppointment -

        /// <summary>
        /// Raises the ShowAppointment routed event for this appointment.
        /// </summary>
        protected virtual void OnShowAppointment()
        {
            // Arguments follow the constructor's positional order, with the eight DateTime values
            // before the entry strings; EntrySystem has no parameter and is dropped.
            ShowAppointmentCustomEventArgs args = new ShowAppointmentCustomEventArgs(CalendarAppointmentItem.ShowAppointmentEvent, RangeDisplay, DisplayTime, ItemID, Description, StartTime, EndTime, StartDate, EndDate, DisplayStartTime, DisplayEndTime, DisplayStartDate, DisplayEndDate, EntryGroup, EntrySubType, EntryType, EntryStatus, EntryStatusDescription);
            args.RoutedEvent = CalendarAppointmentItem.ShowAppointmentEvent;
            // Raised from this element, so routing starts here; how far it travels depends on the
            // strategy the event was registered with.
            RaiseEvent(args);
        }

        private void OnMouseButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Sender and mouse details are ignored; every double-click raises a new event built
            // from the current field values.
            OnShowAppointment();
        }


        #endregion

        public string EntrySystem
        {
            get { return entrySystem; }
            set { entrySystem = value; }
        }

        public string EntryType
        {
            get { return entryType; }
            set { entryType = value; }
        }

        public string EntryGroup
        {
            get { return entryGroup; }
            set { entryGroup = value; }
        }

        public string EntrySubType
        {
            get { return entrySubType; }
            set { entrySubType = value; }
        }

        public string EntryStatus
        {
            get { return entryStatus; }
            set { entryStatus = value; }
        }

        public string EntryStatusDescription
        {
            get { return entryStatusDescription; }
            set { entryStatusDescription = value; }
        }

        public string ItemID
        {
            get { return itemID; }
            set { itemID = value; }
        }

        public string Description
        {
            get { return description; }
            set
            {
                // Setting Description also replaces Content, so the control displays the text;
                // assigning Content directly leaves description unchanged, and the event then
                // carries the old value.
                description = value; Content = description;
            }
        }

        public DateTime StartTime
        {
            get { return startTime; }
            set
            {
                // Only a plain assignment is guarded here; no change notification follows, so
                // bound UI is not updated.
                if (startTime != value)
                {
                    startTime = value;
                }
            }
        }

        public DateTime EndTime
        {

            get { return endTime; }
            set
            {
                if (endTime != value)
                {
                    endTime = value;
                }
            }
        }

        /// <summary>
        /// When true, DayViewControl shows this item on every date without applying the date
        /// filter.
        /// </summary>
        public bool RangeDisplay
        {
            get { return rangeDisplay; }
            set { rangeDisplay = value; }
        }

        public bool DisplayTime
        {
            get { return displayTime; }
            set { displayTime = value; }
        }

        public DateTime StartDate
        {
            get { return startDate; }
            set
            {
                if (startDate != value)
                {
                    startDate = value;
                }
            }
        }

        public DateTime EndDate
        {
            get { return endDate; }
            set
            {
                if (endDate != value)
                {
                    endDate = value;
                }
            }
        }

        /// <summary>
        /// The display start and end values travel in the event arguments but are not used by the
        /// date filtering in the day view's own code.
        /// </summary>
        public DateTime DisplayStartTime
        {
            get { return displayStartTime; }
            set
            {
                if (displayStartTime != value)
                {
                    displayStartTime = value;
                }
            }
        }

        public DateTime DisplayEndTime
        {

            get { return displayEndTime; }
            set
            {
                if (displayEndTime != value)
                {
                    displayEndTime = value;
                }
            }
        }

        public DateTime DisplayStartDate
        {
            get { return displayStartDate; }
            set
            {
                if (displayStartDate != value)
                {
                    displayStartDate = value;
                }
            }
        }

        public DateTime DisplayEndDate
        {
            get { return displayEndDate; }
            set
            {
                if (displayEndDate != value)
                {
                    displayEndDate = value;
                }
            }
        }
    }
}
