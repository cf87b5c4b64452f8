/*
 * Holds the host's settings, loaded from an XmlConfig and written back to it whenever they change.
 * The constructor fills each property through its setter. Booleans and integers go through the
 * private TryParse helpers with a default, and strings come straight from XmlConfig.GetXmlSetting.
 * Each setter compares the new value with its backing field and, only when they differ, stores it
 * and calls SetXmlSetting; the two RMS path setters also set a process environment variable. After
 * loading, the constructor checks the RMS folders and Submit.ZUR and reports anything missing
 * through trace output instead of throwing.
 */
namespace QuaveVik.Zalvero.Fox.Host
{
    using System;
    using System.IO;
    using System.Windows.Forms;
    using QuaveVik.Zalvero.ConfigProfilerExt;
    using QuaveVik.Zalvero.TraceListener;

    public class ConfigSettings
    {
        /// <summary>
        /// Backing fields start at string.Empty, false or 0, so during construction a setter writes
        /// to the XML only when the loaded value differs from that starting value; for example, a
        /// stored AutoStart of false causes no write.
        /// </summary>
        private string _rmsDataPath = string.Empty;

        private string _rmsExePath = string.Empty;

        private bool _autoStart;

        private string _remoteIPAddress = string.Empty;

        private int _updateReceiveQueue;

        private int _updateSendQueue;

        private int _remotePort;

        private int _retryInterval;

        /// <summary>
        /// Kept as text and never parsed in this class, so "-1" and any other string pass through
        /// unchanged to whatever code reads RetryAttempts.
        /// </summary>
        private string _retryAttempts = string.Empty;

        private int _nextExchangeID;

        private bool _useEncryption;

        private int _majorVersion;

        private int _minorVersion;

        private string _watcherFolder = string.Empty;

        private string _receivedFolder = string.Empty;

        private string _errorLogFolder = string.Empty;

        private string _fileDropFolder = string.Empty;

        private string _sentFolder = string.Empty;

        private bool _traceEnabled;

        private string _traceLogFolder = string.Empty;

        private string _clientORI = string.Empty;

        private string _dST = string.Empty;

        private XmlConfig _xmlConfig;

        /// <summary>
        /// Created with the object and never reassigned here; WriteTrace only tests it for null and
        /// does not write to it directly.
        /// </summary>
        private TextWriterTraceListenerWithTime _tracelistener = new TextWriterTraceListenerWithTime();

