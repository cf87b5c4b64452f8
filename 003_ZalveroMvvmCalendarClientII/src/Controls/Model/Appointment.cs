/*
 * Bindable data object for one appointment, holding identifiers, classification strings, two
 * flags, and four start/end pairs of DateTime values split into actual and display, time and date.
 * Only Description and the eight DateTime properties call RaisePropertyChanged from
 * BindableObject. The classification strings, ItemID and both flags change silently, so a bound
 * view will not update if they are set after binding. The DateTime setters skip notification when
 * the value is unchanged, whereas Description notifies on every assignment. ToString produces
 * "EntryGroup : Description", which WPF item controls show when no template is applied.
 */
using Zalvero.Mvvm.Calendar.ClientII.Controls.Common;
using System;
using System.ComponentModel;

namespace Zalvero.Mvvm.Calendar.ClientII.Controls.Model
{
    /// <summary>
    /// Represents a individual appointment for the calendar control.
    /// </summary>
    public class Appointment : BindableObject
    {

        /// <summary>
        /// EntrySystem has no counterpart in ShowAppointmentCustomEventArgs, so it is not carried
        /// by the ShowAppointment event.
        /// </summary>
        private string entrySystem;
        private string entryType;
        private string entryGroup;
        private string entrySubType;
        private string entryStatus;
        private string entryStatusDescription;
        /// <summary>
        /// In the day view, RangeDisplay on the spanned counterpart decides whether an item skips
        /// date filtering.
        /// </summary>
        private bool rangeDisplay;
        private bool displayTime;
        private string itemID;
        private string description;
        private DateTime startTime;
        private DateTime endTime;
        private DateTime startDate;
        private DateTime endDate;
        private DateTime displayStartTime;
        private DateTime displayEndTime;
        private DateTime displayStartDate;
        private DateTime displayEndDate;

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

        public string ItemID
        {
            get { return itemID; }
            set { itemID = value; }
        }

        public string Description
        {
            get { return description; }
            // Notifies even when the new value equals the old one, unlike the DateTime setters
            // below.
            set { description = value; RaisePropertyChanged("Description"); }
        }

        public DateTime StartTime
        {
            get { return startTime; }
            set
            {
                // DateTime equality compares ticks only and ignores Kind, so a local and a UTC
                // value with the same ticks count as unchanged and raise no notification.
                if (startTime != value) 
                {
                    startTime = value;
                    RaisePropertyChanged("StartTime");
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
                    RaisePropertyChanged("EndTime");
                }
            }
        }

        public DateTime StartDate
        {
            get { return startDate; }
            set
            {
                // StartDate and StartTime are independent fields; setting one does not adjust or
                // notify the other.
                if (startDate != value)
                {
                    startDate = value;
                    RaisePropertyChanged("StartDate");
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
                    RaisePropertyChanged("EndDate");
                }
            }
        }

        public DateTime DisplayStartTime
        {
            get { return displayStartTime; }
            set
            {
                // The Display values are stored and notified separately from the actual start and
                // end values, and no code here keeps the two sets in step.
                if (displayStartTime != value)
                {
                    displayStartTime = value;
                    RaisePropertyChanged("DisplayStartTime");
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
                    RaisePropertyChanged("DisplayEndTime");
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
                    RaisePropertyChanged("DisplayStartDate");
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
                    RaisePropertyChanged("DisplayEndDate");
                }
            }
        }


        public override string ToString()
        {
            // A null EntryGroup or Description concatenates as empty, so a null group with
            // description "x" gives " : x".
            return (EntryGroup + " : " + Description);
        }

    }
}
