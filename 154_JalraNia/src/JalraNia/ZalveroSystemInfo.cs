/*
 * Describes one module as seen from the machine's local configuration: its fixed acronym and
 * display name, plus data, agency, executable and images paths, and whether it counts as
 * installed. The constructor stores the requested module, then picks one loader by the
 * environment's CurrentSystem; that loader switches on the stored module and copies chosen indexed
 * entries from the environment into the path properties. Paths go through property setters, so
 * data, agency and images paths gain a trailing backslash on the way in. Installed is derived once
 * at the end of construction from the loaded data and executable paths.
 */
using System;

namespace JalraNia
{
    /// <summary>
    /// This class aggregates all the configuration details for a particular ZENRETOR agency. Each instance
    /// refers to a different module.
    /// </summary>
    public class ZalveroSystemInfo
    {
        #region Constants

        /// <summary>
        /// Short codes returned by Acronym, one for each module the switch there handles.
        /// </summary>
        private const string CmnAcronym = "CMN";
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
        /// Display names returned by Description, paired one to one with the acronyms above.
        /// </summary>
        private const string CmnDescription = "Common";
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

        #endregion
        #region Member Classes

        /// <summary>
        /// Set only in the constructor and never changed afterwards; it decides what Acronym and
        /// Description return and which case every loader takes.
        /// </summary>
        private ZalveroSystems system;

        /// <summary>
        /// Backing fields for the public properties; the three path fields are written only through
        /// fixPath, via their setters.
        /// </summary>
        private bool installedValue;
        private string dataPathValue;
        private string agencyPathValue;
        private string executablePathValue;
        private string imagesPathValue;

        #endregion
        #region Public Properties

        /// <summary>
        /// Returns the acronym for this agency/module
        /// </summary>
        public string Acronym
        {
            // Any ZalveroSystems value without a case here yields an empty string rather than
            // throwing.
            get
            {
                // Starts empty, so a module the switch does not list returns "" instead of null.
                string _Acronym = "";

                switch (system)
                {
                    case ZalveroSystems.Cmn:
                        _Acronym = CmnAcronym;
                        break;
                    case ZalveroSystems.Rms:
                        _Acronym = RmsAcronym;
                        break;
                    case ZalveroSystems.Mps:
                        _Acronym = MpsAcronym;
                        break;
                    case ZalveroSystems.Qst:
                        _Acronym = QstAcronym;
                        break;
                    case ZalveroSystems.Fms:
                        _Acronym = FmsAcronym;
                        break;
                    case ZalveroSystems.Inv:
                        _Acronym = InvAcronym;
                        break;
                    case ZalveroSystems.Ems:
                        _Acronym = EmsAcronym;
                        break;
                    case ZalveroSystems.Ams:
                        _Acronym = AmsAcronym;
                        break;
                    case ZalveroSystems.Jms:
                        _Acronym = JmsAcronym;
                        break;
                    case ZalveroSystems.Civ:
                        _Acronym = CivAcronym;
                        break;
                    case ZalveroSystems.Rep:
                        _Acronym = RepAcronym;
                        break;
                }

                return _Acronym;
            }
        }

        /// <summary>
        /// Maps the module to its display name with the same case list as Acronym; an unlisted
        /// module returns "".
        /// </summary>
        public string Description
        {
            get
            {
                // An empty default keeps callers from ever receiving null here.
                string _Description = "";

                switch (system)
                {
                    case ZalveroSystems.Cmn:
                        _Description = CmnDescription;
                        break;
                    case ZalveroSystems.Rms:
                        _Description = RmsDescription;
                        break;
                    case ZalveroSystems.Mps:
                        _Description = MpsDescription;
                        break;
                    case ZalveroSystems.Qst:
                        _Description = QstDescription;
                        break;
                    case ZalveroSystems.Fms:
                        _Description = FmsDescription;
                        break;
                    case ZalveroSystems.Inv:
                        _Description = InvDescription;
                        break;
                    case ZalveroSystems.Ems:
                        _Description = EmsDescription;
                        break;
                    case ZalveroSystems.Ams:
                        _Description = AmsDescription;
                        break;
                    case ZalveroSystems.Jms:
                        _Description = JmsDescription;
                        break;
                    case ZalveroSystems.Civ:
                        _Description = CivDescription;
                        break;
                    case ZalveroSystems.Rep:
                        _Description = RepDescription;
                        break;
                }

                return _Description;
            }
        }

