/*
 * Loads, saves and deletes the per-agency field operations record stored under the FOConfig
 * setting for module "MPS", keyed by module ID, agency ID and message server ID, and fills the
 * model with the lists a configuration screen needs. Each load builds a new model, copies the raw
 * setting string into its config buffer, then adds the console theme list and an agency list. When
 * multi-agency mode is off, the agency list is built from the FOConnect connector record, which
 * holds the police, fire and EMS agency IDs; when it is on, the list comes from the active rows of
 * the AGENCY data file. Save, delete and load catch their own exceptions, post them to the event
 * board as error traces, and return false or whatever model was built so far.
 */
using System;
using System.Collections.Generic;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.State.Generic.DataAccess.COMMON;
using QuaveVik.Zalvero.State.Generic.TraceListener.EventArgs;
using QuaveVik.Zalvero.State.Generic.WeakEvents;
using QuaveVik.Zalvero.State.Generic.WeakEvents.Interfaces;
using CommonUtils = QuaveVik.Zalvero.State.Generic.CommonUtils;

namespace QuaveVik.Zalvero.FieldOps.InterfaceHost.MVP.Services.ZALVERO
{
    public class FieldOpsAgencyConfigService : Interfaces.IFieldOpsAgencyConfigService, IEventBoardSubscriber
    {
        #region Properties

        /// <summary>
        /// Settings store behind every read, write and delete here; it is built once in the
        /// constructor from the utilities' starting path and shares this class's event board.
        /// </summary>
        private ZalveroSettings _zalveroSettings;
        private EventBoard _eventBoard;
        private bool _traceOn;

        private CommonUtils.COMMON.Utils _utils;

        /// <summary>
        /// Key of the agency record itself; SaveRecord, DeleteRecord and both LoadRecord overloads
        /// must use the same key or a saved record is not found again.
        /// </summary>
        private const string settingFOAgencyID = "FOConfig";

        /// <summary>
        /// Key of the connector record, read only to build the single-agency list and always looked
        /// up with an empty agency ID.
        /// </summary>
        private const string _settingFOConnectionID = "FOConnect";
        /// <summary>
        /// Agency key used by LoadRecord(string, string), so that overload always reads the
        /// all-agencies default record; the same text also starts the first entry of both agency
        /// lists.
        /// </summary>
        private const string defaultAgencyID = "<Default>";
        /// <summary>
        /// Row labels for the single-agency list: FOIDPolice is exactly ten characters and
        /// PadRight(10) leaves it as is, while FOIDFire and FOIDEMS gain two and three trailing
        /// spaces.
        /// </summary>
        private const string defaultPoliceID = "FOIDPolice";
        private const string defaultFireID = "FOIDFire";
        private const string defaultEMSID = "FOIDEMS";

        #endregion Properties

        #region Constructors

        /// <summary>
        /// Subscribes to the board before anything else so trace-on events reach this instance,
        /// then builds the settings store from the utilities' starting path.
        /// </summary>
        public FieldOpsAgencyConfigService(CommonUtils.COMMON.Utils utils, EventBoard eventBoard)
        {
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);
            _utils = utils;
            _zalveroSettings = new ZalveroSettings(_eventBoard, _utils.QuasaLin.StartingPath);
        }

        #endregion Constructors

        #region Public Methods

