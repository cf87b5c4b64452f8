/*
 * Reads, defaults and saves the advanced message-server settings record in the SETTINGS store,
 * converting between the record's packed string buffer and an AdvServerSettingsModel. LoadRecord
 * fills the model from the stored record for the workstation's server ID, and LoadRecordDefaults
 * fills it from the interface defaults. Both then attach three pick lists: server IDs read from
 * MsgSvrDef records, and fixed tables of encryption types and missed-heartbeat counts. The
 * constructor subscribes the service to the EventBoard, and login events posted there supply the
 * personnel ID and logged-in flag that SaveRecord checks before it writes. Exceptions caught in
 * each data operation are posted to the EventBoard as error trace events.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;

using QuaveVik.Zalvero.Messaging.Common.DataAccess.COMMON;
using QuaveVik.Zalvero.Messaging.Common.TraceLog.EventArgs;
using QuaveVik.Zalvero.Messaging.Common.Utils.COMMON;
using QuaveVik.Zalvero.Messaging.Common.WeakEvents;
using QuaveVik.Zalvero.Messaging.Common.WeakEvents.Interfaces;

using QuaveVik.Zalvero.Messaging.Brokers.Business.ZALVERO;
using QuaveVik.Zalvero.Messaging.Brokers.Business.ZALVERO.Helpers;

using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MANAGERS.EventArgs;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.MODELS.ZALVERO;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.SERVICES.ZALVERO.INTERFACES;

namespace QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.SERVICES.ZALVERO
{
    /// <summary>
    /// Doubles as an EventBoard subscriber, so its save permission follows the login state
    /// broadcast on the board rather than being passed in.
    /// </summary>
    public class AdvServerSettingsService : IAdvServerSettingsService, IEventBoardSubscriber
    {
        private ZalveroSettings _zalveroSettings;
        /// <summary>
        /// Shared board used both to receive trace and login events and to post exception traces.
        /// </summary>
        private EventBoard _eventBoard;
        /// <summary>
        /// Set from TraceOn events in OnTraceOn.
        /// </summary>
        private bool _traceOn;
        /// <summary>
        /// Together with _personnelID, gates SaveRecord; both change only through OnLoginEvent.
        /// </summary>
        private bool _isLoggedIn;
        /// <summary>
        /// Starts empty, so SaveRecord refuses to write until a login event supplies an ID; the ID
        /// is then stamped as ModifiedID on saved records.
        /// </summary>
        private string _personnelID = string.Empty;
        /// <summary>
        /// Provides QuasaLin, which gives the starting path and the SETTINGS database location.
        /// </summary>
        private Utils _utils;
        
        /// <summary>
        /// Holds MsgIntWKSServerID, the server ID whose advanced settings are loaded.
        /// </summary>
        private ZalveroInterfaceSettingsStruct _zalveroInterfaceSettingsStruct;
        /// <summary>
        /// Source of the default advanced-server values used by LoadRecordDefaults.
        /// </summary>
        private ZalveroInterfaceSettings _zalveroInterfaceSettings;

        public AdvServerSettingsService(Utils utils, EventBoard eventBoard, ZalveroInterfaceSettingsStruct zalveroInterfaceSettingsStruct)
        {
            _eventBoard = eventBoard;
            // Subscribing first means login and trace events reach this instance from construction
            // on.
            _eventBoard.AddSubscriber(this);

            _utils = utils;
            _zalveroSettings = new ZalveroSettings(_eventBoard, _utils.QuasaLin.StartingPath);

            _zalveroInterfaceSettingsStruct = zalveroInterfaceSettingsStruct;
            _zalveroInterfaceSettings = new ZalveroInterfaceSettings(utils, eventBoard);
        }

        /// <summary>
        /// Looks up the record keyed by the constant agency/system/user/setting values plus the
        /// trimmed workstation server ID; if the ID is blank, the record is missing or an exception
        /// occurs, the selected values stay at the model's own defaults, but the pick lists are
        /// still attached.
        /// </summary>
        public AdvServerSettingsModel LoadRecord()
        {
            AdvServerSettingsModel advSvrSettingsModel = new AdvServerSettingsModel();

            try
            {
                // The using block disposes the data-access object even when an exception jumps to
                // the catch below.
                using (SettingsDALC setF = new SettingsDALC(_utils.QuasaLin.FullDB("SETTINGS", true, false, ""), " ", true, BtrFileMode.Normal, -1, " "))
                {
                    Settings setR = new Settings();
                    // Clears the record before the key fields are set, so only the values assigned
                    // below take part in the key-0 lookup.
                    setR.tClearRec();
                    // A blank server ID skips the lookup entirely, leaving only the pick lists in
                    // the returned model.
                    if (!string.IsNullOrEmpty(_zalveroInterfaceSettingsStruct.MsgIntWKSServerID.Trim()))
                    {
                        setR.AgencyCode = "";
                        setR.System = "MSG";
                        setR.UserID = "#AGENCY";
                        setR.SettingID = "MsgADVSvr";
                        setR.SeqOrCode = _zalveroInterfaceSettingsStruct.MsgIntWKSServerID.Trim();

                        short keyNum = 0; //key 0 = AgencyCode,System,UserID,SettingID,SeqOrCode //
                        // Get fills setR through ref when a record matches all five key-0 fields;
                        // when it returns false, the model keeps its defaults.
                        if (setF.Get(ref setR, keyNum))
                        {
                            SettingsMsgAdvancedServerString setString = new SettingsMsgAdvancedServerString();
                            // The typed properties read below are taken from the record's variable
                            // portion through this buffer.
                            setString.tRecBuffer = setR.VarPortion;
                            if (setString != null)
                            {
                                // Text values are trimmed, and the Y/N flag fields are turned into
                                // booleans with StringHelper.GetBooleanValue, the inverse of the
                                // conversion SaveRecord uses.
                                advSvrSettingsModel.MessageServerIDSelected = setR.SeqOrCode.Trim();
                                advSvrSettingsModel.PollInterval = setString.PollingInterval.Trim();
                                advSvrSettingsModel.CheckWinsockInt = setString.CheckWinsockIntervals.Trim();
                                advSvrSettingsModel.TimetoRetry = setString.RetryClientInterval.Trim();
                                advSvrSettingsModel.ExpiredQueue = setString.IntervalToExpireMsg.Trim();
                                advSvrSettingsModel.HeartbeatInterval = setString.HeartBeatInterval.Trim();
                                advSvrSettingsModel.StartPortNum = setString.HubPortStartNum.Trim();
                                advSvrSettingsModel.EndPortNum = setString.HubPortEndNum.Trim();
                                advSvrSettingsModel.EchoHeartbeat = StringHelper.GetBooleanValue(setString.EchoHubHeartBeatYN.Trim());
                                advSvrSettingsModel.LimitHubPortRange = StringHelper.GetBooleanValue(setString.LimitHubPortRangeYN.Trim());
                                advSvrSettingsModel.UseCompression = StringHelper.GetBooleanValue(setString.UseCompressionYN.Trim());
                                advSvrSettingsModel.UseEncryption = StringHelper.GetBooleanValue(setString.UseEncryptionYN.Trim());
                                advSvrSettingsModel.MissedHeartbeatSelected = setString.HubMissedHeartBeat.Trim();
                                advSvrSettingsModel.EncryptionTypeSelected = setString.HubEncryptionType.Trim();
                            }
                            setString.Dispose();
                        }
                    }
                    setR.Dispose();
                }
            }
            catch (Exception ex)
            {
                // The exception is only traced; execution falls through so the pick lists are
                // still populated and a model is always returned.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("AdvServerSettings", "LoadRecord - Exception", ex.ToString(), TraceLevel.Error));
            }

            // Filled after the try block so the view has its choices whether or not a stored
            // record was found.
            advSvrSettingsModel.MessageServerID = GetMessageServerIDs();
            advSvrSettingsModel.EncryptionType = GetEncryptionType();
            advSvrSettingsModel.MissedHeartbeat = GetMissedHeartbeats();

            return advSvrSettingsModel;
        }

        /// <summary>
        /// Same model shape as LoadRecord, but the values come from SetDefaultsMSGAdvServer instead
        /// of the store; the selected server ID is copied from the interface struct, and with a
        /// blank ID only the pick lists are filled.
        /// </summary>
        public AdvServerSettingsModel LoadRecordDefaults()
        {
            SettingsMsgAdvancedServerString advSvrSetString = new SettingsMsgAdvancedServerString();
            AdvServerSettingsModel advSvrSettingsModel = new AdvServerSettingsModel();

            // This check sits outside the try, so an exception raised here is not caught by this
            // method.
            if (!string.IsNullOrEmpty(_zalveroInterfaceSettingsStruct.MsgIntWKSServerID.Trim()))
            {
                try
                {
                    // Passed by ref, so the call can replace the instance; the null check below
                    // guards the field reads.
                    _zalveroInterfaceSettings.SetDefaultsMSGAdvServer(ref advSvrSetString);
                    if (advSvrSetString != null)
                    {
                        advSvrSettingsModel.MessageServerIDSelected = _zalveroInterfaceSettingsStruct.MsgIntWKSServerID.Trim();
                        advSvrSettingsModel.PollInterval = advSvrSetString.PollingInterval.Trim();
                        advSvrSettingsModel.CheckWinsockInt = advSvrSetString.CheckWinsockIntervals.Trim();
                        advSvrSettingsModel.TimetoRetry = advSvrSetString.RetryClientInterval.Trim();
                        advSvrSettingsModel.ExpiredQueue = advSvrSetString.IntervalToExpireMsg.Trim();
                        advSvrSettingsModel.HeartbeatInterval = advSvrSetString.HeartBeatInterval.Trim();
                        advSvrSettingsModel.StartPortNum = advSvrSetString.HubPortStartNum.Trim();
                        advSvrSettingsModel.EndPortNum = advSvrSetString.HubPortEndNum.Trim();
                        advSvrSettingsModel.EchoHeartbeat = StringHelper.GetBooleanValue(advSvrSetString.EchoHubHeartBeatYN.Trim());
                        advSvrSettingsModel.LimitHubPortRange = StringHelper.GetBooleanValue(advSvrSetString.LimitHubPortRangeYN.Trim());
                        advSvrSettingsModel.UseCompression = StringHelper.GetBooleanValue(advSvrSetString.UseCompressionYN.Trim());
                        advSvrSettingsModel.UseEncryption = StringHelper.GetBooleanValue(advSvrSetString.UseEncryptionYN.Trim());
                        advSvrSettingsModel.MissedHeartbeatSelected = advSvrSetString.HubMissedHeartBeat.Trim();
                        advSvrSettingsModel.EncryptionTypeSelected = advSvrSetString.HubEncryptionType.Trim();
                    }
                    advSvrSetString.Dispose();
                }
                catch (Exception ex)
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("AdvServerSettings", "LoadRecordDefaults - Exception", ex.ToString(), TraceLevel.Error));
                }
            }

            advSvrSettingsModel.MessageServerID = GetMessageServerIDs();
            advSvrSettingsModel.EncryptionType = GetEncryptionType();
            advSvrSettingsModel.MissedHeartbeat = GetMissedHeartbeats();

            return advSvrSettingsModel;
        }

        /// <summary>
        /// Return the list of Message encryption types.
        /// </summary>
        /// <returns>SortedDictionary<SeqOrCode,CodeDescr>.</returns>
        private SortedDictionary<string, string> GetEncryptionType()
        {
            Dictionary<string, string> EncryptionType = new Dictionary<string, string>()
            {
                { "1", "Standard Encryption" },
                { "2", "AES 128 bit" },
                { "3", "AES 192 bit" },
                { "4", "AES 256 bit" },
                { "5", "Triple DES 192 bit" }
            };

            return new SortedDictionary<string, string>(EncryptionType);
        }

        /// <summary>
        /// Return the list of Message missed heartbeats.
        /// </summary>
        /// <returns>SortedDictionary<SeqOrCode,CodeDescr>.</returns>
        private SortedDictionary<string, string> GetMissedHeartbeats()
        {
            Dictionary<string, string> MissedHeartbeat = new Dictionary<string, string>()
            {
                { "0", "1" },
                { "1", "2" },
                { "2", "3" },
            };

            return new SortedDictionary<string, string>(MissedHeartbeat);
        }

        /// <summary>
        /// Return the list of Message Server IDs ordered by the seqOrCode.
        /// </summary>
        /// <returns>SortedDictionary<SeqOrCode,AdvancedMessageServerContainer>.</returns>
        public SortedDictionary<string, AdvancedMessageServerContainer> GetMessageServerIDs()
        {
            SortedDictionary<string, AdvancedMessageServerContainer> msgSrvDefContainer = new SortedDictionary<string, AdvancedMessageServerContainer>();
            try
            {
                using (SettingsDALC setF = new SettingsDALC(_utils.QuasaLin.FullDB("SETTINGS", true, false, ""), " ", true, BtrFileMode.Normal, -1, " "))
                {
                    Settings setR = new Settings();
                    // Only the first four key fields are set; SeqOrCode is left cleared so GetList
                    // can return all server definitions under this prefix.
                    setR.tClearRec();
                    setR.AgencyCode = "";
                    setR.System = "MSG";
                    setR.UserID = "#AGENCY";
                    setR.SettingID = "MsgSvrDef";

                    List<Settings> records = setF.GetList(setR, -1);
                    if (records != null && records.Count > 0)
                    {
                        foreach(Settings item in records)
                        {
                            SettingsMsgSvrDefaultString setString = new SettingsMsgSvrDefaultString();
                            // Each returned record is checked again against the four trimmed key
                            // values, and only matching records are added.
                            if (item.AgencyCode.Trim() == "" && item.System.Trim() == "MSG" &&
                                item.UserID.Trim() == "#AGENCY" && item.SettingID.Trim() == "MsgSvrDef")
                            {
                                setString.tRecBuffer = item.VarPortion;
                                if(setString != null)
                                {
                                    AdvancedMessageServerContainer msgSvrContainer = new AdvancedMessageServerContainer(
                                                                                        item.SeqOrCode.Trim(), setString.MsgSvrDesc.Trim(), setString.MobileUserIPAddress
                                                                                    );
                                    // SortedDictionary.Add throws on a duplicate key, so two
                                    // records whose trimmed SeqOrCode match send control to the
                                    // catch, which returns an empty list.
                                    msgSrvDefContainer.Add(item.SeqOrCode.Trim(), msgSvrContainer);
                                }
                            }
                            setString.Dispose();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("AdvServerSettings", "GetMessageServerIDs - Exception", ex.ToString(), TraceLevel.Error));
                // A fresh empty dictionary replaces anything already added before the failure.
                return new SortedDictionary<string, AdvancedMessageServerContainer>();
            }
            
            return msgSrvDefContainer;
        }

        /// <summary>
        /// Save the local AdvServerSettingsModel to the Settings table.
        /// </summary>
        /// <param name="model">AdvServerSettingsModel</param>
        /// <returns>True, if able to save, otherwise return false.</returns>
        public bool SaveRecord(AdvServerSettingsModel model)
        {
            bool saveSuccessful = true;
            try
            {
                // With no login or no personnel ID the method returns false before the store is
                // opened.
                if (!_isLoggedIn || string.IsNullOrEmpty(_personnelID))
                {
                    saveSuccessful = false;
                    return saveSuccessful;
                }

                using (SettingsDALC setF = new SettingsDALC(_utils.QuasaLin.FullDB("SETTINGS", true, false, ""), " ", true, BtrFileMode.Normal, -1, " "))
                {
                    Settings setR = new Settings();
                    
                    SettingsMsgAdvancedServerString setString = new SettingsMsgAdvancedServerString();
                    // Model strings are copied as they are; only the load paths trim them.
                    setString.PollingInterval = model.PollInterval;
                    setString.CheckWinsockIntervals = model.CheckWinsockInt;
                    setString.RetryClientInterval = model.TimetoRetry;
                    setString.IntervalToExpireMsg = model.ExpiredQueue;
                    setString.HeartBeatInterval = model.HeartbeatInterval;
                    setString.HubPortStartNum = model.StartPortNum;
                    setString.HubPortEndNum = model.EndPortNum;
                    // Booleans are turned back into flag strings with StringHelper.SetBooleanValue
                    // so that GetBooleanValue can read them on the next load.
                    setString.EchoHubHeartBeatYN = StringHelper.SetBooleanValue(model.EchoHeartbeat);
                    setString.LimitHubPortRangeYN = StringHelper.SetBooleanValue(model.LimitHubPortRange);
                    setString.UseCompressionYN = StringHelper.SetBooleanValue(model.UseCompression);
                    setString.UseEncryptionYN = StringHelper.SetBooleanValue(model.UseEncryption);
                    setString.HubMissedHeartBeat = model.MissedHeartbeatSelected;
                    setString.HubEncryptionType = model.EncryptionTypeSelected;

                    setR.AgencyCode = "";
                    setR.System = "MSG";
                    setR.UserID = "#AGENCY";
                    setR.SettingID = "MsgADVSvr";
                    setR.SeqOrCode = model.MessageServerIDSelected;
                    // The packed buffer becomes the record's variable portion, which LoadRecord
                    // later unpacks through tRecBuffer.
                    setR.VarPortion = setString.tRecBuffer;
                    setR.ModifiedDate = DateTimeHelper.ConvertToZalveroDate(DateTime.Now);
                    setR.ModifiedTime = DateTimeHelper.ConvertToZalveroTime(DateTime.Now);
                    // Records who saved the change, using the ID captured from the last login
                    // event.
                    setR.ModifiedID = _personnelID;

                    short keyNum = 0; // key 0 = AgencyCode,System,UserID,SettingID,SeqOrCode  //
                    // The DALC's result becomes the return value; false can come from here as well
                    // as from the login check or an exception.
                    saveSuccessful = setF.InsertOrUpdate(setR, keyNum);
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("AdvServerSettings", "SaveRecord - Exception", ex.ToString(), TraceLevel.Error));
                saveSuccessful = false;
            }
            return saveSuccessful;
        }

        #region IEventBoardSubscriber members

        /// <summary>
        /// Dispatches on the runtime type of the event arguments; each matching handler returns at
        /// once, and other event types are ignored.
        /// </summary>
        public void EventBoard_EventPosted(object sender, System.EventArgs e)
        {
            #region TraceOn EventArgs

            if (e is TraceOnEventArgs)
            {
                OnTraceOn(sender, (TraceOnEventArgs)e);
                return;
            }

            #endregion

            #region Hub2HubLogin EventArgs

            if (e is Hub2HubLoginEventArgs)
            {
                OnLoginEvent(sender, (Hub2HubLoginEventArgs)e);
                return;
            }

            #endregion
        }
        #endregion

        #region EventBoard event handlers

        /// <summary>
        /// Handles the TraceOn event, which is called when the tracing has been turned on or off.
        /// <para>Called from the EventBoard_EventPosted method.</para>
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            // Keeps the latest tracing state broadcast on the board.
            _traceOn = e.TraceOn;
        }

        /// <summary>
        /// Handles the Login event, which is called when a personnel member has logged in.
        /// <para>Called from the EventBoard_EventPosted method.</para>
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        protected void OnLoginEvent(object sender, Hub2HubLoginEventArgs e)
        {
            // Both values are overwritten on every login event, so an event with IsLoggedIn false
            // makes SaveRecord return false until the next login.
            _personnelID = e.PersonnelID;
            _isLoggedIn = e.IsLoggedIn;
        }

        #endregion
    }
}
