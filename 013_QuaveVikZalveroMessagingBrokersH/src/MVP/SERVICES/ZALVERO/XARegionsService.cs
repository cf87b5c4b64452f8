/*
 * Loads and saves the cross-region record tied to this workstation's agency, together with the
 * region-code and hub-ID lists a screen offers for selection. LoadRecord resolves an agency ID
 * from settings, finds the first active XAREGDEF record whose originating ID matches it, and fills
 * an XARegionsModel plus both lists. SaveRecord writes the model's selection back into XAREGDEF
 * and returns the model with refreshed lists. Writes depend on login state that arrives through
 * the event board: OnLoginEvent stores the personnel ID and the login flag, and SaveRecord writes
 * nothing until both are set. Errors are posted as Error trace events rather than thrown.
 */
using System;
using System.Collections.Generic;

using QuaveVik.Zalvero.Messaging.Common.DataAccess.COMMON;
using QuaveVik.Zalvero.Messaging.Common.TraceLog.EventArgs;
using QuaveVik.Zalvero.Messaging.Common.Utils.COMMON;
using QuaveVik.Zalvero.Messaging.Common.WeakEvents;
using QuaveVik.Zalvero.Messaging.Common.WeakEvents.Interfaces;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.MODELS.ZALVERO;
using QuaveVik.Zalvero.Messaging.Brokers.Business.ZALVERO.Helpers;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.SERVICES.ZALVERO.INTERFACES;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Common;


namespace QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.SERVICES.ZALVERO
{
    /// <summary>
    /// Service to manage XARegionalCodes (XAREGDEF.BTR) Maintenance.
    /// Date Created: May 18, 2011
    /// </summary>
    public class XARegionsService : IXARegionsService, IEventBoardSubscriber
    {
        #region Private Fields

        private ZalveroSettings _zalveroSettings;
        private EventBoard _eventBoard;
        private bool _traceOn;
        private Utils _utils;
        /// <summary>
        /// Both definition readers are built from _utils.QuasaLin in the constructor; this one
        /// backs LoadHubIDs and the next one backs LoadRegionCodes.
        /// </summary>
        private XAgencyIDDefinitions _agencyIDDefs;
        private XAgencyRegionDefinitions _regDefs;
        /// <summary>
        /// The constructor replaces this initial value with its argument; its workstation flags
        /// choose the hub ID, and its HubMsgServerID is passed when LoadRecord reads the agency
        /// setting.
        /// </summary>
        private ZalveroInterfaceSettingsStruct _zalveroInterfaceSettingsStruct = new ZalveroInterfaceSettingsStruct();
        /// <summary>
        /// This field and _isLoggedIn are set only by OnLoginEvent; SaveRecord needs _isLoggedIn
        /// true and a non-empty ID, and the ID is stamped as ModifiedID on each record it writes.
        /// </summary>
        private string _personnelID = string.Empty;
        private bool _isLoggedIn;
        #endregion

        #region Constructor(s)

        public XARegionsService(Utils utils,
                                 EventBoard eventBoard,
                                 ZalveroInterfaceSettingsStruct zalveroInterfaceSettingsStruct)
        {
            //subscribe to the even board
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);

            _utils = utils;
            _zalveroSettings = new ZalveroSettings(_eventBoard, _utils.QuasaLin.StartingPath);
            _regDefs = new XAgencyRegionDefinitions(_utils.QuasaLin);
            _agencyIDDefs = new XAgencyIDDefinitions(_utils.QuasaLin);
            _zalveroInterfaceSettingsStruct = zalveroInterfaceSettingsStruct;
        }

        #endregion


