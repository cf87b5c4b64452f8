/*
 * Maps a ZalveroSystem value to a three-letter code and a display name, and fills a set of path
 * strings for that system from numbered entries read through QuasaLin.Disk. The constructor stores
 * the system first, then fills CommonDataPath and CommonPath from entries 15 and 16 for every
 * system. Next it calls the loader named for the system, which sets DataPath, AgencyPath,
 * ExecutablePath and ImagesPath. Installed is derived last, from whether DataPath or
 * ExecutablePath came back non-empty. All paths and Installed have public setters, and nothing
 * re-derives Installed after construction.
 */
using QuaveVik.Zalvero.Common.Enumerations;
namespace QuaveVik.Zalvero.Common
{
    /// <summary>
    /// An instance describes one system. Acronym and Description are recomputed from the stored
    /// system on each read. The six path strings and Installed are plain stored values that any
    /// caller may overwrite.
    /// </summary>
    public class SystemInformation
    {
        // Member Constants
        private const string CmnAcronym = "CMN";
        /// <summary>
        /// Read only through the Acronym switch. Each case there returns the constant whose prefix
        /// matches the enum member, so adding a system takes a constant here plus a case in that
        /// switch.
        /// </summary>
        private const string RmsAcronym = "RMS";
        private const string MpsAcronym = "MPS";
        private const string QstAcronym = "QST";
        private const string FmsAcronym = "FMS";
        private const string InvAcronym = "INV";
        private const string EmsAcronym = "EMS";
        private const string AmsAcronym = "AMS";
        private const string JmsAcronym = "JMS";
        private const string CivAcronym = "CIV";
        private const string RepAcronym = "REP";
        /// <summary>
        /// Each display name pairs with the code constant of the same prefix. Acronym and
        /// Description must cover the same ZalveroSystem values, or a module would get a code
        /// without a name or a name without a code.
        /// </summary>
        private const string CmnDescription = "Common";
        /// <summary>
        /// Read only through the Description switch, which lists the same enum members in the same
        /// order as Acronym.
        /// </summary>
        private const string RmsDescription = "Police Records";
        private const string MpsDescription = "Dispatch";
        private const string QstDescription = "Quest";
        private const string FmsDescription = "Fire Records";
        private const string InvDescription = "Investigative";
        private const string EmsDescription = "EMS Transport";
        private const string AmsDescription = "Administrative";
        private const string JmsDescription = "Jail Records";
        private const string CivDescription = "Civil Process";
        private const string RepDescription = "IBR Repository";

        // Member Variables
        private ZalveroSystem _system;

        // Member Properties
        public string Acronym
        {
            // Recomputed from _system on every read. _system is assigned only in the constructor,
            // so the result is fixed for the life of an instance. Example: an instance built with
            // ZalveroSystem.Jms returns JmsAcronym here on every call.
            get
            {
                switch (_system)
                {
                    case ZalveroSystem.Cmn:
                        return CmnAcronym;
                    case ZalveroSystem.Rms:
                        return RmsAcronym;
                    case ZalveroSystem.Mps:
                        return MpsAcronym;
                    case ZalveroSystem.Qst:
                        return QstAcronym;
                    case ZalveroSystem.Fms:
                        return FmsAcronym;
                    case ZalveroSystem.Inv:
                        return InvAcronym;
                    case ZalveroSystem.Ems:
                        return EmsAcronym;
                    case ZalveroSystem.Ams:
                        return AmsAcronym;
                    case ZalveroSystem.Jms:
                        return JmsAcronym;
                    case ZalveroSystem.Civ:
                        return CivAcronym;
                    case ZalveroSystem.Rep:
                        return RepAcronym;
                    // A ZalveroSystem value with no case here, including an out-of-range cast,
                    // gives an empty string rather than an exception. Callers that need a code
                    // must test for empty.
                    default:
                        return "";
                }
            }
        }
        /// <summary>
        /// Mirrors Acronym case for case and falls back to the same empty string. A system
        /// therefore has a display name exactly when it has a code, as long as both switches are
        /// edited together.
        /// </summary>
        public string Description
        {
            get
            {
                switch (_system)
                {
                    case ZalveroSystem.Cmn:
                        return CmnDescription;
                    case ZalveroSystem.Rms:
                        return RmsDescription;
                    case ZalveroSystem.Mps:
                        return MpsDescription;
                    case ZalveroSystem.Qst:
                        return QstDescription;
                    case ZalveroSystem.Fms:
                        return FmsDescription;
                    case ZalveroSystem.Inv:
                        return InvDescription;
                    case ZalveroSystem.Ems:
                        return EmsDescription;
                    case ZalveroSystem.Ams:
                        return AmsDescription;
                    case ZalveroSystem.Jms:
                        return JmsDescription;
                    case ZalveroSystem.Civ:
                        return CivDescription;
                    case ZalveroSystem.Rep:
                        return RepDescription;
                    // An unlisted value gives empty strings from both Acronym and Description, not
                    // an exception.
                    default:
                        return "";
                }
            }
        }

        /// <summary>
        /// Backing field that the constructor sets from the loaded paths. Writes through the setter
        /// replace it, and changing DataPath or ExecutablePath later does not update it.
        /// </summary>
        private bool _installedValue;
        public bool Installed
        {
            set { _installedValue = value; }
            get { return _installedValue; }
        }

        /// <summary>
        /// Starts as empty, not null, so a system with no loader case (such as Cmn) reports an
        /// empty DataPath. The installed test then treats that as absent.
        /// </summary>
        private string _dataPathValue = string.Empty;
        public string DataPath
        {
            set { _dataPathValue = value; }
            get { return _dataPathValue; }
        }

        /// <summary>
        /// Set from entry 15 for every system, before any loader runs. Each loader's Cmn case reads
        /// this same entry into DataPath.
        /// </summary>
        private string _commonDataPathValue = string.Empty;
        public string CommonDataPath
        {
            set { _commonDataPathValue = value; }
            get { return _commonDataPathValue; }
        }

