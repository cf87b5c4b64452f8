/*
 * Event data for a tree view selection change, holding the old and new values as untyped objects.
 */
using System;
 using System.Windows.Controls;
 
 namespace Zalvero.Mvvm.Calendar.ClientII.CalendarEventArgs
 {
     public class SelectedTreeViewItemChangedEventArgs : EventArgs
     {
         public object OldValue { get; set; }
 
         public object NewValue { get; set; }
     }
 }
