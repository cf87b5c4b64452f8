/*
 * Holds the data for one appointment in a month view: a single WPF dependency property,
 * IsIconVisible, plus plain fields with pass-through properties for the entry's identity, status,
 * dates and display flags. The code here only stores and returns these values and never checks or
 * combines them.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Zalvero.Mvvm.Calendar.ClientII.Controls.Month
{
    public partial class AppointmentControl
    {
        /// <summary>
        /// Registered as bool with a default of true, so the icon counts as visible until something
        /// sets it.
        /// </summary>
        public static readonly DependencyProperty IsIconVisibleProperty = DependencyProperty.Register("IsIconVisible", typeof(bool), typeof(AppointmentControl), new FrameworkPropertyMetadata(true));

        /// <summary>
        /// The wrapper exposes the bool as a string: reading gives "True" or "False", and writing
        /// parses the text back to bool.
        /// </summary>
        public string IsIconVisible
        {
            get
            {
                return GetValue(IsIconVisibleProperty).ToString();
            }
            set
            {
                // Convert.ToBoolean accepts "true" or "false" in any letter case and turns null
                // into false; any other text throws FormatException before SetValue runs.
                SetValue(IsIconVisibleProperty, Convert.ToBoolean(value));
            }
        } 

        public AppointmentControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// These fields sit outside the WPF property system, so assigning them through the
        /// properties below sends no change notification.
        /// </summary>
        string entrySystem;
        string entryType;
        string entryGroup;
        string entrySubType;
        string entryStatus;
        string entryStatusDescription;
        string itemID;
        string description;
        DateTime startDate;
        DateTime endDate;
        DateTime displayStartDate;
        DateTime displayEndDate;
        bool rangeDisplay;
        bool displayTime;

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
            set { description = value; }
        }

        public DateTime StartDate
        {
            get { return startDate; }
            set { startDate = value; }
        }

        public DateTime EndDate
        {
            get { return endDate; }
            set { endDate = value; }
        }

        public DateTime DisplayStartDate
        {
            get { return displayStartDate; }
            set { displayStartDate = value; }
        }

        public DateTime DisplayEndDate
        {
            get { return displayEndDate; }
            set { displayEndDate = value; }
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
    }
}
