/*
 * Turns a calendar entry into the command line that launches the external program able to open it.
 * GetChainPath writes the control number, access mode, control type and options into the caller's
 * CommandLine object, picks an executable and directory from the entry's subgroup, and then has
 * the CommandLine render its argument buffer for the chosen officer. Dispatch entries find that
 * officer through GetDispatchOfficer. GetDiskDatLine reads one line from a DISK.DAT file, and
 * GetUserCredential copies command-line fields into a UserCredential.
 */
using System;
using System.Linq;
using Zalvero.Business.Calendar;
using Zalvero.Business.Calendar.Enums;
using Zalvero.Business.Calendar.Interfaces;
using QuaveVik.Zalvero.InstallationConfig;
using System.IO;
using Zalvero.DataModel.Calendar;

namespace Zalvero.Mvvm.Calendar.ClientII.CommandLineHelpers
{
    internal static class ZalveroConfigHelper
    {
        /// <summary>
        /// Returns the directory, executable name and rendered arguments, or an empty string when
        /// no directory was chosen. The passed CommandLine is changed in place, so its fields
        /// reflect the last entry handled.
        /// </summary>
        public static string GetChainPath(string ItemID, string EditOrView, string EntrySubGroup, CommandLine commandLine)
        {
            string strCommand = string.Empty;
            string strDirectory = string.Empty;
            string strTitle = string.Empty;
            string strChainPath = string.Empty;
            string strSubTitle = string.Empty;
            string applicationType = string.Empty;
            string MaintenanceRepairs = string.Empty;
            string officerId = string.Empty;
            string strSquawkID = string.Empty;
            string strTemp2 = string.Empty;

            // The CommandLine object keeps values from earlier calls, so option and extension are
            // cleared first; otherwise a later entry could inherit an option such as "TRACK".
            commandLine.CmdOption = "";
            commandLine.ControlNumberExt = "";

            // Update the control number argument to truncate the added unique id;
            if (ItemID.Length > 20)
            {
                // For example, a 26-character ItemID keeps only its first 20 characters here;
                // several cases below replace this value again.
                commandLine.ControlNumber = ItemID.Substring(0, 20);
            }
            else
            {
                commandLine.ControlNumber = ItemID;
            }
            
            // AccessMode = 2 for edit call and AccessMode = 3 for view call.
            if (EditOrView == "Edit")
            {
                // Any value other than exactly "Edit", including null or a different case, selects
                // view mode.
                commandLine.AccessMode = "2";
            }
            else
            {
                commandLine.AccessMode = "3";
            }

            // Get the Officer from the configuration argumnets.  Some projects
            // might pass an officer ID that is different than the logged on user.
            officerId = commandLine.OfficerID;

            // The subgroup description is turned into a CalendarEntryFireSubGroups value. A
            // subgroup not listed below leaves the directory empty, so no command is built.
            switch (Zalvero.Business.Calendar.EnumManager.GetEnumFromDescription(default(CalendarEntryFireSubGroups), EntrySubGroup))
            {
                case CalendarEntryFireSubGroups.MDREcord: //MDRecord
                case CalendarEntryFireSubGroups.FireCallFollowUp: //Also MDRecord
                    if (commandLine.AccessMode == "2")
                    {
                        strCommand = "FEntry.exe";
                    }
                    else
                    {
                        strCommand = "FMSshell.exe";
                        commandLine.CmdOption = "RPT";
                    }
                    // Record entries replace the truncated number with the case number taken from
                    // the full ItemID.
                    commandLine.ControlNumber = UniqueIdHelper.GetCaseFromUniqueIncident(ItemID);
                    strDirectory = commandLine.FirePath;
                    commandLine.ControlType = "15";
                    break;
                case CalendarEntryFireSubGroups.Inspections: //Inspections
                case CalendarEntryFireSubGroups.TrackInspections: //TrackInspection
                    strCommand = "Inspect.exe";
                    strDirectory = commandLine.FirePath;
                    commandLine.ControlType = "40";
                    break;
                case CalendarEntryFireSubGroups.Permit22: //Permit-22 follow ups
                    // The permit helper fills the title and application type through ref
                    // arguments; they become the control number and its extension.
                    UniqueIdHelper.GetPermitActivityAttributes(ItemID, ref strTitle, ref applicationType);
                    commandLine.ControlNumberExt = applicationType;
                    commandLine.ControlNumber = strTitle;
                    strCommand = "Inspect.exe";
                    strDirectory = commandLine.FirePath;
                    commandLine.ControlType = "36";
                    break;
                case CalendarEntryFireSubGroups.Corrections: //Correction follow ups                    
                    strCommand = "Inspect.exe";
                    strDirectory = commandLine.FirePath;
                    commandLine.ControlType = "36";
                    break;
                case CalendarEntryFireSubGroups.BuildingPlans: //PreFire Plans
                case CalendarEntryFireSubGroups.ContractorPermit: //Contractor Permits
                    strCommand = "Inspect.exe";
                    strDirectory = commandLine.FirePath;
                    commandLine.ControlType = "36";
                    break;
                case CalendarEntryFireSubGroups.Court: //Court
                    strCommand = "Inspect.exe";
                    strDirectory = commandLine.FirePath;
                    commandLine.ControlType = "37";
                    break;
                case CalendarEntryFireSubGroups.Events: //Events
                    strCommand = "Inspect.exe";
                    strDirectory = commandLine.FirePath;
                    commandLine.ControlType = "38";
                    break;
                case CalendarEntryFireSubGroups.Conferences: //Conferences
                    strCommand = "Fire.exe";
                    strDirectory = commandLine.FirePath;
                    commandLine.ControlType = "24";
                    break;
                case CalendarEntryFireSubGroups.District: //District
                    strCommand = "Fire.exe";
                    strDirectory = commandLine.FirePath;
                    commandLine.ControlType = "55";
                    // The characters after the first 20 become the option, so a 26-character
                    // ItemID passes its last 6 characters; an ID of 20 or fewer characters passes
                    // an empty option.
                    commandLine.CmdOption = ItemID.Length > 20 ? ItemID.Substring(20) : "";
                    break;
                case CalendarEntryFireSubGroups.Training: //Training
                case CalendarEntryFireSubGroups.TrainingDrill: //Training/Drill
                case CalendarEntryFireSubGroups.Classes: //Classes
                case CalendarEntryFireSubGroups.ClassesDrills: //Classes Drills
                case CalendarEntryFireSubGroups.UnitMeetings: //Unit Meetings
                case CalendarEntryFireSubGroups.UnitMeetingsDrills: //Unit Meetings/Drills
                    strCommand = "Fire.exe";
                    strDirectory = commandLine.FirePath;
                    commandLine.ControlType = "56";
                    // For the training, class and meeting groups, the title and subtitle taken
                    // from the ItemID become the control number and its extension.
                    UniqueIdHelper.GetEquipmentAttributes(ItemID, ref strTitle, ref strSubTitle);
                    commandLine.ControlNumberExt = strSubTitle;
                    commandLine.ControlNumber = strTitle;
                    break;
                case CalendarEntryFireSubGroups.MaintenanceRepairs: //Vehicle Maintenance and Repairs
                    strCommand = "Fire.exe";
                    strDirectory = commandLine.FirePath;
                    commandLine.ControlType = "57";
                    // Five ref values come back from the ItemID: title, subtitle, application
                    // type, the maintenance value and the squawk ID.
                    UniqueIdHelper.GetVehicleMaintenceAttributes(ItemID, ref strTitle, ref strSubTitle, ref applicationType, ref MaintenanceRepairs, ref strSquawkID);
                    commandLine.ControlNumber = strTitle;
                    // In edit mode the subtitle is passed as the extension, and the option is
                    // "TRACK" when the application type is "T" and "MAINT" otherwise.
                    if (commandLine.AccessMode == "2")
                    {
                        commandLine.ControlNumberExt = strSubTitle;
                        if (applicationType == "T")
                        {
                            commandLine.CmdOption = "TRACK";
                        }
                        else
                        {
                            // Repair View
                            commandLine.CmdOption = "MAINT";
                        }
                    }
                    else
                    { 
                       // Maintanence View
                        commandLine.CmdOption = string.Concat(MaintenanceRepairs, ":", strSquawkID);
                    }
                    break;
                case CalendarEntryFireSubGroups.VehiclePurchases: //Vehicle Purchases
                    strCommand = "Fire.exe";
                    strDirectory = commandLine.FirePath;
                    commandLine.ControlType = "57";
                    UniqueIdHelper.GetVehiclePurchaseAttributes(ItemID, ref strTitle, ref MaintenanceRepairs, ref strSquawkID);
                    // Edit mode passes "PURCHASE"; view mode passes the same colon-joined pair
                    // used for maintenance.
                    if (commandLine.AccessMode == "2")
                    {
                        //Entries/Edit
                        commandLine.CmdOption = "PURCHASE";
                    }
                    else
                    {
                        //Entries/View
                        commandLine.CmdOption = string.Concat(MaintenanceRepairs, ":", strSquawkID);
                    }
                    break;
                case CalendarEntryFireSubGroups.TrainingEvents:   //TrainingEvent
                    strCommand = "EMS.exe";
                    strDirectory = commandLine.EmsPath;
                    commandLine.ControlType = "16";
                    break;
                case CalendarEntryFireSubGroups.Dispatch:
                case CalendarEntryFireSubGroups.Test:
                    // Dispatch and test entries always open read-only: edit mode is changed to
                    // view before the command is built.
                    if (commandLine.AccessMode == "2")
                    {
                        commandLine.AccessMode = "3";
                    }
                    strCommand = "PL.exe";
                    strDirectory = commandLine.DispatchPath;
                    commandLine.ControlType = "39";
                    if (strTemp2 == string.Empty)
                    {
                        // The dispatch officer is looked up for the logged-on user and officer.
                        strTemp2 = GetDispatchOfficer(commandLine);
                    }

                    officerId = strTemp2;
                    // An empty lookup result falls back to the officer from the command line.
                    if (officerId == "")
                    {
                        officerId = commandLine.OfficerID;
                    }

                    break;
            }

            // Construct the reference to the executable, if one is indeed going to be launched.
            if (strDirectory.Trim() != "")
            {
                // The directory and executable are joined with no separator, so the stored path
                // must already end in one; a single space separates the executable from its
                // arguments.
                strChainPath = string.Concat(strDirectory, strCommand, " ");

                strChainPath += commandLine.GetVb6CommandLineBuffer(officerId);
            }

            return strChainPath;
        }

