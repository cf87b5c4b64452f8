/*
 * Converts fire-service records read through one CalendarDAL into CalendarEntry objects for a
 * calendar view, and serves the filter lists and calendar definition that view needs. GetEntries
 * walks the requested entry-type descriptions. For each one it recognises, it raises
 * JournalEntriesLoading, runs a private builder that reads typed lists or position-indexed
 * DataSets and tags each entry with system, group and subtype descriptions, then raises
 * JournalEntriesAvailable with the result. Filter lookups map a description string to an enum
 * value and route it to the matching data-layer query. GetEntries and GetCalendarDefinition trace
 * failures, show a message box and return false or an empty string.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using Zalvero.DataAccess.Calendar;
using Zalvero.DataAccess.Calendar.BaseClasses;
using Zalvero.DataModel.Calendar;
using Zalvero.DataModel.Calendar.HelperClasses;
using Zalvero.Business.Calendar.Enums;
using QuaveVik.Zalvero.InstallationConfig;

namespace Zalvero.Business.Calendar
{
    /// <summary>
    /// Every method depends on the dataAccess instance created in the constructor, so an object is
    /// usable as soon as it is built and needs no other setup call. Listeners should subscribe to
    /// the three events before calling GetCalendarDefinition or GetEntries, because those calls
    /// raise them synchronously and keep no record of them afterwards.
    /// </summary>
    public class ZalveroCalendar
    {
        /// <summary>
        /// Data-layer gateway built once from the constructor's agency, installation configuration
        /// and executable path. Every lookup and builder method in this class queries through it,
        /// and nothing here assigns it again.
        /// </summary>
        CalendarDAL dataAccess;
        /// <summary>
        /// Receives the error records written by GetCalendarDefinition and GetEntries, always with
        /// event id 1. SourceLevels.All lets every level through the source's own switch, so what
        /// is actually kept depends on the listeners configured for a source with this name.
        /// </summary>
        TraceSource TS = new TraceSource("myTraceSrc", SourceLevels.All);

        // event that signals start of Loading Calendar Definition
        public event LoadingCalendarDefEventHandler LoadingCalendarDef;

        /// <summary>
        /// Raises LoadingCalendarDef with the given text placed in the event arguments.
        /// GetCalendarDefinition is its only caller in this class and passes a null sender and a
        /// fixed message.
        /// </summary>
        protected void OnLoadingCalendarDef(object sender, string calendarDef)
        {
            // With no subscribers the event field is null and invoking it would throw a
            // NullReferenceException, so in that case the method does nothing.
            if (LoadingCalendarDef != null)
            {
                LoadingCalendarDefEventArgs e = new LoadingCalendarDefEventArgs();
                e.calendarDef = calendarDef;
                LoadingCalendarDef(sender, e);
            }
        }

        // event that signals calendar entries are available
        public event JournalEntriesEventHandler JournalEntriesAvailable;

        /// <summary>
        /// Publishes one finished batch of entries together with the entry-type description it
        /// belongs to. GetEntries calls it once per recognised type, right after the matching
        /// JournalEntriesLoading, passing the list it has just built and a null sender.
        /// </summary>
        protected void OnJournalEntriesAvailable(object sender, List<CalendarEntry> calendarEntryList, string entryType)
        {
            // if there are listeners
            if (JournalEntriesAvailable != null)
            {
                JournalEntriesEventArgs e = new JournalEntriesEventArgs();
                e.calendarEntryList = calendarEntryList;
                e.entryType = entryType;
                // Handlers run synchronously on the calling thread, so GetEntries does not move on
                // to the next entry type until every handler returns. An exception thrown by a
                // handler propagates back into GetEntries and is reported there as a failure of
                // that entry type.
                JournalEntriesAvailable(sender, e);
            }
        }

        // event that signals start of loading calendar entries
        public event JournalEntriesLoadingEventHandler JournalEntriesLoading;

        /// <summary>
        /// Announces that building entries of one type is starting, before that type's database
        /// query runs, so a listener can show progress. GetEntries passes the same description it
        /// later sends with JournalEntriesAvailable for that type.
        /// </summary>
        protected void OnJournalEntriesLoading(object sender, string entryType)
        {
            // if there are listeners
            if (JournalEntriesLoading != null)
            {
                JournalEntriesLoadingEventArgs e = new JournalEntriesLoadingEventArgs();
                e.entryType = entryType;
                JournalEntriesLoading(sender, e);
            }
        }

        /// <summary>
        /// Creates the CalendarDAL that all other members use. The three arguments are passed
        /// through unchanged and are not kept by this class itself.
        /// </summary>
        public ZalveroCalendar(string agency, installationConfig installationConfig, string fmsExePath)
        {
            dataAccess = new CalendarDAL(agency, installationConfig, fmsExePath);
        }


        /// <summary>
        /// Pass-through to the data layer with both identifiers unchanged. Unlike GetEntries and
        /// GetCalendarDefinition, it has no error handling, so any exception from the query reaches
        /// the caller.
        /// </summary>
        public string GetDispatchOfficerId(string LogonId, string OfficerId)
        {
            return dataAccess.GetDispatchOfficerId(LogonId, OfficerId);
        }

        /// <summary>
        /// GetEntryFilterList returns a Directory of key value pairs of
        ///  filters for given entry filter name
        /// </summary>
        /// <param name="EntryFilter"></param>
        /// <param name="User"></param>
        /// <returns></returns>
        public Dictionary<string, string> GetEntryFilterList(string EntryFilter, UserCredential User)
        {
            // Retrieve JurisdictionFilters
            Dictionary<string, string> filterList = new Dictionary<string, string>();

            // EntryFilter is a description string that EnumManager turns into a
            // CalendarEntrySystemFilters value, with None supplied as the first argument. The five
            // system filters are answered directly, and any other result, None included, is handed
            // to GetSubGroupFilterList, so one entry point serves both system-level and sub-group
            // filter names.
            switch (Zalvero.Business.Calendar.EnumManager.GetEnumFromDescription(CalendarEntrySystemFilters.None, EntryFilter))
            {
                case CalendarEntrySystemFilters.Jurisdiction:
                    // Jurisdiction and district lists take no agency argument, while the
                    // personnel, unit and station lists below are narrowed by the caller's
                    // UserAgency. User must be non-null for those three branches, or reading
                    // UserAgency throws.
                    filterList = dataAccess.GetJurisdictionList();
                    break;

                case CalendarEntrySystemFilters.District:
                    filterList = dataAccess.GetDistrictList();
                    break;

                case CalendarEntrySystemFilters.Personnel:
                    filterList = dataAccess.GetPersonnelList(User.UserAgency);
                    break;

                case CalendarEntrySystemFilters.Unit:
                    filterList = dataAccess.GetUnitList(User.UserAgency);
                    break;

                case CalendarEntrySystemFilters.Station:
                    filterList = dataAccess.GetStationList(User.UserAgency);
                    break;

                // Anything that is not one of the five system filters, including an unrecognised
                // string, is retried against the sub-group filter enum. A name that leads to no
                // listed case there ends with an empty dictionary.
                default:
                    filterList = GetSubGroupFilterList(EntryFilter, User);
                    break;
            }

            return filterList;
        }

        /// <summary>
        /// Builds the calendar-definition XML for one user. The security access list fetched by
        /// UserId is handed to BuildCalendarXML, and its string result is returned. An empty string
        /// is the only failure signal, so callers must check for it before parsing the result.
        /// </summary>
        public string GetCalendarDefinition(UserCredential User)
        {
            // The access list is fetched before LoadingCalendarDef is raised. If that query
            // throws, listeners never see the loading signal, only the message box from the catch
            // block.
            try
            {
                // set user permissions to get list of viewable entries
                Dictionary<string, string> accessList = dataAccess.GetUserSecurityAccessList(User.UserId);
                // Build calendar definition XML
                BuildCalendarXML calendarDefinitionXML = new BuildCalendarXML();

                // signal start of load
                OnLoadingCalendarDef(null, "Loading Calendar Definition");

                // Build calendar definition
                return calendarDefinitionXML.BuildCalendarDefinition(accessList);
            }
            catch (Exception ex)
            {
                // ex.ToString() records the exception type, message and stack trace, including
                // inner exceptions, at Error level under event id 1.
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}", "Error Message", ex.ToString());
                // Modal WinForms dialog: the call blocks until the user dismisses it, so this
                // method has to run where a message box can be shown.
                MessageBox.Show("Load Calendar Definition error. See error log for details.",
                        "Calendar Error",
                        MessageBoxButtons.OK);
                // Returning String.Empty instead of rethrowing keeps the caller running. The error
                // details exist only in the trace output.
                return String.Empty;
            }
        }

        /// <summary>
        ///  GetSystemFilters returns a list of filters given an entry system
        /// </summary>
        /// <param name="EntrySystem"></param>
        /// <returns></returns>
        public List<string> GetSystemFilters(string EntrySystem)
        {
            // Starts empty and stays empty for every system other than Fire, so callers get an
            // empty list, not null, for Ems, None or an unrecognised name.
            List<string> filterList = new List<string>();

            // EntrySystem is matched by description, as in GetEntryFilterList, with None as the
            // first argument. Only the Fire case adds anything.
            switch (Zalvero.Business.Calendar.EnumManager.GetEnumFromDescription(CalendarEntrySystems.None, EntrySystem))
            {
                // get calendar entry filters
                case CalendarEntrySystems.Fire:

                    // loop through all filters except none
                    foreach (CalendarEntrySystemFilters entryFilter in Enum.GetValues(typeof(CalendarEntrySystemFilters)))
                    {
                        // Enum.GetValues returns members ordered by their underlying values, so
                        // the list follows that order with the member named None left out by
                        // string comparison.
                        if (entryFilter.ToString() != "None")
                        {
                            // The list holds member names produced by ToString, not their
                            // descriptions.
                            filterList.Add(entryFilter.ToString());
                        }
                    }
                    break;
                // None, Ems and any other value fall through without adding filters.
                case CalendarEntrySystems.None:
                    break;
                case CalendarEntrySystems.Ems:
                    break;
                default:
                    break;
            }

            return filterList;
        }

        /// <summary>
        /// GetEntries retrieves the entries for each available calendar entry type,
        /// invoking respective events to build calendar entries
        /// </summary>
        /// <param name="StartDate"></param>
        /// <param name="EndDate"></param>
        /// <param name="User"></param>
        /// <param name="EntryTypes"></param>
        public bool GetEntries(DateTime StartDate, DateTime EndDate, UserCredential User, List<string> EntryTypes)
        {
            // Reassigned for every entry type, so each JournalEntriesAvailable call carries only
            // the entries of its own type. This initial empty list is never published.
            List<CalendarEntry> calendarEntryList = new List<CalendarEntry>();

            // Holds the description of the type being processed so the catch block can name it. It
            // is still empty only when the failure happens before the first iteration, such as a
            // null EntryTypes list making the foreach throw.
            string currentEntryProcessed = String.Empty;

            // The whole loop shares one try block, so the first exception ends processing. Types
            // before it have already been published through events, the failing type may have
            // raised JournalEntriesLoading without a matching JournalEntriesAvailable, and later
            // types are skipped.
            try
            {
                // Types are processed in the order given, and a repeated description is processed
                // again, re-running its queries and events. A description that maps to no listed
                // case raises no events at all.
                foreach (string EntryType in EntryTypes)
                {
                    // get sub-grouping based on entry type
                    currentEntryProcessed = EntryType;
                    // Each string is resolved against CalendarEntryFireSubGroups descriptions with
                    // None as the first argument. Every case then follows the same pattern:
                    // loading event, builder call, available event. The type label sent with the
                    // events is the enum's own description, not the caller's string.
                    switch (Zalvero.Business.Calendar.EnumManager.GetEnumFromDescription(CalendarEntryFireSubGroups.None, EntryType))
                    {
                        // Fire incidents are the only type selected by the user's state and FDID.
                        // Every other builder below receives UserAgency.
                        case CalendarEntryFireSubGroups.FireIncident:
                            OnJournalEntriesLoading(null, EnumManager.GetEnumItemDescription(CalendarEntryFireSubGroups.FireIncident));

                            // get calendar entries for this type
                            calendarEntryList = GetFireIncidentEvents(StartDate, EndDate, User.UserState, User.UserFDID);

                            // event for loaded journal
                            OnJournalEntriesAvailable(null, calendarEntryList, EnumManager.GetEnumItemDescription(CalendarEntryFireSubGroups.FireIncident));
                            break;
                        case CalendarEntryFireSubGroups.FireDispatchCall:
                            OnJournalEntriesLoading(null, EnumManager.GetEnumItemDescription(CalendarEntryFireSubGroups.FireDispatchCall));

                            // get calendar entries for this type
                            calendarEntryList = GetFireDispatchCallEvents(StartDate, EndDate, User.UserAgency);

                            // event for loaded journal
                            OnJournalEntriesAvailable(null, calendarEntryList, EnumManager.GetEnumItemDescription(CalendarEntryFireSubGroups.FireDispatchCall));
                            break;
                        case CalendarEntryFireSubGroups.EMSDispatchCall:
                            OnJournalEntriesLoading(null, EnumManager.GetEnumItemDescription(CalendarEntryFireSubGroups.EMSDispatchCall));

                            // get calendar entries for this type
                            calendarEntryList = GetEMSDispatchCallEvents(StartDate, EndDate, User.UserAgency);

                            // event for loaded journal
                            OnJournalEntriesAvailable(null, calendarEntryList, EnumManager.GetEnumItemDescription(CalendarEntryFireSubGroups.EMSDispatchCall));
                            break;
                        // PCR entries are tagged with the Reporting group, the same group fire
                        // incidents use, but they are queried by agency.
                        case CalendarEntryFireSubGroups.PCR:
                            OnJournalEntriesLoading(null, EnumManager.GetEnumItemDescription(CalendarEntryFireSubGroups.PCR));

                            // get calendar entries for this type
                            calendarEntryList = GetPCREvents(StartDate, EndDate, User.UserAgency);

                            // event for loaded journal
                            OnJournalEntriesAvailable(null, calendarEntryList, EnumManager.GetEnumItemDescription(CalendarEntryFireSubGroups.PCR));
                            break;
                        case CalendarEntryFireSubGroups.CompletedInspections:
                            OnJournalEntriesLoading(null, EnumManager.GetEnumItemDescription(CalendarEntryFireSubGroups.CompletedInspections));

                            // get calendar entries for this type
                            calendarEntryList = GetFireCompletedInspectionEvents(StartDate, EndDate, User.UserAgency);

                            // event for loaded journal
                            OnJournalEntriesAvailable(null, calendarEntryList, EnumManager.GetEnumItemDescription(CalendarEntryFireSubGroups.CompletedInspections));

                            break;
                        // Completed and scheduled inspections come from different data-layer
                        // queries, but both builders read type, status, ID, jurisdiction and
                        // district from the same column positions. They differ mainly in how
                        // dates, range display and status are derived.
                        case CalendarEntryFireSubGroups.ScheduledInspections:
                            OnJournalEntriesLoading(null, EnumManager.GetEnumItemDescription(CalendarEntryFireSubGroups.ScheduledInspections));

                            // get calendar entries for this type
                            calendarEntryList = GetScheduledInspectionEvents(StartDate, EndDate, User.UserAgency);

                            // event for loaded journal
                            OnJournalEntriesAvailable(null, calendarEntryList, EnumManager.GetEnumItemDescription(CalendarEntryFireSubGroups.ScheduledInspections));

                            break;
                        case CalendarEntryFireSubGroups.Assignment:
                            OnJournalEntriesLoading(null, EnumManager.GetEnumItemDescription(CalendarEntryFireSubGroups.Assignment));
                            // Assignments and attendance each publish a fresh empty list, so
                            // listeners still receive the loading and available pair for the type,
                            // with zero entries.
                            calendarEntryList = new List<CalendarEntry>();

                            // event for loaded journal
                            OnJournalEntriesAvailable(null, calendarEntryList, EnumManager.GetEnumItemDescription(CalendarEntryFireSubGroups.Assignment));
                            break;
                        case CalendarEntryFireSubGroups.Attendance:
                            OnJournalEntriesLoading(null, EnumManager.GetEnumItemDescription(CalendarEntryFireSubGroups.Attendance));
                            calendarEntryList = new List<CalendarEntry>();

                            // event for loaded journal
                            OnJournalEntriesAvailable(null, calendarEntryList, EnumManager.GetEnumItemDescription(CalendarEntryFireSubGroups.Attendance));
                            break;
                        case CalendarEntryFireSubGroups.Complaint:
                            OnJournalEntriesLoading(null, EnumManager.GetEnumItemDescription(CalendarEntryFireSubGroups.Complaint));

                            // get calendar entries for this type
                            calendarEntryList = GetComplaintEvents(StartDate, EndDate, User.UserAgency);

                            // event for loaded journal
                            OnJournalEntriesAvailable(null, calendarEntryList, EnumManager.GetEnumItemDescription(CalendarEntryFireSubGroups.Complaint));
                            break;
                        // The six equipment types below each call a dedicated data-layer query.
                        // Their builders share one entry layout and differ in subtype and in
                        // whether the entry is drawn as a date-only range.
                        case CalendarEntryFireSubGroups.EquipmentInService:
                            OnJournalEntriesLoading(null, EnumManager.GetEnumItemDescription(CalendarEntryFireSubGroups.EquipmentInService));

                            // get calendar entries for this type
                            calendarEntryList = GetEquipmentInServiceEvents(StartDate, EndDate, User.UserAgency);

                            // event for loaded journal
                            OnJournalEntriesAvailable(null, calendarEntryList, EnumManager.GetEnumItemDescription(CalendarEntryFireSubGroups.EquipmentInService));
                            break;
                        case CalendarEntryFireSubGroups.EquipmentInspections:
                            OnJournalEntriesLoading(null, EnumManager.GetEnumItemDescription(CalendarEntryFireSubGroups.EquipmentInspections));

                            // get calendar entries for this type
                            calendarEntryList = GetEquipmentInspectionEvents(StartDate, EndDate, User.UserAgency);

                            // event for loaded journal
                            OnJournalEntriesAvailable(null, calendarEntryList, EnumManager.GetEnumItemDescription(CalendarEntryFireSubGroups.EquipmentInspections));

                            break;
                        case CalendarEntryFireSubGroups.EquipmentOutOfService:
                            OnJournalEntriesLoading(null, EnumManager.GetEnumItemDescription(CalendarEntryFireSubGroups.EquipmentOutOfService));

                            // get calendar entries for this type
                            calendarEntryList = GetEquipmentOutOfServiceEvents(StartDate, EndDate, User.UserAgency);

                            // event for loaded journal
                            OnJournalEntriesAvailable(null, calendarEntryList, EnumManager.GetEnumItemDescription(CalendarEntryFireSubGroups.EquipmentOutOfService));

                            break;
                        case CalendarEntryFireSubGroups.EquipmentPurchase:
                            OnJournalEntriesLoading(null, EnumManager.GetEnumItemDescription(CalendarEntryFireSubGroups.EquipmentPurchase));

                            // get calendar entries for this type
                            calendarEntryList = GetEquipmentPurchaseEvents(StartDate, EndDate, User.UserAgency);

                            // event for loaded journal
                            OnJournalEntriesAvailable(null, calendarEntryList, EnumManager.GetEnumItemDescription(CalendarEntryFireSubGroups.EquipmentPurchase));

                            break;
                        case CalendarEntryFireSubGroups.EquipmentRepair:
                            OnJournalEntriesLoading(null, EnumManager.GetEnumItemDescription(CalendarEntryFireSubGroups.EquipmentRepair));

                            // get calendar entries for this type
                            calendarEntryList = GetEquipmentRepairEvents(StartDate, EndDate, User.UserAgency);

                            // event for loaded journal
                            OnJournalEntriesAvailable(null, calendarEntryList, EnumManager.GetEnumItemDescription(CalendarEntryFireSubGroups.EquipmentRepair));

                            break;
                        case CalendarEntryFireSubGroups.EquipmentTests:
                            OnJournalEntriesLoading(null, EnumManager.GetEnumItemDescription(CalendarEntryFireSubGroups.EquipmentTests));

                            // get calendar entries for this type
                            calendarEntryList = GetEquipmentTestEvents(StartDate, EndDate, User.UserAgency);

                            // event for loaded journal
                            OnJournalEntriesAvailable(null, calendarEntryList, EnumManager.GetEnumItemDescription(CalendarEntryFireSubGroups.EquipmentTests));

                            break;
                        case CalendarEntryFireSubGroups.HydrantInspection:
                            OnJournalEntriesLoading(null, EnumManager.GetEnumItemDescription(CalendarEntryFireSubGroups.HydrantInspection));

                            // get calendar entries for this type
                            calendarEntryList = GetHydrantInspectionEvents(StartDate, EndDate, User.UserAgency);

                            // event for loaded journal
                            OnJournalEntriesAvailable(null, calendarEntryList, EnumManager.GetEnumItemDescription(CalendarEntryFireSubGroups.HydrantInspection));
                            break;
                        case CalendarEntryFireSubGroups.PermitActivity:
                            OnJournalEntriesLoading(null, EnumManager.GetEnumItemDescription(CalendarEntryFireSubGroups.PermitActivity));

                            // get calendar entries for this type
                            calendarEntryList = GetPermitActivityEvents(StartDate, EndDate, User.UserAgency);

                            // event for loaded journal
                            OnJournalEntriesAvailable(null, calendarEntryList, EnumManager.GetEnumItemDescription(CalendarEntryFireSubGroups.PermitActivity));
                            break;
                        case CalendarEntryFireSubGroups.PermitApproved:
                            OnJournalEntriesLoading(null, EnumManager.GetEnumItemDescription(CalendarEntryFireSubGroups.PermitApproved));

                            // get calendar entries for this type
                            calendarEntryList = GetPermitApprovedEvents(StartDate, EndDate, User.UserAgency);

                            // event for loaded journal
                            OnJournalEntriesAvailable(null, calendarEntryList, EnumManager.GetEnumItemDescription(CalendarEntryFireSubGroups.PermitApproved));
                            break;
                        case CalendarEntryFireSubGroups.PermitIssued:
                            OnJournalEntriesLoading(null, EnumManager.GetEnumItemDescription(CalendarEntryFireSubGroups.PermitIssued));

                            // get calendar entries for this type
                            calendarEntryList = GetPermitIssuedEvents(StartDate, EndDate, User.UserAgency);

                            // event for loaded journal
                            OnJournalEntriesAvailable(null, calendarEntryList, EnumManager.GetEnumItemDescription(CalendarEntryFireSubGroups.PermitIssued));

                            break;
                        case CalendarEntryFireSubGroups.PermitRejected:
                            OnJournalEntriesLoading(null, EnumManager.GetEnumItemDescription(CalendarEntryFireSubGroups.PermitRejected));

                            // get calendar entries for this type
                            calendarEntryList = GetPermitRejectedEvents(StartDate, EndDate, User.UserAgency);

                            // event for loaded journal
                            OnJournalEntriesAvailable(null, calendarEntryList, EnumManager.GetEnumItemDescription(CalendarEntryFireSubGroups.PermitRejected));

                            break;
                        case CalendarEntryFireSubGroups.PermitRevoked:
                            OnJournalEntriesLoading(null, EnumManager.GetEnumItemDescription(CalendarEntryFireSubGroups.PermitRevoked));

                            // get calendar entries for this type
                            calendarEntryList = GetPermitRevokedEvents(StartDate, EndDate, User.UserAgency);

                            // event for loaded journal
                            OnJournalEntriesAvailable(null, calendarEntryList, EnumManager.GetEnumItemDescription(CalendarEntryFireSubGroups.PermitRevoked));
                            break;
                        case CalendarEntryFireSubGroups.Training:
                            // The Training type is built from courses through GetCourseEvents.
                            OnJournalEntriesLoading(null, EnumManager.GetEnumItemDescription(CalendarEntryFireSubGroups.Training));

                            // get calendar entries for this type
                            calendarEntryList = GetCourseEvents(StartDate, EndDate, User.UserAgency);

                            // event for loaded journal
                            OnJournalEntriesAvailable(null, calendarEntryList, EnumManager.GetEnumItemDescription(CalendarEntryFireSubGroups.Training));

                            break;
                        // VehicleMaintenance and ApparatusMaintenance call the same builder, as do
                        // VehiclePurchase and ApparatusPurchase. The entries themselves carry the
                        // Apparatus group and the ApparatusMaintenance or ApparatusPurchase
                        // subtype set by the builder, while the events carry the label of the case
                        // that was chosen.
                        case CalendarEntryFireSubGroups.VehicleMaintenance:
                            OnJournalEntriesLoading(null, EnumManager.GetEnumItemDescription(CalendarEntryFireSubGroups.VehicleMaintenance));

                            // get calendar entries for this type
                            calendarEntryList = GetVehicleMaintenanceEvents(StartDate, EndDate, User.UserAgency);

                            // event for loaded journal
                            OnJournalEntriesAvailable(null, calendarEntryList, EnumManager.GetEnumItemDescription(CalendarEntryFireSubGroups.VehicleMaintenance));

                            break;
                        case CalendarEntryFireSubGroups.VehiclePurchase:
                            OnJournalEntriesLoading(null, EnumManager.GetEnumItemDescription(CalendarEntryFireSubGroups.VehiclePurchase));

                            // get calendar entries for this type
                            calendarEntryList = GetVehiclePurchaseEvents(StartDate, EndDate, User.UserAgency);

                            // event for loaded journal
                            OnJournalEntriesAvailable(null, calendarEntryList, EnumManager.GetEnumItemDescription(CalendarEntryFireSubGroups.VehiclePurchase));

                            break;
                        // Vehicles and Apparatus are composite types. Both queries run before
                        // anything is combined, so if the purchase query throws, nothing is
                        // published for the type even though maintenance rows were already read.
                        case CalendarEntryFireSubGroups.Vehicles:
                            OnJournalEntriesLoading(null, EnumManager.GetEnumItemDescription(CalendarEntryFireSubGroups.Vehicles));

                            // get calendar entries for this type
                            List<CalendarEntry> maintenanceEntryList = GetVehicleMaintenanceEvents(StartDate, EndDate, User.UserAgency);
                            List<CalendarEntry> purchaseEntryList = GetVehiclePurchaseEvents(StartDate, EndDate, User.UserAgency);

                            // combine journal types
                            calendarEntryList = new List<CalendarEntry>();
                            // Maintenance entries come first, then purchases. The list is not
                            // sorted or de-duplicated, and each entry keeps its own
                            // ApparatusMaintenance or ApparatusPurchase subtype even though the
                            // event labels the batch Vehicles.
                            calendarEntryList.AddRange(maintenanceEntryList);
                            calendarEntryList.AddRange(purchaseEntryList);

                            // event for loaded journal
                            OnJournalEntriesAvailable(null, calendarEntryList, EnumManager.GetEnumItemDescription(CalendarEntryFireSubGroups.Vehicles));

                            break;
                        case CalendarEntryFireSubGroups.ApparatusMaintenance:
                            OnJournalEntriesLoading(null, EnumManager.GetEnumItemDescription(CalendarEntryFireSubGroups.ApparatusMaintenance));

                            // get calendar entries for this type
                            calendarEntryList = GetVehicleMaintenanceEvents(StartDate, EndDate, User.UserAgency);

                            // event for loaded journal
                            OnJournalEntriesAvailable(null, calendarEntryList, EnumManager.GetEnumItemDescription(CalendarEntryFireSubGroups.ApparatusMaintenance));
                            break;
                        case CalendarEntryFireSubGroups.ApparatusPurchase:
                            OnJournalEntriesLoading(null, EnumManager.GetEnumItemDescription(CalendarEntryFireSubGroups.ApparatusPurchase));

                            // get calendar entries for this type
                            calendarEntryList = GetVehiclePurchaseEvents(StartDate, EndDate, User.UserAgency);

                            // event for loaded journal
                            OnJournalEntriesAvailable(null, calendarEntryList, EnumManager.GetEnumItemDescription(CalendarEntryFireSubGroups.ApparatusPurchase));
                            break;
                        // Same composition as Vehicles, published under the Apparatus label.
                        case CalendarEntryFireSubGroups.Apparatus:
                            OnJournalEntriesLoading(null, EnumManager.GetEnumItemDescription(CalendarEntryFireSubGroups.Apparatus));

                            // get calendar entries for this type
                            List<CalendarEntry> apparatusMaintenanceEvents = GetVehicleMaintenanceEvents(StartDate, EndDate, User.UserAgency);
                            List<CalendarEntry> apparatusPurchaseEvents = GetVehiclePurchaseEvents(StartDate, EndDate, User.UserAgency);

                            // combine journal types
                            calendarEntryList = new List<CalendarEntry>();
                            calendarEntryList.AddRange(apparatusMaintenanceEvents);
                            calendarEntryList.AddRange(apparatusPurchaseEvents);

                            // event for loaded journal
                            OnJournalEntriesAvailable(null, calendarEntryList, EnumManager.GetEnumItemDescription(CalendarEntryFireSubGroups.Apparatus));
                            break;
                        // Violations and violation activities come from separate queries, but both
                        // builders tag their entries with the Inspection group.
                        case CalendarEntryFireSubGroups.Violation:
                            OnJournalEntriesLoading(null, EnumManager.GetEnumItemDescription(CalendarEntryFireSubGroups.Violation));

                            // get calendar entries for this type
                            calendarEntryList = GetViolationEvents(StartDate, EndDate, User.UserAgency);

                            // event for loaded journal
                            OnJournalEntriesAvailable(null, calendarEntryList, EnumManager.GetEnumItemDescription(CalendarEntryFireSubGroups.Violation));
                            break;
                        case CalendarEntryFireSubGroups.ViolationActivity:
                            OnJournalEntriesLoading(null, EnumManager.GetEnumItemDescription(CalendarEntryFireSubGroups.ViolationActivity));

                            // get calendar entries for this type
                            calendarEntryList = GetViolationActivityEvents(StartDate, EndDate, User.UserAgency);

                            // event for loaded journal
                            OnJournalEntriesAvailable(null, calendarEntryList, EnumManager.GetEnumItemDescription(CalendarEntryFireSubGroups.ViolationActivity));
                            break;
                        case CalendarEntryFireSubGroups.FireLogNote:
                            OnJournalEntriesLoading(null, EnumManager.GetEnumItemDescription(CalendarEntryFireSubGroups.FireLogNote));

                            // get calendar entries for this type
                            calendarEntryList = GetFireLogNoteEvents(StartDate, EndDate, User.UserAgency);

                            // event for loaded journal
                            OnJournalEntriesAvailable(null, calendarEntryList, EnumManager.GetEnumItemDescription(CalendarEntryFireSubGroups.FireLogNote));
                            break;
                        // Journal entries are built from typed FireJournalEntry objects rather
                        // than DataSet rows.
                        case CalendarEntryFireSubGroups.JournalEntry:
                            OnJournalEntriesLoading(null, EnumManager.GetEnumItemDescription(CalendarEntryFireSubGroups.JournalEntry));
                            calendarEntryList = GetFireJournalEntryEvents(StartDate, EndDate, User.UserAgency);
                            OnJournalEntriesAvailable(null, calendarEntryList, EnumManager.GetEnumItemDescription(CalendarEntryFireSubGroups.JournalEntry));
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // The log message names the entry type being processed, then carries the full
                // exception text after a line break.
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}", "Error Message", "ZalveroCalendar GetEntries error, loading entry type :" + currentEntryProcessed + "\r\n" + ex.ToString());
                // Modal dialog naming only the failed type. It blocks until dismissed and leaves
                // the details to the trace log.
                MessageBox.Show("Error loading Calendar entry type :" + currentEntryProcessed + " See error log for details.",
                       "Calendar Entries Error",
                       MessageBoxButtons.OK);
                // false tells the caller that a requested type failed. Entries already published
                // for earlier types are not withdrawn.
                return false;
            }

            // Returns true when every requested description was processed without an exception,
            // including descriptions that matched no case and raised no events.
            return true;
        }

        /// <summary>
        /// GetSubGroupFilterList returns a dictionary of filters based on
        /// entry subgroup type
        /// </summary>
        /// <param name="entrySubGroupFilter"></param>
        /// <param name="user"></param>
        /// <returns></returns>
        private Dictionary<string, string> GetSubGroupFilterList(string entrySubGroupFilter, UserCredential user)
        {
            // Every listed branch replaces this value. If the resolved enum value matches no case,
            // this empty dictionary is returned.
            Dictionary<string, string> filterList = new Dictionary<string, string>();

            // Resolves the string against CalendarEntryFireSubGroupFilters descriptions. Each
            // filter kind maps to one data-layer list query, and the dictionary it returns is
            // passed back without further processing.
            switch (Zalvero.Business.Calendar.EnumManager.GetEnumFromDescription(CalendarEntryFireSubGroupFilters.None, entrySubGroupFilter))
            {
                // case: Sub Group type
                case CalendarEntryFireSubGroupFilters.None:
                    // None yields a fresh empty dictionary without querying.
                    filterList = new Dictionary<string, string>();
                    break;
                case CalendarEntryFireSubGroupFilters.ComplaintType:
                    filterList = dataAccess.GetComplaintFilterList();
                    break;
                case CalendarEntryFireSubGroupFilters.CourseCategory:
                    filterList = dataAccess.GetCourseFilterList();
                    break;
                case CalendarEntryFireSubGroupFilters.EquipmentCategory:
                    filterList = dataAccess.GetEquipmentFilterList();
                    break;
                case CalendarEntryFireSubGroupFilters.CallReason:
                    filterList = dataAccess.GetDispatchFilterList();
                    break;
                case CalendarEntryFireSubGroupFilters.HydrantService:
                    filterList = dataAccess.GetHydrantFilterList();
                    break;
                case CalendarEntryFireSubGroupFilters.InspectionType:
                    filterList = dataAccess.GetInspectionFilterList();
                    break;
                case CalendarEntryFireSubGroupFilters.IncidentType:
                    filterList = dataAccess.GetIncidentFilterList();
                    break;
                case CalendarEntryFireSubGroupFilters.PermitType:
                    filterList = dataAccess.GetPermitFilterList();
                    break;
                case CalendarEntryFireSubGroupFilters.VehicleType:
                    filterList = dataAccess.GetVehicleFilterList();
                    break;
                case CalendarEntryFireSubGroupFilters.ViolationType:
                    filterList = dataAccess.GetViolationFilterList();
                    break;
                case CalendarEntryFireSubGroupFilters.NoteType:
                    filterList = dataAccess.GetLogNoteFilterList();
                    break;
                case CalendarEntryFireSubGroupFilters.JournalEntryType:
                    filterList = dataAccess.GetJournalEntryFilterList();
                    break;
                // ReportedComplaint is the only sub-group filter that depends on the user, through
                // UserState, so user must be non-null for this branch.
                case CalendarEntryFireSubGroupFilters.ReportedComplaint:
                    filterList = dataAccess.GetPCRFilterList(user.UserState);
                    break;

            }
            return filterList;
        }

        /// <summary>
        /// GetFireDispatchCallEvents creates fire dispatch call events for the calendar entry
        /// </summary>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="agencyCode"></param>
        /// <returns></returns>
        private List<CalendarEntry> GetFireDispatchCallEvents(DateTime startDate, DateTime endDate, string agencyCode)
        {
            // Builds one CalendarEntry per DispatchCall, in the order the data layer returns them.
            // An empty call list gives an empty result.
            List<CalendarEntry> CalendarEntryList = new List<CalendarEntry>();

            // get fire dispatch calls
            List<DispatchCall> calls = dataAccess.GetFireDispatchCalls(startDate, endDate, agencyCode);

            // create calendar entries for the fire dispatch calls
            foreach (DispatchCall call in calls)
            {
                CalendarEntry calendarEntry = new CalendarEntry();
                calendarEntry.EntryDefinition.EntrySystem = EnumManager.GetEnumItemDescription(CalendarEntrySystems.Fire);
                calendarEntry.EntryDefinition.EntryGroup = EnumManager.GetEnumItemDescription(CalendarEntryFireGroups.Calls);
                calendarEntry.EntryDefinition.EntrySubType = EnumManager.GetEnumItemDescription(CalendarEntryFireSubGroups.FireDispatchCall);
                calendarEntry.EntryDefinition.EntryType = call.CallReason;
                // EntryStatus is set to an empty string here. The EMS builder does not set it,
                // leaving whatever CalendarEntry starts with.
                calendarEntry.EntryDefinition.EntryStatus = "";
                calendarEntry.StartDate = call.CallStart;
                // The end is the call's close time as given, with no fallback to the start time.
                calendarEntry.EndDate = call.CallClosed;
                calendarEntry.Jurisdiction = call.Jurisdiction;
                calendarEntry.ItemID = call.CallNumber;
                // A call carries one district, added as the entry's single location district.
                calendarEntry.LocationDefinition.District.Add(call.District);
                // Parts are trimmed before joining. Example: call number ' 1042 ', reason
                // description 'Alarm', location 'LOC' and street 'STREET' give '[1042] Alarm @ LOC
                // STREET'. A null in any trimmed field throws NullReferenceException, which
                // GetEntries reports as a failure of this type.
                calendarEntry.Description = "[" + call.CallNumber.Trim() + "] " + call.CallReasonDesc.Trim() + " @ " + call.Location.Trim() + " " + call.StreetAddress.Trim();
                // add units
                foreach (Unit unit in call.Units)
                {
                    // add additional units
                    calendarEntry.UnitDefinition.Add(new UnitDefinition(unit.UnitId));
                    // Each unit is added once per call, followed by that unit's personnel. Nothing
                    // here removes duplicates, so a person listed under two units gets two
                    // personnel definitions.
                    foreach (Personnel personnel in unit.Personnel)
                    {
                        // get personnel for each unit
                        calendarEntry.PersonnelDefinition.Add(new Zalvero.DataModel.Calendar.HelperClasses.PersonnelDefinition(personnel.PersonnelID));
                    }
                }

                CalendarEntryList.Add(calendarEntry);
            }
            return CalendarEntryList;
        }

        /// <summary>
        /// GetFireJournalEntryEvents creates fire journal entriy events for the calendar entry
        /// </summary>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="agencyCode"></param>
        /// <returns></returns>
        private List<CalendarEntry> GetFireJournalEntryEvents(DateTime startDate, DateTime endDate, string agencyCode)
        {
            // Builds one entry per FireJournalEntry, copying its district and station keys and its
            // personnel and unit maps into the entry's definitions.
            List<CalendarEntry> CalendarEntryList = new List<CalendarEntry>();

            // get fire journal entries
            List<FireJournalEntry> journalEntries = dataAccess.GetFireJournalEntries(startDate, endDate, agencyCode);

            // create calendar entries for the fire journal entries
            foreach (FireJournalEntry journalEntry in journalEntries)
            {
                CalendarEntry calendarEntry = new CalendarEntry();
                calendarEntry.EntryDefinition.EntrySystem = EnumManager.GetEnumItemDescription(CalendarEntrySystems.Fire);
                calendarEntry.EntryDefinition.EntryGroup = EnumManager.GetEnumItemDescription(CalendarEntryFireGroups.JournalEntry);
                calendarEntry.EntryDefinition.EntrySubType = EnumManager.GetEnumItemDescription(CalendarEntryFireSubGroups.JournalEntry);
                // EntryType is the journal type ID, while the description shows JournalTypeDesc.
                calendarEntry.EntryDefinition.EntryType = journalEntry.JournalTypeID;
                calendarEntry.StartDate = journalEntry.StartDate;
                calendarEntry.EndDate = journalEntry.EndDate;
                // Journal entries carry no jurisdiction, so the empty string is stored explicitly.
                calendarEntry.Jurisdiction = "";
                calendarEntry.ItemID = journalEntry.JournalID;
                calendarEntry.Description = "[" + journalEntry.JournalSubject + "] " + journalEntry.JournalTypeDesc + " - " + journalEntry.JournalUserName + " ".Trim() + journalEntry.JournalText.Trim();

                // add districts
                foreach (string district in journalEntry.JournalDistricts.Keys)
                {
                    // Only the dictionary keys are used for districts and stations; their values
                    // are not read.
                    calendarEntry.LocationDefinition.District.Add(district);
                }
                // add stations
                foreach (string station in journalEntry.JournalStations.Keys)
                {
                    calendarEntry.LocationDefinition.Station.Add(station);
                }
                // add personnel details
                foreach (KeyValuePair<string, string> personJurisdiction in journalEntry.JournalPersonnel)
                {
                    // The map key is used as the personnel ID, and its value is stored as the Rank
                    // of the definition.
                    PersonnelDefinition personnelDefinition = new PersonnelDefinition(personJurisdiction.Key);
                    personnelDefinition.Rank = personJurisdiction.Value;
                    calendarEntry.PersonnelDefinition.Add(personnelDefinition);
                }
                // add units details
                foreach (KeyValuePair<string, string> unitJurisdiction in journalEntry.JournalUnits)
                {
                    // For units, only the key is used.
                    UnitDefinition unitDefinition = new UnitDefinition(unitJurisdiction.Key);
                    calendarEntry.UnitDefinition.Add(unitDefinition);
                }
                CalendarEntryList.Add(calendarEntry);
            }
            return CalendarEntryList;
        }

        /// <summary>
        /// GetEMSDispatchCallEvents creates EMS dispatch call events for the calendar entry
        /// </summary>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="agencyCode"></param>
        /// <returns></returns>
        private List<CalendarEntry> GetEMSDispatchCallEvents(DateTime startDate, DateTime endDate, string agencyCode)
        {
            // Mirrors the fire dispatch builder over GetEmsDispatchCalls, keeping the Fire system
            // and Calls group and changing the subtype. It also differs in two details:
            // EntryStatus is not set, and the description uses the raw CallReason code with the
            // call number, reason and location untrimmed.
            List<CalendarEntry> CalendarEntryList = new List<CalendarEntry>();

            // get EMS dispatch calls
            List<DispatchCall> calls = dataAccess.GetEmsDispatchCalls(startDate, endDate, agencyCode);

            // create calender entries for the EMS dispatch calls
            foreach (DispatchCall call in calls)
            {
                CalendarEntry calendarEntry = new CalendarEntry();
                calendarEntry.EntryDefinition.EntrySystem = EnumManager.GetEnumItemDescription(CalendarEntrySystems.Fire);
                calendarEntry.EntryDefinition.EntryGroup = EnumManager.GetEnumItemDescription(CalendarEntryFireGroups.Calls);
                calendarEntry.EntryDefinition.EntrySubType = EnumManager.GetEnumItemDescription(CalendarEntryFireSubGroups.EMSDispatchCall);
                calendarEntry.EntryDefinition.EntryType = call.CallReason;
                calendarEntry.StartDate = call.CallStart;
                calendarEntry.EndDate = call.CallClosed;
                calendarEntry.Jurisdiction = call.Jurisdiction;
                calendarEntry.LocationDefinition.District.Add(call.District);
                calendarEntry.ItemID = call.CallNumber;
                // A null StreetAddress makes the trailing Trim throw NullReferenceException. The
                // untrimmed parts are concatenated as they are, and C# string concatenation treats
                // null as empty.
                calendarEntry.Description = "[" + call.CallNumber + "] " + call.CallReason + " @ " + call.Location + " ".Trim() + call.StreetAddress.Trim();
                // add units
                foreach (Unit unit in call.Units)
                {
                    // add additional units
                    calendarEntry.UnitDefinition.Add(new UnitDefinition(unit.UnitId));
                    foreach (Personnel personnel in unit.Personnel)
                    {
                        // get personnel for each unit
                        calendarEntry.PersonnelDefinition.Add(new PersonnelDefinition(personnel.PersonnelID));
                    }
                }

                CalendarEntryList.Add(calendarEntry);
            }
            return CalendarEntryList;
        }

        /// <summary>
        /// GetFireIncidentEvents creates fire incident events for the calendar entry
        /// </summary>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="DeptState"></param>
        /// <param name="DeptFDID"></param>
        /// <returns></returns>
        private List<CalendarEntry> GetFireIncidentEvents(DateTime startDate, DateTime endDate, string DeptState, string DeptFDID)
        {
            // Incident rows arrive in a DataSet, possibly several per incident, and are folded
            // into one entry per incident. The folding compares each row only with the previous
            // key, so the query must return all rows of an incident next to each other. Otherwise
            // two entries with the same ItemID result.
            List<CalendarEntry> calendarEntryList = new List<CalendarEntry>();
            string currentIncident = "";
            // Holds the unit taken from the incident's first row. It is set only when a new
            // incident starts, so a follow-up row adds its column 15 unit when that unit is
            // non-null and differs from the first row's unit.
            string currentUnit = "";

            // get fire incidents
            CalendarEntry calendarEntry = null;
            // Queried by the user's state and FDID, and only the first table is read. Columns 0,
            // 1, 3 and 2, in that order, form the key through GetUniqueIncident. Example: rows
            // A/U1/P1, A/U1/P2, A/U2/P3, B/U4/none (incident/unit/person) give entry A with units
            // U1, U2 and persons P1, P2, P3, then entry B with unit U4.
            DataSet incidents = dataAccess.GetFireIncidents(startDate, endDate, DeptState, DeptFDID);
            // create calendar entries for the fire incidents
            foreach (DataRow row in incidents.Tables[0].Rows)
            {
                // append onto calendar entry if same fire incident
                if (currentIncident == UniqueIdHelper.GetUniqueIncident(row.ItemArray[0].ToString(),
                                                                        row.ItemArray[1].ToString(),
                                                                        row.ItemArray[3].ToString(),
                                                                        row.ItemArray[2].ToString()))
                {
                    // add units if new units available
                    if ((row[15].ToString() != "") && (currentUnit != row[15].ToString()))
                    {
                        calendarEntry.UnitDefinition.Add(new UnitDefinition(row.ItemArray[15].ToString()));
                    }
                    // add personnel if new personnel available
                    if ((row[16].ToString() != ""))
                    {
                        // The person in column 16 is added for every follow-up row that has one,
                        // with no duplicate check. The lead person in column 19 is read only from
                        // an incident's first row.
                        calendarEntry.PersonnelDefinition.Add(new PersonnelDefinition(row.ItemArray[16].ToString()));
                    }
                }//if current fire incident
                // new incident
                else
                {
                    // add current calendar entry to list (if not empty)
                    if (calendarEntry != null)
                    {
                        // The key changed, so the finished entry for the previous incident is
                        // stored before a new one is started. The null check covers the very first
                        // row, when no entry exists yet.
                        calendarEntryList.Add(calendarEntry);
                    }
                    // create new calendar entry
                    calendarEntry = new CalendarEntry();
                    calendarEntry.EntryDefinition.EntrySystem = EnumManager.GetEnumItemDescription(CalendarEntrySystems.Fire);
                    calendarEntry.EntryDefinition.EntryGroup = EnumManager.GetEnumItemDescription(CalendarEntryFireGroups.Reporting);
                    calendarEntry.EntryDefinition.EntrySubType = EnumManager.GetEnumItemDescription(CalendarEntryFireSubGroups.FireIncident);
                    // Incident entries take their type from column 5 and their status from column
                    // 18.
                    calendarEntry.EntryDefinition.EntryType = row.ItemArray[5].ToString();
                    calendarEntry.EntryDefinition.EntryStatus = row.ItemArray[18].ToString();
                    currentIncident = UniqueIdHelper.GetUniqueIncident(row.ItemArray[0].ToString(),
                                                                       row.ItemArray[1].ToString(),
                                                                       row.ItemArray[3].ToString(),
                                                                       row.ItemArray[2].ToString());
                    // The composite key doubles as ItemID.
                    calendarEntry.ItemID = currentIncident;
                    // DBNull.Value.ToString() is an empty string, so this test skips null dates
                    // before the cast. A non-empty value is cast straight to DateTime and must
                    // therefore hold one. If both dates are null, the entry keeps CalendarEntry's
                    // defaults.
                    if (row[10].ToString() != "")
                    {
                        calendarEntry.StartDate = (DateTime)row[10];
                    }
                    // When column 11 (end) is null, the start from column 10 is reused, so the
                    // entry covers a single instant.
                    if (row[11].ToString() != "")
                    {
                        calendarEntry.EndDate = (DateTime)row[11];
                    }
                    else if (row[10].ToString() != "")
                    {
                        calendarEntry.EndDate = (DateTime)row[10];
                    }
                    // Jurisdiction from column 12 and a single district from column 13, both taken
                    // from the incident's first row only.
                    calendarEntry.Jurisdiction = row[12].ToString();
                    calendarEntry.LocationDefinition.District.Add(row[13].ToString());
                    // Built from columns 0, 6, 8 and 9 of the first row. Later rows of the same
                    // incident do not change it.
                    calendarEntry.Description = "[" + row.ItemArray[0].ToString() + "] " + row.ItemArray[6].ToString() + " @ " + row.ItemArray[8].ToString() + " ".Trim() + row.ItemArray[9].ToString().Trim();
                    // add units
                    if (row[15].ToString() != "")
                    {
                        calendarEntry.UnitDefinition.Add(new UnitDefinition(row.ItemArray[15].ToString()));
                        // Recording the first row's unit lets follow-up rows skip repeats of it.
                        currentUnit = row[15].ToString();
                    }
                    // add personnel
                    if (row[16].ToString() != "")
                    {
                        calendarEntry.PersonnelDefinition.Add(new PersonnelDefinition(row.ItemArray[16].ToString()));
                    }

                    // add lead personnel
                    if (row[19].ToString() != "")
                    {
                        // The lead person from column 19 follows the column 16 person, so an
                        // incident's personnel list starts with the first row's person, then the
                        // lead.
                        calendarEntry.PersonnelDefinition.Add(new PersonnelDefinition(row.ItemArray[19].ToString()));
                    }

                } // end new incident
            }
            // add final calendar entry to list (if not empty)
            if (calendarEntry != null)
            {
                // The last incident is followed by no key change, so it is added after the loop.
                // An empty table leaves calendarEntry null and the result empty.
                calendarEntryList.Add(calendarEntry);
            }

            return calendarEntryList;
        }//GetFireIncidentEvents

        /// <summary>
        /// GetFireCompletedInspectionEvents
        /// </summary>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="agencyCode"></param>
        /// <returns></returns>
        private List<CalendarEntry> GetFireCompletedInspectionEvents(DateTime startDate, DateTime endDate, string agencyCode)
        {
            // One entry per row with no folding. Rows come from the first table of
            // dataAccess.Inspections for the agency and date range.
            List<CalendarEntry> calendarEntryList = new List<CalendarEntry>();

            // get inspections
            CalendarEntry calendarEntry = null;
            DataSet inspections = dataAccess.Inspections(startDate, endDate, agencyCode);

            // create calendar entries for the inspections
            foreach (DataRow row in inspections.Tables[0].Rows)
            {
                calendarEntry = new CalendarEntry();
                calendarEntry.EntryDefinition.EntrySystem = EnumManager.GetEnumItemDescription(CalendarEntrySystems.Fire);
                calendarEntry.EntryDefinition.EntryGroup = EnumManager.GetEnumItemDescription(CalendarEntryFireGroups.Inspection);
                calendarEntry.EntryDefinition.EntrySubType = EnumManager.GetEnumItemDescription(CalendarEntryFireSubGroups.CompletedInspections);
                // Type from column 5, status from column 17 and ItemID from column 0. The
                // scheduled-inspection builder reads these same positions.
                calendarEntry.EntryDefinition.EntryType = row.ItemArray[5].ToString();
                calendarEntry.EntryDefinition.EntryStatus = row.ItemArray[17].ToString();
                calendarEntry.ItemID = row.ItemArray[0].ToString();
                // Start and end come from columns 9 and 10 independently, each skipped when null,
                // so an entry can get a start but no end.
                if (row[9].ToString() != "")
                {
                    calendarEntry.StartDate = (DateTime)row[9];
                }
                if (row[10].ToString() != "")
                {
                    calendarEntry.EndDate = (DateTime)row[10];
                }
                calendarEntry.Jurisdiction = row[15].ToString();
                calendarEntry.LocationDefinition.District.Add(row[16].ToString());
                // The description joins columns 0, 6, 3, 4, 12 and 13, with the literal '. Insp '
                // after column 6.
                calendarEntry.Description = "[" + row.ItemArray[0].ToString() + "] " +
                                            row.ItemArray[6].ToString() + ". Insp " +
                                            row.ItemArray[3].ToString() + ", " +
                                            row.ItemArray[4].ToString() + " " +
                                            row.ItemArray[12].ToString() + " ".Trim() +
                                            row.ItemArray[13].ToString().Trim();

                // add personnel
                if (row[2].ToString() != "")
                {
                    // The person in column 2 is attached first, then the lead person from column
                    // 18, each only when non-null.
                    calendarEntry.PersonnelDefinition.Add(new PersonnelDefinition(row.ItemArray[2].ToString()));
                }

                // add lead personnel
                if (row[18].ToString() != "")
                {
                    calendarEntry.PersonnelDefinition.Add(new PersonnelDefinition(row.ItemArray[18].ToString()));
                }

                // add to list
                calendarEntryList.Add(calendarEntry);
            }

            return calendarEntryList;
        }//GetFireCompletedInspectionEvents

        /// <summary>
        /// GetScheduledInspectionEvents
        /// </summary>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="agencyCode"></param>
        /// <returns></returns>
        private List<CalendarEntry> GetScheduledInspectionEvents(DateTime startDate, DateTime endDate, string agencyCode)
        {
            // One entry per scheduled-inspection row. Besides the calendar dates, each entry gets
            // a separate display window from columns 20 and 21, a range flag, a time-display flag
            // and, when the display window ended in an earlier month, an overdue status.
            List<CalendarEntry> calendarEntryList = new List<CalendarEntry>();

            // get inspections
            CalendarEntry calendarEntry = null;
            DataSet inspections = dataAccess.ScheduledInspections(startDate, endDate, agencyCode);

            // create calendar entries for the inspections
            foreach (DataRow row in inspections.Tables[0].Rows)
            {
                calendarEntry = new CalendarEntry();
                calendarEntry.EntryDefinition.EntrySystem = EnumManager.GetEnumItemDescription(CalendarEntrySystems.Fire);
                calendarEntry.EntryDefinition.EntryGroup = EnumManager.GetEnumItemDescription(CalendarEntryFireGroups.Inspection);
                calendarEntry.EntryDefinition.EntrySubType = EnumManager.GetEnumItemDescription(CalendarEntryFireSubGroups.ScheduledInspections);
                calendarEntry.EntryDefinition.EntryType = row.ItemArray[5].ToString();
                calendarEntry.EntryDefinition.EntryStatus = row.ItemArray[17].ToString();
                calendarEntry.ItemID = row.ItemArray[0].ToString();

                // Column 10 decides range display: 'N' or 'R' turn it on, and any other value,
                // including a null cell, turns it off. Later, a row with neither a start time nor
                // a date in column 9 turns it on regardless.
                string scheduleRange = row.ItemArray[10].ToString();
                if (scheduleRange == "N" || scheduleRange == "R")
                {
                    calendarEntry.RangeDisplay = true;
                }
                else
                {
                    calendarEntry.RangeDisplay = false;
                }

                // If start time exists use that time and debt date.
                if (row[19].ToString() != "")
                {
                    // When column 19 holds a start time, it is added to the scheduled date from
                    // column 9, or to the query's startDate when column 9 is null.
                    DateTime sTime;
                    if (row[9].ToString() != "")
                    {
                        sTime = (DateTime)row[9];
                    }
                    else
                    {
                        // add time to start date
                        sTime = startDate;
                    }

                    // The time text is read as four digits, HHmm: the first two are hours and the
                    // next two minutes. Example: '1430' adds 14 hours 30 minutes, so a base of
                    // midnight becomes 14:30. Any time of day already in the base is kept, and the
                    // offset is added on top.
                    string stringTime = row[19].ToString();

                    // Text shorter than four characters or containing non-digits makes Substring
                    // or int.Parse throw, and GetEntries then reports the whole
                    // scheduled-inspection type as failed.
                    if (stringTime != "0000")
                    {
                        int Hour = int.Parse(stringTime.Substring(0, 2));
                        int Minute = int.Parse(stringTime.Substring(2, 2));
                        sTime = sTime.Add(new TimeSpan(Hour, Minute, 0));
                    }

                    // DisplayTime is not changed on this branch, so the entry keeps
                    // CalendarEntry's default for it.
                    calendarEntry.StartDate = sTime;
                }
                // Get the start date if exists and don't display time.
                else
                {
                    // Without a start time, the date from column 9 is used. When column 9 is null,
                    // the query's startDate is used and range display is forced on. The time of
                    // day is hidden either way.
                    if (row[9].ToString() != "")
                    {
                        calendarEntry.StartDate = (DateTime)row[9];
                    }
                    else
                    {
                        calendarEntry.StartDate = startDate;
                        calendarEntry.RangeDisplay = true;
                    }

                    calendarEntry.DisplayTime = false;
                }

                // The end comes from column 11, or falls back to the start just computed.
                if (row[11].ToString() != "")
                {
                    calendarEntry.EndDate = (DateTime)row[11];
                }
                else
                {
                    calendarEntry.EndDate = calendarEntry.StartDate;
                }

                calendarEntry.Jurisdiction = row[15].ToString();
                calendarEntry.LocationDefinition.District.Add(row[16].ToString());
                // Column 20 is cast without a null check, so the query must always fill it; a
                // DBNull there throws InvalidCastException and fails the type in GetEntries. The
                // display end from column 21 falls back to the display start.
                calendarEntry.DisplayStartDate = (DateTime)row[20];
                if (row[21].ToString() != "")
                {
                    calendarEntry.DisplayEndDate = (DateTime)row[21];
                }
                else
                {
                    calendarEntry.DisplayEndDate = calendarEntry.DisplayStartDate;
                }

                // Check if inspection is overdue (the inspection would still not appear
                // in order to check for a followup becuase no date had been assigned.
                if (calendarEntry.DisplayEndDate.Year * 12 + calendarEntry.DisplayEndDate.Month < DateTime.Today.Year * 12 + DateTime.Today.Month)
                {
                    // Overdue is decided by whole months, comparing year*12+month of the display
                    // end with today's. Example: display end in month 3 and today in month 4 of
                    // year Y gives Y*12+3 < Y*12+4, so overdue, while any day in the same month is
                    // not. December of Y-1 gives (Y-1)*12+12 = Y*12, which is below Y*12+1 in
                    // January. The status read from column 17 is replaced.
                    calendarEntry.EntryDefinition.EntryStatus = ((int)InspectionStatusType.Overdue).ToString();
                    // EntryStatus holds the enum's integer value as text, and
                    // EntryStatusDescription holds its member name.
                    calendarEntry.EntryDefinition.EntryStatusDescription = Zalvero.Business.Calendar.Enums.InspectionStatusType.Overdue.ToString();
                }

                // Same layout as the completed-inspection description, but the last two parts come
                // from columns 13 and 14 instead of 12 and 13.
                calendarEntry.Description = "[" + row.ItemArray[0].ToString() + "] " +
                                          row.ItemArray[6].ToString() + ". Insp " +
                                          row.ItemArray[3].ToString() + ", " +
                                          row.ItemArray[4].ToString() + " " +
                                          row.ItemArray[13].ToString() + " ".Trim() +
                                          row.ItemArray[14].ToString().Trim();

                // add personnel
                if (row[2].ToString() != "")
                {
                    calendarEntry.PersonnelDefinition.Add(new PersonnelDefinition(row.ItemArray[2].ToString()));
                }

                // add lead personnel
                if (row[18].ToString() != "")
                {
                    calendarEntry.PersonnelDefinition.Add(new PersonnelDefinition(row.ItemArray[18].ToString()));
                }

                // add to list
                calendarEntryList.Add(calendarEntry);
            }

            return calendarEntryList;
        }//GetScheduledInspectionEvents

        /// <summary>
        /// GetViolationEvents
        /// </summary>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="agencyCode"></param>
        /// <returns></returns>
        private List<CalendarEntry> GetViolationEvents(DateTime startDate, DateTime endDate, string agencyCode)
        {
            // One entry per violation row. Type comes from column 1, ID from column 0, and the
            // dates from columns 7 and 8, each skipped when null.
            List<CalendarEntry> calendarEntryList = new List<CalendarEntry>();

            // Get violations
            CalendarEntry calendarEntry = null;
            DataSet violations = dataAccess.Violations(startDate, endDate, agencyCode);

            // create calendar entries for the violations
            foreach (DataRow row in violations.Tables[0].Rows)
            {
                calendarEntry = new CalendarEntry();
                calendarEntry.EntryDefinition.EntrySystem = EnumManager.GetEnumItemDescription(CalendarEntrySystems.Fire);
                calendarEntry.EntryDefinition.EntryGroup = EnumManager.GetEnumItemDescription(CalendarEntryFireGroups.Inspection);
                calendarEntry.EntryDefinition.EntrySubType = EnumManager.GetEnumItemDescription(CalendarEntryFireSubGroups.Violation);
                calendarEntry.EntryDefinition.EntryType = row.ItemArray[1].ToString();
                calendarEntry.ItemID = row.ItemArray[0].ToString();

                if (row[7].ToString() != "")
                {
                    calendarEntry.StartDate = (DateTime)row[7];
                }
                if (row[8].ToString() != "")
                {
                    calendarEntry.EndDate = (DateTime)row[8];
                }

                // Violation entries are always drawn as date-only ranges.
                calendarEntry.RangeDisplay = true;
                calendarEntry.DisplayTime = false;
                calendarEntry.Jurisdiction = row[9].ToString();
                calendarEntry.LocationDefinition.District.Add(row[10].ToString());

                calendarEntry.Description = "[" + row.ItemArray[0].ToString() + "] " +
                                          row.ItemArray[1].ToString() + " @ " +
                                          row.ItemArray[5].ToString() + " ".Trim() +
                                          row.ItemArray[6].ToString().Trim();

                // add personnel
                if (row[3].ToString() != "")
                {
                    // Only one person, from column 3, is attached.
                    calendarEntry.PersonnelDefinition.Add(new PersonnelDefinition(row.ItemArray[3].ToString()));
                }

                // add to list
                calendarEntryList.Add(calendarEntry);
            }

            return calendarEntryList;
        }//GetViolationEvents

        /// <summary>
        /// GetViolationActivity
        /// </summary>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="agencyCode"></param>
        /// <returns></returns>
        private List<CalendarEntry> GetViolationActivityEvents(DateTime startDate, DateTime endDate, string agencyCode)
        {
            // One entry per violation-activity row. Unlike the other builders, EntryType and
            // ItemID are formed by joining two columns.
            List<CalendarEntry> calendarEntryList = new List<CalendarEntry>();

            // Get violations activity
            CalendarEntry calendarEntry = null;
            DataSet violationsActivity = dataAccess.ViolationActivity(startDate, endDate, agencyCode);

            // create calendar entries for the violation activity
            foreach (DataRow row in violationsActivity.Tables[0].Rows)
            {
                calendarEntry = new CalendarEntry();
                calendarEntry.EntryDefinition.EntrySystem = EnumManager.GetEnumItemDescription(CalendarEntrySystems.Fire);
                calendarEntry.EntryDefinition.EntryGroup = EnumManager.GetEnumItemDescription(CalendarEntryFireGroups.Inspection);
                calendarEntry.EntryDefinition.EntrySubType = EnumManager.GetEnumItemDescription(CalendarEntryFireSubGroups.ViolationActivity);
                // EntryType is column 0 followed directly by column 1, and ItemID is column 0
                // followed directly by column 2, with no separator in either.
                calendarEntry.EntryDefinition.EntryType = row.ItemArray[0].ToString() + row.ItemArray[1].ToString();
                calendarEntry.ItemID = row.ItemArray[0].ToString() + row.ItemArray[2].ToString();

                if (row[7].ToString() != "")
                {
                    calendarEntry.StartDate = (DateTime)row[7];
                }
                if (row[8].ToString() != "")
                {
                    calendarEntry.EndDate = (DateTime)row[8];
                }

                calendarEntry.Jurisdiction = row[9].ToString();
                calendarEntry.LocationDefinition.District.Add(row[10].ToString());

                // Column 4 is a personnel ID. When present, the description adds ' by ' with
                // columns 5 and 6, and that person is attached. Otherwise only column 0 and the
                // trimmed column 3 are shown.
                if (row[4].ToString() != "")
                {
                    calendarEntry.Description = "[" + row.ItemArray[0].ToString() + "] " +
                                              row.ItemArray[3].ToString() + " by " +
                                              row.ItemArray[5].ToString() + ", ".Trim() +
                                              row.ItemArray[6].ToString().Trim();

                    // add personnel
                    calendarEntry.PersonnelDefinition.Add(new PersonnelDefinition(row.ItemArray[4].ToString()));
                }
                else
                {
                    calendarEntry.Description = "[" + row.ItemArray[0].ToString() + "] " +
                                              row.ItemArray[3].ToString().Trim();
                }
                // add to list
                calendarEntryList.Add(calendarEntry);
            }

            return calendarEntryList;
        }//GetViolationActivityEvents

        /// <summary>
        /// GetPermitIssuedEvents
        /// </summary>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="agencyCode"></param>
        /// <returns></returns>
        private List<CalendarEntry> GetPermitIssuedEvents(DateTime startDate, DateTime endDate, string agencyCode)
        {
            // One entry per issued permit. The approved, rejected and revoked builders below use
            // the same column positions: 0 ID, 1 type, 2 and 9–10 description text, 6–7 dates, 11
            // jurisdiction, 12 district, and 3 a personnel ID with columns 4 and 5 shown beside
            // it.
            List<CalendarEntry> calendarEntryList = new List<CalendarEntry>();

            // Get permits
            CalendarEntry calendarEntry = null;
            DataSet permits = dataAccess.PermitsIssued(startDate, endDate, agencyCode);

            // create calendar entries for the permits
            foreach (DataRow row in permits.Tables[0].Rows)
            {
                calendarEntry = new CalendarEntry();
                calendarEntry.ItemID = row.ItemArray[0].ToString();
                calendarEntry.EntryDefinition.EntrySystem = EnumManager.GetEnumItemDescription(CalendarEntrySystems.Fire);
                calendarEntry.EntryDefinition.EntryGroup = EnumManager.GetEnumItemDescription(CalendarEntryFireGroups.Permit);
                calendarEntry.EntryDefinition.EntrySubType = EnumManager.GetEnumItemDescription(CalendarEntryFireSubGroups.PermitIssued);
                calendarEntry.EntryDefinition.EntryType = row.ItemArray[1].ToString();

                if (row[6].ToString() != "")
                {
                    calendarEntry.StartDate = (DateTime)row[6];
                }
                if (row[7].ToString() != "")
                {
                    calendarEntry.EndDate = (DateTime)row[7];
                }
                calendarEntry.Jurisdiction = row[11].ToString();
                calendarEntry.LocationDefinition.District.Add(row[12].ToString());

                // When column 3 has a personnel ID, the description ends with ' Issued By: ' and
                // columns 4 and 5, and that person is attached. Otherwise the description stops
                // after the location columns and no person is attached.
                if (row[3].ToString() != "")
                {
                    calendarEntry.Description = "[" + row.ItemArray[0].ToString() + "] " +
                                              row.ItemArray[2].ToString() + " @ " +
                                              row.ItemArray[9].ToString() + " ".Trim() +
                                              row.ItemArray[10].ToString().Trim() + " Issued By: " +
                                              row.ItemArray[4].ToString() + ", ".Trim() +
                                              row.ItemArray[5].ToString().Trim();

                    // add personnel
                    calendarEntry.PersonnelDefinition.Add(new PersonnelDefinition(row.ItemArray[3].ToString()));
                }
                else
                {
                    calendarEntry.Description = "[" + row.ItemArray[0].ToString() + "] " +
                                              row.ItemArray[2].ToString() + " @ " +
                                              row.ItemArray[9].ToString() + " ".Trim() +
                                              row.ItemArray[10].ToString() + " ".Trim();
                }
                // add to list
                calendarEntryList.Add(calendarEntry);
            }

            return calendarEntryList;
        }//GetPermitIssuedEvents

        /// <summary>
        /// GetPermitActivity
        /// </summary>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="agencyCode"></param>
        /// <returns></returns>
        private List<CalendarEntry> GetPermitActivityEvents(DateTime startDate, DateTime endDate, string agencyCode)
        {
            // One entry per permit-activity row. No personnel are attached, and the column layout
            // differs from the other permit builders.
            List<CalendarEntry> calendarEntryList = new List<CalendarEntry>();

            // Get permits
            CalendarEntry calendarEntry = null;
            DataSet permits = dataAccess.PermitActivity(startDate, endDate, agencyCode);

            // create calendar entries for the permit activity
            foreach (DataRow row in permits.Tables[0].Rows)
            {
                calendarEntry = new CalendarEntry();
                calendarEntry.EntryDefinition.EntrySystem = EnumManager.GetEnumItemDescription(CalendarEntrySystems.Fire);
                calendarEntry.EntryDefinition.EntryGroup = EnumManager.GetEnumItemDescription(CalendarEntryFireGroups.Permit);
                calendarEntry.EntryDefinition.EntrySubType = EnumManager.GetEnumItemDescription(CalendarEntryFireSubGroups.PermitActivity);
                calendarEntry.EntryDefinition.EntryType = row.ItemArray[2].ToString();
                // ItemID is built by UniqueIdHelper from columns 0 and 1, rather than taken from
                // column 0 alone as in the other permit builders.
                calendarEntry.ItemID = UniqueIdHelper.GetUniquePermitActivity(row.ItemArray[0].ToString(), row.ItemArray[1].ToString());

                // Start comes from column 3 and end from column 5; column 4 is not read.
                if (row[3].ToString() != "")
                {
                    calendarEntry.StartDate = (DateTime)row[3];
                }
                if (row[5].ToString() != "")
                {
                    calendarEntry.EndDate = (DateTime)row[5];
                }
                calendarEntry.Jurisdiction = row[9].ToString();
                calendarEntry.LocationDefinition.District.Add(row[10].ToString());

                calendarEntry.Description = "[" + row.ItemArray[0].ToString() + "] " +
                                          row.ItemArray[2].ToString() + " @ " +
                                          row.ItemArray[7].ToString() + " ".Trim() +
                                          row.ItemArray[8].ToString() + " ".Trim();

                // add to list
                calendarEntryList.Add(calendarEntry);
            }

            return calendarEntryList;
        }//GetPermitActivityEvents

        /// <summary>
        /// GetPermitApprovedEvents
        /// </summary>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="agencyCode"></param>
        /// <returns></returns>
        private List<CalendarEntry> GetPermitApprovedEvents(DateTime startDate, DateTime endDate, string agencyCode)
        {
            // Approved permits use the issued-permit layout, with ' Approved By: ' in the
            // description when column 3 is filled.
            List<CalendarEntry> calendarEntryList = new List<CalendarEntry>();

            // Get permits
            CalendarEntry calendarEntry = null;
            DataSet permits = dataAccess.PermitsApproved(startDate, endDate, agencyCode);

            // create calendar entries for the permits
            foreach (DataRow row in permits.Tables[0].Rows)
            {
                calendarEntry = new CalendarEntry();
                calendarEntry.EntryDefinition.EntrySystem = EnumManager.GetEnumItemDescription(CalendarEntrySystems.Fire);
                calendarEntry.EntryDefinition.EntryGroup = EnumManager.GetEnumItemDescription(CalendarEntryFireGroups.Permit);
                calendarEntry.EntryDefinition.EntrySubType = EnumManager.GetEnumItemDescription(CalendarEntryFireSubGroups.PermitApproved);
                calendarEntry.EntryDefinition.EntryType = row.ItemArray[1].ToString();
                calendarEntry.ItemID = row.ItemArray[0].ToString();

                if (row[6].ToString() != "")
                {
                    calendarEntry.StartDate = (DateTime)row[6];
                }
                if (row[7].ToString() != "")
                {
                    calendarEntry.EndDate = (DateTime)row[7];
                }
                calendarEntry.Jurisdiction = row[11].ToString();
                calendarEntry.LocationDefinition.District.Add(row[12].ToString());

                if (row[3].ToString() != "")
                {
                    calendarEntry.Description = "[" + row.ItemArray[0].ToString() + "] " +
                                              row.ItemArray[2].ToString() + " @ " +
                                              row.ItemArray[9].ToString() + " ".Trim() +
                                              row.ItemArray[10].ToString().Trim() + " Approved By: " +
                                              row.ItemArray[4].ToString() + ", ".Trim() +
                                              row.ItemArray[5].ToString().Trim();

                    // add personnel
                    calendarEntry.PersonnelDefinition.Add(new PersonnelDefinition(row.ItemArray[3].ToString()));
                }
                else
                {
                    calendarEntry.Description = "[" + row.ItemArray[0].ToString() + "] " +
                                              row.ItemArray[2].ToString() + " @ " +
                                              row.ItemArray[9].ToString() + " ".Trim() +
                                              row.ItemArray[10].ToString() + " ".Trim();
                }
                // add to list
                calendarEntryList.Add(calendarEntry);
            }

            return calendarEntryList;
        }//GetPermitApprovedEvents

        /// <summary>
        /// GetPermitRejectedEvents
        /// </summary>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="agencyCode"></param>
        /// <returns></returns>
        private List<CalendarEntry> GetPermitRejectedEvents(DateTime startDate, DateTime endDate, string agencyCode)
        {
            // Rejected permits use the issued-permit layout, with ' Rejected By: ' in the
            // description when column 3 is filled.
            List<CalendarEntry> calendarEntryList = new List<CalendarEntry>();

            // Get permits
            CalendarEntry calendarEntry = null;
            DataSet permits = dataAccess.PermitsRejected(startDate, endDate, agencyCode);

            // create calendar entries for the permits
            foreach (DataRow row in permits.Tables[0].Rows)
            {
                calendarEntry = new CalendarEntry();
                calendarEntry.EntryDefinition.EntrySystem = EnumManager.GetEnumItemDescription(CalendarEntrySystems.Fire);
                calendarEntry.EntryDefinition.EntryGroup = EnumManager.GetEnumItemDescription(CalendarEntryFireGroups.Permit);
                calendarEntry.EntryDefinition.EntrySubType = EnumManager.GetEnumItemDescription(CalendarEntryFireSubGroups.PermitRejected);
                calendarEntry.EntryDefinition.EntryType = row.ItemArray[1].ToString();
                calendarEntry.ItemID = row.ItemArray[0].ToString();

                if (row[6].ToString() != "")
                {
                    calendarEntry.StartDate = (DateTime)row[6];
                }
                if (row[7].ToString() != "")
                {
                    calendarEntry.EndDate = (DateTime)row[7];
                }
                calendarEntry.Jurisdiction = row[11].ToString();
                calendarEntry.LocationDefinition.District.Add(row[12].ToString());

                if (row[3].ToString() != "")
                {
                    calendarEntry.Description = "[" + row.ItemArray[0].ToString() + "] " +
                                              row.ItemArray[2].ToString() + " @ " +
                                              row.ItemArray[9].ToString() + " ".Trim() +
                                              row.ItemArray[10].ToString().Trim() + " Rejected By: " +
                                              row.ItemArray[4].ToString() + ", ".Trim() +
                                              row.ItemArray[5].ToString().Trim();

                    // add personnel
                    calendarEntry.PersonnelDefinition.Add(new PersonnelDefinition(row.ItemArray[3].ToString()));
                }
                else
                {
                    calendarEntry.Description = "[" + row.ItemArray[0].ToString() + "] " +
                                              row.ItemArray[2].ToString() + " @ " +
                                              row.ItemArray[9].ToString() + " ".Trim() +
                                              row.ItemArray[10].ToString() + " ".Trim();
                }
                // add to list
                calendarEntryList.Add(calendarEntry);
            }

            return calendarEntryList;
        }//GetPermitRejectedEvents

        /// <summary>
        /// GetPermitRevokedEvents
        /// </summary>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="agencyCode"></param>
        /// <returns></returns>
        private List<CalendarEntry> GetPermitRevokedEvents(DateTime startDate, DateTime endDate, string agencyCode)
        {
            // Revoked permits use the same column layout as the other permit builders.
            List<CalendarEntry> calendarEntryList = new List<CalendarEntry>();

            // Get permits
            CalendarEntry calendarEntry = null;
            DataSet permits = dataAccess.PermitsRevoked(startDate, endDate, agencyCode);

            // create calendar entries for the permits
            foreach (DataRow row in permits.Tables[0].Rows)
            {
                calendarEntry = new CalendarEntry();
                calendarEntry.EntryDefinition.EntrySystem = EnumManager.GetEnumItemDescription(CalendarEntrySystems.Fire);
                calendarEntry.EntryDefinition.EntryGroup = EnumManager.GetEnumItemDescription(CalendarEntryFireGroups.Permit);
                calendarEntry.EntryDefinition.EntrySubType = EnumManager.GetEnumItemDescription(CalendarEntryFireSubGroups.PermitRevoked);
                calendarEntry.EntryDefinition.EntryType = row.ItemArray[1].ToString();
                calendarEntry.ItemID = row.ItemArray[0].ToString();

                if (row[6].ToString() != "")
                {
                    calendarEntry.StartDate = (DateTime)row[6];
                }
                if (row[7].ToString() != "")
                {
                    calendarEntry.EndDate = (DateTime)row[7];
                }
                calendarEntry.Jurisdiction = row[11].ToString();
                calendarEntry.LocationDefinition.District.Add(row[12].ToString());

                if (row[3].ToString() != "")
                {
                    calendarEntry.Description = "[" + row.ItemArray[0].ToString() + "] " +
                                              row.ItemArray[2].ToString() + " @ " +
                                              row.ItemArray[9].ToString() + " ".Trim() +
                                              row.ItemArray[10].ToString().Trim() + " Rejected By: " +
                                              row.ItemArray[4].ToString() + ", ".Trim() +
                                              row.ItemArray[5].ToString().Trim();

                    // add personnel
                    calendarEntry.PersonnelDefinition.Add(new PersonnelDefinition(row.ItemArray[3].ToString()));
                }
                else
                {
                    calendarEntry.Description = "[" + row.ItemArray[0].ToString() + "] " +
                                              row.ItemArray[2].ToString() + " @ " +
                                              row.ItemArray[9].ToString() + " ".Trim() +
                                              row.ItemArray[10].ToString() + " ".Trim();
                }
                // add to list
                calendarEntryList.Add(calendarEntry);
            }

            return calendarEntryList;
        }//GetPermitRevokedEvents

        /// <summary>
        /// GetPermitExpiredEvents
        /// </summary>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="agencyCode"></param>
        /// <returns></returns>
        private List<CalendarEntry> GetPermitExpiredEvents(DateTime startDate, DateTime endDate, string agencyCode)
        {
            List<CalendarEntry> calendarEntryList = new List<CalendarEntry>();

            // Get permits
            CalendarEntry calendarEntry = null;
            DataSet permits = dataAccess.PermitsExpired(startDate, endDate, agencyCode);

            // create calendar entries for the permits
            foreach (DataRow row in permits.Tables[0].Rows)
            {
                calendarEntry = new CalendarEntry();
                calendarEntry.EntryDefinition.EntrySystem = EnumManager.GetEnumItemDescription(CalendarEntrySystems.Fire);
                calendarEntry.EntryDefinition.EntryGroup = EnumManager.GetEnumItemDescription(CalendarEntryFireGroups.Permit);
                calendarEntry.EntryDefinition.EntrySubType = EnumManager.GetEnumItemDescription(CalendarEntryFireSubGroups.PermitExpired);
                calendarEntry.EntryDefinition.EntryType = row.ItemArray[1].ToString();
                calendarEntry.ItemID = row.ItemArray[0].ToString();

                if (row[6].ToString() != "")
                {
                    calendarEntry.StartDate = (DateTime)row[6];
                }
                if (row[7].ToString() != "")
                {
                    calendarEntry.EndDate = (DateTime)row[7];
                }
                calendarEntry.Jurisdiction = row[11].ToString();
                calendarEntry.LocationDefinition.District.Add(row[12].ToString());

                if (row[3].ToString() != "")
                {
                    calendarEntry.Description = "[" + row.ItemArray[0].ToString() + "] " +
                                              row.ItemArray[2].ToString() + " @ " +
                                              row.ItemArray[9].ToString() + " ".Trim() +
                                              row.ItemArray[10].ToString().Trim() + " Rejected By: " +
                                              row.ItemArray[4].ToString() + ", ".Trim() +
                                              row.ItemArray[5].ToString().Trim();

                    // add personnel
                    calendarEntry.PersonnelDefinition.Add(new PersonnelDefinition(row.ItemArray[3].ToString()));
                }
                else
                {
                    calendarEntry.Description = "[" + row.ItemArray[0].ToString() + "] " +
                                              row.ItemArray[2].ToString() + " @ " +
                                              row.ItemArray[9].ToString() + " ".Trim() +
                                              row.ItemArray[10].ToString() + " ".Trim();
                }
                // add to list
                calendarEntryList.Add(calendarEntry);
            }

            return calendarEntryList;
        }//GetPermitExpiredEvents

        /// <summary>
        /// GetPermitEffectiveEvents
        /// </summary>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="agencyCode"></param>
        /// <returns></returns>
        private List<CalendarEntry> GetPermitEffectiveEvents(DateTime startDate, DateTime endDate, string agencyCode)
        {
            List<CalendarEntry> calendarEntryList = new List<CalendarEntry>();

            // Get permits
            CalendarEntry calendarEntry = null;
            DataSet permits = dataAccess.PermitsEffective(startDate, endDate, agencyCode);

            // create calendar entries for the permits
            foreach (DataRow row in permits.Tables[0].Rows)
            {
                calendarEntry = new CalendarEntry();
                calendarEntry.EntryDefinition.EntrySystem = EnumManager.GetEnumItemDescription(CalendarEntrySystems.Fire);
                calendarEntry.EntryDefinition.EntryGroup = EnumManager.GetEnumItemDescription(CalendarEntryFireGroups.Permit);
                calendarEntry.EntryDefinition.EntrySubType = EnumManager.GetEnumItemDescription(CalendarEntryFireSubGroups.PermitEffective);
                calendarEntry.EntryDefinition.EntryType = row.ItemArray[1].ToString();
                calendarEntry.ItemID = row.ItemArray[0].ToString();

                if (row[6].ToString() != "")
                {
                    calendarEntry.StartDate = (DateTime)row[6];
                }
                if (row[7].ToString() != "")
                {
                    calendarEntry.EndDate = (DateTime)row[7];
                }
                calendarEntry.Jurisdiction = row[11].ToString();
                calendarEntry.LocationDefinition.District.Add(row[12].ToString());

                if (row[3].ToString() != "")
                {
                    calendarEntry.Description = "[" + row.ItemArray[0].ToString() + "] " +
                                              row.ItemArray[2].ToString() + " @ " +
                                              row.ItemArray[9].ToString() + " ".Trim() +
                                              row.ItemArray[10].ToString().Trim() + " Rejected By: " +
                                              row.ItemArray[4].ToString() + ", ".Trim() +
                                              row.ItemArray[5].ToString().Trim();

                    // add personnel
                    calendarEntry.PersonnelDefinition.Add(new PersonnelDefinition(row.ItemArray[3].ToString()));
                }
                else
                {
                    calendarEntry.Description = "[" + row.ItemArray[0].ToString() + "] " +
                                              row.ItemArray[2].ToString() + " @ " +
                                              row.ItemArray[9].ToString() + " ".Trim() +
                                              row.ItemArray[10].ToString() + " ".Trim();
                }
                // add to list
                calendarEntryList.Add(calendarEntry);
            }

            return calendarEntryList;
        }//GetPermitEffectiveEvents

        /// <summary>
        /// GetComplaintEvents
        /// </summary>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="agencyCode"></param>
        /// <returns></returns>
        private List<CalendarEntry> GetComplaintEvents(DateTime startDate, DateTime endDate, string agencyCode)
        {
            // Complaints come as typed ComplaintReported objects. Each becomes a single-instant
            // entry at its reported time, grouped under Inspection.
            List<CalendarEntry> CalendarEntryList = new List<CalendarEntry>();

            // get complaints reported
            List<ComplaintReported> complaints = dataAccess.GetComplaintsReported(startDate, endDate, agencyCode);

            // create calendar entries for the complaints
            foreach (ComplaintReported complaint in complaints)
            {
                CalendarEntry calendarEntry = new CalendarEntry();
                calendarEntry.EntryDefinition.EntrySystem = EnumManager.GetEnumItemDescription(CalendarEntrySystems.Fire);
                calendarEntry.EntryDefinition.EntryGroup = EnumManager.GetEnumItemDescription(CalendarEntryFireGroups.Inspection);
                calendarEntry.EntryDefinition.EntrySubType = EnumManager.GetEnumItemDescription(CalendarEntryFireSubGroups.Complaint);
                calendarEntry.EntryDefinition.EntryType = complaint.ComplaintType;
                calendarEntry.ItemID = complaint.ComplaintNum;
                calendarEntry.StartDate = complaint.ReportedTime;
                calendarEntry.EndDate = complaint.ReportedTime;
                calendarEntry.Jurisdiction = complaint.Jurisdiction;
                calendarEntry.LocationDefinition.District.Add(complaint.District);
                calendarEntry.Description = "[" + complaint.ComplaintNum + "] " + complaint.ComplaintType + " @ " + complaint.Location + " ".Trim() + complaint.StreetAddress.Trim();
                CalendarEntryList.Add(calendarEntry);
            }
            return CalendarEntryList;
        }//GetComplaintEvents

        /// <summary>
        ///  get all equipment in service events
        /// </summary>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="agencyCode"></param>
        /// <returns></returns>
        private List<CalendarEntry> GetEquipmentInServiceEvents(DateTime startDate, DateTime endDate, string agencyCode)
        {
            // One entry per in-service equipment record, dated at the record's StartTime for both
            // start and end. No jurisdiction, district, unit or personnel is attached.
            List<CalendarEntry> CalendarEntryList = new List<CalendarEntry>();

            // get in service equipment
            List<Equipment> equipment = dataAccess.EquipmentInService(startDate, endDate, agencyCode);

            // create calendar entries for the equipment
            foreach (Equipment piece in equipment)
            {
                CalendarEntry calendarEntry = new CalendarEntry();
                calendarEntry.EntryDefinition.EntrySystem = EnumManager.GetEnumItemDescription(CalendarEntrySystems.Fire);
                calendarEntry.EntryDefinition.EntryGroup = EnumManager.GetEnumItemDescription(CalendarEntryFireGroups.Equipment);
                calendarEntry.EntryDefinition.EntrySubType = EnumManager.GetEnumItemDescription(CalendarEntryFireSubGroups.EquipmentInService);
                calendarEntry.EntryDefinition.EntryType = piece.CategoryId;
                calendarEntry.StartDate = piece.StartTime;
                calendarEntry.EndDate = piece.StartTime;
                // Drawn as a date-only range. The inspection, test and repair builders below leave
                // these two flags at CalendarEntry's defaults instead.
                calendarEntry.RangeDisplay = true;
                calendarEntry.DisplayTime = false;
                // ItemID is built by UniqueIdHelper from the equipment ID and category ID; all six
                // equipment builders use the same call.
                calendarEntry.ItemID = UniqueIdHelper.GetUniqueEquipId(piece.EquipID, piece.CategoryId);
                calendarEntry.Description = "[" + piece.EquipID + "] " + piece.Category + " @ " + piece.Manufacturer + " ".Trim() + piece.Model.Trim();
                CalendarEntryList.Add(calendarEntry);
            }
            return CalendarEntryList;
        }

        /// <summary>
        ///  get all equipment out of service events
        /// </summary>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="agencyCode"></param>
        /// <returns></returns>
        private List<CalendarEntry> GetEquipmentOutOfServiceEvents(DateTime startDate, DateTime endDate, string agencyCode)
        {
            // Out-of-service records, built like in-service ones except for the query and subtype.
            List<CalendarEntry> CalendarEntryList = new List<CalendarEntry>();

            // get out of service equipment
            List<Equipment> equipment = dataAccess.EquipmentOutOfService(startDate, endDate, agencyCode);

            // create calendar entries for the equipment
            foreach (Equipment piece in equipment)
            {
                CalendarEntry calendarEntry = new CalendarEntry();
                calendarEntry.EntryDefinition.EntrySystem = EnumManager.GetEnumItemDescription(CalendarEntrySystems.Fire);
                calendarEntry.EntryDefinition.EntryGroup = EnumManager.GetEnumItemDescription(CalendarEntryFireGroups.Equipment);
                calendarEntry.EntryDefinition.EntrySubType = EnumManager.GetEnumItemDescription(CalendarEntryFireSubGroups.EquipmentOutOfService);
                calendarEntry.EntryDefinition.EntryType = piece.CategoryId;
                calendarEntry.StartDate = piece.StartTime;
                calendarEntry.EndDate = piece.StartTime;
                calendarEntry.RangeDisplay = true;
                calendarEntry.DisplayTime = false;

                calendarEntry.ItemID = UniqueIdHelper.GetUniqueEquipId(piece.EquipID, piece.CategoryId);
                calendarEntry.Description = "[" + piece.EquipID + "] " + piece.Category + " @ " + piece.Manufacturer + " ".Trim() + piece.Model.Trim();
                CalendarEntryList.Add(calendarEntry);
            }
            return CalendarEntryList;
        }

        /// <summary>
        ///  Get equipment purchase events
        /// </summary>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="agencyCode"></param>
        /// <returns></returns>
        private List<CalendarEntry> GetEquipmentPurchaseEvents(DateTime startDate, DateTime endDate, string agencyCode)
        {
            // Purchase records, built like in-service ones except for the query and subtype.
            List<CalendarEntry> CalendarEntryList = new List<CalendarEntry>();

            // get purchased equipment
            List<Equipment> equipment = dataAccess.EquipmentPurchases(startDate, endDate, agencyCode);

            // create calendar entries for the equipment
            foreach (Equipment piece in equipment)
            {
                CalendarEntry calendarEntry = new CalendarEntry();
                calendarEntry.EntryDefinition.EntrySystem = EnumManager.GetEnumItemDescription(CalendarEntrySystems.Fire);
                calendarEntry.EntryDefinition.EntryGroup = EnumManager.GetEnumItemDescription(CalendarEntryFireGroups.Equipment);
                calendarEntry.EntryDefinition.EntrySubType = EnumManager.GetEnumItemDescription(CalendarEntryFireSubGroups.EquipmentPurchase);
                calendarEntry.EntryDefinition.EntryType = piece.CategoryId;
                calendarEntry.StartDate = piece.StartTime;
                calendarEntry.EndDate = piece.StartTime;
                calendarEntry.RangeDisplay = true;
                calendarEntry.DisplayTime = false;
                calendarEntry.ItemID = UniqueIdHelper.GetUniqueEquipId(piece.EquipID, piece.CategoryId);
                calendarEntry.Description = "[" + piece.EquipID + "] " + piece.Category + " @ " + piece.Manufacturer + " ".Trim() + piece.Model.Trim();
                CalendarEntryList.Add(calendarEntry);
            }
            return CalendarEntryList;
        }

        /// <summary>
        ///  Get equipment inspection events
        /// </summary>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="agencyCode"></param>
        /// <returns></returns>
        private List<CalendarEntry> GetEquipmentInspectionEvents(DateTime startDate, DateTime endDate, string agencyCode)
        {
            // Inspection records. Unlike in-service, out-of-service and purchase entries,
            // RangeDisplay and DisplayTime are not set here.
            List<CalendarEntry> CalendarEntryList = new List<CalendarEntry>();

            // get equipment inspections
            List<Equipment> equipment = dataAccess.EquipmentInspections(startDate, endDate, agencyCode);

            // create calendar entries for the equipment
            foreach (Equipment piece in equipment)
            {
                CalendarEntry calendarEntry = new CalendarEntry();
                calendarEntry.EntryDefinition.EntrySystem = EnumManager.GetEnumItemDescription(CalendarEntrySystems.Fire);
                calendarEntry.EntryDefinition.EntryGroup = EnumManager.GetEnumItemDescription(CalendarEntryFireGroups.Equipment);
                calendarEntry.EntryDefinition.EntrySubType = EnumManager.GetEnumItemDescription(CalendarEntryFireSubGroups.EquipmentInspections);
                calendarEntry.EntryDefinition.EntryType = piece.CategoryId;
                calendarEntry.StartDate = piece.StartTime;
                calendarEntry.EndDate = piece.StartTime;
                calendarEntry.ItemID = UniqueIdHelper.GetUniqueEquipId(piece.EquipID, piece.CategoryId);
                calendarEntry.Description = "[" + piece.EquipID + "] " + piece.Category + " @ " + piece.Manufacturer + " ".Trim() + piece.Model.Trim();
                CalendarEntryList.Add(calendarEntry);
            }
            return CalendarEntryList;
        }

        /// <summary>
        ///  Get equipment tests  events
        /// </summary>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="agencyCode"></param>
        /// <returns></returns>
        private List<CalendarEntry> GetEquipmentTestEvents(DateTime startDate, DateTime endDate, string agencyCode)
        {
            // Test records, built like inspection records except for the query and subtype.
            List<CalendarEntry> CalendarEntryList = new List<CalendarEntry>();

            // get equipment tests
            List<Equipment> equipment = dataAccess.EquipmentTests(startDate, endDate, agencyCode);

            // create calendar entries for the equipment
            foreach (Equipment piece in equipment)
            {
                CalendarEntry calendarEntry = new CalendarEntry();
                calendarEntry.EntryDefinition.EntrySystem = EnumManager.GetEnumItemDescription(CalendarEntrySystems.Fire);
                calendarEntry.EntryDefinition.EntryGroup = EnumManager.GetEnumItemDescription(CalendarEntryFireGroups.Equipment);
                calendarEntry.EntryDefinition.EntrySubType = EnumManager.GetEnumItemDescription(CalendarEntryFireSubGroups.EquipmentTests);
                calendarEntry.EntryDefinition.EntryType = piece.CategoryId;
                calendarEntry.StartDate = piece.StartTime;
                calendarEntry.EndDate = piece.StartTime;
                calendarEntry.ItemID = UniqueIdHelper.GetUniqueEquipId(piece.EquipID, piece.CategoryId);
                calendarEntry.Description = "[" + piece.EquipID + "] " + piece.Category + " @ " + piece.Manufacturer + " ".Trim() + piece.Model.Trim();
                CalendarEntryList.Add(calendarEntry);
            }
            return CalendarEntryList;
        }

        /// <summary>
        ///  Get equipment repairs  events
        /// </summary>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="agencyCode"></param>
        /// <returns></returns>
        private List<CalendarEntry> GetEquipmentRepairEvents(DateTime startDate, DateTime endDate, string agencyCode)
        {
            // Repair records, built like inspection records except for the query and subtype.
            List<CalendarEntry> CalendarEntryList = new List<CalendarEntry>();

            // get equipment repairs
            List<Equipment> equipment = dataAccess.EquipmentRepairs(startDate, endDate, agencyCode);

            // create calendar entries for the equipment
            foreach (Equipment piece in equipment)
            {
                CalendarEntry calendarEntry = new CalendarEntry();
                calendarEntry.EntryDefinition.EntrySystem = EnumManager.GetEnumItemDescription(CalendarEntrySystems.Fire);
                calendarEntry.EntryDefinition.EntryGroup = EnumManager.GetEnumItemDescription(CalendarEntryFireGroups.Equipment);
                calendarEntry.EntryDefinition.EntrySubType = EnumManager.GetEnumItemDescription(CalendarEntryFireSubGroups.EquipmentRepair);
                calendarEntry.EntryDefinition.EntryType = piece.CategoryId;
                calendarEntry.StartDate = piece.StartTime;
                calendarEntry.EndDate = piece.StartTime;
                calendarEntry.ItemID = UniqueIdHelper.GetUniqueEquipId(piece.EquipID, piece.CategoryId);
                calendarEntry.Description = "[" + piece.EquipID + "] " + piece.Category + " @ " + piece.Manufacturer + " ".Trim() + piece.Model.Trim();
                CalendarEntryList.Add(calendarEntry);
            }
            return CalendarEntryList;
        }

        /// <summary>
        /// Get vehicle purchases events
        /// </summary>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="agencyCode"></param>
        /// <returns></returns>
        private List<CalendarEntry> GetVehiclePurchaseEvents(DateTime startDate, DateTime endDate, string agencyCode)
        {
            // One entry per purchase row from the first table of the VehiclePurchases DataSet.
            // Each entry is tagged Apparatus / ApparatusPurchase, whichever vehicle or apparatus
            // type in GetEntries requested it.
            List<CalendarEntry> CalendarEntryList = new List<CalendarEntry>();

            // get vehicle and apparatus purchases
            DataSet purchases = dataAccess.VehiclePurchases(startDate, endDate, agencyCode);

            // create calendar entries for the purchases
            foreach (DataRow row in purchases.Tables[0].Rows)
            {
                CalendarEntry calendarEntry = new CalendarEntry();
                calendarEntry.EntryDefinition.EntrySystem = EnumManager.GetEnumItemDescription(CalendarEntrySystems.Fire);
                calendarEntry.EntryDefinition.EntryGroup = EnumManager.GetEnumItemDescription(CalendarEntryFireGroups.Apparatus);
                calendarEntry.EntryDefinition.EntrySubType = EnumManager.GetEnumItemDescription(CalendarEntryFireSubGroups.ApparatusPurchase);
                calendarEntry.EntryDefinition.EntryType = row.ItemArray[1].ToString();
                // Column 14 is the only date read. When it is null, both dates stay at
                // CalendarEntry's defaults.
                if (row[14].ToString() != "")
                {
                    calendarEntry.StartDate = (DateTime)row[14];
                    calendarEntry.EndDate = (DateTime)row[14];
                }
                calendarEntry.RangeDisplay = true;
                calendarEntry.DisplayTime = false;
                calendarEntry.Jurisdiction = "";
                // Column 0 serves both as ItemID and, below, as the entry's single unit.
                calendarEntry.ItemID = row.ItemArray[0].ToString();
                calendarEntry.Description = "[" + row.ItemArray[0].ToString() + "] " +
                                          row.ItemArray[1].ToString() + " - " +
                                          row.ItemArray[3].ToString() + " ".Trim() +
                                          row.ItemArray[4].ToString() + " ".Trim() +
                                          row.ItemArray[6].ToString() + " ".Trim() +
                                          row.ItemArray[5].ToString() + " ".Trim();
                calendarEntry.UnitDefinition.Add(new UnitDefinition(row.ItemArray[0].ToString()));
                // Columns 17 to 22 inclusive, six cells, are each treated as an optional personnel
                // ID. Null cells are skipped, so an entry gets between zero and six people.
                for (int i = 17; i <= 22; i++)
                {
                    if (row[i].ToString() != "")
                    {
                        calendarEntry.PersonnelDefinition.Add(new PersonnelDefinition(row.ItemArray[i].ToString()));
                    }
                }
                CalendarEntryList.Add(calendarEntry);
            }
            return CalendarEntryList;
        }

        /// <summary>
        /// GetVehicleMaintenanceEvents
        /// </summary>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="agencyCode"></param>
        /// <returns></returns>
        private List<CalendarEntry> GetVehicleMaintenanceEvents(DateTime startDate, DateTime endDate, string agencyCode)
        {
            // One entry per maintenance row. Column 7 feeds both the ItemID and a description
            // suffix that labels 'T' rows as maintenance and 'R' rows as repair.
            List<CalendarEntry> CalendarEntryList = new List<CalendarEntry>();

            // get vehicle and apparatus maintenances
            DataSet maintenance = dataAccess.VehicleMaintenance(startDate, endDate, agencyCode);

            // create calendar entries for the maintenance
            foreach (DataRow row in maintenance.Tables[0].Rows)
            {
                CalendarEntry calendarEntry = new CalendarEntry();
                string addition = string.Empty;
                calendarEntry.EntryDefinition.EntrySystem = EnumManager.GetEnumItemDescription(CalendarEntrySystems.Fire);
                calendarEntry.EntryDefinition.EntryGroup = EnumManager.GetEnumItemDescription(CalendarEntryFireGroups.Apparatus);
                calendarEntry.EntryDefinition.EntrySubType = EnumManager.GetEnumItemDescription(CalendarEntryFireSubGroups.ApparatusMaintenance);
                calendarEntry.EntryDefinition.EntryType = row.ItemArray[1].ToString();

                // Column 5 is the only date. A null leaves both dates at their defaults, and those
                // defaults then feed into the ItemID below.
                if (row[5].ToString() != "")
                {
                    calendarEntry.StartDate = (DateTime)row[5];
                    calendarEntry.EndDate = (DateTime)row[5];
                }
                // ItemID mixes columns 0, 3 and 7 with the dates just set, so it must be computed
                // after them; moving this line above the date block would change the IDs.
                calendarEntry.ItemID = UniqueIdHelper.GetUniqueVehicleMaintenance(row.ItemArray[0].ToString(), row.ItemArray[3].ToString(), row.ItemArray[7].ToString(), calendarEntry.StartDate, calendarEntry.EndDate);

                // Adding a description to show if it is maintenance or repair
                if (row.ItemArray[7].ToString() == "T")
                {
                    addition = " - Maintenance";
                }
                else if (row.ItemArray[7].ToString() == "R")
                {
                    addition = " - Repair";
                }
                else
                {
                    addition = "";
                }

                // Example: column 0 'E5', column 6 'Oil change' and column 7 'T' give '[E5] Oil
                // change - Maintenance'. Any value other than 'T' or 'R' adds no suffix.
                calendarEntry.Description = "[" + row.ItemArray[0].ToString() + "] " + row.ItemArray[6].ToString() + addition;
                // Column 0 is also attached as the entry's only unit; no personnel are added.
                calendarEntry.UnitDefinition.Add(new UnitDefinition(row.ItemArray[0].ToString()));
                CalendarEntryList.Add(calendarEntry);
            }
            return CalendarEntryList;
        }

        /// <summary>
        /// GetHydrantInspectionEvents
        /// </summary>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="agencyCode"></param>
        /// <returns></returns>
        private List<CalendarEntry> GetHydrantInspectionEvents(DateTime startDate, DateTime endDate, string agencyCode)
        {
            // One entry per hydrant-inspection row, drawn as a date-only range on the date in
            // column 3.
            List<CalendarEntry> CalendarEntryList = new List<CalendarEntry>();

            // get hydrant inspections
            DataSet inspections = dataAccess.HydrantInspections(startDate, endDate, agencyCode);

            // create calendar entries for the inspections
            foreach (DataRow row in inspections.Tables[0].Rows)
            {
                CalendarEntry calendarEntry = new CalendarEntry();
                calendarEntry.EntryDefinition.EntrySystem = EnumManager.GetEnumItemDescription(CalendarEntrySystems.Fire);
                calendarEntry.EntryDefinition.EntryGroup = EnumManager.GetEnumItemDescription(CalendarEntryFireGroups.Hydrants);
                calendarEntry.EntryDefinition.EntrySubType = EnumManager.GetEnumItemDescription(CalendarEntryFireSubGroups.HydrantInspection);
                // EntryType is taken from column 8, which also closes the description.
                calendarEntry.EntryDefinition.EntryType = row.ItemArray[8].ToString();

                if (row[3].ToString() != "")
                {
                    calendarEntry.StartDate = (DateTime)row[3];
                    calendarEntry.EndDate = (DateTime)row[3];
                }
                calendarEntry.RangeDisplay = true;
                calendarEntry.DisplayTime = false;
                calendarEntry.Jurisdiction = row[9].ToString();
                calendarEntry.ItemID = row.ItemArray[0].ToString();
                calendarEntry.LocationDefinition.District.Add(row[10].ToString());

                // Example: column 0 'H12', 1 'Hydrant', 6 '1500', 7 '2000', 5 'Passed' and 8
                // 'Annual' give '[H12] Hydrant - Flow Rate 1500. Capacity 2000. Passed Annual '
                // with a trailing space.
                calendarEntry.Description = "[" + row.ItemArray[0].ToString() + "] " +
                                          row.ItemArray[1].ToString() + " - " +
                                          "Flow Rate " + row.ItemArray[6].ToString().Trim() + ". " +
                                          "Capacity " + row.ItemArray[7].ToString().Trim() + ". " +
                                          row.ItemArray[5].ToString().Trim() + " " +
                                          row.ItemArray[8].ToString() + " ";
                // The person in column 4, when present, is the only one attached.
                if (row[4].ToString() != "")
                {
                    calendarEntry.PersonnelDefinition.Add(new PersonnelDefinition(row.ItemArray[4].ToString()));
                }
                CalendarEntryList.Add(calendarEntry);
            }
            return CalendarEntryList;
        }

        /// <summary>
        /// Get Courses
        /// </summary>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="agencyCode"></param>
        /// <returns></returns>
        private List<CalendarEntry> GetCourseEvents(DateTime startDate, DateTime endDate, string agencyCode)
        {
            // One entry per course from GetCourseEvents. It spans the course start plus its listed
            // hours, with every attendee attached by ID and name.
            List<CalendarEntry> CalendarEntryList = new List<CalendarEntry>();

            // get training courses
            List<Course> courses = dataAccess.GetCourseEvents(startDate, endDate, agencyCode);

            // create calendar entries for the training courses
            foreach (Course training in courses)
            {
                CalendarEntry calendarEntry = new CalendarEntry();
                double duration = 0;
                calendarEntry.EntryDefinition.EntrySystem = EnumManager.GetEnumItemDescription(CalendarEntrySystems.Fire);
                calendarEntry.EntryDefinition.EntryGroup = EnumManager.GetEnumItemDescription(CalendarEntryFireGroups.Training);
                calendarEntry.EntryDefinition.EntrySubType = EnumManager.GetEnumItemDescription(CalendarEntryFireSubGroups.Training);
                calendarEntry.EntryDefinition.EntryType = training.CourseCategory;
                calendarEntry.StartDate = training.CourseStart;

                // CourseHours is text parsed with the current culture's number format. Example:
                // '2.5', where '.' is the decimal separator, puts the end 2 hours 30 minutes after
                // the start. Text that does not parse, including null or empty, makes the end
                // equal the start.
                if (double.TryParse(training.CourseHours, out duration))
                {
                    calendarEntry.EndDate = training.CourseStart.AddHours(duration);
                }
                else
                {
                    calendarEntry.EndDate = training.CourseStart;
                }
                // ItemID comes from UniqueIdHelper over the course start and course number.
                calendarEntry.ItemID = UniqueIdHelper.GetUniqueCourseId(training.CourseStart, training.CourseNumber);
                calendarEntry.Description = training.CourseCategory + " - (" +
                                          training.CourseTitle + ") @ " +
                                          training.CoursePlace + ". Instructor: " +
                                          training.CourseInstructor;

                // add attendees
                foreach (Attendee attendee in training.Attendees)
                {
                    // Attendees use the two-argument PersonnelDefinition constructor, so each
                    // carries a name as well as an ID.
                    calendarEntry.PersonnelDefinition.Add(new PersonnelDefinition(attendee.PersonnelID, attendee.PersonName));
                }
                CalendarEntryList.Add(calendarEntry);
            }
            return CalendarEntryList;
        }

        /// <summary>
        /// Get Trainings
        /// </summary>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="agencyCode"></param>
        /// <returns></returns>
        private List<CalendarEntry> GetTrainingEvents(DateTime startDate, DateTime endDate, string agencyCode)
        {
            List<CalendarEntry> CalendarEntryList = new List<CalendarEntry>();

            // get training courses
            List<Training> trainings = dataAccess.GetTrainings(startDate, endDate, agencyCode);

            // create calendar entries for the training courses
            foreach (Training training in trainings)
            {
                CalendarEntry calendarEntry = new CalendarEntry();
                double duration = 0;
                calendarEntry.EntryDefinition.EntrySystem = EnumManager.GetEnumItemDescription(CalendarEntrySystems.Fire);
                calendarEntry.EntryDefinition.EntryGroup = EnumManager.GetEnumItemDescription(CalendarEntryFireGroups.Training);
                calendarEntry.EntryDefinition.EntrySubType = EnumManager.GetEnumItemDescription(CalendarEntryFireSubGroups.Training);
                calendarEntry.EntryDefinition.EntryType = training.CourseCategory;
                calendarEntry.StartDate = training.CourseStart;

                if (double.TryParse(training.CourseHours, out duration))
                {
                    calendarEntry.EndDate = training.CourseStart.AddHours(duration);
                }
                else
                {
                    calendarEntry.EndDate = training.CourseStart;
                }

                // Training type events will always be have a start and end date
                calendarEntry.RangeDisplay = true;
                calendarEntry.DisplayTime = false;
                calendarEntry.Jurisdiction = training.Jurisdiction;
                calendarEntry.ItemID = UniqueIdHelper.GetUniqueCourseId(training.CourseStart, training.CourseNumber);
                calendarEntry.Description = training.CourseCategory + " - (" +
                                            training.CourseTitle.Trim() + ") @ " +
                                            training.CoursePlace;

                // add attendees
                foreach (Attendee attendee in training.Attendees)
                {
                    calendarEntry.PersonnelDefinition.Add(new PersonnelDefinition(attendee.PersonnelID, attendee.PersonName));
                }
                CalendarEntryList.Add(calendarEntry);
            }
            return CalendarEntryList;
        }

        /// <summary>
        /// Fire Log Notes
        /// </summary>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="agencyCode"></param>
        /// <returns></returns>
        private List<CalendarEntry> GetFireLogNoteEvents(DateTime startDate, DateTime endDate, string agencyCode)
        {
            // One single-instant entry per log note at its NoteDateTime, grouped under LogNotes,
            // with the note taker as the only person.
            List<CalendarEntry> CalendarEntryList = new List<CalendarEntry>();

            // get fire log notes
            List<FireLogNote> fireLogNotes = dataAccess.FireLogNotes(startDate, endDate, agencyCode);

            // create calendar entries for the fire log notes
            foreach (FireLogNote fireLogNote in fireLogNotes)
            {
                CalendarEntry calendarEntry = new CalendarEntry();
                calendarEntry.EntryDefinition.EntrySystem = EnumManager.GetEnumItemDescription(CalendarEntrySystems.Fire);
                calendarEntry.EntryDefinition.EntryGroup = EnumManager.GetEnumItemDescription(CalendarEntryFireGroups.LogNotes);
                calendarEntry.EntryDefinition.EntrySubType = EnumManager.GetEnumItemDescription(CalendarEntryFireSubGroups.FireLogNote);
                calendarEntry.EntryDefinition.EntryType = fireLogNote.NoteType;
                calendarEntry.StartDate = fireLogNote.NoteDateTime;
                calendarEntry.EndDate = fireLogNote.NoteDateTime;
                calendarEntry.Jurisdiction = fireLogNote.Jurisdiction;
                calendarEntry.ItemID = fireLogNote.NoteId;
                // The description is the fixed tag '[Log Note] ' followed by the trimmed note
                // text. A null NoteText throws NullReferenceException.
                calendarEntry.Description = "[Log Note] " +
                                          fireLogNote.NoteText.Trim();
                calendarEntry.PersonnelDefinition.Add(new PersonnelDefinition(fireLogNote.NoteTaker));
                CalendarEntryList.Add(calendarEntry);
            }
            return CalendarEntryList;
        }

        /// <summary>
        /// Get PCRs
        /// </summary>
        /// <param name="startDate"></param>
        /// <param name="endDate"></param>
        /// <param name="agencyCode"></param>
        /// <returns></returns>
        private List<CalendarEntry> GetPCREvents(DateTime startDate, DateTime endDate, string agencyCode)
        {
            // One entry per PCR from the data layer, running from dispatch to back-in-service.
            List<CalendarEntry> CalendarEntryList = new List<CalendarEntry>();

            // get fire pcrs
            List<PCR> pcrs = dataAccess.PCRs(startDate, endDate, agencyCode);

            // create calendar entries for the PCRs
            foreach (PCR pcr in pcrs)
            {
                CalendarEntry calendarEntry = new CalendarEntry();
                calendarEntry.EntryDefinition.EntrySystem = EnumManager.GetEnumItemDescription(CalendarEntrySystems.Fire);
                calendarEntry.EntryDefinition.EntryGroup = EnumManager.GetEnumItemDescription(CalendarEntryFireGroups.Reporting);
                calendarEntry.EntryDefinition.EntrySubType = EnumManager.GetEnumItemDescription(CalendarEntryFireSubGroups.PCR);
                calendarEntry.EntryDefinition.EntryType = pcr.ReportedComplaintCode;
                // EntryStatus is the text form of pcr.Status.
                calendarEntry.EntryDefinition.EntryStatus = pcr.Status.ToString();
                // Start is DispatchedDateTime and end is InServiceDateTime, both copied as given,
                // with no fallback when one is unset.
                calendarEntry.StartDate = pcr.DispatchedDateTime;
                calendarEntry.EndDate = pcr.InServiceDateTime;
                calendarEntry.Jurisdiction = pcr.Jurisdiction;
                calendarEntry.ItemID = pcr.PcrNum;
                calendarEntry.Description = "[" + pcr.PcrNum + "] " + pcr.ReportedComplaintCode + " @ " + pcr.Location + " ".Trim() + pcr.StreetAddress.Trim();

                // add units
                foreach (KeyValuePair<string, string> unitNum in pcr.Units)
                {
                    // add additional units
                    calendarEntry.UnitDefinition.Add(new UnitDefinition(unitNum.Key.ToString()));
                }
                // add personnel
                foreach (KeyValuePair<string, string> personnelID in pcr.PersonnelIDs)
                {
                    // get personnel for each unit
                    calendarEntry.PersonnelDefinition.Add(new PersonnelDefinition(personnelID.Key.ToString(), personnelID.Value.ToString()));
                }

                // Units are added from the keys of pcr.Units only. Personnel take both key and
                // value of PersonnelIDs, with the value passed as the second constructor argument,
                // the position that carries attendee names in the course builder.
                CalendarEntryList.Add(calendarEntry);
            }
            return CalendarEntryList;
        }
    }
}