        /// <summary>
        /// Returns/sets whether or not this ZalveroSystem/agency is actually installed on the local machine.
        /// </summary>
        public bool Installed
        {
            // Filled automatically at the end of the constructor; callers may still overwrite it,
            // and nothing else in the class reads it.
            get { return installedValue; }
            set { installedValue = value; }
        }

        /// <summary>
        /// Returns/sets the full path for the ZENRETOR Datashare data files for this module/agency
        /// </summary>
        public string DataPath
        {
            get { return dataPathValue; }
            // Goes through fixPath, so "C:\Data" is stored as "C:\Data\", while "C:\Data\" stays
            // unchanged.
            set { dataPathValue = fixPath(value); }
        }

        /// <summary>
        /// Returns/sets the full path to the shared agency directory for this module/agency
        /// </summary>
        public string AgencyPath
        {
            get { return agencyPathValue; }
            // Normalised like DataPath; when a loader assigns DataPath to it, that value already
            // ends in a backslash, so this second fixPath changes nothing.
            set { agencyPathValue = fixPath(value); }
        }

        /// <summary>
        /// Returns/sets the value of the executable path for this module/agency
        /// </summary>
        public string ExecutablePath
        {
            get { return executablePathValue; }
            // Stored exactly as given, with no trailing backslash added, unlike the three other
            // paths.
            set { executablePathValue = value; }
        }

        /// <summary>
        /// Returns/sets the value of the full path to the images directory for this module/agency
        /// </summary>
        public string ImagesPath
        {
            get { return imagesPathValue; }
            // Normalised through fixPath like DataPath and AgencyPath.
            set { imagesPathValue = fixPath(value); }
        }

        #endregion
        #region Private Methods

        /// <summary>
        /// Appends a "\" to the end of a path. This is used because some apps automatically add the trailing slash
        /// </summary>
        /// <param name="a_Path">The path to add the trailing slash to, if it does not already exist.</param>
        private string fixPath(string a_Path)
        {
            // Null and "" are returned unchanged, so a missing path stays missing and still tests
            // empty in the Installed check; only a non-empty path without a final backslash is
            // extended.
            if (!string.IsNullOrEmpty(a_Path) && !a_Path.EndsWith("\\"))
            {
                // One backslash is added, so "D:\Img" becomes "D:\Img\"; a path ending in a
                // forward slash still gets a backslash.
                a_Path += "\\";
            }
            return a_Path;
        }
        #endregion
        #region Constructors

        /// <summary>
        /// Constructs the ZalveroSystemInfo object for a specific agency/module name.
        /// </summary>
        /// <param name="a_ZalveroSystem">The agency/module which this object is built for</param>
        /// <param name="a_Environment">The local DISK.DAT file used for the initial configuration</param>
        public ZalveroSystemInfo(ZalveroSystems a_ZalveroSystem, QuasaLin a_Environment)
        {
            // Must be stored before the loader switch runs, because every loader switches on this
            // field.
            system = a_ZalveroSystem;

            // The environment's own module picks the loader, and the requested module then picks a
            // case inside it. The same index can therefore mean different things: index 21 is the
            // Jms ExecutablePath under the Rms loader but the Ems DataPath under the Mps loader.
            switch (a_Environment.CurrentSystem)
            {
                case ZalveroSystems.Rms:
                    LoadPathsFromRmsDiskDat(a_Environment);
                    break;
                case ZalveroSystems.Mps:
                    LoadPathsFromMpsDiskDat(a_Environment);
                    break;
                case ZalveroSystems.Qst:
                    LoadPathsFromQstDiskDat(a_Environment);
                    break;
                case ZalveroSystems.Fms:
                    LoadPathsFromFmsDiskDat(a_Environment);
                    break;
                case ZalveroSystems.Inv:
                    LoadPathsFromInvDiskDat(a_Environment);
                    break;
                case ZalveroSystems.Ems:
                    LoadPathsFromEmsDiskDat(a_Environment);
                    break;
                case ZalveroSystems.Ams:
                    LoadPathsFromAmsDiskDat(a_Environment);
                    break;
                case ZalveroSystems.Jms:
                    LoadPathsFromJmsDiskDat(a_Environment);
                    break;
                case ZalveroSystems.Civ:
                    LoadPathsFromCivDiskDat(a_Environment);
                    break;
                case ZalveroSystems.Rep:
                    LoadPathsFromRepDiskDat(a_Environment);
                    break;
                // For Cmn or any other unlisted current module no loader runs, so all four paths
                // stay null and Installed comes out false.
                default:
                    break;
            }

            // True when at least one of the data or executable paths is non-empty; for example
            // DataPath "" with ExecutablePath "X" gives true. AgencyPath and ImagesPath play no
            // part.
            installedValue = (!string.IsNullOrEmpty(DataPath) | !string.IsNullOrEmpty(ExecutablePath));
        }

