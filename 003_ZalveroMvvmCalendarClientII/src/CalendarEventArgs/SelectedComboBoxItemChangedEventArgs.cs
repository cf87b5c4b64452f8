/*
 * Event data for a combo box selection change: a tag plus the removed and added items, all as
 * strings.
 */
using System;
using System.Windows.Controls;

namespace Zalvero.Mvvm.Calendar.ClientII.CalendarEventArgs
{
    public class SelectedComboBoxItemChangedEventArgs : EventArgs
    {
        public string Tag { get; set; }
        public string RemovedItem { get; set; }
        public string AddedItem { get; set; }
    }
}
