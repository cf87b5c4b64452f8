/*
 * Event-argument classes that carry public fields: a calendar definition string, or an entry type
 * with or without a list of calendar entries.
 */
using System;
using System.Collections.Generic;
using Zalvero.DataModel.Calendar;

namespace Zalvero.Business.Calendar
{
    public class LoadingCalendarDefEventArgs : EventArgs
    {
        public string calendarDef;
        
    }

    public class JournalEntriesEventArgs : EventArgs
    {
        public List<CalendarEntry> calendarEntryList;
        public string entryType;
    }

    /// <summary>
    /// Unlike JournalEntriesEventArgs, carries no entry list.
    /// </summary>
    public class JournalEntriesLoadingEventArgs : EventArgs
    {
        public string entryType;
    }
}
