/*
 * Event data for showing the types flyout, with untyped old and new values.
 */
using System;

namespace Zalvero.Mvvm.Calendar.ClientII.CalendarEventArgs
{
    public class ShowTypesFlyoutEventArgs : EventArgs
    {
        public object OldValue { get; set; }

        public object NewValue { get; set; }
    }
}
