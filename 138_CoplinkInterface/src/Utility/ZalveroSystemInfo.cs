/*
 * Builds a description of one system in the enum ZalveroSystems, as seen from the system that a
 * QuasaLin environment reports as current. The constructor stores the system being described and
 * then uses the environment's CurrentSystem to pick one of ten private loaders. Each loader is a
 * table keyed on the stored system that fills the four path properties, either from
 * theEnvironment.Disk(n) or with empty strings. Installed is then derived from whether a data or
 * executable path was found. Acronym and Description depend only on the stored system and are
 * fixed lookups. Every loader and both lookups read m_system, so it has to be set before anything
 * else.
 */
using Coplink_Interface.Enums;

namespace Coplink_Interface.Utility
{
    /// <summary>
    /// Holds the acronym, description, installed flag and four path strings for one system. Only
    /// the constructor sets the system, and the class exposes no setter for it. The path properties
    /// and Installed have public setters, so callers can change them after construction.
    /// </summary>
    public class ZalveroSystemInfo
    {
        #region Private Members

        /// <summary>
        /// These short codes are returned by Acronym, one for each enum member that the switch
        /// there handles. Changing one changes what callers see, but it does not change which
        /// loader or which case is chosen, because those switch on the enum values, not on these
        /// strings.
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

        // Descriptions
        private const string CmnDescription = "Common";
        /// <summary>
        /// These labels are returned by Description for the matching enum member. Each Description
        /// case pairs with the Acronym case for the same member, so a new member needs a constant
        /// here, an acronym constant, and a case in both switches.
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

        // backing fields
        private ZalveroSystems m_system;
        /// <summary>
        /// Set only by the constructor's path check or by the Installed setter. No code shown
        /// recomputes it when a path property changes later, so a caller that edits DataPath
        /// afterwards will not see Installed change.
        /// </summary>
        private bool m_installedValue;
        /// <summary>
        /// All four path fields start as null. They stay null only if no loader runs or the loader
        /// has no case for m_system. Otherwise the chosen case assigns all four, using "" where
        /// that system has no path.
        /// </summary>
        private string m_dataPathValue;
        private string m_agencyPathValue;
        private string m_executablePathValue;
        private string m_imagesPathValue;

        #endregion

        #region Public Properties

