/*
 * Reads, lists, writes and deletes message-server connection records in the SETTINGS database,
 * translating between a fixed-layout record string and the screen model. Every query uses the same
 * key: an empty agency code, system "MSG", user "#AGENCY" and the connection-settings ID from the
 * interface constants, with the server ID as the sequence code. The class subscribes to the event
 * board when constructed. Login events supply the personnel ID and logged-in flag that SaveRecord
 * and DeleteRecord require before they touch the database. Errors are posted as trace events
 * rather than thrown, and both load methods finish by filling the server-ID list through
 * GetMessageServerIDs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.Net.NetworkInformation;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Messaging.Common.WeakEvents;
using QuaveVik.Zalvero.Messaging.Common.WeakEvents.Interfaces;
using QuaveVik.Zalvero.Messaging.Common.TraceLog.EventArgs;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MANAGERS.EventArgs;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.MODELS.ZALVERO;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.SERVICES.ZALVERO.INTERFACES;
using QuaveVik.Zalvero.Messaging.Common.DataAccess.COMMON;
using QuaveVik.Zalvero.Messaging.Common.DataAccess.COMMON.Helpers;
using QuaveVik.Zalvero.Messaging.Common.Utils.COMMON;
using QuaveVik.Zalvero.Messaging.Brokers.Business.ZALVERO;
using QuaveVik.Zalvero.Messaging.Brokers.Business.ZALVERO.Helpers;

namespace QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.SERVICES.ZALVERO
{
    public class MsgServerConnectionSettingsService : IMsgServerConnectionSettingsService, IEventBoardSubscriber
    {
        private ZalveroSettings _zalveroSettings;

        /// <summary>
        /// Stays empty until a login event arrives; SaveRecord stamps it into the record as the
        /// last modifier.
        /// </summary>
        private string _personnelID = String.Empty;
        private EventBoard _eventBoard;
        /// <summary>
        /// Holds the latest trace-on state posted on the event board.
        /// </summary>
        private bool _traceOn;
        /// <summary>
        /// Set only by login events; while false, SaveRecord and DeleteRecord return false without
        /// opening the database.
        /// </summary>
        private bool _isLoggedIn;
        private Utils _utils;
        /// <summary>
        /// Supplies the workstation's default server ID, the connection-settings ID constant, the
        /// licence flags and the hub flags that choose the defaults.
        /// </summary>
        private ZalveroInterfaceSettingsStruct _zalveroInterfaceSettingsStruct;
        private ZalveroInterfaceSettings _zalveroInterfaceSettings;

        /// <summary>
        /// Registers with the event board before the other fields are assigned, so login and trace
        /// events posted afterwards reach this instance.
        /// </summary>
        public MsgServerConnectionSettingsService(Utils utils, EventBoard eventBoard, ZalveroInterfaceSettingsStruct zalveroInterfaceSettingsStruct)
        {
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);

            _utils = utils;
            _zalveroSettings = new ZalveroSettings(_eventBoard, _utils.QuasaLin.StartingPath);
            _zalveroInterfaceSettingsStruct = zalveroInterfaceSettingsStruct;
            _zalveroInterfaceSettings = new ZalveroInterfaceSettings(_utils, _eventBoard);
        }

        #region Public Methods

        /// <summary>
        /// A null or empty ID falls back to the workstation's configured server ID. If that is also
        /// empty, no read happens and the model comes back with only the server list and hub
        /// visibility filled. Fields are copied only when both Get and LockMultiRecord succeed. A
        /// failed lock posts a trace error, and any exception is caught and posted, so the caller
        /// always receives a model.
        /// </summary>
        public MsgServerConnectionSettingsModel LoadRecord(string MsgSvrID)
        {
            MsgServerConnectionSettingsModel record = new MsgServerConnectionSettingsModel();

            try
            {
                if (String.IsNullOrEmpty(MsgSvrID))
                {
                    MsgSvrID = _zalveroInterfaceSettingsStruct.MsgIntWKSServerID;
                }
                // The using block disposes the data-access object when the load ends, including
                // when an exception is thrown.
                using (var settingsALC = new SettingsDALC(_utils.QuasaLin.FullDB("SETTINGS", true, false), " ", true, 0, -1, " "))
                {
                    Settings settings = new Settings();
                    settings.tClearRec();

                    if (!String.IsNullOrEmpty(MsgSvrID))
                    {
                        settings.AgencyCode = "";
                        settings.System = "MSG";
                        settings.UserID = "#AGENCY";
                        settings.SettingID = _zalveroInterfaceSettingsStruct.ZalveroGlobalConstants.cSettingMsgServerConnections;
                        settings.SeqOrCode = MsgSvrID;
                        // The same lock bias of 0 is passed to both the read and the lock call.
                        short lockBias = 0;

                        if (settingsALC.Get(ref settings, lockBias))
                        {
                            // The model is filled only after the multi-record lock succeeds. If it
                            // fails, the stored fields are left at the model's defaults.
                            if (settingsALC.LockMultiRecord(ref settings, lockBias))
                            {
                                SettingsMsgSvrDefaultString recordString = new SettingsMsgSvrDefaultString();
                                // Assigning the variable portion to tRecBuffer lets the named
                                // fields below be read from it, and each field is trimmed as it is
                                // copied.
                                recordString.tRecBuffer = settings.VarPortion;

                                if (recordString != null)
                                {
                                    record.MessageServerIDSelected = settings.SeqOrCode.Trim();
                                    record.MessageServerIDDescription = recordString.MsgSvrDesc.Trim();
                                    // Flag fields are converted to booleans through
                                    // StringHelper.GetBooleanValue, and SaveRecord uses the
                                    // matching SetBooleanValue to write them back.
                                    record.AllowOtherServersToConnect = StringHelper.GetBooleanValue(recordString.OtherMsgServersConnectYN.Trim());
                                    record.ConnectToHubIPAddress = recordString.ConnectToIPAddress.Trim();
                                    record.ConnectToHubPortNumber = recordString.ConnectToPortNumber.Trim();
                                    record.ConnectToHubServer = StringHelper.GetBooleanValue(recordString.ConnectToAnotherServerYN.Trim());
                                    record.ListenForConnectIPAddress = recordString.ServerIPAddress.Trim();
                                    record.ListenForConnectPortNumber = recordString.ServerPortNumber.Trim();
                                    record.MobileSideServerIPAddress = recordString.MobileUserIPAddress.Trim();
                                    record.MobileSideServerPortNumber = recordString.MobileUserPort.Trim();
                                    record.ServerLanIPAddress = recordString.LanUserIPAddress.Trim();
                                    record.ServerLanPortNumber = recordString.LanUserPort.Trim();
                                    record.ServerModuleIPAddress = recordString.ModuleIPAddress.Trim();
                                    record.ServerModulePortNumber = recordString.ModulePort.Trim();
                                    record.ServerSideMobileIPAddress = recordString.MobileUserIPServerAddress.Trim();
                                    record.ServerSideMobilePortNumber = recordString.MobileUserIPServerPort.Trim();
                                    record.SetAsHubServer = StringHelper.GetBooleanValue(recordString.HubYN.Trim());
                                    // The stored date is parsed from the Zalvero format and shown
                                    // as a short date in the current culture, while the time keeps
                                    // its stored text.
                                    record.LastModifiedDate = DateTimeHelper.ConvertZalveroDate(recordString.ModifiedDateLast.Trim()).ToShortDateString();
                                    record.LastModifiedTime = recordString.ModifiedTimeLast.Trim();
                                    


                                }
                                recordString.Dispose();
                            }
                            else
                            {
                                _eventBoard.PostEvent(this, new TraceWriteEventArgs("MsgServerConnectionSettingsService", "LockRecord - Exception", "Another application must have record locked", TraceLevel.Error));
                            }
                        }
                    }
                    settings.Dispose();
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("MsgServerConnectionSettingsService", "LoadRecord - Exception", ex.ToString(), TraceLevel.Error));
            }

            // These two calls sit outside the try, so the list and visibility are filled even when
            // the read failed or threw.
            record.MessageServerIDList = GetMessageServerIDs();
            record.IsHubServerVisible = IsHubServerVisible();

            return record;
        }

        /// <summary>
        /// Builds the model for a new server without reading the database. Tunnel interfaces are
        /// excluded, and the first remaining local address is used for every IP field. For example,
        /// a workstation that is licensed for hub-to-hub and is neither hub nor hub-to-hub gets
        /// connect port 7854, listen port 7854, mobile 7850, LAN 7851, module 7852 and server-side
        /// mobile 7850, with SetAsHubServer true.
        /// </summary>
        public MsgServerConnectionSettingsModel LoadRecordDefaults()
        {
            SettingsMsgSvrDefaultString recordStr = new SettingsMsgSvrDefaultString();
            MsgServerConnectionSettingsModel record = new MsgServerConnectionSettingsModel();

            try
            {
                NetworkInterfaceType[] excludedNetworkTypes = new NetworkInterfaceType[] { NetworkInterfaceType.Tunnel };
                Dictionary<string, IPAddressContainer> ipAddresses = IPBrowser.GetAllIPInfo(false, excludedNetworkTypes);
                string ipAddress = String.Empty;
                if (ipAddresses != null)
                {
                    // This takes the first entry in the order GetAllIPInfo returned them. On an
                    // empty dictionary ElementAt throws, the catch posts it, and only the server
                    // list is then filled in.
                    ipAddress = ipAddresses.ElementAt(0).Value.IPAddress;
                }

                record.MessageServerIDSelected = String.Empty;
                record.MessageServerIDDescription = String.Empty;
                record.AllowOtherServersToConnect = false;
                record.ConnectToHubIPAddress = ipAddress;
                record.ConnectToHubPortNumber = "7854";
                record.ConnectToHubServer = false;
                record.IsHubServerVisible = IsHubServerVisible();
                record.ListenForConnectIPAddress = ipAddress;
                // The listen port follows hub visibility: 7854 when cross-agency or hub-to-hub
                // licensing is present, otherwise 7853.
                if (record.IsHubServerVisible)
                {
                    record.ListenForConnectPortNumber = "7854";
                }
                else
                {
                    record.ListenForConnectPortNumber = "7853";
                }
                // Workstations flagged as hub or hub-to-hub skip this block, so their mobile, LAN,
                // module, hub flag and modified fields keep the model's defaults.
                if (!_zalveroInterfaceSettingsStruct.WorkStationIsHub2Hub  && !_zalveroInterfaceSettingsStruct.WorkStationIsHub)
                {
                    record.MobileSideServerIPAddress = ipAddress;
                    record.MobileSideServerPortNumber = "7850";
                    record.ServerLanIPAddress = ipAddress;
                    record.ServerLanPortNumber = "7851";
                    record.ServerModuleIPAddress = ipAddress;
                    record.ServerModulePortNumber = "7852";
                    record.ServerSideMobileIPAddress = ipAddress;
                    record.ServerSideMobilePortNumber = "7850";
                    record.SetAsHubServer = true;
                    record.LastModifiedDate = String.Empty;
                    record.LastModifiedTime = String.Empty;

                }

            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("MsgServerConnectionSettingsService", "LoadRecordDefaults - Exception", ex.ToString(), TraceLevel.Error));
            }

            record.MessageServerIDList = GetMessageServerIDs();

            return record;
        }

        /// <summary>
        /// Returns true when either the cross-agency licence or the hub-to-hub licence is set.
        /// LoadRecordDefaults also uses the result to choose its default listen port.
        /// </summary>
        private bool IsHubServerVisible()
        {
            bool isHubServerVisible = false;
            if (_zalveroInterfaceSettingsStruct.LicensedForCrossAgency || _zalveroInterfaceSettingsStruct.LicensedForHub2Hub)
            {
                isHubServerVisible = true;
            }

            return isHubServerVisible;
        }

        /// <summary>
        /// Returns one array per stored connection record: server ID, description and mobile-user
        /// IP address, with the address left untrimmed. The query omits the sequence code to fetch
        /// every server. Each returned row is then checked again against its trimmed key fields,
        /// and only rows that match all four are kept. A null result, an empty result or an
        /// exception gives an empty or partial list, and any exception is posted.
        /// </summary>
        public List<string[]> GetMessageServerIDs()
        {
            List<string[]> msgServerIDs = new List<string[]>();

            try
            {                
                using (var settingsALC = new SettingsDALC(_utils.QuasaLin.FullDB("SETTINGS", true, false), " ", true, 0, -1, " "))            
                {
                    Settings settings = new Settings();
                    settings.tClearRec();
                    settings.AgencyCode = "";
                    settings.System = "MSG";
                    settings.UserID = "#AGENCY";
                    settings.SettingID = _zalveroInterfaceSettingsStruct.ZalveroGlobalConstants.cSettingMsgServerConnections;

                    // The lock bias of 0 is passed directly here, as in the other queries.
                    List<Settings> settingsList = settingsALC.GetList(settings, 0);
                    
                    if (settingsList != null && settingsList.Count > 0)
                    {
                        foreach (Settings item in settingsList)
                        {
                            SettingsMsgSvrDefaultString recordString = new SettingsMsgSvrDefaultString();
                            if ((item.AgencyCode.Trim() == "")
                            && (item.System.Trim() == "MSG")
                            && (item.UserID.Trim() == "#AGENCY")
                            && (item.SettingID.Trim() == _zalveroInterfaceSettingsStruct.ZalveroGlobalConstants.cSettingMsgServerConnections))
                            {
                                recordString.tRecBuffer = item.VarPortion;
                                if (recordString != null)
                                {
                                    string[] result = { item.SeqOrCode.Trim(), recordString.MsgSvrDesc.Trim(), recordString.MobileUserIPAddress };
                                    msgServerIDs.Add(result);
                                }
                            }
                            // The record string is disposed for every row, whether or not the row
                            // matched the key.
                            recordString.Dispose();
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("MsgServerConnectionSettingsService", "GetMessageServerIDs - Exception", ex.ToString(), TraceLevel.Error));

            }
            
            return msgServerIDs;
        }

        /// <summary>
        /// Returns false without touching the database unless a login event marked the user as
        /// logged in with a non-empty personnel ID. Otherwise it builds the record string from the
        /// trimmed model fields and stamps it with the current date, time and personnel ID. It then
        /// inserts or updates the row keyed by MessageServerIDSelected. A null string field in the
        /// model throws inside the try, which posts the exception and returns false.
        /// </summary>
        public Boolean SaveRecord(MsgServerConnectionSettingsModel model)
        {
            Boolean isSaved = true;

            try
            {
                if ((!_isLoggedIn) || (String.IsNullOrEmpty(_personnelID)))
                {
                    isSaved = false;
                    // This return inside the try still passes through no catch, so the method
                    // reports false without posting a trace.
                    return isSaved;
                }

                using (var settingsALC = new SettingsDALC(_utils.QuasaLin.FullDB("SETTINGS", true, false), " ", true, 0, -1, " "))
                {
                    Settings settings = new Settings();
                    SettingsMsgSvrDefaultString recordString = new SettingsMsgSvrDefaultString();
                    recordString.MsgSvrDesc = model.MessageServerIDDescription.Trim();
                    recordString.OtherMsgServersConnectYN = StringHelper.SetBooleanValue(model.AllowOtherServersToConnect);
                    recordString.ConnectToIPAddress = model.ConnectToHubIPAddress.Trim();
                    recordString.ConnectToPortNumber = model.ConnectToHubPortNumber.Trim();
                    recordString.ConnectToAnotherServerYN = StringHelper.SetBooleanValue(model.ConnectToHubServer);
                    recordString.ServerIPAddress = model.ListenForConnectIPAddress.Trim();
                    recordString.ServerPortNumber = model.ListenForConnectPortNumber.Trim();
                    recordString.MobileUserIPAddress = model.MobileSideServerIPAddress.Trim();
                    recordString.MobileUserPort = model.MobileSideServerPortNumber.Trim();
                    recordString.LanUserIPAddress = model.ServerLanIPAddress.Trim();
                    recordString.LanUserPort = model.ServerLanPortNumber.Trim();
                    recordString.ModuleIPAddress = model.ServerModuleIPAddress.Trim();
                    recordString.ModulePort = model.ServerModulePortNumber.Trim();
                    recordString.MobileUserIPServerAddress = model.ServerSideMobileIPAddress.Trim();
                    recordString.MobileUserIPServerPort = model.ServerSideMobilePortNumber.Trim();
                    recordString.HubYN = StringHelper.SetBooleanValue(model.SetAsHubServer);
                    // The date and time are written in the Zalvero formats that LoadRecord parses
                    // back.
                    recordString.ModifiedDateLast = DateTimeHelper.ConvertToZalveroDate(DateTime.Now);
                    recordString.ModifiedTimeLast = DateTimeHelper.ConvertToZalveroTime(DateTime.Now);
                    recordString.ModifiedIDLast = _personnelID;
                                        
                    settings.AgencyCode = "";
                    settings.System = "MSG";
                    settings.UserID = "#AGENCY";
                    settings.SettingID = _zalveroInterfaceSettingsStruct.ZalveroGlobalConstants.cSettingMsgServerConnections;
                    settings.SeqOrCode = model.MessageServerIDSelected;
                    // tRecBuffer is read only after every field has been set, so the variable
                    // portion holds the complete record.
                    settings.VarPortion = recordString.tRecBuffer;

                    short lockBias = 0;
                    // The result of InsertOrUpdate becomes the return value, and a false result
                    // also posts a trace error.
                    isSaved = settingsALC.InsertOrUpdate(settings, lockBias);

                    if (!isSaved)
                    {
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("MsgServerConnectionSettingsService", "SaveRecord - Error", "Unable to save record", TraceLevel.Error));
                    }

                    settingsALC.Dispose();
                    settings.Dispose();
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("MsgServerConnectionSettingsService", "SaveRecord - Exception", ex.ToString(), TraceLevel.Error));
                isSaved = false;
            }               

            return isSaved;
        }

        /// <summary>
        /// Uses the same login gate as SaveRecord. It deletes only the row whose sequence code
        /// equals MessageServerIDSelected, under the shared key, and returns false with a posted
        /// trace when Delete fails or throws.
        /// </summary>
        public Boolean DeleteRecord(MsgServerConnectionSettingsModel model)
        {
            Boolean isDeleted = true;

            try
            {
                if ((!_isLoggedIn) || (String.IsNullOrEmpty(_personnelID)))
                {
                    isDeleted = false;
                    return isDeleted;
                }

                using (var settingsALC = new SettingsDALC(_utils.QuasaLin.FullDB("SETTINGS", true, false), " ", true, 0, -1, " "))
                {
                    Settings settings = new Settings();
                    SettingsMsgSvrDefaultString recordString = new SettingsMsgSvrDefaultString();
                    
                    settings.AgencyCode = "";
                    settings.System = "MSG";
                    settings.UserID = "#AGENCY";
                    settings.SettingID = _zalveroInterfaceSettingsStruct.ZalveroGlobalConstants.cSettingMsgServerConnections;
                    settings.SeqOrCode = model.MessageServerIDSelected;

                    short lockBias = 0;
                    isDeleted = settingsALC.Delete(settings, lockBias);

                    if (!isDeleted)
                    {
                        _eventBoard.PostEvent(this, new TraceWriteEventArgs("MsgServerConnectionSettingsService", "DeleteRecord - Error", "Unable to Delete record", TraceLevel.Error));
                    }

                    settingsALC.Dispose();
                    settings.Dispose();

                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("MsgServerConnectionSettingsService", "DeleteRecord - Exception", ex.ToString(), TraceLevel.Error));
                isDeleted = false;
            }

            return isDeleted;
        }

        #endregion

        #region Listeners

        /// <summary>
        /// Handles only trace-on and hub-to-hub login events and ignores every other event type.
        /// </summary>
        public void EventBoard_EventPosted(object sender, System.EventArgs e)
        {
            if (e is TraceOnEventArgs)
                OnTraceOn(sender, (TraceOnEventArgs)e);
            else if (e is Hub2HubLoginEventArgs)
                OnLoginEvent(sender, (Hub2HubLoginEventArgs)e);
        }

        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }

        /// <summary>
        /// Both values are overwritten on each event, so a later event with IsLoggedIn false blocks
        /// saves and deletes again.
        /// </summary>
        protected void OnLoginEvent(object sender, Hub2HubLoginEventArgs e)
        {
            _personnelID = e.PersonnelID;
            _isLoggedIn = e.IsLoggedIn;

        }
        #endregion



    }
}
