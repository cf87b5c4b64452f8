/*
 * Keeps the server's socket, serial port and Pelvirel settings in memory, starting from the
 * defaults in the field initializers. Each setter writes the new string and then calls its group's
 * raise method, so a handler that reads the property back sees the new value. Listeners tell
 * settings apart by the name in the event args, which is always the property's own name. Several
 * of these names are the keys ExtendedListViewEditor.GetEditor switches on to pick a drop-down.
 * Values stay text, and parsing them into numbers, booleans or enums is left to whoever handles
 * the events.
 */
using QuaveVik.Zalvero.PelvirelServer.Enums;

namespace QuaveVik.Zalvero.PelvirelServer.Managers
{
    /// <summary>
    /// Holds every editable setting as a string, in socket, serial port and Pelvirel groups, and
    /// raises one change event per group. Setters store the value as given, with no parsing or
    /// checks, and raise the event even when the new value equals the old one.
    /// </summary>
    public class ConfigurationManager
    {
        #region Socket Params

        /// <summary>
        /// Grouped with the socket settings, so renaming the server raises SocketSettingChanged
        /// with the name "ServerName".
        /// </summary>
        private string serverName = "PELVIREL SERVER";

        /// <summary>
        /// Handlers receive the sender and a SocketSettingChangedEventArgs holding the setting name
        /// and its new text.
        /// </summary>
        public event SocketSettingChangedEventHandler SocketSettingChanged;

        /// <summary>
        /// Public, so code outside the setters can also raise this event with any name and value;
        /// with nothing subscribed it returns without building args. Handlers run synchronously,
        /// before the setter that called this returns.
        /// </summary>
        public void OnSocketSettingChanged(object sender, string setting, string value)
        {
            if(SocketSettingChanged != null)
            {
                SocketSettingChangedEventArgs args = new SocketSettingChangedEventArgs();
                args.Setting = setting;
                args.Value = value;
                SocketSettingChanged(sender, args);
            }
        }

        /// <summary>
        /// The default listen address is the IPv4 loopback and the port is kept as text; GetEditor
        /// gives ListenIP and ListenPort its plain text box, so any typed text can reach these
        /// setters.
        /// </summary>
        private string listenIP = "127.0.0.1";
        private string listenPort = "6007";
        /// <summary>
        /// GetEditor offers only "true" and "false" for RunSocketAsync, the same lower-case strings
        /// as this default.
        /// </summary>
        private string runSocketAsync = "true";

        public string ServerName
        {
            get { return serverName; }
            set 
            { 
                // The field is written before the event so handlers reading ServerName get the new
                // value; every setter below keeps the same order.
                serverName = value;
                OnSocketSettingChanged(this, "ServerName", serverName);
            }
        }

        public string ListenIP
        {
            get { return listenIP; }
            set 
            { 
                listenIP = value;
                OnSocketSettingChanged(this, "ListenIP", listenIP);
            }
        }

        public string ListenPort
        {
            get { return listenPort; }
            set 
            { 
                listenPort = value;
                OnSocketSettingChanged(this, "ListenPort", listenPort);
            }
        }

        public string RunSocketAsync
        {
            get { return runSocketAsync; }
            set 
            { 
                runSocketAsync = value;
                OnSocketSettingChanged(this, "RunSocketAsync", runSocketAsync);
            }
        }
        #endregion

        #region Comm Port Params

        /// <summary>
        /// Raised for every serial port setting, including the buffer, timeout and async flags that
        /// have no drop-down in GetEditor.
        /// </summary>
        public event CommPortSettingChangedEventHandler CommPortSettingChanged;

        public void OnCommPortSettingChanged(object sender, string setting, string value)
        {
            if (CommPortSettingChanged != null)
            {
                CommPortSettingChangedEventArgs args = new CommPortSettingChangedEventArgs();
                args.Setting = setting;
                args.Value = value;
                CommPortSettingChanged(sender, args);
            }
        }

        /// <summary>
        /// These defaults fall inside GetEditor's lists: 9600 is one of its baud rates and 8 one of
        /// its data bit sizes.
        /// </summary>
        private string baudRate = "9600";
        /// <summary>
        /// Parity and Handshake use System.IO.Ports enum member names, the form GetEditor's
        /// Enum.GetNames lists produce; StopBits uses the name a StopBits value's ToString gives,
        /// matching its combo items, so Enum.Parse can turn each back into its enum.
        /// </summary>
        private string parity = "None";
        private string stopBits = "One";
        private string dataBits = "8";
        /// <summary>
        /// Defaults to "COM1" whether or not that port exists; GetEditor lists only the ports that
        /// SerialPort.GetPortNames finds at edit time.
        /// </summary>
        private string portName = "COM1";
        private string discardNull = "false";
        private string dtrEnable = "false";
        private string handshake = "None";
        private string parityReplace = "63";
        private string readBufferSize = "4096";
        /// <summary>
        /// The timeouts default to -1, the value of SerialPort.InfiniteTimeout; the buffer sizes,
        /// parity replacement and byte threshold are numbers held as text and fall to GetEditor's
        /// text box.
        /// </summary>
        private string readTimeout = "-1";
        private string receivedBytesThreshold = "1";
        private string rtsEnable = "false";
        private string writeBufferSize = "2048";
        private string writeTimeout = "-1";
        /// <summary>
        /// Like the other boolean-style settings here, this holds "true" or "false"; bool.Parse
        /// accepts either regardless of case.
        /// </summary>
        private string runCommPortAsync = "true";

