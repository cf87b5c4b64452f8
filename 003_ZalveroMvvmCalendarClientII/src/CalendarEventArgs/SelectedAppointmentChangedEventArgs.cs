/*
 * Carries the details of a selected calendar appointment as plain settable properties:
 * identifiers, group, type and status text, the real start and end times beside separate display
 * times, and two flags for how time is shown.
 */
using System;
 using System.Windows;
 using System.Windows.Controls;
 
 namespace Zalvero.Mvvm.Calendar.ClientII.CalendarEventArgs
 {
     public class SelectedAppointmentChangedEventArgs : EventArgs
     {
         public string ItemID { get; set; }
 
         public string Description { get; set; }
 
         public string EntryGroup { get; set; }
         public string EntrySubType { get; set; }
         public string EntryType { get; set; }
 
         public string EntryStatus { get; set; }
         public string EntryStatusDescription { get; set; }
 
         public DateTime StartTime { get; set; }
         public DateTime EndTime { get; set; }
 
         public DateTime DisplayStartTime { get; set; }
         public DateTime DisplayEndTime { get; set; }
 
         public bool DisplayTime { get; set; }
 
         public bool RangeDisplay { get; set; }
     }
 }
