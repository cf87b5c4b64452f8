/*
 * Reads and saves the hub agency designation that identifies this workstation for a selected
 * message server, and proposes a default designation when none exists. The service registers with
 * the event board and keeps the latest login state from Hub2HubLoginEventArgs, and SaveRecord
 * writes nothing unless that state shows a logged-in user with a personnel ID. A save stores the
 * designation as a "MSG"/"#AGENCY" setting scoped to the message server, then inserts or updates a
 * matching XAIDDEF record. LoadRecord reads the same setting back, choosing the key by workstation
 * role, and also fills the server list and the known designation of every server.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text.RegularExpressions;

using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;


using QuaveVik.Zalvero.Messaging.Brokers.Business.ZALVERO;
using QuaveVik.Zalvero.Messaging.Brokers.Business.ZALVERO.Helpers;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MANAGERS.EventArgs;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.MODELS.ZALVERO;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.SERVICES.ZALVERO.INTERFACES;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.VIEWS.ZALVERO.INTERFACES;
using QuaveVik.Zalvero.Messaging.Common.DataAccess;
using QuaveVik.Zalvero.Messaging.Common.DataAccess.COMMON;
using QuaveVik.Zalvero.Messaging.Common.DataAccess.COMMON.Helpers;
using QuaveVik.Zalvero.Messaging.Common.TraceLog.EventArgs;
using QuaveVik.Zalvero.Messaging.Common.Utils.COMMON;
using QuaveVik.Zalvero.Messaging.Common.WeakEvents;
using QuaveVik.Zalvero.Messaging.Common.WeakEvents.Interfaces;



namespace QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.SERVICES.ZALVERO
{
    /// <summary>
    /// Registered as an event board subscriber, so its login and trace fields change whenever
    /// matching events are posted, independent of calls to the service methods.
    /// </summary>
    public class XAgencyHubIDService : IXAgencyHubIDService, IEventBoardSubscriber
    {
        private ZalveroSettings _zalveroSettings;
        private EventBoard _eventBoard;
        /// <summary>
        /// Set from TraceOnEventArgs posted on the event board.
        /// </summary>
        private bool _traceOn;
        /// <summary>
        /// Both login fields start empty or false, so SaveRecord returns the model unchanged until
        /// a login event has been received.
        /// </summary>
        private bool _isLoggedIn;
        private string _personnelID = string.Empty;
        private Utils _utils;
        /// <summary>
        /// Supplies the workstation role flags, the default hub message server ID and the setting
        /// key constants used to read and write the designation.
        /// </summary>
        private ZalveroInterfaceSettingsStruct _zalveroInterfaceSettingsStruct;
        private ZalveroInterfaceSettings _zalveroInterfaceSettings;


        /// <summary>
        /// Registers with the event board first, so login and trace events are routed to this
        /// instance from construction on.
        /// </summary>
        public XAgencyHubIDService(Utils utils, EventBoard eventBoard, ZalveroInterfaceSettingsStruct zalveroInterfaceSettingsStruct)
        {
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);

            _utils = utils;
            _zalveroSettings = new ZalveroSettings(_eventBoard, _utils.QuasaLin.StartingPath);
            _zalveroInterfaceSettingsStruct = zalveroInterfaceSettingsStruct;
            _zalveroInterfaceSettings = new ZalveroInterfaceSettings(_utils, _eventBoard);
        }
        #region IEventBoardSubscriber Members

        /// <summary>
        /// Dispatches on the runtime type of the event arguments; any other event type is ignored.
        /// </summary>
        public void EventBoard_EventPosted(object sender, System.EventArgs e)
        {
            if (e is TraceOnEventArgs)
            {
                OnTraceOn(sender, (TraceOnEventArgs) e);
            }
            else if (e is Hub2HubLoginEventArgs)
            {
                OnLoginEvent(sender, (Hub2HubLoginEventArgs) e);
            }
        }
        #endregion

        #region Event Threads
        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }
        /// <summary>
        /// Each login event overwrites both values, so a later event with IsLoggedIn false stops
        /// SaveRecord from writing again.
        /// </summary>
        protected void OnLoginEvent(object sender, Hub2HubLoginEventArgs e)
        {
            _personnelID = e.PersonnelID;
            _isLoggedIn = e.IsLoggedIn;
        }

        #endregion



        #region IXAgencyHubIDService Members

        /// <summary>
        /// Each entry is a string array; GetDesignations reads element 1 of each entry as the
        /// message server ID.
        /// </summary>
        public List<string[]> GetMsgSvrHubIDList()
        {
            return MsgServerIDList.GetMsgSvrIDList(true, _zalveroInterfaceSettingsStruct, _utils);
        }
        /// <summary>
        /// Returns the input model when not logged in or when an exception is traced, the model
        /// with a refreshed server list when the XAIDDEF write succeeds, and null when
        /// InsertOrUpdate returns false.
        /// </summary>
        public XAgencyHubIDModel SaveRecord(XAgencyHubIDModel model)
        {
            XAgencyHubIDModel retVal = null;
            if (_isLoggedIn && !string.IsNullOrEmpty(_personnelID))
            {
                string setToDefault = string.Empty;
                string settingType = "MSG";
                string settingGroup = "#AGENCY";
                string settingKey = string.Empty;
                // Hub-to-hub is tested first, so it wins when both role flags are set; LoadRecord
                // uses the same order so it reads back the key written here.
                if (_zalveroInterfaceSettingsStruct.WorkStationIsHub2Hub)
                {
                    settingKey = _zalveroInterfaceSettingsStruct.ZalveroGlobalConstants.cSettingHub2HubID;
                }
                else if (_zalveroInterfaceSettingsStruct.WorkStationIsHub)
                {
                    settingKey = _zalveroInterfaceSettingsStruct.ZalveroGlobalConstants.cSettingHubID;
                }

                try
                {
                    DBHelper mySettings = new DBHelper(_utils.QuasaLin, _personnelID);
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs(@"XAgencyHubIDService",
                                         @"SaveRecord",
                                         @"SettingID-" + settingKey + @" HubID-" + model.HubDesignation + @" MsgSvrID-" + model.MessageServerIDSelected,
                                         TraceLevel.Error));

                    // Stores HubDesignation under the role key, scoped to MessageServerIDSelected,
                    // the same scope LoadRecord passes to GetSetting.
                    mySettings.SaveSetting(settingKey, model.HubDesignation, settingType, settingGroup, setToDefault, true, model.MessageServerIDSelected);


                    // After the setting is saved, an XAIDDEF record keyed by the designation is
                    // created or updated; if this step throws, the setting written above remains.
                    using (XAIDDefDALC xAIDDefDALC = new XAIDDefDALC(_utils.QuasaLin.FullDB("XAIDDEF", true, false, ""), @" ", true, BtrFileMode.zalveroAutoUnlockMode, -1, @" "))
                    {
                        XAIDDef xAIDDef = new XAIDDef();
                        xAIDDef.tClearRec();
                        xAIDDef.XAID = model.HubDesignation;
                        // For example, server "MS1" gives the description "Default Hub Agency for
                        // MS1".
                        xAIDDef.XAIDDesc = @"Default Hub Agency for " + model.MessageServerIDSelected;
                        xAIDDef.OrigSwitchID = model.HubDesignation;
                        // "A" marks the record active, the same flag value the region code filters
                        // on.
                        xAIDDef.ActiveAI = @"A";
                        short opBits = 0;
                        if (xAIDDefDALC.InsertOrUpdate(xAIDDef, opBits))
                        {
                            retVal = model;
                            // The server list is refreshed only on a successful write.
                            retVal.MessageServerID = GetMsgSvrHubIDList();
                        }
                        xAIDDefDALC.Dispose();
                        xAIDDef = null;
                    }

                }
                catch (Exception e)
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs(@"XAgencyHubIDService",
                                                                        @"SaveRecord - Exception - Using XAIDDEF.ZUR",
                                                                        e.ToString(),
                                                                        TraceLevel.Error));
                    // The exception is traced and the model handed in is returned as is, the same
                    // result as the not-logged-in case.
                    retVal = model;
                }
            }
            else
            {
                retVal = model;
            }
            return retVal;
        }

        /// <summary>
        /// Builds a proposed designation without saving it: hub and hub-to-hub workstations get a
        /// role prefix, the server ID and a short department name, and other workstations get the
        /// routing agency. For example, hub, server "MS1" and department "Springfield Police
        /// Department" give "HUB_MS1_Springfield".
        /// </summary>
        public XAgencyHubIDModel LoadRecordDefaults(string msgServerID)
        {
            string agencyName = string.Empty;
            string newCode = string.Empty;
            XAgencyHubIDModel model = new XAgencyHubIDModel();
            agencyName = _utils.QuasaLin.Depart.DeptName.Trim();
            // Both searches are case-insensitive and find the first occurrence; POLICE is tested
            // before SHERIFF below.
            Match matchOne = Regex.Match(agencyName, "POLICE", RegexOptions.IgnoreCase);
            Match matchTwo = Regex.Match(agencyName, "SHERIFF", RegexOptions.IgnoreCase);

            if (_zalveroInterfaceSettingsStruct.WorkStationIsHub || _zalveroInterfaceSettingsStruct.WorkStationIsHub2Hub)
            {
                if (_zalveroInterfaceSettingsStruct.WorkStationIsHub)
                {
                    newCode = "HUB_" + msgServerID + "_";
                }
                else
                {
                    newCode = "HUB2HUB_" + msgServerID + "_";
                }
                if (!(string.IsNullOrEmpty(agencyName)))
                {
                    if (matchOne.Success)
                    {
                        // Keeps the text before the word, so "Police Department" appends nothing
                        // and leaves "HUB_MS1_".
                        newCode += agencyName.Substring(0, matchOne.Index).Trim();
                    }
                    else if (matchTwo.Success)
                    {
                        newCode += agencyName.Substring(0, matchTwo.Index).Trim();
                    }
                    else
                        if (agencyName.ToUpper() == @"ANY DEPARTMENT")
                        {
                            newCode += "ZALVERO";
                        }
                }
                else
                {
                    newCode += "ZALVERO";
                }
            }
            else
            { 
                // Workstations that are neither hub nor hub-to-hub ignore msgServerID and the
                // department name.
                newCode = _zalveroInterfaceSettings.GetRoutingAgency().Trim();
            }
            // Capped at 20 characters: hub-to-hub, "MS1" and "Springfield" give 23 characters, cut
            // to "HUB2HUB_MS1_Springfi".
            if (newCode.Length > 20)
            {
                newCode = newCode.Remove(20);
            }
            model.HubDesignation = newCode;
            return model;
        }

        
        /// <summary>
        /// An empty argument falls back to the configured hub message server ID; if that is also
        /// empty, a blank model is returned. Exceptions are traced and whatever was filled before
        /// them is returned.
        /// </summary>
        public XAgencyHubIDModel LoadRecord(string hubMsgServerID)
        {
            XAgencyHubIDModel model = new XAgencyHubIDModel();
            try
            {
                if (string.IsNullOrEmpty(hubMsgServerID))
                {
                    hubMsgServerID = _zalveroInterfaceSettingsStruct.HubMsgServerID;
                }
                DBHelper myDal = new DBHelper(_utils.QuasaLin);
                if (!(string.IsNullOrEmpty(hubMsgServerID)))
                {
                    string settingType = "MSG";
                    string settingGroup = "#AGENCY";
                    string settingKey = string.Empty;
                    string defaultValue = string.Empty;
                    if (_zalveroInterfaceSettingsStruct.WorkStationIsHub2Hub)
                    {
                        settingKey = _zalveroInterfaceSettingsStruct.ZalveroGlobalConstants.cSettingHub2HubID;
                    }
                    else if (_zalveroInterfaceSettingsStruct.WorkStationIsHub)
                    {
                        settingKey = _zalveroInterfaceSettingsStruct.ZalveroGlobalConstants.cSettingHubID;
                    }
                    // Returns the empty default when no setting exists for this server, leaving
                    // HubDesignation empty.
                    string hubAgencyID = myDal.GetSetting(settingKey, settingType, settingGroup, defaultValue, hubMsgServerID, true);
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs(@"XAgencyHubIDService",
                                                                        @"LoadRecord",
                                                                        @"SettingID-" + settingKey + @" HubID-" + hubAgencyID + @" MsgSvrID-" + hubMsgServerID,
                                                                        TraceLevel.Error));
                    model.MessageServerIDSelected = hubMsgServerID;
                    model.HubDesignation = hubAgencyID;
                    model.MessageServerID = GetMsgSvrHubIDList();
                    model.HubDesignations = GetDesignations(model.MessageServerID);
                }
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs(@"XAgencyHubIDService", @"LoadRecord - Exception", e.ToString(), TraceLevel.Error));
            }
            return model;
        }
        /// <summary>
        /// Pairs each listed message server ID with its trimmed hub agency setting, skipping
        /// servers with none. The hub setting key is used for every server, whatever the
        /// workstation role. An exception stops the loop and the pairs collected so far are
        /// returned.
        /// </summary>
        private List<string[]> GetDesignations(List<string[]> hubList)
        {
            List<string[]> answer = new List<string[]>();
            DBHelper myDal = new DBHelper(_utils.QuasaLin);
            try
            {
                foreach (string[] srings in hubList)
                {
                    // Element 1 of each server list entry holds the message server ID.
                    string msgServerID = srings[1];
                    string hubAgencyID = myDal.GetSetting(_zalveroInterfaceSettingsStruct.ZalveroGlobalConstants.cSettingHubID.Trim(), "MSG", "#AGENCY", "", msgServerID, true);
                    if (!string.IsNullOrEmpty(hubAgencyID))
                    {
                        // Each result entry is [message server ID, trimmed hub agency ID].
                        string[] temp = new string[] { msgServerID, hubAgencyID.Trim() };
                        answer.Add(temp);
                    }
                }
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs(@"XAgencyHubIDService", @"GetDesignations - Exception", e.ToString(), TraceLevel.Error));
            }
            return answer;
        }
        #endregion
    }
}
