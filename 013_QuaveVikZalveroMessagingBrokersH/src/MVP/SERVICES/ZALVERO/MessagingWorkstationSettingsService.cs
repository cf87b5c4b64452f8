/*
 * Loads and saves one messaging workstation record in the MSGWKS data file, along with the pick
 * lists a settings screen needs: local IP addresses, unit IDs and device ORIs from MPS codes,
 * machine IDs from RM tables, message server and hub server IDs, and the workstations already on
 * file. The constructor registers the service with the event board, and login events from that
 * board later supply the personnel ID and logged-in flag. SaveRecord refuses to write until such a
 * login event has arrived. LoadRecord fills each list on its own and logs most failures to the
 * event board instead of throwing, so it can return a partly filled model. The Load...List methods
 * rebuild a single list without rereading the workstation record.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using QuaveVik.Zalvero.Business.Common;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.DataAccess;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Messaging.Brokers.Business.ZALVERO.Helpers;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MANAGERS.EventArgs;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.MODELS.ZALVERO;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.SERVICES.ZALVERO.INTERFACES;
using QuaveVik.Zalvero.Messaging.Common.DataAccess.COMMON;
using QuaveVik.Zalvero.Messaging.Common.DataAccess.COMMON.Helpers;
using QuaveVik.Zalvero.Messaging.Common.TraceLog.EventArgs;
using QuaveVik.Zalvero.Messaging.Common.Utils.COMMON;
using QuaveVik.Zalvero.Messaging.Common.WeakEvents;
using QuaveVik.Zalvero.Messaging.Common.WeakEvents.Interfaces;

namespace QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.MVP.SERVICES.ZALVERO
{
    public class MessagingWorkstationSettingsService : IMessagingWorkstationSettingsService, IEventBoardSubscriber
    {
        #region Private Fields

        /// <summary>
        /// Stays empty until OnLoginEvent sets it. SaveRecord passes it to MsgwksDALC, while the
        /// read paths pass a single space in that position.
        /// </summary>
        private string _personnelID = string.Empty;
        private ZalveroSettings _zalveroSettings;
        private EventBoard _eventBoard;
        /// <summary>
        /// Set only by OnTraceOn from TraceOnEventArgs posted on the event board.
        /// </summary>
        private bool _traceOn;
        /// <summary>
        /// Together with _personnelID this gates SaveRecord. It starts false, so no save succeeds
        /// before a login event.
        /// </summary>
        private bool _isLoggedIn;

        private Utils _utils;
        /// <summary>
        /// Supplies the fallback workstation IDs for LoadRecord and is passed to every
        /// MsgServerIDList call.
        /// </summary>
        private ZalveroInterfaceSettingsStruct _zalveroInterfaceSettingsStruct;

        #endregion Private Fields

        #region Public Constructors
        /// <summary>
        /// The service subscribes itself before anything else is set up, so trace and login events
        /// reach EventBoard_EventPosted from construction on. ZalveroSettings is built on the same
        /// board, using the starting path from QuasaLin.
        /// </summary>
        public MessagingWorkstationSettingsService(Utils utils, EventBoard eventBoard, ZalveroInterfaceSettingsStruct zalveroInterfaceSettingsStruct)
        {
            _eventBoard = eventBoard;
            _eventBoard.AddSubscriber(this);
            _utils = utils;
            _zalveroSettings = new ZalveroSettings(_eventBoard, _utils.QuasaLin.StartingPath);
            _zalveroInterfaceSettingsStruct = zalveroInterfaceSettingsStruct;
        }

        #endregion Public Constructors

        #region Public Methods

        /// <summary>
        /// The workstation ID is chosen in order: the MsgIntWksID argument, then the struct's
        /// MsgIntWksID, then DefaultWorkstationID. For example, a null argument with struct values
        /// "" and "WKS01" picks "WKS01". If all three are empty the ID stays empty. A record that
        /// is not found falls back to defaults instead of failing.
        /// </summary>
        public MessagingWorkstationSettingsModel LoadRecord(string MsgIntWksID)
        {
            MessagingWorkstationSettingsModel messagingWorkstationSettingsModel = new MessagingWorkstationSettingsModel();

            // These start empty, so a lookup that fails or returns nothing leaves the model with
            // an empty list rather than null.
            SortedDictionary<string, string> deviceORI = new SortedDictionary<string, string>();
            SortedDictionary<string, string> machineID = new SortedDictionary<string, string>();
            SortedDictionary<string, string> msgServerID = new SortedDictionary<string, string>();
            SortedDictionary<string, string> hubMsgServerID = new SortedDictionary<string, string>();
            SortedDictionary<string, IPAddressContainer> networkIP = new SortedDictionary<string, IPAddressContainer>();

            string agency = _utils.QuasaLin.GetDepartmentAgency();

            LookupDataManager lookupDataManager = new LookupDataManager(_utils.QuasaLin);

            // - IP (Device and Network)
            bool listType = false;
            var filterOut = new NetworkInterfaceType[] { NetworkInterfaceType.Tunnel };
            // Tunnel interfaces are excluded from the list. The same call is repeated in
            // GetIPList.
            Dictionary<string, IPAddressContainer> ipList = IPBrowser.GetAllIPInfo(listType, filterOut);

            if (ipList != null)
            {
                // Sort the hash table
                networkIP = new SortedDictionary<string, IPAddressContainer>(ipList);
            }
            // NetworkIP and DeviceIP receive the same dictionary instance here, so a change made
            // through one property shows up in the other.
            messagingWorkstationSettingsModel.NetworkIP = networkIP;
            messagingWorkstationSettingsModel.DeviceIP = networkIP;

            // - MPSCodes CR
            SortedDictionary<string, string> mpsCodeList = new SortedDictionary<string, string>();
            try
            {
                // Reads MPS code records of type "CR" for the department agency; these become the
                // UnitID list.
                ICollection<object> listMPS = lookupDataManager.GetLookupRecords(LookupTableType.Mpscodes, "CR", agency);
                if (listMPS != null)
                {
                    // Each object is cast to Mpscodes. An element of another type throws, and the
                    // catch below handles it.
                    foreach (Mpscodes mpscode in listMPS)
                    {
                        // Trimming is switched on before any field is read, so the comparison with
                        // "A" and the keys and descriptions below use trimmed values.
                        mpscode.AutoTrimFields = true;
                        // Only records whose AorI is "A" are kept; every other record is skipped.
                        if (mpscode.AorI == "A")
                        {
                            // The value is the description plus the jurisdiction in brackets when
                            // one exists. For example, Desc "Patrol" with Jur "X1" gives "Patrol
                            // [X1]", and a blank Jur gives "Patrol". A duplicate KeyCode makes Add
                            // throw, which ends the loop, but the entries added before it stay.
                            mpsCodeList.Add(mpscode.KeyCode, string.Format("{0}{1}", mpscode.Desc, string.IsNullOrWhiteSpace(mpscode.Jur) ? "" : string.Format(" [{0}]", mpscode.Jur)));
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // The error is logged and loading carries on, so the remaining lists are still
                // filled.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("MessagingWorkstationSettingsService", "LoadRecord-Exception - lookupDataManager.GetLookupRecords MPSCodes CR", e.ToString(), System.Diagnostics.TraceLevel.Error));
            }
            // This assignment comes after the catch, so UnitID gets whatever was collected before
            // any failure.
            messagingWorkstationSettingsModel.UnitID = mpsCodeList;

            // - MPSCodes DO
            Dictionary<string, string> deviceORIList = new Dictionary<string, string>();
            try
            {
                deviceORIList = lookupDataManager.GetLookupTable(LookupTableType.Mpscodes, "DO", agency);
                // A sorted copy replaces the empty default only when the lookup returns a
                // non-null, non-empty table.
                if ((deviceORIList != null) && (deviceORIList.Count > 0))
                {
                    deviceORI = new SortedDictionary<string, string>(deviceORIList);
                }
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("MessagingWorkstationSettingsService", "LoadRecord-Exception - lookupDataManager.GetLookupRecords MPSCodes DO", e.ToString(), System.Diagnostics.TraceLevel.Error));
            }
            messagingWorkstationSettingsModel.DeviceORI = deviceORI;

            // - RMTables 7750
            Dictionary<string, string> machineIDList = new Dictionary<string, string>();
            try
            {
                machineIDList = lookupDataManager.GetLookupTable(LookupTableType.Rmtables, "7750", agency);
                // The same null and empty guard as for device ORIs, here applied to RM table 7750.
                if ((machineIDList != null) && (machineIDList.Count > 0))
                {
                    machineID = new SortedDictionary<string, string>(machineIDList);
                }
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("MessagingWorkstationSettingsService", "LoadRecord-Exception - lookupDataManager.GetLookupRecords RMTables 7750", e.ToString(), System.Diagnostics.TraceLevel.Error));
            }
            messagingWorkstationSettingsModel.MachineID = machineID;

            // - MsgServerID
            msgServerID = MsgServerIDList.GetMsgServerIDList(false, _zalveroInterfaceSettingsStruct, _utils);
            // The false argument selects the message server list, and true selects the hub list.
            // These two calls are outside any try, so an exception from them propagates out of
            // LoadRecord.
            messagingWorkstationSettingsModel.MsgServerID = msgServerID;

            // - HubMsgServerID
            hubMsgServerID = MsgServerIDList.GetMsgServerIDList(true, _zalveroInterfaceSettingsStruct, _utils);
            messagingWorkstationSettingsModel.HubMsgServerID = hubMsgServerID;

            // Open the file and read data
            try
            {
                // Opens MSGWKS through FullDB with a single space as the second argument.
                // SaveRecord puts the personnel ID in that position.
                using (MsgwksDALC msgwksDALC = new MsgwksDALC(_utils.QuasaLin.FullDB("MSGWKS", true), " ") )
                {
                    Msgwks msgwksClearLoaded = new Msgwks();
                    msgwksClearLoaded.tClearRec();
                    // GetWKSNetworkNameList opens its own MsgwksDALC while this one is still open.
                    // Any exception it throws is caught by the surrounding catch.
                    messagingWorkstationSettingsModel.Workstation = GetWKSNetworkNameList();

                    string wksConnectType = string.Empty;
                    string wksID = string.Empty;

                    msgwksClearLoaded.tClearRec();
                    // Set the workstation ID based on laptop or lan config or default
                    if (!string.IsNullOrEmpty(MsgIntWksID)) // laptop usually
                    {
                        wksID = MsgIntWksID;
                    }
                    else if (!string.IsNullOrEmpty(_zalveroInterfaceSettingsStruct.MsgIntWksID)) // lan usually
                    {
                        wksID = _zalveroInterfaceSettingsStruct.MsgIntWksID;
                    }
                    else if (!string.IsNullOrEmpty(_zalveroInterfaceSettingsStruct.DefaultWorkstationID)) // as a last resort
                    {
                        wksID = _zalveroInterfaceSettingsStruct.DefaultWorkstationID;
                    }

                    // The lookup key is the workstation ID together with a connect type. The type
                    // is "M" when LapPakInstalled is set and "L" otherwise, so the same ID can
                    // have separate LAN and mobile records.
                    if (_utils.QuasaLin.LapPakInstalled)
                    {
                        wksConnectType = "M";
                    }
                    else
                    {
                        wksConnectType = "L";
                    }

                    msgwksClearLoaded.WorkstationID = wksID;
                    msgwksClearLoaded.WKSConnectType = wksConnectType;

                    // Get fills msgwksClearLoaded through the ref parameter when a matching record
                    // exists. Otherwise the else branch applies defaults.
                    if (msgwksDALC.Get(ref msgwksClearLoaded))
                    {
                        // Update model
                        messagingWorkstationSettingsModel.WorkstationSelected = msgwksClearLoaded.WorkstationID.Trim();
                        messagingWorkstationSettingsModel.Description = msgwksClearLoaded.WorkstationDesc.Trim();
                        messagingWorkstationSettingsModel.LanOrMobile = msgwksClearLoaded.WKSConnectType.Trim();
                        messagingWorkstationSettingsModel.NetworkIPSelected = msgwksClearLoaded.IPAddress.Trim();
                        messagingWorkstationSettingsModel.MsgServerIDSelected = msgwksClearLoaded.MsgSvrIDRef.Trim();
                        messagingWorkstationSettingsModel.DeviceORISelected = msgwksClearLoaded.AssignedORI.Trim();
                        messagingWorkstationSettingsModel.MachineIDSelected = msgwksClearLoaded.MachineIdentifier.Trim();
                        messagingWorkstationSettingsModel.DeviceIPSelected = msgwksClearLoaded.DeviceIP.Trim();
                        messagingWorkstationSettingsModel.UnitIDSelected = msgwksClearLoaded.UnitIDRef.Trim();
                        messagingWorkstationSettingsModel.HubMsgServerIDSelected = msgwksClearLoaded.MsgSvrHubID.Trim();
                        // The Y/N style fields go through StringHelper.GetBooleanValue after
                        // trimming. StartHub and StartSuperHub below are passed untrimmed.
                        messagingWorkstationSettingsModel.UseDynamicIP = StringHelper.GetBooleanValue(msgwksClearLoaded.UseDynamicIPYN.Trim());
                        messagingWorkstationSettingsModel.UseDialUp = StringHelper.GetBooleanValue(msgwksClearLoaded.UseDialUpYN.Trim());
                        messagingWorkstationSettingsModel.UseLanIP = StringHelper.GetBooleanValue(msgwksClearLoaded.UseLANIP.Trim());
                        messagingWorkstationSettingsModel.StartZALVEROMobile = StringHelper.GetBooleanValue(msgwksClearLoaded.RunMOBILEYN.Trim());
                        messagingWorkstationSettingsModel.StartMsgServer = StringHelper.GetBooleanValue(msgwksClearLoaded.RunServerYN.Trim());
                        messagingWorkstationSettingsModel.StartZALVEROLanUnit = StringHelper.GetBooleanValue(msgwksClearLoaded.StartLanUnitYN.Trim());
                        messagingWorkstationSettingsModel.SeparateHubMsgServer = StringHelper.GetBooleanValue(msgwksClearLoaded.RunHubYN.Trim());
                        messagingWorkstationSettingsModel.StartHub = StringHelper.GetBooleanValue(msgwksClearLoaded.StartHub);
                        messagingWorkstationSettingsModel.StartSuperHub = StringHelper.GetBooleanValue(msgwksClearLoaded.StartSuperHub);
                        messagingWorkstationSettingsModel.RmsMods = msgwksClearLoaded.NumRMSINT.Trim();
                        messagingWorkstationSettingsModel.FmsMods = msgwksClearLoaded.NumFMSINT.Trim();
                        messagingWorkstationSettingsModel.EmsMods = msgwksClearLoaded.NumEMSInt.Trim();
                        messagingWorkstationSettingsModel.InvMods = msgwksClearLoaded.NumINVInt.Trim();
                        messagingWorkstationSettingsModel.MpsMods = msgwksClearLoaded.NumMPSINT.Trim();
                        messagingWorkstationSettingsModel.StateMods = msgwksClearLoaded.NumStateIntMod.Trim();
                        messagingWorkstationSettingsModel.MailMods = msgwksClearLoaded.NumMailInt.Trim();
                        messagingWorkstationSettingsModel.XaMods = msgwksClearLoaded.NumXAINT.Trim();
                        messagingWorkstationSettingsModel.MbDevMods = msgwksClearLoaded.NumMOBINT.Trim();
                        // The inventory path is stored in the record's VarPortion field, and
                        // SaveRecord writes it back there.
                        messagingWorkstationSettingsModel.InvPath = msgwksClearLoaded.VarPortion.Trim();
                    }
                    else
                    {
                        // Not found, so set to default values
                        messagingWorkstationSettingsModel.WorkstationSelected = wksID;
                        // A new record keeps the chosen ID and connect type, so saving it later
                        // creates a record under that key.
                        messagingWorkstationSettingsModel.LanOrMobile = wksConnectType;

                        // For the network IP use default value (the first one in the list)
                        IPAddressContainer ipContainer = messagingWorkstationSettingsModel.NetworkIP.ElementAt(0).Value;

                        // The first entry by sorted key becomes the default IP. If NetworkIP is
                        // empty, ElementAt(0) throws; the catch below logs it, and the IP
                        // selections are not set.
                        messagingWorkstationSettingsModel.NetworkIPSelected = ipContainer.IPAddress;
                        // For the device IP use same selected value as the network IP
                        messagingWorkstationSettingsModel.DeviceIPSelected = messagingWorkstationSettingsModel.NetworkIPSelected;
                    }
                    // The record is disposed inside the using block, before the data access object
                    // itself.
                    msgwksClearLoaded.Dispose();
                    msgwksClearLoaded = null;
                }
            }
            catch (Exception e)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("MessagingWorkstationSettingsService", "LoadRecord-Exception - Using MSGWKSDALC", e.ToString(), System.Diagnostics.TraceLevel.Error));
            }

            // The lookup manager is released only after all three lookups have used it.
            if (lookupDataManager != null)
            {
                lookupDataManager.Dispose();
                lookupDataManager = null;
            }

            // The model is returned even when steps above failed. Failed parts keep their empty
            // lists or unset selections.
            return messagingWorkstationSettingsModel;
        }

        // Refresh just the MsgServerID list
        public SortedDictionary<string, string> LoadMsgServerIDList()
        {
            // Returns a fresh message server list each call, built the same way as in LoadRecord.
            return MsgServerIDList.GetMsgServerIDList(false, _zalveroInterfaceSettingsStruct, _utils);
        } // end refresh

        // Refresh just the HubMsgServerID list
        public SortedDictionary<string, string> LoadHubServerIDList()
        {
            return MsgServerIDList.GetMsgServerIDList(true, _zalveroInterfaceSettingsStruct, _utils);
        } // end refresh

        // Refresh just the list for IP (Network)
        public SortedDictionary<string, IPAddressContainer> LoadNetworkIPList()
        {
            // Each call builds a new dictionary, unlike LoadRecord, which shares one instance
            // between NetworkIP and DeviceIP.
            return GetIPList();
        } // end refresh

        // Refresh just the list for IP (Device)
        public SortedDictionary<string, IPAddressContainer> LoadDeviceIPList()
        {
            // Returns the same content as LoadNetworkIPList but as a separate instance.
            return GetIPList();
        } // end refresh

        /// <summary>
        /// Builds a sorted copy of the non-tunnel IP list. It returns an empty dictionary rather
        /// than null when IPBrowser returns null.
        /// </summary>
        private SortedDictionary<string, IPAddressContainer> GetIPList()
        {
            SortedDictionary<string, IPAddressContainer> networkIP = new SortedDictionary<string, IPAddressContainer>();

            bool listType = false;
            var filterOut = new NetworkInterfaceType[] { NetworkInterfaceType.Tunnel };
            Dictionary<string, IPAddressContainer> ipList = IPBrowser.GetAllIPInfo(listType, filterOut);

            if (ipList != null)
            {
                // Sort the hash table
                networkIP = new SortedDictionary<string, IPAddressContainer>(ipList);
            }

            return networkIP;
        }

        // Refresh just the Workstation list
        public SortedDictionary<string, WorkstationIDContainer> LoadWKSNetworkNameList()
        {
            // There is no try here, so a data access exception reaches the caller, whereas inside
            // LoadRecord it is caught and logged.
            return GetWKSNetworkNameList();
        }

        /// <summary>
        /// Keys are running counters stored as strings. Their sort order is by string, not by
        /// number: with ten workstations the order is "1", "10", "2", …, "9".
        /// </summary>
        private SortedDictionary<string, WorkstationIDContainer> GetWKSNetworkNameList()
        {
            SortedDictionary<string, WorkstationIDContainer> workstation = new SortedDictionary<string, WorkstationIDContainer>();

            using (MsgwksDALC msgwksDALC = new MsgwksDALC(_utils.QuasaLin.FullDB("MSGWKS", true), " "))
            {
                int i = 0;
                Msgwks msgwksClearList = new Msgwks();
                msgwksClearList.tClearRec();
                // The list is read from a freshly cleared record. Every returned entry is kept,
                // with its ID, type and IP trimmed.
                foreach (Msgwks msgwks in msgwksDALC.GetList(msgwksClearList, -1))
                {
                    WorkstationIDContainer msgIDContainer = new WorkstationIDContainer();
                    msgIDContainer.WorkstationID = msgwks.WorkstationID.Trim();
                    msgIDContainer.Type = msgwks.WKSConnectType.Trim();
                    msgIDContainer.IPAddress = msgwks.IPAddress.Trim();

                    i++;
                    // The counter keys can never collide, even if two records share a workstation
                    // ID.
                    workstation.Add(i.ToString(), msgIDContainer);
                }
                msgwksClearList.Dispose();
                msgwksClearList = null;
            }

            return workstation;
        }

        /// <summary>
        /// Returns false without touching the file unless a login event has set the logged-in flag
        /// and a non-empty personnel ID.
        /// </summary>
        public bool SaveRecord(MessagingWorkstationSettingsModel model)
        {
            bool saved = true;

            if ((_isLoggedIn == false) || (string.IsNullOrEmpty(_personnelID)))
            {
                saved = false;
                return saved;
            }

            try
            {
                // The personnel ID is passed to the data access object in the position where reads
                // pass a space.
                using (MsgwksDALC msgwksDALC = new MsgwksDALC(_utils.QuasaLin.FullDB("MSGWKS", true), _personnelID))
                {
                    Msgwks msgwksLoadSave = new Msgwks();
                    msgwksLoadSave.tClearRec();
                    msgwksLoadSave.WKSConnectType = model.LanOrMobile;
                    msgwksLoadSave.WorkstationID = model.WorkstationSelected;
                    // The existing record is loaded first, so fields not mapped below keep their
                    // stored values. The result of Get is ignored: when no record exists, the
                    // cleared record is inserted instead.
                    msgwksDALC.Get(ref msgwksLoadSave);
                    // The key fields are set again after Get, because Get can replace the record
                    // through the ref parameter.
                    msgwksLoadSave.WKSConnectType = model.LanOrMobile;
                    msgwksLoadSave.WorkstationID = model.WorkstationSelected;
                    msgwksLoadSave.WorkstationDesc = model.Description;

                    msgwksLoadSave.DeviceIP = model.DeviceIPSelected;

                    msgwksLoadSave.IPAddress = model.NetworkIPSelected;
                    msgwksLoadSave.MsgSvrIDRef = model.MsgServerIDSelected;
                    msgwksLoadSave.AssignedORI = model.DeviceORISelected;
                    msgwksLoadSave.MachineIdentifier = model.MachineIDSelected;
                    msgwksLoadSave.UnitIDRef = model.UnitIDSelected;
                    msgwksLoadSave.MsgSvrHubID = model.HubMsgServerIDSelected;
                    // Booleans are turned back into stored flag text through
                    // StringHelper.SetBooleanValue, the counterpart of GetBooleanValue in
                    // LoadRecord.
                    msgwksLoadSave.UseDynamicIPYN = StringHelper.SetBooleanValue(model.UseDynamicIP);
                    msgwksLoadSave.UseDialUpYN = StringHelper.SetBooleanValue(model.UseDialUp);
                    msgwksLoadSave.UseLANIP = StringHelper.SetBooleanValue(model.UseLanIP);
                    msgwksLoadSave.RunMOBILEYN = StringHelper.SetBooleanValue(model.StartZALVEROMobile);
                    msgwksLoadSave.RunServerYN = StringHelper.SetBooleanValue(model.StartMsgServer);
                    msgwksLoadSave.StartLanUnitYN = StringHelper.SetBooleanValue(model.StartZALVEROLanUnit);
                    msgwksLoadSave.RunHubYN = StringHelper.SetBooleanValue(model.SeparateHubMsgServer);
                    msgwksLoadSave.StartHub = StringHelper.SetBooleanValue(model.StartHub);
                    msgwksLoadSave.StartSuperHub = StringHelper.SetBooleanValue(model.StartSuperHub);
                    msgwksLoadSave.NumRMSINT = model.RmsMods;
                    msgwksLoadSave.NumFMSINT = model.FmsMods;
                    msgwksLoadSave.NumEMSInt = model.EmsMods;
                    msgwksLoadSave.NumINVInt = model.InvMods;
                    msgwksLoadSave.NumMPSINT = model.MpsMods;
                    msgwksLoadSave.NumStateIntMod = model.StateMods;
                    msgwksLoadSave.NumMailInt = model.MailMods;
                    msgwksLoadSave.NumXAINT = model.XaMods;
                    msgwksLoadSave.NumMOBINT = model.MbDevMods;
                    // FileLocation - Do not Save

                    // Do not save State log-in ID and Password
                    msgwksLoadSave.StateLogonId = string.Empty;
                    msgwksLoadSave.StatePassword = string.Empty;
                    msgwksLoadSave.VarPortion = model.InvPath;

                    // everything mapped, let's store it
                    short keyNumber = 0;
                    // Key number 0 is passed as is. The result of InsertOrUpdate becomes the
                    // method's return value.
                    saved = msgwksDALC.InsertOrUpdate(msgwksLoadSave, keyNumber);
                    
                }
            }
            catch (Exception e)
            {
                // Any exception during open, read or write is logged at Error level and reported
                // as false.
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("MessagingWorkstationSettingsService", "SaveRecord - Exception", e.ToString(), System.Diagnostics.TraceLevel.Error));
                saved = false;
            }

            return saved;
        }

        #endregion Public Methods

        #region IEventSubscribers Implementation

        /// <summary>
        /// Events are sent on by runtime type. Every event type other than trace and login events
        /// is ignored.
        /// </summary>
        public void EventBoard_EventPosted(object sender, EventArgs e)
        {
            if (e is TraceOnEventArgs)
            {
                OnTraceOn(sender, (TraceOnEventArgs)e);
            }
            else if (e is Hub2HubLoginEventArgs)
            {
                OnLoginEvent(sender, (Hub2HubLoginEventArgs)e);
            }
        }

        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }
        /// <summary>
        /// Each login event overwrites both fields, so an event with IsLoggedIn false stops saving
        /// again until the next login.
        /// </summary>
        protected void OnLoginEvent(object sender, Hub2HubLoginEventArgs e)
        {
            _personnelID = e.PersonnelID;
            _isLoggedIn = e.IsLoggedIn;
        }

        #endregion IEventSubscribers Implementation

    } // End of class
}