        public ConfigSettings(XmlConfig xmlConfig)
        {
            // Must be assigned before any property is set, because every setter below calls
            // SetXmlSetting on this field.
            this._xmlConfig = xmlConfig;

            // A missing or unparsable entry yields the default given here; for example, a
            // RemotePort entry of "abc" leaves the port at 0, and an AutoStart of "yes" leaves it
            // false.
            this.AutoStart = this.GetXmlSetting("AutoStart", false);
            this.UseEncryption = this.GetXmlSetting("UseEncryption", false);
            this.TraceEnabled = this.GetXmlSetting("TraceEnabled", false);
            this.UpdateReceiveQueue = this.GetXmlSetting("UpdateReceiveQueue", 0);
            this.UpdateSendQueue = this.GetXmlSetting("UpdateSendQueue", 0);
            this.RemotePort = this.GetXmlSetting("RemotePort", 0);
            this.RetryInterval = this.GetXmlSetting("RetryInterval", 0);
            this.NextExchangeID = this.GetXmlSetting("NextExchangeID", 0);
            this.MajorVersion = this.GetXmlSetting("MajorVersion", 0);
            this.MinorVersion = this.GetXmlSetting("MinorVersion", 0);
            // String settings get no default or parsing: whatever GetXmlSetting returns is
            // assigned, and because the fields start empty, any non-empty value is also written
            // back under the same key.
            this.RmsDataPath = xmlConfig.GetXmlSetting("RmsDataPath");
            this.RmsExePath = xmlConfig.GetXmlSetting("RmsExePath");
            this.RemoteIPAddress = xmlConfig.GetXmlSetting("RemoteIPAddress");
            this.WatcherFolder = xmlConfig.GetXmlSetting("WatcherFolder");
            this.ReceivedFolder = xmlConfig.GetXmlSetting("ReceivedFolder");
            this.ErrorLogFolder = xmlConfig.GetXmlSetting("ErrorLogFolder");
            this.FileDropFolder = xmlConfig.GetXmlSetting("FileDropFolder");
            this.SentFolder = xmlConfig.GetXmlSetting("SentFolder");
            this.TraceLogFolder = xmlConfig.GetXmlSetting("TraceLogFolder");
            this.ClientORI = xmlConfig.GetXmlSetting("ClientORI");
            this.DST = xmlConfig.GetXmlSetting("DST");
            this.RetryAttempts = xmlConfig.GetXmlSetting("RetryAttempts");
            
            // Directory.Exists returns false for an empty path, so an empty RmsDataPath also logs
            // this error; construction continues either way.
            if (!Directory.Exists(RmsDataPath))
            {
                // The class and method names are fixed text passed to WriteTrace, not taken from
                // the caller.
                this.WriteTrace("MainwindowView", "OnReceiveMessageInfo", "RMSDATA folder path is not valid", "ERROR");
            }

            // With an empty RmsDataPath, Path.Combine returns just "Submit.ZUR", so the check
            // looks in the current working directory.
            string path = Path.Combine(this.RmsDataPath, "Submit.ZUR");
            if (!File.Exists(path))
            {
                this.WriteTrace("MainwindowView", "OnReceiveMessageInfo", "Submit.ZUR does not exist at the specified path", "ERROR");
            }

            if (!Directory.Exists(RmsExePath))
            {
                this.WriteTrace("MainwindowView", "OnReceiveMessageInfo", "RMS folder path is not valid", "ERROR");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to automatically start
        /// </summary>
        public bool AutoStart
        {
            get
            {
                return this._autoStart;
            }

            set
            {
                // The equality check keeps a repeated assignment from rewriting the XML entry. The
                // value is stored as "True" or "False", which bool.TryParse in the helper reads
                // back.
                if (value != this._autoStart)
                {
                    this._autoStart = value;
                    this._xmlConfig.SetXmlSetting("AutoStart", value.ToString());
                }
            }
        }

        /// <summary>
        /// Gets or sets location of RMS data
        /// </summary>
        public string RmsDataPath
        {
            get
            {
                return this._rmsDataPath;
            }

            set
            {
                if (value != this._rmsDataPath)
                {
                    this._rmsDataPath = value;
                    // Sets the variable for the current process before the value is persisted, so
                    // later code in this process reads the new path from the environment.
                    Environment.SetEnvironmentVariable("ZalveroDataPath", value);
                    this._xmlConfig.SetXmlSetting("RmsDataPath", value.ToString());
                }
            }
        }

        /// <summary>
        /// Gets or sets location of RMS exe
        /// </summary>
        public string RmsExePath
        {
            get
            {
                return this._rmsExePath;
            }

            set
            {
                if (value != this._rmsExePath)
                {
                    this._rmsExePath = value;
                    // Same pattern as RmsDataPath: the process environment variable is updated
                    // first, then the XML entry.
                    Environment.SetEnvironmentVariable("ZalveroExePath", value);
                    this._xmlConfig.SetXmlSetting("RmsExePath", value.ToString());
                }
            }
        }

        /// <summary>
        /// Gets or sets time between Update Receive Queue checks.
        /// </summary>
        public int UpdateReceiveQueue
        {
            get
            {
                return this._updateReceiveQueue;
            }

            set
            {
                if (value != this._updateReceiveQueue)
                {
                    this._updateReceiveQueue = value;
                    // Stored as decimal text so the integer helper parses it back on the next
                    // load; a negative value round-trips as well.
                    this._xmlConfig.SetXmlSetting("UpdateReceiveQueue", value.ToString());
                }
            }
        }

        /// <summary>
        /// Gets or sets time between Update Send Queue checks.
        /// </summary>
        public int UpdateSendQueue
        {
            get
            {
                return this._updateSendQueue;
            }

            set
            {
                if (value != this._updateSendQueue)
                {
                    this._updateSendQueue = value;
                    this._xmlConfig.SetXmlSetting("UpdateSendQueue", value.ToString());
                }
            }
        }

        /// <summary>
        /// Gets or sets remote IP address
        /// </summary>
        public string RemoteIPAddress
        {
            get
            {
                return this._remoteIPAddress;
            }

            set
            {
                if (value != this._remoteIPAddress)
                {
                    this._remoteIPAddress = value;
                    // The address is stored as given, with no format check; an empty string is a
                    // valid value to write.
                    this._xmlConfig.SetXmlSetting("RemoteIPAddress", value);
                }
            }
        }

        /// <summary>
        /// Gets or sets remote TCP port of Fox Talk
        /// </summary>
        public int RemotePort
        {
            get
            {
                return this._remotePort;
            }

            set
            {
                if (value != this._remotePort)
                {
                    this._remotePort = value;
                    this._xmlConfig.SetXmlSetting("RemotePort", value.ToString());
                }
            }
        }

        /// <summary>
        /// Gets or sets the time between retries for a connection.
        /// </summary>
        public int RetryInterval
        {
            get
            {
                return this._retryInterval;
            }

            set
            {
                if (value != this._retryInterval)
                {
                    this._retryInterval = value;
                    this._xmlConfig.SetXmlSetting("RetryInterval", value.ToString());
                }
            }
        }

        /// <summary>
        /// Gets or sets the number of retry attempts allowed before quitting. -1 means infinite attempts until connected/knocked.
        /// </summary>
        public string RetryAttempts
        {
            get
            {
                return this._retryAttempts;
            }

            set
            {
                // String comparison is ordinal, so "5" and " 5" count as different values and both
                // cause a write.
                if (value != this._retryAttempts)
                {
                    this._retryAttempts = value;
                    this._xmlConfig.SetXmlSetting("RetryAttempts", value);
                }
            }
        }

        /// <summary>
        /// Gets or sets the next exchange Id to use.
        /// </summary>
        public int NextExchangeID
        {
            get
            {
                return this._nextExchangeID;
            }

            set
            {
                // Every change is written to the XML at once, so code that advances this ID after
                // each exchange also updates the configuration each time.
                if (value != this._nextExchangeID)
                {
                    this._nextExchangeID = value;
                    this._xmlConfig.SetXmlSetting("NextExchangeID", value.ToString());
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to encrypt data
        /// </summary>
        public bool UseEncryption
        {
            get
            {
                return this._useEncryption;
            }

            set
            {
                if (value != this._useEncryption)
                {
                    this._useEncryption = value;
                    this._xmlConfig.SetXmlSetting("UseEncryption", value.ToString());
                }
            }
        }

        /// <summary>
        /// Gets or sets major version
        /// </summary>
        public int MajorVersion
        {
            get
            {
                return this._majorVersion;
            }

            set
            {
                // Unlike the trace and path settings, the version numbers are not checked against
                // anything here; they are only loaded and persisted.
                if (value != this._majorVersion)
                {
                    this._majorVersion = value;
                    this._xmlConfig.SetXmlSetting("MajorVersion", value.ToString());
                }
            }
        }

        /// <summary>
        /// Gets or sets minor version
        /// </summary>
        public int MinorVersion
        {
            get
            {
                return this._minorVersion;
            }

            set
            {
                if (value != this._minorVersion)
                {
                    this._minorVersion = value;
                    this._xmlConfig.SetXmlSetting("MinorVersion", value.ToString());
                }
            }
        }

        /// <summary>
        /// Gets or sets watcher folder
        /// </summary>
        public string WatcherFolder
        {
            get
            {
                return this._watcherFolder;
            }

            set
            {
                // Watcher, received, error log, file drop and sent folders are stored as given;
                // only the RMS paths are tested for existence, and only in the constructor.
                if (value != this._watcherFolder)
                {
                    this._watcherFolder = value;
                    this._xmlConfig.SetXmlSetting("WatcherFolder", value.ToString());
                }
            }
        }

        /// <summary>
        /// Gets or sets received folder
        /// </summary>
        public string ReceivedFolder
        {
            get
            {
                return this._receivedFolder;
            }

            set
            {
                if (value != this._receivedFolder)
                {
                    this._receivedFolder = value;
                    this._xmlConfig.SetXmlSetting("ReceivedFolder", value);
                }
            }
        }

        /// <summary>
        /// Gets or sets error log folder
        /// </summary>
        public string ErrorLogFolder
        {
            get
            {
                return this._errorLogFolder;
            }

            set
            {
                if (value != this._errorLogFolder)
                {
                    this._errorLogFolder = value;
                    this._xmlConfig.SetXmlSetting("ErrorLogFolder", value);
                }
            }
        }

        /// <summary>
        /// Gets or sets complaint drop folder
        /// </summary>
        public string FileDropFolder
        {
            get
            {
                return this._fileDropFolder;
            }

            set
            {
                if (value != this._fileDropFolder)
                {
                    this._fileDropFolder = value;
                    this._xmlConfig.SetXmlSetting("FileDropFolder", value);
                }
            }
        }

        /// <summary>
        /// Gets or sets sentfolder
        /// </summary>
        public string SentFolder
        {
            get
            {
                return this._sentFolder;
            }

            set
            {
                if (value != this._sentFolder)
                {
                    this._sentFolder = value;
                    this._xmlConfig.SetXmlSetting("SentFolder", value);
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to Trace is enabled
        /// </summary>
        public bool TraceEnabled
        {
            get
            {
                return this._traceEnabled;
            }

            set
            {
                if (value != this._traceEnabled)
                {
                    // Persists the flag only; switching trace output on or off is left to the code
                    // that reads TraceEnabled.
                    this._traceEnabled = value;
                    this._xmlConfig.SetXmlSetting("TraceEnabled", value.ToString());
                }
            }
        }

        /// <summary>
        /// Gets or sets trace log folder
        /// </summary>
        public string TraceLogFolder
        {
            get
            {
                return this._traceLogFolder;
            }

            set
            {
                if (value != this._traceLogFolder)
                {
                    this._traceLogFolder = value;
                    this._xmlConfig.SetXmlSetting("TraceLogFolder", value);
                }
            }
        }

        /// <summary>
        /// Gets or sets clientORI
        /// </summary>
        public string ClientORI
        {
            get
            {
                return this._clientORI;
            }

            set
            {
                if (value != this._clientORI)
                {
                    this._clientORI = value;
                    this._xmlConfig.SetXmlSetting("ClientORI", value);
                }
            }
        }

        /// <summary>
        /// Gets or sets DST
        /// </summary>
        public string DST
        {
            get
            {
                return this._dST;
            }

            set
            {
                if (value != this._dST)
                {
                    this._dST = value;
                    this._xmlConfig.SetXmlSetting("DST", value);
                }
            }
        }

        /// <summary>
        /// Returns the parsed integer when the stored text is a valid Int32, otherwise the default.
        /// For example, "8080" gives 8080, " -3 " gives -3 because int.TryParse allows surrounding
        /// whitespace and a sign, and null, "" or "12.5" give defaultValue.
        /// </summary>
        private int GetXmlSetting(string settingName, int defaultValue)
        {
            int returnValue = defaultValue;
            int value = 0;
            // When parsing fails, int.TryParse sets value to 0, so returnValue must stay separate
            // for the default to survive.
            if (int.TryParse(this._xmlConfig.GetXmlSetting(settingName), out value))
            {
                returnValue = value;
            }

            return returnValue;
        }

        /// <summary>
        /// bool.TryParse accepts "true" or "false" in any letter case, with surrounding whitespace.
        /// "1", "yes" or a missing entry give defaultValue.
        /// </summary>
        private bool GetXmlSetting(string settingName, bool defaultValue)
        {
            bool returnValue = defaultValue;
            bool value = false;
            if (bool.TryParse(this._xmlConfig.GetXmlSetting(settingName), out value))
            {
                returnValue = value;
            }

            return returnValue;
        }

        /// <summary>
        /// Formats the message as "className : methodName:message" and passes the category as the
        /// second argument of Trace.WriteLine. The output reaches whichever listeners are
        /// registered on System.Diagnostics.Trace, not one chosen here.
        /// </summary>
        private void WriteTrace(string className, string methodName, string traceMessage, string category)
        {
            if (this._tracelistener != null)
            {
                System.Diagnostics.Trace.WriteLine(string.Format("{0} : {1}:{2}", className, methodName, traceMessage), category);
            }
        }
    }
}