        /// <summary>
        /// Not part of the installed test. Several cases fill it by copying DataPath instead of
        /// reading an entry of its own.
        /// </summary>
        private string _agencyPathValue = string.Empty;
        public string AgencyPath
        {
            set { _agencyPathValue = value; }
            get { return _agencyPathValue; }
        }

        /// <summary>
        /// Set from entry 16 for every system. Each loader's Cmn case reads this same entry into
        /// ExecutablePath.
        /// </summary>
        private string _commonPathValue = string.Empty;
        public string CommonPath
        {
            set { _commonPathValue = value; }
            get { return _commonPathValue; }
        }

        /// <summary>
        /// One of the two paths whose non-empty value makes the constructor mark the system
        /// installed.
        /// </summary>
        private string _executablePathValue = string.Empty;
        public string ExecutablePath
        {
            set { _executablePathValue = value; }
            get { return _executablePathValue; }
        }

        /// <summary>
        /// Left empty in many cases and not part of the installed test, so a system with only an
        /// images path counts as not installed.
        /// </summary>
        private string _imagesPathValue = string.Empty;
        public string ImagesPath
        {
            set { _imagesPathValue = value; }
            get { return _imagesPathValue; }
        }

        // Constructor
        public SystemInformation(ZalveroSystem zalveroSystem, QuasaLin theEnvironment)
        {
            // Must be stored before any loader is called, because each loader switches on this
            // field rather than on the constructor parameter.
            _system = zalveroSystem;
            // Both common paths are read for every system, including Cmn and any value with no
            // case in the switch below, so they are available even when the system-specific paths
            // stay empty.
            CommonDataPath = theEnvironment.Disk(15);
            CommonPath = theEnvironment.Disk(16);
            // Picks the loader named for the system being built. That loader switches on _system,
            // which holds the same value, so its case for this system supplies the four paths.
            // Cmn, and any value not listed, runs no loader and keeps DataPath, AgencyPath,
            // ExecutablePath and ImagesPath empty.
            switch (zalveroSystem)
            {
                case ZalveroSystem.Rms:
                    // Load Data from RMS disk.dat.
                    LoadPathsFromRmsDiskDat(theEnvironment);
                    break;
                case ZalveroSystem.Mps:
                    // Load Data from MPS disk.dat.
                    LoadPathsFromMpsDiskDat(theEnvironment);
                    break;
                case ZalveroSystem.Qst:
                    // Load Data from QST disk.dat.
                    LoadPathsFromQstDiskDat(theEnvironment);
                    break;
                case ZalveroSystem.Fms:
                    // Load Data from FMS disk.dat.
                    LoadPathsFromFmsDiskDat(theEnvironment);
                    break;
                case ZalveroSystem.Inv:
                    // Load Data from INV disk.dat.
                    LoadPathsFromInvDiskDat(theEnvironment);
                    break;
                case ZalveroSystem.Ems:
                    // Load Data from EMS disk.dat.
                    LoadPathsFromEmsDiskDat(theEnvironment);
                    break;
                case ZalveroSystem.Ams:
                    // Load Data from AMS disk.dat.
                    LoadPathsFromAmsDiskDat(theEnvironment);
                    break;
                case ZalveroSystem.Jms:
                    // Load Data from JMS disk.dat.
                    LoadPathsFromJmsDiskDat(theEnvironment);
                    break;
                case ZalveroSystem.Civ:
                    // Load Data from CIV disk.dat.
                    LoadPathsFromCivDiskDat(theEnvironment);
                    break;
                case ZalveroSystem.Rep:
                    // Load Data from REP disk.dat.
                    LoadPathsFromRepDiskDat(theEnvironment);
                    break;
            }

            // See if this system is installed on the computer.
            if (!(string.IsNullOrEmpty(DataPath)) || !(string.IsNullOrEmpty(ExecutablePath)))
            {
                // string.IsNullOrEmpty treats null as empty but a whitespace-only string as
                // present, so a path of one space still counts as installed. Example: Fms under
                // its own loader reads DataPath from entry 1 and ExecutablePath from entry 2. If
                // entry 1 is empty and entry 2 is not, Fms is still installed.
                _installedValue = true;
            }
            else
            {
                // Reached for Cmn, because no loader runs and both paths stay empty, even though
                // CommonDataPath was filled from entry 15. It is also reached for a listed system
                // whose two entries come back empty, for example Ems with entries 1 and 2 both
                // empty.
                _installedValue = false;
            }
        }