        /// <summary>
        /// A new ZalveroCalendar is created on every call.
        /// </summary>
        private static string GetDispatchOfficer(CommandLine commandLine)
        {
            ZalveroCalendar zalveroCalendar = new ZalveroCalendar(commandLine.AgencyCode, commandLine.InstallationConfig, commandLine.FirePath);
            return zalveroCalendar.GetDispatchOfficerId(commandLine.LogonID, commandLine.OfficerID);
        }

        /// <summary>
        /// Returns line LineNumber, counting from 1, of DISK.DAT in the given directory. A file
        /// shorter than that returns its last line, and a LineNumber of 0 or less returns "". The
        /// reader opens before the try block, so an error opening the file is not caught here.
        /// Errors while reading are swallowed and return whatever line was last read.
        /// </summary>
        public static string GetDiskDatLine(string DiskDatPath, int LineNumber)
        {
            StreamReader DiskData = new StreamReader(DiskDatPath + "\\DISK.DAT");
  
            string strLine = "";
  
            try{
              for (int i = 0; i < LineNumber; i++)
              {
                if (DiskData.Peek() != -1){
                    strLine = DiskData.ReadLine();
                }
              }
            }
            catch
            {
                    // Unable to Read From Disk.DAT!
            }
            finally {
                DiskData.Close();
            }
            return strLine;
        }
        /// <summary>
        /// Only the officer ID and agency code are marked as required; the other fields are copied
        /// as they are.
        /// </summary>
        public static UserCredential GetUserCredential(CommandLine commandLine)
        {
            UserCredential user = new UserCredential()
            {
                UserId = commandLine.OfficerID, // this is required
                UserAgency = commandLine.AgencyCode, // this is required
                UserFDID = commandLine.FDID,
                UserState = commandLine.State,
                UserJurisdiction = commandLine.Jurisdiction,
                InstallConfig = commandLine.InstallationConfig
            };
            return user;
        }
    }
}
