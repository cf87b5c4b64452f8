using System;
using System.IO;
using System.Collections;
using System.Reflection;
using System.Windows.Forms;
using System.Text;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using System.Runtime.InteropServices;

namespace QuaveVik.Zalvero.Common.QuasaLin
{
    /// <summary>
    /// Stores settings about the current QuasaLin
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("2F6F1DE6-AE2D-4DE9-800E-8E0065111E9D")]
    public class QuasaLin
    {
        #region members
        /// <summary>
        /// Lazily filled SystemInformation cache with one field per system. SystemInfo creates the
        /// object on first request, passing this instance to its constructor, and returns the same
        /// object on later requests for the life of the instance.
        /// </summary>
        private SystemInformation _cmnInfo;
        private SystemInformation _rmsInfo;
        private SystemInformation _mpsInfo;
        private SystemInformation _qstInfo;
        private SystemInformation _fmsInfo;
        private SystemInformation _invInfo;
        private SystemInformation _emsInfo;
        private SystemInformation _amsInfo;
        private SystemInformation _jmsInfo;
        private SystemInformation _civInfo;
        private SystemInformation _repInfo;

        /// <summary>
        /// DISK.DAT lines in file order, each converted with GetUNCPath when loaded. Disk(n) maps
        /// the one-based line number n to index n-1, so Disk(4) reads element 3.
        /// </summary>
        private ArrayList _diskValue = new ArrayList();
        /// <summary>
        /// Assigned through the StartingPath setter, so it holds the FixPath form of the value.
        /// Initialize appends DISK.DAT and LAPPAK.DAT straight onto it, with no separator inserted.
        /// </summary>
        private string _startingPathValue;
        private string _loggedInIDValue;
        private ZalveroSystem _currentSystemValue;
        private bool _alreadyWarned;
        /// <summary>
        /// True when LAPPAK.DAT exists directly under StartingPath at the moment Initialize runs.
        /// Nothing here refreshes it later.
        /// </summary>
        private bool _lapPakInstalled;

        /// <summary>
        /// Each record file has a path field and a record object. Every Open* call rewrites the
        /// path with FullDB's current answer, and the matching Save* method writes to whatever path
        /// was resolved last.
        /// </summary>
        private String _acontrolFilename = String.Empty;
        /// <summary>
        /// Each record object is created on its first open and reused after that. Callers that hold
        /// a reference see later reloads of its tRecBuffer.
        /// </summary>
        private AControlString _acontrolString;

        private String _cdepartFilename = String.Empty;
        private CDepartString _cdepartString;

        private String _companyFilename = String.Empty;
        private CompanyString _companyString;

        private String _departFilename = String.Empty;
        private DepartString _departString;

        private String _edepartFilename = String.Empty;
        private EDepartString _edepartString;

        private String _fdepartFilename = String.Empty;
        private FDepartString _fdepartString;

        private String _idepartFilename = String.Empty;
        private IDepartString _idepartString;

        private String _jdepartFilename = String.Empty;
        private JDepartString _jdepartString;

        private String _rdepartFilename = String.Empty;
        private RdepartString _rdepartString;

        /// <summary>
        /// Installed-system flags. Initialize sets the current system's own flag for Ems, Fms, Mps
        /// and Rms and probes fixed DISK.DAT lines for the others. SetInstalledSystems can
        /// overwrite all four, and FullDB reads MpsInstalled and FmsInstalled when it chooses
        /// directories.
        /// </summary>
        private bool _emsInstalled;
        private bool _fmsInstalled;
        private bool _mpsInstalled;
        private bool _rmsInstalled;
        /// <summary>
        /// _fireSys and _statePolice come from the Depart record at the end of Initialize, or from
        /// SetInstalledSystems. They steer several FullDB branches, such as POLHEAD, ASSIGN and the
        /// security files, as well as GetDepartmentBarracks.
        /// </summary>
        private bool _fireSys;
        /// <summary>
        /// Only SetInstalledSystems assigns this flag; Initialize leaves it as it was.
        /// </summary>
        private bool _spokeSys;
        private bool _statePolice;
        private bool _centralInvestDB;
        /// <summary>
        /// _centralPoliceDB, _centralFireDB, _centralDispDB and _centralEmsDB are filled from the
        /// Depart record's Y/N fields at the end of Initialize.
        /// </summary>
        private bool _centralPoliceDB;
        private bool _centralDispDB;
        private bool _centralFireDB;
        private bool _centralJailDB;
        private bool _centralCivilDB;
        private bool _centralEmsDB;
        #endregion

        #region properties
        /// <summary>
        /// Returns the AControl record object
        /// </summary>
        [ComVisible(false)]
        public AControlString AControl
        {
            get
            {
                OpenAControlFile();
                return _acontrolString;
            }
        }

        /// <summary>
        /// Returns the CDepartString record object
        /// </summary>
        [ComVisible(false)]
        public CDepartString CDepart
        {
            get
            {
                OpenCDepartFile();
                return _cdepartString;
            }
        }

        /// <summary>
        /// Returns the Company record object
        /// </summary>
        [ComVisible(false)]
        public CompanyString Company
        {
            get
            {
                OpenCompanyFile();
                return _companyString;
            }
        }

        /// <summary>
        /// Returns the Depart record object
        /// </summary>
        [ComVisible(false)]
        public DepartString Depart
        {
            get
            {
                OpenDepartFile();
                return _departString;
            }
        }

        /// <summary>
        /// Returns the EDepart record object
        /// </summary>
        [ComVisible(false)]
        public EDepartString EDepart
        {
            get
            {
                OpenEDepartFile();
                return _edepartString;
            }
        }

        /// <summary>
        /// Returns the FDepart record object
        /// </summary>
        [ComVisible(false)]
        public FDepartString FDepart
        {
            get
            {
                OpenFDepartFile();
                return _fdepartString;
            }
        }

        /// <summary>
        /// Returns the IDepart record object
        /// </summary>
        [ComVisible(false)]
        public IDepartString IDepart
        {
            get
            {
                OpenIDepartFile();
                return _idepartString;
            }
        }

        /// <summary>
        /// Returns the JDepart record object
        /// </summary>
        [ComVisible(false)]
        public JDepartString JDepart
        {
            get
            {
                OpenJDepartFile();
                return _jdepartString;
            }
        }

        /// <summary>
        /// Returns the RDepart record object
        /// </summary>
        [ComVisible(false)]
        public RdepartString RDepart
        {
            get
            {
                OpenRDepartFile();
                return _rdepartString;
            }
        }

        /// <summary>
        /// Returns the path of the Common files
        /// </summary>
        [ComVisible(false)]
        public string CmnFilesPath
        {
            // The value comes from the cached Common SystemInformation object, which is created on
            // first use.
            get { return SystemInfo(ZalveroSystem.Common).CommonPath; }
        }

        /// <summary>
        /// Returns the Starting path once set
        /// </summary>
        [ComVisible(false)]
        public string StartingPath
        {
            get { return _startingPathValue; }
            set
            {
                // FixPath normalizes the assigned path before it is stored. The helper is created
                // and disposed for this one assignment.
                using (FileHelper helper = new FileHelper())
                {
                    _startingPathValue = helper.FixPath(value);
                }
            }
        }

        /// <summary>
        /// Returns the User ID field
        /// </summary>
        [ComVisible(false)]
        public string LoggedInID
        {
            get { return _loggedInIDValue; }
            set { _loggedInIDValue = value; }
        }

        /// <summary>
        /// Returns the Current system
        /// </summary>
        [ComVisible(false)]
        public ZalveroSystem CurrentSystem
        {
            get { return _currentSystemValue; }
            set { _currentSystemValue = value; }
        }

        /// <summary>
        /// Returns the Current system information object
        /// </summary>
        [ComVisible(false)]
        public SystemInformation CurrentSystemInfo
        {
            // Throws SystemInfo's "Invalid system specified" exception when CurrentSystem is
            // NoSystem or any other value SystemInfo does not handle.
            get { return SystemInfo(CurrentSystem); }
        }

        /// <summary>
        /// Returns true if LAPPAK.DAT was found by the initialization routines
        /// </summary>
        [ComVisible(false)]
        public bool LapPakInstalled
        {
            get { return _lapPakInstalled; }
        }

        /// <summary>
        /// Returns true if EMS was found by the initialization routines
        /// </summary>
        [ComVisible(false)]
        public bool EmsInstalled
        {
            get { return _emsInstalled; }
        }

        /// <summary>
        /// Returns true if FMS was found by the initialization routines
        /// </summary>
        [ComVisible(false)]
        public bool FmsInstalled
        {
            get { return _fmsInstalled; }
        }

        /// <summary>
        /// Returns true if MPS was found by the initialization routines
        /// </summary>
        [ComVisible(false)]
        public bool MpsInstalled
        {
            get { return _mpsInstalled; }
        }

        /// <summary>
        /// Returns true if RMS was found by the initialization routines
        /// </summary>
        [ComVisible(false)]
        public bool RmsInstalled
        {
            get { return _rmsInstalled; }
        }

        /// <summary>
        /// Returns true if Depart.DispatchFireYN is "O"
        /// </summary>
        [ComVisible(false)]
        public bool FireSys
        {
            get { return _fireSys; }
        }
        
        /// <summary>
        /// Returns true if an RTU agency was set by SetInstalledSystems
        /// </summary>
        [ComVisible(false)]
        public bool SpokeSys
        {
            get { return _spokeSys; }
        }

        /// <summary>
        /// Returns true if Depart.StatePoliceYN is "Y"
        /// </summary>
        [ComVisible(false)]
        public bool StatePolice
        {
            get { return _statePolice; }
        }
        [ComVisible(false)]
        public bool CentralInvestDB
        {
            get { return _centralInvestDB; }
        }
        [ComVisible(false)]
        public bool CentralPoliceDB
        {
            get { return _centralPoliceDB; }
        }
        [ComVisible(false)]
        public bool CentralDispDB
        {
            get { return _centralDispDB; }
        }
        [ComVisible(false)]
        public bool CentralFireDB
        {
            get { return _centralFireDB; }
        }
        [ComVisible(false)]
        public bool CentralJailDB
        {
            get { return _centralJailDB; }
        }
        [ComVisible(false)]
        public bool CentralCivilDB
        {
            get { return _centralCivilDB; }
        }
        [ComVisible(false)]
        public bool CentralEmsDB
        {
            get { return _centralEmsDB; }
        }
        #endregion

        /// <summary>
        /// Constructor for QuasaLin object
        /// </summary>
        public QuasaLin(){}

        /// <summary>
        /// Constructor for QuasaLin object that allows object to be initialized with a path
        /// </summary>
        /// <param name="path">The Disk.Dat path to use to initialize QuasaLin</param>
        public QuasaLin(string path) : this(path, false) { }

        /// <summary>
        /// Constructor for QuasaLin object that allows object to be initialized with a path
        /// </summary>
        /// <param name="path">The Disk.Dat path to use to initialize QuasaLin</param>
        /// <param name="setRecordObjectFilesManually">True to manually set filename in TFile for Record Objects</param>
        public QuasaLin(string path, bool setRecordObjectFilesManually)
        {
            // Runs the full Initialize sequence, so constructing with a path reads the file
            // system. It throws if DISK.DAT under that path cannot be opened.
            Initialize(path, setRecordObjectFilesManually);
        }

        /// <summary>
        /// Initializes the ZalveroEnviroment object with specified path
        /// </summary>
        /// <param name="path">The Disk.Dat path to use to initialize QuasaLin</param>
        [ComVisible(true)]
        public void Initialize(string path)
        {
            // Same as passing false. An earlier "True" in ZalveroSetTfileNameManually is left in
            // place.
            Initialize(path, false);
        }

        /// <summary>
        /// Initializes the ZalveroEnviroment object with specified path
        /// </summary>
        /// <param name="path">The Disk.Dat path to use to initialize QuasaLin</param>
        /// <param name="setRecordObjectFilesManually">True to manually set filename in TFile for Record Objects</param>
        [ComVisible(false)]
        public void Initialize(string path, bool setRecordObjectFilesManually)
        {
            // One helper serves path normalization for the whole sequence, including the secondary
            // DISK.DAT read in the Rms branch below.
            using (FileHelper helper = new FileHelper())
            {
                // The caller's path is converted by GetUNCPath and then passes through the
                // StartingPath setter, which applies FixPath. DISK.DAT and LAPPAK.DAT are then
                // located by appending their names directly to that value.
                StartingPath = helper.GetUNCPath(path);
                // DISK.DAT must exist, because LoadDiskDat opens it with FileMode.Open, which
                // throws FileNotFoundException for a missing file. Lines are added to _diskValue
                // in order, so line n becomes Disk(n).
                LoadDiskDat(StartingPath + "DISK.DAT", ref _diskValue);
                CurrentSystem = GetZalveroSystem(Disk(1));
                _lapPakInstalled = File.Exists(StartingPath + "LAPPAK.DAT");

                #region CustomFiles
                #region ACONTROL
                // The nine record files are read here, so their objects exist before any property
                // is used. Each open asks FullDB for its path, so the result depends on the
                // CurrentSystem set just above.
                OpenAControlFile();
                #endregion
                #region CDEPART
                OpenCDepartFile();
                #endregion
                #region COMPANY
                OpenCompanyFile();
                #endregion
                #region DEPART
                // DEPART is opened before the installed flags and the Depart-derived flags are
                // computed further down. FullDB's DEPART branch therefore sees the MpsInstalled
                // value from before this call, which is false on a new instance. Later reads of
                // Depart resolve the path again with the updated flags.
                OpenDepartFile();
                #endregion
                #region EDEPART
                OpenEDepartFile();
                #endregion
                #region FDEPART
                OpenFDepartFile();
                #endregion
                #region IDEPART
                OpenIDepartFile();
                #endregion
                #region JDEPART
                OpenJDepartFile();
                #endregion
                #region RDEPART
                OpenRDepartFile();
                #endregion
                #endregion

                // SetEnvironmentVariable with two arguments changes the variable for the current
                // process, and child processes started afterwards inherit it. The three values
                // come from the current system's SystemInformation.
                Environment.SetEnvironmentVariable("ZalveroExeRunningPath", SystemInfo(CurrentSystem).ExecutablePath);
                Environment.SetEnvironmentVariable("ZalveroDataPath", SystemInfo(CurrentSystem).DataPath);
                Environment.SetEnvironmentVariable("ZalveroAgencyPath", SystemInfo(CurrentSystem).AgencyPath);

                // Nothing in this class reads the variable back; it is set for the process as a
                // whole.
                if (setRecordObjectFilesManually)
                {
                    Environment.SetEnvironmentVariable("ZalveroSetTfileNameManually", "True");
                }

                // Each case looks for a known control file (FCTRL, DISPATCH, STORAGE or PCRCTRL
                // .ZUR) in a fixed DISK.DAT line, and the line chosen differs by current system.
                // Flags a case does not assign keep their earlier values. Ams, Common and NoSystem
                // match no case, so for them no flag is probed.
                switch (_currentSystemValue)
                {
                    case ZalveroSystem.Civil:
                        _fmsInstalled = File.Exists(Disk(7) + "FCTRL.ZUR");
                        _mpsInstalled = File.Exists(Disk(8) + "DISPATCH.ZUR");
                        _rmsInstalled = File.Exists(Disk(4) + "STORAGE.ZUR");
                        break;
                    case ZalveroSystem.Ems:
                        _emsInstalled = true;
                        _fmsInstalled = File.Exists(Disk(7) + "FCTRL.ZUR");
                        _mpsInstalled = File.Exists(Disk(4) + "DISPATCH.ZUR");
                        _rmsInstalled = File.Exists(Disk(7) + "STORAGE.ZUR");
                        break;
                    case ZalveroSystem.Fms:
                        _emsInstalled = File.Exists(Disk(21) + "PCRCTRL.ZUR");
                        _fmsInstalled = true;
                        _mpsInstalled = File.Exists(Disk(4) + "DISPATCH.ZUR");
                        _rmsInstalled = File.Exists(Disk(7) + "STORAGE.ZUR");
                        break;
                    case ZalveroSystem.Inv:
                        _fmsInstalled = File.Exists(Disk(7) + "FCTRL.ZUR");
                        _mpsInstalled = File.Exists(Disk(6) + "DISPATCH.ZUR");
                        _rmsInstalled = File.Exists(Disk(4) + "STORAGE.ZUR");
                        break;
                    case ZalveroSystem.Jms:
                        _fmsInstalled = File.Exists(Disk(7) + "FCTRL.ZUR");
                        _mpsInstalled = File.Exists(Disk(8) + "DISPATCH.ZUR");
                        _rmsInstalled = File.Exists(Disk(4) + "STORAGE.ZUR");
                        break;
                    case ZalveroSystem.Mps:
                        _emsInstalled = File.Exists(Disk(21) + "PCRCTRL.ZUR");
                        _fmsInstalled = File.Exists(Disk(7) + "FCTRL.ZUR");
                        _mpsInstalled = true;
                        _rmsInstalled = File.Exists(Disk(4) + "STORAGE.ZUR");
                        break;
                    case ZalveroSystem.Qst:
                        _fmsInstalled = File.Exists(Disk(7) + "FCTRL.ZUR");
                        _mpsInstalled = File.Exists(Disk(4) + "DISPATCH.ZUR");
                        _rmsInstalled = File.Exists(Disk(3) + "STORAGE.ZUR");
                        break;
                    case ZalveroSystem.Rep:
                        _fmsInstalled = File.Exists(Disk(7) + "FCTRL.ZUR");
                        _mpsInstalled = File.Exists(Disk(8) + "DISPATCH.ZUR");
                        _rmsInstalled = File.Exists(Disk(4) + "STORAGE.ZUR");
                        break;
                    case ZalveroSystem.Rms:
                        _fmsInstalled = File.Exists(Disk(7) + "FCTRL.ZUR");
                        _mpsInstalled = File.Exists(Disk(4) + "DISPATCH.ZUR");
                        _rmsInstalled = true;
                        if (string.IsNullOrEmpty(Disk(5)) == false)
                        {
                            if (File.Exists(Disk(5) + "DISK.DAT"))
                            {
                                // tempccsd stays empty unless some line of the secondary DISK.DAT
                                // contains EMSDATA.
                                string tempccsd = string.Empty;
                                ArrayList tempDisk = new ArrayList();
                                LoadDiskDat(Disk(5) + "DISK.DAT", ref tempDisk);
                                // The loop does not stop at the first match, so when several lines
                                // contain EMSDATA the last one wins. Contains compares
                                // case-sensitively, so "emsdata" in lower case does not match.
                                for (int i = 0; i < tempDisk.Count; i++)
                                {
                                    if (((string)tempDisk[i]).Contains("EMSDATA"))
                                    {
                                        tempccsd = helper.FixPath((string)tempDisk[i]);
                                    }
                                }
                                // EMS counts as installed only when a matching line was found and
                                // PCRCTRL.ZUR exists in that directory. Otherwise _emsInstalled
                                // keeps its earlier value.
                                if (string.IsNullOrEmpty(tempccsd) == false && File.Exists(tempccsd + "PCRCTRL.ZUR"))
                                {
                                    _emsInstalled = true;
                                }
                            }
                        }
                        break;
                }
            }
            // These flags are computed after the installed flags are set. Each Depart read here
            // reopens DEPART through FullDB with those new flags, so these six lines read the file
            // six times.
            _statePolice = (Depart.StatePoliceYN == "Y");
            _centralPoliceDB = (Depart.CentralPoliceDBYN == "Y");
            _centralFireDB = (Depart.CentralFireDBYN == "Y");
            _centralDispDB = (Depart.CentralDispDBYN == "Y");
            _fireSys = (Depart.DispatchFireYN == "O");
            _centralEmsDB = (Depart.CentralEmsDbYN == "Y");
        }

        /// <summary>
        /// Allows user to set which systems are installed
        /// </summary>
        /// <param name="emsInstalled">True to indicate EMS is installed</param>
        /// <param name="fmsInstalled">True to indicate FMS is installed</param>
        /// <param name="mpsInstalled">True to indicate MPS is installed</param>
        /// <param name="rmsInstalled">True to indicate RMS is installed</param>
        /// <param name="fireSys">True if Fire Dispatch is used</param>
        /// <param name="spokeSys">True if RTU agency is found</param>
        /// <param name="statePolice">True if State Police Agency is found</param>
        [ComVisible(true)]
        public void SetInstalledSystems(bool emsInstalled, bool fmsInstalled, bool mpsInstalled, bool rmsInstalled, bool fireSys, bool spokeSys, bool statePolice)
        {
            // Overwrites seven flags directly, with no checks. If called before Initialize, the
            // installed flags touched by the current system's case, plus FireSys and StatePolice,
            // are overwritten again there. If called afterwards, the values hold until the next
            // Initialize.
            this._emsInstalled = emsInstalled;
            this._fmsInstalled = fmsInstalled;
            this._mpsInstalled = mpsInstalled;
            this._rmsInstalled = rmsInstalled;
            this._fireSys = fireSys;
            this._spokeSys = spokeSys;
            this._statePolice = statePolice;
        }

        /// <summary>
        /// Returns the entire DISK array
        /// </summary>
        [ComVisible(false)]
        public ArrayList Disk()
        {
            // Returns the live list, so changes made through it are seen by Disk(n) and FullDB.
            return _diskValue;
        }

        /// <summary>
        /// Returns the DISK array
        /// </summary>
        /// <param name="lineIndex">The index of the DISK.DAT item to retrieve</param>
        [ComVisible(false)]
        public string Disk(int lineIndex)
        {
            // Line numbers are one-based. Zero or a negative number returns an empty string, which
            // is what FullDB's li = 0 results turn into.
            if (lineIndex <= 0)
                return string.Empty;

            using (FileHelper helper = new FileHelper())
            {
                // A number beyond the loaded count also yields an empty string. This is why
                // callers test string.IsNullOrEmpty(Disk(n)) to see whether DISK.DAT has that
                // line.
                if (lineIndex > _diskValue.Count)
                {
                    return "";
                }
                // Entries are stored in UNC form at load time, and FixPath is applied again on
                // every read. Example: Disk(4) returns FixPath of _diskValue[3].
                return helper.FixPath((string)_diskValue[lineIndex-1]);
            }
        }

        [ComVisible(false)]
        public void Disk(int lineIndex, string pathValue)
        {
            // Only lines inside the loaded range can be replaced. Out-of-range numbers return
            // silently, and this method never grows the list.
            if (lineIndex <= 0 || lineIndex > _diskValue.Count)
                return;

            using (FileHelper helper = new FileHelper())
            {
                // The new value is stored in GetUNCPath form, the same form LoadDiskDat uses for
                // lines it reads.
                _diskValue[lineIndex - 1] = helper.GetUNCPath(pathValue);
            }
        }


        /// <summary>
        /// Returns the path to the data files for data file in "us".
        /// </summary>
        /// <param name="FileName">The file name for which you'd like the data directory. ie: TRUCKBUS</param>
        [ComVisible(false)]
        public string DataFilePath(string fileName)
        {
            // An empty system code makes FullDB use the current system's SystemAbbreviation
            // attribute.
            return DataFilePath(fileName, "");
        }

        /// <summary>
        /// Returns the path to the data files for specified file
        /// </summary>
        /// <param name="FileName">The file name for which you'd like the data directory. ie: TRUCKBUS</param>
        /// <param name="UseThisSystem">The system for which you are looking for data files.  Usefull for PSDEMO.</param>
        [ComVisible(true)]
        public string DataFilePath(string fileName, string useThisSystem)
        {
            // Rooted names are returned unchanged, with no DISK.DAT lookup at all.
            if (Path.IsPathRooted(fileName))
                return fileName;

            // Trims and lower-cases the name. FullDB upper-cases it again and drops any extension
            // itself, so "truckbus.zur" and " TRUCKBUS " resolve to the same path.
            string dbname = fileName.Trim().ToLower();
            if (Path.HasExtension(dbname) && Path.GetExtension(dbname) == ".ZUR")
            {
                dbname = Path.GetFileNameWithoutExtension(dbname);
            }

            // noShow is true and passBackDiskItem false, so the result is a full path and the
            // warning branch is skipped.
            return FullDB(dbname, true, false, useThisSystem);
        }

        /// <summary>
        /// Returns the path to the data files for data file specified,
        /// modified by system specified.
        /// </summary>
        [ComVisible(true)]
        public string FullDB(string datFileName, bool noShow = true, bool passBackDiskItem = false, string useThisSystem = "")
        {
            // li starts at 1, the line the current system was detected from. Each case below may
            // move it to another line, based on the file name, the system code, CurrentSystem, the
            // installed and Depart flags, and whether a line is filled. The result is Disk(li) in
            // UNC form plus NAME.ZUR or, with passBackDiskItem, li as text.
            ZalveroSystem currentSystem;
            ArrayList ccsddisk;
            string polebuff, path;

            /* COMMON FILES */
            int li = 1;
            // The default code is the current system's SystemAbbreviation attribute. A code supplied by
            // the caller is compared as given, so it must already be upper case ("MPS", not "Mps")
            // to match the cases below.
            if (string.IsNullOrEmpty(useThisSystem))
            {
                useThisSystem = EnumExtensions.GetAttribute<ZalveroSystem>(PerformEnumerationAttributeField.SystemAbbreviation, CurrentSystem);
            }
            // Example: "c:\x\Depart.zur" becomes "DEPART" after these two steps.
            // GetFileNameWithoutExtension drops the directory as well as the extension, so callers
            // may pass names in any case and form.
            datFileName = datFileName.ToUpper();
            datFileName = Path.GetFileNameWithoutExtension(datFileName);
            switch (datFileName)
            {
                #region case common
                case "AGENCYORGMAP":
                case "MAILMAPPING":
                case "APITRANS":
                case "TRANCODE":
                case "TMPCTRL":
                case "INTSTAT":
                case "DETGROUP":
                case "GROUPASN":
                case "LICENSE":
                case "LICCONN":
                case "LICASSN":
                case "MDEVICE":
                case "AUDITLOG":
                    li = 15;
                    break;
                #endregion
                #region case DEPART
                case "DEPART":
                    switch (useThisSystem)
                    {
                        case "RMS":
                        case "FMS":
                            if (MpsInstalled && (string.IsNullOrEmpty(Disk(10)) == false))
                            {
                                li = 10;
                            }
                            break;
                        case "MPS":
                            if (string.IsNullOrEmpty(Disk(10)) == false)
                            {
                                li = 10;
                            }
                            break;
                        case "EMS":
                            li = 10;
                            break;
                    }
                    break;
                #endregion
                #region case FDEPART
                case "FDEPART":
                    switch (useThisSystem)
                    {
                        case "MPS":
                            if (string.IsNullOrEmpty(Disk(13)) == false)
                            {
                                li = 13;
                            }
                            break;
                        case "RMS":
                            if (string.IsNullOrEmpty(Disk(7)) == false)
                            {
                                li = 7;
                            }
                            break;
                        case "QST":
                            if (string.IsNullOrEmpty(Disk(5)) == false)
                            {
                                li = 5;
                            }
                            break;
                    }
                    break;
                #endregion
                #region case EDEPART
                case "EDEPART":
                    if ((useThisSystem == "EMS") || (useThisSystem == "MPS") || (useThisSystem == "FMS"))
                    {
                        if (string.IsNullOrEmpty(Disk(23)) == false)
                        {
                            li = 23;
                        }
                    }
                    break;
                #endregion
                #region case FINAL or DEFAULTS
                case "FINAL":
                case "DEFAULTS":
                    switch (useThisSystem)
                    {
                        case "RMS":
                        case "FMS":
                        case "QST":
                            if (string.IsNullOrEmpty(Disk(4)) == false)
                            {
                                li = 4;
                            }
                            break;
                        case "CIV":
                            if (string.IsNullOrEmpty(Disk(8)) == false)
                            {
                                li = 8;
                            }
                            break;
                        case "JMS":
                            if (string.IsNullOrEmpty(Disk(10)) == false)
                            {
                                li = 10;
                            }
                            break;
                        case "EMS":
                            li = 10;
                            break;
                        default:
                            li = 1;
                            break;
                    }
                    break;
                #endregion
                #region case ATTACHMT or ATTACHEX or ATTLINKS
                case "ATTACHMT":
                case "ATTACHEX":
                case "ATTLINKS":
                    li = 1;
                    if (useThisSystem == "SITES" && CurrentSystem != ZalveroSystem.Fms)
                    {
                        if (string.IsNullOrEmpty(Disk(10)) == false)
                        {
                            li = 10;
                        }
                    }
                    if (useThisSystem == "FMS")
                    {
                        if (CurrentSystem == ZalveroSystem.Fms)
                        {
                            li = 1;
                        }
                        else
                        {
                            if (string.IsNullOrEmpty(Disk(7)) == false)
                            {
                                li = 7;
                            }
                        }
                    }
                    break;
                #endregion
                #region case DOCFORM or CASELINK
                case "DOCFORM":
                case "CASELINK":
                    li = 1;
                    break;
                #endregion
                #region case 'time...'
                case "TIMEAWRD":
                case "TIMETOT":
                case "TIMEMILE":
                case "TIMEENRL":
                case "TIMETRAN":
                    switch (useThisSystem)
                    {
                        case "RMS":
                        case "QST":
                            if (string.IsNullOrEmpty(Disk(4)) == false)
                            {
                                li = 4;
                            }
                            break;
                        case "JMS":
                        case "CIV":
                            if (string.IsNullOrEmpty(Disk(8)) == false)
                            {
                                li = 8;
                            }
                            break;
                        case "EMS":
                            li = 4;
                            break;
                        default:
                            li = 1;
                            break;
                    }
                    break;
                #endregion
                #region case 'Active'Calls
                case "CALLSOP":
                case "LOGTEMP":
                case "RUNCARD":
                case "RUNORDER":
                case "RUNMOVE":
                case "ALARMBOX":
                case "RUNMOVTO":
                case "RUNALT":
                    switch (useThisSystem)
                    {
                        case "RMS":
                        case "FMS":
                        case "QST":
                            if (string.IsNullOrEmpty(Disk(4)) == false)
                            {
                                li = 4;
                            }
                            break;
                        case "JMS":
                        case "CIV":
                            if (string.IsNullOrEmpty(Disk(8)) == false)
                            {
                                li = 8;
                            }
                            break;
                        case "EMS":
                            li = 4;
                            break;
                        default:
                            li = 1;
                            break;
                    }
                    break;
                #endregion
                #region case CHEM
                case "CHEMCTRL":
                case "CHEMPEN":
                case "CHEMRID":
                case "CHEMSYNS":
                case "REGNAMES":
                case "CHEMCODE":
                    if (useThisSystem != "FMS")
                    {
                        li = 7;
                    }
                    break;
                #endregion
                #region case CURRENT
                case "ANARR":
                case "BUDGET":
                case "CCODES":
                case "COURSE":
                case "COURSEOB":
                case "CUSTOMER":
                case "DETAILS":
                case "EXPENSE":
                case "INVOICE":
                case "LEDGER":
                case "NOTEHEAD":
                case "PAYLOG":
                case "PEREQUIP":
                case "PEREVENT":
                case "TRACKACT":
                case "TRACKID":
                case "TRACKDEF":
                case "TRAINREC":
                case "TRANS":
                case "OTAVAIL":
                case "OTMULTI":
                case "OTCALLS":
                case "OTJOBS":
                case "OTTOTAL":
                case "OTRESERV":
                case "ACONTROL":
                case "PAYATTCD":
                    li = 14;
                    break;
                #endregion
                #region case CASETRAK
                // Depends on both values. Code RMS moves to 4 only when Mps is current, FMS to 7
                // when Mps or Rms is current, and EMS to 21 when Mps is current. Lines are not
                // checked for content, and every other combination stays on 1.
                case "CASETRAK":
                    switch (useThisSystem)
                    {
                        case "RMS":
                            if (CurrentSystem == ZalveroSystem.Mps)
                            {
                                li = 4;
                            }
                            break;
                        case "FMS":
                            if ((CurrentSystem == ZalveroSystem.Mps) || (CurrentSystem == ZalveroSystem.Rms))
                            {
                                li = 7;
                            }
                            break;
                        case "EMS":
                            if (CurrentSystem == ZalveroSystem.Mps)
                            {
                                li = 21;
                            }
                            break;
                        default: 
                            //do nothing, use default of li
                            break;
                    }
                    break;
                #endregion
                #region case DOCKET or DOCKHIST
                case "DOCKET":
                case "DOCKHIST":
                    if ((useThisSystem == "MPS") || (useThisSystem == "INV"))
                    {
                        li = 4;
                    }
                    break;
                #endregion
                #region case SUSPECT1 or SUSPECT2
                case "SUSPECT1":
                    if ((useThisSystem == "MPS") || (useThisSystem == "CIV"))
                    {
                        li = 4;
                    }
                    break;
                case "SUSPECT2":
                case "SUSPECT3":
                case "OFFENQST":
                case "OFFENSE":
                case "OFFENSEX":
                case "RELATOFF":
                case "RMSCAUTN":
                    if ((useThisSystem == "MPS") || (useThisSystem == "CIV"))
                    {
                        li = 4;
                    }
                    break;
                #endregion
                #region case PERSONS and VICTIM and etc...
                case "PERSONS":
                case "VICTIM":
                case "VICTIMOF":
                case "RELATION":
                    if ((useThisSystem == "MPS") || (useThisSystem == "CIV") || (useThisSystem == "JMS"))
                    {
                        li = 4;
                    }
                    break;
                #endregion
                #region case ACTPLAN
                case "ACTPLAN":
                    if ((useThisSystem == "RMS") || (useThisSystem == "FMS") || (useThisSystem == "QST") || (useThisSystem == "EMS"))
                    {
                        if (string.IsNullOrEmpty(Disk(4)) == false)
                        {
                            li = 4;
                        }
                    }
                    else
                    {
                        li = 1;
                    }
                    break;
                #endregion
                #region case OTHER(for gembox) and PRTRAIL and etc...
                case "OTHER":
                case "PRTRAIL":
                case "PTICKET":
                case "RECLINKS":
                case "RESTRAIN":
                case "REG":
                case "SEARCH":
                case "SUICIDE":
                case "TRUCKBUS":
                case "WARRANT":
                case "VEH":
                case "PAYHIST":
                case "PRCTRL":
                case "PRENTITY":
                case "STORAGE":
                case "PRTRACK":
                case "ACSESS":
                case "ACSCAN":
                case "SUBMIT":
                case "SUBMITER":
                case "SUBMITIQ":
                    switch (useThisSystem)
                    {
                        case "RMS":
                            //do nothing, use default of li
                            break;
                        case "QST":
                            if (string.IsNullOrEmpty(Disk(3)) == false)
                            {
                                li = 3;
                            }
                            break;
                        case "FMS":
                            if (string.IsNullOrEmpty(Disk(7)) == false)
                            {
                                li = 7;
                            }
                            break;
                        case "EMS":
                            if (string.IsNullOrEmpty(Disk(19)) == false)
                            {
                                li = 19;
                            }
                            break;
                        case "MPS":
                            // Submiter should be in the common directory.
                            if (datFileName == "SUBMITER")
                            {
                                li = 1;
                            }
                            else if (string.IsNullOrEmpty(Disk(4)) == false)
                            {
                                li = 4;
                            }
                            break;
                        default:
                            if (string.IsNullOrEmpty(Disk(4)) == false)
                            {
                                li = 4;
                            }
                            break;
                    }
                    break;
                #endregion
                #region case NRS
                case "ACCDIAG":
                case "ACCDIAGT":
                case "ACCINVLD":
                case "ACCINVLDCT":
                case "ACCINVLDMA":
                case "ACCINVLDME":
                case "ACCINVLDMT":
                case "ACCINVLDNH":
                case "ACCINVLDNJ":
                case "ACCINVLDRI":
                case "ACCINVLDRI2":
                case "ACCINVLDVT":
                case "ACCOND":
                case "ACCONDCT":
                case "ACCONDMA":
                case "ACCONDME":
                case "ACCONDMT":
                case "ACCONDNH":
                case "ACCONDNJ":
                case "ACCONDRI":
                case "ACCONDRI2":
                case "ACCONDVT":
                case "ACDCODES":
                case "ACENTITY":
                case "ACFLCTRL":
                case "ACFLENTY":
                case "ACFLUNIT":
                case "ACFLVIOL":
                case "ACLINK":
                case "ACMACTRL":
                case "ACMAENTY":
                case "ACMAPROP":
                case "ACMATRUK":
                case "ACMAUNIT":
                case "ACNJCTRL":
                case "ACNJENTY":
                case "ACNJUNIT":
                case "ACNYCTRL":
                case "ACNYENTY":
                case "ACNYFTAL":
                case "ACNYTRUK":
                case "ACNYUNIT":
                case "ACOHCTRL":
                case "ACOHENTY":
                case "ACOHTRUK":
                case "ACOHUNIT":
                case "ACOKCTL2":
                case "ACOKCTRL":
                case "ACOKENT2":
                case "ACOKENTY":
                case "ACOKTRK2":
                case "ACOKTRUK":
                case "ACOKUNIT":
                case "ACOKVEH2":
                case "ACRICTRL":
                case "ACRIENTY":
                case "ACRITRUK":
                case "ACRIUNIT":
                case "ACTRL":
                case "ACVEH":
                case "ACVTCTRL":
                case "ACVTENTY":
                case "ACVTTRUK":
                case "ACVTVEH":
                case "ARREST":
                case "BOOKING":
                case "BREATH1":
                case "BREATH2":
                case "BRTH2EXT":
                case "BREATH3":
                case "CHAPSEC":
                case "CITHEAD":
                case "CITDET":
                case "CITHDEXT":
                case "CLOSED":
                case "DECAL":
                case "DRUG":
                case "FI":
                case "INCIDENT":
                case "NIBRS":
                case "FINGRLOG":
                case "RACEPROF":
                case "ETRACK":
                case "NODES":
                case "RMSCONT":
                case "IMGBNRY":
                case "NEXTTRAC":
                case "CRTDATES":
                case "CRTDATEA":
                case "CRASH":
                case "CRLOC":
                case "CRORG":
                case "CROWNER":
                case "CRPERINV":
                case "CRPERSON":
                case "CRPROP":
                case "CRTRAILR":
                case "CRUNIT":
                case "CRVEH":
                case "CRVEHCOM":
                case "CRVIOL":
                case "CRSTEDAT":
                case "OFFICER":
                case "RMSLINK":
                case "CRTLAWJR":
                case "SVC":
                case "SVCFNL":
                case "DRINK":
                case "DRINKS":
                case "DVSA":
                case "DVSA1":
                case "DVSA2":
                case "DVSA3":
                case "DVSA4":
                case "DVSA5":
                case "DVSA6":
                case "DVSA7":
                case "DVSA8":
                case "DVSA9":
                case "DVSA10":
                case "DVSA11":
                case "DVSA12":
                case "FRCECASE":
                case "FRCESUBJ":
                case "FRCEOFFC":
                case "FRCELINK":
                case "SOLVCASE":
                case "SOLVCASS":
                case "SOLVCRIT":
                case "RACEPASS":
                case "RELLAW":
                case "RMSADDR":
                case "CASESEQ":
                case "NEXTCIT":
                    switch (useThisSystem)
                    {
                        case "RMS":
                            if (CurrentSystem != ZalveroSystem.Mps)
                            {
                                li = 1;
                            }
                            else if (string.IsNullOrEmpty(Disk(4)) == false)
                            {
                                li = 4;
                            }
                            break;
                        case "FMS":
                            li = 7;
                            break;
                        case "EMS":
                            li = 19;
                            break;
                        default: 
                            if (string.IsNullOrEmpty(Disk(4)) == false)
                            {
                                li = 4;
                            }
                            break;
                    }
                    break;
                #endregion
                #region case GANG
                case "GANG":
                case "GANGINFO":
                case "GANGCODE":
                case "GANGIMG":
                case "GANGMEM":
                case "GANGNMS":
                case "GANGLOCS":
                case "GANGMEMA":
                case "GANGCRIT":
                case "GANGRMS2":
                    li = 3;
                    break;
                #endregion
                #region case NMS(Comes after GANG because of commonalities!)
                case "NMS":
                case "NMS1":
                case "NMS1N":
                case "NMS2A":
                case "NMS2C":
                case "NMS3":
                case "NMS4":
                case "ALIAS1":
                case "NMSCONT":
                case "PRIORNMS":
                case "NMSADDR":
                case "NMSCAUTN":
                    if ((useThisSystem == "FMS") && (string.IsNullOrEmpty(Disk(7)) == false))
                    {
                        li = 7;
                    }
                    else if ((useThisSystem == "EMS") && (string.IsNullOrEmpty(Disk(19)) == false))
                    {
                        li = 19;
                    }
                    else
                    {
                        li = 3;
                    }
                    break;
                #endregion
                #region case CASEVENT
                case "CASEVENT":
                case "CASSCHED":
                    if ((useThisSystem == "MPS") && (string.IsNullOrEmpty(Disk(4)) == false))
                    {
                        li = 4;
                    }
                    else if ((useThisSystem == "JMS") && (string.IsNullOrEmpty(Disk(4)) == false))
                    {
                        li = 4;
                    }
                    break;
                #endregion
                #region case NARR
                case "NARR":
                case "NARRHEAD":
                case "TNARR":
                    switch (useThisSystem)
                    {
                        case "FMS":
                            if (CurrentSystem != ZalveroSystem.Fms)
                            {
                                if (string.IsNullOrEmpty(Disk(7)) == false)
                                {
                                    li = 7;
                                }
                                else
                                {
                                    li = 1;
                                }
                            }
                            else
                            {
                                li = 1;
                            }
                            break;
                        case "MPS":
                            if (string.IsNullOrEmpty(Disk(4)) == false)
                            {
                                li = 4;
                            }
                            break;
                        case "EMS":
                            if (CurrentSystem == ZalveroSystem.Mps)
                            {
                                if (string.IsNullOrEmpty(Disk(21)) == false)
                                {
                                    li = 21;
                                }
                                else
                                {
                                    li = 1;
                                }
                            }
                            else
                            {
                                li = 1;
                            }
                            break;
                        default: 
                            //do nothing, use default of li
                            break;
                    }
                    break;
                #endregion
                #region case BAIL
                case "BAILPD":
                case "BLPOSTPD":
                case "CASELOCK":
                case "BAIL":
                case "BAILINDX":
                case "BAILPOST":
                case "HAZMATME": //Found at sites that have RocMgr
                    if ((useThisSystem != "RMS") && (string.IsNullOrEmpty(Disk(4)) == false))
                    {
                        li = 4;
                    }
                    break;
                case "BAILJL":
                case "BLPOSTJL":
                    if ((useThisSystem != "JMS") && (string.IsNullOrEmpty(Disk(19)) == false))
                    {
                        li = 19;
                    }
                    break;
                #endregion
                #region case Jail Files
                case "JAILCTRL":
                case "JMTABLES":
                case "CODESJMS":
                case "RELEASE":
                case "CELLHIST":
                case "CLASHIST":
                case "COMISARY":
                case "CONDHIST":
                case "DINPERSN":
                case "DISPENSE":
                case "HOLDS":
                case "INJHIST":
                case "MAILHIST":
                case "MEDSCRN":
                case "PASENGER":
                case "PERSNLST":
                case "PRESHIST":
                case "PROGHIST":
                case "RISKHIST":
                case "SEGHIST":
                case "VISITOR":
                case "JMSCONT":
                    if (useThisSystem != "JMS")
                    {
                        li = 19;
                    }
                    break;
                #endregion
                #region case FireInfo
                //For Firehouse Information Screen
                case "FIREINFO":
                    if (useThisSystem != "MPS")
                    {
                        li = 4;
                    }
                    break;
                #endregion
                #region case MSGWKS
                case "MSGWKS":
                    switch (useThisSystem)
                    {
                        case "MPS":
                            //Do nothing, use default
                            break;
                        case "JMS":
                        case "CIV":
                            if (string.IsNullOrEmpty(Disk(8)) == false)
                            {
                                li = 8;
                            }
                            break;
                        case "INV":
                            if (string.IsNullOrEmpty(Disk(6)) == false)
                            {
                                li = 6;
                            }
                            break;
                        default:
                            if ((useThisSystem == "EMS") && !MpsInstalled)
                            {
                                if ((string.IsNullOrEmpty(Disk(8)) == false) && (string.IsNullOrEmpty(Disk(7)) == false))
                                {
                                    li = 7;
                                }
                            }
                            else if (string.IsNullOrEmpty(Disk(4)) == false)
                            {
                                li = 4;
                            }
                            break;
                    }
                    break;
                #endregion
                #region case CAD and etc...
                case "DISPATCH":
                case "CADTOINT":
                case "CALLNARR":
                case "CALLLOC":
                case "CALLPRTY":
                case "CALLVEH":
                case "CALLEMD":
                case "CALLLINK":
                case "CLQINFO":
                case "OPENCALL":
                case "POUDISP":
                case "MLOGEXP":
                case "MLOGSYS":
                case "GEOHIST":
                case "HISTORY":
                case "FINALRMS":
                case "FINLDISP":
                case "ALRMDEF":
                case "ALARMDEV":
                case "CURINFO":
                case "MPSCONT":
                case "ALARMST":
                case "HAZARDEX":
                case "LOGNOTE":
                case "MPSD01":
                case "MPSD02":
                case "MPSD03":
                case "MPSD04":
                case "MPSD05":
                case "MPSD06":
                case "MPSD07":
                case "E911CALL":
                case "E911LINK":
                case "CADEXLNK":
                case "CALLCHANGELOG":
                case "SUBMTMPS"://comes from submiter, but is supposed to be MPS
                case "CALLPROT":
                    switch (useThisSystem)
                    {
                        case "MPS":
                            //Do nothing, use default
                            break;
                        case "JMS":
                        case "CIV":
                            if (string.IsNullOrEmpty(Disk(8)) == false)
                            {
                                li = 8;
                            }
                            break;
                        case "INV":
                            if (string.IsNullOrEmpty(Disk(6)) == false)
                            {
                                li = 6;
                            }
                            break;
                        default:
                            if (string.IsNullOrEmpty(Disk(4)) == false)
                            {
                                li = 4;
                            }
                            break;
                    }
                    break;
                #endregion
                #region case CAD and ImageFile
                case "CADIMAGE":
                    if (string.IsNullOrEmpty(Disk(44)) == false)
                    {
                        li = 44;
                    }
                    else
                    {
                        switch (useThisSystem)
                        {
                            case "MPS":
                                //Do nothing, use default
                                break;
                            case "JMS":
                            case "CIV":
                                if (string.IsNullOrEmpty(Disk(8)) == false)
                                {
                                    li = 8;
                                }
                                break;
                            case "INV":
                                if (string.IsNullOrEmpty(Disk(6)) == false)
                                {
                                    li = 6;
                                }
                                break;
                            default:
                                if (string.IsNullOrEmpty(Disk(4)) == false)
                                {
                                    li = 4;
                                }
                                break;
                        }
                    }
                    break;
                #endregion
                #region case POLLFILE
                case "POLLFILE":
                    if ((useThisSystem != "MPS") && (string.IsNullOrEmpty(Disk(4)) == false))
                    {
                        li = 4;
                    }
                    break;
                #endregion
                #region case POLHEAD or POLNARR
                case "POLHEAD":
                case "POLNARR":
                    switch (useThisSystem)
                    {
                        case "CIV":
                            li = 18;
                            break;
                        case "JMS":
                            li = 20;
                            break;
                        case "QST":
                            if (FireSys && (string.IsNullOrEmpty(Disk(5)) == false))
                            {
                                li = 13;
                            }
                            else if ((string.IsNullOrEmpty(Disk(4)) == false) || (string.IsNullOrEmpty(Disk(3)) == false))
                            {
                                if (StatePolice)
                                {
                                    if (string.IsNullOrEmpty(Disk(3)) == false)
                                    {
                                        li = 3;
                                    }
                                    else
                                    {
                                        li = 4;
                                    }
                                }
                                else
                                {
                                    li = 10;
                                }
                            }
                            else if (string.IsNullOrEmpty(Disk(5)) == false)
                            {
                                li = 13;
                            }
                            break;
                        case "MPS":
                            if (FireSys && (string.IsNullOrEmpty(Disk(13)) == false))
                            {
                                li = 13;
                            }
                            else if (StatePolice)
                            {
                                if (string.IsNullOrEmpty(Disk(4)) == false)
                                {
                                    li = 4;
                                }
                            }
                            else
                            {
                                li = 10;
                            }
                            break;
                        case "RMS":
                            if (!StatePolice)
                            {
                                li = 10;
                            }
                            break;
                        case "FMS":
                            li = 13;
                            break;
                        case "EMS":
                            li = 23;
                            break;
                        default: 
                            //Do nothing, use li
                            break;
                    }
                    break;
                #endregion
                #region case STQRYREQ, STQRYREQEXT, STQRYRSP
                case "STQRYREQ":
                case "STQRYREQEXT":
                case "STQRYRSP":
                case "CHSBUSRCTX":
                    switch (useThisSystem)
                    {
                        case "CIV":
                            li = 18;
                            break;
                        case "JMS":
                            li = 20;
                            break;
                        case "QST":
                            if (FireSys && (string.IsNullOrEmpty(Disk(5)) == false))
                            {
                                li = 13;
                            }
                            else if ((string.IsNullOrEmpty(Disk(4)) == false) || (string.IsNullOrEmpty(Disk(3)) == false))
                            {
                                li = 10;
                            }
                            else if (string.IsNullOrEmpty(Disk(5)) == false)
                            {
                                li = 13;
                            }
                            break;
                        case "MPS":
                            if (FireSys && (string.IsNullOrEmpty(Disk(13)) == false))
                            {
                                li = 13;
                            }
                            else
                            {
                                li = 10;
                            }
                            break;
                        case "RMS":
                            li = 10;
                            break;
                        case "FMS":
                            li = 13;
                            break;
                        case "EMS":
                            li = 4;
                            break;
                        default: //Do nothing, use li
                            break;
                    }
                    break;
                #endregion
                #region case FDHistory
                case "FHISTORY":
                    if (useThisSystem == "MPS")
                    {
                        li = 7;
                    }
                    break;
                #endregion
                #region case VehHead
                case "VEHHEAD":
                    switch (useThisSystem)
                    {
                        case "EMS":
                            if (FmsInstalled)
                            {
                                li = 7;
                            }
                            break;
                        case "MPS":
                            if (FireSys)
                            {
                                li = 7;
                            }
                            break;
                    }
                    break;
                //End Of Veh Head
                #endregion
                #region case tables
                case "ASSIGN":
                    switch (useThisSystem)
                    {
                        case "RMS":
                            if (string.IsNullOrEmpty(Disk(4)) == false)
                            {
                                li = 4;
                            }
                            break;
                        case "INV":
                            if (string.IsNullOrEmpty(Disk(6)) == false)
                            {
                                li = 6;
                            }
                            break;
                        case "CIV":
                        case "JMS":
                            li = 8;
                            break;
                        case "MPS":
                            if (FireSys && (string.IsNullOrEmpty(Disk(7)) == false))
                            {
                                li = 7;
                            }
                            break;
                        case "AMS":
                            li = 19;
                            break;
                        default: //Do nothing, use li
                            break;
                    }
                    break;
                #endregion
                #region case Other Files
                case "AGENCY":
                case "FMTABLES":
                case "CODESFMS":
                case "MPSCODES":
                case "CODESMPS":
                case "HYDRANT":
                case "EMTABLES":
                case "CODESEMS":
                case "PCONTACT":
                case "RMTABLES":
                case "CODESRMS":
                case "PERMIT":
                case "PCAUTION":
                case "SITALIAS":
                case "GEO1":
                case "GEO2":
                case "GEOAL":
                case "GEOCODE":
                case "GEODSCRP":
                case "GUNMAKE":
                case "BOATMAKE":
                case "SETTINGS":
                case "ARTICLES":
                case "NCICODES":
                case "LAPSETS":
                case "NEXTNUM":
                case "LOGON":
                case "LOGONLOG":
                case "LOGONEXP":
                case "MLOGSYSA":
                case "MLOGEXPA":
                case "MLOGCHAT":
                case "MLOGNCIC":
                case "MLOGIMOD":
                case "MLOGMAIL":
                case "PRMTCTRL":
                case "PRMTACT":
                case "PRMTTYPE":
                case "XAREGDEF":
                case "XAIDDEF":
                case "XAREGION":
                case "MLOGXA":
                case "XALOGREQ":
                case "XALOGRES":
                case "AUTOSAVE":
                case "WKSSET":
                case "HELP":
                case "DIAGSYM":
                case "DIAGICON":
                case "DIAGCSYM":
                case "DIAGCICN":
                case "DIAGDATA":
                case "XAQRYSET":
                case "MSGCNTCT":
                case "MSGSVCC":
                case "MSGSVC":
                case "MSGGRPC":
                case "MSGPAGE":
                case "MSGPAGES":
                case "MSGAUTO":
                case "MSGAUTC":
                case "MSGAUTG":
                case "MSGAUTCR":
                case "MSGAUTSR":
                case "MSGAUTST":
                case "AVLHIST":
                case "LOGONANS":
                case "LOGONQST":
                case "XA3LGIMC":
                case "XA3LGXML":
                case "XA3NXNUM":
                case "SERVICES":
                case "MSGAUTFD":
                case "SBMTAMS":
                case "SBTERAMS":
                case "SSCODES":
                case "SSQUESTN":
                case "SSPOSANS":
                case "SSRESPONSES":
                case "SSASSTYP":
                case "PAYCDTRG":
                case "RANKHIST":
                case "KMLLAYER":
                case "GEOSTTRN":
                    li = 15;
                    if (string.IsNullOrEmpty(Disk(15)) || File.Exists(Disk(15) + datFileName + ".ZUR") == false)
                    {
                        li = 1;
                        switch (datFileName)
                        {
                            case "MPSCODES":
                            case "CODESMPS":
                            case "GEO1":
                            case "GEO2":
                            case "GEOAL":
                            case "GEODSCRP":
                            case "PERMIT":
                            case "KMLLAYER":
                            case "GEOSTTRN":
                                switch (useThisSystem)
                                {
                                    case "MPS":
                                        //do nothing
                                        break;
                                    case "QST":
                                        if (string.IsNullOrEmpty(Disk(4)) == false)
                                        {
                                            li = 4;
                                        }
                                        else if (string.IsNullOrEmpty(Disk(3)) == false)
                                        {
                                            li = 3;
                                        }
                                        else if (string.IsNullOrEmpty(Disk(5)) == false)
                                        {
                                            li = 5;
                                        }
                                        break;
                                    case "INV":
                                        if (string.IsNullOrEmpty(Disk(6)) == false)
                                        {
                                            li = 6;
                                        }
                                        else if (string.IsNullOrEmpty(Disk(4)) == false)
                                        {
                                            li = 4;
                                        }
                                        break;
                                    default:
                                        if (string.IsNullOrEmpty(Disk(4)) == false)
                                        {
                                            li = 4;
                                        }
                                        break;
                                }
                                break;
                            case "RMTABLES":
                            case "CODESRMS":
                            case "GUNMAKE":
                            case "BOATMAKE":
                                switch (useThisSystem)
                                {
                                    case "RMS":
                                        //do nothing
                                        break;
                                    case "QST":
                                        if (string.IsNullOrEmpty(Disk(3)) == false)
                                        {
                                            li = 3;
                                        }
                                        else if (string.IsNullOrEmpty(Disk(4)) == false)
                                        {
                                            li = 4;
                                        }
                                        else if (string.IsNullOrEmpty(Disk(5)) == false)
                                        {
                                            li = 5;
                                        }
                                        break;
                                    case "INV":
                                        if (string.IsNullOrEmpty(Disk(4)) == false)
                                        {
                                            li = 4;
                                        }
                                        else if (string.IsNullOrEmpty(Disk(6)) == false)
                                        {
                                            li = 6;
                                        }
                                        break;
                                    case "FMS":
                                        if (string.IsNullOrEmpty(Disk(7)) == false)
                                        {
                                            li = 7;
                                        }
                                        else if (string.IsNullOrEmpty(Disk(4)) == false)
                                        {
                                            li = 4;
                                        }
                                        break;
                                    case "MPS":
                                        if (string.IsNullOrEmpty(Disk(4)) == false)
                                        {
                                            li = 4;
                                        }
                                        break;
                                    default://do nothing
                                        break;
                                }
                                break;
                            case "FMTABLES":
                            case "CODESFMS":
                            case "HYDRANT":
                            case "PCONTACT":
                                switch (useThisSystem)
                                {
                                    case "QST":
                                        if (string.IsNullOrEmpty(Disk(5)) == false)
                                        {
                                            li = 5;
                                        }
                                        else if (string.IsNullOrEmpty(Disk(4)) == false)
                                        {
                                            li = 4;
                                        }
                                        else if (string.IsNullOrEmpty(Disk(3)) == false)
                                        {
                                            li = 3;
                                        }
                                        break;
                                    case "INV":
                                        if (string.IsNullOrEmpty(Disk(7)) == false)
                                        {
                                            li = 7;
                                        }
                                        else if (string.IsNullOrEmpty(Disk(6)) == false)
                                        {
                                            li = 6;
                                        }
                                        else if (string.IsNullOrEmpty(Disk(4)) == false)
                                        {
                                            li = 4;
                                        }
                                        break;
                                    case "RMS":
                                        if (string.IsNullOrEmpty(Disk(7)) == false)
                                        {
                                            li = 7;
                                        }
                                        else if (string.IsNullOrEmpty(Disk(4)) == false)
                                        {
                                            li = 4;
                                        }
                                        break;
                                    case "MPS":
                                        if (string.IsNullOrEmpty(Disk(7)) == false)
                                        {
                                            li = 7;
                                        }
                                        break;
                                }
                                break;
                        }
                        if (File.Exists(Disk((int)li) + datFileName + ".ZUR") == false)
                        {
                            li = 1;
                        }
                        // The warning text is prepared only when the caller passes noShow false,
                        // and _alreadyWarned limits that to the first such fallback per instance.
                        if (!noShow)
                        {
                            if (!_alreadyWarned)
                            {
                                _alreadyWarned = true;
                                StringBuilder msg = new StringBuilder();
                                msg.Append("Warning... The file " + datFileName + ".ZUR")
                                            .Append(" is not being opened from its normal directory of " + Disk(15) + Environment.NewLine)
                                            .Append("Currently opening from " + Disk((int)li) + Environment.NewLine)
                                            .Append("This software will still function but some codes/streets/sites may be out of date or missing." + Environment.NewLine)
                                            .Append("Additions or maintenance to tables/streets/sites will be lost when file is opened from its normal directory.");
                            }
                        }
                    }
                    break;
                #endregion
                #region case Fire Pre Plans
                case "FFCODES":
                case "FFCODESX":
                case "XTRNLIDS":
                    switch (useThisSystem)
                    {
                        case "CIV":
                        case "JMS":
                        case "REP":
                            if (string.IsNullOrEmpty(Disk(8)) == false)
                            {
                                li = 8;
                            }
                            else if (string.IsNullOrEmpty(Disk(4)) == false)
                            {
                                li = 4;
                            }
                            break;
                        case "QST":
                            if (FireSys && (string.IsNullOrEmpty(Disk(5)) == false))
                            {
                                li = 5;
                            }
                            else if (string.IsNullOrEmpty(Disk(4)) == false)
                            {
                                li = 4;
                            }
                            else if (string.IsNullOrEmpty(Disk(3)) == false)
                            {
                                li = 3;
                            }
                            else if (string.IsNullOrEmpty(Disk(5)) == false)
                            {
                                li = 5;
                            }
                            break;
                        case "MPS":
                            switch (CurrentSystem)
                            {
                                case ZalveroSystem.Mps:
                                    if (FireSys && (string.IsNullOrEmpty(Disk(7)) == false))
                                    {
                                        li = 7;
                                    }
                                    break;
                                case ZalveroSystem.Rms:
                                case ZalveroSystem.Qst:
                                case ZalveroSystem.Fms:
                                case ZalveroSystem.Ems:
                                    li = 4;
                                    break;
                                case ZalveroSystem.Inv:
                                    li = 6;
                                    break;
                                case ZalveroSystem.Jms:
                                case ZalveroSystem.Civil:
                                    li = 8;
                                    break;
                            }
                            break;
                        case "INV":
                            if (string.IsNullOrEmpty(Disk(6)) == false)
                            {
                                li = 6;
                            }
                            else
                            {
                                li = 4;
                            }
                            break;
                        case "AMS":
                            if (File.Exists(Disk(1) + "DISPATCH.ZUR"))
                            {
                                if (FireSys)
                                {
                                    li = 7;
                                }
                            }
                            else if (File.Exists(Disk(1) + "JAILCTRL.ZUR"))
                            {
                                if (string.IsNullOrEmpty(Disk(8)) == false)
                                {
                                    li = 8;
                                }
                                else if (string.IsNullOrEmpty(Disk(4)) == false)
                                {
                                    li = 4;
                                }
                            }
                            else if (File.Exists(Disk(1) + "ARREST.ZUR"))
                            {
                                if (string.IsNullOrEmpty(Disk(4)) == false)
                                {
                                    li = 4;
                                }
                            }
                            else if (File.Exists(Disk(1) + "CIVCTRL.ZUR"))
                            {
                                if (string.IsNullOrEmpty(Disk(8)) == false)
                                {
                                    li = 8;
                                }
                                else if (string.IsNullOrEmpty(Disk(4)) == false)
                                {
                                    li = 4;
                                }
                            }
                            else if (string.IsNullOrEmpty(Disk(17)) == false)
                            {
                                li = 17;
                            }
                            break;
                        case "EMS":
                            li = 17;
                            break;
                        case "FMS":
                            if ((CurrentSystem == ZalveroSystem.Mps) && (string.IsNullOrEmpty(Disk(7)) == false))
                            {
                                li = 7;
                            }
                            break;

                        default:
                            if (useThisSystem == "RMS")
                            {
                                if (string.IsNullOrEmpty(Disk(4)) == false)
                                {
                                    li = 4;
                                }
                            }
                            break;
                    }
                    break;
                #endregion
                #region case Civil files(files that both RMS and CIV use...)
                case "CIVCUST":
                case "CIVCOM":
                case "CIVCHECK":
                case "CIVCTRL":
                case "CIVLTR":
                case "CIVTEMPL":
                case "COMRATE":
                case "CUSTCOM":
                case "DEFEND":
                case "MISCFEE":
                case "XTRASERV":
                case "TRAVELTB":
                case "CIVCONT":
                    switch (useThisSystem)
                    {
                        case "MPS":
                        case "INV":
                            li = 20;
                            break;
                        case "RMS":
                        case "JMS":
                            li = 17;
                            break;
                    }
                    break;
                #endregion
                #region case Image Files
                case "IMAGES":
                case "IMAGEEXT":
                    li = 3;
                    switch (useThisSystem)
                    {
                        case "INV":
                            li = 1;
                            break;
                        case "SITES":
                            if ((CurrentSystem != ZalveroSystem.Fms) && (string.IsNullOrEmpty(Disk(7)) == false))
                            {
                                li = 7;
                            }
                            break;
                    }
                    break;
                #endregion
                #region case SECURITY and MAIL and MAILCODE and Usr2Grp
                case "SECURITY":
                case "MAIL":
                case "MAILCODE":
                case "USR2GRP":
                    if (datFileName.Substring(0, 4) == "MAIL" && useThisSystem == "INV")
                    {
                        li = 4;
                    }
                    else if ((CurrentSystem == ZalveroSystem.Mps) && (useThisSystem == "FMS"))
                    {
                        if (File.Exists(Disk(7) + datFileName + ".ZUR"))
                        {
                            li = 7;
                        }
                    }
                    else if ((CurrentSystem == ZalveroSystem.Fms) && (useThisSystem == "MPS"))
                    {
                        if (File.Exists(Disk(7) + datFileName + ".ZUR"))
                        {
                            li = 7;
                        }
                    }
                    else
                    {
                        switch (useThisSystem)
                        {
                            case "CIV":
                            case "REP":
                            case "JMS":
                                if (string.IsNullOrEmpty(Disk(4)) == false)
                                {
                                    li = 4;
                                }
                                else if (string.IsNullOrEmpty(Disk(8)) == false)
                                {
                                    li = 8;
                                }
                                break;
                            case "QST":
                                if (FireSys && (string.IsNullOrEmpty(Disk(5)) == false))
                                {
                                    li = 5;
                                }
                                else if (string.IsNullOrEmpty(Disk(3)) == false)
                                {
                                    li = 3;
                                }
                                else if (string.IsNullOrEmpty(Disk(4)) == false)
                                {
                                    li = 4;
                                }
                                else if (string.IsNullOrEmpty(Disk(5)) == false)
                                {
                                    li = 5;
                                }
                                break;
                            case "MPS":
                                if (FireSys)
                                {
                                    if (FmsInstalled && (string.IsNullOrEmpty(Disk(7)) == false))
                                    {
                                        li = 7;
                                    }
                                    else
                                    {
                                        li = 1;
                                    }
                                }
                                else if (string.IsNullOrEmpty(Disk(4)) == false)
                                {
                                    li = 4;
                                }
                                break;
                            case "AMS":
                                if (File.Exists(Disk(1) + "DISPATCH.ZUR"))
                                {
                                    if (FireSys)
                                    {
                                        li = 7;
                                    }
                                    else if (string.IsNullOrEmpty(Disk(4)) == false)
                                    {
                                        li = 4;
                                    }
                                }
                                else if (File.Exists(Disk(1) + "JAILCTRL.ZUR"))
                                {
                                    if (string.IsNullOrEmpty(Disk(4)) == false)
                                    {
                                        li = 4;
                                    }
                                }
                                else if (File.Exists(Disk(1) + "CIVCTRL.ZUR"))
                                {
                                    if (string.IsNullOrEmpty(Disk(4)) == false)
                                    {
                                        li = 4;
                                    }
                                }
                                else if (string.IsNullOrEmpty(Disk(18)) == false)
                                {
                                    li = 18;
                                }
                                break;
                            case "CT":
                                li = 3;
                                break;
                            case "EMS":
                                switch(CurrentSystem)
                                {
                                    case ZalveroSystem.Ems:
                                        li = 18;
                                        break;
                                    case ZalveroSystem.Mps:
                                    case ZalveroSystem.Fms:
                                        if (File.Exists(Disk(22) + "DISK.DAT"))
                                        {
                                            ccsddisk = new ArrayList();
                                            // The secondary DISK.DAT needs at least 18 lines,
                                            // because index 17 is read without a count check and
                                            // ArrayList's indexer throws
                                            // ArgumentOutOfRangeException otherwise.
                                            LoadDiskDat(Disk(22) + "DISK.DAT", ref ccsddisk);
                                            if (passBackDiskItem)
                                            {
                                                // With passBackDiskItem, the caller gets "1" back,
                                                // not a line from the secondary file.
                                                li = 1;
                                            }
                                            else
                                            {
                                                polebuff = string.Empty;
                                                using (FileHelper hlpr = new FileHelper())
                                                {
                                                    // The secondary line goes through FixPath and then
                                                    // GetUNCPath before the name and .ZUR are appended.
                                                    polebuff = hlpr.FixPath((string)ccsddisk[17]);
                                                    path = hlpr.GetUNCPath(polebuff) + datFileName + ".ZUR";
                                                }
                                                return path;
                                            }
                                        }
                                        break;
                                }
                                break;
                        }
                    }
                    break;
                #endregion
                #region case newest NRC/NROM/PCR
                case "N5_1A":
                case "N5_1B":
                case "N5_1C":
                case "N5_2":
                case "N5_3":
                case "N5_4":
                case "N5_5A":
                case "N5_5B":
                case "N5_6":
                case "N5_7A":
                case "N5_7B":
                case "N5_7C":
                case "N5_8":
                case "N5_9":
                case "N5_10":
                case "N5_11A":
                case "N5_11B":
                case "N5_MC":
                case "N5_1A_T":
                case "N5_1B_T":
                case "N5_1C_T":
                case "N5_2_T":
                case "N5_3_T":
                case "N5_7A_T":
                case "N5_7B_T":
                case "N5_MST_T":
                case "STUDY":
                case "STUDYOPT":
                case "STUDYINC":
                case "N5_MA":
                case "N5_EXPRT":
                case "PSTRUCTR":
                case "N5_PT":
                case "PEVACS":
                case "PHAZARDS":
                case "PLETTER":
                case "FCTRL":
                case "OCCUPANT":
                case "COMPLEX":
                case "STRUCTUR":
                case "CIVILIAN":
                case "FIGHTER":
                case "INVOLVED":
                case "HAZIN":
                case "CHEM":
                case "TRANSIT":
                case "STATESUP":
                case "EP":
                case "EQUIP":
                case "PNARR":
                case "VENDOR":
                case "VENDOREM":
                case "VENDORLC":
                case "FEEPOLICY":
                case "FIRELINK":
                case "REGULATN":
                case "REGUIMGS":
                case "VIOCTRL":
                case "VIOCODE":
                case "VIOACT":
                case "CMPLAINT":
                case "INSPCTRL":
                case "INSPRECM":
                case "INSPTYPE":
                case "CMPLTYPE":
                case "VIOTYPE":
                case "FEQCNTRL":
                case "FEQCODES":
                case "FEQINSP":
                case "FEQRPAIR":
                case "FEQTEST":
                    switch (useThisSystem)
                    {
                        case "FMS":
                            if (CurrentSystem == ZalveroSystem.Fms)
                            {
                                li = 1;
                            }
                            else if (string.IsNullOrEmpty(Disk(7)) == false)
                            {
                                li = 7;
                            }
                            else
                            {
                                li = 1;
                            }
                            break;
                        case "QST":
                            li = 5;
                            break;
                        default:
                            li = 7;
                            break;
                    }
                    break;
                #endregion
                #region case Gembox newest case PCR
                case "PCRASSMT":
                case "PCRCTRL":
                case "PCREMT":
                case "PCRINSUR":
                case "PCRMED":
                case "PCRMEDAD":
                case "PCRMEDDV":
                case "PCRPROCD":
                case "PCRVITAL":
                case "PCRNARR":
                case "NEMTABLE":
                case "PCRVL":
                case "PATIENT":
                case "PATIENTD":
                case "PATIENTI":
                case "PATIENTM":
                case "PATIENTN":
                case "PATIENTU":
                case "PATIENTV":
                case "FIPS":
                case "PCRIMMUN":
                case "DEMCTRL":
                case "DEMEMT":
                case "DEMINSUR":
                case "DEMMED":
                case "DEMMEDDV":
                case "DEMPROCD":
                case "DEMDEST":
                case "DEMVL":
                case "DEMAREA":
                case "DEMPROT":
                case "EFMODULE":
                case "EFCTRL":
                case "EFSNAP":
                case "EFSTATUS":
                case "DEMUNIT":
                case "DEMUNITL":
                case "DEMUNITU":
                case "PCRRI":
                case "PCRNJ":
                    switch (useThisSystem)
                    {
                        case "EMS":
                            currentSystem = CurrentSystem;
                            if ((currentSystem == ZalveroSystem.Mps) || (currentSystem == ZalveroSystem.Fms))
                            {
                                li = 21;
                            }
                            else
                            {
                                li = 1;
                            }
                            break;
                        case "MPS":
                        case "FMS":
                            li = 21;
                            break;
                        default:
                            li = 1;
                            break;
                    }
                    break;
                #endregion
                #region NetOne/NetMobile
                case "MAPDATA":
                case "MAPSET":
                case "GEOTRANS":
                    switch (useThisSystem)
                    {
                        case "RMS":
                            li = 24;
                            break;
                        case "MPS":
                            li = 25;
                            break;
                        case "FMS":
                            li = 26;
                            break;
                    }
                    break;
                #endregion
                #region case QST
                //QST & CT Specific files
                case "CALEND":
                case "COMPANY":
                case "CONTACTS":
                case "DIRECT":
                case "HEADER":
                case "LABELDB":
                case "LISTKEY":
                case "NOTES":
                case "QSTABLES":
                case "REMIND":
                case "TODOPAD":
                    switch (useThisSystem)
                    {
                        case "QST":
                            li = 1;
                            break;
                        case "CT":
                            li = 3;
                            break;
                        case "MPS":
                        case "RMS":
                        case "FMS":
                        case "AMS":
                        case "CIV":
                        case "JMS":
                        case "EMS":
                            li = 6;
                            break;
                        case "REP":
                            if (string.IsNullOrEmpty(Disk(6)) == false)
                            {
                                li = 6;
                            }
                            else
                            {
                                li = 1;
                            }
                            break;
                        default:
                            li = 0;
                            break;
                    }
                    break;
                #endregion
                #region case CallBack

                case "CALL":
                case "CODE":
                case "COMLST":
                case "COMLSTID":
                case "COMMENT":
                case "CTCUST":
                case "EMPLOYEE":
                case "INBOXTSK":
                case "ISSUE":
                case "ISSUELST":
                case "KBITEM":
                case "KEYWORD":
                case "KEYWDLST":
                case "USERPREF":
                case "VERLST":
                case "CDRQST":
                case "MAGROUPS":
                case "MAAGENCY":
                case "CTSECURITY":
                case "ATTACH":
                case "CTSETTINGS":
                case "NFREQ":
                case "REQINFO":

                    if (useThisSystem == "CT")
                    {
                        switch (datFileName)
                        {
                            case "CTSECURITY":
                                datFileName = "SECURITY";
                                break;
                            case "CTSETTINGS":
                                datFileName = "SETTINGS";
                                break;
                        }
                        li = 1;
                    }
                    else
                    {
                        li = 0;
                    }
                    break;
                case "SERIAL":
                    if (useThisSystem == "CT")
                    {
                        li = 5;
                    }
                    else
                    {
                        li = 0;
                    }
                    break;
                #endregion
                #region Custom Files
                case "CUSTMCTL":
                case "CUSTMDAT":
                case "CUSTMFRM":
                case "CUSTMHLP":
                case "CONTINFO":
                case "CONTINFT":
                    // EMS uses 21 under Mps or Fms, else 1. FMS uses 1 when Fms is current, else 7
                    // when filled. Other codes are set to 1.
                    switch (useThisSystem)
                    {
                        case "EMS":
                            if ((CurrentSystem == ZalveroSystem.Mps) || (CurrentSystem == ZalveroSystem.Fms))
                            {
                                li = 21;
                            }
                            else
                            {
                                li = 1;
                            }
                            break;
                        case "FMS":
                            if (CurrentSystem == ZalveroSystem.Fms)
                            {
                                li = 1;
                            }
                            else if (string.IsNullOrEmpty(Disk(7)) == false)
                            {
                                li = 7;
                            }
                            break;
                        default:
                            li = 1;
                            break;
                    }
                    break;
                #endregion
                #region Moving Info
                case "MOVEINFO":
                    if (CurrentSystem == ZalveroSystem.Fms)
                    {
                        li = 4;
                    }
                    else
                    {
                        li = 1;
                    }
                    break;
                #endregion
                #region Mail Files
                case "ADDRESSURL":
                case "CONTACT":
                case "CONTACTADDRESS":
                case "MAILBOX":
                case "MAILBOXADDRESSURL":
                case "MAILGROUP":
                case "MAILGROUPLIST":
                case "MBFOLDER":
                case "MBFOLDERMASTER":
                case "MBMESSAGE":
                case "MBMESSAGEACTION":
                case "MBMESSAGEMBFOLDER":
                case "MESSAGE":
                case "MESSAGEACTION":
                case "MESSAGEADDRESSEE":
                case "ORGANIZATION":
                case "SEARCHADDRESSLINK":
                case "SEARCHMESSAGELINK":
                case "SEARCHMSGACTIONLINK":
                case "TL_ADDRESSEETYPE":
                case "TL_ADDRESSTYPE":
                case "TL_BODYFORMATTYPE":
                case "TL_DELIVERYTYPE":
                case "TL_FOLDERTYPE":
                case "TL_MBMSGACTIONTYPE":
                case "TL_MESSAGETYPE":
                case "TL_MSGACTIONTYPE":
                case "TL_PRIORITYTYPE":
                case "TL_ROUTINGTYPE":
                case "TL_STATUS":
                case "USER":
                case "USERMAILBOX":
                    if (useThisSystem == "CT" && datFileName == "CONTACT")
                        li = 1;
                    else
                    {
                        li = 15;
                        datFileName = "PSQL\\Mail\\" + datFileName;
                    }
                    break;
                    #endregion
                #region default
                // Unlisted names keep li = 1.
                default:
                    break;
                #endregion
            }
            if (datFileName.StartsWith("PSQL\\Mail\\")) li = 15;
            // With passBackDiskItem, the line number is returned as text, for example "15" for a
            // shared table. The renamed datFileName and the directory are discarded.
            if (passBackDiskItem)
                return li.ToString();

            using (FileHelper hlpr = new FileHelper())
            {
                // The name and .ZUR are appended directly to GetUNCPath's result, with no
                // separator inserted. For li 0 the directory part comes from an empty string.
                polebuff = hlpr.GetUNCPath(Disk(li)) + datFileName + ".ZUR";
            }

            return polebuff;
        }

        /// <summary>
        /// Used by other classes to save AControlString changes when modifications are made
        /// </summary>
        [ComVisible(false)]
        public void SaveAControlFile()
        {
            // Nothing is written when the buffer is empty or only whitespace. The target is the
            // path resolved by the most recent OpenAControlFile call, which every AControl read
            // repeats.
            if (string.IsNullOrEmpty(_acontrolString.tRecBuffer.Trim()))
                return;

            using (FileHelper helper = new FileHelper())
            {
                // The whole record buffer is handed to OverwriteFile in one call.
                helper.OverwriteFile(_acontrolFilename, _acontrolString.tRecBuffer);
            }
        }

        /// <summary>
        /// Used by other classes to save CDepartString changes when modifications are made
        /// </summary>
        [ComVisible(false)]
        public void SaveCDepartFile()
        {
            // Same guard and target rule as SaveAControlFile; the path is the one resolved by the
            // last CDepart open.
            if (string.IsNullOrEmpty(_cdepartString.tRecBuffer.Trim()))
                return;

            using (FileHelper helper = new FileHelper())
            {
                helper.OverwriteFile(_cdepartFilename, _cdepartString.tRecBuffer);
            }
        }

        /// <summary>
        /// Used by other classes to save CompanyString changes when modifications are made
        /// </summary>
        [ComVisible(false)]
        public void SaveCompany()
        {
            if (string.IsNullOrEmpty(_companyString.tRecBuffer.Trim()))
                return;

            using (FileHelper helper = new FileHelper())
            {
                helper.OverwriteFile(_companyFilename, _companyString.tRecBuffer);
            }
        }

        /// <summary>
        /// Used by other classes to save DepartString changes when modifications are made
        /// </summary>
        [ComVisible(false)]
        public void SaveDepartFile()
        {
            // Same guard; the DEPART path is whichever line FullDB chose at the last Depart read.
            if (string.IsNullOrEmpty(_departString.tRecBuffer.Trim()))
                return;

            using (FileHelper helper = new FileHelper())
            {
                helper.OverwriteFile(_departFilename, _departString.tRecBuffer);
            }
        }

        /// <summary>
        /// Used by other classes to save EDepartString changes when modifications are made
        /// </summary>
        [ComVisible(false)]
        public void SaveEDepartFile()
        {
            if (string.IsNullOrEmpty(_edepartString.tRecBuffer.Trim()))
                return;

            using (FileHelper helper = new FileHelper())
            {
                helper.OverwriteFile(_edepartFilename, _edepartString.tRecBuffer);
            }
        }

        /// <summary>
        /// Used by other classes to save FDepartString changes when modifications are made
        /// </summary>
        [ComVisible(false)]
        public void SaveFDepartFile()
        {
            if (string.IsNullOrEmpty(_fdepartString.tRecBuffer.Trim()))
                return;

            using (FileHelper helper = new FileHelper())
            {
                helper.OverwriteFile(_fdepartFilename, _fdepartString.tRecBuffer);
            }
        }

        /// <summary>
        /// Used by other classes to save IDepartString changes when modifications are made
        /// </summary>
        [ComVisible(false)]
        public void SaveIDepartFile()
        {
            if (string.IsNullOrEmpty(_idepartString.tRecBuffer.Trim()))
                return;

            using (FileHelper helper = new FileHelper())
            {
                helper.OverwriteFile(_idepartFilename, _idepartString.tRecBuffer);
            }
        }

        /// <summary>
        /// Used by other classes to save JDepart changes when modifications are made
        /// </summary>
        [ComVisible(false)]
        public void SaveJDepartFile()
        {
            if (string.IsNullOrEmpty(_jdepartString.tRecBuffer.Trim()))
                return;

            using (FileHelper helper = new FileHelper())
            {
                helper.OverwriteFile(_jdepartFilename, _jdepartString.tRecBuffer);
            }
        }

        /// <summary>
        /// Used by other classes to save RdepartString changes when modifications are made
        /// </summary>
        [ComVisible(false)]
        public void SaveRDepartFile()
        {
            if (string.IsNullOrEmpty(_rdepartString.tRecBuffer.Trim()))
                return;

            using (FileHelper helper = new FileHelper())
            {
                helper.OverwriteFile(_rdepartFilename, _rdepartString.tRecBuffer);
            }
        }

        /// <summary>
        /// Returns the AgencyCode associated with the current system
        /// </summary>
        [ComVisible(false)]
        public string GetDepartmentAgency()
        {
            // Reads the agency field from the record that matches the current system. Troop comes
            // from Depart for RMS and MPS, CDepart for Civil, JDepart for JMS and IDepart for INV.
            // FMS reads RespJur from FDepart, and EMS and AMS read AgencyCode. Qst, Rep and other
            // systems return an empty string.
            string temp = string.Empty;

            switch (_currentSystemValue)
            {
                case ZalveroSystem.Rms:
                    temp = Depart.Troop;
                    break;
                case ZalveroSystem.Fms:
                    temp = FDepart.RespJur;
                    break;
                case ZalveroSystem.Civil:
                    temp = CDepart.Troop;
                    break;
                case ZalveroSystem.Jms:
                    temp = JDepart.Troop;
                    break;
                case ZalveroSystem.Mps:
                    temp = Depart.Troop;
                    break;
                case ZalveroSystem.Ems:
                    temp = EDepart.AgencyCode;
                    break;
                case ZalveroSystem.Ams:
                    temp = AControl.AgencyCode;
                    break;
                case ZalveroSystem.Inv:
                    temp = IDepart.Troop;
                    break;
            }
            // Each property read above reopens its record file before the field is taken; the
            // result is trimmed.
            return temp.Trim();
        }

        /// <summary>
        /// Returns the Barracks associated with the current system
        /// </summary>
        [ComVisible(false)]
        public string GetDepartmentBarracks()
        {
            String temp = string.Empty;
            // Barracks are reported only for state police sites, a flag taken from Depart at the
            // end of Initialize. Other sites get an empty string without any record being read.
            if (!_statePolice)
            {
                return temp;
            }
            switch (_currentSystemValue)
            {
                // FMS, EMS and AMS have no barracks source and return an empty string, as do Qst
                // and Rep, which match no case.
                case ZalveroSystem.Fms:
                case ZalveroSystem.Ems:
                case ZalveroSystem.Ams:
                    temp = string.Empty;
                    break;
                case ZalveroSystem.Rms:
                    temp = Depart.Barracks;
                    break;
                case ZalveroSystem.Civil:
                    temp = CDepart.Barracks;
                    break;
                case ZalveroSystem.Jms:
                    temp = JDepart.Barracks;
                    break;
                case ZalveroSystem.Mps:
                    temp = Depart.Barracks;
                    break;
                case ZalveroSystem.Inv:
                    temp = IDepart.Barracks;
                    break;
            }
            return temp.Trim();
        }

        /// <summary>
        /// Returns the Phone associated with the current system
        /// </summary>
        [ComVisible(false)]
        public string GetDepartmentPhone()
        {
            string temp = string.Empty;
            // EMS and AMS return the fixed text "Phone # N/A". INV shares the Depart record with
            // RMS and MPS here, while GetDepartmentAgency reads IDepart for INV. The value is
            // returned untrimmed.
            switch (_currentSystemValue)
            {
                case ZalveroSystem.Rms:
                case ZalveroSystem.Mps:
                case ZalveroSystem.Inv:
                    temp = Depart.Phone;
                    break;
                case ZalveroSystem.Ems:
                case ZalveroSystem.Ams:
                    temp = "Phone # N/A";
                    break;
                case ZalveroSystem.Qst:
                    temp = Company.Phone;
                    break;
                case ZalveroSystem.Civil:
                    temp = CDepart.Phone;
                    break;
                case ZalveroSystem.Fms:
                    temp = FDepart.Phone;
                    break;
                case ZalveroSystem.Jms:
                    temp = JDepart.Phone;
                    break;
                case ZalveroSystem.Rep:
                    temp = RDepart.Phone;
                    break;
            }
            return temp;
        }

        /// <summary>
        /// Returns the State associated with the current system
        /// </summary>
        [ComVisible(false)]
        public string GetDepartmentState()
        {
            String temp = string.Empty;

            // Uses the same record choice as the phone lookup, except that AMS reads DeptState
            // from AControl and EMS reads AgencyState from EDepart. Systems without a case return
            // an empty string, and the value is not trimmed.
            switch (_currentSystemValue)
            {
                case ZalveroSystem.Rms:
                case ZalveroSystem.Mps:
                case ZalveroSystem.Inv:
                    temp = Depart.State;
                    break;
                case ZalveroSystem.Ams:
                    temp = AControl.DeptState;
                    break;
                case ZalveroSystem.Qst:
                    temp = Company.State;
                    break;
                case ZalveroSystem.Civil:
                    temp = CDepart.State;
                    break;
                case ZalveroSystem.Fms:
                    temp = FDepart.State;
                    break;
                case ZalveroSystem.Jms:
                    temp = JDepart.State;
                    break;
                case ZalveroSystem.Rep:
                    temp = RDepart.State;
                    break;
                case ZalveroSystem.Ems:
                    temp = EDepart.AgencyState;
                    break;
            }
            return temp;
        }

        /// <summary>
        /// Returns multi-agency boolean setting of current system
        /// </summary>
        [ComVisible(false)]
        public bool MultiAgencyIsActivated()
        {
            return MultiAgencyIsActivated("");
        }

        /// <summary>
        /// Returns multi-agency boolean of specified system
        /// </summary>
        [ComVisible(false)]
        public bool MultiAgencyIsActivated(string system)
        {
            // An empty code is replaced by the current system's Abbreviation attribute, a
            // different attribute field from the SystemAbbreviation that FullDB uses. The switch
            // needs upper-case codes such as "RMS".
            bool multiActivated = false;
            if (string.IsNullOrEmpty(system))
            {
                system = EnumExtensions.GetAttribute<ZalveroSystem>(PerformEnumerationAttributeField.Abbreviation, _currentSystemValue);
            }
            switch (system) 
            {
                case "RMS":
                    multiActivated = ((Depart.CentralDispDBYN == "Y") || (Depart.CentralPoliceDBYN == "Y"));
                    break;
                case "FMS":
                    multiActivated = FDepart.CentralFireDBYN == "Y";
                    break;
                case "CIV":
                    multiActivated = CDepart.CentralCivilDBYN == "Y";
                    break;
                case "JMS":
                    multiActivated = JDepart.CentralIntakeDBYN == "Y";
                    break;
                case "MPS":
                    // MPS sites that dispatch fire (DispatchFireYN "O") count a central dispatch
                    // or fire database; other MPS sites count central dispatch or police. Each
                    // Depart read reopens DEPART.
                    if (Depart.DispatchFireYN == "O")
                    {
                        multiActivated = (Depart.CentralDispDBYN == "Y") || (Depart.CentralFireDBYN == "Y");
                    }
                    else
                    {
                        multiActivated = (Depart.CentralDispDBYN == "Y") || (Depart.CentralPoliceDBYN == "Y");
                    }
                    break;
                case "EMS":
                    multiActivated = EDepart.MultiAgencyYN == "Y";
                    break;
                case "AMS":
                    multiActivated = AControl.SharedAssignments == "Y";
                    break;
                case "INV":
                    multiActivated = IDepart.CentralInvestDBYN == "Y";
                    break;
                default:
                    // Unknown codes, including lower-case ones, report false.
                    multiActivated = false;
                    break;
            }
            return multiActivated;
        }

        /// <summary>
        /// Compares 2 directories to see if they are the same
        /// </summary>
        [ComVisible(true)]
        public bool PathsAreEquivalent(string path1, string path2)
        {
            using (FileHelper helper = new FileHelper())
            {
                // Both paths are upper-cased before and after GetUNCPath, so the comparison
                // ignores letter case. A null argument throws NullReferenceException at ToUpper.
                return helper.GetUNCPath(path1.ToUpper()).ToUpper() == helper.GetUNCPath(path2.ToUpper()).ToUpper();
            }
        }

        /// <summary>
        /// Reads the file line by line and appends each line, converted with GetUNCPath, to the
        /// given list in file order. FileShare.ReadWrite lets the file be read while another
        /// process has it open for writing. FileMode.Open throws if the file is missing.
        /// </summary>
        private void LoadDiskDat(string fileName, ref ArrayList _diskArray)
        {
            using (FileStream tFs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                using (StreamReader tSr = new StreamReader(tFs))
                {
                    string buffer;

                    using (FileHelper _fileHelper = new FileHelper())
                    {
                        while ((buffer = tSr.ReadLine()) != null)
                        {
                            _diskArray.Add(_fileHelper.GetUNCPath(buffer));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the cached SystemInformation for a system, creating it on first request with
        /// this instance as its owner. Anything outside the eleven handled systems, NoSystem
        /// included, throws.
        /// </summary>
        private SystemInformation SystemInfo(ZalveroSystem item)
        {
            switch (item)
            {
                case ZalveroSystem.Common:
                    if (_cmnInfo == null)
                    {
                        _cmnInfo = new SystemInformation(ZalveroSystem.Common, this);
                    }
                    return _cmnInfo;
                case ZalveroSystem.Rms:
                    if (_rmsInfo == null)
                    {
                        _rmsInfo = new SystemInformation(ZalveroSystem.Rms, this);
                    }
                    return _rmsInfo;
                case ZalveroSystem.Mps:
                    if (_mpsInfo == null)
                    {
                        _mpsInfo = new SystemInformation(ZalveroSystem.Mps, this);
                    }
                    return _mpsInfo;
                case ZalveroSystem.Qst:
                    if (_qstInfo == null)
                    {
                        _qstInfo = new SystemInformation(ZalveroSystem.Qst, this);
                    }
                    return _qstInfo;
                case ZalveroSystem.Fms:
                    if (_fmsInfo == null)
                    {
                        _fmsInfo = new SystemInformation(ZalveroSystem.Fms, this);
                    }
                    return _fmsInfo;
                case ZalveroSystem.Inv:
                    if (_invInfo == null)
                    {
                        _invInfo = new SystemInformation(ZalveroSystem.Inv, this);
                    }
                    return _invInfo;
                case ZalveroSystem.Ems:
                    if (_emsInfo == null)
                    {
                        _emsInfo = new SystemInformation(ZalveroSystem.Ems, this);
                    }
                    return _emsInfo;
                case ZalveroSystem.Ams:
                    if (_amsInfo == null)
                    {
                        _amsInfo = new SystemInformation(ZalveroSystem.Ams, this);
                    }
                    return _amsInfo;
                case ZalveroSystem.Jms:
                    if (_jmsInfo == null)
                    {
                        _jmsInfo = new SystemInformation(ZalveroSystem.Jms, this);
                    }
                    return _jmsInfo;
                case ZalveroSystem.Civil:
                    if (_civInfo == null)
                    {
                        _civInfo = new SystemInformation(ZalveroSystem.Civil, this);
                    }
                    return _civInfo;
                case ZalveroSystem.Rep:
                    if (_repInfo == null)
                    {
                        _repInfo = new SystemInformation(ZalveroSystem.Rep, this);
                    }
                    return _repInfo;
                default:
                    throw new Exception("Invalid system specified");
            }
        }

        /// <summary>
        /// Checks the control files in a fixed order and returns the first match, so a directory
        /// holding both jailctrl and arrest files is taken as Jms. Returns NoSystem when none
        /// exists. File names are appended to the path without a separator.
        /// </summary>
        private ZalveroSystem GetZalveroSystem(string path)
        {
            ZalveroSystem tempSystem = ZalveroSystem.NoSystem;

            if (File.Exists(path + "jailctrl.ZUR"))
            {
                tempSystem = ZalveroSystem.Jms;
            }
            else if (File.Exists(path + "arrest.ZUR"))
            {
                tempSystem = ZalveroSystem.Rms;
            }
            else if (File.Exists(path + "dispatch.ZUR"))
            {
                tempSystem = ZalveroSystem.Mps;
            }
            else if (File.Exists(path + "fctrl.ZUR"))
            {
                tempSystem = ZalveroSystem.Fms;
            }
            else if (File.Exists(path + "invctrl.ZUR"))
            {
                tempSystem = ZalveroSystem.Inv;
            }
            else if (File.Exists(path + "qstables.ZUR"))
            {
                tempSystem = ZalveroSystem.Qst;
            }
            else if (File.Exists(path + "civctrl.ZUR"))
            {
                tempSystem = ZalveroSystem.Civil;
            }
            else if (File.Exists(path + "rdepart.ZUR"))
            {
                tempSystem = ZalveroSystem.Rep;
            }
            else if (File.Exists(path + "pcrctrl.ZUR"))
            {
                tempSystem = ZalveroSystem.Ems;
            }
            else if (File.Exists(path + "paylog.ZUR"))
            {
                tempSystem = ZalveroSystem.Ams;
            }
            return tempSystem;
        }

        /// <summary>
        /// Resolves the path, creates the record object on first use, and loads the file text into
        /// tRecBuffer when the file exists. A missing file leaves the previous buffer in place, and
        /// any exception from ReadFile is caught and ignored, leaving the buffer as it was.
        /// </summary>
        private void OpenAControlFile()
        {
            _acontrolFilename = FullDB("ACONTROL");
            if (_acontrolString == null)
            {
                _acontrolString = new AControlString();
            }
            if (File.Exists(_acontrolFilename))
            {
                using (FileHelper helper = new FileHelper())
                {
                    try { _acontrolString.tRecBuffer = helper.ReadFile(_acontrolFilename); }
                    catch { }
                }
            }
        }

        private void OpenCDepartFile()
        {
            _cdepartFilename = FullDB("CDEPART");
            if (_cdepartString == null)
            {
                _cdepartString = new CDepartString();
            }
            if (File.Exists(_cdepartFilename))
            {
                using (FileHelper helper = new FileHelper())
                {
                    try { _cdepartString.tRecBuffer = helper.ReadFile(_cdepartFilename); }
                    catch { }
                }
            }
        }

        /// <summary>
        /// Same pattern, for COMPANY, whose line depends on the system code.
        /// </summary>
        private void OpenCompanyFile()
        {
            _companyFilename = FullDB("COMPANY");
            if (_companyString == null)
            {
                _companyString = new CompanyString();
            }
            if (File.Exists(_companyFilename))
            {
                using (FileHelper helper = new FileHelper())
                {
                    try { _companyString.tRecBuffer = helper.ReadFile(_companyFilename); }
                    catch { }
                }
            }
        }

        /// <summary>
        /// Same pattern, for DEPART. Its line depends on MpsInstalled, so the result can change
        /// once Initialize has set the flags.
        /// </summary>
        private void OpenDepartFile()
        {
            _departFilename = FullDB("DEPART");
            if (_departString == null)
            {
                _departString = new DepartString();
            }
            if (File.Exists(_departFilename))
            {
                using (FileHelper helper = new FileHelper())
                {
                    try { _departString.tRecBuffer = helper.ReadFile(_departFilename); }
                    catch { }
                }
            }
        }

        private void OpenEDepartFile()
        {
            _edepartFilename = FullDB("EDEPART");
            if (_edepartString == null)
            {
                _edepartString = new EDepartString();
            }
            if (File.Exists(_edepartFilename))
            {
                using (FileHelper helper = new FileHelper())
                {
                    try { _edepartString.tRecBuffer = helper.ReadFile(_edepartFilename); }
                    catch { }
                }
            }
        }

        private void OpenFDepartFile()
        {
            _fdepartFilename = FullDB("FDEPART");
            if (_fdepartString == null)
            {
                _fdepartString = new FDepartString();
            }
            if (File.Exists(_fdepartFilename))
            {
                using (FileHelper helper = new FileHelper())
                {
                    try { _fdepartString.tRecBuffer = helper.ReadFile(_fdepartFilename); }
                    catch { }
                }
            }
        }

        private void OpenIDepartFile()
        {
            _idepartFilename = FullDB("IDEPART");
            if (_idepartString == null)
            {
                _idepartString = new IDepartString();
            }
            if (File.Exists(_idepartFilename))
            {
                using (FileHelper helper = new FileHelper())
                {
                    try { _idepartString.tRecBuffer = helper.ReadFile(_idepartFilename); }
                    catch { }
                }
            }
        }

        private void OpenJDepartFile()
        {
            _jdepartFilename = FullDB("JDEPART");
            if (_jdepartString == null)
            {
                _jdepartString = new JDepartString();
            }
            if (File.Exists(_jdepartFilename))
            {
                using (FileHelper helper = new FileHelper())
                {
                    try { _jdepartString.tRecBuffer = helper.ReadFile(_jdepartFilename); }
                    catch { }
                }
            }
        }

        private void OpenRDepartFile()
        {
            _rdepartFilename = FullDB("RDEPART");
            if (_rdepartString == null)
            {
                _rdepartString = new RdepartString();
            }
            if (File.Exists(_rdepartFilename))
            {
                using (FileHelper helper = new FileHelper())
                {
                    try { _rdepartString.tRecBuffer = helper.ReadFile(_rdepartFilename); }
                    catch { }
                }
            }
        }

        public string GetVersionNumber()
        {
            string versionNumber = "UNKNOWN";
            using (FileHelper _fileHelper = new FileHelper())
            {
                try
                {
                    using (AssemblyInfo ainfo = new AssemblyInfo(System.Reflection.Assembly.LoadFile(System.IO.Path.Combine(this.Disk(16), "DotNet\\CcwAssemblies\\QuaveVik.Zalvero.Common.QuasaLin.dll\\QuaveVik.Zalvero.Common.QuasaLin.dll"))))
                    {
                        versionNumber = ainfo.FileVersion;
                    }
                }
                catch { }
            }
            // "UNKNOWN" marks that no version was read, so the literal default is used.
            if (versionNumber == "UNKNOWN")
            {
                versionNumber = "6.10.1";
            }
            return versionNumber;
        }
    }
}
