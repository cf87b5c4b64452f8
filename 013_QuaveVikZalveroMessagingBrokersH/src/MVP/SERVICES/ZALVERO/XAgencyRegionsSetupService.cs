/*
 * Maintains cross-agency regions: lists the agency ID and region code definitions, records which
 * agencies and sub-regions belong to a region, and builds a region tree for display. Membership
 * rows live in XAREGION; each row names a region, a node type ("A" for agency, "R" for region), a
 * node ID and an active flag, and copies OrigDefID from the region's XAREGDEF definition. Removing
 * a member rewrites its row with flag "D" instead of deleting it, and LoadRecord lists only
 * members flagged "A". Login state from the event board gates SaveRecord, and LoadRecord reads the
 * region tree only when a hub agency ID is configured for the workstation role.
 */
#region Namespaces

using System;
using System.Collections.Generic;
using System.Diagnostics;

using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;




using QuaveVik.Zalvero.Messaging.Brokers.Business.ZALVERO.Helpers;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MANAGERS.EventArgs;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.MODELS.ZALVERO;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.SERVICES.ZALVERO.INTERFACES;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.VIEWS.ZALVERO.INTERFACES;
using QuaveVik.Zalvero.Messaging.Common.DataAccess;
using QuaveVik.Zalvero.Messaging.Common.DataAccess.COMMON;
using QuaveVik.Zalvero.Messaging.Common.TraceLog.EventArgs;
using QuaveVik.Zalvero.Messaging.Common.Utils.COMMON;
using QuaveVik.Zalvero.Messaging.Common.WeakEvents;
using QuaveVik.Zalvero.Messaging.Common.WeakEvents.Interfaces;
#endregion


namespace QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.SERVICES.ZALVERO
{
    /// <summary>
    /// Subscribes to the event board in its constructor, so login and trace events update its
    /// fields at any time between service calls.
    /// </summary>
    public class XAgencyRegionsSetupService : IXARegionSetupService, IEventBoardSubscriber
    {
        private ZalveroSettings _zalveroSettings;
        private EventBoard _eventBoard;
        private bool _traceOn;
        /// <summary>
        /// Both login fields start empty or false, so SaveRecord returns false until a login event
        /// arrives.
        /// </summary>
        private bool _isLoggedIn;
        private string _personnelID = string.Empty;
        private Utils _utils;
        /// <summary>
        /// Both definition helpers are built once in the constructor and reused by each
        /// LoadAgencyIDs and LoadRegionCodes call.
        /// </summary>
        private XAgencyIDDefinitions _agencyIDDefs;
        private XAgencyRegionDefinitions _regDefs;
        private ZalveroInterfaceSettingsStruct _zalveroInterfaceSettingsStruct;


        /// <summary>
        /// Registers with the event board before the definition helpers are built, so login events
        /// reach this instance from construction on.
        /// </summary>
        public XAgencyRegionsSetupService(Utils utils, EventBoard eventBoard, ZalveroInterfaceSettingsStruct zalveroInterfaceSettingsStruct)
        {
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);

            _utils = utils;
            _zalveroSettings = new ZalveroSettings(_eventBoard, _utils.QuasaLin.StartingPath);
            _regDefs = new XAgencyRegionDefinitions(_utils.QuasaLin);
            _agencyIDDefs = new XAgencyIDDefinitions(_utils.QuasaLin);
            _zalveroInterfaceSettingsStruct = zalveroInterfaceSettingsStruct;
        }