        // Load Paths from RMS disk.dat.
        private void LoadPathsFromRmsDiskDat(QuasaLin theEnvironment)
        {
            // Assigns all four paths in each listed case, reading each from a numbered entry or
            // setting it empty. The same entry number carries different roles in different
            // loaders: entry 4 is DataPath for Mps here, but for Rms in the MPS loader. The
            // constructor calls this loader for Rms, so the Rms case supplies its paths there.
            switch (_system)
            {
                // Reads the same entries, 15 and 16, as CommonDataPath and CommonPath. In this
                // case the data and executable paths therefore equal the common ones.
                case ZalveroSystem.Cmn:
                    //                                        RMS disk.dat
                    DataPath = theEnvironment.Disk(15);         // [Disk 15]
                    AgencyPath = "";
                    ExecutablePath = theEnvironment.Disk(16);   // [Disk 16]
                    ImagesPath = "";
                    break;
                case ZalveroSystem.Rms:
                    //                                        RMS disk.dat
                    DataPath = theEnvironment.Disk(1);          // [Disk 1]
                    // Entry 10 is the agency path for both Rms and Mps in this loader. Only their
                    // data and executable entries differ: 1 and 2 for Rms, 4 and 5 for Mps.
                    AgencyPath = theEnvironment.Disk(10);       // [Disk 10]
                    ExecutablePath = theEnvironment.Disk(2);    // [Disk 2]
                    ImagesPath = theEnvironment.Disk(9);        // [Disk 9]
                    break;
                case ZalveroSystem.Mps:
                    //                                        RMS disk.dat
                    DataPath = theEnvironment.Disk(4);          // [Disk 4]
                    AgencyPath = theEnvironment.Disk(10);       // [Disk 10]
                    ExecutablePath = theEnvironment.Disk(5);    // [Disk 5]
                    ImagesPath = "";
                    break;
                case ZalveroSystem.Qst:
                    //                                        RMS disk.dat            --> QST disk.dat
                    DataPath = theEnvironment.Disk(6);          // [Disk 6]         --> [Disk 6]
                    // Copies DataPath, so this line must stay after the DataPath assignment. Moved
                    // above it, AgencyPath would take whatever DataPath held before, which on a
                    // fresh instance is empty.
                    AgencyPath = DataPath;
                    ExecutablePath = theEnvironment.Disk(12);   // [Disk 12]        --> [Disk 12]
                    ImagesPath = "";
                    break;
                // Fms gets a data path and an images path (entries 7 and 11) but no executable
                // path. Its installed test would therefore rest on entry 7 alone.
                case ZalveroSystem.Fms:
                    //                                        RMS disk.dat
                    DataPath = theEnvironment.Disk(7);          // [Disk 7]
                    AgencyPath = "";
                    ExecutablePath = "";
                    ImagesPath = theEnvironment.Disk(11);       // [Disk 11]
                    break;
                case ZalveroSystem.Inv:
                    //                                        RMS disk.dat            --> INV disk.dat
                    DataPath = "";                              // [NA]             --> [NA]
                    // DataPath was just set empty, so the copy leaves AgencyPath empty too and
                    // every path in this case is empty.
                    AgencyPath = DataPath;
                    ExecutablePath = "";                        // [NA]             --> [NA]
                    ImagesPath = "";
                    break;
                // All four paths are empty, so Installed would come out false for Ems under this
                // loader whatever the environment holds.
                case ZalveroSystem.Ems:
                    //                                        RMS disk.dat            --> EMS disk.dat
                    DataPath = "";                              // [NA]             --> [NA]
                    AgencyPath = "";                            // [NA]             --> [NA]
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                case ZalveroSystem.Ams:
                    //                                        RMS disk.dat            --> AMS disk.dat
                    DataPath = theEnvironment.Disk(14);         // [Disk 14]        --> [Disk 14]
                    // Same copy rule as Qst: AgencyPath takes entry 14 through DataPath, so the
                    // two lines must stay in this order.
                    AgencyPath = DataPath;
                    ExecutablePath = "";                        // [NA]             --> [NA]
                    ImagesPath = "";                            // [NA]             --> [NA]
                    break;
                case ZalveroSystem.Jms:
                    //                                        RMS disk.dat            --> JMS disk.dat
                    DataPath = theEnvironment.Disk(19);         // [Disk 19]        --> [Disk 19]
                    AgencyPath = theEnvironment.Disk(20);       // [Disk 20]        --> [Disk 20]
                    ExecutablePath = theEnvironment.Disk(21);   // [Disk 21]        --> [Disk 21]
                    ImagesPath = "";
                    break;
                case ZalveroSystem.Civ:
                    //                                        RMS disk.dat
                    DataPath = theEnvironment.Disk(17);         // [Disk 17]
                    AgencyPath = theEnvironment.Disk(18);       // [Disk 18]
                    ExecutablePath = theEnvironment.Disk(22);   // [Disk 22]
                    ImagesPath = "";
                    break;
                case ZalveroSystem.Rep:                      // This System does not have a disk.dat
                    // The case writes explicit empties, so every path is overwritten in this case
                    // rather than left as it was.
                    DataPath = "";
                    AgencyPath = "";
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                // An unlisted value leaves all four paths unchanged, which on a fresh instance
                // means empty. This loader is the only one with a default label; in the others an
                // unlisted value simply falls out of the switch, with the same result.
                default:
                    break;
            }
        }

