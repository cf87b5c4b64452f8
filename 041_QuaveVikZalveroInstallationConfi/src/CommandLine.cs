/*
 * Collects the launch settings for a Zalvero client into one object and can write them out as a
 * fixed-width buffer. Values arrive in one of three ways: as name=value argument strings, as a
 * Hashtable keyed by the same names, or as a user, system and agency that are checked against the
 * installation's system list. A directory given by the Dir key or by the exePath argument causes
 * DISK.DAT in that directory to be read, which supplies the installation configuration and the
 * fire, dispatch and EMS paths. The constructors catch and trace their exceptions, so a failed
 * parse still yields an object whose unset string fields are mostly empty. GetVb6CommandLineBuffer
 * then packs the stored fields and a caller-supplied user ID into fixed-width columns.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Collections;
using System.Text;

namespace QuaveVik.Zalvero.InstallationConfig
{
    /// <summary>
    /// Holds one mutable set of launch values; after construction the DISK.DAT paths change only
    /// through a later DiskDatDirectory assignment, because only SetInstallationConfig writes them.
    /// </summary>
    public class CommandLine
    {
        /// <summary>
        /// One-based DISK.DAT line numbers: GetDiskDatLine reads that many lines and returns the
        /// last one it read, so 2 yields the file's second line.
        /// </summary>
        private const int FireDiskDatLineConstant = 2;
        private const int DispatchDiskDatLineConstant = 5;
        private const int EMSDiskDatLineConstant = 22;
        /// <summary>
        /// This line's text goes whole to the installationConfig constructor instead of being
        /// stored as a path.
        /// </summary>
        private const int CmnDataDiskDatLineConstant = 15;

        /// <summary>
        /// Shared by the constructors and SetInstallationConfig for error tracing; SourceLevels.All
        /// passes every event level, and where the output lands depends on the listeners configured
        /// for this source name.
        /// </summary>
        private TraceSource TS = new TraceSource("myTraceSrc", SourceLevels.All);

        #region Members

        /// <summary>
        /// The fire, dispatch and EMS directories read from DISK.DAT start empty, and
        /// SetInstallationConfig fills each one only while it is still empty, so the first
        /// successful read wins.
        /// </summary>
        private string _firePath = String.Empty;
        private string _dispatchPath = String.Empty;
        private string _emsPath = String.Empty;
        /// <summary>
        /// Reachable only through DispatchOfficerId; no parsing path in this class assigns it.
        /// </summary>
        private string _dispatchOfficerId = String.Empty;

        private string _agencyCode = String.Empty;
        private string _jurisdiction = String.Empty;
        private string _fdid = String.Empty;
        private string _state = String.Empty;
        private string _logonID = String.Empty;
        /// <summary>
        /// The fields from _clientIP to _alarmPort are public and also exposed by properties, so
        /// either route changes the same value.
        /// </summary>
        public string _clientIP = String.Empty;
        public string _workstationName = String.Empty;
        public string _sessionID = String.Empty;
        public string _pagingPort = String.Empty;
        public string _consolePort = String.Empty;
        public string _alarmPort = String.Empty;
        private string _version = String.Empty;
        private string _officerID = String.Empty;
        private string _checkSecondLogonYN = String.Empty;
        private string _accessMode = String.Empty;
        private string _windowState = String.Empty;
        private string _keyEntryMode = String.Empty;
        private string _fromCaseType = String.Empty;
        private string _menuDown = String.Empty;
        private string _menuAcross = String.Empty;
        private string _terminateOnExit = String.Empty;
        private string _forceLogonYN = String.Empty;
        private string _forceCheck = String.Empty;
        private string _forceMailCheck = String.Empty;
        private string _loginComboUsedYN = String.Empty;
        private string _loginComboCode = String.Empty;
        private string _controlNumber = String.Empty;
        private string _controlType = String.Empty;
        private string _controlNumberExt = String.Empty;
        private string _fromControlNumber = String.Empty;
        private string _fromControlNumberExt = String.Empty;
        private string _fieldSequence = String.Empty;
        private string _height = String.Empty;
        private string _width = String.Empty;
        private string _top = String.Empty;
        private string _left = String.Empty;
        private string _system = String.Empty;
        private string _elementType = String.Empty;
        private string _elementSequence = String.Empty;
        private string _diagramHeight = String.Empty;
        private string _diagramWidth = String.Empty;
        private string _diagramArrowHeight = String.Empty;
        private string _diagramArrowWidth = String.Empty;
        private string _fieldType = String.Empty;
        private string _checkOnlyYN = String.Empty;
        private string _cmdOption = String.Empty;
        private string _filler = String.Empty;
        

        public const string EditMode = "2";

        public const string ViewMode = "3";

        /// <summary>
        /// Stays null until a constructor supplies one or DISK.DAT is read; the system-matching
        /// constructors iterate its Systems list.
        /// </summary>
        private installationConfig _installationConfig;
        /// <summary>
        /// Backing field for DiskDatDirectory; unlike the string fields above, it stays null unless
        /// assigned.
        /// </summary>
        private string _diskDatDirectory;
        /// <summary>
        /// Stays false unless the Citrix key carries the text true in any casing.
        /// </summary>
        public bool _citrix;
        #region Properties
        public string FirePath
        {
            get { return _firePath; }
        }
        public string DispatchPath
        {
            get { return _dispatchPath; }
        }
        public string EmsPath
        {
            get { return _emsPath; }
        }
        public string DispatchOfficerId
        {
            get { return _dispatchOfficerId; }
            set { _dispatchOfficerId = value; }
        }
        public string DiskDatDirectory
        {
            get { return _diskDatDirectory; }
            // Each non-null assignment re-reads DISK.DAT from the new directory, and null is
            // stored without a read. Because paths fill only while empty, a second directory can
            // replace the installation config but not paths already read.
            set
            {
                _diskDatDirectory = value;
                if (_diskDatDirectory != null)
                { 
                    SetInstallationConfig(value); 
                }
            }
        }
        public installationConfig InstallationConfig
        {
            get { return _installationConfig; }
            set { _installationConfig = value; }
        }
        public string AgencyCode
        {
            get { return _agencyCode; }
            set { _agencyCode = value; }
        }
        public string Jurisdiction
        {
            get { return _jurisdiction; }
            set { _jurisdiction = value; }
        }
        public string FDID
        {
            get { return _fdid; }
            set { _fdid = value; }
        }
        public string State
        {
            get { return _state; }
            set { _state = value; }
        }
        public string LogonID
        {
            get { return _logonID; }
            set { _logonID = value; }
        }
        public string ClientIP
        {
            get { return _clientIP; }
            set { _clientIP = value; }
        }
        public string WorkstationName
        {
            get { return _workstationName; }
            set { _workstationName = value; }
        }

        public string SessionID
        {
            get { return _sessionID; }
            set { _sessionID = value; }
        }

        public bool Citrix
        {
            get { return _citrix; }
            set { _citrix = value; }
        }

        public string PagingPort
        {
            get { return _pagingPort; }
            set { _pagingPort = value; }
        }

        public string ConsolePort
        {
            get { return _consolePort; }
            set { _consolePort = value; }
        }

        public string AlarmPort
        {
            get { return _alarmPort; }
            set { _alarmPort = value; }
        }

        public string Version
        {
            get { return _version; }
            set { _version = value; }
        }
        public string OfficerID
        {
            get { return _officerID; }
            set { _officerID = value; }
        }
        public string CheckSecondLogonYN
        {
            get { return _checkSecondLogonYN; }
            set { _checkSecondLogonYN = value; }
        }
        public string AccessMode
        {
            get { return _accessMode; }
            set { _accessMode = value; }
        }
        public string WindowState
        {
            get { return _windowState; }
            set { _windowState = value; }
        }

        public string KeyEntryMode
        {
            get { return _keyEntryMode; }
            set { _keyEntryMode = value; }
        }
        public string FromCaseType
        {
            get { return _fromCaseType; }
            set { _fromCaseType = value; }
        }
        public string MenuDown
        {
            get { return _menuDown; }
            set { _menuDown = value; }
        }
        public string MenuAcross
        {
            get { return _menuAcross; }
            set { _menuAcross = value; }
        }

        public string TerminateOnExit
        {
            get { return _terminateOnExit; }
            set { _terminateOnExit = value; }
        }
        public string ForceLogonYN
        {
            get { return _forceLogonYN; }
            set { _forceLogonYN = value; }
        }
        public string ForceCheck
        {
            get { return _forceCheck; }
            set { _forceCheck = value; }
        }
        public string ForceMailCheck
        {
            get { return _forceMailCheck; }
            set { _forceMailCheck = value; }
        }
        public string LoginComboUsedYN
        {
            get { return _loginComboUsedYN; }
            set { _loginComboUsedYN = value; }
        }
        public string LoginComboCode
        {
            get { return _loginComboCode; }
            set { _loginComboCode = value; }
        }
        public string ControlNumber
        {
            get { return _controlNumber; }
            set { _controlNumber = value; }
        }
        public string ControlType
        {
            get { return _controlType; }
            set { _controlType = value; }
        }
        public string ControlNumberExt
        {
            get { return _controlNumberExt; }
            set { _controlNumberExt = value; }
        }
        public string FromControlNumber
        {
            get { return _fromControlNumber; }
            set { _fromControlNumber = value; }
        }
        public string FromControlNumberExt
        {
            get { return _fromControlNumberExt; }
            set { _fromControlNumberExt = value; }
        }
        public string FieldSequence
        {
            get { return _fieldSequence; }
            set { _fieldSequence = value; }
        }
        public string Height
        {
            get { return _height; }
            set { _height = value; }
        }
        public string Width
        {
            get { return _width; }
            set { _width = value; }
        }
        public string Top
        {
            get { return _top; }
            set { _top = value; }
        }
        public string Left
        {
            get { return _left; }
            set { _left = value; }
        }
        public string System
        {
            get { return _system; }
            set { _system = value; }
        }
        public string ElementType
        {
            get { return _elementType; }
            set { _elementType = value; }
        }
        public string ElementSequence
        {
            get { return _elementSequence; }
            set { _elementSequence = value; }
        }
        public string DiagramHeight
        {
            get { return _diagramHeight; }
            set { _diagramHeight = value; }
        }
        public string DiagramWidth
        {
            get { return _diagramWidth; }
            set { _diagramWidth = value; }
        }
        public string DiagramArrowHeight
        {
            get { return _diagramArrowHeight; }
            set { _diagramArrowHeight = value; }
        }
        public string DiagramArrowWidth
        {
            get { return _diagramArrowWidth; }
            set { _diagramArrowWidth = value; }
        }
        public string FieldType
        {
            get { return _fieldType; }
            set { _fieldType = value; }
        }
        public string CheckOnlyYN
        {
            get { return _checkOnlyYN; }
            set { _checkOnlyYN = value; }
        }
        public string CmdOption
        {
            get { return _cmdOption; }
            set { _cmdOption = value; }
        }
        public string Filler
        {
            get { return _filler; }
            set { _filler = value; }
        }
        #endregion
        #endregion

        #region Protected Methods
        private void SetInstallationConfig(string diskDotDatPath)
        {
            try
            {
                _installationConfig = new installationConfig(GetDiskDatLine(diskDotDatPath, CmnDataDiskDatLineConstant));

                if (_firePath == String.Empty) { _firePath = GetDiskDatLine(diskDotDatPath, FireDiskDatLineConstant); }
                if (_dispatchPath == String.Empty) { _dispatchPath = GetDiskDatLine(diskDotDatPath, DispatchDiskDatLineConstant); }
                if (_emsPath == String.Empty) { _emsPath = GetDiskDatLine(diskDotDatPath, EMSDiskDatLineConstant); }

            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}", "Error Message", ex.Message);
            }
        }
        /// <summary>
        /// Records the three values the system-matching constructors accept. It runs only after the
        /// system name is found in the installation config, so a system that does not match leaves
        /// LogonID, System and AgencyCode empty.
        /// </summary>
        private void DoCommandLine(string userId, string system, string agency)
        {
            _logonID = userId;
            _system = system;
            _agencyCode = agency;
        }
        #endregion
        #region Public Methods
        /// <summary>
        /// Parses the command line passed in.
        /// </summary>
        public CommandLine(string userId, string system, string agency, installationConfig installConfig)
        {
            // Stores the given config even if nothing matches, then compares system against each
            // entry's System name with both sides uppercased, so fd matches FD. Only the first
            // match copies the values. A null installConfig, or a null system when Systems has
            // entries, throws inside the try; the exception is traced with the arguments.
            try
            {
                _installationConfig = installConfig;
                foreach (ZalveroSystem s in _installationConfig.Systems)
                {
                    if (s.System.ToUpper().ToString() == system.ToUpper().ToString())
                    { 
                        DoCommandLine(userId, system, agency); 
                        break; 
                    }
                }
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}  {6}:{7}",
                                                        "Error Message", ex.Message, 
                                                        "userId", userId, 
                                                        "system", system, 
                                                        "agency", agency
                                                        );
            }
        }

        /// <summary>
        /// Uses the same matching as the config-taking constructor, but reads the config from
        /// DISK.DAT in the exePath directory, and DiskDatDirectory stays null. If that read fails,
        /// _installationConfig stays null, the loop throws, and the exception is traced with all
        /// four arguments.
        /// </summary>
        public CommandLine(string userId, string system, string exePath, string agency)
        {
            try
            {
                SetInstallationConfig(exePath);
                foreach (ZalveroSystem s in _installationConfig.Systems)
                {
                    if (s.System.ToUpper().ToString() == system.ToUpper().ToString())
                    { 
                        DoCommandLine(userId, system, agency); 
                        break; 
                    }
                }
            }
            catch (Exception ex)
            {
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}  {6}:{7}  {8}:{9}",
                                                        "Error Message", ex.Message, 
                                                        "userId", userId, 
                                                        "system", system, 
                                                        "exePath", exePath, 
                                                        "agency", agency
                                                        );
            }
        }


        /// <summary>
        /// Accepts arguments of the form Key=Value. Each one is split at every '=', so only strings
        /// with exactly one '=' are kept. "System=FD" gives key System and value FD, while
        /// "Dir=a=b" (three parts) and a bare "Filler" are dropped silently. Keys pass on exactly
        /// as typed, case included.
        /// </summary>
        public CommandLine(string[] argv)
        {
            
            try
            {
                Hashtable commandLineData = new Hashtable();

                foreach (string a in argv)
                {
                    string[] args = a.Split('=');
                    if (args.Length == 2)
                    {
                        // Hashtable.Add throws on a repeated key, so a duplicated argument stops
                        // the constructor before loadFromHashTable runs and no argument is
                        // applied; the catch then lists every raw argument.
                        commandLineData.Add(args[0], args[1]);
                    }
                }

                // Splitting into pairs first lets this constructor and the Hashtable constructor
                // share one loader.
                loadFromHashTable(commandLineData);

            }
            catch (Exception ex)
            {
                // Builds a trace with each raw argument on its own line; a null argv gets here
                // through the foreach above and is reported as null or empty.
                StringBuilder sb = new StringBuilder();
                sb.AppendLine();
                if (argv != null && argv.Length > 0)
                {
                    foreach (string a in argv)
                    {
                        sb.AppendLine(a);
                    }
                }
                else
                {
                    sb.AppendLine("Args is null or empty");
                }
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}", 
                                                        "Error Message", ex.Message, 
                                                        "CommandLine Args", sb.ToString());
            }

        }

        /// <summary>
        /// Loads values from a ready-made table that uses the same keys as the string-array form.
        /// An exception part way through, such as a null value, leaves the entries applied so far
        /// in place, and since Hashtable enumeration order is unspecified, which entries those are
        /// cannot be predicted.
        /// </summary>
        public CommandLine(Hashtable commandLine)
        {
            try
            {
                 
                this.loadFromHashTable(commandLine);
            }
            catch (Exception ex)
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine();
                if (commandLine != null && commandLine.Count > 0)
                {
                    foreach (DictionaryEntry a in commandLine)
                    {
                        sb.AppendLine(String.Format("{0}:{1}", a.Key, a.Value));
                    }
                }
                else
                {
                    sb.AppendLine("CommandLine is null or Args is empty");
                }
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}", 
                                                        "Error Message", ex.Message, 
                                                        "CommandLine Args", sb.ToString());
            }

        }

        /// <summary>
        /// Matches each key case-sensitively against the known names and stores the value's
        /// ToString(); unknown keys are ignored. Some keys differ from the property names: Dir sets
        /// DiskDatDirectory, which reads DISK.DAT, Agency sets AgencyCode and Jur sets
        /// Jurisdiction. A null value throws NullReferenceException to the calling constructor.
        /// </summary>
        private void loadFromHashTable(Hashtable commandLine)
        {
            foreach (DictionaryEntry a in commandLine)
            {
                switch (a.Key.ToString())
                {
                    case "Version":
                        this.Version = a.Value.ToString();
                        break;
                    case "OfficerID":
                        this.OfficerID = a.Value.ToString();
                        break;
                    case "KeyEntryMode":
                        this.KeyEntryMode = a.Value.ToString();
                        break;
                    case "Left":
                        this.Left = a.Value.ToString();
                        break;
                    case "Top":
                        this.Top = a.Value.ToString();
                        break;
                    case "Width":
                        this.Width = a.Value.ToString();
                        break;
                    case "Height":
                        this.Height = a.Value.ToString();
                        break;
                    case "WindowState":
                        this.WindowState = a.Value.ToString();
                        break;
                    case "LoginComboUsedYN":
                        this.LoginComboUsedYN = a.Value.ToString();
                        break;
                    case "LoginComboCode":
                        this.LoginComboCode = a.Value.ToString();
                        break;
                    case "LogonID":
                        this.LogonID = a.Value.ToString();
                        break;
                    case "ForceLogonYN":
                        this.ForceLogonYN = a.Value.ToString();
                        break;
                    case "AccessMode":
                        this.AccessMode = a.Value.ToString();
                        break;
                    case "ControlNumberExt":
                        this.ControlNumberExt = a.Value.ToString();
                        break;
                    case "ControlNumber":
                        this.ControlNumber = a.Value.ToString();
                        break;
                    case "ControlType":
                        this.ControlType = a.Value.ToString();
                        break;
                    case "MenuAcross":
                        this.MenuAcross = a.Value.ToString();
                        break;
                    case "MenuDown":
                        this.MenuDown = a.Value.ToString();
                        break;
                    case "CheckSecondLogonYN":
                        this.CheckSecondLogonYN = a.Value.ToString();
                        break;
                    case "TerminateOnExit":
                        this.TerminateOnExit = a.Value.ToString();
                        break;
                    case "System":
                        this.System = a.Value.ToString();
                        break;
                    case "ForceMailCheck":
                        this.ForceMailCheck = a.Value.ToString();
                        break;
                    case "ForceCheck":
                        this.ForceCheck = a.Value.ToString();
                        break;
                    case "CmdOption":
                        this.CmdOption = a.Value.ToString();
                        break;
                    case "CheckOnlyYN":
                        this.CheckOnlyYN = a.Value.ToString();
                        break;
                    case "FromControlNumberExt":
                        this.FromControlNumberExt = a.Value.ToString();
                        break;
                    case "FromControlNumber":
                        this.FromControlNumber = a.Value.ToString();
                        break;
                    case "FromCaseType":
                        this.FromCaseType = a.Value.ToString();
                        break;
                    case "ElementType":
                        this.ElementType = a.Value.ToString();
                        break;
                    case "ElementSequence":
                        this.ElementSequence = a.Value.ToString();
                        break;
                    case "FieldType":
                        this.FieldType = a.Value.ToString();
                        break;
                    case "FieldSequence":
                        this.FieldSequence = a.Value.ToString();
                        break;
                    case "DiagramHeight":
                        this.DiagramHeight = a.Value.ToString();
                        break;
                    case "DiagramWidth":
                        this.DiagramWidth = a.Value.ToString();
                        break;
                    case "DiagramArrowHeight":
                        this.DiagramArrowHeight = a.Value.ToString();
                        break;
                    case "DiagramArrowWidth":
                        this.DiagramArrowWidth = a.Value.ToString();
                        break;
                    case "Filler":
                        this.Filler = a.Value.ToString();
                        break;
                    case "Dir":
                        // Going through the property makes DISK.DAT load from this directory at
                        // once.
                        this.DiskDatDirectory = a.Value.ToString();
                        break;
                    case "Agency":
                        this._agencyCode = a.Value.ToString();
                        break;
                    case "FDID":
                        this._fdid = a.Value.ToString();
                        break;
                    case "State":
                        this._state = a.Value.ToString();
                        break;
                    case "Jur":
                        this._jurisdiction = a.Value.ToString();
                        break;
                    case "ClientIP":
                        this._clientIP = a.Value.ToString();
                        break;
                    case "WorkstationName":
                        this._workstationName = a.Value.ToString();
                        break;
                    case "SessionID":
                        this._sessionID = a.Value.ToString();
                        break;
                    case "Citrix":
                        // Any casing of true gives true; other text, such as Y or 1, gives false.
                        this._citrix = a.Value.ToString().ToLower() == "true" ? true : false;
                        break;
                    case "PagingPort":
                        this._pagingPort = a.Value.ToString();
                        break;
                    case "ConsolePort":
                        this._consolePort = a.Value.ToString();
                        break;
                    case "AlarmPort":
                        this._alarmPort = a.Value.ToString();
                        break;


                }
            }



            // Runs after the whole table, so ForceMailCheck=Y clears LogonID whatever order the
            // entries came in; a lowercase y does not clear it.
            if (this._forceMailCheck == "Y") { this._logonID = ""; }
        }
        /// <summary>
        /// Packs the fields into one string by padding each with spaces to its column width, in the
        /// order of the layout comment below. With every value within its width the result is 253
        /// characters. PadRight never truncates, so an overlong value, such as an 11-character
        /// userID, shifts every later column one place right. userID fills the second column in
        /// place of a stored field, and a null userID, or any field set to null through a setter,
        /// throws NullReferenceException.
        /// </summary>
        public string GetVb6CommandLineBuffer(string userID)
        {
            //{VERSION}{USER_ID}{KEY_ENTRY_MODE}{CAD_LEFT_EDIT}{CAD_TOP}{WIDTH}{HEIGHT}{WINDOW_STATE}{LOGON_COMBO_USED_YN}{LOGON_COMBO_USER_CODE}{LOGON_ID}{FORCE_LOGON_YN}{ACCESS_MODE} 
            //{CONTROL_NUMBER_EXT}{CONTROL_NUMBER}{CONTROL_TYPE}{MENU_ACROSS}{MENU_DOWN}{CHECK_SECOND_LOGON_YN} 
            //{TERMINATE_ON_EXIT}{SYSTEM}{FORCE_MAIL_CHECK_YN}{FORCE_CHECK_YN}{CMD_OPTIONS}{CHECK_ONLY_YN} 
            //{FROM_CONTROL_NUMBER_EXT}{FROM_CONTROL_NUMBER}{FROM_CASE_TYPE}{ELEMENT_TYPE}{ELEMENT_SEQUENCE}{FIELD_TYPE}{FIELD_SEQUENCE} 
            //{DIAGRAM_HEIGHT}{DIAGRAM_WIDTH}{DIAGRAM_ARROW_HEIGHT}{DIAGRAM_ARROW_WIDTH}{FILLER} 
            return _version.PadRight(1)
                    + userID.PadRight(10)
                    + _keyEntryMode.PadRight(1)
                    + _left.PadRight(10)
                    + _top.PadRight(10)
                    + _width.PadRight(10)
                    + _height.PadRight(10)
                    + _windowState.PadRight(1)
                    + _loginComboUsedYN.PadRight(1)
                    + _loginComboCode.PadRight(10)
                    + _logonID.PadRight(7)
                    + _forceLogonYN.PadRight(1)
                    + _accessMode.PadRight(1)
                    + _controlNumberExt.PadRight(5)
                    + _controlNumber.PadRight(20)
                    + _controlType.PadRight(2)
                    + _menuAcross.PadRight(2)
                    + _menuDown.PadRight(2)
                    + _checkSecondLogonYN.PadRight(1)
                    + _terminateOnExit.PadRight(1)
                    + _system.PadRight(3)
                    + _forceMailCheck.PadRight(1)
                    + _forceCheck.PadRight(1)
                    + _cmdOption.PadRight(20)
                    + _checkOnlyYN.PadRight(1)
                    + _fromControlNumberExt.PadRight(5)
                    + _fromControlNumber.PadRight(20)
                    + _fromCaseType.PadRight(2)
                    + _elementType.PadRight(2)
                    + _elementSequence.PadRight(3)
                    + _fieldType.PadRight(3)
                    + _fieldSequence.PadRight(3)
                    + _diagramHeight.PadRight(7)
                    + _diagramWidth.PadRight(7)
                    + _diagramArrowHeight.PadRight(6)
                    + _diagramArrowWidth.PadRight(6)
                    + _filler.PadRight(57)
                    ;


        }

        private string GetDiskDatLine(string DiskDatPath, int LineNumber)
        {
            StreamReader diskDotDat = new StreamReader(DiskDatPath + "\\DISK.DAT");
            string diskLine = "";

            try
            {
                // With LineNumber 0 or below the loop never runs and an empty string is returned.
                for (int i = 0; i < LineNumber; i++)
                    if (diskDotDat.Peek() != -1) //reads all the way to the line of interest
                    { diskLine = diskDotDat.ReadLine(); }
            }
            catch (Exception ex)
            {
                // Read errors are traced here, and the method still returns whatever line was read
                // last.
                TraceSource TS = new TraceSource("myTraceSrc", SourceLevels.All);
                TS.TraceEvent(TraceEventType.Error, 1, "{0}:{1}  {2}:{3}  {4}:{5}",
                                                        "Error Message", ex.Message, 
                                                        "DiskDatPath", DiskDatPath, 
                                                        "LineNumber", LineNumber);
            }
            finally
            {
                // Closes the reader on every path once it has been opened, including after a
                // traced read error.
                diskDotDat.Close();
            }
            return diskLine;
        }
        #endregion
    
    }

}
