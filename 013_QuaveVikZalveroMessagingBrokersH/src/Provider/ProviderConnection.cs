/*
 * Holds the state of one provider-side connection and sends framed messages over a TcpClient from
 * the shared socket library. The constructor subscribes the instance to an EventBoard and creates
 * the client. ConnectDataSocket then sets the start and end markers and connects, after which
 * SendMessage optionally compresses or encrypts a message buffer, wraps it in those markers and
 * counts it. Alongside the socket it keeps a list of supported agencies, heartbeat timestamps,
 * message counters and settings that callers set through properties. Most methods catch exceptions
 * and post them to the EventBoard as error trace events rather than throwing, while
 * CloseConnection and Dispose release the client.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.Properties;
using QuaveVik.Zalvero.Messaging.Common.AsyncSockets.Enums;
using QuaveVik.Zalvero.Messaging.Common.AsyncSockets.TCPClient;
using QuaveVik.Zalvero.Messaging.Common.TraceLog.EventArgs;
using QuaveVik.Zalvero.Messaging.Common.Utils.COMMON;
using QuaveVik.Zalvero.Messaging.Common.WeakEvents;
using QuaveVik.Zalvero.Messaging.Common.WeakEvents.Interfaces;
using QuaveVik.Zalvero.Common.Objects;


namespace QuaveVik.Zalvero.Messaging.Brokers.Hub2Hub.Provider
{
    internal class ProviderConnection : IEventBoardSubscriber
    {
        #region Class Members

        /// <summary>
        /// Assigned as the PassPhrase of every EncryptionHelper built by InitEncryption, so all
        /// helpers made there share the same value.
        /// </summary>
        private const string EncryptionSalt = "PLACEHOLDER_PASSPHRASE";

        // publisher of this event, a.k.a. publisher class
        private EventBoard _eventBoard;
        /// <summary>
        /// Set from TraceOnEventArgs posted on the EventBoard; see OnTraceOn.
        /// </summary>
        private bool _traceOn;
        /// <summary>
        /// Guards Dispose(bool) so its cleanup runs at most once.
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// Agency names without duplicates, because AddAgency checks Contains first; created in
        /// InitializeClass and emptied, not nulled, by CloseConnection.
        /// </summary>
        private List<string> _agencySupportedList;
        private bool _bAvailableToProcess;
        private string _iPConnected;
        private bool _bMsgQueueProcessing;
        private string _connectionType;
        private string _hubID;
        private string _connectionStatus;
        private bool _bUseEncryption;
        private bool _bUseCompression;
        private int _encryptionType;
        private EncryptionHelper _osEncryption;
        private bool _bEchoHB;
        private int _hBInterval;
        private int _hBMissedNum;
        private DateTime _lastHBProviderTime;
        private DateTime _lastHBProviderDataTime;
        /// <summary>
        /// Null after CloseConnection or Dispose; SendMessage checks for that, while
        /// ConnectDataSocket does not and needs a live client.
        /// </summary>
        private TcpClient _dataConnectionSocket;
        /// <summary>
        /// Changed only through UpdateNumMsgReceived, which wraps to zero; exposed read-only
        /// through NumMsgReceived.
        /// </summary>
        private int _numMsgReceived;
        private int _numMsgSent;

        #endregion

        #region Properties

        public bool AvailableToProcess   {      get { return _bAvailableToProcess;  }     set { _bAvailableToProcess = value;  }}

        public string IPConnected  { get { return _iPConnected; } set { _iPConnected = value; } }
            
        public bool MsgQueueProcessing {get { return _bMsgQueueProcessing; } set { _bMsgQueueProcessing = value; }}

        public bool UseEncryption { get { return _bUseEncryption; } set { _bUseEncryption = value; } }

        public bool UseCompression { get { return _bUseCompression; } set { _bUseCompression = value; } }

        public string ConnectionStatus {get { return _connectionStatus; }set { _connectionStatus = value; }}

        public string ConnectionType { get { return _connectionType; }set { _connectionType = value; }}

        public string HubID { get { return _hubID; }set { _hubID = value; }}

        public int EncryptionType { get { return _encryptionType; } set { _encryptionType = value; } }

        public bool EchoHB { get { return _bEchoHB; }set { _bEchoHB = value; }}

        public int HBInterval { get { return _hBInterval; } set { _hBInterval = value; } }

        public int HBMissedNum { get { return _hBMissedNum; } set { _hBMissedNum = value; } }

        public DateTime LastHBProviderTime { get { return _lastHBProviderTime; } set { _lastHBProviderTime = value; } }

        public DateTime LastHBProviderDataTime { get { return _lastHBProviderDataTime; } set { _lastHBProviderDataTime = value; } }

        public EncryptionHelper OsEncryption { get { return _osEncryption; } set { _osEncryption = value; } }

        public int NumMsgSent { get { return _numMsgSent; } }

        public int NumMsgReceived { get { return _numMsgReceived; } }

        #endregion

        #region Class Constructors

        /// <summary>
        /// Registers this instance as a subscriber before building the client, so
        /// EventBoard_EventPosted can receive trace toggles; a null eventBoard makes the
        /// AddSubscriber call throw.
        /// </summary>
        public ProviderConnection(EventBoard eventBoard)
        {
            _eventBoard = eventBoard;  // get the EventBoard object from the Client
            _eventBoard.AddSubscriber(this);
            InitializeClass();
        }

        #endregion

        #region Class Methods of Handling the Event

        /// <summary>
        /// Called by the EventBoard for each posted event; only TraceOnEventArgs is acted on, and
        /// every other event type is ignored.
        /// </summary>
        public void EventBoard_EventPosted(object sender, EventArgs e)
        {
            if (e is TraceOnEventArgs)
            {
                OnTraceOn(sender, (TraceOnEventArgs)e);
            }
        }

        protected void OnTraceOn(object sender, TraceOnEventArgs e)
        {
            _traceOn = e.TraceOn;
        }

        #endregion

        #region Private Helper Methods

        /// <summary>
        /// When SetupSockets fails this returns false before the agency list exists, so
        /// _agencySupportedList stays null and the agency methods fall into their catch blocks.
        /// </summary>
        private bool InitializeClass()
        {
            if (!SetupSockets())
            {
                return false;
            }
            _agencySupportedList = new List<string>();
            var dataFormat = DataFormatType.ZALVERO;
            _dataConnectionSocket = new TcpClient(dataFormat, _eventBoard);

            return true;
        }

        /// <summary>
        /// Wraps the TcpClient construction so a failure is posted as an error trace and reported
        /// as false instead of escaping the constructor.
        /// </summary>
        private bool SetupSockets()
        {
            bool bRetVal = true;

            try
            {
                var dataFormat = DataFormatType.ZALVERO;
                _dataConnectionSocket = new TcpClient(dataFormat, _eventBoard);
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ProviderConnection", "SetupSockets - Exception", ex.ToString(), TraceLevel.Error));
                bRetVal = false;
            }

            return bRetVal;
        }

        public bool IsAgencySupported(string agency)
        {
            bool bIsAgencySupported = false;
            try
            {
                // Matching uses List<string>.Contains, so it is exact and case-sensitive; a null
                // list or any other exception is logged and the method returns false.
                if (_agencySupportedList.Contains(agency))
                {
                    bIsAgencySupported = true;
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ProviderConnection", "IsAgencySupported - Exception", ex.ToString(), TraceLevel.Error));
            }

            return bIsAgencySupported;
        }

        public bool AddAgency(string agencyToAdd)
        {
            bool bAddedAgency = false;
            try
            {
                // Adding an agency that is already present does nothing, which keeps the list free
                // of duplicates.
                if (!_agencySupportedList.Contains(agencyToAdd))
                {
                    _agencySupportedList.Add(agencyToAdd);
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ProviderConnection", "AddAgency - Exception", ex.ToString(), TraceLevel.Error));
            }
            return bAddedAgency;
        }

        public void ClearAgencyList()
        {
            try
            {
                _agencySupportedList.Clear();
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ProviderConnection", "ClearAgencyList - Exception", ex.ToString(), TraceLevel.Error));
            }
        }

        /// <summary>
        /// Appends "name," for each agency and trims the trailing comma: for the list A, B the loop
        /// builds "A,B," and TrimEnd gives "A,B"; an empty list gives an empty string.
        /// </summary>
        public string GetAgencyList()
        {
            string agencyListString = string.Empty;

            try
            {
                foreach (string agency in _agencySupportedList)
                {
                    agencyListString = agencyListString + agency + ",";
                }
                agencyListString = agencyListString.TrimEnd(',');
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ProviderConnection", "GetAgencyList - Exception", ex.ToString(), TraceLevel.Error));
            }

            return agencyListString;
        }

        // Send a message
        public bool SendMessage(MsgZALVEROMessageString msgToSend)
        {
            // Returns true only when a non-empty payload was handed to the client without an
            // exception; an empty payload or a null client gives false.
            bool sendSuccess = false;

            try
            {
                string dataToSend = string.Empty;
                // Compress based on the Client Compression flag
                if (_bUseCompression || _bUseEncryption)
                {
                    // The helpers are created per call; Compress receives both flags, so one call
                    // can compress, encrypt or do both, with the encryption type passed as its
                    // decimal string, for example 2 becomes "2".
                    var compressionHelper = new CompressionHelper(_eventBoard);
                    var encryptionHelper = new EncryptionHelper(_eventBoard);
                    // The ?? guards only this log line against a null buffer; Compress still
                    // receives the original value.
                    Console.WriteLine("MessageBuffer length:" + (msgToSend.tRecBuffer ?? string.Empty).Length + ":END");
                    dataToSend = compressionHelper.Compress(msgToSend.tRecBuffer, _bUseCompression, _bUseEncryption, _encryptionType.ToString(), true, false, encryptionHelper);
                    encryptionHelper = null;
                }
                else
                {
                    dataToSend = msgToSend.tRecBuffer;
                }

                // Covers a null or empty buffer as well as processing that produced nothing, and
                // is logged at Info rather than Error.
                if (string.IsNullOrEmpty(dataToSend))
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("ProviderConnection", "SendMessage - Info", "DataToSend is empty", TraceLevel.Info));
                    return sendSuccess;
                }
                if (_dataConnectionSocket == null)
                {
                    _eventBoard.PostEvent(this, new TraceWriteEventArgs("ProviderConnection", "SendMessage - Error", "DataConnectionSocket is null for IP " + _iPConnected, TraceLevel.Error));
                    return sendSuccess;
                }

                // Frames the payload as StartOfText + data + EndOfText, using the markers set by
                // ConnectDataSocket; with markers "<" and ">" and data "abc" the client gets
                // "<abc>". The counter is bumped only after this call returns without throwing.
                _dataConnectionSocket.SendMessage(_dataConnectionSocket.StartOfText + dataToSend + _dataConnectionSocket.EndOfText);
                UpdateNumMsgSent();
                sendSuccess = true;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ProviderConnection", "SendMessage - Exception", ex.ToString(), TraceLevel.Error));
            }

            return sendSuccess;
        }

        private void UpdateNumMsgSent()
        {
            try
            {
                // Wraps to zero once the count reaches Int32.MaxValue - 2 (2147483645): the next
                // call stores 0 instead of incrementing, so the count never reaches Int32.MaxValue
                // and never overflows.
                if (_numMsgSent == Int32.MaxValue - 2)
                {
                    _numMsgSent = 0;
                }
                else
                {
                    _numMsgSent = _numMsgSent + 1;
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ProviderConnection", "UpdateNumMsgSent - Exception", ex.ToString(), TraceLevel.Error));
            }
        }

        /// <summary>
        /// Public so callers that handle incoming messages can count them; it follows the same
        /// wrap-to-zero rule as UpdateNumMsgSent.
        /// </summary>
        public void UpdateNumMsgReceived()
        {
            try
            {
                if (_numMsgReceived == Int32.MaxValue - 2)
                {
                    _numMsgReceived = 0;
                }
                else
                {
                    _numMsgReceived = _numMsgReceived + 1;
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ProviderConnection", "UpdateNumMsgReceived - Exception", ex.ToString(), TraceLevel.Error));
            }
        }

        // Closes the connection
        public void CloseConnection()
        {
            try
            {
                // Status is set first, so it reads "Closed" even if a later step throws.
                _connectionStatus = "Closed";

                // Clear the Stream Sockets
                if (_dataConnectionSocket != null)
                {
                    _dataConnectionSocket.Close();
                    // Nulling the client makes later SendMessage calls log an error and return
                    // false rather than use a closed socket.
                    _dataConnectionSocket = null;
                }

                if (_agencySupportedList != null)
                {
                    // The list is cleared rather than discarded, so the agency methods keep
                    // working after close.
                    _agencySupportedList.Clear();
                }

                if (_osEncryption != null)
                {
                    // Drops the helper made by InitEncryption; InitEncryption must be called again
                    // to restore one.
                    _osEncryption = null;
                }
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ProviderConnection", "CloseConnection - Exception", ex.ToString(), TraceLevel.Error));
            }

        }

        // Update All the client Heartbeat time
        public void UpdateHeartBeatTime()
        {
            try
            {
                // Both timestamps get local time from separate DateTime.Now reads, so they can
                // differ slightly.
                _lastHBProviderTime = DateTime.Now;
                _lastHBProviderDataTime = DateTime.Now;
            }
            catch (Exception ex)
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ProviderConnection", "UpdateHeartBeatTime - Exception", ex.ToString(), TraceLevel.Error));
            }
        }

        // Initialize the Encryption Object
        public void InitEncryption(EncryptionHelper.EncryptionType encryptionLevel)
        {
            // Each call builds a fresh helper and replaces _osEncryption. AES128 gets a key size
            // of 128, AES192 and RC2 get 192, and RC4 gets 256; any other value leaves KeySize at
            // the helper's own default.
            var encryptionHelper = new EncryptionHelper(_eventBoard);
            encryptionHelper.PassPhrase = EncryptionSalt;
            switch (encryptionLevel)
            {
                case EncryptionHelper.EncryptionType.AES128:
                    encryptionHelper.KeySize = 128;
                    break;
                case EncryptionHelper.EncryptionType.AES192:
                case EncryptionHelper.EncryptionType.RC2:
                    encryptionHelper.KeySize = 192;
                    break;
                case EncryptionHelper.EncryptionType.RC4:
                    encryptionHelper.KeySize = 256;
                    break;
            }

            encryptionHelper.EncryptType = encryptionLevel;
            _osEncryption = encryptionHelper;
        }

        // Connect to the Data Stream
        public bool ConnectDataSocket(string remoteIPAddressPort, int iPPortToConnect, string startOfMessage, string endOfMessage)
        {
            bool bConnectedStreamClient = false;

            // Markers are stored on the client before the address is checked, so they are set even
            // when no connection is attempted. The client must exist: after CloseConnection or
            // Dispose it is null, and this method has no catch.
            _dataConnectionSocket.StartOfText = startOfMessage;
            _dataConnectionSocket.EndOfText = endOfMessage;
            // Only the part before the first colon is used as the host, so "host:9000" gives
            // "host"; the port always comes from iPPortToConnect. A string with no colon is used
            // whole.
            var remoteIPAddress = remoteIPAddressPort.Split(':')[0];

            // Recorded before validation, so an empty host also overwrites the previous value.
            _iPConnected = remoteIPAddress;

            if (string.IsNullOrEmpty(remoteIPAddress))
            {
                _eventBoard.PostEvent(this, new TraceWriteEventArgs("ProviderConnection", "ConnectDataSocket", "No IP Address to Connect", TraceLevel.Error));
            }
            else
            {
                // Returns whatever ConnectByIPAddress reports; the result stays false when no host
                // was given.
                bConnectedStreamClient = _dataConnectionSocket.ConnectByIPAddress(remoteIPAddress, iPPortToConnect);
            }

            return bConnectedStreamClient;
        }

        #endregion
        #region Dispose
        public void Dispose()
        {
            // Dispose of this instance.
            Dispose(true);
            GC.SuppressFinalize(this); // Suppress the Finalization of the current instance.
        }

        // Implement dispose with own protected method so it could be called from either the "Dispose()" or the destructor(only if needed)
        protected internal void Dispose(bool disposing)
        {
            // Second and later calls do nothing because _disposed is set on the first. It is set
            // even when disposing is false, a call that skips the managed cleanup.
            if (!_disposed)
            {
                // Free managed resources
                if (disposing)
                {
                    if (_dataConnectionSocket != null)
                    {
                        // Close runs only on a connected client, while Dispose releases the client
                        // in either case.
                        if (_dataConnectionSocket.IsConnected)
                        {
                            _dataConnectionSocket.Close();
                        }
                        _dataConnectionSocket.Dispose();
                        _dataConnectionSocket = null;
                    }
                    if (_eventBoard != null)
                        _eventBoard = null;
                }

                // Set disposed flag
                _disposed = true;
            }
        }
        #endregion   
    }
}