        // Load Paths from MPS disk.dat.
        private void LoadPathsFromMpsDiskDat(QuasaLin theEnvironment)
        {
            // Compared with the RMS loader, Rms and Mps trade entries. Mps now reads 1, 10 and 2,
            // while Rms moves to 4, 10, 5 and 9. The constructor calls this loader for Mps, so the
            // Mps case is the one that fills its paths there.
            switch (_system)
            {
                case ZalveroSystem.Cmn:
                    //                                        MPS disk.dat
                    DataPath = theEnvironment.Disk(15);         // [Disk 15]
                    AgencyPath = "";
                    ExecutablePath = theEnvironment.Disk(16);   // [Disk 16]
                    ImagesPath = "";
                    break;
                case ZalveroSystem.Rms:
                    //                                        MPS disk.dat            --> RMS disk.dat
                    DataPath = theEnvironment.Disk(4);          // [Disk 4]         --> [Disk 4]
                    AgencyPath = theEnvironment.Disk(10);       // [Disk 10]        --> [Disk 10]
                    ExecutablePath = theEnvironment.Disk(5);    // [Disk 5]         --> [Disk 5]
                    ImagesPath = theEnvironment.Disk(9);        // [Disk 9]         --> [Disk 9]
                    break;
                case ZalveroSystem.Mps:
                    //                                        MPS disk.dat
                    DataPath = theEnvironment.Disk(1);          // [Disk 1]
                    AgencyPath = theEnvironment.Disk(10);       // [Disk 10]
                    ExecutablePath = theEnvironment.Disk(2);    // [Disk 2]
                    ImagesPath = "";
                    break;
                case ZalveroSystem.Qst:
                    //                                        MPS disk.dat            --> QST disk.dat
                    DataPath = theEnvironment.Disk(6);          // [Disk 6]         --> [Disk 6]
                    // AgencyPath must follow the DataPath assignment it copies; with entry 6
                    // empty, both end up empty.
                    AgencyPath = DataPath;
                    ExecutablePath = theEnvironment.Disk(12);   // [Disk 12]        --> [Disk 12]
                    ImagesPath = "";
                    break;
                case ZalveroSystem.Fms:
                    //                                        MPS disk.dat
                    DataPath = theEnvironment.Disk(7);          // [Disk 7]
                    // Unlike the RMS loader, Fms here also gets an agency path, from entry 13.
                    AgencyPath = theEnvironment.Disk(13);       // [Disk 13]
                    ExecutablePath = "";
                    ImagesPath = theEnvironment.Disk(11);       // [Disk 11]
                    break;
                case ZalveroSystem.Inv:
                    //                                        MPS disk.dat            --> INV disk.dat
                    DataPath = "";                              // [NA]             --> [NA]
                    AgencyPath = DataPath;
                    ExecutablePath = "";                        // [NA]             --> [NA]
                    ImagesPath = "";
                    break;
                case ZalveroSystem.Ems:
                    //                                        MPS disk.dat
                    DataPath = theEnvironment.Disk(21);         // [Disk 21]
                    AgencyPath = theEnvironment.Disk(23);       // [Disk 23]
                    ExecutablePath = theEnvironment.Disk(22);   // [Disk 22]
                    ImagesPath = "";
                    break;
                case ZalveroSystem.Ams:
                    //                                        MPS disk.dat            --> AMS disk.dat
                    DataPath = theEnvironment.Disk(14);         // [Disk 14]        --> [Disk 14]
                    AgencyPath = DataPath;
                    ExecutablePath = "";                        // [NA]             --> [NA]
                    ImagesPath = "";                            // [NA]             --> [NA]
                    break;
                case ZalveroSystem.Jms:
                    //                                        MPS disk.dat
                    DataPath = theEnvironment.Disk(19);         // [Disk 19]
                    AgencyPath = "";
                    ExecutablePath = theEnvironment.Disk(17);   // [Disk 17]
                    ImagesPath = "";
                    break;
                case ZalveroSystem.Civ:
                    //                                        MPS disk.dat
                    DataPath = theEnvironment.Disk(20);         // [Disk 20]
                    AgencyPath = "";
                    ExecutablePath = theEnvironment.Disk(18);   // [Disk 18]
                    ImagesPath = "";
                    break;
                case ZalveroSystem.Rep:                      // This System does not have a disk.dat
                    DataPath = "";
                    AgencyPath = "";
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
            }
        }

        // Load Paths from QST disk.dat.
        private void LoadPathsFromQstDiskDat(QuasaLin theEnvironment)
        {
            // The constructor calls this loader for Qst. Compared with the RMS and MPS loaders,
            // fewer systems get entries here: Inv, Ems, Ams, Jms, Civ and Rep end with all four
            // paths empty.
            switch (_system)
            {
                case ZalveroSystem.Cmn:
                    //                                        QST disk.dat
                    DataPath = theEnvironment.Disk(15);         // [Disk 15]
                    AgencyPath = "";
                    ExecutablePath = theEnvironment.Disk(16);   // [Disk 16]
                    ImagesPath = "";
                    break;
                case ZalveroSystem.Rms:
                    //                                        QST disk.dat
                    DataPath = theEnvironment.Disk(3);          // [Disk 3]
                    AgencyPath = theEnvironment.Disk(10);       // [Disk 10]
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                case ZalveroSystem.Mps:
                    //                                        QST disk.dat
                    DataPath = theEnvironment.Disk(4);          // [Disk 4]
                    AgencyPath = theEnvironment.Disk(10);       // [Disk 10]
                    ExecutablePath = theEnvironment.Disk(8);    // [Disk 8]
                    ImagesPath = "";
                    break;
                case ZalveroSystem.Qst:
                    //                                        QST disk.dat
                    DataPath = theEnvironment.Disk(1);          // [Disk 1]
                    AgencyPath = DataPath;
                    ExecutablePath = theEnvironment.Disk(2);    // [Disk 2]
                    ImagesPath = "";
                    break;
                case ZalveroSystem.Fms:
                    //                                        QST disk.dat
                    DataPath = theEnvironment.Disk(5);          // [Disk 5]
                    AgencyPath = theEnvironment.Disk(13);       // [Disk 13]
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                case ZalveroSystem.Inv:
                    //                                        QST disk.dat
                    DataPath = "";                              // [NA]
                    AgencyPath = DataPath;
                    ExecutablePath = "";                        // [NA]
                    ImagesPath = "";
                    break;
                case ZalveroSystem.Ems:
                    //                                        QST disk.dat            --> EMS disk.dat
                    DataPath = "";                              // [NA]             --> [NA]
                    AgencyPath = "";                            // [NA]             --> [NA]
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                case ZalveroSystem.Ams:
                    //                                        QST disk.dat
                    DataPath = "";                              // [NA]
                    AgencyPath = DataPath;
                    ExecutablePath = "";                        // [NA]
                    ImagesPath = "";
                    break;
                case ZalveroSystem.Jms:
                    //                                        QST disk.dat            --> JMS disk.dat
                    DataPath = "";                              // [NA]             --> [NA]
                    AgencyPath = "";                            // [NA]             --> [NA]
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                case ZalveroSystem.Civ:
                    //                                        QST disk.dat            --> CIV disk.dat
                    DataPath = "";                              // [NA]             --> [NA]
                    AgencyPath = "";                            // [NA]             --> [NA]
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                case ZalveroSystem.Rep:                      // This System does not have a disk.dat
                    DataPath = "";
                    AgencyPath = "";
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
            }
        }