        /// <summary>
        /// Called for every event posted to the board; only TraceOnEventArgs are acted on and every
        /// other event type is ignored.
        /// </summary>
        public void EventBoard_EventPosted(object sender, System.EventArgs e)
        {
            if (e is TraceOnEventArgs)
            {
                OnTraceOn(sender, e as TraceOnEventArgs);
            }
        }

        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }

        /// <summary>
        /// Writes the model's raw config buffer under FOConfig for the selected agency; ModuleID
        /// and MessageServerID are trimmed first, and a null one throws NullReferenceException,
        /// which is caught and returned as false.
        /// </summary>
        public bool SaveRecord(MVP.Models.ZALVERO.FieldOpsAgencyConfigModel fieldOpsConfigModel)
        {
            bool success = false;
            try
            {
                // Argument order differs from GetSetting: here the buffer comes second, the flag
                // sixth and the message server ID last.
                success = _zalveroSettings.SaveSetting(settingFOAgencyID, fieldOpsConfigModel.FieldOpsConfig.tRecBuffer, "MPS",
                    fieldOpsConfigModel.ModuleID.Trim(), fieldOpsConfigModel.AgencyIDSelected, true, fieldOpsConfigModel.MessageServerID.Trim());
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("FieldOpsAgencyConfigService", "SaveRecord - Exception", e.ToString(), System.Diagnostics.TraceLevel.Error));
                success = false;
            }
            return success;
        }

        /// <summary>
        /// Removes the FOConfig record for the selected agency with the same trimmed key parts as
        /// SaveRecord; the starting true is always replaced by the call's result, or by false on an
        /// exception.
        /// </summary>
        public bool DeleteRecord(MVP.Models.ZALVERO.FieldOpsAgencyConfigModel fieldOpsConfigModel)
        {
            bool success = true;
            try
            {
                success = _zalveroSettings.DeleteSetting(settingFOAgencyID, fieldOpsConfigModel.FieldOpsConfig.tRecBuffer, "MPS",
                    fieldOpsConfigModel.ModuleID.Trim(), fieldOpsConfigModel.AgencyIDSelected, true, fieldOpsConfigModel.MessageServerID.Trim());
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("FieldOpsAgencyConfigService", "DeleteRecord - Exception", e.ToString(), System.Diagnostics.TraceLevel.Error));
                success = false;
            }
            return success;
        }

        /// <summary>
        /// Reads the all-agencies default record for the given message server and module;
        /// MessageServerID and ModuleID are put on the model only when a non-empty setting is
        /// found, so with no saved record the model comes back with an empty buffer and those two
        /// left unset.
        /// </summary>
        public MVP.Models.ZALVERO.FieldOpsAgencyConfigModel LoadRecord(string messageServerID, string moduleID)
        {
            MVP.Models.ZALVERO.FieldOpsAgencyConfigModel fieldOpsConfigModel = null;
            try
            {
                fieldOpsConfigModel = new MVP.Models.ZALVERO.FieldOpsAgencyConfigModel();
                fieldOpsConfigModel.FieldOpsConfig = new FieldOpsConfigString();
                string config = _zalveroSettings.GetSetting(settingFOAgencyID, "MPS", moduleID, defaultAgencyID, messageServerID, true);

                if (!string.IsNullOrEmpty(config))
                {
                    fieldOpsConfigModel.FieldOpsConfig.tRecBuffer = config;
                    fieldOpsConfigModel.MessageServerID = messageServerID;
                    fieldOpsConfigModel.ModuleID = moduleID;
                }
                // The theme list is fetched whether or not a record was found.
                fieldOpsConfigModel.ConsoleThemeList = _zalveroSettings.GetConsoleThemeList();
                // The agency list depends on mode: single-agency builds it from the connector
                // record, multi-agency from the AGENCY file with active agencies only.
                if (!_utils.QuasaLin.MultiAgencyIsActivated())
                {
                    fieldOpsConfigModel.AgencyList = GetSingleAgencyList(moduleID, messageServerID);
                }
                else
                {
                    fieldOpsConfigModel.AgencyList = GetAgencyList(true);
                }
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("FieldOpsAgencyConfigService", "LoadRecord - Exception", e.ToString(), System.Diagnostics.TraceLevel.Error));
            }
            // If an exception occurs after the model is created, the partly filled model is still
            // returned; null comes back only when creating the model itself fails.
            return fieldOpsConfigModel;
        }

        /// <summary>
        /// Reloads using the agency chosen in the incoming model, so changing the selected agency
        /// reads that agency's record; unlike the other overload, MessageServerID and ModuleID are
        /// copied from the input whether or not a record exists.
        /// </summary>
        public MVP.Models.ZALVERO.FieldOpsAgencyConfigModel LoadRecord(MVP.Models.ZALVERO.FieldOpsAgencyConfigModel fieldOpsConfigModel)
        {
            MVP.Models.ZALVERO.FieldOpsAgencyConfigModel returnedFieldOpsConfigModel = null;
            try
            {
                returnedFieldOpsConfigModel = new MVP.Models.ZALVERO.FieldOpsAgencyConfigModel();
                returnedFieldOpsConfigModel.FieldOpsConfig = new FieldOpsConfigString();

                string config = _zalveroSettings.GetSetting(settingFOAgencyID, "MPS", fieldOpsConfigModel.ModuleID,
                    fieldOpsConfigModel.AgencyIDSelected, fieldOpsConfigModel.MessageServerID, true);
                if (!string.IsNullOrEmpty(config))
                {
                    returnedFieldOpsConfigModel.FieldOpsConfig.tRecBuffer = config;
                }
                returnedFieldOpsConfigModel.MessageServerID = fieldOpsConfigModel.MessageServerID;
                returnedFieldOpsConfigModel.ModuleID = fieldOpsConfigModel.ModuleID;
                returnedFieldOpsConfigModel.ConsoleThemeList = _zalveroSettings.GetConsoleThemeList();
                if (!_utils.QuasaLin.MultiAgencyIsActivated())
                {
                    // The IDs are trimmed only for this connector lookup; the FOConfig read above
                    // used them as given.
                    returnedFieldOpsConfigModel.AgencyList = GetSingleAgencyList(fieldOpsConfigModel.ModuleID.Trim(), fieldOpsConfigModel.MessageServerID.Trim());
                }
                else
                {
                    returnedFieldOpsConfigModel.AgencyList = GetAgencyList(true);
                }
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("FieldOpsAgencyConfigService", "LoadRecord - Exception", e.ToString(), System.Diagnostics.TraceLevel.Error));
            }
            return returnedFieldOpsConfigModel;
        }

        /// <summary>
        /// Builds the single-agency list: the default row first, then one row for each police, fire
        /// or EMS agency ID held in the connector record, each ending with the department name;
        /// with no connector record only the default row is returned, and an exception keeps the
        /// rows added before it.
        /// </summary>
        private List<string> GetSingleAgencyList(string moduleID, string msgWksServerID)
        {
            List<string> agencyList = new List<string>();

            try
            {
                // Example: "<Default>" has nine characters, so it becomes "<Default> " followed by
                // " -", 25 spaces and "-All Agencies Default".
                agencyList.Add(defaultAgencyID.PadRight(10) + " -" + new string(' ', 25) + "-All Agencies Default");
                FieldOpsConnConfigString fieldOpsConfigModel = null;
                string config = _zalveroSettings.GetSetting(_settingFOConnectionID, "MPS", moduleID, "", msgWksServerID, true);
                if (!string.IsNullOrEmpty(config))
                {
                    fieldOpsConfigModel = new FieldOpsConnConfigString();
                    fieldOpsConfigModel.tRecBuffer = config;

                    if (!string.IsNullOrEmpty(fieldOpsConfigModel.PoliceAgencyID))
                    {
                        // Example: a police ID of "PD01" pads to 25 characters, giving
                        // "FOIDPolice-PD01" plus 21 spaces, then "-" and the trimmed department
                        // name; PadRight never shortens a longer ID.
                        agencyList.Add(defaultPoliceID.PadRight(10) + "-" + fieldOpsConfigModel.PoliceAgencyID.Trim().PadRight(25) + "-" + _utils.QuasaLin.Depart.DeptName.Trim());
                    }
                    if (!string.IsNullOrEmpty(fieldOpsConfigModel.FireAgencyID))
                    {
                        agencyList.Add(defaultFireID.PadRight(10) + "-" + fieldOpsConfigModel.FireAgencyID.Trim().PadRight(25) + "-" + _utils.QuasaLin.Depart.DeptName.Trim());
                    }
                    if (!string.IsNullOrEmpty(fieldOpsConfigModel.EMSAgencyID))
                    {
                        agencyList.Add(defaultEMSID.PadRight(10) + "-" + fieldOpsConfigModel.EMSAgencyID.Trim().PadRight(25) + "-" + _utils.QuasaLin.Depart.DeptName.Trim());
                    }
                }
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("FieldOpsAgencyConfigService", "GetSingleAgencyList - Exception", e.ToString(), System.Diagnostics.TraceLevel.Error));
            }
            return agencyList;
        }

        /// <summary>
        /// Builds the multi-agency list from the AGENCY data file: a fixed default row, then one
        /// row per agency with a non-empty FieldOpsID, formatted as the code padded to 10, "-", the
        /// FieldOpsID padded to 25, "-" and the description; with activeOnly true only rows whose
        /// AorI is "A" pass, with false every row does.
        /// </summary>
        private List<string> GetAgencyList(bool activeOnly)
        {
            List<string> agencyList = new List<string>();

            try
            {
                agencyList.Add("<Default> --All Agencies Default");

                // The using block disposes the data access object even if reading throws; the
                // explicit close and the record disposal below run only on the normal path.
                using (AgencyDALC _dalcAgency = new AgencyDALC(_utils.QuasaLin.DataFilePath("AGENCY"), " ", true, BtrFileMode.Normal, -1, " "))
                {
                    Agency agency = new Agency();
                    agency.AutoTrimFields = true;
                    agency.tClearRec();
                    List<Agency> agencyRecList = _dalcAgency.GetList(agency, -1);
                    foreach (Agency ag in agencyRecList)
                    {
                        if ((ag.AorI == "A" && activeOnly == true) || activeOnly == false)
                        {
                            if (!string.IsNullOrEmpty(ag.FieldOpsID))
                            {
                                agencyList.Add(ag.AgencyCode.PadRight(10) + "-" + ag.FieldOpsID.PadRight(25) + "-" + ag.Desc);
                            }
                        }
                    }

                    if (_dalcAgency.FileIsOpen)
                    {
                        _dalcAgency.CloseFile();
                    }
                    if (agency != null)
                    {
                        agency.Dispose();
                        agency = null;
                    }
                }
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("FieldOpsAgencyConfigService", "GetAgencyList - Exception", e.ToString(), System.Diagnostics.TraceLevel.Error));
            }
            return agencyList;
        }
        #endregion Public Methods
    }
}