        /// <summary>
        /// The ZalveroSystem's acronym
        /// ie. CMN, RMS, MPS, FMS, etc.
        /// </summary>
        public string Acronym
        {
            get
            {
                // The result depends only on the system passed to the constructor, not on the
                // environment's CurrentSystem. For example, a ZalveroSystemInfo for Fms built
                // under an Rms environment still returns the FMS acronym.
                switch (m_system)
                {
                    case ZalveroSystems.Cmn:
                        return CmnAcronym;
                    case ZalveroSystems.Rms:
                        return RmsAcronym;
                    case ZalveroSystems.Mps:
                        return MpsAcronym;
                    case ZalveroSystems.Qst:
                        return QstAcronym;
                    case ZalveroSystems.Fms:
                        return FmsAcronym;
                    case ZalveroSystems.Inv:
                        return InvAcronym;
                    case ZalveroSystems.Ems:
                        return EmsAcronym;
                    case ZalveroSystems.Ams:
                        return AmsAcronym;
                    case ZalveroSystems.Jms:
                        return JmsAcronym;
                    case ZalveroSystems.Civ:
                        return CivAcronym;
                    case ZalveroSystems.Rep:
                        return RepAcronym;
                    default:
                        // A value outside the listed members, such as an integer cast to
                        // ZalveroSystems, gives an empty string rather than throwing.
                        return string.Empty;
                }
            }
        }
        /// <summary>
        /// The ZalveroSystem's description
        /// ie. Police Records, Fire Records, Jail Records, etc.
        /// </summary>
        public string Description
        {
            get
            {
                // This is the same mapping as Acronym, but to the longer label. For example, Jms
                // maps to the jail records description.
                switch (m_system)
                {
                    case ZalveroSystems.Cmn:
                        return CmnDescription;
                    case ZalveroSystems.Rms:
                        return RmsDescription;
                    case ZalveroSystems.Mps:
                        return MpsDescription;
                    case ZalveroSystems.Qst:
                        return QstDescription;
                    case ZalveroSystems.Fms:
                        return FmsDescription;
                    case ZalveroSystems.Inv:
                        return InvDescription;
                    case ZalveroSystems.Ems:
                        return EmsDescription;
                    case ZalveroSystems.Ams:
                        return AmsDescription;
                    case ZalveroSystems.Jms:
                        return JmsDescription;
                    case ZalveroSystems.Civ:
                        return CivDescription;
                    case ZalveroSystems.Rep:
                        return RepDescription;
                    default:
                        // A value outside the listed members, such as an integer cast to the enum,
                        // gives an empty string here as well.
                        return string.Empty;
                }
            }
        }
        /// <summary>
        /// A flag indicated whether or not this ZalveroSystem is installed.
        /// </summary>
        public bool Installed
        {
            // Reports what the constructor decided, unless a caller has since overwritten it
            // through the setter.
            get { return m_installedValue; }
            // Overrides the value the constructor derived from the paths. Nothing else in this
            // class reads the flag, so setting it does not alter any path.
            set { m_installedValue = value; }
        }
        /// <summary>
        /// The path to this system's data files.
        /// </summary>
        public string DataPath
        {
            get { return m_dataPathValue; }
            // Because the constructor reads DataPath through this property after the loader has
            // run, assigning it here inside a loader feeds directly into the Installed decision.
            set { m_dataPathValue = value; }
        }
        /// <summary>
        /// The path to the agency files
        /// </summary>
        public string AgencyPath
        {
            get { return m_agencyPathValue; }
            // In several loader cases this is copied from DataPath right after DataPath is set,
            // rather than read from its own Disk index.
            set { m_agencyPathValue = value; }
        }
        /// <summary>
        /// The path to the executables.
        /// </summary>
        public string ExecutablePath
        {
            get { return m_executablePathValue; }
            set { m_executablePathValue = value; }
        }
        /// <summary>
        /// The path to the images.
        /// </summary>
        public string ImagesPath
        {
            get { return m_imagesPathValue; }
            set { m_imagesPathValue = value; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// theEnvironment must not be null, since reading CurrentSystem on null throws
        /// NullReferenceException. zalveroSystem is stored first because every loader below switches on
        /// m_system.
        /// </summary>
        public ZalveroSystemInfo(ZalveroSystems zalveroSystem, QuasaLin theEnvironment)
        {
            // This must come before the loader call, because every loader chooses its case by
            // reading m_system. If it were assigned after the switch, the loader would see the
            // enum's default value and fill in the wrong system's paths.
            m_system = zalveroSystem;

            // The environment's current system chooses which table is used, and m_system chooses
            // the row inside it. There is no case for Cmn or for values outside the listed
            // members. In those cases no loader runs, all paths stay null, and Installed ends up
            // false.
            switch (theEnvironment.CurrentSystem)
            {
                case ZalveroSystems.Rms:
                    LoadPathsFromRmsDiskDat(theEnvironment);
                    break;
                case ZalveroSystems.Mps:
                    LoadPathsFromMpsDiskDat(theEnvironment);
                    break;
                case ZalveroSystems.Qst:
                    LoadPathsFromQstDiskDat(theEnvironment);
                    break;
                case ZalveroSystems.Fms:
                    LoadPathsFromFmsDiskDat(theEnvironment);
                    break;
                case ZalveroSystems.Inv:
                    LoadPathsFromInvDiskDat(theEnvironment);
                    break;
                case ZalveroSystems.Ems:
                    LoadPathsFromEmsDiskDat(theEnvironment);
                    break;
                case ZalveroSystems.Ams:
                    LoadPathsFromAmsDiskDat(theEnvironment);
                    break;
                case ZalveroSystems.Jms:
                    LoadPathsFromJmsDiskDat(theEnvironment);
                    break;
                case ZalveroSystems.Civ:
                    LoadPathsFromCivDiskDat(theEnvironment);
                    break;
                case ZalveroSystems.Rep:
                    LoadPathsFromRepDiskDat(theEnvironment);
                    break;
            }
            // Check to see if we have at least one of the paths.
            if (!string.IsNullOrEmpty(DataPath) || !string.IsNullOrEmpty(ExecutablePath))
            {
                // Only DataPath and ExecutablePath count toward this check; AgencyPath and
                // ImagesPath do not. For example, with m_system Fms under an Ems environment,
                // DataPath is Disk(7) and ExecutablePath is Disk(8). The system is marked
                // installed if either of those calls returns a non-empty string.
                m_installedValue = true;
            }
            else
            {
                // Reached when both paths are null or empty. That happens when no loader ran, when
                // m_system had no case, or when the chosen row assigned "" to both. An example is
                // Jms under a Qst environment.
                m_installedValue = false;
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// This loader is used when the environment's current system is Rms. As in every loader,
        /// the row for the current system itself (here Rms) reads its data path from Disk(1) and
        /// its executable path from Disk(2). Other systems' rows read other indices.
        /// </summary>
        private void LoadPathsFromRmsDiskDat(QuasaLin theEnvironment)
        {
            // Every case assigns all four properties, so an instance never mixes values from two
            // rows. A value outside the listed members matches no case and leaves the paths null.
            switch (m_system)
            {
                case ZalveroSystems.Rms:
                    // RMS PATHS

                    DataPath = theEnvironment.Disk(1);
                    // Agency paths for Rms and Mps come from Disk(10) in this loader. That index
                    // is shared by both rows, so both systems get the same agency path here.
                    AgencyPath = theEnvironment.Disk(10);
                    ExecutablePath = theEnvironment.Disk(2);
                    ImagesPath = theEnvironment.Disk(9);
                    break;
                case ZalveroSystems.Mps:
                    // MDT PATHS

                    DataPath = theEnvironment.Disk(4);
                    AgencyPath = theEnvironment.Disk(10);
                    ExecutablePath = theEnvironment.Disk(5);
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Cmn:
                    // CAD PATHS

                    DataPath = theEnvironment.Disk(15);
                    // The Cmn row is the same in all ten loaders. It uses Disk(15) for data and
                    // Disk(16) for executables, and has no agency or images path. A Cmn instance
                    // therefore gets the same paths whichever loader runs.
                    AgencyPath = "";
                    ExecutablePath = theEnvironment.Disk(16);
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Qst:
                    // QUEST PATHS

                    DataPath = theEnvironment.Disk(6);
                    // This copies the DataPath value that was just assigned, so it must stay after
                    // the DataPath line. If the two lines were swapped, AgencyPath would get the
                    // previous value, which is null or a value from an earlier assignment.
                    AgencyPath = DataPath;
                    ExecutablePath = theEnvironment.Disk(12);
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Fms:
                    // FMS PATHS

                    DataPath = theEnvironment.Disk(7);
                    AgencyPath = "";
                    // With ExecutablePath empty in this row, Installed for Fms under Rms depends
                    // only on whether Disk(7) returns a non-empty string.
                    ExecutablePath = "";
                    ImagesPath = theEnvironment.Disk(11);
                    break;
                case ZalveroSystems.Inv:
                    // INV PATHS

                    DataPath = "";
                    // DataPath was just set to "", so this copies an empty string too. With all
                    // four empty, an Inv instance under an Rms environment is always reported as
                    // not installed.
                    AgencyPath = DataPath;
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Ems:
                    // EMS PATHS

                    DataPath = "";
                    // This row never calls theEnvironment, so the result for Ems here does not
                    // depend on any Disk value.
                    AgencyPath = "";
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Ams:
                    // AMS PATHS

                    DataPath = theEnvironment.Disk(14);
                    AgencyPath = DataPath;
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Jms:
                    // JMS PATHS

                    DataPath = theEnvironment.Disk(19);
                    AgencyPath = theEnvironment.Disk(20);
                    ExecutablePath = theEnvironment.Disk(21);
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Civ:
                    // CIV PATHS

                    DataPath = theEnvironment.Disk(17);
                    AgencyPath = theEnvironment.Disk(18);
                    ExecutablePath = theEnvironment.Disk(22);
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Rep:
                    // REP PATHS

                    DataPath = "";
                    AgencyPath = "";
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
            }
        }

        /// <summary>
        /// This loader is used when the environment's current system is Mps. Compared with the Rms
        /// loader, the Rms and Mps rows trade places: Rms reads Disk(4) and Disk(5), and Mps reads
        /// Disk(1) and Disk(2).
        /// </summary>
        private void LoadPathsFromMpsDiskDat(QuasaLin theEnvironment)
        {
            switch (m_system)
            {
                case ZalveroSystems.Rms:
                    // RMS PATHS

                    DataPath = theEnvironment.Disk(4);
                    AgencyPath = theEnvironment.Disk(10);
                    ExecutablePath = theEnvironment.Disk(5);
                    ImagesPath = theEnvironment.Disk(9);
                    break;
                case ZalveroSystems.Mps:
                    // MDT PATHS

                    DataPath = theEnvironment.Disk(1);
                    AgencyPath = theEnvironment.Disk(10);
                    ExecutablePath = theEnvironment.Disk(2);
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Cmn:
                    // CAD PATHS

                    DataPath = theEnvironment.Disk(15);
                    AgencyPath = "";
                    ExecutablePath = theEnvironment.Disk(16);
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Qst:
                    // QUEST PATHS

                    DataPath = theEnvironment.Disk(6);
                    AgencyPath = DataPath;
                    ExecutablePath = theEnvironment.Disk(12);
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Fms:
                    // FMS PATHS

                    DataPath = theEnvironment.Disk(7);
                    // Unlike the Rms loader, the Fms row here also takes an agency path from
                    // Disk(13). ExecutablePath is still empty, so Installed again depends on
                    // Disk(7) alone.
                    AgencyPath = theEnvironment.Disk(13);
                    ExecutablePath = "";
                    ImagesPath = theEnvironment.Disk(11);
                    break;
                case ZalveroSystems.Inv:
                    // INV PATHS

                    DataPath = "";
                    AgencyPath = DataPath;
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Ems:
                    // EMS PATHS

                    DataPath = theEnvironment.Disk(21);
                    // The Ems row here reads three indices, 21, 23 and 22. The Fms and Ems loaders
                    // use the same three indices for this row.
                    AgencyPath = theEnvironment.Disk(23);
                    ExecutablePath = theEnvironment.Disk(22);
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Ams:
                    // AMS PATHS

                    DataPath = theEnvironment.Disk(14);
                    AgencyPath = DataPath;
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Jms:
                    // JMS PATHS

                    DataPath = theEnvironment.Disk(19);
                    AgencyPath = "";
                    // Jms and Civ rows in this loader have no agency path. In the Rms loader, the
                    // same rows read one from Disk(20) and Disk(18).
                    ExecutablePath = theEnvironment.Disk(17);
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Civ:
                    // CIV PATHS

                    DataPath = theEnvironment.Disk(20);
                    AgencyPath = "";
                    ExecutablePath = theEnvironment.Disk(18);
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Rep:
                    // REP PATHS

                    DataPath = "";
                    AgencyPath = "";
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
            }
        }

        /// <summary>
        /// This loader is used when the current system is Qst. It fills paths for fewer systems
        /// than most loaders. Ems, Ams, Jms, Civ, Inv and Rep all get empty rows, so instances for
        /// those systems are never marked installed under a Qst environment.
        /// </summary>
        private void LoadPathsFromQstDiskDat(QuasaLin theEnvironment)
        {
            switch (m_system)
            {
                case ZalveroSystems.Rms:
                    // RMS PATHS

                    DataPath = theEnvironment.Disk(3);
                    AgencyPath = theEnvironment.Disk(10);
                    // Rms gets a data path from Disk(3) but no executable path, so its Installed
                    // value depends on Disk(3) alone.
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Mps:
                    // MDT PATHS

                    DataPath = theEnvironment.Disk(4);
                    AgencyPath = theEnvironment.Disk(10);
                    ExecutablePath = theEnvironment.Disk(8);
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Cmn:
                    // CAD PATHS

                    DataPath = theEnvironment.Disk(15);
                    AgencyPath = "";
                    ExecutablePath = theEnvironment.Disk(16);
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Qst:
                    // QUEST PATHS

                    DataPath = theEnvironment.Disk(1);
                    // Qst is the current system here, so its own data comes from Disk(1). The
                    // agency path is copied from it, which means AgencyPath equals Disk(1).
                    AgencyPath = DataPath;
                    ExecutablePath = theEnvironment.Disk(2);
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Fms:
                    // FMS PATHS

                    DataPath = theEnvironment.Disk(5);
                    // Fms reads its data from Disk(5) in this loader, not from Disk(7) as in most
                    // other loaders.
                    AgencyPath = theEnvironment.Disk(13);
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Inv:
                    // INV PATHS

                    DataPath = "";
                    AgencyPath = DataPath;
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Ems:
                    // EMS PATHS

                    DataPath = "";
                    AgencyPath = "";
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Ams:
                    // AMS PATHS

                    DataPath = "";
                    AgencyPath = DataPath;
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Jms:
                    // JMS PATHS

                    DataPath = "";
                    AgencyPath = "";
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Civ:
                    // CIV PATHS

                    DataPath = "";
                    AgencyPath = "";
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Rep:
                    // REP PATHS

                    DataPath = "";
                    AgencyPath = "";
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
            }
        }

        /// <summary>
        /// This loader is used when the current system is Fms. In the Fms row itself, all four
        /// paths are filled, including agency from Disk(13) and images from Disk(9).
        /// </summary>
        private void LoadPathsFromFmsDiskDat(QuasaLin theEnvironment)
        {
            switch (m_system)
            {
                case ZalveroSystems.Rms:
                    // RMS PATHS

                    DataPath = theEnvironment.Disk(7);
                    AgencyPath = theEnvironment.Disk(10);
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Mps:
                    // MDT PATHS

                    DataPath = theEnvironment.Disk(4);
                    AgencyPath = theEnvironment.Disk(10);
                    ExecutablePath = theEnvironment.Disk(5);
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Cmn:
                    // CAD PATHS

                    DataPath = theEnvironment.Disk(15);
                    AgencyPath = "";
                    ExecutablePath = theEnvironment.Disk(16);
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Qst:
                    // QUEST PATHS

                    DataPath = theEnvironment.Disk(6);
                    AgencyPath = DataPath;
                    ExecutablePath = theEnvironment.Disk(12);
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Fms:
                    // FMS PATHS

                    DataPath = theEnvironment.Disk(1);
                    // In this row every path property is non-empty if the Disk calls return
                    // values. Installed needs only one of Disk(1) or Disk(2) to be non-empty.
                    AgencyPath = theEnvironment.Disk(13);
                    ExecutablePath = theEnvironment.Disk(2);
                    ImagesPath = theEnvironment.Disk(9);
                    break;
                case ZalveroSystems.Inv:
                    // INV PATHS

                    DataPath = "";
                    AgencyPath = DataPath;
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Ems:
                    // EMS PATHS

                    DataPath = theEnvironment.Disk(21);
                    AgencyPath = theEnvironment.Disk(23);
                    ExecutablePath = theEnvironment.Disk(22);
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Ams:
                    // AMS PATHS

                    DataPath = theEnvironment.Disk(14);
                    AgencyPath = DataPath;
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Jms:
                    // JMS PATHS

                    DataPath = "";
                    AgencyPath = "";
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Civ:
                    // CIV PATHS

                    DataPath = "";
                    AgencyPath = "";
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Rep:
                    // REP PATHS

                    DataPath = "";
                    AgencyPath = "";
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
            }
        }

        /// <summary>
        /// This loader is used when the current system is Inv. Inv's own row reads Disk(1), Disk(2)
        /// and Disk(9), and the agency path is copied from data.
        /// </summary>
        private void LoadPathsFromInvDiskDat(QuasaLin theEnvironment)
        {
            switch (m_system)
            {
                case ZalveroSystems.Rms:
                    // RMS PATHS

                    DataPath = theEnvironment.Disk(4);
                    AgencyPath = theEnvironment.Disk(10);
                    ExecutablePath = theEnvironment.Disk(5);
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Mps:
                    // MDT PATHS

                    DataPath = theEnvironment.Disk(6);
                    AgencyPath = theEnvironment.Disk(10);
                    ExecutablePath = theEnvironment.Disk(8);
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Cmn:
                    // CAD PATHS

                    DataPath = theEnvironment.Disk(15);
                    AgencyPath = "";
                    ExecutablePath = theEnvironment.Disk(16);
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Qst:
                    // QUEST PATHS

                    DataPath = "";
                    AgencyPath = DataPath;
                    ExecutablePath = theEnvironment.Disk(12);
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Fms:
                    // FMS PATHS

                    DataPath = theEnvironment.Disk(7);
                    AgencyPath = "";
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Inv:
                    // INV PATHS

                    DataPath = theEnvironment.Disk(1);
                    // This assignment depends on the DataPath line above it having already run,
                    // just as in the other rows that copy the data path.
                    AgencyPath = DataPath;
                    ExecutablePath = theEnvironment.Disk(2);
                    ImagesPath = theEnvironment.Disk(9);
                    break;
                case ZalveroSystems.Ems:
                    // EMS PATHS

                    DataPath = "";
                    AgencyPath = "";
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Ams:
                    // AMS PATHS

                    DataPath = "";
                    AgencyPath = DataPath;
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Jms:
                    // JMS PATHS

                    DataPath = theEnvironment.Disk(19);
                    AgencyPath = "";
                    ExecutablePath = theEnvironment.Disk(21);
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Civ:
                    // CIV PATHS

                    DataPath = theEnvironment.Disk(20);
                    AgencyPath = "";
                    ExecutablePath = theEnvironment.Disk(22);
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Rep:
                    // REP PATHS

                    DataPath = "";
                    AgencyPath = "";
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
            }
        }

        /// <summary>
        /// This loader is used when the current system is Ems. Besides its own row, it is the only
        /// loader that sets an executable path (Disk(8)) for Fms other than Fms's own loader.
        /// </summary>
        private void LoadPathsFromEmsDiskDat(QuasaLin theEnvironment)
        {
            switch (m_system)
            {
                case ZalveroSystems.Rms:
                    // RMS PATHS

                    DataPath = theEnvironment.Disk(19);
                    AgencyPath = theEnvironment.Disk(10);
                    ExecutablePath = theEnvironment.Disk(20);
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Mps:
                    // MDT PATHS

                    DataPath = theEnvironment.Disk(4);
                    AgencyPath = theEnvironment.Disk(10);
                    ExecutablePath = theEnvironment.Disk(5);
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Cmn:
                    // CAD PATHS

                    DataPath = theEnvironment.Disk(15);
                    AgencyPath = "";
                    ExecutablePath = theEnvironment.Disk(16);
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Qst:
                    // QUEST PATHS

                    DataPath = theEnvironment.Disk(6);
                    AgencyPath = DataPath;
                    ExecutablePath = theEnvironment.Disk(12);
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Fms:
                    // FMS PATHS

                    DataPath = theEnvironment.Disk(7);
                    AgencyPath = theEnvironment.Disk(13);
                    ExecutablePath = theEnvironment.Disk(8);
                    ImagesPath = theEnvironment.Disk(9);
                    break;
                case ZalveroSystems.Inv:
                    // INV PATHS

                    DataPath = "";
                    AgencyPath = DataPath;
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Ems:
                    // EMS PATHS

                    DataPath = theEnvironment.Disk(1);
                    // The agency path for Ems is Disk(23) in its own loader as well as in the Mps
                    // and Fms loaders. Only data and executables switch to Disk(1) and Disk(2).
                    AgencyPath = theEnvironment.Disk(23);
                    ExecutablePath = theEnvironment.Disk(2);
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Ams:
                    // AMS PATHS

                    DataPath = theEnvironment.Disk(14);
                    AgencyPath = DataPath;
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Jms:
                    // JMS PATHS

                    DataPath = "";
                    AgencyPath = "";
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Civ:
                    // CIV PATHS

                    DataPath = "";
                    AgencyPath = "";
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Rep:
                    // REP PATHS

                    DataPath = "";
                    AgencyPath = "";
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
            }
        }

        /// <summary>
        /// This loader is used when the current system is Ams. Only the Cmn, Qst and Ams rows call
        /// theEnvironment. Every other system gets four empty strings and so is reported as not
        /// installed.
        /// </summary>
        private void LoadPathsFromAmsDiskDat(QuasaLin theEnvironment)
        {
            switch (m_system)
            {
                case ZalveroSystems.Rms:
                    // RMS PATHS

                    DataPath = "";
                    // This row assigns no values from theEnvironment, so no Disk call is made for
                    // Rms under an Ams environment.
                    AgencyPath = "";
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Mps:
                    // MDT PATHS

                    DataPath = "";
                    AgencyPath = "";
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Cmn:
                    // CAD PATHS

                    DataPath = theEnvironment.Disk(15);
                    AgencyPath = "";
                    ExecutablePath = theEnvironment.Disk(16);
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Qst:
                    // QUEST PATHS

                    DataPath = theEnvironment.Disk(6);
                    AgencyPath = DataPath;
                    ExecutablePath = theEnvironment.Disk(12);
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Fms:
                    // FMS PATHS

                    DataPath = "";
                    AgencyPath = "";
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Inv:
                    // INV PATHS

                    DataPath = "";
                    AgencyPath = DataPath;
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Ems:
                    // EMS PATHS

                    DataPath = "";
                    AgencyPath = "";
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Ams:
                    // AMS PATHS

                    DataPath = theEnvironment.Disk(1);
                    // The agency path copies the data path from Disk(1), the same pattern the Ams
                    // row follows in every loader. Images come from Disk(9).
                    AgencyPath = DataPath;
                    ExecutablePath = theEnvironment.Disk(2);
                    ImagesPath = theEnvironment.Disk(9);
                    break;
                case ZalveroSystems.Jms:
                    // JMS PATHS

                    DataPath = "";
                    AgencyPath = "";
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Civ:
                    // CIV PATHS

                    DataPath = "";
                    AgencyPath = "";
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Rep:
                    // REP PATHS

                    DataPath = "";
                    AgencyPath = "";
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
            }
        }

        /// <summary>
        /// This loader is used when the current system is Jms. Its rows mostly match the Rms
        /// loader, but Rms and Mps read from different indices, and Jms's own row uses Disk(1) and
        /// Disk(2).
        /// </summary>
        private void LoadPathsFromJmsDiskDat(QuasaLin theEnvironment)
        {
            switch (m_system)
            {
                case ZalveroSystems.Rms:
                    // RMS PATHS

                    DataPath = theEnvironment.Disk(4);
                    AgencyPath = theEnvironment.Disk(10);
                    ExecutablePath = theEnvironment.Disk(5);
                    ImagesPath = theEnvironment.Disk(9);
                    break;
                case ZalveroSystems.Mps:
                    // MDT PATHS

                    DataPath = theEnvironment.Disk(8);
                    // Mps reads its data from Disk(8) and its executables from Disk(13) here, the
                    // same as in the Civ loader.
                    AgencyPath = theEnvironment.Disk(10);
                    ExecutablePath = theEnvironment.Disk(13);
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Cmn:
                    // CAD PATHS

                    DataPath = theEnvironment.Disk(15);
                    AgencyPath = "";
                    ExecutablePath = theEnvironment.Disk(16);
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Qst:
                    // QUEST PATHS

                    DataPath = theEnvironment.Disk(6);
                    AgencyPath = DataPath;
                    ExecutablePath = theEnvironment.Disk(12);
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Fms:
                    // FMS PATHS

                    DataPath = theEnvironment.Disk(7);
                    AgencyPath = "";
                    ExecutablePath = "";
                    ImagesPath = theEnvironment.Disk(11);
                    break;
                case ZalveroSystems.Inv:
                    // INV PATHS

                    DataPath = "";
                    AgencyPath = DataPath;
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Ems:
                    // EMS PATHS

                    DataPath = "";
                    AgencyPath = "";
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Ams:
                    // AMS PATHS

                    DataPath = theEnvironment.Disk(14);
                    AgencyPath = DataPath;
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Jms:
                    // JMS PATHS

                    DataPath = theEnvironment.Disk(1);
                    // The agency path stays on Disk(20) even for the current system. That is the
                    // index the Rms and Civ loaders also use for the Jms agency path.
                    AgencyPath = theEnvironment.Disk(20);
                    ExecutablePath = theEnvironment.Disk(2);
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Civ:
                    // CIV PATHS

                    DataPath = theEnvironment.Disk(17);
                    AgencyPath = theEnvironment.Disk(18);
                    ExecutablePath = theEnvironment.Disk(22);
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Rep:
                    // REP PATHS

                    DataPath = "";
                    AgencyPath = "";
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
            }
        }

        /// <summary>
        /// This loader is used when the current system is Civ. Apart from the Civ row, it assigns
        /// each system the same values as the Jms loader, except that the Jms row here reads its
        /// paths from Disk(19), Disk(20) and Disk(21).
        /// </summary>
        private void LoadPathsFromCivDiskDat(QuasaLin theEnvironment)
        {
            switch (m_system)
            {
                case ZalveroSystems.Rms:
                    // RMS PATHS

                    DataPath = theEnvironment.Disk(4);
                    AgencyPath = theEnvironment.Disk(10);
                    ExecutablePath = theEnvironment.Disk(5);
                    ImagesPath = theEnvironment.Disk(9);
                    break;
                case ZalveroSystems.Mps:
                    // MDT PATHS

                    DataPath = theEnvironment.Disk(8);
                    AgencyPath = theEnvironment.Disk(10);
                    ExecutablePath = theEnvironment.Disk(13);
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Cmn:
                    // CAD PATHS

                    DataPath = theEnvironment.Disk(15);
                    AgencyPath = "";
                    ExecutablePath = theEnvironment.Disk(16);
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Qst:
                    // QUEST PATHS

                    DataPath = theEnvironment.Disk(6);
                    AgencyPath = DataPath;
                    ExecutablePath = theEnvironment.Disk(12);
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Fms:
                    // FMS PATHS

                    DataPath = theEnvironment.Disk(7);
                    AgencyPath = "";
                    ExecutablePath = "";
                    ImagesPath = theEnvironment.Disk(11);
                    break;
                case ZalveroSystems.Inv:
                    // INV PATHS

                    DataPath = "";
                    AgencyPath = DataPath;
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Ems:
                    // EMS PATHS

                    DataPath = "";
                    AgencyPath = "";
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Ams:
                    // AMS PATHS

                    DataPath = theEnvironment.Disk(14);
                    AgencyPath = DataPath;
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Jms:
                    // JMS PATHS

                    DataPath = theEnvironment.Disk(19);
                    AgencyPath = theEnvironment.Disk(20);
                    ExecutablePath = theEnvironment.Disk(21);
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Civ:
                    // CIV PATHS

                    DataPath = theEnvironment.Disk(1);
                    // The agency path for Civ remains Disk(18), the same index the Rms and Jms
                    // loaders use for the Civ row. Only data and executables move to Disk(1) and
                    // Disk(2).
                    AgencyPath = theEnvironment.Disk(18);
                    ExecutablePath = theEnvironment.Disk(2);
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Rep:
                    // REP PATHS

                    DataPath = "";
                    AgencyPath = "";
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
            }
        }

        /// <summary>
        /// This loader is used when the current system is Rep. Only the Cmn and Rep rows read from
        /// theEnvironment. Every other row is empty, so any other system is reported as not
        /// installed under a Rep environment.
        /// </summary>
        private void LoadPathsFromRepDiskDat(QuasaLin theEnvironment)
        {
            switch (m_system)
            {
                case ZalveroSystems.Rms:
                    // RMS PATHS

                    DataPath = "";
                    AgencyPath = "";
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Mps:
                    // MDT PATHS

                    DataPath = "";
                    AgencyPath = "";
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Cmn:
                    // CAD PATHS

                    DataPath = theEnvironment.Disk(15);
                    AgencyPath = "";
                    ExecutablePath = theEnvironment.Disk(16);
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Qst:
                    // QUEST PATHS

                    DataPath = "";
                    // DataPath was just set to "", so AgencyPath is "" as well, and ExecutablePath
                    // is also empty. Qst is therefore not installed here.
                    AgencyPath = DataPath;
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Fms:
                    // FMS PATHS

                    DataPath = "";
                    AgencyPath = "";
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Inv:
                    // INV PATHS

                    DataPath = "";
                    AgencyPath = DataPath;
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Ems:
                    // EMS PATHS

                    DataPath = "";
                    AgencyPath = "";
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Ams:
                    // AMS PATHS

                    DataPath = "";
                    AgencyPath = DataPath;
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Jms:
                    // JMS PATHS

                    DataPath = "";
                    AgencyPath = "";
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Civ:
                    // CIV PATHS

                    DataPath = "";
                    AgencyPath = "";
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;
                case ZalveroSystems.Rep:
                    // REP PATHS

                    DataPath = theEnvironment.Disk(1);
                    // Rep has no agency path even in its own loader, so AgencyPath is always ""
                    // for a Rep instance built by any loader.
                    AgencyPath = "";
                    ExecutablePath = theEnvironment.Disk(2);
                    ImagesPath = "";
                    break;
            }
        }

        #endregion
    }
}