        // Load Paths from FMS disk.dat.
        private void LoadPathsFromFmsDiskDat(QuasaLin theEnvironment)
        {
            // The constructor calls this loader for Fms. Fms's images path comes from entry 9
            // here, whereas the RMS and MPS loaders read it from entry 11.
            switch (_system)
            {
                case ZalveroSystem.Cmn:
                    //                                        FMS disk.dat
                    DataPath = theEnvironment.Disk(15);         // [Disk 15]
                    AgencyPath = "";
                    ExecutablePath = theEnvironment.Disk(16);   // [Disk 16]
                    ImagesPath = "";
                    break;
                case ZalveroSystem.Rms:
                    //                                        FMS disk.dat            --> RMS disk.dat
                    DataPath = theEnvironment.Disk(7);          // [Disk 7]         --> [Disk 7]
                    AgencyPath = theEnvironment.Disk(10);       // [Disk 10]        --> [Disk 10]
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                case ZalveroSystem.Mps:
                    //                                        FMS disk.dat
                    DataPath = theEnvironment.Disk(4);          // [Disk 4]
                    AgencyPath = theEnvironment.Disk(10);       // [Disk 10]
                    ExecutablePath = theEnvironment.Disk(5);    // [Disk 5]
                    ImagesPath = "";
                    break;
                case ZalveroSystem.Qst:
                    //                                        FMS disk.dat            --> QST disk.dat
                    DataPath = theEnvironment.Disk(6);          // [Disk 6]         --> [Disk 6]
                    AgencyPath = DataPath;
                    ExecutablePath = theEnvironment.Disk(12);   // [Disk 12]        --> [Disk 12]
                    ImagesPath = "";
                    break;
                case ZalveroSystem.Fms:
                    //                                        FMS disk.dat
                    DataPath = theEnvironment.Disk(1);          // [Disk 1]
                    AgencyPath = theEnvironment.Disk(13);       // [Disk 13]
                    ExecutablePath = theEnvironment.Disk(2);    // [Disk 2]
                    ImagesPath = theEnvironment.Disk(9);        // [Disk 9]
                    break;
                case ZalveroSystem.Inv:
                    //                                        FMS disk.dat            --> INV disk.dat
                    DataPath = "";                              // [NA]             --> [NA]
                    AgencyPath = DataPath;
                    ExecutablePath = "";                        // [NA]             --> [NA]
                    ImagesPath = "";
                    break;
                case ZalveroSystem.Ems:
                    //                                        FMS disk.dat
                    DataPath = theEnvironment.Disk(21);         // [Disk 21]
                    AgencyPath = theEnvironment.Disk(23);       // [Disk 23]
                    ExecutablePath = theEnvironment.Disk(22);   // [Disk 22]
                    ImagesPath = "";
                    break;
                case ZalveroSystem.Ams:
                    //                                        FMS disk.dat            --> AMS disk.dat
                    DataPath = theEnvironment.Disk(14);         // [Disk 14]        --> [Disk 14]
                    AgencyPath = DataPath;
                    ExecutablePath = "";                        // [NA]             --> [NA]
                    ImagesPath = "";                            // [NA]             --> [NA]
                    break;
                case ZalveroSystem.Jms:
                    //                                        FMS disk.dat            --> JMS disk.dat
                    DataPath = "";                              // [NA]             --> [NA]
                    AgencyPath = "";                            // [NA]             --> [NA]
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                case ZalveroSystem.Civ:
                    //                                        FMS disk.dat            --> CIV disk.dat
                    DataPath = "";                              // [NA]             --> [NA]
                    AgencyPath = "";                            // [NA]             --> [NA]
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                case ZalveroSystem.Rep:                      // This System does not have a disk.dat
                    DataPath = "";
                    AgencyPath = "";
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
            }
        }

        // Load Paths from INV disk.dat.
        private void LoadPathsFromInvDiskDat(QuasaLin theEnvironment)
        {
            // The constructor calls this loader for Inv. It is one of the loaders that gives Jms
            // and Civ a data path and an executable path without an agency path.
            switch (_system)
            {
                case ZalveroSystem.Cmn:
                    //                                        INV disk.dat
                    DataPath = theEnvironment.Disk(15);         // [Disk 15]
                    AgencyPath = "";
                    ExecutablePath = theEnvironment.Disk(16);   // [Disk 16]
                    ImagesPath = "";
                    break;
                case ZalveroSystem.Rms:
                    //                                        INV disk.dat
                    DataPath = theEnvironment.Disk(4);          // [Disk 4]
                    AgencyPath = theEnvironment.Disk(10);       // [Disk 10]
                    ExecutablePath = theEnvironment.Disk(5);    // [Disk 5]
                    ImagesPath = "";
                    break;
                case ZalveroSystem.Mps:
                    //                                        INV disk.dat
                    DataPath = theEnvironment.Disk(6);          // [Disk 6]
                    AgencyPath = theEnvironment.Disk(10);       // [Disk 10]
                    ExecutablePath = theEnvironment.Disk(8);    // [Disk 8]
                    ImagesPath = "";
                    break;
                case ZalveroSystem.Qst:
                    //                                        INV disk.dat
                    DataPath = "";                              // [NA]
                    AgencyPath = DataPath;
                    ExecutablePath = theEnvironment.Disk(12);   // [Disk 12]
                    ImagesPath = "";
                    break;
                case ZalveroSystem.Fms:
                    //                                        INV disk.dat
                    DataPath = theEnvironment.Disk(7);          // [Disk 7]
                    AgencyPath = "";
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                case ZalveroSystem.Inv:
                    //                                        INV disk.dat
                    DataPath = theEnvironment.Disk(1);          // [Disk 1]
                    AgencyPath = DataPath;
                    ExecutablePath = theEnvironment.Disk(2);    // [Disk 2]
                    ImagesPath = theEnvironment.Disk(9);        // [Disk 9]
                    break;
                case ZalveroSystem.Ems:
                    //                                        INV disk.dat
                    DataPath = "";                              // [NA]
                    AgencyPath = "";
                    ExecutablePath = "";                        // [NA]
                    ImagesPath = "";
                    break;
                case ZalveroSystem.Ams:
                    //                                        INV disk.dat
                    DataPath = "";                              // [NA]
                    AgencyPath = DataPath;
                    ExecutablePath = "";                        // [NA]
                    ImagesPath = "";
                    break;
                case ZalveroSystem.Jms:
                    //                                        INV disk.dat
                    DataPath = theEnvironment.Disk(19);         // [Disk 19]
                    AgencyPath = "";
                    ExecutablePath = theEnvironment.Disk(21);   // [Disk 21]
                    ImagesPath = "";
                    break;
                case ZalveroSystem.Civ:
                    //                                        INV disk.dat
                    DataPath = theEnvironment.Disk(20);         // [Disk 20]
                    AgencyPath = "";
                    ExecutablePath = theEnvironment.Disk(22);   // [Disk 22]
                    ImagesPath = "";
                    break;
                case ZalveroSystem.Rep:                      // This System does not have a disk.dat
                    DataPath = "";
                    AgencyPath = "";
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
            }
        }

