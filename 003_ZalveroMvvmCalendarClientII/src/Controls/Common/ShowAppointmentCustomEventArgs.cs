/*
 * Carries a copy of one appointment's fields along a WPF routed event, so a handler elsewhere in
 * the element tree can read what was activated without touching the source element. The
 * constructor takes the routed event and every value in one call and stores them in properties
 * with private setters, so handlers can read them but not change them. ToolTipText has no
 * assignment in this class and so stays null, and Tip is a public field that starts as an empty
 * ToolTip for each instance.
 */
using Zalvero.Mvvm.Calendar.ClientII.Controls.Model;
using System;
using System.Windows;
using System.Windows.Controls;

namespace Zalvero.Mvvm.Calendar.ClientII.Controls.Common
{
    public class ShowAppointmentCustomEventArgs : RoutedEventArgs
    {
        public Boolean RangeDisplay { get; private set; }
        public Boolean DisplayTime { get; private set; }
        public String ItemID { get; private set; }
        public String Description { get; private set; }
        public String EntryGroup { get; private set; }
        public String EntrySubType { get; private set; }
        public String EntryType { get; private set; }
        public String EntryStatus { get; private set; }
        public String EntryStatusDescription { get; private set; }
        public DateTime StartTime { get; private set; }
        public DateTime EndTime { get; private set; }
        public DateTime StartDate { get; private set; }
        public DateTime EndDate { get; private set; }
        public DateTime DisplayStartTime { get; private set; }
        public DateTime DisplayEndTime { get; private set; }
        public DateTime DisplayStartDate { get; private set; }
        public DateTime DisplayEndDate { get; private set; }
        public String ToolTipText { get; private set; }
        /// <summary>
        /// Created per instance and never filled by the constructor; any handler may replace or
        /// configure it because it is a public field.
        /// </summary>
        public ToolTip Tip = new ToolTip();
        /// <summary>
        /// Parameters are positional and their order differs from the property order: the eight
        /// DateTime values come before entryGroup and the status strings, so a caller must match
        /// this exact sequence or strings and dates will be swapped.
        /// </summary>
        public ShowAppointmentCustomEventArgs(RoutedEvent routedEvent, Boolean rangeDisplay, Boolean displayTime, String itemID, String description, DateTime startTime, DateTime endTime, DateTime startDate, DateTime endDate, DateTime displayStartTime, DateTime displayEndTime, DateTime displayStartDate, DateTime displayEndDate, String entryGroup, String entrySubType, String entryType, String entryStatus, String entryStatusDescription) :
            base(routedEvent)
        {
            this.RangeDisplay = rangeDisplay;
            this.DisplayTime = displayTime;
            this.ItemID = itemID;
            this.Description = description;
            this.EntryGroup = entryGroup;
            this.EntrySubType = entrySubType;
            this.EntryType = entryType;
            this.EntryStatus = entryStatus;
            this.EntryStatusDescription = entryStatusDescription;
            this.StartTime = startTime;
            this.EndTime = endTime;
            this.StartDate = startDate;
            this.EndDate = endDate;
            this.DisplayStartTime = displayStartTime;
            this.DisplayEndTime = displayEndTime;
            this.DisplayStartDate = displayStartDate;
            this.DisplayEndDate = displayEndDate;
        }
    }
}
