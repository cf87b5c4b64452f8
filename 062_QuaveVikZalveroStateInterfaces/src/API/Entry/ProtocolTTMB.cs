using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Diagnostics;
using System.Xml.Serialization;
using QuaveVik.Zalvero.State.Interfaces.Common.Helpers;
using QuaveVik.Zalvero.State.Interfaces.API.Enums;
using QuaveVik.Zalvero.State.Interfaces.API.Interfaces;
using QuaveVik.Zalvero.State.Interfaces.MVP.Views;
using QuaveVik.Zalvero.TraceListener;
using QuaveVik.Zalvero.ConfigProfilerExt;
using QuaveVik.Zalvero.ConfigProfilerExt.Helpers;
using QuaveVik.Zalvero.ConfigProfilerExt.Enums;
using QuaveVik.Zalvero.ProxyEndPointReader.SubProxy;
using QuaveVik.Zalvero.VelleBex;
using QuaveVik.Zalvero.VelleBex.Events;
using ZalveroRMsg;

namespace QuaveVik.Zalvero.State.Interfaces.API.Entry
{
    /// <summary>
    /// The TTMB (message broker) protocol for the VB6 client, as ProtocolFoxTalk is for FoxTalk: settings in the
    /// "TTMBCON" section, queries through 085's TTMBMessageManager, and the broker's responses (TTMBResponse) raised
    /// as the IProtocolTTMBEvents by their MessageType.
    /// </summary>
    [GuidAttribute("5C0F3A6E-9D2B-4E7A-8F41-2B6D3C9A7E15")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComSourceInterfaces(typeof(IProtocolTTMBEvents))]
    [ComVisibleAttribute(true)]
    public class ProtocolTTMB : IProtocol, IProtocolTTMB, IDisposable
    {
        #region Class Globals

        private TextWriterTraceListenerWithTime _tracelistener = null;
        private FileStreamWithBackup _fs = null;
        private SettingsConfig _settingsConfig;
        private TTMBMessageManager _ttMBMessageManager;
        private StartUpHelper _StartUpHelper = new StartUpHelper();
        private static int _delayCounter = 0;

        private string[] _disk;
        private string _exeDirectory;
        private string _deviceID;
        private string _stateRunning;
        private string _departAgency;

        private bool traceOn;
        private bool isConnected;
        private string noStateHit;
        private bool stateDebugMode;

        #endregion

        #region Class Events

        public event TTMBStateConnectedEventHandler TTMBStateConnected;
        public event TTMBStateShutdownEventHandler TTMBStateShutdown;
        public event TTMBMsgArrivalEventHandler TTMBMsgArrival;
        public event TTMBErrorEventHandler TTMBError;
        public event TTMBStateAdminMsgEventHandler TTMBStateAdminMsg;
        public event TTMBStatusCheckEventHandler TTMBStatusCheck;
        public event TTMBNcicAdminMsgEventHandler TTMBNcicAdminMsg;
        public event TTMBNcicDelayedHitEventHandler TTMBNcicDelayedHit;
        public event TTMBNletsAdminMsgEventHandler TTMBNletsAdminMsg;
        public event TTMBSendMsgStatusEventHandler TTMBSendMsgStatus;

        #endregion

        public bool TraceOn
        {
            get { return traceOn; }
            set { traceOn = value; }
        }