        // Load Paths from EMS disk.dat.
        private void LoadPathsFromEmsDiskDat(QuasaLin theEnvironment)
        {
            // The constructor calls this loader for Ems. It gives Ems its own entries 1, 23 and 2,
            // and leaves Inv, Jms, Civ and Rep with empty paths.
            switch (_system)
            {
                case ZalveroSystem.Cmn:
                    //                                        EMS disk.dat
                    DataPath = theEnvironment.Disk(15);         // [Disk 15]
                    AgencyPath = "";
                    ExecutablePath = theEnvironment.Disk(16);   // [Disk 16]
                    ImagesPath = "";
                    break;
                case ZalveroSystem.Rms:
                    //                                        EMS disk.dat
                    DataPath = theEnvironment.Disk(19);         // [Disk 19]
                    AgencyPath = theEnvironment.Disk(10);       // [Disk 10]
                    ExecutablePath = theEnvironment.Disk(20);   // [Disk 20]
                    ImagesPath = "";
                    break;
                case ZalveroSystem.Mps:
                    //                                        EMS disk.dat
                    DataPath = theEnvironment.Disk(4);          // [Disk 4]
                    AgencyPath = theEnvironment.Disk(10);       // [Disk 10]
                    ExecutablePath = theEnvironment.Disk(5);    // [Disk 5]
                    ImagesPath = "";
                    break;
                case ZalveroSystem.Qst:
                    //                                        EMS disk.dat            --> QST disk.dat
                    DataPath = theEnvironment.Disk(6);          // [Disk 6]         --> [Disk 6]
                    AgencyPath = DataPath;
                    ExecutablePath = theEnvironment.Disk(12);   // [Disk 12]        --> [Disk 12]
                    ImagesPath = "";
                    break;
                case ZalveroSystem.Fms:
                    //                                        EMS disk.dat
                    DataPath = theEnvironment.Disk(7);          // [Disk 7]
                    AgencyPath = theEnvironment.Disk(13);       // [Disk 13]
                    ExecutablePath = theEnvironment.Disk(8);    // [Disk 8]
                    ImagesPath = theEnvironment.Disk(9);        // [Disk 9]
                    break;
                case ZalveroSystem.Inv:
                    //                                        EMS disk.dat            --> INV disk.dat
                    DataPath = "";                              // [NA]             --> [NA]
                    AgencyPath = DataPath;
                    ExecutablePath = "";                        // [NA]             --> [NA]
                    ImagesPath = "";
                    break;
                case ZalveroSystem.Ems:
                    //                                        EMS disk.dat
                    DataPath = theEnvironment.Disk(1);          // [Disk 1]
                    AgencyPath = theEnvironment.Disk(23);       // [Disk 23]
                    ExecutablePath = theEnvironment.Disk(2);    // [Disk 2]
                    ImagesPath = "";
                    break;
                case ZalveroSystem.Ams:
                    //                                        EMS disk.dat            --> AMS disk.dat
                    DataPath = theEnvironment.Disk(14);         // [Disk 14]        --> [Disk 14]
                    AgencyPath = DataPath;
                    ExecutablePath = "";                        // [NA]             --> [NA]
                    ImagesPath = "";                            // [NA]             --> [NA]
                    break;
                case ZalveroSystem.Jms:
                    //                                        EMS disk.dat            --> JMS disk.dat
                    DataPath = "";                              // [NA]             --> [NA]
                    AgencyPath = "";                            // [NA]             --> [NA]
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                case ZalveroSystem.Civ:
                    //                                        EMS disk.dat            --> CIV disk.dat
                    DataPath = "";                              // [NA]             --> [NA]
                    AgencyPath = "";                            // [NA]             --> [NA]
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                case ZalveroSystem.Rep:                      // This System does not have a disk.dat
                    DataPath = "";
                    AgencyPath = "";
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
            }
        }

