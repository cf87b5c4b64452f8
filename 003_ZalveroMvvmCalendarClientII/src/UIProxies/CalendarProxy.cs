/*
 * Connects the business-layer calendar to the client. The constructor builds a ZalveroCalendar
 * from the credential's agency and install config plus an executable path, then subscribes to its
 * three events. The query methods pass the stored credential on each call, so callers never supply
 * it. Business events return through the calendarBusiness_ handlers. These copy the data into
 * client event-args and raise ClientLoadingCalendarDef, ClientJournalEntriesAvailable or
 * ClientJournalEntriesLoading with the original sender.
 */
using System;
using System.Collections.Generic;
using Zalvero.Business.Calendar;
using Zalvero.DataModel.Calendar;
using Zalvero.Mvvm.Calendar.ClientII.UIModels;

namespace Zalvero.Mvvm.Calendar.ClientII.UIProxies
{
    public delegate void ClientLoadingCalendarDefEventHandler(object sender, ClientLoadingCalendarDefEventArgs e);

    public class ClientLoadingCalendarDefEventArgs : EventArgs
    {
        /// <summary>
        /// Holds the calendar definition text exactly as the business LoadingCalendarDefEventArgs
        /// carried it.
        /// </summary>
        public String calendarDef;       
    }

    public delegate void ClientJournalEntriesEventHandler(object sender, ClientJournalEntriesEventArgs e);

    public class ClientJournalEntriesEventArgs : EventArgs
    {
        public List<CalendarEntry> clientCalendarEntryList;       
    }

    public delegate void ClientJournalEntriesLoadingEventHandler(object sender, ClientJournalEntriesLoadingEventArgs e);

    public class ClientJournalEntriesLoadingEventArgs : EventArgs
    {
        /// <summary>
        /// Holds the business entry type with "Loading " already prefixed by CalendarProxy.
        /// </summary>
        public String entryType;
    }

    /// <summary>
    /// Wraps ZalveroCalendar with one fixed credential and re-raises its three events under
    /// client-side types. The sender passed on is the business object, not this proxy.
    /// </summary>
    public class CalendarProxy
    {
        /// <summary>
        /// Assigned only in the constructor, and only when a credential is given; with a null
        /// credential it stays null.
        /// </summary>
        private ZalveroCalendar calendarBusiness;
        private UserCredential calendarCredential;

        public event ClientLoadingCalendarDefEventHandler ClientLoadingCalendarDef;

        /// <summary>
        /// When no handler is subscribed nothing is raised and the business notification is
        /// dropped; the args object is built only when someone listens.
        /// </summary>
        protected void OnClientLoadingCalendarDef(object sender, String calendarDef)
        {
            if (ClientLoadingCalendarDef != null)
            {
                ClientLoadingCalendarDefEventArgs e = new ClientLoadingCalendarDefEventArgs();
                e.calendarDef = calendarDef;
                ClientLoadingCalendarDef(sender, e);
            }
        }

        public event ClientJournalEntriesEventHandler ClientJournalEntriesAvailable;

        /// <summary>
        /// Only the entry list goes into the args, and it is the same List reference the business
        /// event carried, so subscribers and the business layer share that object.
        /// </summary>
        protected void OnClientJournalEntriesAvailable(object sender, List<CalendarEntry> clientCalendarEntryList, String entryType)
        {
            if (ClientJournalEntriesAvailable != null)
            {
                ClientJournalEntriesEventArgs e = new ClientJournalEntriesEventArgs();
                e.clientCalendarEntryList = clientCalendarEntryList;
                ClientJournalEntriesAvailable(sender, e);
            }
        }

        public event ClientJournalEntriesLoadingEventHandler ClientJournalEntriesLoading;

        protected void OnClientJournalEntriesLoading(object sender, String entryType)
        {
            if (ClientJournalEntriesLoading != null)
            {
                ClientJournalEntriesLoadingEventArgs e = new ClientJournalEntriesLoadingEventArgs();
                e.entryType = entryType;
                ClientJournalEntriesLoading(sender, e);
            }
        }

        public CalendarProxy(UserCredential calendarCredential, string fmsExePath)
        {
            // With a null credential neither the business object nor any of the three event
            // subscriptions is created.
            if(calendarCredential != null)
            {
                this.calendarCredential = calendarCredential;
	            calendarBusiness = new ZalveroCalendar(calendarCredential.UserAgency, calendarCredential.InstallConfig, fmsExePath);

                // Nothing in this class removes these subscriptions, so they last as long as the
                // proxy holds this business object.
                calendarBusiness.JournalEntriesAvailable += calendarBusiness_JournalEntriesAvailable;
                calendarBusiness.JournalEntriesLoading += calendarBusiness_JournalEntriesLoading;
                calendarBusiness.LoadingCalendarDef += calendarBusiness_LoadingCalendarDef;
            }
        }
        /// <summary>
        /// This returns only the business layer's Boolean. Entry lists leave this class only
        /// through the ClientJournalEntriesAvailable relay, not as a return value.
        /// </summary>
        public Boolean GetCalendarEntry(DateTime startDate, DateTime endDate, List<String> filterList)
        {            
            return calendarBusiness.GetEntries(startDate, endDate, calendarCredential, filterList);
        }

        /// <summary>
        /// The dictionary comes straight from GetEntryFilterList for the requested list type,
        /// scoped by the stored credential.
        /// </summary>
        public Dictionary<String, String> GetCalendarList(String listType)
        {
            return calendarBusiness.GetEntryFilterList(listType, calendarCredential);
        }

        public String GetCalendarDefinition()
        {          
            return calendarBusiness.GetCalendarDefinition(calendarCredential);
        }
                   
        protected void calendarBusiness_LoadingCalendarDef(object sender, LoadingCalendarDefEventArgs e)
        {
            OnClientLoadingCalendarDef(sender, e.calendarDef);
        }

        protected void calendarBusiness_JournalEntriesAvailable(object sender, JournalEntriesEventArgs e)
        {
            OnClientJournalEntriesAvailable(sender, e.calendarEntryList, e.entryType);
        }

        protected void calendarBusiness_JournalEntriesLoading(object sender, JournalEntriesLoadingEventArgs e)
        {
            // Example: a business entryType of "Personnel" reaches client subscribers as "Loading
            // Personnel".
            OnClientJournalEntriesLoading(sender, "Loading " + e.entryType);
        }
    }
}