        [ComVisible(true)]
        public void Configure()
        {
            try
            {
                if (IsConnected == true)
                {
                    MessageBox.Show("You must stop the interface before loading the configuration window", "TTMB Interface", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                MainWindowView window = new MainWindowView(_tracelistener, traceOn, _settingsConfig, ConfigFileType.GlobalProfile, _disk, _deviceID, ScreenType.TTMBConfigure, _departAgency);
                window.ShowDialog();
            }
            catch (Exception e)
            {
                WriteTrace("ProtocolTTMB", "Configure", string.Format("{0}-{1}", "Exception", e.ToString()), "Error");
            }
        }

        /// <summary>
        /// As ProtocolFoxTalk.InitSession: the disk array (entries 1, 2 and 15 non-empty), TTMB.log in the exe
        /// folder, and the settings profile in the common data folder.
        /// </summary>
        [ComVisible(true)]
        public bool InitSession(string disk, string system, bool mpsInstalled, string ownerName, bool fireSys, bool statePolice, bool securityOn, string stateRunning, string departAgency)
        {
            bool success = false;

            try
            {
                _disk = _StartUpHelper.GetDiskArray(disk);
                _exeDirectory = _disk[2];
                if (String.IsNullOrEmpty(_disk[15]) || String.IsNullOrEmpty(_disk[1]) || String.IsNullOrEmpty(_exeDirectory))
                    throw new Exception("Error reading DISK.DAT");

                IsConnected = false;
                Environment.SetEnvironmentVariable(ProtocolFoxTalk.EnvVarExeRunningPath, _exeDirectory);
                Environment.SetEnvironmentVariable(ProtocolFoxTalk.EnvVarExeDataPath, _disk[1]);
                Environment.SetEnvironmentVariable(ProtocolFoxTalk.EnvVarAgencyPath, _disk[10]);

                _fs = new FileStreamWithBackup(_exeDirectory + "TTMB.log", 320000L, 10, File.Exists(_exeDirectory + "TTMB.log") ? FileMode.Append : FileMode.Create);
                _fs.CanSplitData = false;
                _tracelistener = new TextWriterTraceListenerWithTime(_fs);
                Trace.AutoFlush = true;
                Trace.Listeners.Add(_tracelistener);

                _settingsConfig = new SettingsConfig(_disk, "#AGENCY", "#AGENCY", "ALL", _disk[15]);
                _deviceID = _settingsConfig.GetSetting("TTMBCON", "DeviceID", SettingClassType.Global);
                _stateRunning = stateRunning;
                _departAgency = departAgency;
                success = true;
            }
            catch (Exception e)
            {
                WriteTrace("ProtocolTTMB", "InitSession", string.Format("{0}-{1}", "Exception", e.ToString()), "Error");
            }

            return success;
        }

        /// <summary>
        /// Builds a new manager (its queue subscribes on connect) and connects; TTMBStateConnected is raised when
        /// the subscription is in place.
        /// </summary>
        [ComVisible(true)]
        public bool Connect()
        {
            bool success = false;
            string errorMessage = string.Empty;
            try
            {
                _ttMBMessageManager = new TTMBMessageManager(_tracelistener, traceOn, _settingsConfig, ConfigFileType.settingsConfig, _disk, _deviceID);
                _ttMBMessageManager.ReceiveMessageInfo += new ReceiveMessageInfoEventHandler(OnReceiveMessageInfo);

                string majorVersion = _settingsConfig.GetSetting("TTMBCON", "MajorVersion");
                success = _ttMBMessageManager.DoConnect(String.IsNullOrEmpty(majorVersion) ? 1 : Convert.ToUInt32(majorVersion), ref errorMessage);
                IsConnected = success;

                if (success && this.TTMBStateConnected != null)
                    this.TTMBStateConnected();
                else if (!success)
                    RaiseError("ProtocolTTMB.Connect", 1000, errorMessage);
            }
            catch (Exception e)
            {
                WriteTrace("ProtocolTTMB", "Connect", string.Format("{0}-{1}", "Exception", e.ToString()), "Error");
            }

            return success;
        }

        [ComVisible(true)]
        public bool Disconnect()
        {
            if (_ttMBMessageManager == null)
                return false;

            _ttMBMessageManager.DoDisconnect();
            _ttMBMessageManager = null;
            IsConnected = false;

            if (this.TTMBStateShutdown != null)
                this.TTMBStateShutdown();

            return true;
        }

        /// <summary>
        /// Configured once the subscription can be built: tenant and agency names are set.
        /// </summary>
        public bool IsConfigured
        {
            get
            {
                return String.IsNullOrEmpty(_settingsConfig.GetSetting("TTMBCON", "TenantName")) == false &&
                    String.IsNullOrEmpty(_settingsConfig.GetSetting("TTMBCON", "AgencyNames")) == false;
            }
            set { }
        }

        public bool IsConnected
        {
            get { return isConnected; }
            set { isConnected = value; }
        }

        [ComVisible(true)]
        public void ZalveroInterfaceConnected(bool interfaceConnected)
        {
        }

        public string NoStateHit
        {
            get { return noStateHit ?? "No records found"; }
            set { noStateHit = value; }
        }

        [ComVisible(true)]
        public void StartTester()
        {
        }

        public bool StateDebugMode
        {
            get { return stateDebugMode; }
            set { stateDebugMode = value; }
        }

        /// <summary>
        /// Raises TTMBStatusCheck with the state of the connection.
        /// </summary>
        [ComVisible(true)]
        public void StatusCheck()
        {
            if (_ttMBMessageManager != null)
                _ttMBMessageManager.DoStatusCheck();

            if (this.TTMBStatusCheck != null)
                this.TTMBStatusCheck(new TTMBStatusCheckEventArgs { Status = IsConnected ? "Connected" : "Disconnected" });
        }

        /// <summary>
        /// Sends the query to the broker; TTMBSendMsgStatus tells whether the broker took it, its answer comes
        /// later as an event.
        /// </summary>
        [ComVisible(true)]
        public bool PutRequestOnQueue(MessageTTMB message, out string errorMessage)
        {
            bool success = false;
            errorMessage = "";

            try
            {
                if (_ttMBMessageManager == null)
                    throw new Exception("Not connected to the message broker");

                success = _ttMBMessageManager.DoQuery(message.MessageType, message.MessageKey, message.CorrelationID, message.ClientOri, message.ClientMnemonic, message.Message, message.UnitID, message.PersonnelID, message.SendingAgency, ref errorMessage);
            }
            catch (Exception e)
            {
                errorMessage = errorMessage + " " + e.Message;
                WriteTrace("ProtocolTTMB", "PutRequestOnQueue", string.Format("{0}-{1}", "Exception", e.ToString()), "Error");
            }

            if (this.TTMBSendMsgStatus != null)
                this.TTMBSendMsgStatus(new TTMBSendMsgStatusEventArgs { CorrelationID = message.CorrelationID, Success = success });

            return success;
        }

        [ComVisible(true)]
        public int ReturnYearsQueryStored()
        {
            string setting = _settingsConfig.GetSetting("TTMBCON", "YearsQueryStored");
            return String.IsNullOrEmpty(setting) ? 1 : Convert.ToInt32(setting);
        }

        /// <summary>
        /// As ProtocolFoxTalk.DelayOffset: true once the offsets add up to the reconnect interval (30 s default).
        /// </summary>
        [ComVisible(true)]
        public bool DelayOffset(int offsetInterval)
        {
            string setting = _settingsConfig.GetSetting("TTMBCON", "ReconnectInterval");
            int delayTime = String.IsNullOrEmpty(setting) ? 30 : Convert.ToInt32(setting);
            if (delayTime == 0)
                delayTime = 30;

            _delayCounter++;
            if (_delayCounter * ((offsetInterval == 0 ? 1000 : offsetInterval) / 1000) >= delayTime)
            {
                _delayCounter = 0;
                return true;
            }
            return false;
        }

        [ComVisible(true)]
        public string ReturnCorrelationID()
        {
            string correlationID = _settingsConfig.GetSetting("TTMBCON", "NextCorrelationID");
            int next = String.IsNullOrEmpty(correlationID) ? 1 : Convert.ToInt32(correlationID);
            _settingsConfig.SaveSetting("TTMBCON", "NextCorrelationID", Convert.ToString(next == Int32.MaxValue ? 1 : next + 1), SettingClassType.Both);
            return Convert.ToString(next);
        }

        [ComVisible(true)]
        public string ReturnShutdownMessage()
        {
            return "";
        }

        /// <summary>
        /// "TTMB" messages are the broker's TTMBResponse (or the InboundQueryResult of a query, already told by
        /// TTMBSendMsgStatus); "STATUS" messages tell a faulted or closed channel.
        /// </summary>
        protected void OnReceiveMessageInfo(object sender, ReceiveMessageInfoEventArgs e)
        {
            try
            {
                if (e.TTMBMessageType == "STATUS")
                {
                    if ((e.ClientMessage.Contains("Faulted") || e.ClientMessage.Contains("Closed")) && IsConnected)
                        RaiseError("ProtocolTTMB.Status", 1010, e.ClientMessage);
                    return;
                }
                if (!e.ClientMessage.Contains("<TTMBResponse"))
                    return;

                TTMBResponse response = (TTMBResponse)new XmlSerializer(typeof(TTMBResponse)).Deserialize(new StringReader(e.ClientMessage));
                strMSGStateReplyClass stateReply = new strMSGStateReplyClass();
                stateReply.srMsgType = response.MessageType.ToString();
                stateReply.srMsgKey = response.MessageKey ?? "";
                stateReply.srCorrelationID = response.Header != null && response.Header.SystemContext != null ? response.Header.SystemContext.Value : "";
                stateReply.VarPortion = response.Message;
                string clientOri = response.Header != null ? response.Header.DeviceORI : "";

                switch (response.MessageType)
                {
                    case MessageType.NcicDelayedHit:
                        if (this.TTMBNcicDelayedHit != null)
                            this.TTMBNcicDelayedHit(new TTMBNcicDelayedHitEventArgs { StateReply = stateReply, ClientOri = clientOri });
                        break;
                    case MessageType.StateAdmin:
                        if (this.TTMBStateAdminMsg != null)
                            this.TTMBStateAdminMsg(new TTMBStateAdminMsgEventArgs { StateReply = stateReply, SendAdminMsg = true, DestinationOri = clientOri });
                        break;
                    case MessageType.NcicAdmin:
                        if (this.TTMBNcicAdminMsg != null)
                            this.TTMBNcicAdminMsg(new TTMBNcicAdminMsgEventArgs { StateReply = stateReply, SendAdminMsg = true });
                        break;
                    case MessageType.NletsAdmin:
                        if (this.TTMBNletsAdminMsg != null)
                            this.TTMBNletsAdminMsg(new TTMBNletsAdminMsgEventArgs { StateReply = stateReply, SendAdminMsg = true, DestinationOri = clientOri });
                        break;
                    case MessageType.Error:
                        RaiseError("ProtocolTTMB.Response", 1020, response.Message);
                        break;
                    default:
                        if (this.TTMBMsgArrival != null)
                            this.TTMBMsgArrival(new TTMBMsgArrivalEventArgs { StateReply = stateReply, ClientOri = clientOri, HitResponse = response.MessageType != MessageType.NoHit });
                        break;
                }
            }
            catch (Exception ex)
            {
                WriteTrace("ProtocolTTMB", "OnReceiveMessageInfo", string.Format("{0}-{1}", "Exception", ex.ToString()), "Error");
            }
        }

        private void RaiseError(string source, int errorCode, string errorMessage)
        {
            WriteTrace("ProtocolTTMB", source, errorMessage, "Error");
            if (this.TTMBError != null)
                this.TTMBError(new TTMBErrorEventArgs { Source = source, ErrorCode = errorCode, ErrorMessage = errorMessage });
        }

        private void WriteTrace(string className, string methodName, string traceMessage, string category)
        {
            if (_tracelistener != null)
                Trace.WriteLine(string.Format("{0}-{1} : {2}-{3} : {4}-{5}", "ClassName", className, "MethodName", methodName, "TraceMessage", traceMessage), category);
        }

        public void Dispose()
        {
            if (_fs != null)
            {
                Trace.Listeners.Remove(_tracelistener);
                _fs.Flush();
                _fs.Close();
                _fs = null;
            }
        }
    }
}