        /// <summary>
        /// Loader for an environment whose current module is Rms; as in every loader, the module
        /// matching the environment reads its data path from index 1 and its executable from index
        /// 2.
        /// </summary>
        private void LoadPathsFromRmsDiskDat(QuasaLin a_Environment)
        {
            switch (system)
            {
                // Cmn reads indexes 15 and 16 in every loader, whatever the current environment.
                case ZalveroSystems.Cmn:
                    DataPath = a_Environment[15];
                    AgencyPath = "";
                    ExecutablePath = a_Environment[16];
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Rms:
                    DataPath = a_Environment[1];
                    AgencyPath = a_Environment[10];
                    ExecutablePath = a_Environment[2];
                    ImagesPath = a_Environment[9];
                    break;
                case ZalveroSystems.Mps:
                    DataPath = a_Environment[4];
                    AgencyPath = a_Environment[10];
                    ExecutablePath = a_Environment[5];
                    ImagesPath = "";
                    break;
                // Assigning AgencyPath after DataPath matters: swapped, AgencyPath would copy the
                // earlier, still unset value.
                case ZalveroSystems.Qst:
                    DataPath = a_Environment[6];
                    AgencyPath = DataPath;
                    ExecutablePath = a_Environment[12];
                    ImagesPath = "";
                    break;
                // No executable path here, so Installed for Fms under this environment rests only
                // on index 7.
                case ZalveroSystems.Fms:
                    DataPath = a_Environment[7];
                    AgencyPath = "";
                    ExecutablePath = "";
                    ImagesPath = a_Environment[11];
                    break;
                // Both paths stay "", because fixPath leaves "" alone; with the executable also
                // empty, Inv reports not installed here.
                case ZalveroSystems.Inv:
                    DataPath = "";
                    AgencyPath = DataPath;
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                // All four paths empty, so Ems never counts as installed under an Rms environment.
                case ZalveroSystems.Ems:
                    DataPath = "";
                    AgencyPath = "";
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Ams:
                    DataPath = a_Environment[14];
                    AgencyPath = DataPath;
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                // Jms and Civ read the higher indexes 19 through 22 here; under other loaders
                // these same indexes hold other modules' paths.
                case ZalveroSystems.Jms:
                    DataPath = a_Environment[19];
                    AgencyPath = a_Environment[20];
                    ExecutablePath = a_Environment[21];
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Civ:
                    DataPath = a_Environment[17];
                    AgencyPath = a_Environment[18];
                    ExecutablePath = a_Environment[22];
                    ImagesPath = "";
                    break;
                // Rep is filled only by its own loader; every other loader sets its four paths to
                // "".
                case ZalveroSystems.Rep:
                    DataPath = "";
                    AgencyPath = "";
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
            }
        }

