/*
 * Event data for a list box selection change: a tag plus the removed and added items, each held as
 * a string.
 */
using System;
 using System.Windows.Controls;
 
 namespace Zalvero.Mvvm.Calendar.ClientII.CalendarEventArgs
 {
     public class SelectedListBoxItemChangedEventArgs : EventArgs
     {
         public string Tag { get; set; }
         public string RemovedItem { get; set; }
         public string AddedItem { get; set; }
     }
 }
