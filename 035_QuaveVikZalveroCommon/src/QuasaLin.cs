/*
 * Works out where each data file lives for the running system, using the lines of a DISK.DAT file
 * found under a starting path, and keeps the department settings records read from those places.
 * Initialize reads DISK.DAT into a list and detects the running system from which control file
 * sits in the directory on its first line. It then loads every department record through FullDB,
 * publishes three environment variables, and sets the optional-system and central-database flags.
 * FullDB turns an uppercased file name and a target system into a DISK.DAT line number and returns
 * that line's directory plus the name with .ZUR. The record properties reread their file on each
 * access, and the Save methods write the cached buffers back to the paths recorded by the latest
 * read.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common.Objects;
using System.Text;


namespace QuaveVik.Zalvero.Common
{
	/// <summary>
	/// Holds the loaded DISK.DAT lines and the department records. Every path lookup below reads
	/// _diskValue, so Initialize must run before any of them; both constructors call it for that
	/// reason.
	/// </summary>
	[Serializable()]
	public class QuasaLin
	{
		// load the DISK.DAT file and make the necessary paths UNC
		#region Private Fields
		private SystemInformation _cmnInfo;
		/// <summary>
		/// With _cmnInfo above, one SystemInformation per system, each null until SystemInfo is
		/// first asked for that system and then reused for the life of this instance.
		/// </summary>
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
		
		private string _loggedInIDValue = string.Empty;
		/// <summary>
		/// Written only through the StartingPath setter, so it always holds the FixPath result.
		/// Initialize appends DISK.DAT and LAPPAK.DAT straight onto this value with no separator
		/// added.
		/// </summary>
		private string _startingPathValue;

		/// <summary>
		/// Set in Initialize from GetZalveroSystem, which yields None when no known control file is
		/// found. FullDB then compares against the text NONE, and SystemInfo throws for it.
		/// </summary>
		private ZalveroSystem _currentSystemValue;
		private ArrayList _diskValue = new ArrayList(); 

		// used to only warn the first time when they don't exist
		private bool _alreadyWarned;

		// flag for checking the existance of the lappak.dat file
		private bool _lapPakInstalled;

		/// <summary>
		/// Cached department records. Each is created on the first call to its Open method and then
		/// reused; later reads only replace its tRecBuffer, and a read that finds no file or fails
		/// keeps the previous buffer.
		/// </summary>
		private AControlString _acontrolString;
		private CDepartString _cdepartString;
		private CompanyString _companyString;
		private DepartString _departString;
		private EDepartString _edepartString;
		private FDepartString _fdepartString;
		private IDepartString _idepartString;
		private JDepartString _jdepartString;
		private RdepartString _rdepartString;

		// explicitly opening filenames here so other classes don't need to repeat this task
		private string _acontrolFilename = string.Empty;
		/// <summary>
		/// Each holds the path FullDB returned on the latest Open call for that record, and the
		/// matching Save method writes to it. Initialize opens every record, so all of them are
		/// filled once construction finishes.
		/// </summary>
		private string _cdepartFilename = string.Empty;
		private string _companyFilename = string.Empty;
		private string _departFilename = string.Empty;
		private string _edepartFilename = string.Empty;
		private string _fdepartFilename = string.Empty;
		private string _idepartFilename = string.Empty;
		private string _jdepartFilename = string.Empty;
		private string _rdepartFilename = string.Empty;

		// these are the core system initialization settings
		private bool _emsInstalled;
		/// <summary>
		/// These four are set only by Initialize's switch on the running system. A running AMS or
		/// None matches no case there, so all four stay false.
		/// </summary>
		private bool _fmsInstalled;
		private bool _mpsInstalled;
		private bool _rmsInstalled;
		/// <summary>
		/// _statePolice, _centralPoliceDB, _centralDispDB, _centralFireDB, _fireSys and
		/// _centralEmsDB are assigned at the end of Initialize from fields of the DEPART record.
		/// </summary>
		private bool _fireSys;
		private bool _spokeSys;
		private bool _statePolice;
		private bool _centralInvestDB;
		private bool _centralPoliceDB;
		private bool _centralDispDB;
		private bool _centralFireDB;
		private bool _centralJailDB;
		private bool _centralCivilDB;
		private bool _centralEmsDB;
		#endregion


		#region Public Service Settings
		/// <summary>
		/// Exposing these public properties for better encapsulation
		/// </summary>
		public AControlString AControl
		{
			// Every read calls OpenAControlFile, which resolves the path again through FullDB and
			// rereads the file. Callers get the same object each time, with its buffer replaced by
			// the current file contents, so edits not yet saved are lost on the next read.
			get
			{
				OpenAControlFile();
				return _acontrolString;
			}
		}

		public CDepartString CDepart
		{
			get
			{
				OpenCDepartFile();
				return _cdepartString;
			}
		}
		public CompanyString Company
		{
			get
			{
				OpenCompanyFile();
				return _companyString;
			}
		}

		public DepartString Depart
		{
			get
			{
				OpenDepartFile();
				return _departString;
			}
		}

		public EDepartString EDepart
		{
			get
			{
				OpenEDepartFile();
				return _edepartString;
			}
		}

		public FDepartString FDepart
		{
			get
			{
				OpenFDepartFile();
				return _fdepartString;
			}
		}
		
		public IDepartString IDepart
		{
			get
			{
				OpenIDepartFile();
				return _idepartString;
			}
		}

		public JDepartString JDepart
		{
			get
			{
				OpenJDepartFile();
				return _jdepartString;
			}
		}

		public RdepartString RDepart
		{
			get
			{
				OpenRDepartFile();
				return _rdepartString;
			}
		}
		#endregion.


		#region Public Properties
		/// <summary>
		/// Goes through SystemInfo(Cmn), which creates that SystemInformation on first use; the
		/// path itself comes from SystemInformation.
		/// </summary>
		public string CmnFilesPath
		{
			get { return SystemInfo(ZalveroSystem.Cmn).CommonPath; }
		}

		public string StartingPath
		{
			get { return _startingPathValue; }

			// Every assignment passes through FixPath, including the GetUNCPath result Initialize
			// stores, so both transforms apply to the starting path.
			set
			{
				using (FileHelper fileHelper = new FileHelper())
					_startingPathValue = fileHelper.FixPath(value);
			}
		}

		public string LoggedInID
		{
			get { return _loggedInIDValue; }
			set { _loggedInIDValue = value; }
		}

		public ZalveroSystem CurrentSystem
		{
			get { return _currentSystemValue; }
			set { _currentSystemValue = value; }
		}

		/// <summary>
		/// Throws the Invalid system specified exception when CurrentSystem is None or any other
		/// value SystemInfo has no case for.
		/// </summary>
		public SystemInformation CurrentSystemInfo
		{
			get { return SystemInfo(CurrentSystem); }
		}

		public bool LapPakInstalled
		{
			get { return _lapPakInstalled; }
		}

		public bool EmsInstalled
		{
			get { return _emsInstalled; }
		}

		public bool FmsInstalled
		{
			get { return _fmsInstalled; }
		}

		public bool MpsInstalled
		{
			get { return _mpsInstalled; }
		}

		public bool RmsInstalled
		{
			get { return _rmsInstalled; }
		}

		public bool FireSys
		{
			get { return _fireSys; }
		}

		public bool SpokeSys
		{
			get { return _spokeSys; }
		}

		public bool StatePolice
		{
			get { return _statePolice; }
		}
		public bool CentralInvestDB
		{
			get { return _centralInvestDB; }
		}

		public bool CentralPoliceDB
		{
			get { return _centralPoliceDB; }
		}

		public bool CentralDispDB
		{
			get { return _centralDispDB; }
		}
		
		public bool CentralFireDB
		{
			get { return _centralFireDB; }
		}
		
		public bool CentralJailDB
		{
			get { return _centralJailDB; }
		}

		public bool CentralCivilDB
		{
			get { return _centralCivilDB; }
		}

		public bool CentralEmsDB
		{
			get { return _centralEmsDB; }
		} 
		#endregion


		/// <summary>
		/// Chains to the two-argument constructor with false, so the manual record file name
		/// variable is not set.
		/// </summary>
		public QuasaLin(string path): this(path, false)
		{
		}

		/// <summary>
		/// All the work is done in Initialize, so constructing an instance reads DISK.DAT and every
		/// department file; a missing DISK.DAT makes the FileStream in LoadDiskDat throw out of the
		/// constructor.
		/// </summary>
		public QuasaLin(string path, bool setRecordObjectFilesManually)
		{
			Initialize(path, setRecordObjectFilesManually);
		}

		public void Initialize(string path)
		{
			// Same as the two-argument form with setRecordObjectFilesManually false.
			Initialize(path, false);
		}

		/// <summary>
		/// Seperated parameter processing and logic since an overloaded constructor shouldn't do significant processing.
		/// </summary>
		/// <exception cref="System.Exception">Thrown when unknown/unsupported system found.</exception>
		/// <param name="path"></param>
		public void Initialize(string path, bool setRecordObjectFilesManually)
		{
			using (FileHelper fileHelper = new FileHelper())
			{
				// The path goes through GetUNCPath here and then through FixPath in the
				// StartingPath setter.
				StartingPath = fileHelper.GetUNCPath(path);

				// Loads the lines into _diskValue, which every later step reads, so this must come
				// before anything that calls Disk or FullDB.
				LoadDiskDat(StartingPath + "DISK.DAT", ref _diskValue);
				CurrentSystem = GetZalveroSystem(Disk(1));

				_lapPakInstalled = File.Exists(StartingPath + "LAPPAK.DAT");

				// store files in memory for remote access, etc.
				OpenAControlFile();
				// These must follow the CurrentSystem assignment, because FullDB picks the DEPART,
				// EDEPART, FDEPART and COMPANY locations per system. OpenDepartFile creates
				// _departString, which the POLHEAD, STQRYREQ, VEHHEAD, ASSIGN, FFCODES and
				// SECURITY cases of FullDB read directly, so no such lookup may run before it. The
				// three opened before it resolve names whose cases do not read _departString.
				OpenCDepartFile();
				OpenCompanyFile();
				OpenDepartFile();
				OpenEDepartFile();
				OpenFDepartFile();
				OpenIDepartFile();
				OpenJDepartFile();
				OpenRDepartFile();

				// these are mapped network paths for the .exe for the running system
				Environment.SetEnvironmentVariable("ZalveroExeRunningPath", SystemInfo(CurrentSystem).ExecutablePath);

				// network path to the system data files
				Environment.SetEnvironmentVariable("ZalveroDataPath", SystemInfo(CurrentSystem).DataPath);

				// network path to the agency data files
				Environment.SetEnvironmentVariable("ZalveroAgencyPath", SystemInfo(CurrentSystem).AgencyPath);

				// The variable is only ever set to True here; passing false does not clear a value
				// set by an earlier call in the same process.
				if (setRecordObjectFilesManually)
				{
					Environment.SetEnvironmentVariable("ZalveroSetTfileNameManually", "True");
				}

				// check for optional systems
				switch (_currentSystemValue)
				{
					case ZalveroSystem.CIV:
						_fmsInstalled = File.Exists(Disk(7) + "FCTRL.ZUR");
						_mpsInstalled = File.Exists(Disk(8) + "DISPATCH.ZUR");
						_rmsInstalled = File.Exists(Disk(4) + "STORAGE.ZUR");
						break;

					case ZalveroSystem.EMS:
						_emsInstalled = true;
						_fmsInstalled = File.Exists(Disk(7) + "FCTRL.ZUR");
						_mpsInstalled = File.Exists(Disk(4) + "DISPATCH.ZUR");
						_rmsInstalled = File.Exists(Disk(7) + "STORAGE.ZUR");
						break;

					case ZalveroSystem.FMS:
						_emsInstalled = File.Exists(Disk(21) + "PCRCTRL.ZUR");
						_fmsInstalled = true;
						_mpsInstalled = File.Exists(Disk(4) + "DISPATCH.ZUR");
						_rmsInstalled = File.Exists(Disk(7) + "STORAGE.ZUR");
						break;

					case ZalveroSystem.INV:
						_fmsInstalled = File.Exists(Disk(7) + "FCTRL.ZUR");
						_mpsInstalled = File.Exists(Disk(6) + "DISPATCH.ZUR");
						_rmsInstalled = File.Exists(Disk(4) + "STORAGE.ZUR");
						break;

					case ZalveroSystem.JMS:
						_fmsInstalled = File.Exists(Disk(7) + "FCTRL.ZUR");
						_mpsInstalled = File.Exists(Disk(8) + "DISPATCH.ZUR");
						_rmsInstalled = File.Exists(Disk(4) + "STORAGE.ZUR");
						break;

					case ZalveroSystem.MPS:
						_emsInstalled = File.Exists(Disk(21) + "PCRCTRL.ZUR");
						_fmsInstalled = File.Exists(Disk(7) + "FCTRL.ZUR");
						_mpsInstalled = true;
						_rmsInstalled = File.Exists(Disk(4) + "STORAGE.ZUR");
						break;

					case ZalveroSystem.QST:
						_fmsInstalled = File.Exists(Disk(7) + "FCTRL.ZUR");
						_mpsInstalled = File.Exists(Disk(4) + "DISPATCH.ZUR");
						_rmsInstalled = File.Exists(Disk(3) + "STORAGE.ZUR");
						break;

					case ZalveroSystem.REP:
						_fmsInstalled = File.Exists(Disk(7) + "FCTRL.ZUR");
						_mpsInstalled = File.Exists(Disk(8) + "DISPATCH.ZUR");
						_rmsInstalled = File.Exists(Disk(4) + "STORAGE.ZUR");
						break;

					case ZalveroSystem.RMS:
						_fmsInstalled = File.Exists(Disk(7) + "FCTRL.ZUR");
						_mpsInstalled = File.Exists(Disk(4) + "DISPATCH.ZUR");
						_rmsInstalled = true;
						// look in the agency DISK.DAT for an EMS data directory
						if (!String.IsNullOrEmpty(Disk(5)) && File.Exists(Disk(5) + "DISK.DAT"))
						{
							string agencyDataDirectory = String.Empty;
							ArrayList agencyDiskFile = new ArrayList();
							LoadDiskDat(Disk(5) + "DISK.DAT", ref agencyDiskFile);

							// The loop does not stop at a match, so if several lines contain
							// EMSDATA the last one wins. Contains is case-sensitive, so a
							// lowercase emsdata line is not matched.
							for (int i = 0; i < agencyDiskFile.Count; i++)
							{
								if (((String) agencyDiskFile[i]).Contains("EMSDATA"))
								{
									agencyDataDirectory = fileHelper.FixPath((String) agencyDiskFile[i]);
								}
							}

							// Both an EMSDATA line and a PCRCTRL.ZUR file in that directory are
							// needed; otherwise _emsInstalled keeps its false default.
							if (!String.IsNullOrEmpty(agencyDataDirectory)
								&& File.Exists(agencyDataDirectory + "PCRCTRL.ZUR"))
							{
								_emsInstalled = true;
							}
						}
						break;
				}
			}

			// Each Depart read reopens DEPART through FullDB, so these six lines reread the file
			// six times. Each flag is true only for an exact uppercase Y, except _fireSys, which
			// needs the value O.
			_statePolice = Depart.StatePoliceYN == "Y";
			_centralPoliceDB = Depart.CentralPoliceDBYN == "Y";
			_centralFireDB = Depart.CentralFireDBYN == "Y";
			_centralDispDB = Depart.CentralDispDBYN == "Y";
			_fireSys = Depart.DispatchFireYN == "O";
			_centralEmsDB = Depart.CentralEmsDbYN == "Y";
		}


		// two different ways to access the disk data
		public ArrayList Disk()
		{
			// Returns the live list, not a copy, so a caller that adds or changes entries alters
			// what every later lookup sees.
			return _diskValue;
		}

		/// <summary>
		/// Builds a FileHelper and runs FixPath on the stored entry at each call, so the raw list
		/// and this result can differ. Disk(4), for example, reads _diskValue[3]. FullDB calls this
		/// many times per lookup.
		/// </summary>
		public string Disk(int lineIndex)
		{
			using (FileHelper fileHelper = new FileHelper())
			{
				// lineIndex counts from 1. Any index below 1 or past the last line gives an empty
				// string, which the FullDB branches treat as "not configured".
				if (lineIndex < 1 || lineIndex > _diskValue.Count)
				{
					return "";
				}

				return fileHelper.FixPath((string) _diskValue[lineIndex - 1]);
			}
		}

		/// <summary>
		/// Casts the enum member to its integer value, so each member's value must equal the
		/// DISK.DAT line number it stands for.
		/// </summary>
		public string Disk(QuaveVik.Zalvero.Common.Enumerations.Disk disk)
		{
			return Disk((int) disk);
		}

		/// <summary>
		/// An index outside 1 to DiskSize() is ignored with no error, so this can only replace
		/// existing lines, never add one. The value is stored after GetUNCPath, as LoadDiskDat
		/// stores lines.
		/// </summary>
		public void Disk(int lineIndex, string pathValue)
		{
			if (lineIndex > 0 && lineIndex <= _diskValue.Count)
			{
				using (FileHelper fileHelper = new FileHelper())
					_diskValue[lineIndex - 1] = fileHelper.GetUNCPath(pathValue);
			}
		}

		public int DiskSize()
		{
			return _diskValue.Count;
		}

		/// <summary>
		/// Creates and caches one SystemInformation per system on first request, passing this
		/// instance to its constructor. A repeated request for the same system returns the cached
		/// object; None or any value without a case throws.
		/// </summary>
		public SystemInformation SystemInfo(ZalveroSystem item)
		{
			SystemInformation returnValue;
			switch (item)
			{
				case ZalveroSystem.Cmn:
					if (_cmnInfo == null)
						_cmnInfo = new SystemInformation(ZalveroSystem.Cmn, this);
					returnValue = _cmnInfo;
					break;

				case ZalveroSystem.RMS:
					if (_rmsInfo == null)
						_rmsInfo = new SystemInformation(ZalveroSystem.RMS, this);
					returnValue = _rmsInfo;
					break;

				case ZalveroSystem.MPS:
					if (_mpsInfo == null)
						_mpsInfo = new SystemInformation(ZalveroSystem.MPS, this);
					returnValue = _mpsInfo;
					break;

				case ZalveroSystem.QST:
					if (_qstInfo == null)
						_qstInfo = new SystemInformation(ZalveroSystem.QST, this);
					returnValue = _qstInfo;
					break;

				case ZalveroSystem.FMS:
					if (_fmsInfo == null)
						_fmsInfo = new SystemInformation(ZalveroSystem.FMS, this);
					returnValue = _fmsInfo;
					break;

				case ZalveroSystem.INV:
					if (_invInfo == null)
						_invInfo = new SystemInformation(ZalveroSystem.INV, this);
					returnValue = _invInfo;
					break;

				case ZalveroSystem.EMS:
					if (_emsInfo == null)
						_emsInfo = new SystemInformation(ZalveroSystem.EMS, this);
					returnValue = _emsInfo;
					break;

				case ZalveroSystem.AMS:
					if (_amsInfo == null)
						_amsInfo = new SystemInformation(ZalveroSystem.AMS, this);
					returnValue = _amsInfo;
					break;

				case ZalveroSystem.JMS:
					if (_jmsInfo == null)
						_jmsInfo = new SystemInformation(ZalveroSystem.JMS, this);
					returnValue = _jmsInfo;
					break;

				case ZalveroSystem.CIV:
					if (_civInfo == null)
						_civInfo = new SystemInformation(ZalveroSystem.CIV, this);
					returnValue = _civInfo;
					break;

				case ZalveroSystem.REP:
					if (_repInfo == null)
						_repInfo = new SystemInformation(ZalveroSystem.REP, this);
					returnValue = _repInfo;
					break;

				default:
					throw new Exception("Invalid system specified");
			}

			return returnValue;
		}

		// quick overload
		public string DataFilePath(string fileName)
		{
			// An empty system string makes FullDB use the running system.
			return DataFilePath(fileName, string.Empty);
		}

		/// <summary>
		/// Given the specified system, this method returns the data files path
		/// as configured in the DISK.DAT file.
		/// </summary>
		/// <param name="fileName">A value of type string.</param>
		/// <param name="useThisSystem">A value of type string. </param>
		/// <returns>A value of type string.</returns>
		public string DataFilePath(string fileName, string useThisSystem)
		{
			// A rooted name such as C:\data\X.ZUR is returned unchanged, bypassing DISK.DAT
			// entirely.
			if (System.IO.Path.IsPathRooted(fileName))
			{
				return fileName;
			}
			else
			{
				string lowerCasedFileName = fileName.Trim().ToLower(); // make it case insensitive

				if (System.IO.Path.HasExtension(lowerCasedFileName)
				    && System.IO.Path.GetExtension(lowerCasedFileName) == ".ZUR")
				{
					lowerCasedFileName = System.IO.Path.GetFileNameWithoutExtension(lowerCasedFileName);
				}

				// FullDB uppercases the name and strips any extension itself, so depart.zur and
				// DEPART both resolve as DEPART. noShow is passed as true.
				return FullDB(lowerCasedFileName, true, false, useThisSystem);
			}
		}

		public string FullDB
			(string datFileName, 
			bool noShow = true, 
			bool passBackDiskItem = false, 
			string useThisSystem = "")
		{
			// 1 is the configured default for an unsupported file, so start here
			short whichDiskItem = 1;

			// start with the current running system if not overloaded with another ZalveroSystem
			if (string.IsNullOrEmpty(useThisSystem))
			{
				// Without a system argument the running system's enum name is used, uppercased, so
				// the comparisons below see values such as RMS or MPS. Callers may also pass
				// strings that are not enum names, such as SITES or CT, which only some cases
				// recognize.
				useThisSystem = CurrentSystem.ToString().ToUpper();
			}
			else
			{
				useThisSystem = useThisSystem.ToUpper();
			}

			// GetFileNameWithoutExtension also drops any directory part, so only the bare name
			// reaches the case labels.
			datFileName = datFileName.ToUpper();
			datFileName = Path.GetFileNameWithoutExtension(datFileName);


			// determine the file path for the specified file (name)
			switch (datFileName)
			{
				case "ACONTROL":
					{
						whichDiskItem = 14;
						break;
					}
				case "CDEPART":
					{
						whichDiskItem = 18;
						break;
					}
				case "DEPART":
					switch (useThisSystem) // this file is shared between all the systems
					{
						case "RMS":
						case "FMS":
							if (!File.Exists(Disk(4) + "DISPATCH.ZUR")
							    || string.IsNullOrEmpty(Disk(10)))
							{
								whichDiskItem = 1;
							}
							else
							{
								whichDiskItem = 10;
							}
							break;

						case "MPS":
							if (string.IsNullOrEmpty(Disk(10)))
							{
								whichDiskItem = 1;
							}
							else
							{
								whichDiskItem = 10;
							}
							break;

						case "EMS":
							whichDiskItem = 10;
							break;

						default:
							whichDiskItem = 1;
							break;
					}
					break;

				case "EDEPART":
					if
						((useThisSystem == "EMS" || useThisSystem == "MPS" || useThisSystem == "FMS")
						 && !string.IsNullOrEmpty(Disk(23)))
					{
						whichDiskItem = 23;
					}
					break;

				case "FDEPART":
					switch (useThisSystem)
					{
						case "MPS":
							if (string.IsNullOrEmpty(Disk(13)))
							{
								whichDiskItem = 1;
							}
							else
							{
								whichDiskItem = 13;
							}
							break;

						case "RMS":
							if (string.IsNullOrEmpty(Disk(7)))
							{
								whichDiskItem = 1;
							}
							else
							{
								whichDiskItem = 7;
							}
							break;

						case "QST":
							if (string.IsNullOrEmpty(Disk(5)))
							{
								whichDiskItem = 1;
							}
							else
							{
								whichDiskItem = 5;
							}
							break;

						default:
							whichDiskItem = 1;
							break;
					}
					break;

				case "IDEPART":
					whichDiskItem = 1;
					break;

				case "JDEPART":
					whichDiskItem = 20;
					break;

				case "RDEPART":
					whichDiskItem = 1;
					break;

				// Non System-Licenses, general file 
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
					whichDiskItem = 15;
					break;

				case "FINAL":
				case "DEFAULTS":
					switch (useThisSystem)
					{
						case "RMS":
						case "FMS":
						case "QST":
							if (string.IsNullOrEmpty(Disk(4)))
							{
								whichDiskItem = 1;
							}
							else
							{
								whichDiskItem = 4;
							}
							break;
						
						case "CIV":
							if (string.IsNullOrEmpty(Disk(8)))
							{
								whichDiskItem = 1;
							}
							else
							{
								whichDiskItem = 8;
							}
							break;

						case "JMS":
							if (string.IsNullOrEmpty(Disk(10)))
							{
								whichDiskItem = 1;
							}
							else
							{
								whichDiskItem = 10;
							}
							break;
						case "EMS":
							whichDiskItem = 10;
							break;

						default:
							whichDiskItem = 1;
							break;
					}
					break;

				case "ATTACHMT":
				case "ATTACHEX":
				case "ATTLINKS":
					whichDiskItem = 1;
					if (useThisSystem == "SITES"
						&& CurrentSystem != ZalveroSystem.FMS
						&& !string.IsNullOrEmpty(Disk(10)))
					{
						whichDiskItem = 10;
					}
					if (useThisSystem == "FMS")
					{
						if (CurrentSystem == ZalveroSystem.FMS)
						{
							whichDiskItem = 1;
						}
						else if (!string.IsNullOrEmpty(Disk(7)))
						{
							whichDiskItem = 7;
						}
					}
					if (useThisSystem == "RMS"
						&& CurrentSystem == ZalveroSystem.MPS
						&& !string.IsNullOrEmpty(Disk(4)))
					{
						whichDiskItem = 4;
					}
					break;

				case "DOCFORM":
				case "CASELINK":
					whichDiskItem = 1;
					break;

				case "TIMEAWRD":
				case "TIMETOT":
				case "TIMEMILE":
				case "TIMEENRL":
				case "TIMETRAN":
					switch (useThisSystem)
					{
						case "RMS":
						case "QST":
							if (string.IsNullOrEmpty(Disk(4)))
							{
								whichDiskItem = 1;
							}
							else
							{
								whichDiskItem = 4;
							}
							break;
						
						case "JMS":
						case "CIV":
							if (string.IsNullOrEmpty(Disk(8)))
							{
								whichDiskItem = 1;
							}
							else
							{
								whichDiskItem = 8;
							}
							break;
					
						case "EMS":
							whichDiskItem = 4;
							break;

						default:
							whichDiskItem = 1;
							break;
					}
					break;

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
							if (string.IsNullOrEmpty(Disk(4)))
							{
								whichDiskItem = 1;
							}
							else
							{
								whichDiskItem = 4;
							}
							break;
						case "JMS":
						case "CIV":
							if (string.IsNullOrEmpty(Disk(8)))
							{
								whichDiskItem = 1;
							}
							else
							{
								whichDiskItem = 8;
							}
							break;
						case "EMS":
							whichDiskItem = 4;
							break;

						default:
							whichDiskItem = 1;
							break;
					}
					break;

				case "CHEMCTRL":
				case "CHEMPEN":
				case "CHEMRID":
				case "CHEMSYNS":
				case "REGNAMES":
				case "CHEMCODE":
					if (useThisSystem != "FMS")
					{
						whichDiskItem = 7;
					}
					break;

				case "ANARR":
				case "BUDGET":
				case "CCODES":
				case "CODESAMS":
				case "COURSE":
				case "COURSEOB":
				case "CUSTOMER":
				case "DETAILS":
				case "EXPENSE":
				case "INVOICE":
				case "INVOICEPAYMENTS":
				case "LEDGER":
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
				case "PAYATTCD":
					if (string.IsNullOrEmpty(Disk(14)))
					{
						whichDiskItem = 1;
					}
					else
					{
						whichDiskItem = 14;
					}
					break;

				case "CASETRAK":
					switch (useThisSystem)
					{
						case "RMS":
							if (CurrentSystem == ZalveroSystem.MPS)
								whichDiskItem = 4;
							break;
						case "FMS":
							if (CurrentSystem == ZalveroSystem.MPS
								|| CurrentSystem == ZalveroSystem.RMS)
							{
								whichDiskItem = 7;
							}
							break;
						case "EMS":
							if (CurrentSystem == ZalveroSystem.MPS)
								whichDiskItem = 21;
							break;

						default:
							whichDiskItem = 1;
							break;
					}
					break;

				case "NOTEHEAD":
					if (string.IsNullOrEmpty(Disk(14)))
					{
						whichDiskItem = 1;
					}
					else
					{
						whichDiskItem = 14;
					}
					break;

				case "DOCKET":
				case "DOCKHIST":
					if (useThisSystem == "MPS"
						|| useThisSystem == "INV")
					{
						whichDiskItem = 4;
					}
					else
					{
						whichDiskItem = 1;
					}
					break;

				case "SUSPECT1":
					switch (useThisSystem)
					{
						case "JMS":
							whichDiskItem = 19;
							break;
						case "MPS":
						case "CIV":
							whichDiskItem = 4;
							break;

						default:
							whichDiskItem = 1;
							break;

					}
					break;
				case "SUSPECT2":
				case "SUSPECT3":
				case "OFFENQST":
				case "OFFENSE":
				case "OFFENSEX":
				case "RELATOFF":
				case "RMSCAUTN":
					if (useThisSystem == "MPS"
						|| useThisSystem == "CIV")
					{
						whichDiskItem = 4;
					}
					else
					{
						whichDiskItem = 1;
					}
					break;

				case "PERSONS":
				case "VICTIM":
				case "VICTIMOF":
				case "RELATION":
					// JMS joins MPS and CIV here, unlike the group above.
					if (useThisSystem == "MPS"
						|| useThisSystem == "CIV"
						|| useThisSystem == "JMS")
					{
						whichDiskItem = 4;
					}
					else
					{
						whichDiskItem = 1;
					}
					break;

				case "ACTPLAN":
					if
						(useThisSystem == "RMS"
						 || useThisSystem == "FMS"
						 || useThisSystem == "QST"
						 || useThisSystem == "EMS")
					{
						if (string.IsNullOrEmpty(Disk(4)))
						{
							whichDiskItem = 1;
						}
						else
						{
							whichDiskItem = 4;
						}
					}
					else
					{
						whichDiskItem = 1;
					}
					break;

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
							whichDiskItem = 1;
							break;
						case "QST":
							if (string.IsNullOrEmpty(Disk(3)))
							{
								whichDiskItem = 1;
							}
							else
							{
								whichDiskItem = 3;
							}
							break;
						case "FMS":
							if (string.IsNullOrEmpty(Disk(7)))
							{
								whichDiskItem = 1;
							}
							else
							{
								whichDiskItem = 7;
							}
							break;
						case "EMS":
							if (string.IsNullOrEmpty(Disk(19)))
							{
								whichDiskItem = 1;
							}
							else
							{
								whichDiskItem = 19;
							}
							break;
						case "MPS":
							if (datFileName == "SUBMITER")
							{
								whichDiskItem = 1;
							}
							else
							{
								if (string.IsNullOrEmpty(Disk(4)))
								{
									whichDiskItem = 1;
								}
								else
								{
									whichDiskItem = 4;
								}
							}
							break;
						default:
							if (string.IsNullOrEmpty(Disk(4)))
							{
								whichDiskItem = 1;
							}
							else
							{
								whichDiskItem = 4;
							}
							break;
					}
					break;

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
							if (CurrentSystem == ZalveroSystem.MPS)
							{
								if (string.IsNullOrEmpty(Disk(4)))
								{
									whichDiskItem = 1;
								}
								else
								{
									whichDiskItem = 4;
								}
							}
							else
							{
								whichDiskItem = 1;
							}
							break;

						case "FMS":
							whichDiskItem = 7;
							break;
						
						case "EMS":
							whichDiskItem = 19;
							break;
						
						default:
							if (string.IsNullOrEmpty(Disk(4)))
							{
								whichDiskItem = 1;
							}
							else
							{
								whichDiskItem = 4;
							}
							break;
					}
					break;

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
					whichDiskItem = 3;
					break;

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
					if (useThisSystem == "FMS"
						&& !string.IsNullOrEmpty(Disk(7)))
					{
						whichDiskItem = 7;
					}
					else if (useThisSystem == "EMS"
							 && !string.IsNullOrEmpty(Disk(19)))
					{
						whichDiskItem = 19;
					}
					else
					{
						whichDiskItem = 3;
					}
					break;

				case "CASEVENT":
				case "CASSCHED":
					if (useThisSystem == "MPS"
						&& !string.IsNullOrEmpty(Disk(4)))
					{
						whichDiskItem = 4;
					}
					else if (useThisSystem == "JMS"
							 && !string.IsNullOrEmpty(Disk(4)))
					{
						whichDiskItem = 4;
					}
					else
					{
						whichDiskItem = 1;
					}
					break;

				case "NARR":
				case "NARRHEAD":
				case "TNARR":
					switch (useThisSystem)
					{
						case "FMS":
							if (CurrentSystem == ZalveroSystem.FMS)
							{
								whichDiskItem = 1;
							}
							else if (!string.IsNullOrEmpty(Disk(7)))
							{
								whichDiskItem = 7;
							}
							else
							{
								whichDiskItem = 1;
							}
							break;
						case "MPS":
							if (string.IsNullOrEmpty(Disk(4)))
							{
								whichDiskItem = 1;
							}
							else
							{
								whichDiskItem = 4;
							}
							break;
						case "EMS":
							if (CurrentSystem == ZalveroSystem.MPS)
							{
								if (string.IsNullOrEmpty(Disk(21)))
								{
									whichDiskItem = 1;
								}
								else
								{
									whichDiskItem = 21;
								}
								break;
							}
							else
							{
								whichDiskItem = 1;
								break;
							}
						
						case "RMS":
							if (CurrentSystem == ZalveroSystem.RMS || string.IsNullOrEmpty(Disk(4)))
							{
								whichDiskItem = 1;
							}
							else
							{
								whichDiskItem = 4;
							}
							break;

						default:
							whichDiskItem = 1;
							break;
					}
					break;

				case "BAILPD":
				case "BLPOSTPD":
				case "CASELOCK":
				case "BAIL":
				case "BAILINDX":
				case "BAILPOST":
				case "HAZMATME":
					if (useThisSystem != "RMS"
						&& !string.IsNullOrEmpty(Disk(4)))
					{
						whichDiskItem = 4;
					}
					else
					{
						whichDiskItem = 1;
					}
					break;

				case "BAILJL":
				case "BLPOSTJL":
					if (useThisSystem != "JMS"
						&& !string.IsNullOrEmpty(Disk(19)))
					{
						whichDiskItem = 19;
					}
					else
					{
						whichDiskItem = 1;
					}
					break;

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
						whichDiskItem = 19;
					}
					else
					{
						whichDiskItem = 1;
					}
					break;

				case "FIREINFO":
					if (useThisSystem != "MPS")
					{
						whichDiskItem = 4;
					}
					else
					{
						whichDiskItem = 1;
					}
					break;

				case "MSGWKS":
					switch (useThisSystem)
					{
						case "MPS":
							break;
						case "JMS":
						case "CIV":
							if (string.IsNullOrEmpty(Disk(8)))
							{
								whichDiskItem = 1;
							}
							else
							{
								whichDiskItem = 8;
							}
							break;
						case "INV":
							if (string.IsNullOrEmpty(Disk(6)))
							{
								whichDiskItem = 1;
							}
							else
							{
								whichDiskItem = 6;
							}
							break;

						default:
							if (useThisSystem == "EMS"
							    && !File.Exists(Disk(4) + "DISPATCH.ZUR"))
							{
								if (string.IsNullOrEmpty(Disk(8))
								    || string.IsNullOrEmpty(Disk(7)))
								{
									whichDiskItem = 1;
								}
								else
								{
									whichDiskItem = 7;
								}
							}
							else if (string.IsNullOrEmpty(Disk(4)))
							{
								whichDiskItem = 1;
							}
							else
							{
								whichDiskItem = 4;
							}
							break;
					}
					break;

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
				case "MPSD08":
				case "E911CALL":
				case "E911LINK":
				case "ALRMDEF":
				case "FINALRMS":
				case "FINLDISP":
				case "CADEXLNK":
				case "CALLCHANGELOG":
				case "SUBMTMPS":
				case "CALLPROT":
					// Same per-target rule as MSGWKS, without the extra EMS check for
					// DISPATCH.ZUR.
					switch (useThisSystem)
					{
						case "MPS":
							break;

						case "JMS":
						case "CIV":
							if (string.IsNullOrEmpty(Disk(8)))
							{
								whichDiskItem = 1;
							}
							else
							{
								whichDiskItem = 8;
							}
							break;
						case "INV":
							if (string.IsNullOrEmpty(Disk(6)))
							{
								whichDiskItem = 1;
							}
							else
							{
								whichDiskItem = 6;
							}
							break;
						default:
							if (string.IsNullOrEmpty(Disk(4)))
							{
								whichDiskItem = 1;
							}
							else
							{
								whichDiskItem = 4;
							}
							break;
					}
					break;

				case "CADIMAGE":
					{
						if (!string.IsNullOrEmpty(Disk(44)))
						{
							whichDiskItem = 44;
						}
						else
						{
							switch (useThisSystem)
							{
								case "MPS":
									break;
								case "JMS":
								case "CIV":
									if (string.IsNullOrEmpty(Disk(8)))
									{
										whichDiskItem = 1;
									}
									else
									{
										whichDiskItem = 8;
									}
									break;
								case "INV":
									if (string.IsNullOrEmpty(Disk(6)))
									{
										whichDiskItem = 1;
									}
									else
									{
										whichDiskItem = 6;
									}
									break;
								default:
									if (string.IsNullOrEmpty(Disk(4)))
									{
										whichDiskItem = 1;
									}
									else
									{
										whichDiskItem = 4;
									}
									break;
							}
						}
						break;
					}
				case "POLLFILE":
					if (useThisSystem != "MPS"
						&& !string.IsNullOrEmpty(Disk(4)))
					{
						whichDiskItem = 4;
					}
					else
					{
						whichDiskItem = 1;
					}
					break;

				case "POLHEAD":
				case "POLNARR":
					// These branches read _departString directly. It is created by OpenDepartFile,
					// which Initialize calls before returning, so they depend on that order.
					switch (useThisSystem)
					{
						case "CIV":
							whichDiskItem = 18;
							break;
						case "JMS":
							whichDiskItem = 20;
							break;
						case "QST":
							// This can be located in different areas
							if (_departString.DispatchFireYN == "O"
							    && !string.IsNullOrEmpty(Disk(5)))
							{
								whichDiskItem = 13;
							}
							else if (!string.IsNullOrEmpty(Disk(4))
							         || !string.IsNullOrEmpty(Disk(3)))
							{
								if (_departString.StatePoliceYN == "Y")
								{
									if (!string.IsNullOrEmpty(Disk(3)))
									{
										whichDiskItem = 3;
									}
									else
									{
										whichDiskItem = 4;
									}
								}
								else
								{
									whichDiskItem = 10;
								}
							}
							else if (!string.IsNullOrEmpty(Disk(5)))
							{
								whichDiskItem = 13;
							}
							else
							{
								whichDiskItem = 1;
							}
							break;

						case "MPS":
							if (_departString.DispatchFireYN == "O"
							    && !string.IsNullOrEmpty(Disk(13)))
							{
								whichDiskItem = 13;
							}
							else if (_departString.StatePoliceYN == "Y")
							{
								if (string.IsNullOrEmpty(Disk(4)))
								{
									whichDiskItem = 1;
								}
								else
								{
									whichDiskItem = 4;
								}
							}
							else
							{
									whichDiskItem = 10;
							}
							break;

						case "RMS":
							if (_departString.StatePoliceYN == "N")
							{
									whichDiskItem = 10;
							}
							break;

						case "FMS":
							whichDiskItem = 13;
							break;

						case "EMS":
							whichDiskItem = 23;
							break;

						default:
							whichDiskItem = 1;
							break;
					}
					break;

				case "STQRYREQ":
				case "STQRYREQEXT":
				case "STQRYRSP":
				case "CHSBUSRCTX":
					switch (useThisSystem)
					{
						case "CIV":
							whichDiskItem = 18;
							break;
						case "JMS":
							whichDiskItem = 20;
							break;
						case "QST":
							if (_departString.DispatchFireYN == "O"
							    && !string.IsNullOrEmpty(Disk(5)))
							{
								whichDiskItem = 13;
							}
							else if ((!string.IsNullOrEmpty(Disk(4))
							          || !string.IsNullOrEmpty(Disk(3))))
							{
								whichDiskItem = 10;
							}
							else if (!string.IsNullOrEmpty(Disk(5)))
							{
								whichDiskItem = 13;
							}
							break;
						case "MPS":
							if (_departString.DispatchFireYN == "O"
							    && !string.IsNullOrEmpty(Disk(13)))
							{
								whichDiskItem = 13;
							}
							else
							{
								whichDiskItem = 10;
							}
							break;
						case "RMS":
							whichDiskItem = 10;
							break;
						case "FMS":
							whichDiskItem = 13;
							break;

						case "EMS":
							whichDiskItem = 4;
							break;

						default:
							whichDiskItem = 1;
							break;
					}
					break;

				case "VEHHEAD":
					switch (useThisSystem)
					{
						case "EMS":
							if (File.Exists(Disk(7) + "FCTRL.ZUR"))
							{
								whichDiskItem = 7;
							}
							else
							{
								whichDiskItem = 1;
							}
							break;

						case "MPS":
							if (_departString.DispatchFireYN == "O")
							{
								whichDiskItem = 7;
							}
							else
							{
								whichDiskItem = 1;
							}
							break;

						default:
							whichDiskItem = 1;
							break;
					}
					break;

				case "ASSIGN":
					switch (useThisSystem)
					{
						case "RMS":
							if (string.IsNullOrEmpty(Disk(4)))
							{
								whichDiskItem = 1;
							}
							else
							{
								whichDiskItem = 4;
							}
							break;
						case "INV":
							if (string.IsNullOrEmpty(Disk(6)))
							{
								whichDiskItem = 1;
							}
							else
							{
								whichDiskItem = 6;
							}
							break;
						case "CIV":
						case "JMS":
							whichDiskItem = 8;
							break;
						case "MPS":
							if (_departString.DispatchFireYN == "O")
							{
								if (string.IsNullOrEmpty(Disk(7)))
								{
									whichDiskItem = 1;
								}
								else
								{
									whichDiskItem = 7;
								}
							}
							else
							{
								whichDiskItem = 1;
							}
							break;
						case "AMS":
							whichDiskItem = 19;
							break;
						default:
							whichDiskItem = 1;
							break;
					}
					break;


				case "FHISTORY":
					if (useThisSystem == "MPS")
					{
						whichDiskItem = 7;
					}
					else
					{
						whichDiskItem = 1;
					}
					break;
					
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
					whichDiskItem = 15;

					if (string.IsNullOrEmpty(Disk(15))
					|| !File.Exists(Disk(15) + datFileName + ".ZUR"))
					{
						whichDiskItem = 1;

						// adjust the disk item based on the known case areas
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
										break;
									case "QST":
										if (!string.IsNullOrEmpty(Disk(4)))
										{
											whichDiskItem = 4;
										}
										else if (!string.IsNullOrEmpty(Disk(3)))
										{
											whichDiskItem = 3;
										}
										else if (!string.IsNullOrEmpty(Disk(5)))
										{
											whichDiskItem = 5;
										}
										break;
									case "INV":
										if (!string.IsNullOrEmpty(Disk(6)))
										{
											whichDiskItem = 6;
										}
										else if (!string.IsNullOrEmpty(Disk(4)))
										{
											whichDiskItem = 4;
										}
										break;
									default:
										if (!string.IsNullOrEmpty(Disk(4)))
										{
											whichDiskItem = 4;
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
										break;
									case "QST":
										if (!string.IsNullOrEmpty(Disk(3)))
										{
											whichDiskItem = 3;
										}
										else if (!string.IsNullOrEmpty(Disk(4)))
										{
											whichDiskItem = 4;
										}
										else if (!string.IsNullOrEmpty(Disk(5)))
										{
											whichDiskItem = 5;
										}
										break;
									case "INV":
										if (!string.IsNullOrEmpty(Disk(4)))
										{
											whichDiskItem = 4;
										}
										else if (!string.IsNullOrEmpty(Disk(6)))
										{
											whichDiskItem = 6;
										}
										break;
									case "FMS":
										if (!string.IsNullOrEmpty(Disk(7)))
										{
											whichDiskItem = 7;
										}
										else if (!string.IsNullOrEmpty(Disk(4)))
										{
											whichDiskItem = 4;
										}
										break;
									case "MPS":
										if (!string.IsNullOrEmpty(Disk(4)))
										{
											whichDiskItem = 4;
										}
										break;
									default:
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
										if (!string.IsNullOrEmpty(Disk(5)))
										{
											whichDiskItem = 5;
										}
										else if (!string.IsNullOrEmpty(Disk(4)))
										{
											whichDiskItem = 4;
										}
										else if (!string.IsNullOrEmpty(Disk(3)))
										{
											whichDiskItem = 3;
										}
										break;
									case "INV":
										if (!string.IsNullOrEmpty(Disk(7)))
										{
											whichDiskItem = 7;
										}
										else if (!string.IsNullOrEmpty(Disk(6)))
										{
											whichDiskItem = 6;
										}
										else if (!string.IsNullOrEmpty(Disk(4)))
										{
											whichDiskItem = 4;
										}
										break;
									case "RMS":
										if (!string.IsNullOrEmpty(Disk(7)))
										{
											whichDiskItem = 7;
										}
										else if (!string.IsNullOrEmpty(Disk(4)))
										{
											whichDiskItem = 4;
										}
										break;
									case "MPS":
										if (!string.IsNullOrEmpty(Disk(7)))
										{
											whichDiskItem = 7;
										}
										break;
								}
								break;
						}

						if (!File.Exists(Disk(whichDiskItem) + datFileName + ".ZUR"))
						{
							whichDiskItem = 1;
						}

						if (!noShow && !_alreadyWarned)
						{
							_alreadyWarned = true;

							StringBuilder s = new StringBuilder();
							s.Append("Warning... The file " + datFileName + ".ZUR");
							s.Append(" is not being opened from its normal directory of " + Disk(15) +
							         Environment.NewLine);
							s.Append("Currently opening from " + Disk(whichDiskItem) + Environment.NewLine);
							s.Append(
								"This software will still function but some codes/streets/sites may be out of date or missing." +
								Environment.NewLine);
							s.Append(
								"Additions or maintenance to tables/streets/sites will be lost when file is opened from its normal directory.");
						}
					}
					break;

				case "FFCODES":
				case "FFCODESX":
				case "XTRNLIDS":
					switch (useThisSystem)
					{
						case "CIV":
						case "JMS":
						case "REP":
							if (!string.IsNullOrEmpty(Disk(8)))
							{
								whichDiskItem = 8;
							}
							else if (!string.IsNullOrEmpty(Disk(4)))
							{
								whichDiskItem = 4;
							}
							else
							{
								whichDiskItem = 1;
							}
							break;
						case "QST":
							if (_departString.DispatchFireYN == "O"
							    && !string.IsNullOrEmpty(Disk(5)))
							{
								whichDiskItem = 5;
							}
							else if (!string.IsNullOrEmpty(Disk(4)))
							{
								whichDiskItem = 4;
							}
							else if (!string.IsNullOrEmpty(Disk(3)))
							{
								whichDiskItem = 3;
							}
							else if (string.IsNullOrEmpty(Disk(5)))
							{
								whichDiskItem = 1;
							}
							else
							{
								whichDiskItem = 5;
							}
							break;

						case "MPS":
							switch (CurrentSystem)
							{
								case ZalveroSystem.MPS:
									if (_departString.DispatchFireYN == "O"
									    && !string.IsNullOrEmpty(Disk(7)))
									{
										whichDiskItem = 7;
									}
									break;

								case ZalveroSystem.RMS:
								case ZalveroSystem.QST:
								case ZalveroSystem.FMS:
								case ZalveroSystem.EMS:
									whichDiskItem = 4;
									break;

								case ZalveroSystem.INV:
									whichDiskItem = 6;
									break;

								case ZalveroSystem.JMS:
								case ZalveroSystem.CIV:
									whichDiskItem = 8;
									break;
							}
							break;

						case "INV":
							if (!string.IsNullOrEmpty(Disk(6)))
							{
								whichDiskItem = 6;
							}
							else
							{
								whichDiskItem = 4;
							}
							break;

						case "AMS":
							if (File.Exists(Disk(1) + "DISPATCH.ZUR"))
							{
								if (_departString.DispatchFireYN == "O")
								{
									whichDiskItem = 7;
								}
							}
							else if (File.Exists(Disk(1) + "JAILCTRL.ZUR"))
							{
								if (!string.IsNullOrEmpty(Disk(8)))
								{
									whichDiskItem = 8;
								}
								else if (!string.IsNullOrEmpty(Disk(4)))
								{
									whichDiskItem = 4;
								}
							}
							else if (File.Exists(Disk(1) + "ARREST.ZUR"))
							{
								if (!string.IsNullOrEmpty(Disk(4)))
								{
									whichDiskItem = 4;
								}
							}
							else if (File.Exists(Disk(1) + "CIVCTRL.ZUR"))
							{
								if (!string.IsNullOrEmpty(Disk(8)))
								{
									whichDiskItem = 8;
								}
								else if (!string.IsNullOrEmpty(Disk(4)))
								{
									whichDiskItem = 4;
								}
							}
							else if (!string.IsNullOrEmpty(Disk(17)))
							{
								whichDiskItem = 17;
							}
							break;

						case "EMS":
							whichDiskItem = 17;
							break;

						case "FMS":
							if (CurrentSystem == ZalveroSystem.MPS && !string.IsNullOrEmpty(Disk(7)))
							{
								whichDiskItem = 7;
							}
							break;

						case "RMS":
							if (CurrentSystem == ZalveroSystem.MPS)
								whichDiskItem = 1;
							else if (CurrentSystem == ZalveroSystem.FMS)
							{
								if (!string.IsNullOrEmpty(Disk(7)))
								{
									whichDiskItem = 7;
								}
							}
							else if (!string.IsNullOrEmpty(Disk(4)))
							{
								whichDiskItem = 4;
							}
							break;

						default:
							whichDiskItem = 1;
							break;
					}
					break;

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
							whichDiskItem = 20;
							break;
						case "RMS":
						case "JMS":
							whichDiskItem = 17;
							break;
						default:
							whichDiskItem = 1;
							break;
					}
					break;

				case "IMAGES":
				case "IMAGEEXT":
					whichDiskItem = 3;
					switch (useThisSystem)
					{
						case "INV":
							whichDiskItem = 1;
							break;
						case "SITES":
						case "FMS":
							if (CurrentSystem != ZalveroSystem.FMS
							    && !string.IsNullOrEmpty(Disk(7)))
							{
								whichDiskItem = 7;
							}
							break;
					}
					break;

				case "SECURITY":
				case "MAIL":
				case "MAILCODE":
				case "USR2GRP":
					if (datFileName == "MAIL"
					    && useThisSystem == "INV")
					{
						whichDiskItem = 4;
					}
					else if (CurrentSystem == ZalveroSystem.MPS
					         && useThisSystem == "FMS")
					{
						if (File.Exists(Disk(7) + datFileName + ".ZUR"))
						{
							whichDiskItem = 7;
						}
					}
					else if (CurrentSystem == ZalveroSystem.FMS
					         && useThisSystem == "MPS")
					{
						if (File.Exists(Disk(7) + datFileName + ".ZUR"))
						{
							whichDiskItem = 7;
						}
					}
					else
					{
						switch (useThisSystem)
						{
							case "CIV":
							case "REP":
							case "JMS":
								if (!string.IsNullOrEmpty(Disk(4)))
								{
									whichDiskItem = 4;
								}
								else if (!string.IsNullOrEmpty(Disk(8)))
								{
									whichDiskItem = 8;
								}
								break;
							case "QST":
								if (_departString.DispatchFireYN == "O"
								    && !string.IsNullOrEmpty(Disk(5)))
								{
									whichDiskItem = 5;
								}
								else if (!string.IsNullOrEmpty(Disk(3)))
								{
									whichDiskItem = 3;
								}
								else if (!string.IsNullOrEmpty(Disk(4)))
								{
									whichDiskItem = 4;
								}
								else if (!string.IsNullOrEmpty(Disk(5)))
								{
									whichDiskItem = 5;
								}
								break;
							case "MPS":
								if (_departString.DispatchFireYN == "O")
								{
									if (File.Exists(Disk(7) + "FCTRL.ZUR")
									    && !string.IsNullOrEmpty(Disk(7)))
									{
										whichDiskItem = 7;
									}
									else
									{
										whichDiskItem = 1;
									}
								}
								else if (!string.IsNullOrEmpty(Disk(4)))
								{
									whichDiskItem = 4;
								}
								break;
							case "AMS":
								if (File.Exists(Disk(1) + "DISPATCH.ZUR"))
								{
									if (_departString.DispatchFireYN == "O")
									{
										whichDiskItem = 7;
									}
									else if (!string.IsNullOrEmpty(Disk(4)))
									{
										whichDiskItem = 4;
									}
								}
								else if (File.Exists(Disk(1) + "JAILCTRL.ZUR"))
								{
									if (!string.IsNullOrEmpty(Disk(4)))
									{
										whichDiskItem = 4;
									}
								}
								else if (File.Exists(Disk(1) + "CIVCTRL.ZUR"))
								{
									if (!string.IsNullOrEmpty(Disk(4)))
									{
										whichDiskItem = 4;
									}
								}
								else if (!string.IsNullOrEmpty(Disk(18)))
								{
									whichDiskItem = 18;
								}
								break;
							case "CT":
								whichDiskItem = 3;
								break;

							case "EMS":
								switch (CurrentSystem)
								{
									case ZalveroSystem.EMS:
										whichDiskItem = 18;
										break;

									case ZalveroSystem.MPS:
									case ZalveroSystem.FMS:
										if (File.Exists(Disk(22) + "DISK.DAT"))
										{
											ArrayList diskData = new ArrayList();
											LoadDiskDat(Disk(22) + "DISK.DAT", ref diskData);

											if (passBackDiskItem)
											{
												whichDiskItem = 1;
											}
											else
											{
												string value = string.Empty;
												string path;

												using (FileHelper fileHelper = new FileHelper())
												{
													value = fileHelper.FixPath((string) diskData[17]);

													path = fileHelper.GetUNCPath(value) + datFileName + ".ZUR";
												}

												return path;
											}
										}
										break;
								}
								break;

							default:
								whichDiskItem = 1;
								break;
						}
					}
					break;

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
				case "FEQCNTRX":
					switch (useThisSystem)
					{
						case "FMS":
							if (CurrentSystem == ZalveroSystem.FMS)
							{
								whichDiskItem = 1;
							}
							else if (!string.IsNullOrEmpty(Disk(7)))
							{
								whichDiskItem = 7;
							}
							else
							{
								whichDiskItem = 1;
							}
							break;
						case "QST":
							whichDiskItem = 5;
							break;
						default:
							whichDiskItem = 7;
							break;
					}
					break;
					
				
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
							if (CurrentSystem == ZalveroSystem.MPS || CurrentSystem == ZalveroSystem.FMS)
							{
								whichDiskItem = 21;
							}
							else
							{
								whichDiskItem = 1;
							}
							break;
						case "MPS":
						case "FMS":
							whichDiskItem = 21;
							break;
						default:
							whichDiskItem = 1;
							break;
					}
					break;

				case "MAPDATA":
				case "MAPSET":
				case "GEOTRANS":
					switch (useThisSystem)
					{
						case "RMS":
							whichDiskItem = 24;
							break;
						case "MPS":
							whichDiskItem = 25;
							break;
						case "FMS":
							whichDiskItem = 26;
							break;
						default:
							whichDiskItem = 1;
							break;
					}
					break;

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
							whichDiskItem = 1;
							break;
						case "CT":
							whichDiskItem = 3;
							break;
						case "MPS":
						case "RMS":
						case "FMS":
						case "AMS":
						case "CIV":
						case "JMS":
						case "EMS":
							whichDiskItem = 6;
							break;
						case "REP":
							if (string.IsNullOrEmpty(Disk(6)))
							{
								whichDiskItem = 1;
							}
							else
							{
								whichDiskItem = 6;
							}
							break;

						default:
							whichDiskItem = 0;
							break;
					}
					break;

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
					switch (useThisSystem)
					{
						case "CT":
							// CTSecurity > Security
							if (datFileName == "CTSECURITY")
							{
								datFileName = "SECURITY";
							}
							// CTSettings > Settings
							else if (datFileName == "CTSETTINGS")
							{
								datFileName = "SETTINGS";
							}
							whichDiskItem = 1;
							break;
						default:
							whichDiskItem = 0;
							break;
					}
					break;

				case "SERIAL":
					switch (useThisSystem)
					{
						case "CT":
							whichDiskItem = 5;
							break;
						default:
							whichDiskItem = 0;
							break;
					}
					break;

				case "CUSTMCTL":
				case "CUSTMDAT":
				case "CUSTMFRM":
				case "CUSTMHLP":
				case "CONTINFO":
				case "CONTINFT":
					switch (useThisSystem)
					{
						case "EMS":
							if (CurrentSystem == ZalveroSystem.MPS || CurrentSystem == ZalveroSystem.FMS)
							{
								whichDiskItem = 21;
							}
							else
							{
								whichDiskItem = 1;
							}
							break;

						case "FMS":
							if (CurrentSystem == ZalveroSystem.FMS)
							{
								whichDiskItem = 1;
							}
							else if (!string.IsNullOrEmpty(Disk(7)))
							{
								whichDiskItem = 7;
							}
							else
							{
								whichDiskItem = 1;
							}
							break;

						default:
							whichDiskItem = 1;
							break;
					}
					break;

				case "MOVEINFO":
					if (CurrentSystem == ZalveroSystem.FMS)
					{
						whichDiskItem = 4;
					}
					else
					{
						whichDiskItem = 1;
					}
					break;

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
					if (useThisSystem == "CT"
					    && datFileName == "CONTACT")
					{
						whichDiskItem = 1;
					}
					else
					{
						whichDiskItem = 15;

						datFileName = @"PSQL\Mail\" + datFileName;
					}
					break;
			}

			// The prefix can only come from the mail group above, since
			// GetFileNameWithoutExtension has already stripped any directory part from the
			// incoming name.
			if (datFileName.StartsWith(@"PSQL\Mail\"))
			{
				whichDiskItem = 15;
			}

			// Returns the line number as text instead of a path, e.g. 14 for ACONTROL.
			if (passBackDiskItem)
			{
				return whichDiskItem.ToString();
			}

			// The path is GetUNCPath of the chosen line followed by the name and .ZUR; Disk has
			// already applied FixPath to the line.
			using (FileHelper fileHelper = new FileHelper())
				return fileHelper.GetUNCPath(Disk(whichDiskItem)) + datFileName + ".ZUR";
		}

		

		// save the _???String objects back to their files
		public void SaveAControlFile()
		{
			// Writes the cached buffer to the path recorded by the latest OpenAControlFile call.
			// Every AControl read reopens the file and replaces the buffer, so edits must be made
			// on one fetched object and saved without reading the property again in between.
			using (FileHelper fileHelper = new FileHelper())
				fileHelper.OverwriteFile(_acontrolFilename, _acontrolString.tRecBuffer);
		}

		public void SaveCDepartFile()
		{
			// Same rule as SaveAControlFile: keep the object from one CDepart read, edit it, then
			// save before reading the property again.
			using (FileHelper fileHelper = new FileHelper())
				fileHelper.OverwriteFile(_cdepartFilename, _cdepartString.tRecBuffer);
		}

		public void SaveCompanyFile()
		{
			// Writes to wherever FullDB placed COMPANY at the last read, which for some systems
			// has no DISK.DAT directory.
			using (FileHelper fileHelper = new FileHelper())
				fileHelper.OverwriteFile(_companyFilename, _companyString.tRecBuffer);
		}

		public void SaveDepartFile()
		{
			// Initialize reads Depart six times, so the DEPART path used here is whatever FullDB
			// chose on the latest of those or any later read.
			using (FileHelper fileHelper = new FileHelper())
				fileHelper.OverwriteFile(_departFilename, _departString.tRecBuffer);
		}

		public void SaveEDepartFile()
		{
			using (FileHelper fileHelper = new FileHelper())
				fileHelper.OverwriteFile(_edepartFilename, _edepartString.tRecBuffer);
		}

		public void SaveFDepartFile()
		{
			// Writes to the FDEPART path chosen at the last read, which depends on the running
			// system.
			using (FileHelper fileHelper = new FileHelper())
				fileHelper.OverwriteFile(_fdepartFilename, _fdepartString.tRecBuffer);
		}

		public void SaveIDepartFile()
		{
			using (FileHelper fileHelper = new FileHelper())
				fileHelper.OverwriteFile(_idepartFilename, _idepartString.tRecBuffer);
		}

		public void SaveJDepartFile()
		{
			using (FileHelper fileHelper = new FileHelper())
				fileHelper.OverwriteFile(_jdepartFilename, _jdepartString.tRecBuffer);
		}

		public void SaveRDepartFile()
		{
			using (FileHelper fileHelper = new FileHelper())
				fileHelper.OverwriteFile(_rdepartFilename, _rdepartString.tRecBuffer);
		}


		/// <summary>
		/// Reads an agency value from the record belonging to the running system, reopening that
		/// file through its property. QST, REP and None have no case, so they return an empty
		/// string, and the result is trimmed.
		/// </summary>
		public string GetDepartmentAgency()
		{
			string returnValue = string.Empty;

			switch (_currentSystemValue)
			{
				case ZalveroSystem.RMS:
					returnValue = Depart.Troop;
					break;

				case ZalveroSystem.FMS:
					returnValue = FDepart.RespJur;
					break;

				case ZalveroSystem.CIV:
					returnValue = CDepart.Troop;
					break;

				case ZalveroSystem.JMS:
					returnValue = JDepart.Troop;
					break;

				case ZalveroSystem.MPS:
					returnValue = Depart.Troop;
					break;

				case ZalveroSystem.EMS:
					returnValue = EDepart.AgencyCode;
					break;

				case ZalveroSystem.AMS:
					returnValue = AControl.AgencyCode;
					break;

				case ZalveroSystem.INV:
					returnValue = IDepart.Troop;
					break;
			}

			return returnValue.Trim();
		}

		/// <summary>
		/// Returns an empty string unless Initialize set _statePolice from a StatePoliceYN of Y.
		/// FMS, EMS and AMS return empty even then, and unlike GetDepartmentAgency the value is not
		/// trimmed.
		/// </summary>
		public string GetDepartmentBarracks()
		{
			string returnValue = string.Empty;

			if (!_statePolice)
			{
				return returnValue;
			}

			switch (_currentSystemValue)
			{
				case ZalveroSystem.FMS:
				case ZalveroSystem.EMS:
				case ZalveroSystem.AMS:
					returnValue = string.Empty;
					break;

				case ZalveroSystem.RMS:
					returnValue = Depart.Barracks;
					break;

				case ZalveroSystem.CIV:
					returnValue = CDepart.Barracks;
					break;

				case ZalveroSystem.JMS:
					returnValue = JDepart.Barracks;
					break;

				case ZalveroSystem.MPS:
					returnValue = Depart.Barracks;
					break;

				case ZalveroSystem.INV:
					returnValue = IDepart.Barracks;
					break;
			}

			return returnValue;
		}

		/// <summary>
		/// EMS and AMS return fixed text rather than a record field, and QST reads the COMPANY
		/// record instead of a department file. Systems without a case return an empty string.
		/// </summary>
		public string GetDepartmentPhone()
		{
			string returnValue = string.Empty;

			switch (_currentSystemValue)
			{
				case ZalveroSystem.RMS:
				case ZalveroSystem.MPS:
				case ZalveroSystem.INV:
					returnValue = Depart.Phone;
					break;

				case ZalveroSystem.EMS:
				case ZalveroSystem.AMS:
					returnValue = @"Phone # N/A";
					break;

				case ZalveroSystem.QST:
					returnValue = Company.Phone;
					break;

				case ZalveroSystem.CIV:
					returnValue = CDepart.Phone;
					break;

				case ZalveroSystem.FMS:
					returnValue = FDepart.Phone;
					break;

				case ZalveroSystem.JMS:
					returnValue = JDepart.Phone;
					break;

				case ZalveroSystem.REP:
					returnValue = RDepart.Phone;
					break;
			}

			return returnValue;
		}

		/// <summary>
		/// EMS reads AgencyState and AMS reads DeptState from their own records; the other systems
		/// read a State field. Systems without a case return an empty string.
		/// </summary>
		public string GetDepartmentState()
		{
			string returnValue = string.Empty;

			switch (_currentSystemValue)
			{
				case ZalveroSystem.RMS:
				case ZalveroSystem.MPS:
				case ZalveroSystem.INV:
					returnValue = Depart.State;
					break;

				case ZalveroSystem.AMS:
					returnValue = AControl.DeptState;
					break;

				case ZalveroSystem.QST:
					returnValue = Company.State;
					break;

				case ZalveroSystem.CIV:
					returnValue = CDepart.State;
					break;

				case ZalveroSystem.FMS:
					returnValue = FDepart.State;
					break;

				case ZalveroSystem.JMS:
					returnValue = JDepart.State;
					break;

				case ZalveroSystem.REP:
					returnValue = RDepart.State;
					break;

				case ZalveroSystem.EMS:
					returnValue = EDepart.AgencyState;
					break;
			}

			return returnValue;
		}

		public bool MultiAgencyIsActivated()
		{
			// Uses the running system's abbreviation attribute in place of an explicit system
			// string.
			return MultiAgencyIsActivated(string.Empty);
		}

		/// <summary>
		/// The abbreviation must match the case labels, such as RMS, for a result other than false.
		/// For MPS the test depends on DispatchFireYN: O checks the central dispatch and fire
		/// flags, and any other value checks dispatch and police. Each flag counts only when it is
		/// exactly Y.
		/// </summary>
		public bool MultiAgencyIsActivated(string system)
		{
			bool returnValue = false;

			if (string.IsNullOrEmpty(system))
			{
				system = EnumExtensions.GetAttribute<ZalveroSystem>(PerformEnumerationAttributeField.SystemAbbreviation, _currentSystemValue);
			}

			switch (system)
			{
				case "RMS":
					returnValue = Depart.CentralDispDBYN == "Y" || Depart.CentralPoliceDBYN == "Y";
					break;

				case "FMS":
					returnValue = FDepart.CentralFireDBYN == "Y";
					break;

				case "CIV":
					returnValue = CDepart.CentralCivilDBYN == "Y";
					break;

				case "JMS":
					returnValue = JDepart.CentralIntakeDBYN == "Y";
					break;

				case "MPS":
					if (Depart.DispatchFireYN == "O")
					{
						returnValue = Depart.CentralDispDBYN == "Y" || Depart.CentralFireDBYN == "Y";
					}
					else
					{
						returnValue = Depart.CentralDispDBYN == "Y" || Depart.CentralPoliceDBYN == "Y";
					}

					break;

				case "EMS":
					returnValue = EDepart.MultiAgencyYN == "Y";
					break;

				case "AMS":
					returnValue = AControl.SharedAssignments == "Y";
					break;

				case "INV":
					returnValue = IDepart.CentralInvestDBYN == "Y";
					break;

				default:
					returnValue = false;
					break;
			}

			return returnValue;
		}

		public string GetVersionNumber()
		{
			string versionNumber = @"UNKNOWN";

			using (FileHelper fileHelper = new FileHelper())
				try
				{
					using (AssemblyInfo info =
						new AssemblyInfo(
							System.Reflection.Assembly.LoadFile(
								Path.Combine(Disk(16), @"DotNet\CcwAssemblies\QuaveVik.Zalvero.Common.QuasaLin.dll\QuaveVik.Zalvero.Common.QuasaLin.dll"))))
					{
						versionNumber = info.FileVersion;
					}
				}
				catch
				{
					// do nothing
				}

			if (versionNumber == "UNKNOWN")
			{
				versionNumber = @"6.10.1";
			}

			return versionNumber;
		}

		/// <summary>
		/// Appends every line of the file, blank ones included, to the list passed in, after
		/// GetUNCPath, and does not clear the list first. The file is opened with
		/// FileShare.ReadWrite so other processes can keep it open for writing during the read, and
		/// a missing file throws from the FileStream constructor.
		/// </summary>
		private void LoadDiskDat(string fileName, ref ArrayList _diskArray)
		{
			string line;
			FileHelper fileHelper = new FileHelper();

 			using (FileStream inputFileStream = new System.IO.FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
			using (StreamReader streamReader = new StreamReader(inputFileStream))
				try
				{
					while ((line = streamReader.ReadLine()) != null)
					{
						_diskArray.Add(fileHelper.GetUNCPath(line));
					}
				}
				finally
				{
					fileHelper.Dispose();
				}
		}

		/// <summary>
		/// The first matching control file wins, in the order shown, so a directory holding both
		/// jailctrl.ZUR and arrest.ZUR counts as JMS. The names are lowercase, so a match depends
		/// on the file system's case rules; None is returned when nothing matches.
		/// </summary>
		private ZalveroSystem GetZalveroSystem(string path)
		{
			ZalveroSystem returnValue = ZalveroSystem.None;

			if (File.Exists(path + "jailctrl.ZUR"))
				returnValue = ZalveroSystem.JMS;
			else if (File.Exists(path + "arrest.ZUR"))
				returnValue = ZalveroSystem.RMS;
			else if (File.Exists(path + "dispatch.ZUR"))
				returnValue = ZalveroSystem.MPS;
			else if (File.Exists(path + "fctrl.ZUR"))
				returnValue = ZalveroSystem.FMS;
			else if (File.Exists(path + "invctrl.ZUR"))
				returnValue = ZalveroSystem.INV;
			else if (File.Exists(path + "qstables.ZUR"))
				returnValue = ZalveroSystem.QST;
			else if (File.Exists(path + "civctrl.ZUR"))
				returnValue = ZalveroSystem.CIV;
			else if (File.Exists(path + "rdepart.ZUR"))
				returnValue = ZalveroSystem.REP;
			else if (File.Exists(path + "pcrctrl.ZUR"))
				returnValue = ZalveroSystem.EMS;
			else if (File.Exists(path + "paylog.ZUR"))
				returnValue = ZalveroSystem.AMS;

			return returnValue;
		}

		/// <summary>
		/// Recomputes the path at each call, so a changed CurrentSystem or disk line moves the
		/// file. The record object survives across calls; when the file is missing or ReadFile
		/// throws, the old buffer is kept and the failure is swallowed.
		/// </summary>
		private void OpenAControlFile()
		{
			_acontrolFilename = FullDB("ACONTROL");
			if (_acontrolString == null)
			{
				_acontrolString = new AControlString();
			}
			if (File.Exists(_acontrolFilename))
				using (FileHelper fileHelper = new FileHelper())
					try
					{
						_acontrolString.tRecBuffer = fileHelper.ReadFile(_acontrolFilename);
					}
					catch
					{
						// do nothing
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
				using (FileHelper fileHelper = new FileHelper())
					try
					{
						_cdepartString.tRecBuffer = fileHelper.ReadFile(_cdepartFilename);
					}
					catch
					{
						// do nothing
					}
		}

		private void OpenCompanyFile()
		{
			_companyFilename = FullDB("COMPANY");
			if (_companyString == null)
			{
				_companyString = new CompanyString();
			}
			if (File.Exists(_companyFilename))
				using (FileHelper fileHelper = new FileHelper())
					try
					{
						_companyString.tRecBuffer = fileHelper.ReadFile(_companyFilename);
					}
					catch
					{
						// do nothing
					}
		}

		/// <summary>
		/// DEPART is the record this class leans on most: Initialize's flags, several FullDB
		/// branches through _departString, the department getters and MultiAgencyIsActivated all
		/// read it.
		/// </summary>
		private void OpenDepartFile()
		{
			_departFilename = FullDB("DEPART");
			if (_departString == null)
			{
				_departString = new DepartString();
			}
			if (File.Exists(_departFilename))
				using (FileHelper fileHelper = new FileHelper())
					try
					{
						_departString.tRecBuffer = fileHelper.ReadFile(_departFilename);
					}
					catch
					{
						// do nothing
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
				using (FileHelper fileHelper = new FileHelper())
					try
					{
						_edepartString.tRecBuffer = fileHelper.ReadFile(_edepartFilename);
					}
					catch
					{
						// do nothing
					}
		}

		/// <summary>
		/// Same read pattern; the object is created once and only its buffer changes afterwards.
		/// </summary>
		private void OpenFDepartFile()
		{
			_fdepartFilename = FullDB("FDEPART");
			if (_fdepartString == null)
			{
				_fdepartString = new FDepartString();
			}
			if (File.Exists(_fdepartFilename))
				using (FileHelper fileHelper = new FileHelper())
					try
					{
						_fdepartString.tRecBuffer = fileHelper.ReadFile(_fdepartFilename);
					}
					catch
					{
						// do nothing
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
				using (FileHelper fileHelper = new FileHelper())
					try
					{
						_idepartString.tRecBuffer = fileHelper.ReadFile(_idepartFilename);
					}
					catch
					{
						// do nothing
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
				using (FileHelper fileHelper = new FileHelper())
					try
					{
						_jdepartString.tRecBuffer = fileHelper.ReadFile(_jdepartFilename);
					}
					catch
					{
						// do nothing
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
				using (FileHelper fileHelper = new FileHelper())
					try
					{
						_rdepartString.tRecBuffer = fileHelper.ReadFile(_rdepartFilename);
					}
					catch
					{
						// do nothing
					}
		}
	}
}