        /// <summary>
        /// Loader for an environment whose current module is Mps; Rms and Mps swap places against
        /// the Rms loader, with Rms reading 4, 5 and 9.
        /// </summary>
        private void LoadPathsFromMpsDiskDat(QuasaLin a_Environment)
        {
            switch (system)
            {
                case ZalveroSystems.Cmn:
                    DataPath = a_Environment[15];
                    AgencyPath = "";
                    ExecutablePath = a_Environment[16];
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Rms:
                    DataPath = a_Environment[4];
                    AgencyPath = a_Environment[10];
                    ExecutablePath = a_Environment[5];
                    ImagesPath = a_Environment[9];
                    break;
                case ZalveroSystems.Mps:
                    DataPath = a_Environment[1];
                    AgencyPath = a_Environment[10];
                    ExecutablePath = a_Environment[2];
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Qst:
                    DataPath = a_Environment[6];
                    AgencyPath = DataPath;
                    ExecutablePath = a_Environment[12];
                    ImagesPath = "";
                    break;
                // Unlike the Rms loader, Fms gets an agency path from index 13 here.
                case ZalveroSystems.Fms:
                    DataPath = a_Environment[7];
                    AgencyPath = a_Environment[13];
                    ExecutablePath = "";
                    ImagesPath = a_Environment[11];
                    break;
                case ZalveroSystems.Inv:
                    DataPath = "";
                    AgencyPath = DataPath;
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                // Ems is filled here from indexes 21, 23 and 22, although the Rms loader leaves it
                // empty.
                case ZalveroSystems.Ems:
                    DataPath = a_Environment[21];
                    AgencyPath = a_Environment[23];
                    ExecutablePath = a_Environment[22];
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Ams:
                    DataPath = a_Environment[14];
                    AgencyPath = DataPath;
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                // Jms and Civ take no agency path here, and their executables come from 17 and 18
                // instead of 21 and 22.
                case ZalveroSystems.Jms:
                    DataPath = a_Environment[19];
                    AgencyPath = "";
                    ExecutablePath = a_Environment[17];
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Civ:
                    DataPath = a_Environment[20];
                    AgencyPath = "";
                    ExecutablePath = a_Environment[18];
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Rep:
                    DataPath = "";
                    AgencyPath = "";
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
            }
        }

