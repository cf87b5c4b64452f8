/*
 * Reads and writes cross-agency ID definitions in the XAIDDEF table for a hub or hub-to-hub
 * workstation. LoadRecord reads the workstation's hub ID setting and picks the first active
 * XAIDDEF row whose originating switch ID matches it. It fills the model with that row plus two
 * lookup dictionaries from XAgencyIDDefinitions. SaveRecord writes the model back only after a
 * login event has supplied a personnel ID, then refreshes the same dictionaries. Errors are posted
 * to the event board as Error traces, so callers get a result back rather than an exception.
 */
using System;
using System.Collections.Generic;

using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Messaging.Common.DataAccess.COMMON;
using QuaveVik.Zalvero.MobileDevice.Messages;
using QuaveVik.Zalvero.Messaging.Common.Utils.COMMON;
using QuaveVik.Zalvero.Messaging.Common.WeakEvents;
using QuaveVik.Zalvero.Messaging.Common.WeakEvents.Interfaces;
using QuaveVik.Zalvero.Messaging.Common.TraceLog.EventArgs;
using QuaveVik.Zalvero.Messaging.Brokers.Business.ZALVERO;
using QuaveVik.Zalvero.Messaging.Brokers.Business.ZALVERO.Helpers;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MANAGERS;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MANAGERS.EventArgs;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.SERVICES.ZALVERO.INTERFACES;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.MODELS.ZALVERO;

namespace QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.SERVICES.ZALVERO
{
    public class XAgencyCodeService : IAgencyCodeService, IEventBoardSubscriber
    {
        private ZalveroSettings _zalveroSettings;
        private string _personnelID = string.Empty;
        private EventBoard _eventBoard;
        private bool _traceOn = false;
        /// <summary>
        /// _personnelID and _isLoggedIn are written only by OnLoginEvent, and together they gate
        /// SaveRecord.
        /// </summary>
        private bool _isLoggedIn;
        private Utils _utils;
        private XAgencyIDDefinitions _agencyIDDefs;
        private ZalveroInterfaceSettingsStruct _zalveroInterfaceSettingsStruct;

        public XAgencyCodeService(Utils utils, EventBoard eventBoard, ZalveroInterfaceSettingsStruct zalveroInterfaceSettingsStruct)
        {
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);

            _utils = utils;
            _zalveroSettings = new ZalveroSettings(_eventBoard, _utils.QuasaLin.StartingPath);
            // Source of both the agency and hub dictionaries, built once over the shared QuasaLin.
            _agencyIDDefs = new XAgencyIDDefinitions(_utils.QuasaLin);

            _zalveroInterfaceSettingsStruct = zalveroInterfaceSettingsStruct;

        }