        // Load Paths from AMS disk.dat.
        private void LoadPathsFromAmsDiskDat(QuasaLin theEnvironment)
        {
            // The constructor calls this loader for Ams. Only Cmn, Qst and Ams itself get entries
            // here; every other listed system ends with all four paths empty.
            switch (_system)
            {
                case ZalveroSystem.Cmn:
                    //                                        AMS disk.dat
                    DataPath = theEnvironment.Disk(15);         // [Disk 15]
                    AgencyPath = "";
                    ExecutablePath = theEnvironment.Disk(16);   // [Disk 16]
                    ImagesPath = "";
                    break;
                case ZalveroSystem.Rms:
                    //                                        AMS disk.dat            --> RMS disk.dat
                    DataPath = "";                              // [NA]             --> [NA]
                    AgencyPath = "";                            // [NA]             --> [NA]
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                case ZalveroSystem.Mps:
                    //                                        AMS disk.dat            --> MPS disk.dat
                    DataPath = "";                              // [NA]             --> [NA]
                    AgencyPath = "";                            // [NA]             --> [NA]
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                case ZalveroSystem.Qst:
                    //                                        AMS disk.dat
                    DataPath = theEnvironment.Disk(6);          // [Disk 6]
                    AgencyPath = DataPath;
                    ExecutablePath = theEnvironment.Disk(12);   // [Disk 12]
                    ImagesPath = "";
                    break;
                case ZalveroSystem.Fms:
                    //                                        AMS disk.dat
                    DataPath = "";                              // [NA]
                    AgencyPath = "";                            // [NA]
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                case ZalveroSystem.Inv:
                    //                                        AMS disk.dat
                    DataPath = "";                              // [NA]
                    AgencyPath = DataPath;
                    ExecutablePath = "";                        // [NA]
                    ImagesPath = "";
                    break;
                case ZalveroSystem.Ems:
                    //                                        AMS disk.dat
                    DataPath = "";                              // [NA]
                    AgencyPath = "";                            // [NA]
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                case ZalveroSystem.Ams:
                    //                                        AMS disk.dat
                    DataPath = theEnvironment.Disk(1);          // [Disk 1]
                    AgencyPath = DataPath;
                    ExecutablePath = theEnvironment.Disk(2);    // [Disk 2]
                    ImagesPath = theEnvironment.Disk(9);        // [Disk 9]
                    break;
                case ZalveroSystem.Jms:
                    //                                        AMS disk.dat            --> JMS disk.dat
                    DataPath = "";                              // [NA]             --> [NA]
                    AgencyPath = "";                            // [NA]             --> [NA]
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                case ZalveroSystem.Civ:
                    //                                        AMS disk.dat            --> CIV disk.dat
                    DataPath = "";                              // [NA]             --> [NA]
                    AgencyPath = "";                            // [NA]             --> [NA]
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                case ZalveroSystem.Rep:                      // This System does not have a disk.dat
                    DataPath = "";
                    AgencyPath = "";
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
            }
        }

        // Load Paths from JMS disk.dat.
        private void LoadPathsFromJmsDiskDat(QuasaLin theEnvironment)
        {
            // The constructor calls this loader for Jms. Here Civ gets 17, 18 and 22, the same
            // entries as the RMS loader's Civ case, and Mps moves to entries 8, 10 and 13.
            switch (_system)
            {
                case ZalveroSystem.Cmn:
                    //                                        JMS disk.dat
                    DataPath = theEnvironment.Disk(15);         // [Disk 15]
                    AgencyPath = "";
                    ExecutablePath = theEnvironment.Disk(16);   // [Disk 16]
                    ImagesPath = "";
                    break;
                case ZalveroSystem.Rms:
                    //                                        JMS disk.dat
                    DataPath = theEnvironment.Disk(4);          // [Disk 4]
                    AgencyPath = theEnvironment.Disk(10);       // [Disk 10]
                    ExecutablePath = theEnvironment.Disk(5);    // [Disk 5]
                    ImagesPath = theEnvironment.Disk(9);        // [Disk 9]
                    break;
                case ZalveroSystem.Mps:
                    //                                        JMS disk.dat
                    DataPath = theEnvironment.Disk(8);          // [Disk 8]
                    AgencyPath = theEnvironment.Disk(10);       // [Disk 10]
                    ExecutablePath = theEnvironment.Disk(13);   // [Disk 13]
                    ImagesPath = "";
                    break;
                case ZalveroSystem.Qst:
                    //                                        JMS disk.dat            --> QST disk.dat
                    DataPath = theEnvironment.Disk(6);          // [Disk 6]         --> [Disk 6]
                    AgencyPath = DataPath;
                    ExecutablePath = theEnvironment.Disk(12);   // [Disk 12]        --> [Disk 12]
                    ImagesPath = "";
                    break;
                case ZalveroSystem.Fms:
                    //                                        JMS disk.dat
                    DataPath = theEnvironment.Disk(7);          // [Disk 7]
                    AgencyPath = "";
                    ExecutablePath = "";
                    ImagesPath = theEnvironment.Disk(11);       // [Disk 11]
                    break;
                case ZalveroSystem.Inv:
                    //                                        JMS disk.dat            --> INV disk.dat
                    DataPath = "";                              // [NA]             --> [NA]
                    AgencyPath = DataPath;
                    ExecutablePath = "";                        // [NA]             --> [NA]
                    ImagesPath = "";
                    break;
                case ZalveroSystem.Ems:
                    //                                        JMS disk.dat            --> EMS disk.dat
                    DataPath = "";                              // [NA]             --> [NA]
                    AgencyPath = "";                            // [NA]             --> [NA]
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                case ZalveroSystem.Ams:
                    //                                        JMS disk.dat            --> AMS disk.dat
                    DataPath = theEnvironment.Disk(14);         // [Disk 14]        --> [Disk 14]
                    AgencyPath = DataPath;
                    ExecutablePath = "";                        // [NA]             --> [NA]
                    ImagesPath = "";                            // [NA]             --> [NA]
                    break;
                case ZalveroSystem.Jms:
                    //                                        JMS disk.dat
                    DataPath = theEnvironment.Disk(1);          // [Disk 1]
                    AgencyPath = theEnvironment.Disk(20);       // [Disk 20]
                    ExecutablePath = theEnvironment.Disk(2);    // [Disk 2]
                    ImagesPath = "";
                    break;
                case ZalveroSystem.Civ:
                    //                                        JMS disk.dat            --> CIV disk.dat
                    DataPath = theEnvironment.Disk(17);         // [Disk 17]        --> [Disk 17]
                    AgencyPath = theEnvironment.Disk(18);       // [Disk 18]        --> [Disk 18]
                    ExecutablePath = theEnvironment.Disk(22);   // [Disk 22]        --> [Disk 22]
                    ImagesPath = "";
                    break;
                case ZalveroSystem.Rep:                      // This System does not have a disk.dat
                    DataPath = "";
                    AgencyPath = "";
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
            }
        }