        #region IXARegionSetupService members
        /// <summary>
        /// On an exception the trace is posted and the empty dictionary created first is returned.
        /// </summary>
        public SortedDictionary<string, CrossAgencyCodes> LoadAgencyIDs()
        {
            SortedDictionary<string, CrossAgencyCodes> agencyList = new SortedDictionary<string, CrossAgencyCodes>();
            try
            {
                agencyList = _agencyIDDefs.GetTableList(string.Empty, false, true, false, false);
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs(@"XAgencyRegionsSetupService",
                                                                    @"LoadAgencyIDs - Exception",
                                                                    e.ToString(),
                                                                    TraceLevel.Error));
            }
            return agencyList;
        }

        /// <summary>
        /// On an exception the trace is posted and the empty dictionary created first is returned.
        /// </summary>
        public SortedDictionary<string, CrossRegionCodes> LoadRegionCodes()
        {
            SortedDictionary<string, CrossRegionCodes> regionCodeList = new SortedDictionary<string, CrossRegionCodes>();
            try
            {
                regionCodeList = _regDefs.GetTableList(string.Empty,false,false);
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs(@"XAgencyRegionsSetupService",
                                                                    @"LoadRegionCodes - Exception",
                                                                    e.ToString(),
                                                                    TraceLevel.Error));
            }
            return regionCodeList;
        }

        /// <summary>
        /// Returns false when not logged in or when an exception is thrown, and true otherwise. The
        /// result of InsertOrUpdate is not checked, so true means no exception occurred rather than
        /// that a row was written.
        /// </summary>
        public bool SaveRecord(XAgencyRegionSetupModel model)
        {
            bool retVal = true;
            if (!(_isLoggedIn) || string.IsNullOrEmpty(_personnelID))
            {
                retVal = false;
                return retVal;
            }

            try
            {
                // StateAdd and StateDelete are checked separately; when both are set, the add
                // write runs first and the delete write runs after it.
                if (model.StateAdd)
                {
                    // IsAgency is tested before IsRegion, so a model with both flags is saved as
                    // an agency member.
                    if (model.IsAgency)
                    {
                        DBHelper mySettings = new DBHelper(_utils.QuasaLin, _personnelID);
                        
                        using (XARegionDALC xARegionDALC = new XARegionDALC(_utils.QuasaLin.FullDB("XAREGION", true, false, ""), @" ", true, BtrFileMode.zalveroAutoUnlockMode, -1, @" "))
                        {
                            XARegion xARegion = new XARegion();
                            xARegion.tClearRec();
                            xARegion.XARegionID = model.XARegionSelected;
                            // Agency members are stored as type "A" with AgencyCodeSelected;
                            // LoadRecord shows them as "A-" followed by the code.
                            xARegion.XANodeType = @"A";
                            xARegion.XANodeID = model.AgencyCodeSelected;
                            xARegion.ActiveAI = @"A";
                            // Copied from the region's definition; it stays empty when the
                            // definition is not found or the lookup throws.
                            xARegion.OrigDefID = GetOrigDefID(xARegion.XARegionID);
                            short opBits = 0;
                            xARegionDALC.InsertOrUpdate(xARegion, opBits);
                            xARegionDALC.CloseFile();
                            xARegionDALC.Dispose();
                        }
                    }
                    else if (model.IsRegion)
                    {
                        DBHelper mySettings = new DBHelper(_utils.QuasaLin, _personnelID);
                       
                        using (XARegionDALC xARegionDALC = new XARegionDALC(_utils.QuasaLin.FullDB("XAREGION", true, false, ""), @" ", true, BtrFileMode.zalveroAutoUnlockMode, -1, @" "))
                        {
                            XARegion xARegion = new XARegion();
                            xARegion.tClearRec();
                            xARegion.XARegionID = model.XARegionSelected;
                            // Region members are stored as type "R" with RegionCodeSelected, shown
                            // by LoadRecord as "R-" followed by the code.
                            xARegion.XANodeType = @"R";
                            xARegion.XANodeID = model.RegionCodeSelected;
                            xARegion.ActiveAI = @"A";
                            xARegion.OrigDefID = GetOrigDefID(xARegion.XARegionID);
                            short opBits = 0;
                            xARegionDALC.InsertOrUpdate(xARegion, opBits);
                            xARegionDALC.CloseFile();
                            xARegionDALC.Dispose();
                        }
                    }
                }
                // Removal writes the same region, type and node with ActiveAI "D", so the row
                // remains but LoadRecord no longer lists it as a member.
                if (model.StateDelete)
                {
                    if(model.IsAgency)
                    {
                        {
                            if (model.IsAgency)
                            {
                                DBHelper mySettings = new DBHelper(_utils.QuasaLin, _personnelID);
                               
                                using (XARegionDALC xARegionDALC = new XARegionDALC(_utils.QuasaLin.FullDB("XAREGION", true, false, ""), @" ", true, BtrFileMode.zalveroAutoUnlockMode, -1, @" "))
                                {
                                    XARegion xARegion = new XARegion();
                                    xARegion.tClearRec();
                                    xARegion.XARegionID = model.XARegionSelected;
                                    xARegion.XANodeType = @"A";
                                    xARegion.XANodeID = model.AgencyCodeSelected;
                                    xARegion.ActiveAI = @"D";
                                    xARegion.OrigDefID = GetOrigDefID(xARegion.XARegionID);
                                    short opBits = 0;
                                    xARegionDALC.InsertOrUpdate(xARegion, opBits);
                                    xARegionDALC.CloseFile();
                                    xARegionDALC.Dispose();    
                                }
                            }
                        }
                    }
                    else if (model.IsRegion)
                    { 
                        {
                            DBHelper mySettings = new DBHelper(_utils.QuasaLin, _personnelID);
                           
                            using (XARegionDALC xARegionDALC = new XARegionDALC(_utils.QuasaLin.FullDB("XAREGION", true, false, ""), @" ", true, BtrFileMode.zalveroAutoUnlockMode, -1, @" "))
                            {
                                XARegion xARegion = new XARegion();
                                xARegion.tClearRec();
                                xARegion.XARegionID = model.XARegionSelected;
                                xARegion.XANodeType = @"R";
                                xARegion.XANodeID = model.RegionCodeSelected;
                                xARegion.ActiveAI = @"D";
                                xARegion.OrigDefID = GetOrigDefID(xARegion.XARegionID);
                                // Only the region branch of a removal stamps the modified date,
                                // time and personnel ID, using the current local time.
                                xARegion.ModifiedDate = DateTimeHelper.ConvertToZalveroDate(DateTime.Now);
                                xARegion.ModifiedTime = DateTimeHelper.ConvertToZalveroTime(DateTime.Now);
                                xARegion.ModifiedID = _personnelID;
                                short opBits = 0;
                                xARegionDALC.InsertOrUpdate(xARegion, opBits);
                                xARegionDALC.CloseFile();
                                xARegionDALC.Dispose();
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs(@"XAgencyRegionsSetupService",
                                                                    @"SaveRecord - Exception",
                                                                    e.ToString(),
                                                                    TraceLevel.Error));
                retVal = false;
            }
            return retVal;
        }
        /// <summary>
        /// Looks up the region definition by region ID using key 0 and returns its OrigDefID.
        /// Returns an empty string when no definition matches or when an exception is traced.
        /// </summary>
        private string GetOrigDefID(string XARegionID)
        {
            string retVal = string.Empty;
            try
            {
                using (XARegDefDALC xARegDefDALC = new XARegDefDALC(_utils.QuasaLin.FullDB(ZalveroGlobalConstants.cMasterXARegDefFileName), @" ", true, BtrFileMode.zalveroAutoUnlockMode, 10))
                {
                    XARegDef xARegDef = new XARegDef();
                    xARegDef.tClearRec();
                    xARegDef.XARegionID = XARegionID;
                    if (xARegDefDALC.Get(ref xARegDef, 0))
                    {
                        retVal = xARegDef.OrigDefID;
                    }
                    xARegDefDALC.CloseFile();
                    xARegDefDALC.Dispose();
                    xARegDef = null;
                }
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs(@"XAgencyRegionsSetupService",
                                                                    @"GetOrigDefID - Exception",
                                                                    e.ToString(),
                                                                    TraceLevel.Error));
            }
             
            return retVal;
        }
        /// <summary>
        /// Lists every region definition, whether active or not, and whatever hub it belongs to.
        /// </summary>
        public XAgencyRegionSetupModel LoadRecord()
        {
            return LoadRecord(false, false);
        }

        /// <summary>
        /// Builds XARegionList keyed by trimmed region ID; each value starts with the region
        /// description, followed by "type-node" for each active member. For example, region "R1"
        /// described "North" with active members agency "A1" and region "R2" gives "R1" to
        /// ["North", "A-A1", "R-R2"]. activeOnly keeps only definitions flagged "A", and
        /// thisRegionHubOnly keeps only those whose OrigDefID equals this workstation's hub agency
        /// ID.
        /// </summary>
        public XAgencyRegionSetupModel LoadRecord(bool activeOnly, bool thisRegionHubOnly)
        {
            XAgencyRegionSetupModel model = new XAgencyRegionSetupModel();
            SortedDictionary<string, List<string>> anObject = null;
            List<string> nodeChildren = null;
            string settingKey = string.Empty;
            // Hub-to-hub is tested before hub, matching the key order used when the hub agency ID
            // is saved.
            if (_zalveroInterfaceSettingsStruct.WorkStationIsHub2Hub)
            {
                settingKey = _zalveroInterfaceSettingsStruct.ZalveroGlobalConstants.cSettingHub2HubID;
            }
            else if (_zalveroInterfaceSettingsStruct.WorkStationIsHub)
            {
                settingKey = _zalveroInterfaceSettingsStruct.ZalveroGlobalConstants.cSettingHubID;
            }
            string settingType = "MSG";
            string settingGroup = "#AGENCY";
            string defaultValue = string.Empty;
            try
            {
                DBHelper dbHelper = new DBHelper(_utils.QuasaLin);
                string hubAgencyID = dbHelper.GetSetting(settingKey, settingType, settingGroup, defaultValue, _zalveroInterfaceSettingsStruct.HubMsgServerID, true);
               
                // Without a configured hub agency ID no regions are read and the model is returned
                // with its default list.
                if (!(string.IsNullOrEmpty(hubAgencyID)))
                {
                    using (XARegDefDALC xARegDefDALC = new XARegDefDALC(_utils.QuasaLin.FullDB("XAREGDEF", true, false, ""), @" ", true, BtrFileMode.zalveroAutoUnlockMode, -1, @" "))
                    {
                        XARegDef xARegDef = new XARegDef();
                        List<XARegDef> list = xARegDefDALC.GetList(xARegDef, -1);
                        if (list != null && list.Count > 0)
                        {
                            anObject = new SortedDictionary<string, List<string>>();
                            // Both flags are reassigned on every pass by the paired tests below,
                            // so no value carries over from the previous record.
                            bool isActiveIndicated = false;
                            bool isThisHubIndicated = false;
                            foreach (XARegDef aRecord in list)
                            {
                                // Together with the next test this yields true when activeOnly is
                                // false or the record's ActiveAI is "A".
                                if (!activeOnly || (activeOnly && aRecord.ActiveAI.Trim() == @"A"))
                                {
                                    isActiveIndicated = true;
                                }
                                if (activeOnly && aRecord.ActiveAI.Trim() != @"A")
                                {
                                    isActiveIndicated = false;
                                }
                                
                                // The trimmed OrigDefID is compared with hubAgencyID as GetSetting
                                // returned it; the comparison is exact and case-sensitive.
                                if (!thisRegionHubOnly 
                                    || (thisRegionHubOnly && aRecord.OrigDefID.Trim() == hubAgencyID)
                                    )
                                {
                                    isThisHubIndicated = true;
                                }
                                if (thisRegionHubOnly && aRecord.OrigDefID.Trim() != hubAgencyID)
                                {
                                    isThisHubIndicated = false;
                                }
                                
                                if(isActiveIndicated && isThisHubIndicated)
                                {
                                    nodeChildren = new List<string>();
                                    nodeChildren.Add(aRecord.XARegionDesc.Trim());
                                    using (XARegionDALC xARegionDALC = new XARegionDALC(_utils.QuasaLin.FullDB("XAREGION", true, false, ""), @" ", true, BtrFileMode.zalveroAutoUnlockMode, -1, @" "))
                                    {
                                        XARegion xARegion = new XARegion();
                                        xARegion.tClearRec();
                                        xARegion.XARegionID = aRecord.XARegionID.Trim();
                                        // Lists the region's membership rows using key 2 after
                                        // setting the region ID on the search record.
                                        List<XARegion> listTwo = xARegionDALC.GetList(xARegion, 2);
                                        if (listTwo != null && listTwo.Count > 0)
                                        {
                                            foreach (XARegion aRecordTwo in listTwo)
                                            {
                                                // Rows flagged "D" by SaveRecord are left out, so
                                                // removed members do not appear.
                                                if (aRecordTwo.ActiveAI.Trim() == "A")
                                                {
                                                    nodeChildren.Add(aRecordTwo.XANodeType.Trim() + "-" + aRecordTwo.XANodeID.Trim());
                                                }
                                            }
                                        }
                                        // A second definition with the same trimmed region ID
                                        // makes Add throw; the outer catch traces it and the model
                                        // is returned without any region list.
                                        anObject.Add(aRecord.XARegionID.Trim(), nodeChildren);
                                        xARegionDALC.CloseFile();
                                        xARegionDALC.Dispose();
                                    }
                                }
                            }
                        }
                        xARegDefDALC.Dispose();
                    }
                }
                // anObject stays null when no definitions were read; when definitions exist but
                // none pass the filters, an empty dictionary is still assigned along with both
                // filter flags.
                if(anObject != null)
                {
                    model.XARegionList = anObject;
                    model.ActiveOnly = activeOnly;
                    model.ThisHubServerOnly = thisRegionHubOnly;
                }
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs(@"XAgencyRegionsSetupService",
                                                                    @"LoadRecord - Exception",
                                                                    e.ToString(),
                                                                    TraceLevel.Error));
            }
            return model;
            
        }
        #endregion

        #region IEventBoardSubscriber Members

        /// <summary>
        /// Dispatches on the runtime type of the event arguments; any other event type is ignored.
        /// </summary>
        public void EventBoard_EventPosted(object sender, System.EventArgs e)
        {
            if (e is TraceOnEventArgs) 
            { 
                OnTraceOn(sender, (TraceOnEventArgs) e); return;
            }
            else if (e is Hub2HubLoginEventArgs) 
            { 
                OnLoginEvent(sender, (Hub2HubLoginEventArgs) e); return;
            }
            
        }
        #endregion

        #region Event Threads
        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }
        /// <summary>
        /// Each login event overwrites both values, so an event with IsLoggedIn false makes
        /// SaveRecord return false again.
        /// </summary>
        protected void OnLoginEvent(object sender, Hub2HubLoginEventArgs e)
        {
            _personnelID = e.PersonnelID;
            _isLoggedIn = e.IsLoggedIn;
        }
        #endregion
    }
}