        public string BaudRate
        {
            get { return baudRate; }
            set 
            { 
                baudRate = value;
                OnCommPortSettingChanged(this, "BaudRate", baudRate);
            }
        }

        public string Parity
        {
            get { return parity; }
            set 
            { 
                parity = value;
                OnCommPortSettingChanged(this, "Parity", parity);
            }
        }

        public string StopBits
        {
            get { return stopBits; }
            set 
            { 
                stopBits = value; 
                OnCommPortSettingChanged(this, "StopBits", stopBits);
            }
        }

        public string DataBits
        {
            get { return dataBits; }
            set 
            { 
                dataBits = value;
                OnCommPortSettingChanged(this, "DataBits", dataBits);
            }
        }

        public string PortName
        {
            get { return portName; }
            set 
            {
                portName = value;
                OnCommPortSettingChanged(this, "PortName", portName);
            }
        }

        public string DiscardNull
        {
            get { return discardNull; }
            set 
            { 
                discardNull = value;
                OnCommPortSettingChanged(this, "DiscardNull", discardNull);
            }
        }

        public string DtrEnable
        {
            get { return dtrEnable; }
            set 
            { 
                dtrEnable = value;
                OnCommPortSettingChanged(this, "DtrEnable", dtrEnable);
            }
        }

        public string Handshake
        {
            get { return handshake; }
            set 
            { 
                handshake = value; 
                OnCommPortSettingChanged(this, "Handshake", handshake);
            }
        }

        public string ParityReplace
        {
            get { return parityReplace; }
            set 
            {
                parityReplace = value;
                OnCommPortSettingChanged(this, "ParityReplace", parityReplace);
            }
        }

        public string ReadBufferSize
        {
            get { return readBufferSize; }
            set 
            {
                readBufferSize = value;
                OnCommPortSettingChanged(this, "ReadBufferSize", readBufferSize);
            }
        }

        public string ReadTimeout
        {
            get { return readTimeout; }
            set 
            { 
                readTimeout = value;
                OnCommPortSettingChanged(this, "ReadTimeout", readTimeout);
            }
        }

        public string ReceivedBytesThreshold
        {
            get { return receivedBytesThreshold; }
            set 
            { 
                receivedBytesThreshold = value;
                OnCommPortSettingChanged(this, "ReceivedBytesThreshold", receivedBytesThreshold);
            }
        }

        public string RtsEnable
        {
            get { return rtsEnable; }
            set 
            { 
                rtsEnable = value;
                OnCommPortSettingChanged(this, "RtsEnable", rtsEnable);
            }
        }

        public string WriteBufferSize
        {
            get { return writeBufferSize; }
            set 
            { 
                writeBufferSize = value;
                OnCommPortSettingChanged(this, "WriteBufferSize", writeBufferSize);
            }
        }

        public string WriteTimeout
        {
            get { return writeTimeout; }
            set 
            { 
                writeTimeout = value;
                OnCommPortSettingChanged(this, "WriteTimeout", writeTimeout);
            }
        }

        public string RunCommPortAsync
        {
            get { return runCommPortAsync; }
            set 
            { 
                runCommPortAsync = value;
                OnCommPortSettingChanged(this, "RunCommPortAsync", runCommPortAsync);
            }
        }
        #endregion

        #region Pelvirel Params

        /// <summary>
        /// Defaults to "255", one of the only two values, "0" and "255", that GetEditor offers for
        /// StartupSequence.
        /// </summary>
        private string startupSequence = "255";
        /// <summary>
        /// Retry intervals and counts are numeric text with no units given here; they have no
        /// drop-down in GetEditor, so any typed text can be stored.
        /// </summary>
        private string llretryInterval = "2";
        private string numberOfLLRetries = "4";
        private string hlretryInterval = "15";
        private string numberOfHLRetries = "4";

        /// <summary>
        /// Raised only for StartupSequence and the four retry settings.
        /// </summary>
        public event PelvirelSettingChangedEventHandler PelvirelSettingChanged;

        /// <summary>
        /// Same shape as the other two raise methods: nothing happens without subscribers,
        /// otherwise one synchronous call passes the name and value.
        /// </summary>
        public void OnPelvirelSettingChanged(object sender, string setting, string value)
        {
            if (PelvirelSettingChanged != null)
            {
                PelvirelSettingChangedEventArgs args = new PelvirelSettingChangedEventArgs();
                args.Setting = setting;
                args.Value = value;
                PelvirelSettingChanged(sender, args);
            }
        }

        public string StartupSequence
        {
            get { return startupSequence; }
            set 
            { 
                startupSequence = value;
                OnPelvirelSettingChanged(this, "StartupSequence", startupSequence);
            }
        }

        public string LLRetryInterval
        {
            get { return llretryInterval; }
            set 
            { 
                llretryInterval = value;
                OnPelvirelSettingChanged(this, "LLRetryInterval", llretryInterval);
            }
        }

        public string NumberOfLLRetries
        {
            get { return numberOfLLRetries; }
            set 
            { 
                numberOfLLRetries = value;
                OnPelvirelSettingChanged(this, "NumberOfLLRetries", numberOfLLRetries);
            }
        }

        public string HLRetryInterval
        {
            get { return hlretryInterval; }
            set 
            { 
                hlretryInterval = value;
                OnPelvirelSettingChanged(this, "HLRetryInterval", hlretryInterval);
            }
        }

        public string NumberOfHLRetries
        {
            get { return numberOfHLRetries; }
            set 
            { 
                numberOfHLRetries = value;
                OnPelvirelSettingChanged(this, "NumberOfHLRetries", numberOfHLRetries);
            }
        }

        #endregion
        
    }

}
