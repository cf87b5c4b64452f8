/*
 * Builds an XML definition of the Fire calendar from a map of permission keys to right codes. The
 * definition says which entry groups and sub groups are enabled, which system and type filters
 * apply, which right-click Edit and View options are offered, and which status values each entry
 * kind lists. BuildCalendarDefinition is the public entry point: it creates the root and the Fire
 * system element, then asks a series of private builders, in a fixed order, for one group element
 * each. Each builder rescans the whole map, keeps the codes for its own sub groups and turns them
 * into booleans with HasViewRight and HasEditRight. It then calls AddSystemFilters with a group
 * name to get its SystemFilters child. Nothing is stored between calls, so the output depends only
 * on the map passed in.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace Zalvero.Business.Calendar
{
    /// <summary>
    /// The class holds only constants and no instance state, so one instance can serve any number
    /// of maps, and each call to BuildCalendarDefinition starts from nothing.
    /// </summary>
    public class BuildCalendarXML
    {
        
        #region Constants
        /// <summary>
        /// These are the element and attribute names of the emitted XML, shared by every builder so
        /// that the names stay consistent across groups. A few places still pass literal strings
        /// instead: the "Calls" and "Apparatus" IDs, and the group names given to AddSystemFilters.
        /// </summary>
        private const string CalendarRoot = "CalendarEntrySystems";
        private const string SystemElement = "CalendarEntrySystem";
        private const string GroupElement = "CalendarEntryGroup";
        private const string SubGroupElement = "CalendarEntrySubGroup";
        private const string TypeFiltersElement = "TypeFilters";
        private const string TypeFilterElement = "TypeFilter";
        private const string RightClickElement = "RightClickOptions";
        private const string OptionsElement = "Options";
        private const string OptionElement = "Option";
        private const string StatusDescriptionsElement = "StatusDescriptions";
        private const string StatusEntryGroupElement = "StatusEntryGroup";
        private const string StatusDescriptionElement = "StatusDescription";
        /// <summary>
        /// Attribute names, used on almost every element; Enabled always receives a bool, never a
        /// string.
        /// </summary>
        private const string DescriptionAttribute = "Description";
        private const string IDAttribute = "ID";
        private const string EnabledAttribute = "Enabled";
        private const string TypeAttribute = "Type";
        private const string NameAttribute = "Name";
        /// <summary>
        /// Edit and View are the IDs of the two Option elements inside each Options block; every
        /// block writes Edit first, then View.
        /// </summary>
        private const string EditValue = "Edit";
        private const string ViewValue = "View";
        /// <summary>
        /// AddSystemFilters compares each system filter description against this text to skip the
        /// per-group rules for that item.
        /// </summary>
        private const string EnumNone = "None";
        /// <summary>
        /// SystemFilters is the container element returned by AddSystemFilters; each SystemFilter
        /// inside it carries a Name and an Enabled attribute.
        /// </summary>
        private const string SystemFiltersNode = "SystemFilters";
        private const string SystemFilterElement = "SystemFilter";
        #endregion Constants
                
        #region Constructor
        public BuildCalendarXML()
        {
        }
        #endregion Constructor

        #region Public Methods

        /// <summary>
        /// Returns the whole definition as a string from XElement.ToString, which indents the
        /// markup and writes no XML declaration. The root CalendarEntrySystems holds one
        /// CalendarEntrySystem for Fire. A null map throws as soon as it is enumerated. An empty
        /// map still yields the full structure, with every access-driven Enabled flag set to false;
        /// only flags hard-coded to true, such as type filters, stay on.
        /// </summary>
        public string BuildCalendarDefinition(Dictionary<string, string> UserAccess)
        {
            // The system is enabled as soon as any value differs from "0", and the loop stops at
            // the first such value. This test is looser than HasViewRight: a value like "3" or ""
            // enables the system here, while no group treats that value as a right.
            bool haveAccess = false;
            foreach (KeyValuePair<string, string> access in UserAccess)
            {
                if (access.Value != "0")
                {
                    haveAccess = true;
                    break;
                }
            }
            
            // The root element gets no attributes; its only child is the Fire system element added
            // at the end.
            XElement rootNode = new XElement(CalendarRoot);

            // LINQ to XML writes a bool attribute as "true" or "false", and the same holds for
            // every Enabled attribute below. Passing "Fire" to AddSystemFilters enables every
            // system filter whose description is not "None".
            XElement fireSystemNode = new XElement(SystemElement,
                new XAttribute(NameAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntrySystems.Fire)),
                new XAttribute(EnabledAttribute, haveAccess),
                  AddSystemFilters("Fire")
                 );
            // Every builder receives the same map and scans it on its own. The argument order here
            // is the order of the group elements under the system element, after its SystemFilters
            // child. The last two entries are the Apparatus and Training groups.
            fireSystemNode.Add(
                //Reporting node and all sub nodes.
                  CalendarEntryGroupReporting(UserAccess)   
                 //Journal Entries and all sub nodes
                , CalendarEntryGroupJournalEntries(UserAccess)
                //Calls and sub nodes
                , CalendarEntryGroupCalls(UserAccess)
                 //Log Notes and sub nodes
                , CalendarEntryGroupLogNotes(UserAccess)
                 //Inspections and sub nodes
                , CalendarEntryGroupInspection(UserAccess)
                //Permits and sub nodes
                , CalendarEntryGroupPermit(UserAccess)
                //Hydrants and sub nodes
                , CalendarEntryGroupHydrant(UserAccess)
                //Equipment and sub nodes
                , CalendarEntryGroupEquipment(UserAccess)
                //Apparatus and sub nodes
                , CalendarEntryGroupApparatus(UserAccess)
                    //Training and sub nodes.
                , CalendarEntryGroupTraining(UserAccess)
                 );
            
            // The Fire system is the root's only child; another system would need its own
            // CalendarEntrySystem element built the same way and added here.
            rootNode.Add(fireSystemNode);
            
            // Only the string is returned, not the XElement, so a caller that wants to change the
            // tree must parse it again.
            return rootNode.ToString();
        }
        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Build the xml for the Reporting group and all sub groups and data.
        /// </summary>
        /// <param name="userAccess"></param>
        /// <returns></returns>
        private XElement CalendarEntryGroupReporting(Dictionary<string, string> userAccess)
        {
            // Right codes start at "0", so a sub group whose key is absent from the map gets
            // neither a view right nor an edit right.
            bool haveAccess = false;
            // One code is kept per Reporting sub group, so fire incidents and PCR can be enabled
            // independently.
            string fireIncidentAccess = "0",
                pcrAccess = "0";

            // Each key is mapped to a CalendarEntryFireSubGroups value through its description,
            // with None passed as the first argument. Keys that map to something other than
            // FireIncident or PCR fall to default and are ignored. If two keys map to the same sub
            // group, the one enumerated last wins.
            foreach (KeyValuePair<string, string> access in userAccess)
            {
                switch (EnumManager.GetEnumFromDescription(Enums.CalendarEntryFireSubGroups.None, access.Key))
                {
                    case Enums.CalendarEntryFireSubGroups.FireIncident:
                        fireIncidentAccess = access.Value;
                        break;
                    case Enums.CalendarEntryFireSubGroups.PCR:
                        pcrAccess = access.Value;
                        break;
                    default:
                        break;
                }
            }

            // The group is accessible when at least one sub group can be viewed. Example:
            // FireIncident "2" and PCR "0" give true, so the group, its RightClickOptions and its
            // StatusDescriptions are enabled, while the PCR sub group and the PCR View and Edit
            // options are not.
            if (HasViewRight(fireIncidentAccess) || HasViewRight(pcrAccess))
            {
                haveAccess = true;
            }

            // The group ID is the description of the Reporting enum member, not a literal, so
            // changing that description changes the ID in the output.
            XElement reportingNode = new XElement(GroupElement,
                new XAttribute(IDAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireGroups.Reporting)),
                new XAttribute(EnabledAttribute, haveAccess));

            // Each SubGroup's Enabled follows only its own view right; a code of "1" is enough,
            // because view needs "1" or "2".
            reportingNode.Add(new XElement(SubGroupElement,
                new XAttribute(IDAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroups.FireIncident)),
                new XAttribute(EnabledAttribute, HasViewRight(fireIncidentAccess))));

            reportingNode.Add(new XElement(SubGroupElement,
                new XAttribute(IDAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroups.PCR)),
                new XAttribute(EnabledAttribute, HasViewRight(pcrAccess))));

            // "Reporting" is in the set of names for which AddSystemFilters enables every non-None
            // filter.
            reportingNode.Add(AddSystemFilters("Reporting"));

            // Both type filters are always written enabled, whatever the rights. Each one pairs a
            // sub group ID with the description of the filter used for it: IncidentType for
            // FireIncident and ReportedComplaint for PCR.
            reportingNode.Add(new XElement(TypeFiltersElement,
                new XElement(TypeFilterElement,
                    new XAttribute(IDAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroups.FireIncident)),
                    new XAttribute(TypeAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroupFilters.IncidentType)),
                    new XAttribute(EnabledAttribute, true)),
                new XElement(TypeFilterElement,
                    new XAttribute(IDAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroups.PCR)),
                    new XAttribute(TypeAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroupFilters.ReportedComplaint)),
                    new XAttribute(EnabledAttribute, true))));


            // The RightClickOptions block follows the group flag, while each Options element here
            // is always enabled and its Edit and View options carry the per-sub-group rights.
            // Example: PCR code "1" gives PCR View true and Edit false; code "2" gives both true.
            reportingNode.Add(new XElement(RightClickElement,
                new XAttribute(EnabledAttribute, haveAccess),
                new XElement(OptionsElement,
                    new XAttribute(IDAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroups.FireIncident)),
                    new XAttribute(EnabledAttribute, true),
                    new XElement(OptionElement,
                        new XAttribute(IDAttribute, EditValue),
                        new XAttribute(EnabledAttribute, HasEditRight(fireIncidentAccess)))
                    , new XElement(OptionElement,
                        new XAttribute(IDAttribute, ViewValue),
                        new XAttribute(EnabledAttribute, HasViewRight(fireIncidentAccess)))
                    ),
                    new XElement(OptionsElement,
                    new XAttribute(IDAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroups.PCR)),
                    new XAttribute(EnabledAttribute, true),
                    new XElement(OptionElement,
                        new XAttribute(IDAttribute, EditValue),
                        new XAttribute(EnabledAttribute, HasEditRight(pcrAccess)))
                    , new XElement(OptionElement,
                        new XAttribute(IDAttribute, ViewValue),
                        new XAttribute(EnabledAttribute, HasViewRight(pcrAccess)))
                    )));

            // The status lists are fixed and depend on rights only through the outer Enabled flag.
            // Each StatusDescription ID is the enum member cast to int, and its Description is
            // that member's description text, so renumbering either enum changes the IDs written
            // here.
            reportingNode.Add(new XElement(StatusDescriptionsElement,
                new XAttribute(EnabledAttribute, haveAccess),
                new XElement(StatusEntryGroupElement,
                    new XAttribute(IDAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroups.FireIncident)),
                    new XAttribute(EnabledAttribute, true),
                    new XElement(StatusDescriptionElement,
                        new XAttribute(IDAttribute, (int)Enums.NFIRSSTatusType.NotStarted),
                        new XAttribute(DescriptionAttribute, EnumManager.GetEnumItemDescription(Enums.NFIRSSTatusType.NotStarted)),
                        new XAttribute(EnabledAttribute, true)),
                    new XElement(StatusDescriptionElement,
                        new XAttribute(IDAttribute, (int)Enums.NFIRSSTatusType.InProcess),
                        new XAttribute(DescriptionAttribute, EnumManager.GetEnumItemDescription(Enums.NFIRSSTatusType.InProcess)),
                        new XAttribute(EnabledAttribute, true)),
                    new XElement(StatusDescriptionElement,
                        new XAttribute(IDAttribute, (int)Enums.NFIRSSTatusType.Complete),
                        new XAttribute(DescriptionAttribute, EnumManager.GetEnumItemDescription(Enums.NFIRSSTatusType.Complete)),
                        new XAttribute(EnabledAttribute, true)),
                    new XElement(StatusDescriptionElement,
                        new XAttribute(IDAttribute, (int)Enums.NFIRSSTatusType.Approved),
                        new XAttribute(DescriptionAttribute, EnumManager.GetEnumItemDescription(Enums.NFIRSSTatusType.Approved)),
                        new XAttribute(EnabledAttribute, true)),
                    new XElement(StatusDescriptionElement,
                        new XAttribute(IDAttribute, (int)Enums.NFIRSSTatusType.Submit),
                        new XAttribute(DescriptionAttribute, EnumManager.GetEnumItemDescription(Enums.NFIRSSTatusType.Submit)),
                        new XAttribute(EnabledAttribute, true))),
                new XElement(StatusEntryGroupElement,
                    new XAttribute(IDAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroups.PCR)),
                    new XAttribute(EnabledAttribute, true),
                    new XElement(StatusDescriptionElement,
                        new XAttribute(IDAttribute, (int)Enums.PCRStatusType.NotStarted),
                        new XAttribute(DescriptionAttribute, EnumManager.GetEnumItemDescription(Enums.PCRStatusType.NotStarted)),
                        new XAttribute(EnabledAttribute, true)),
                    new XElement(StatusDescriptionElement,
                        new XAttribute(IDAttribute, (int)Enums.PCRStatusType.InProcess),
                        new XAttribute(DescriptionAttribute, EnumManager.GetEnumItemDescription(Enums.PCRStatusType.InProcess)),
                        new XAttribute(EnabledAttribute, true)),
                    new XElement(StatusDescriptionElement,
                        new XAttribute(IDAttribute, (int)Enums.PCRStatusType.Sealed),
                        new XAttribute(DescriptionAttribute, EnumManager.GetEnumItemDescription(Enums.PCRStatusType.Sealed)),
                        new XAttribute(EnabledAttribute, true)),
                    new XElement(StatusDescriptionElement,
                        new XAttribute(IDAttribute, (int)Enums.PCRStatusType.Approved),
                        new XAttribute(DescriptionAttribute, EnumManager.GetEnumItemDescription(Enums.PCRStatusType.Approved)),
                        new XAttribute(EnabledAttribute, true)),
                    new XElement(StatusDescriptionElement,
                        new XAttribute(IDAttribute, (int)Enums.PCRStatusType.Submit),
                        new XAttribute(DescriptionAttribute, EnumManager.GetEnumItemDescription(Enums.PCRStatusType.Submit)),
                        new XAttribute(EnabledAttribute, true)))));

            return reportingNode;
        }


        /// <summary>
        /// Builds the Journal Entry group from the single JournalEntry key. It adds no SubGroup
        /// elements, so the right shows up only in the group flag and in the Edit and View options.
        /// </summary>
        private XElement CalendarEntryGroupJournalEntries(Dictionary<string, string> userAccess)
        {
            bool haveAccess = false;
            // The code defaults to "0", so a missing key leaves the group disabled.
            string journalEntryAccess = "0";


            foreach (KeyValuePair<string, string> access in userAccess)
            {
                // Only a key that maps to JournalEntry is kept; every other key reaches default
                // and is skipped.
                switch (EnumManager.GetEnumFromDescription(Enums.CalendarEntryFireSubGroups.None, access.Key))
                {
                    case Enums.CalendarEntryFireSubGroups.JournalEntry:
                        journalEntryAccess = access.Value;
                        break;
                    default:
                        break;
                }
            }

            // haveAccess ends up equal to HasViewRight(journalEntryAccess); the separate flag
            // keeps the same shape as the builders that combine several codes.
            if (HasViewRight(journalEntryAccess))
            {
                haveAccess = true;
            }


            // The group ID uses the JournalEntry member of CalendarEntryFireGroups, while the type
            // filter and Options below use the JournalEntry member of CalendarEntryFireSubGroups.
            XElement journalEntryNode = new XElement(GroupElement,
                new XAttribute(IDAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireGroups.JournalEntry)),
                new XAttribute(EnabledAttribute, haveAccess));

            // The name must match a case in AddSystemFilters exactly, space included. For "Journal
            // Entry", every filter except Jurisdiction is enabled, and a mismatched name would
            // write every filter as false.
            journalEntryNode.Add(AddSystemFilters("Journal Entry"));

            // A single type filter ties the journal entry sub group to JournalEntryType and is
            // always enabled.
            journalEntryNode.Add(
                new XElement(TypeFiltersElement,
                    new XElement(TypeFilterElement,
                        new XAttribute(IDAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroups.JournalEntry)),
                        new XAttribute(TypeAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroupFilters.JournalEntryType)),
                        new XAttribute(EnabledAttribute, true))));

            // As in Reporting, the Options element is always enabled, while Edit needs code "2"
            // and View needs "1" or "2".
            journalEntryNode.Add(new XElement(RightClickElement,
                new XAttribute(EnabledAttribute, haveAccess),
                new XElement(OptionsElement,
                    new XAttribute(IDAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroups.JournalEntry)),
                    new XAttribute(EnabledAttribute, true),
                    new XElement(OptionElement,
                        new XAttribute(IDAttribute, EditValue),
                        new XAttribute(EnabledAttribute, HasEditRight(journalEntryAccess)))
                    , new XElement(OptionElement,
                        new XAttribute(IDAttribute, ViewValue),
                        new XAttribute(EnabledAttribute, HasViewRight(journalEntryAccess))))));
            return journalEntryNode;
        }



        /// <summary>
        /// Build the xml for the Calls group and all sub groups and data.
        /// </summary>
        /// <param name="userAccess"></param>
        /// <returns></returns>
        private XElement CalendarEntryGroupCalls(Dictionary<string, string> userAccess)
        {
            bool haveAccess = false;
            // Fire and EMS dispatch calls keep separate codes, so each SubGroup and each View
            // option can differ.
            string fireDispatchCallAccess = "0",
                emsDispatchCallAccess = "0";

            foreach (KeyValuePair<string, string> access in userAccess)
            {
                // A key mapping to neither dispatch sub group is skipped; duplicates resolve to
                // the last one enumerated.
                switch (EnumManager.GetEnumFromDescription(Enums.CalendarEntryFireSubGroups.None, access.Key))
                {
                    case Enums.CalendarEntryFireSubGroups.FireDispatchCall:
                        fireDispatchCallAccess = access.Value;
                        break;
                    case Enums.CalendarEntryFireSubGroups.EMSDispatchCall:
                        emsDispatchCallAccess = access.Value;
                        break;
                    default:
                        break;
                }
            }

            // Example: FireDispatchCall "1" with no EMSDispatchCall key gives an enabled group and
            // Fire sub group, and a disabled EMS sub group.
            if (HasViewRight(fireDispatchCallAccess) || HasViewRight(emsDispatchCallAccess))
            {
                haveAccess = true;
            }

            // The group ID comes from the Calls member of CalendarEntryFireGroups.
            XElement reportingNode = new XElement(GroupElement,
                new XAttribute(IDAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireGroups.Calls)),
                new XAttribute(EnabledAttribute, haveAccess));

            // Each dispatch SubGroup's Enabled follows only its own view right.
            reportingNode.Add(new XElement(SubGroupElement,
                new XAttribute(IDAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroups.FireDispatchCall)),
                new XAttribute(EnabledAttribute, HasViewRight(fireDispatchCallAccess))));

            reportingNode.Add(new XElement(SubGroupElement,
                new XAttribute(IDAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroups.EMSDispatchCall)),
                new XAttribute(EnabledAttribute, HasViewRight(emsDispatchCallAccess))));

            // "Calls" is among the names for which every non-None system filter is enabled.
            reportingNode.Add(AddSystemFilters("Calls"));

            // Both dispatch sub groups use the same CallReason type filter, and both filters are
            // always enabled.
            reportingNode.Add(new XElement(TypeFiltersElement,
                new XElement(TypeFilterElement,
                    new XAttribute(IDAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroups.FireDispatchCall)),
                    new XAttribute(TypeAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroupFilters.CallReason)),
                    new XAttribute(EnabledAttribute, true)),
                new XElement(TypeFilterElement,
                    new XAttribute(IDAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroups.EMSDispatchCall)),
                    new XAttribute(TypeAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroupFilters.CallReason)),
                    new XAttribute(EnabledAttribute, true))));

            // Edit is written false for every Options block here, so a code of "2" produces the
            // same options as "1". Unlike Reporting, each Options element follows the group flag.
            // A third block with the literal ID "Calls" has View fixed to true, so it offers View
            // whenever any dispatch call can be viewed.
            reportingNode.Add(new XElement(RightClickElement,
                new XAttribute(EnabledAttribute, haveAccess),
                new XElement(OptionsElement,
                    new XAttribute(IDAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroups.FireDispatchCall)),
                    new XAttribute(EnabledAttribute, haveAccess),
                    new XElement(OptionElement,
                        new XAttribute(IDAttribute, EditValue)
                        ,new XAttribute(EnabledAttribute, false))
                    , new XElement(OptionElement,
                        new XAttribute(IDAttribute, ViewValue),
                        new XAttribute(EnabledAttribute, HasViewRight(fireDispatchCallAccess)))),
                 new XElement(OptionsElement,
                    new XAttribute(IDAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroups.EMSDispatchCall)),
                    new XAttribute(EnabledAttribute, haveAccess),
                    new XElement(OptionElement,
                        new XAttribute(IDAttribute, EditValue)
                        , new XAttribute(EnabledAttribute, false))
                    , new XElement(OptionElement,
                        new XAttribute(IDAttribute, ViewValue),
                        new XAttribute(EnabledAttribute, HasViewRight(emsDispatchCallAccess)))),
                new XElement(OptionsElement,
                    new XAttribute(IDAttribute, "Calls"),
                    new XAttribute(EnabledAttribute, haveAccess),
                    new XElement(OptionElement,
                        new XAttribute(IDAttribute, EditValue)
                        , new XAttribute(EnabledAttribute, false)) 
                    , new XElement(OptionElement,
                        new XAttribute(IDAttribute, ViewValue),
                        new XAttribute(EnabledAttribute, true)))));

            return reportingNode;
        }

        /// <summary>
        /// Build the xml for the Log Notes group and all sub groups and data.
        /// </summary>
        /// <param name="userAccess"></param>
        /// <returns></returns>
        private XElement CalendarEntryGroupLogNotes(Dictionary<string, string> userAccess)
        {
            // Only the FireLogNote key affects this group; like Journal Entry, it writes no
            // SubGroup elements.
            bool haveAccess = false;
            string fireLogNoteAccess = "0";


            foreach (KeyValuePair<string, string> access in userAccess)
            {
                // Keys mapping to anything but FireLogNote fall to default; with duplicate
                // FireLogNote keys, the last enumerated one decides.
                switch (EnumManager.GetEnumFromDescription(Enums.CalendarEntryFireSubGroups.None, access.Key))
                {
                    case Enums.CalendarEntryFireSubGroups.FireLogNote:
                        fireLogNoteAccess = access.Value;
                        break;
                    default:
                        break;
                }
            }

            // The group is enabled on a code of "1" or "2"; no other right is read.
            if (HasViewRight(fireLogNoteAccess))
            {
                haveAccess = true;
            }


            // The group ID is the LogNotes member's description from CalendarEntryFireGroups.
            XElement reportingNode = new XElement(GroupElement,
                new XAttribute(IDAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireGroups.LogNotes)),
                new XAttribute(EnabledAttribute, haveAccess));

            // For "Log Notes", only the Jurisdiction and Personnel filters are enabled; District,
            // Station and Unit are written false.
            reportingNode.Add(AddSystemFilters("Log Notes"));

            // The single type filter pairs the fire log note sub group with NoteType and is always
            // enabled.
            reportingNode.Add(new XElement(TypeFiltersElement,
                    new XElement(TypeFilterElement,
                        new XAttribute(IDAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroups.FireLogNote)),
                        new XAttribute(TypeAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroupFilters.NoteType)),
                        new XAttribute(EnabledAttribute, true))));

            // Both Edit and View are written false whatever the code. With code "2", the group,
            // the right-click block and the Options element are all enabled, but neither option
            // is.
            reportingNode.Add(new XElement(RightClickElement,
                new XAttribute(EnabledAttribute, haveAccess),
                new XElement(OptionsElement,
                    new XAttribute(IDAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroups.FireLogNote)),
                    new XAttribute(EnabledAttribute, haveAccess),
                    new XElement(OptionElement,
                        new XAttribute(IDAttribute, EditValue)
                        , new XAttribute(EnabledAttribute, false))
                    , new XElement(OptionElement,
                        new XAttribute(IDAttribute, ViewValue)
                        , new XAttribute(EnabledAttribute, false)))));

            return reportingNode;
        }

        /// <summary>
        /// Build the xml for the Inspection group and all sub groups and data.
        /// </summary>
        /// <param name="userAccess"></param>
        /// <returns></returns>
        private XElement CalendarEntryGroupInspection(Dictionary<string, string> userAccess)
        {
            bool haveAccess = false;
            // Five sub groups share three codes. Completed and scheduled inspections read one,
            // complaints read one, and violations and violation activity read one.
            string completedInspectionsAccess = "0",
                complaintsAccess = "0",
                violationsAccess = "0";

            foreach (KeyValuePair<string, string> access in userAccess)
            {
                switch (EnumManager.GetEnumFromDescription(Enums.CalendarEntryFireSubGroups.None, access.Key))
                {
                    // Stacked case labels send either inspection key to the same variable, so
                    // whichever is enumerated last decides both. Example: CompletedInspections "2"
                    // then ScheduledInspections "0" leaves the code at "0" and disables both sub
                    // groups and their options.
                    case Enums.CalendarEntryFireSubGroups.CompletedInspections:
                    case Enums.CalendarEntryFireSubGroups.ScheduledInspections:
                        completedInspectionsAccess = access.Value;
                        break;
                    case Enums.CalendarEntryFireSubGroups.Complaint:
                        complaintsAccess = access.Value;
                        break;
                    // Violation and ViolationActivity share violationsAccess in the same
                    // last-one-wins way.
                    case Enums.CalendarEntryFireSubGroups.Violation:
                    case Enums.CalendarEntryFireSubGroups.ViolationActivity:
                       violationsAccess = access.Value;
                        break;
                    default:
                        break;
                }
            }

            // The group is enabled when any of the three shared codes allows viewing; a single
            // complaint view right is enough.
            if (HasViewRight(completedInspectionsAccess) || HasViewRight(complaintsAccess) || HasViewRight(violationsAccess))
            {
                haveAccess = true;
            }

            // The group ID is the Inspection member's description from CalendarEntryFireGroups.
            XElement inspectionsNode = new XElement(GroupElement,
                new XAttribute(IDAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireGroups.Inspection)),
                new XAttribute(EnabledAttribute, haveAccess));

            // ScheduledInspections below reads the same completedInspectionsAccess, so the two
            // inspection SubGroups are always enabled or disabled together.
            inspectionsNode.Add(new XElement(SubGroupElement,
                new XAttribute(IDAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroups.CompletedInspections)),
                new XAttribute(EnabledAttribute, HasViewRight(completedInspectionsAccess))));

            inspectionsNode.Add(new XElement(SubGroupElement,
                new XAttribute(IDAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroups.ScheduledInspections)),
                new XAttribute(EnabledAttribute, HasViewRight(completedInspectionsAccess))));

            inspectionsNode.Add(new XElement(SubGroupElement,
                new XAttribute(IDAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroups.Complaint)),
                new XAttribute(EnabledAttribute, HasViewRight(complaintsAccess))));

            inspectionsNode.Add(new XElement(SubGroupElement,
                new XAttribute(IDAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroups.Violation)),
                new XAttribute(EnabledAttribute, HasViewRight(violationsAccess))));

            // The ViolationActivity SubGroup is written disabled whatever violationsAccess holds,
            // while its type filter, its Options and its status list below are still written like
            // the others'.
            inspectionsNode.Add(new XElement(SubGroupElement,
                new XAttribute(IDAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroups.ViolationActivity)),
                new XAttribute(EnabledAttribute, false)));

            // "Inspection" shares its AddSystemFilters case with "Permit": Jurisdiction, District
            // and Personnel on; Station and Unit off.
            inspectionsNode.Add(AddSystemFilters("Inspection"));

            // Both inspection sub groups use InspectionType, the complaint uses ComplaintType, and
            // both violation sub groups use ViolationType; all five filters are always enabled.
            inspectionsNode.Add(new XElement(TypeFiltersElement,
                new XElement(TypeFilterElement,
                    new XAttribute(IDAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroups.CompletedInspections)),
                    new XAttribute(TypeAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroupFilters.InspectionType)),
                    new XAttribute(EnabledAttribute, true)),
                new XElement(TypeFilterElement,
                    new XAttribute(IDAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroups.ScheduledInspections)),
                    new XAttribute(TypeAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroupFilters.InspectionType)),
                    new XAttribute(EnabledAttribute, true)),
                new XElement(TypeFilterElement,
                    new XAttribute(IDAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroups.Complaint)),
                    new XAttribute(TypeAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroupFilters.ComplaintType)),
                    new XAttribute(EnabledAttribute, true)),
                new XElement(TypeFilterElement,
                    new XAttribute(IDAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroups.Violation)),
                    new XAttribute(TypeAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroupFilters.ViolationType)),
                    new XAttribute(EnabledAttribute, true)),
                new XElement(TypeFilterElement,
                    new XAttribute(IDAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroups.ViolationActivity)),
                    new XAttribute(TypeAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroupFilters.ViolationType)),
                    new XAttribute(EnabledAttribute, true))));

            // Each Options element follows the group flag. Edit and View follow the code shared by
            // that sub group's pair. ViolationActivity therefore takes its options from
            // violationsAccess even though its SubGroup element is always disabled.
            inspectionsNode.Add(new XElement(RightClickElement,
                new XAttribute(EnabledAttribute, haveAccess),
                new XElement(OptionsElement,
                    new XAttribute(IDAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroups.CompletedInspections)),
                    new XAttribute(EnabledAttribute, haveAccess),
                    new XElement(OptionElement,
                        new XAttribute(IDAttribute, EditValue)
                        , new XAttribute(EnabledAttribute, HasEditRight(completedInspectionsAccess))),
                    new XElement(OptionElement,
                        new XAttribute(IDAttribute, ViewValue),
                        new XAttribute(EnabledAttribute, HasViewRight(completedInspectionsAccess)))),
                 new XElement(OptionsElement,
                    new XAttribute(IDAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroups.ScheduledInspections)),
                    new XAttribute(EnabledAttribute, haveAccess),
                    new XElement(OptionElement,
                        new XAttribute(IDAttribute, EditValue)
                        , new XAttribute(EnabledAttribute, HasEditRight(completedInspectionsAccess))),
                    new XElement(OptionElement,
                        new XAttribute(IDAttribute, ViewValue),
                        new XAttribute(EnabledAttribute, HasViewRight(completedInspectionsAccess)))),
                 new XElement(OptionsElement,
                    new XAttribute(IDAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroups.Complaint)),
                    new XAttribute(EnabledAttribute, haveAccess),
                    new XElement(OptionElement,
                        new XAttribute(IDAttribute, EditValue)
                        , new XAttribute(EnabledAttribute, HasEditRight(complaintsAccess))),
                    new XElement(OptionElement,
                        new XAttribute(IDAttribute, ViewValue),
                        new XAttribute(EnabledAttribute, HasViewRight(complaintsAccess)))),
                 new XElement(OptionsElement,
                    new XAttribute(IDAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroups.Violation)),
                    new XAttribute(EnabledAttribute, haveAccess),
                    new XElement(OptionElement,
                        new XAttribute(IDAttribute, EditValue)
                        , new XAttribute(EnabledAttribute, HasEditRight(violationsAccess))),
                    new XElement(OptionElement,
                        new XAttribute(IDAttribute, ViewValue),
                        new XAttribute(EnabledAttribute, HasViewRight(violationsAccess)))),
                 new XElement(OptionsElement,
                    new XAttribute(IDAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroups.ViolationActivity)),
                    new XAttribute(EnabledAttribute, haveAccess),
                    new XElement(OptionElement,
                        new XAttribute(IDAttribute, EditValue)
                        , new XAttribute(EnabledAttribute, HasEditRight(violationsAccess))),
                    new XElement(OptionElement,
                        new XAttribute(IDAttribute, ViewValue),
                        new XAttribute(EnabledAttribute, HasViewRight(violationsAccess))))));

            // All five status lists repeat the same three InspectionStatusType members, Pending,
            // Cancelled and Complete, with IDs from their int values. Changing the statuses means
            // editing each of the five blocks.
            inspectionsNode.Add(new XElement(StatusDescriptionsElement,
                new XAttribute(EnabledAttribute, haveAccess),
                new XElement(StatusEntryGroupElement,
                    new XAttribute(IDAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroups.CompletedInspections)),
                    new XAttribute(EnabledAttribute, true),
                    new XElement(StatusDescriptionElement,
                        new XAttribute(IDAttribute, (int)Enums.InspectionStatusType.Pending),
                        new XAttribute(DescriptionAttribute, EnumManager.GetEnumItemDescription(Enums.InspectionStatusType.Pending)),
                        new XAttribute(EnabledAttribute, true)),
                    new XElement(StatusDescriptionElement,
                        new XAttribute(IDAttribute, (int)Enums.InspectionStatusType.Cancelled),
                        new XAttribute(DescriptionAttribute, EnumManager.GetEnumItemDescription(Enums.InspectionStatusType.Cancelled)),
                        new XAttribute(EnabledAttribute, true)),
                    new XElement(StatusDescriptionElement,
                        new XAttribute(IDAttribute, (int)Enums.InspectionStatusType.Complete),
                        new XAttribute(DescriptionAttribute, EnumManager.GetEnumItemDescription(Enums.InspectionStatusType.Complete)),
                        new XAttribute(EnabledAttribute, true))),
                new XElement(StatusEntryGroupElement,
                    new XAttribute(IDAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroups.ScheduledInspections)),
                    new XAttribute(EnabledAttribute, true),
                    new XElement(StatusDescriptionElement,
                        new XAttribute(IDAttribute, (int)Enums.InspectionStatusType.Pending),
                        new XAttribute(DescriptionAttribute, EnumManager.GetEnumItemDescription(Enums.InspectionStatusType.Pending)),
                        new XAttribute(EnabledAttribute, true)),
                    new XElement(StatusDescriptionElement,
                        new XAttribute(IDAttribute, (int)Enums.InspectionStatusType.Cancelled),
                        new XAttribute(DescriptionAttribute, EnumManager.GetEnumItemDescription(Enums.InspectionStatusType.Cancelled)),
                        new XAttribute(EnabledAttribute, true)),
                    new XElement(StatusDescriptionElement,
                        new XAttribute(IDAttribute, (int)Enums.InspectionStatusType.Complete),
                        new XAttribute(DescriptionAttribute, EnumManager.GetEnumItemDescription(Enums.InspectionStatusType.Complete)),
                        new XAttribute(EnabledAttribute, true))),
                new XElement(StatusEntryGroupElement,
                    new XAttribute(IDAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroups.Complaint)),
                    new XAttribute(EnabledAttribute, true),
                    new XElement(StatusDescriptionElement,
                        new XAttribute(IDAttribute, (int)Enums.InspectionStatusType.Pending),
                        new XAttribute(DescriptionAttribute, EnumManager.GetEnumItemDescription(Enums.InspectionStatusType.Pending)),
                        new XAttribute(EnabledAttribute, true)),
                    new XElement(StatusDescriptionElement,
                        new XAttribute(IDAttribute, (int)Enums.InspectionStatusType.Cancelled),
                        new XAttribute(DescriptionAttribute, EnumManager.GetEnumItemDescription(Enums.InspectionStatusType.Cancelled)),
                        new XAttribute(EnabledAttribute, true)),
                    new XElement(StatusDescriptionElement,
                        new XAttribute(IDAttribute, (int)Enums.InspectionStatusType.Complete),
                        new XAttribute(DescriptionAttribute, EnumManager.GetEnumItemDescription(Enums.InspectionStatusType.Complete)),
                        new XAttribute(EnabledAttribute, true))),
                new XElement(StatusEntryGroupElement,
                    new XAttribute(IDAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroups.Violation)),
                    new XAttribute(EnabledAttribute, true),
                    new XElement(StatusDescriptionElement,
                        new XAttribute(IDAttribute, (int)Enums.InspectionStatusType.Pending),
                        new XAttribute(DescriptionAttribute, EnumManager.GetEnumItemDescription(Enums.InspectionStatusType.Pending)),
                        new XAttribute(EnabledAttribute, true)),
                    new XElement(StatusDescriptionElement,
                        new XAttribute(IDAttribute, (int)Enums.InspectionStatusType.Cancelled),
                        new XAttribute(DescriptionAttribute, EnumManager.GetEnumItemDescription(Enums.InspectionStatusType.Cancelled)),
                        new XAttribute(EnabledAttribute, true)),
                    new XElement(StatusDescriptionElement,
                        new XAttribute(IDAttribute, (int)Enums.InspectionStatusType.Complete),
                        new XAttribute(DescriptionAttribute, EnumManager.GetEnumItemDescription(Enums.InspectionStatusType.Complete)),
                        new XAttribute(EnabledAttribute, true))),
                new XElement(StatusEntryGroupElement,
                    new XAttribute(IDAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroups.ViolationActivity)),
                    new XAttribute(EnabledAttribute, true),
                    new XElement(StatusDescriptionElement,
                        new XAttribute(IDAttribute, (int)Enums.InspectionStatusType.Pending),
                        new XAttribute(DescriptionAttribute, EnumManager.GetEnumItemDescription(Enums.InspectionStatusType.Pending)),
                        new XAttribute(EnabledAttribute, true)),
                    new XElement(StatusDescriptionElement,
                        new XAttribute(IDAttribute, (int)Enums.InspectionStatusType.Cancelled),
                        new XAttribute(DescriptionAttribute, EnumManager.GetEnumItemDescription(Enums.InspectionStatusType.Cancelled)),
                        new XAttribute(EnabledAttribute, true)),
                    new XElement(StatusDescriptionElement,
                        new XAttribute(IDAttribute, (int)Enums.InspectionStatusType.Complete),
                        new XAttribute(DescriptionAttribute, EnumManager.GetEnumItemDescription(Enums.InspectionStatusType.Complete)),
                        new XAttribute(EnabledAttribute, true)))));

            return inspectionsNode;
        }

    /// <summary>
    /// Build the xml for the Permit group and all sub groups and data.
    /// </summary>
    /// <param name="userAccess"></param>
    /// <returns></returns>
        private XElement CalendarEntryGroupPermit(Dictionary<string, string> userAccess)
        {
            bool haveAccess = false;
            // A single code covers all six permit sub groups.
            string permitAccess = "0";

            foreach (KeyValuePair<string, string> access in userAccess)
            {
                switch (EnumManager.GetEnumFromDescription(Enums.CalendarEntryFireSubGroups.None, access.Key))
                {
                    // Any of the six permit keys writes permitAccess, and the last one enumerated
                    // wins. Example: PermitIssued "2" followed by PermitExpired "0" disables every
                    // permit sub group and option.
                    case Enums.CalendarEntryFireSubGroups.PermitActivity:
                    case Enums.CalendarEntryFireSubGroups.PermitApproved:
                    case Enums.CalendarEntryFireSubGroups.PermitIssued:
                    case Enums.CalendarEntryFireSubGroups.PermitRejected:
                    case Enums.CalendarEntryFireSubGroups.PermitRevoked:
                    case Enums.CalendarEntryFireSubGroups.PermitExpired:
                        permitAccess = access.Value;
                        break;
                    default:
                        break;
                }
            }

            // The group is enabled when the shared code is "1" or "2".
            if (HasViewRight(permitAccess))
            {
                haveAccess = true;
            }

            // Each SubGroup below uses the same HasViewRight(permitAccess) value as the group
            // flag, so all six switch on and off together.
            XElement permitNode = new XElement(GroupElement,
                new XAttribute(IDAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireGroups.Permit)),
                new XAttribute(EnabledAttribute, haveAccess));

            permitNode.Add(new XElement(SubGroupElement,
                new XAttribute(IDAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroups.PermitActivity)),
                new XAttribute(EnabledAttribute, HasViewRight(permitAccess))));

            permitNode.Add(new XElement(SubGroupElement,
                new XAttribute(IDAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroups.PermitApproved)),
                new XAttribute(EnabledAttribute, HasViewRight(permitAccess))));

            permitNode.Add(new XElement(SubGroupElement,
                new XAttribute(IDAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroups.PermitIssued)),
                new XAttribute(EnabledAttribute, HasViewRight(permitAccess))));

            permitNode.Add(new XElement(SubGroupElement,
                new XAttribute(IDAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroups.PermitRejected)),
                new XAttribute(EnabledAttribute, HasViewRight(permitAccess))));

            permitNode.Add(new XElement(SubGroupElement,
                new XAttribute(IDAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroups.PermitRevoked)),
                new XAttribute(EnabledAttribute, HasViewRight(permitAccess))));

            permitNode.Add(new XElement(SubGroupElement,
                new XAttribute(IDAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroups.PermitExpired)),
                new XAttribute(EnabledAttribute, HasViewRight(permitAccess))));

            // "Permit" shares its filter case with "Inspection".
            permitNode.Add(AddSystemFilters("Permit"));

            // All six permit type filters use PermitType and are always enabled.
            permitNode.Add(new XElement(TypeFiltersElement,
                new XElement(TypeFilterElement,
                    new XAttribute(IDAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroups.PermitActivity)),
                    new XAttribute(TypeAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroupFilters.PermitType)),
                    new XAttribute(EnabledAttribute, true)),
                new XElement(TypeFilterElement,
                    new XAttribute(IDAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroups.PermitApproved)),
                    new XAttribute(TypeAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroupFilters.PermitType)),
                    new XAttribute(EnabledAttribute, true)),
                new XElement(TypeFilterElement,
                    new XAttribute(IDAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroups.PermitIssued)),
                    new XAttribute(TypeAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroupFilters.PermitType)),
                    new XAttribute(EnabledAttribute, true)),
                new XElement(TypeFilterElement,
                    new XAttribute(IDAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroups.PermitRejected)),
                    new XAttribute(TypeAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroupFilters.PermitType)),
                    new XAttribute(EnabledAttribute, true)),
                new XElement(TypeFilterElement,
                    new XAttribute(IDAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroups.PermitRevoked)),
                    new XAttribute(TypeAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroupFilters.PermitType)),
                    new XAttribute(EnabledAttribute, true)),
                new XElement(TypeFilterElement,
                    new XAttribute(IDAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroups.PermitExpired)),
                    new XAttribute(TypeAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroupFilters.PermitType)),
                    new XAttribute(EnabledAttribute, true))));

            // Each Options element's Enabled is HasViewRight(permitAccess), which always equals
            // haveAccess here. Edit needs code "2", so "1" yields six Options with View true and
            // Edit false.
            permitNode.Add(new XElement(RightClickElement,
                new XAttribute(EnabledAttribute, haveAccess),
                new XElement(OptionsElement,
                    new XAttribute(IDAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroups.PermitActivity)),
                    new XAttribute(EnabledAttribute, HasViewRight(permitAccess)),
                    new XElement(OptionElement,
                        new XAttribute(IDAttribute, EditValue),
                        new XAttribute(EnabledAttribute, HasEditRight(permitAccess))),
                    new XElement(OptionElement,
                        new XAttribute(IDAttribute, ViewValue),
                        new XAttribute(EnabledAttribute, HasViewRight(permitAccess)))),
                new XElement(OptionsElement,
                    new XAttribute(IDAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroups.PermitApproved)),
                    new XAttribute(EnabledAttribute, HasViewRight(permitAccess)),
                    new XElement(OptionElement,
                        new XAttribute(IDAttribute, EditValue),
                        new XAttribute(EnabledAttribute, HasEditRight(permitAccess))),
                    new XElement(OptionElement,
                        new XAttribute(IDAttribute, ViewValue),
                        new XAttribute(EnabledAttribute, HasViewRight(permitAccess)))),
                new XElement(OptionsElement,
                    new XAttribute(IDAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroups.PermitIssued)),
                    new XAttribute(EnabledAttribute, HasViewRight(permitAccess)),
                    new XElement(OptionElement,
                        new XAttribute(IDAttribute, EditValue),
                        new XAttribute(EnabledAttribute, HasEditRight(permitAccess))),
                    new XElement(OptionElement,
                        new XAttribute(IDAttribute, ViewValue),
                        new XAttribute(EnabledAttribute, HasViewRight(permitAccess)))),
                new XElement(OptionsElement,
                    new XAttribute(IDAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroups.PermitRejected)),
                    new XAttribute(EnabledAttribute, HasViewRight(permitAccess)),
                    new XElement(OptionElement,
                        new XAttribute(IDAttribute, EditValue),
                        new XAttribute(EnabledAttribute, HasEditRight(permitAccess))),
                    new XElement(OptionElement,
                        new XAttribute(IDAttribute, ViewValue),
                        new XAttribute(EnabledAttribute, HasViewRight(permitAccess)))),
                new XElement(OptionsElement,
                    new XAttribute(IDAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroups.PermitRevoked)),
                    new XAttribute(EnabledAttribute, HasViewRight(permitAccess)),
                    new XElement(OptionElement,
                        new XAttribute(IDAttribute, EditValue),
                        new XAttribute(EnabledAttribute, HasEditRight(permitAccess))),
                    new XElement(OptionElement,
                        new XAttribute(IDAttribute, ViewValue),
                        new XAttribute(EnabledAttribute, HasViewRight(permitAccess)))),
                new XElement(OptionsElement,
                    new XAttribute(IDAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroups.PermitExpired)),
                    new XAttribute(EnabledAttribute, HasViewRight(permitAccess)),
                    new XElement(OptionElement,
                        new XAttribute(IDAttribute, EditValue),
                        new XAttribute(EnabledAttribute, HasEditRight(permitAccess))),
                    new XElement(OptionElement,
                        new XAttribute(IDAttribute, ViewValue),
                        new XAttribute(EnabledAttribute, HasViewRight(permitAccess))))));

            return permitNode;
        }

    /// <summary>
    /// Build the xml for the Hydrants group and all sub groups and data.
    /// </summary>
    /// <param name="userAccess"></param>
    /// <returns></returns>
    private XElement CalendarEntryGroupHydrant(Dictionary<string, string> userAccess)
    {
        bool haveAccess = false;
        // Only the HydrantInspection key counts, and the group writes no SubGroup elements.
        string hydrantInspectionsAccess = "0";


        foreach (KeyValuePair<string, string> access in userAccess)
        {
            // Keys for other sub groups reach default; duplicate HydrantInspection keys resolve to
            // the last one enumerated.
            switch (EnumManager.GetEnumFromDescription(Enums.CalendarEntryFireSubGroups.None, access.Key))
            {
                case Enums.CalendarEntryFireSubGroups.HydrantInspection:
                    hydrantInspectionsAccess = access.Value;
                    break;
                default:
                    break;
            }
        }

        // A code of "1" or "2" enables the group.
        if (HasViewRight(hydrantInspectionsAccess))
        {
            haveAccess = true;
        }


        // The group ID is the Hydrants member's description from CalendarEntryFireGroups.
        XElement reportingNode = new XElement(GroupElement,
            new XAttribute(IDAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireGroups.Hydrants)),
            new XAttribute(EnabledAttribute, haveAccess));

        // "Hydrants" is one of the names for which every non-None system filter is enabled.
        reportingNode.Add(AddSystemFilters("Hydrants"));


        // The single type filter pairs hydrant inspections with HydrantService and is always
        // enabled.
        reportingNode.Add(new XElement(TypeFiltersElement,
            new XElement(TypeFilterElement,
                    new XAttribute(IDAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroups.HydrantInspection)),
                    new XAttribute(TypeAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroupFilters.HydrantService)),
                    new XAttribute(EnabledAttribute, true))));

        // The Options element follows the view right, which matches the group flag; Edit needs
        // code "2".
        reportingNode.Add(new XElement(RightClickElement,
            new XAttribute(EnabledAttribute, haveAccess),
            new XElement(OptionsElement,
                new XAttribute(IDAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroups.HydrantInspection)),
                new XAttribute(EnabledAttribute, HasViewRight(hydrantInspectionsAccess)),
                new XElement(OptionElement, 
                    new XAttribute(IDAttribute, EditValue),
                    new XAttribute(EnabledAttribute, HasEditRight(hydrantInspectionsAccess))),
                new XElement(OptionElement,
                    new XAttribute(IDAttribute, ViewValue),
                    new XAttribute(EnabledAttribute, HasViewRight(hydrantInspectionsAccess))))));

        return reportingNode;
    }
    /// <summary>
    /// Builds the Equipment group. Its six sub groups share one code, taken from whichever
    /// equipment key is enumerated last, so the sub groups, their Options and the group flag always
    /// agree.
    /// </summary>
    private XElement CalendarEntryGroupEquipment(Dictionary<string, string> userAccess)
    {
        bool haveAccess = false;
        string equipmentAccess = "0"; 

        foreach (KeyValuePair<string, string> access in userAccess)
        {
            switch (EnumManager.GetEnumFromDescription(Enums.CalendarEntryFireSubGroups.None, access.Key))
            {
                // Stacked labels route all six equipment keys to one variable. Example:
                // EquipmentRepair "2" then EquipmentTests "1" leaves "1", giving View but no Edit
                // throughout the group.
                case Enums.CalendarEntryFireSubGroups.EquipmentPurchase:
                case Enums.CalendarEntryFireSubGroups.EquipmentInService:
                case Enums.CalendarEntryFireSubGroups.EquipmentOutOfService:
                case Enums.CalendarEntryFireSubGroups.EquipmentInspections:
                case Enums.CalendarEntryFireSubGroups.EquipmentTests:
                case Enums.CalendarEntryFireSubGroups.EquipmentRepair:
                    equipmentAccess = access.Value;
                    break;
                default:
                    break;
            }
        }

        if (HasViewRight(equipmentAccess))
        {
            haveAccess = true;
        }

        // The group ID is the Equipment member's description from CalendarEntryFireGroups.
        XElement equipmentNode = new XElement(GroupElement,
            new XAttribute(IDAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireGroups.Equipment)),
            new XAttribute(EnabledAttribute, haveAccess));
        // Every SubGroup's Enabled is the same HasViewRight(equipmentAccess) value as the group
        // flag.
        equipmentNode.Add(new XElement(SubGroupElement,
            new XAttribute(IDAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroups.EquipmentPurchase)),
            new XAttribute(EnabledAttribute, HasViewRight(equipmentAccess))));

        equipmentNode.Add(new XElement(SubGroupElement,
            new XAttribute(IDAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroups.EquipmentInService)),
            new XAttribute(EnabledAttribute, HasViewRight(equipmentAccess))));

        equipmentNode.Add(new XElement(SubGroupElement,
            new XAttribute(IDAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroups.EquipmentOutOfService)),
            new XAttribute(EnabledAttribute, HasViewRight(equipmentAccess))));
        equipmentNode.Add(new XElement(SubGroupElement,
            new XAttribute(IDAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroups.EquipmentInspections)),
            new XAttribute(EnabledAttribute, HasViewRight(equipmentAccess))));
        equipmentNode.Add(new XElement(SubGroupElement,
            new XAttribute(IDAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroups.EquipmentTests)),
            new XAttribute(EnabledAttribute, HasViewRight(equipmentAccess))));
        equipmentNode.Add(new XElement(SubGroupElement,
            new XAttribute(IDAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroups.EquipmentRepair)),
            new XAttribute(EnabledAttribute, HasViewRight(equipmentAccess))));

        // For "Equipment", Station, Unit and Personnel are enabled; Jurisdiction and District are
        // off.
        equipmentNode.Add(AddSystemFilters("Equipment"));

        // All six equipment type filters use EquipmentCategory and are always enabled.
        equipmentNode.Add(new XElement(TypeFiltersElement,
            new XElement(TypeFilterElement,
                new XAttribute(IDAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroups.EquipmentPurchase)),
                new XAttribute(TypeAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroupFilters.EquipmentCategory)),
                new XAttribute(EnabledAttribute, true)),
            new XElement(TypeFilterElement,
                new XAttribute(IDAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroups.EquipmentInService)),
                new XAttribute(TypeAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroupFilters.EquipmentCategory)),
                new XAttribute(EnabledAttribute, true)),
            new XElement(TypeFilterElement,
                new XAttribute(IDAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroups.EquipmentOutOfService)),
                new XAttribute(TypeAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroupFilters.EquipmentCategory)),
                new XAttribute(EnabledAttribute, true)),
            new XElement(TypeFilterElement,
                new XAttribute(IDAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroups.EquipmentInspections)),
                new XAttribute(TypeAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroupFilters.EquipmentCategory)),
                new XAttribute(EnabledAttribute, true)),
            new XElement(TypeFilterElement,
                new XAttribute(IDAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroups.EquipmentTests)),
                new XAttribute(TypeAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroupFilters.EquipmentCategory)),
                new XAttribute(EnabledAttribute, true)),
            new XElement(TypeFilterElement,
                new XAttribute(IDAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroups.EquipmentRepair)),
                new XAttribute(TypeAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroupFilters.EquipmentCategory)),
                new XAttribute(EnabledAttribute, true))));

        // Each Options element follows the view right, and Edit needs code "2". Example: code "1"
        // yields six enabled Options, each with View true and Edit false; code "0" turns off the
        // whole right-click block.
        equipmentNode.Add(new XElement(RightClickElement,
            new XAttribute(EnabledAttribute, haveAccess),
            new XElement(OptionsElement,
                new XAttribute(IDAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroups.EquipmentPurchase)),
                new XAttribute(EnabledAttribute, HasViewRight(equipmentAccess)),
                new XElement(OptionElement,
                    new XAttribute(IDAttribute, EditValue),
                    new XAttribute(EnabledAttribute, HasEditRight(equipmentAccess))),
                new XElement(OptionElement,
                    new XAttribute(IDAttribute, ViewValue),
                    new XAttribute(EnabledAttribute, HasViewRight(equipmentAccess)))),
            new XElement(OptionsElement,
                new XAttribute(IDAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroups.EquipmentInService)),
                new XAttribute(EnabledAttribute, HasViewRight(equipmentAccess)),
                new XElement(OptionElement,
                    new XAttribute(IDAttribute, EditValue),
                    new XAttribute(EnabledAttribute, HasEditRight(equipmentAccess))),
                new XElement(OptionElement,
                    new XAttribute(IDAttribute, ViewValue),
                    new XAttribute(EnabledAttribute, HasViewRight(equipmentAccess)))),
            new XElement(OptionsElement,
                new XAttribute(IDAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroups.EquipmentOutOfService)),
                new XAttribute(EnabledAttribute, HasViewRight(equipmentAccess)),
                new XElement(OptionElement,
                    new XAttribute(IDAttribute, EditValue),
                    new XAttribute(EnabledAttribute, HasEditRight(equipmentAccess))),
                new XElement(OptionElement,
                    new XAttribute(IDAttribute, ViewValue),
                    new XAttribute(EnabledAttribute, HasViewRight(equipmentAccess)))),
              new XElement(OptionsElement,
                new XAttribute(IDAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroups.EquipmentInspections)),
                new XAttribute(EnabledAttribute, HasViewRight(equipmentAccess)),
                new XElement(OptionElement,
                    new XAttribute(IDAttribute, EditValue),
                    new XAttribute(EnabledAttribute, HasEditRight(equipmentAccess))),
                new XElement(OptionElement,
                    new XAttribute(IDAttribute, ViewValue),
                    new XAttribute(EnabledAttribute, HasViewRight(equipmentAccess)))),
            new XElement(OptionsElement,
                new XAttribute(IDAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroups.EquipmentTests)),
                new XAttribute(EnabledAttribute, HasViewRight(equipmentAccess)),
                new XElement(OptionElement,
                    new XAttribute(IDAttribute, EditValue),
                    new XAttribute(EnabledAttribute, HasEditRight(equipmentAccess))),
                new XElement(OptionElement,
                    new XAttribute(IDAttribute, ViewValue),
                    new XAttribute(EnabledAttribute, HasViewRight(equipmentAccess)))),
                new XElement(OptionsElement,
                    new XAttribute(IDAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroups.EquipmentRepair)),
                    new XAttribute(EnabledAttribute, HasViewRight(equipmentAccess)),
                    new XElement(OptionElement,
                        new XAttribute(IDAttribute, EditValue),
                        new XAttribute(EnabledAttribute, HasEditRight(equipmentAccess))),
                    new XElement(OptionElement,
                        new XAttribute(IDAttribute, ViewValue),
                        new XAttribute(EnabledAttribute, HasViewRight(equipmentAccess))))));


        return equipmentNode;
    }

    /// <summary>
    /// Builds a group element with the literal ID "Apparatus". Its rights come from keys that map
    /// to VehicleMaintenance or VehiclePurchase, and it writes no SubGroup elements.
    /// </summary>
    private XElement CalendarEntryGroupVehicles(Dictionary<string, string> userAccess)
    {
        bool haveAccess = false;
        string apparatusAccess = "0";

        foreach (KeyValuePair<string, string> access in userAccess)
        {
            // Both vehicle keys write the same code, and the last one enumerated wins.
            switch (EnumManager.GetEnumFromDescription(Enums.CalendarEntryFireSubGroups.None, access.Key))
            {
                case Enums.CalendarEntryFireSubGroups.VehicleMaintenance:
                case Enums.CalendarEntryFireSubGroups.VehiclePurchase:
                    apparatusAccess = access.Value;
                    break;
                default:
                    break;
            }
        }

        // A code of "1" or "2" enables the group.
        if (HasViewRight(apparatusAccess))
        {
            haveAccess = true;
        }

        // The ID is a literal rather than an enum description, so it does not change if the enum
        // descriptions do.
        XElement apparatusNode = new XElement(GroupElement,
            new XAttribute(IDAttribute, "Apparatus"),
            new XAttribute(EnabledAttribute, haveAccess));

        // "Vehicles" is matched in AddSystemFilters by a case that has no default branch.
        apparatusNode.Add(AddSystemFilters("Vehicles"));

        // The single type filter uses the Vehicles sub group's description with VehicleType and is
        // always enabled.
        apparatusNode.Add(new XElement(TypeFiltersElement,
            new XElement(TypeFilterElement,
                new XAttribute(IDAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroups.Vehicles)),
                new XAttribute(TypeAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroupFilters.VehicleType)),
                new XAttribute(EnabledAttribute, true))));

        // Both Options elements follow the group flag, and their Edit and View options come from
        // the one shared vehicle code.
        apparatusNode.Add(new XElement(RightClickElement,
            new XAttribute(EnabledAttribute, haveAccess),
            new XElement(OptionsElement,
                new XAttribute(IDAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroups.VehicleMaintenance)),
                new XAttribute(EnabledAttribute, haveAccess),
                new XElement(OptionElement,
                    new XAttribute(IDAttribute, EditValue),
                    new XAttribute(EnabledAttribute, HasEditRight(apparatusAccess))),
                new XElement(OptionElement,
                    new XAttribute(IDAttribute, ViewValue),
                    new XAttribute(EnabledAttribute, HasViewRight(apparatusAccess)))),
            new XElement(OptionsElement,
                new XAttribute(IDAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroups.VehiclePurchase)),
                new XAttribute(EnabledAttribute, haveAccess),
                new XElement(OptionElement,
                    new XAttribute(IDAttribute, EditValue),
                    new XAttribute(EnabledAttribute, HasEditRight(apparatusAccess))),
                new XElement(OptionElement,
                    new XAttribute(IDAttribute, ViewValue),
                    new XAttribute(EnabledAttribute, HasViewRight(apparatusAccess))))));

        return apparatusNode;
    }



    /// <summary>
    /// Builds the Apparatus group that BuildCalendarDefinition adds to its output. Rights are read
    /// from keys that map to VehicleMaintenance or VehiclePurchase. The SubGroup, type filter and
    /// Options IDs use the ApparatusMaintenance and ApparatusPurchase descriptions instead.
    /// </summary>
    private XElement CalendarEntryGroupApparatus(Dictionary<string, string> userAccess)
    {
        bool haveAccess = false;
        string apparatusAccess = "0";

        foreach (KeyValuePair<string, string> access in userAccess)
        {
            switch (EnumManager.GetEnumFromDescription(Enums.CalendarEntryFireSubGroups.None, access.Key))
            {
                // Either vehicle key writes apparatusAccess, and the last one enumerated decides
                // for both apparatus sub groups.
                case Enums.CalendarEntryFireSubGroups.VehicleMaintenance:
                case Enums.CalendarEntryFireSubGroups.VehiclePurchase:
                    apparatusAccess = access.Value;
                    break;
                default:
                    break;
            }
        }

        if (HasViewRight(apparatusAccess))
        {
            haveAccess = true;
        }

        // The group ID is the literal "Apparatus", not an enum description.
        XElement apparatusNode = new XElement(GroupElement,
            new XAttribute(IDAttribute, "Apparatus"),
            new XAttribute(EnabledAttribute, haveAccess));
        // Both SubGroups use the same view right, so they are always enabled together.
        apparatusNode.Add(new XElement(SubGroupElement,
            new XAttribute(IDAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroups.ApparatusMaintenance)),
            new XAttribute(EnabledAttribute, HasViewRight(apparatusAccess))));

        apparatusNode.Add(new XElement(SubGroupElement,
            new XAttribute(IDAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroups.ApparatusPurchase)),
            new XAttribute(EnabledAttribute, HasViewRight(apparatusAccess))));
        // The "Vehicles" system filters apply to this group, so only Unit and Personnel are
        // enabled.
        apparatusNode.Add(AddSystemFilters("Vehicles"));

        // Both apparatus type filters use VehicleType and are always enabled.
        apparatusNode.Add(new XElement(TypeFiltersElement,
            new XElement(TypeFilterElement,
                new XAttribute(IDAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroups.ApparatusMaintenance)),
                new XAttribute(TypeAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroupFilters.VehicleType)),
                new XAttribute(EnabledAttribute, true)),
            new XElement(TypeFilterElement,
                new XAttribute(IDAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroups.ApparatusPurchase)),
                new XAttribute(TypeAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroupFilters.VehicleType)),
                new XAttribute(EnabledAttribute, true))));

        // Both Options elements follow the group flag. Edit needs code "2" and View needs "1" or
        // "2", all from the shared code.
        apparatusNode.Add(new XElement(RightClickElement,
            new XAttribute(EnabledAttribute, haveAccess),
            new XElement(OptionsElement,
                new XAttribute(IDAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroups.ApparatusMaintenance)),
                new XAttribute(EnabledAttribute, haveAccess),
                new XElement(OptionElement,
                    new XAttribute(IDAttribute, EditValue),
                    new XAttribute(EnabledAttribute, HasEditRight(apparatusAccess))),
                new XElement(OptionElement,
                    new XAttribute(IDAttribute, ViewValue),
                    new XAttribute(EnabledAttribute, HasViewRight(apparatusAccess)))),
            new XElement(OptionsElement,
                new XAttribute(IDAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroups.ApparatusPurchase)),
                new XAttribute(EnabledAttribute, haveAccess),
                new XElement(OptionElement,
                    new XAttribute(IDAttribute, EditValue),
                    new XAttribute(EnabledAttribute, HasEditRight(apparatusAccess))),
                new XElement(OptionElement,
                    new XAttribute(IDAttribute, ViewValue),
                    new XAttribute(EnabledAttribute, HasViewRight(apparatusAccess))))));

        return apparatusNode;
    }

    /// <summary>
    /// Builds the Training group from the single Training key; it writes no SubGroup elements.
    /// </summary>
    private XElement CalendarEntryGroupTraining(Dictionary<string, string> userAccess)
    {
        bool haveAccess = false;
        string trainingAccess = "0";


        foreach (KeyValuePair<string, string> access in userAccess)
        {
            // Keys mapping to anything but Training fall to default; duplicate Training keys
            // resolve to the last one enumerated.
            switch (EnumManager.GetEnumFromDescription(Enums.CalendarEntryFireSubGroups.None, access.Key))
            {
                case Enums.CalendarEntryFireSubGroups.Training:
                    trainingAccess = access.Value;
                    break;
                default:
                    break;
            }
        }

        // A code of "1" or "2" enables the group.
        if (HasViewRight(trainingAccess))
        {
            haveAccess = true;
        }


        XElement trainingNode = new XElement(GroupElement,
            new XAttribute(IDAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireGroups.Training)),
            new XAttribute(EnabledAttribute, haveAccess));
        // For "Training", Jurisdiction and Personnel are enabled; District, Station and Unit are
        // off.
        trainingNode.Add(AddSystemFilters("Training"));

        // The single type filter pairs training with CourseCategory and is always enabled.
        trainingNode.Add(new XElement(TypeFiltersElement,
            new XElement(TypeFilterElement,
                new XAttribute(IDAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroups.Training)),
                new XAttribute(TypeAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroupFilters.CourseCategory)),
                new XAttribute(EnabledAttribute, true))));
        // Edit and View are both written false whatever the code, so only the right-click block
        // and the Options element reflect access.
        trainingNode.Add(new XElement(RightClickElement,
            new XAttribute(EnabledAttribute, haveAccess),
            new XElement(OptionsElement,
                new XAttribute(IDAttribute, EnumManager.GetEnumItemDescription(Enums.CalendarEntryFireSubGroups.Training)),
                new XAttribute(EnabledAttribute, haveAccess),
                new XElement(OptionElement,
                    new XAttribute(IDAttribute, EditValue)
                    , new XAttribute(EnabledAttribute, false))
                , new XElement(OptionElement,
                    new XAttribute(IDAttribute, ViewValue)
                    , new XAttribute(EnabledAttribute, false)))));

        return trainingNode;
    }
        #endregion Private Methods


        #region Support Methods

        /// <summary>
    /// Adds System filters to a group.
    /// </summary>
    /// <param name="calendarGroupDesc"></param>
    private XElement AddSystemFilters(string calendarGroupDesc)
        {
            // enabled is declared once, outside the loop, and is not reset for each item. An item
            // that no case sets, including the one described "None", is written with the value
            // left by the item before it, or false if it comes first. A group name that no case
            // lists writes every item as false.
            bool enabled = false;
            // Holds the current item's description, so the description lookup runs once per
            // comparison pass.
            string enumType = "";
            // A fresh container is built on each call, so every group gets its own SystemFilters
            // element rather than a shared one.
            XElement systemFilters = new XElement(SystemFiltersNode);
            // Enum.GetValues returns the members in order of their underlying values, and that is
            // the order of the SystemFilter elements. One element is written for every member,
            // None included.
            foreach (Zalvero.Business.Calendar.Enums.CalendarEntrySystemFilters item in Enum.GetValues(typeof(Zalvero.Business.Calendar.Enums.CalendarEntrySystemFilters)))
            {
                enumType = EnumManager.GetEnumItemDescription(item);
               // The "None" item skips the rules below but is still written out after them.
               if(enumType != EnumNone)
               {
                   // The group name is matched as an exact, case-sensitive string against the
                   // names the builders pass: Fire, Reporting, Calls, Log Notes, Journal Entry,
                   // Inspection, Permit, Hydrants, Equipment, Vehicles and Training.
                   switch (calendarGroupDesc)
                   {
                      // For these four names, every item that reaches the switch is enabled,
                      // whatever its description.
                      case "Fire":
                      case "Reporting":
                      case "Calls":
                      case "Hydrants":
                        enabled = true;
                       break;
                       // This inner switch has no default, so a description other than the five
                       // named keeps the previous item's value.
                       case "Log Notes":
                       switch (enumType)
                       {
                          case "Jurisdiction":
                          case "Personnel":
                           enabled = true;
                           break;
                          case "District":
                          case "Station":
                          case "Unit":
                           enabled = false;
                           break;
                       }
                       break;
                       // Inspection and Permit share one rule set; as with Log Notes, an unlisted
                       // description keeps the previous value.
                       case "Inspection":
                       case "Permit":
                       switch (enumType)
                       {
                          case "Jurisdiction":
                          case "District":
                          case "Personnel":
                            enabled = true;
                           break;
                          case "Station":
                          case "Unit":
                            enabled = false;
                           break;
                       }
                       break;
                       // Equipment is the reverse of Inspection for Jurisdiction and Station: the
                       // location-wide filters are off and the unit-level ones on.
                       case "Equipment":
                         switch (enumType)
                         {
                            case "Jurisdiction":
                            case "District":
                                enabled = false;
                                break;
                            case "Station":
                            case "Unit":
                            case "Personnel":
                            enabled = true;
                            break;
                         }
                       break;
                       // Here the default branch enables every description except Jurisdiction,
                       // including any not named in the other cases.
                       case "Journal Entry":
                       switch (enumType)
                       {
                          case "Jurisdiction":
                           enabled = false;
                           break;
                          default:
                           enabled = true;
                           break;
                       }
                       break;
                       // Both vehicle-based builders pass "Vehicles"; without a default branch, an
                       // unlisted description keeps the previous value.
                       case "Vehicles":
                       switch (enumType)
                       {
                          case "Jurisdiction":
                          case "District":
                          case "Station":
                           enabled = false;
                           break;
                          case "Unit":
                          case "Personnel":
                           enabled = true;
                           break;
                       }
                       break;
                       // Training matches Log Notes: Jurisdiction and Personnel on, the other
                       // three off.
                       case "Training":
                       switch (enumType)
                       {
                           case "District":
                           case "Station":
                           case "Unit":
                               enabled = false;
                               break;
                           case "Jurisdiction":
                           case "Personnel":
                               enabled = true;
                               break;
                       }
                       break;
                   }
               }

               // The Name is the item's description, looked up again; the element is added for
               // every item, whatever the switch decided.
               systemFilters.Add(new XElement(SystemFilterElement, new XAttribute(NameAttribute, EnumManager.GetEnumItemDescription(item)),
                   new XAttribute(EnabledAttribute, enabled)));
            }

            // The caller adds the returned element as a child of its group or system element.
            return systemFilters;
        }


        /// <summary>
        /// Determines if a permission right is set to view or higher.
        /// </summary>
        /// <param name="right"></param>
        /// <returns></returns>
        private bool HasViewRight(string right)
        {
            // Codes are compared as strings: "1" and "2" return true. Any other value returns
            // false through default, including null, an empty string, " 1" or "3".
            switch (right)
            {
                case "0":
                    return false;
                case "1":
                    return true;
                case "2":
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Determines if a permission right is set to Edit or higher.
        /// </summary>
        /// <param name="right"></param>
        /// <returns></returns>
        private bool HasEditRight(string right)
        {
            // Only "2" grants edit, so code "1" gives View true and Edit false in each option
            // pair. Every other value, null included, returns false.
            switch (right)
            {
                case "0":
                    return false;
                case "1":
                    return false;
                case "2":
                    return true;
                default:
                    return false;
            }
        }

        #endregion Support Methods


    }
}