        /// <summary>
        /// Loader for an environment whose current module is Qst; only Cmn, Rms, Mps, Qst and Fms
        /// receive any paths.
        /// </summary>
        private void LoadPathsFromQstDiskDat(QuasaLin a_Environment)
        {
            switch (system)
            {
                case ZalveroSystems.Cmn:
                    DataPath = a_Environment[15];
                    AgencyPath = "";
                    ExecutablePath = a_Environment[16];
                    ImagesPath = "";
                    break;
                // Rms gets a data path from index 3 but no executable, so Installed for Rms here
                // depends on that one entry.
                case ZalveroSystems.Rms:
                    DataPath = a_Environment[3];
                    AgencyPath = a_Environment[10];
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Mps:
                    DataPath = a_Environment[4];
                    AgencyPath = a_Environment[10];
                    ExecutablePath = a_Environment[8];
                    ImagesPath = "";
                    break;
                // Qst uses its data path as its agency path too, so both end with the same
                // trailing backslash.
                case ZalveroSystems.Qst:
                    DataPath = a_Environment[1];
                    AgencyPath = DataPath;
                    ExecutablePath = a_Environment[2];
                    ImagesPath = "";
                    break;
                // Fms reads its data path from index 5 here, where most loaders use 7, and gets no
                // images path.
                case ZalveroSystems.Fms:
                    DataPath = a_Environment[5];
                    AgencyPath = a_Environment[13];
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Inv:
                    DataPath = "";
                    AgencyPath = DataPath;
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Ems:
                    DataPath = "";
                    AgencyPath = "";
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                // Data and agency stay "", so Ams reports not installed under a Qst environment.
                case ZalveroSystems.Ams:
                    DataPath = "";
                    AgencyPath = DataPath;
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Jms:
                    DataPath = "";
                    AgencyPath = "";
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Civ:
                    DataPath = "";
                    AgencyPath = "";
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Rep:
                    DataPath = "";
                    AgencyPath = "";
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
            }
        }
        /// <summary>
        /// Loader for an environment whose current module is Fms; Fms itself reads indexes 1, 13, 2
        /// and 9, the fullest set of the four paths.
        /// </summary>
        private void LoadPathsFromFmsDiskDat(QuasaLin a_Environment)
        {
            switch (system)
            {
                case ZalveroSystems.Cmn:
                    DataPath = a_Environment[15];
                    AgencyPath = "";
                    ExecutablePath = a_Environment[16];
                    ImagesPath = "";
                    break;
                // Rms gets data and agency paths but no executable or images path here.
                case ZalveroSystems.Rms:
                    DataPath = a_Environment[7];
                    AgencyPath = a_Environment[10];
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Mps:
                    DataPath = a_Environment[4];
                    AgencyPath = a_Environment[10];
                    ExecutablePath = a_Environment[5];
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Qst:
                    DataPath = a_Environment[6];
                    AgencyPath = DataPath;
                    ExecutablePath = a_Environment[12];
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Fms:
                    DataPath = a_Environment[1];
                    AgencyPath = a_Environment[13];
                    ExecutablePath = a_Environment[2];
                    ImagesPath = a_Environment[9];
                    break;
                case ZalveroSystems.Inv:
                    DataPath = "";
                    AgencyPath = DataPath;
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                // Ems takes the same three indexes as in the Mps loader.
                case ZalveroSystems.Ems:
                    DataPath = a_Environment[21];
                    AgencyPath = a_Environment[23];
                    ExecutablePath = a_Environment[22];
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Ams:
                    DataPath = a_Environment[14];
                    AgencyPath = DataPath;
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                // Jms, Civ and Rep are all left empty, so none of them counts as installed under
                // this environment.
                case ZalveroSystems.Jms:
                    DataPath = "";
                    AgencyPath = "";
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Civ:
                    DataPath = "";
                    AgencyPath = "";
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Rep:
                    DataPath = "";
                    AgencyPath = "";
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
            }
        }
        /// <summary>
        /// Loader for an environment whose current module is Inv; only this loader gives Inv any
        /// paths.
        /// </summary>
        private void LoadPathsFromInvDiskDat(QuasaLin a_Environment)
        {
            switch (system)
            {
                case ZalveroSystems.Cmn:
                    DataPath = a_Environment[15];
                    AgencyPath = "";
                    ExecutablePath = a_Environment[16];
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Rms:
                    DataPath = a_Environment[4];
                    AgencyPath = a_Environment[10];
                    ExecutablePath = a_Environment[5];
                    ImagesPath = "";
                    break;
                // Mps reads indexes 6 and 8 here, where the Rms loader used 4 and 5.
                case ZalveroSystems.Mps:
                    DataPath = a_Environment[6];
                    AgencyPath = a_Environment[10];
                    ExecutablePath = a_Environment[8];
                    ImagesPath = "";
                    break;
                // DataPath is "" and AgencyPath copies it, so only index 12 can make Qst count as
                // installed here.
                case ZalveroSystems.Qst:
                    DataPath = "";
                    AgencyPath = DataPath;
                    ExecutablePath = a_Environment[12];
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Fms:
                    DataPath = a_Environment[7];
                    AgencyPath = "";
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                // Inv uses its data path as its agency path and also takes an images path from
                // index 9.
                case ZalveroSystems.Inv:
                    DataPath = a_Environment[1];
                    AgencyPath = DataPath;
                    ExecutablePath = a_Environment[2];
                    ImagesPath = a_Environment[9];
                    break;
                case ZalveroSystems.Ems:
                    DataPath = "";
                    AgencyPath = "";
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Ams:
                    DataPath = "";
                    AgencyPath = DataPath;
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                // Jms and Civ get data and executable paths but no agency path, as in the Mps
                // loader.
                case ZalveroSystems.Jms:
                    DataPath = a_Environment[19];
                    AgencyPath = "";
                    ExecutablePath = a_Environment[21];
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Civ:
                    DataPath = a_Environment[20];
                    AgencyPath = "";
                    ExecutablePath = a_Environment[22];
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Rep:
                    DataPath = "";
                    AgencyPath = "";
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
            }
        }
        /// <summary>
        /// Loader for an environment whose current module is Ems; its parameter name is lowercase,
        /// unlike the other loaders.
        /// </summary>
        private void LoadPathsFromEmsDiskDat(QuasaLin a_environment)
        {
            switch (system)
            {
                case ZalveroSystems.Cmn:
                    DataPath = a_environment[15];
                    AgencyPath = "";
                    ExecutablePath = a_environment[16];
                    ImagesPath = "";
                    break;
                // Rms reads indexes 19 and 20 here, which the Rms and Jms loaders use for Jms
                // paths.
                case ZalveroSystems.Rms:
                    DataPath = a_environment[19];
                    AgencyPath = a_environment[10];
                    ExecutablePath = a_environment[20];
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Mps:
                    DataPath = a_environment[4];
                    AgencyPath = a_environment[10];
                    ExecutablePath = a_environment[5];
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Qst:
                    DataPath = a_environment[6];
                    AgencyPath = DataPath;
                    ExecutablePath = a_environment[12];
                    ImagesPath = "";
                    break;
                // Fms gets all four paths here, with its executable path taken from index 8.
                case ZalveroSystems.Fms:
                    DataPath = a_environment[7];
                    AgencyPath = a_environment[13];
                    ExecutablePath = a_environment[8];
                    ImagesPath = a_environment[9];
                    break;
                case ZalveroSystems.Inv:
                    DataPath = "";
                    AgencyPath = DataPath;
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                // Ems keeps index 23 as its agency path, the same index the Mps and Fms loaders
                // use for Ems.
                case ZalveroSystems.Ems:
                    DataPath = a_environment[1];
                    AgencyPath = a_environment[23];
                    ExecutablePath = a_environment[2];
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Ams:
                    DataPath = a_environment[14];
                    AgencyPath = DataPath;
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                // Jms and Civ have no entries under an Ems environment.
                case ZalveroSystems.Jms:
                    DataPath = "";
                    AgencyPath = "";
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Civ:
                    DataPath = "";
                    AgencyPath = "";
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Rep:
                    DataPath = "";
                    AgencyPath = "";
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
            }
        }
        /// <summary>
        /// Loader for an environment whose current module is Ams; only Cmn, Qst and Ams receive
        /// paths.
        /// </summary>
        private void LoadPathsFromAmsDiskDat(QuasaLin a_Environment)
        {
            switch (system)
            {
                case ZalveroSystems.Cmn:
                    DataPath = a_Environment[15];
                    AgencyPath = "";
                    ExecutablePath = a_Environment[16];
                    ImagesPath = "";
                    break;
                // Rms, Mps and Fms are all emptied, so they never report installed under this
                // environment.
                case ZalveroSystems.Rms:
                    DataPath = "";
                    AgencyPath = "";
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Mps:
                    DataPath = "";
                    AgencyPath = "";
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Qst:
                    DataPath = a_Environment[6];
                    AgencyPath = DataPath;
                    ExecutablePath = a_Environment[12];
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Fms:
                    DataPath = "";
                    AgencyPath = "";
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Inv:
                    DataPath = "";
                    AgencyPath = DataPath;
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Ems:
                    DataPath = "";
                    AgencyPath = "";
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                // Ams reuses its data path as its agency path and takes its images path from index
                // 9.
                case ZalveroSystems.Ams:
                    DataPath = a_Environment[1];
                    AgencyPath = DataPath;
                    ExecutablePath = a_Environment[2];
                    ImagesPath = a_Environment[9];
                    break;
                case ZalveroSystems.Jms:
                    DataPath = "";
                    AgencyPath = "";
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Civ:
                    DataPath = "";
                    AgencyPath = "";
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Rep:
                    DataPath = "";
                    AgencyPath = "";
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
            }
        }
        /// <summary>
        /// Loader for an environment whose current module is Jms; its Mps and Civ cases match the
        /// Civ loader's index for index.
        /// </summary>
        private void LoadPathsFromJmsDiskDat(QuasaLin a_Environment)
        {
            switch (system)
            {
                case ZalveroSystems.Cmn:
                    DataPath = a_Environment[15];
                    AgencyPath = "";
                    ExecutablePath = a_Environment[16];
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Rms:
                    DataPath = a_Environment[4];
                    AgencyPath = a_Environment[10];
                    ExecutablePath = a_Environment[5];
                    ImagesPath = a_Environment[9];
                    break;
                // Mps reads data from 8 and executable from 13, an index other loaders use for the
                // Fms agency path.
                case ZalveroSystems.Mps:
                    DataPath = a_Environment[8];
                    AgencyPath = a_Environment[10];
                    ExecutablePath = a_Environment[13];
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Qst:
                    DataPath = a_Environment[6];
                    AgencyPath = DataPath;
                    ExecutablePath = a_Environment[12];
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Fms:
                    DataPath = a_Environment[7];
                    AgencyPath = "";
                    ExecutablePath = "";
                    ImagesPath = a_Environment[11];
                    break;
                case ZalveroSystems.Inv:
                    DataPath = "";
                    AgencyPath = DataPath;
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Ems:
                    DataPath = "";
                    AgencyPath = "";
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Ams:
                    DataPath = "";
                    AgencyPath = DataPath;
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                // Jms keeps index 20 as its agency path, the same index the Rms and Civ loaders
                // use for Jms.
                case ZalveroSystems.Jms:
                    DataPath = a_Environment[1];
                    AgencyPath = a_Environment[20];
                    ExecutablePath = a_Environment[2];
                    ImagesPath = "";
                    break;
                // Civ takes indexes 17, 18 and 22, the same as under the Rms loader.
                case ZalveroSystems.Civ:
                    DataPath = a_Environment[17];
                    AgencyPath = a_Environment[18];
                    ExecutablePath = a_Environment[22];
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Rep:
                    DataPath = "";
                    AgencyPath = "";
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
            }
        }
        /// <summary>
        /// Loader for an environment whose current module is Civ; it mirrors the Jms loader except
        /// that Ams is filled and each module's own entries read from 1 and 2.
        /// </summary>
        private void LoadPathsFromCivDiskDat(QuasaLin a_Environment)
        {
            switch (system)
            {
                case ZalveroSystems.Cmn:
                    DataPath = a_Environment[15];
                    AgencyPath = "";
                    ExecutablePath = a_Environment[16];
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Rms:
                    DataPath = a_Environment[4];
                    AgencyPath = a_Environment[10];
                    ExecutablePath = a_Environment[5];
                    ImagesPath = a_Environment[9];
                    break;
                case ZalveroSystems.Mps:
                    DataPath = a_Environment[8];
                    AgencyPath = a_Environment[10];
                    ExecutablePath = a_Environment[13];
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Qst:
                    DataPath = a_Environment[6];
                    AgencyPath = DataPath;
                    ExecutablePath = a_Environment[12];
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Fms:
                    DataPath = a_Environment[7];
                    AgencyPath = "";
                    ExecutablePath = "";
                    ImagesPath = a_Environment[11];
                    break;
                case ZalveroSystems.Inv:
                    DataPath = "";
                    AgencyPath = DataPath;
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Ems:
                    DataPath = "";
                    AgencyPath = "";
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                // Ams is filled here from index 14, where the Jms loader leaves it empty.
                case ZalveroSystems.Ams:
                    DataPath = a_Environment[14];
                    AgencyPath = DataPath;
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Jms:
                    DataPath = a_Environment[19];
                    AgencyPath = a_Environment[20];
                    ExecutablePath = a_Environment[21];
                    ImagesPath = "";
                    break;
                // Civ keeps index 18 as its agency path while its data and executable come from 1
                // and 2.
                case ZalveroSystems.Civ:
                    DataPath = a_Environment[1];
                    AgencyPath = a_Environment[18];
                    ExecutablePath = a_Environment[2];
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Rep:
                    DataPath = "";
                    AgencyPath = "";
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
            }
        }