        // Load Paths from CIV disk.dat.
        private void LoadPathsFromCivDiskDat(QuasaLin theEnvironment)
        {
            // The constructor calls this loader for Civ. Apart from the Civ and Jms cases, its
            // entries match the JMS loader case for case, with Rms at 4, 10, 5 and 9 and Mps at 8,
            // 10 and 13.
            switch (_system)
            {
                case ZalveroSystem.Cmn:
                    //                                        CIV disk.dat
                    DataPath = theEnvironment.Disk(15);         // [Disk 15]
                    AgencyPath = "";
                    ExecutablePath = theEnvironment.Disk(16);   // [Disk 16]
                    ImagesPath = "";
                    break;
                case ZalveroSystem.Rms:
                    //                                        CIV disk.dat
                    DataPath = theEnvironment.Disk(4);          // [Disk 4]
                    AgencyPath = theEnvironment.Disk(10);       // [Disk 10]
                    ExecutablePath = theEnvironment.Disk(5);    // [Disk 5]
                    ImagesPath = theEnvironment.Disk(9);        // [Disk 9]
                    break;
                case ZalveroSystem.Mps:
                    //                                        CIV disk.dat
                    DataPath = theEnvironment.Disk(8);          // [Disk 8]
                    AgencyPath = theEnvironment.Disk(10);       // [Disk 10]
                    ExecutablePath = theEnvironment.Disk(13);   // [Disk 13]
                    ImagesPath = "";
                    break;
                case ZalveroSystem.Qst:
                    //                                        CIV disk.dat            --> QST disk.dat
                    DataPath = theEnvironment.Disk(6);          // [Disk 6]         --> [Disk 6]
                    AgencyPath = DataPath;
                    ExecutablePath = theEnvironment.Disk(12);   // [Disk 12]        --> [Disk 12]
                    ImagesPath = "";
                    break;
                case ZalveroSystem.Fms:
                    //                                        CIV disk.dat
                    DataPath = theEnvironment.Disk(7);          // [Disk 7]
                    AgencyPath = "";
                    ExecutablePath = "";
                    ImagesPath = theEnvironment.Disk(11);       // [Disk 11]
                    break;
                case ZalveroSystem.Inv:
                    //                                        CIV disk.dat            --> INV disk.dat
                    DataPath = "";                              // [NA]             --> [NA]
                    AgencyPath = DataPath;
                    ExecutablePath = "";                        // [NA]             --> [NA]
                    ImagesPath = "";
                    break;
                case ZalveroSystem.Ems:
                    //                                        CIV disk.dat            --> EMS disk.dat
                    DataPath = "";                              // [NA]             --> [NA]
                    AgencyPath = "";                            // [NA]             --> [NA]
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                case ZalveroSystem.Ams:
                    //                                        CIV disk.dat            --> AMS disk.dat
                    DataPath = theEnvironment.Disk(14);         // [Disk 14]        --> [Disk 14]
                    AgencyPath = DataPath;
                    ExecutablePath = "";                        // [NA]             --> [NA]
                    ImagesPath = "";                            // [NA]             --> [NA]
                    break;
                case ZalveroSystem.Jms:
                    //                                        CIV disk.dat
                    DataPath = theEnvironment.Disk(19);         // [Disk 19]
                    AgencyPath = theEnvironment.Disk(20);       // [Disk 20]
                    ExecutablePath = theEnvironment.Disk(21);   // [Disk 21]
                    ImagesPath = "";
                    break;
                case ZalveroSystem.Civ:
                    //                                        CIV disk.dat
                    DataPath = theEnvironment.Disk(1);          // [Disk 1]
                    AgencyPath = theEnvironment.Disk(18);       // [Disk 18]
                    ExecutablePath = theEnvironment.Disk(2);    // [Disk 2]
                    ImagesPath = "";
                    break;
                case ZalveroSystem.Rep:                      // This System does not have a disk.dat
                    DataPath = "";
                    AgencyPath = "";
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
            }
        }

        // Load Paths from REP disk.dat.
        private void LoadPathsFromRepDiskDat(QuasaLin theEnvironment)
        {
            // The constructor calls this loader for Rep. Only Cmn and Rep read entries here; every
            // other case sets all four paths empty, including the cases that copy an empty
            // DataPath into AgencyPath.
            switch (_system)
            {
                case ZalveroSystem.Cmn:
                    //                                        REP disk.dat
                    DataPath = theEnvironment.Disk(15);         // [Disk 15]
                    AgencyPath = "";
                    ExecutablePath = theEnvironment.Disk(16);   // [Disk 16]
                    ImagesPath = "";
                    break;
                case ZalveroSystem.Rms:               // This System does not have a disk.dat
                    DataPath = "";
                    AgencyPath = "";
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                case ZalveroSystem.Mps:                // This System does not have a disk.dat
                    DataPath = "";
                    AgencyPath = "";
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                case ZalveroSystem.Qst:                           // This System does not have a disk.dat
                    DataPath = "";
                    AgencyPath = DataPath;
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                case ZalveroSystem.Fms:                     // This System does not have a disk.dat
                    DataPath = "";
                    AgencyPath = "";
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                case ZalveroSystem.Inv:                   // This System does not have a disk.dat
                    DataPath = "";
                    AgencyPath = DataPath;
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                case ZalveroSystem.Ems:                // This System does not have a disk.dat
                    DataPath = "";
                    AgencyPath = "";
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                case ZalveroSystem.Ams:                  // This System does not have a disk.dat
                    DataPath = "";
                    AgencyPath = DataPath;
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                case ZalveroSystem.Jms:                  // This System does not have a disk.dat
                    DataPath = "";
                    AgencyPath = "";
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                case ZalveroSystem.Civ:                           // This System does not have a disk.dat
                    DataPath = "";
                    AgencyPath = "";
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                case ZalveroSystem.Rep:
                    //                                        REP disk.dat
                    DataPath = theEnvironment.Disk(1);          // [Disk 1]
                    AgencyPath = "";
                    ExecutablePath = theEnvironment.Disk(2);    // [Disk 2]
                    ImagesPath = "";
                    break;
            }
        }
    }
}