        #region Public Service Layer
        /// <summary>
        /// Method to call to refresh the RegionCode
        /// </summary>
        /// <returns>SortedDictionary containing RegionCodes.</returns>
        /// Date Created: Feb 2, 2011
        public SortedDictionary<string, CrossRegionCodes> RefreshRegionCodes()
        {
            // Returns whatever LoadRegionCodes gives, which can be null if the underlying table
            // read returns null.
            SortedDictionary<string, CrossRegionCodes> regionCodes = new SortedDictionary<string, CrossRegionCodes>();
            try
            {
                regionCodes = this.LoadRegionCodes();
            }
            catch (Exception ex)
            {
                //post an event
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("XARegionsService", "RefreshRegionCodes - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
            return regionCodes;
        }

        /// <summary>
        /// Method to load a SortedDictionary from the DataAccess.
        /// </summary>
        /// <returns>SortedDictionary containing RegionCodes.</returns>
        /// Date Created: Feb 2, 2011
        private SortedDictionary<string, CrossRegionCodes> LoadRegionCodes()
        {
            // If GetTableList throws, the empty dictionary created here is returned; if it returns
            // null, null is passed on, which is why LoadRecord checks for null.
            SortedDictionary<string, CrossRegionCodes> regionCodes = new SortedDictionary<string, CrossRegionCodes>();
            try
            {
                regionCodes = _regDefs.GetTableList("", false, false);
            }
            catch (Exception ex)
            {
                //post an event
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("XARegionsService", "LoadRegionCodes - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
            return regionCodes;
        }

        /// <summary>
        /// Method to load a SortedDictionary from the DataAccess.
        /// </summary>
        /// <returns>SortedDictionary containing Hub IDs.</returns>
        /// Date Created: Feb 2, 2011
        private SortedDictionary<string, CrossAgencyCodes> LoadHubIDs()
        {
            SortedDictionary<string, CrossAgencyCodes> hubCode = new SortedDictionary<string, CrossAgencyCodes>();
            try
            {
                // The same fallback rule applies as in LoadRegionCodes: an empty dictionary on
                // exception, otherwise the call's own result, including null.
                hubCode = _agencyIDDefs.GetTableList("", false, true, true, true);
            }
            catch (Exception ex)
            {
                //post an event
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("XARegionsService", "LoadHubIDs - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
            return hubCode;
        }

        /// <summary>
        /// Method to refresh the Hub IDs.
        /// </summary>
        /// <returns>SortedDictionary containing Hub IDs.</returns>
        /// Date Created: Feb 2, 2011
        public SortedDictionary<string, CrossAgencyCodes> RefreshHubIDs()
        {
            // This public entry for the hub-ID list adds no work beyond LoadHubIDs and its own
            // catch.
            SortedDictionary<string, CrossAgencyCodes> hubCode = new SortedDictionary<string, CrossAgencyCodes>();
            try
            {
                hubCode = this.LoadHubIDs();
            }
            catch (Exception ex)
            {
                //post an event
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("XARegionsService", "LoadHubIDs - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
            return hubCode;
        }


        /// <summary>
        /// Method to save XARegion record.
        /// </summary>
        /// <param name="model"></param>
        /// Date Created: May 18, 2011
        public XARegionsModel SaveRecord(XARegionsModel model)
        {
            XARegionsModel xaRegionModel = null;
            // Without a login event that carries IsLoggedIn true and a personnel ID, the model is
            // returned as passed, with nothing written and no lists reloaded.
            if (_isLoggedIn == false || string.IsNullOrEmpty(_personnelID))
            {
                xaRegionModel = model;
                return xaRegionModel;
            }
            else
            {
                try
                {
                    xaRegionModel = model;
                    // The file path comes from FullDB for XAREGDEF, and the using block disposes
                    // the data-access object after the write, including when an exception leaves
                    // the block.
                    using (XARegDefDALC xaregdefDalc = new XARegDefDALC(_utils.QuasaLin.FullDB("XAREGDEF", true), " ", true, BtrFileMode.bamNormal, -1, " "))
                    {
                        XARegDef xaRegDef = new XARegDef();
                        // The record is cleared, keyed by the selected region ID and passed by ref
                        // to Get, so any fields Get fills that are not overwritten below keep
                        // their stored values.
                        xaRegDef.tClearRec();
                        xaRegDef.XARegionID = model.RegionCodeSelected;
                        xaregdefDalc.Get(ref xaRegDef, 0);

                        // Null or empty model strings are stored as empty strings.
                        xaRegDef.XARegionID = (string.IsNullOrEmpty(model.RegionCodeSelected) ? string.Empty : model.RegionCodeSelected);
                        xaRegDef.XARegionDesc = (string.IsNullOrEmpty(model.RegionDescription) ? string.Empty : model.RegionDescription);
                        xaRegDef.OrigDefID = (string.IsNullOrEmpty(model.OriginatingHubAgencyIDSelected) ? string.Empty : model.OriginatingHubAgencyIDSelected);
                        // The Active flag is stored as "A" or "I", and LoadRecord only matches
                        // records whose trimmed flag is "A".
                        if (model.Active)
                        {
                            xaRegDef.ActiveAI = "A";
                        }
                        else
                        {
                            xaRegDef.ActiveAI = "I";
                        }
                        // The modification stamp uses the current local time and the logged-in
                        // personnel ID.
                        xaRegDef.ModifiedDate = Zalvero.Common.DateTimeHelper.ConvertToZalveroDate(DateTime.Now);
                        xaRegDef.ModifiedTime = Zalvero.Common.DateTimeHelper.ConvertToZalveroTime(DateTime.Now);
                        xaRegDef.ModifiedID = _personnelID;

                        Int16 recNum = 0;
                        xaregdefDalc.InsertOrUpdate(xaRegDef, recNum);
                    }
                }
                catch (Exception ex)
                {
                    //post an event
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("XARegionsService", "SaveRecord - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
                    // On failure the method returns null instead of the model and reloads no
                    // lists, so callers must handle a null result.
                    return null;
                }

                //pass back regions/hubs for refresh
                xaRegionModel.RegionCode = this.LoadRegionCodes();
                // The lists are reloaded after the save, so the caller gets the stored state to
                // refresh from.
                xaRegionModel.OriginatingHubAgencyID = this.LoadHubIDs();
            }
            return xaRegionModel;
        }

        /// <summary>
        /// Method to load XARegion record.
        /// </summary>
        /// <returns>XARegionsModel containing XARegion.</returns>
        /// Date Created: May 18, 2011
        public XARegionsModel LoadRecord()
        {
            XARegionsModel xaRegionModel = new XARegionsModel();
            XARegDef xaRegDef = null;

            String hubID = string.Empty;
            // Hub2Hub takes precedence when both flags are true; with neither set, the hub ID
            // stays empty and is still passed to GetSetting.
            if (_zalveroInterfaceSettingsStruct.WorkStationIsHub2Hub == true)
            {
                hubID = _zalveroInterfaceSettingsStruct.ZalveroGlobalConstants.cSettingHub2HubID;
            }
            else if (_zalveroInterfaceSettingsStruct.WorkStationIsHub == true)
            {
                hubID = _zalveroInterfaceSettingsStruct.ZalveroGlobalConstants.cSettingHubID;
            }

            // These fixed values, together with the hub ID and HubMsgServerID, select the setting
            // that holds this workstation's agency ID.
            string settingName = "MSG";
            string category = "#AGENCY";
            string sProcess = string.Empty;

            // An exception anywhere, including in the agency lookup, is logged and the partly
            // filled model is returned; if the failure comes before the list loads, the lists are
            // not set.
            try
            {
                //get agency id
                string agencyID = new DBHelper(_utils.QuasaLin).GetSetting(hubID, settingName, category, sProcess, _zalveroInterfaceSettingsStruct.HubMsgServerID, true);
                // With no agency ID, no record is searched and the model keeps its initial
                // selection and Active values, but both lists below are still loaded.
                if (string.IsNullOrEmpty(agencyID) == false)
                {
                    using (XARegDefDALC xaregdefDalc = new XARegDefDALC(_utils.QuasaLin.FullDB("XAREGDEF", true), " ", true, BtrFileMode.bamNormal, -1, " "))
                    {
                        XARegDef xaRegDefForList = new XARegDef();
                        // The whole table is read and then filtered in memory on OrigDefID and
                        // ActiveAI.
                        List<XARegDef> xaRegDefs = xaregdefDalc.GetList(xaRegDefForList, -1);
                        if (xaRegDefs != null)
                        {
                            // A null or empty table leaves Active at the model's initial value,
                            // unlike the no-match case below, which sets it true.
                            if (xaRegDefs.Count > 0)
                            {
                                foreach (XARegDef xaRegD in xaRegDefs)
                                {
                                    //look for the record + active
                                    if (xaRegD.OrigDefID.Trim() == agencyID && xaRegD.ActiveAI.Trim() == "A")
                                    {
                                        xaRegDef = xaRegD;
                                        break;
                                    }
                                }

                                // A found record fills the region ID, description and agency from
                                // trimmed values and sets Active true, since only active records
                                // can match.
                                if (xaRegDef != null)
                                {
                                    xaRegionModel.RegionCodeSelected = xaRegDef.XARegionID.Trim();
                                    xaRegionModel.RegionDescription = xaRegDef.XARegionDesc.Trim();
                                    xaRegionModel.OriginatingHubAgencyIDSelected = agencyID.Trim();
                                    xaRegionModel.Active = true;
                                }
                                else
                                {
                                    // never created => by default is activated
                                    xaRegionModel.Active = true;
                                }
                            }
                        }
                    }
                }
                //load load region code + hub id's
                SortedDictionary<string, CrossRegionCodes> regionCodes = this.LoadRegionCodes();
                // A null list is skipped, so the model keeps its own initial value for that
                // property.
                if (regionCodes != null)
                {
                    xaRegionModel.RegionCode = regionCodes;
                }

                SortedDictionary<string, CrossAgencyCodes> hubCode = this.LoadHubIDs();
                if (hubCode != null)
                {
                    xaRegionModel.OriginatingHubAgencyID = hubCode;
                }
            }
            catch (Exception ex)
            {
                //post an event
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("XARegionsService", "LoadRecord - Exception", ex.ToString(), System.Diagnostics.TraceLevel.Error));
            }
            return xaRegionModel;
        }

        #endregion

        #region IEventBoardSubscriber Members

        public void EventBoard_EventPosted(object sender, EventArgs e)
        {
            if (e is TraceOnEventArgs)
            {
                OnTraceOn(sender, (TraceOnEventArgs)e);
            }
            // This check runs independently of the trace test; a login event with IsLoggedIn false
            // makes later SaveRecord calls return without writing.
            if (e is Brokers.Hub2Hub.MANAGERS.EventArgs.Hub2HubLoginEventArgs)
            {
                OnLoginEvent(sender, (Brokers.Hub2Hub.MANAGERS.EventArgs.Hub2HubLoginEventArgs)e);
            }
        }

        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }

        protected void OnLoginEvent(object sender, Brokers.Hub2Hub.MANAGERS.EventArgs.Hub2HubLoginEventArgs e)
        {
            _personnelID = e.PersonnelID;
            _isLoggedIn = e.IsLoggedIn;
        }

        #endregion
    }
}