        /// <summary>
        /// Loader for an environment whose current module is Rep; only Cmn and Rep receive any
        /// paths.
        /// </summary>
        private void LoadPathsFromRepDiskDat(QuasaLin a_Environment)
        {
            switch (system)
            {
                case ZalveroSystems.Cmn:
                    DataPath = a_Environment[15];
                    AgencyPath = "";
                    ExecutablePath = a_Environment[16];
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Rms:
                    DataPath = "";
                    AgencyPath = "";
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Mps:
                    DataPath = "";
                    AgencyPath = "";
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                // AgencyPath copies the "" just assigned, so Qst ends up fully empty here.
                case ZalveroSystems.Qst:
                    DataPath = "";
                    AgencyPath = DataPath;
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Fms:
                    DataPath = "";
                    AgencyPath = "";
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Inv:
                    DataPath = "";
                    AgencyPath = DataPath;
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Ems:
                    DataPath = "";
                    AgencyPath = "";
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Ams:
                    DataPath = "";
                    AgencyPath = DataPath;
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Jms:
                    DataPath = "";
                    AgencyPath = "";
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Civ:
                    DataPath = "";
                    AgencyPath = "";
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                // Rep takes data and executable paths but no agency or images path, so either
                // index 1 or index 2 alone can make it count as installed.
                case ZalveroSystems.Rep:
                    DataPath = a_Environment[1];
                    AgencyPath = "";
                    ExecutablePath = a_Environment[2];
                    ImagesPath = "";
                    break;
            }
        }

        #endregion
    }
}