        /// <summary>
        /// LoadAgencyIDs catches its own errors and then returns an empty dictionary. A null from
        /// GetTableList would pass through unchanged.
        /// </summary>
        public SortedDictionary<string, CrossAgencyCodes> RefreshAgencyIDs()
        {
            SortedDictionary<string, CrossAgencyCodes> oAgencyCodeList = new SortedDictionary<string, CrossAgencyCodes>();
            try
            {
                oAgencyCodeList = this.LoadAgencyIDs();
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("AgencyCodeService", "RefreshAgencyIDs - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }

            return oAgencyCodeList;
        }

        /// <summary>
        /// The agency and hub lists come from the same GetTableList call and differ only in its
        /// last argument: false here, true in LoadHubIDs.
        /// </summary>
        private SortedDictionary<string, CrossAgencyCodes> LoadAgencyIDs()
        {
            SortedDictionary<string, CrossAgencyCodes> oAgencyCodeList = new SortedDictionary<string, CrossAgencyCodes>();
            try
            {
                oAgencyCodeList = _agencyIDDefs.GetTableList(string.Empty, false, true, true, false);
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("AgencyCodeService", "LoadAgencyIDs - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }

            return oAgencyCodeList;
        }

        private SortedDictionary<string, CrossAgencyCodes> LoadHubIDs()
        {
            SortedDictionary<string, CrossAgencyCodes> oAgencyCodeList = new SortedDictionary<string, CrossAgencyCodes>();
            try
            {
                oAgencyCodeList = _agencyIDDefs.GetTableList(string.Empty, false, true, true, true);
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("AgencyCodeService", "LoadHubIDs - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }

            return oAgencyCodeList;
        }


        public SortedDictionary<string, CrossAgencyCodes> RefreshHubIDs()
        {
            SortedDictionary<string, CrossAgencyCodes> oAgencyCodeList = new SortedDictionary<string, CrossAgencyCodes>();
            try
            {
                oAgencyCodeList = this.LoadHubIDs();
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("AgencyCodeService", "RefreshHubIDs - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }

            return oAgencyCodeList;
        }

        /// <summary>
        /// The same model object comes back whether the save succeeds, fails, throws or is refused
        /// for lack of login. Only a successful InsertOrUpdate replaces its two dictionaries, so
        /// the return value alone does not tell the outcomes apart.
        /// </summary>
        public XAgencyCodeModel SaveRecord(XAgencyCodeModel model)
        {
            XAgencyCodeModel oModel = null;
            // Nothing is written unless a login event set IsLoggedIn and supplied a non-empty
            // personnel ID.
            if (!_isLoggedIn || string.IsNullOrEmpty(_personnelID))
            {
                oModel = model;
                return oModel;
            }
            
            
            try
            {
                using (XAIDDefDALC oXAIDDefDALC = new XAIDDefDALC(_utils.QuasaLin.FullDB("XAIDDEF", true), " "))
                {
                    XAIDDef oXAIDDef = new XAIDDef();
                    oXAIDDef.tClearRec();

                    oXAIDDef.XAID = model.AgencyCodeSelected;
                    short sortOrder = 0;
                    // The record is read by XAID first, so fields not set below can come from an
                    // existing row before InsertOrUpdate.
                    oXAIDDefDALC.Get(ref oXAIDDef, sortOrder);

                    // Null texts become empty strings, and the flags map to A/I and Y/N, the codes
                    // LoadRecord reads back.
                    oXAIDDef.XAID = (string.IsNullOrEmpty(model.AgencyCodeSelected) ? "" : model.AgencyCodeSelected);
                    oXAIDDef.XAIDDesc = (string.IsNullOrEmpty(model.AgencyDescription) ? "" : model.AgencyDescription);
                    oXAIDDef.OrigSwitchID = (string.IsNullOrEmpty(model.OriginatingHubAgencyIDSelected) ? "" : model.OriginatingHubAgencyIDSelected);

                    if (model.Active)
                        oXAIDDef.ActiveAI = "A";
                    else
                        oXAIDDef.ActiveAI = "I";

                    if (model.NWAgency)
                        oXAIDDef.ThirdPartyXAYN = "Y";
                    else
                        oXAIDDef.ThirdPartyXAYN = "N";

                    // The modified stamps use the local clock and the personnel ID from the last
                    // login event.
                    oXAIDDef.ModifiedDate = DateTimeHelper.ConvertToZalveroDate(DateTime.Now);
                    oXAIDDef.ModifiedTime = DateTimeHelper.ConvertToZalveroTime(DateTime.Now);
                    oXAIDDef.ModifiedID = _personnelID;

                    // On a failed write the model keeps its previous dictionaries.
                    if (oXAIDDefDALC.InsertOrUpdate(oXAIDDef))
                    {
                        model.AgencyCode = this.LoadAgencyIDs();
                        model.OriginatingHubAgencyID = this.LoadHubIDs();
                    }
                    oXAIDDefDALC.Dispose();
                }
            
                return model;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("AgencyCodeService", "SaveRecord - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
                oModel = model;
            }

            return oModel;
        }


        public XAgencyCodeModel LoadRecord()
        {
            XAgencyCodeModel oModel = new XAgencyCodeModel();

            string sWantedMsgServerID = string.Empty;
            // Hub2Hub takes precedence when both flags are set. With neither set, the server ID
            // stays empty and the setting lookup still runs.
            if (_zalveroInterfaceSettingsStruct.WorkStationIsHub2Hub)
            {
                sWantedMsgServerID = _zalveroInterfaceSettingsStruct.ZalveroGlobalConstants.cSettingHub2HubID;
            }
            else if (_zalveroInterfaceSettingsStruct.WorkStationIsHub)
            {
                sWantedMsgServerID = _zalveroInterfaceSettingsStruct.ZalveroGlobalConstants.cSettingHubID;
            }

            const string sSetttingSystem = "MSG";
            const string sSetttingUserID = "#AGENCY";
            const string sSetttingSettingID = "";

            try
            {
                XAIDDef oXAIDDef = null;
                string temp_XAID = new DBHelper(_utils.QuasaLin).GetSetting(sWantedMsgServerID, sSetttingSystem, sSetttingUserID, sSetttingSettingID,_zalveroInterfaceSettingsStruct.HubMsgServerID, true); // Read as the hub ID screen saves it: a blank agency code (ZalveroSettings would read the department agency).
                
                // An empty setting skips the search, leaving the selection fields at their
                // defaults; the dictionaries are still loaded.
                if (!string.IsNullOrEmpty(temp_XAID))
                {
                    using (XAIDDefDALC oXAIDDefDALC = new XAIDDefDALC(_utils.QuasaLin.FullDB("XAIDDEF", true), " "))
                    {
                        XAIDDef oXAIDTemp = new XAIDDef();
                        List<XAIDDef> list = oXAIDDefDALC.GetList(oXAIDTemp, -1);
                        if (list != null)
                        {
                            if (list.Count > 0)
                            {
                                foreach (XAIDDef item in list)
                                {
                                    if (string.IsNullOrEmpty(sSetttingSettingID))
                                    {
                                        // Takes the first row, in GetList order, whose trimmed
                                        // OrigSwitchID equals the setting value as read
                                        // (untrimmed) and whose trimmed ActiveAI is A. For
                                        // example, with setting "H01", rows (X1, "H01 ", I) and
                                        // (X2, "H01", A) select X2.
                                        if (item.OrigSwitchID.Trim() == temp_XAID && item.ActiveAI.Trim() == "A")
                                        {
                                            oXAIDDef = item;
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        if (item.XAID.Trim() == sSetttingSettingID)
                                        {
                                            oXAIDDef = item;
                                            break;
                                        }
                                    }
                                }
                                
                                if (oXAIDDef != null)
                                {
                                    oModel.AgencyCodeSelected = oXAIDDef.XAID.Trim();
                                    oModel.OriginatingHubAgencyIDSelected = oXAIDDef.OrigSwitchID.Trim();
                                    oModel.AgencyDescription = oXAIDDef.XAIDDesc.Trim();
                                    // Active is true only when ActiveAI is exactly A untrimmed,
                                    // and NWAgency only for an exact Y.
                                    if (oXAIDDef.ActiveAI == "A")
                                        oModel.Active = true;
                                    else
                                        oModel.Active = false;
                                    if (oXAIDDef.ThirdPartyXAYN == "Y")
                                        oModel.NWAgency = true;
                                    else
                                        oModel.NWAgency = false;

                                }
                            }
                        }
                    }
                }

                // Both dictionaries load whether or not a row matched; a null result leaves the
                // model's default in place.
                SortedDictionary<string, CrossAgencyCodes> oAgencyCodeList = LoadAgencyIDs();
                if (oAgencyCodeList != null)
                {
                    oModel.AgencyCode = oAgencyCodeList;
                }

                SortedDictionary<string, CrossAgencyCodes> oAgencyCodeList2 = LoadHubIDs();
                if (oAgencyCodeList2 != null)
                {
                    oModel.OriginatingHubAgencyID = oAgencyCodeList2;
                }
                
            }
            catch (Exception ex)
            {
                // After an exception the partly filled model is still returned, never null.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("AgencyCodeService", "LoadRecord - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }

            return oModel;
        }


        /// <summary>
        /// Trace-on and hub-to-hub login events are handled; any other event type is ignored.
        /// </summary>
        public void EventBoard_EventPosted(object sender, EventArgs e)
        {
            if (e is TraceOnEventArgs)
                this.OnTraceOn(sender, (TraceOnEventArgs)e);
            else if (e is Hub2HubLoginEventArgs)
                this.OnLoginEvent(sender, (Hub2HubLoginEventArgs)e);
        }

        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }

        protected void OnLoginEvent(object sender, Hub2HubLoginEventArgs e)
        {
            _personnelID = e.PersonnelID;
            _isLoggedIn = e.IsLoggedIn;
        }
    }
}
