/*
 * Describes one module of the suite by mapping a ZalveroSystems value to a short acronym and a
 * display description, and by filling four folder paths (data, agency, executable, images) from
 * numbered Disk entries of a QuasaLin environment. The constructor stores the described module,
 * then branches on the environment's CurrentSystem to one of ten loader methods. Each loader
 * branches again on the described module and reads Disk(n) with indices fixed for that pair of
 * running and described module. After loading, Installed is derived from whether a data or
 * executable path was found. The paths and Installed stay writable afterwards, so a caller can
 * override what the constructor chose.
 */
using System;
using QuaveVik.Zalvero.AVL.Tools.Enums;

namespace QuaveVik.Zalvero.AVL.Tools.Utility
{
    /// <summary>
    /// An instance is tied to one described module for its whole life, since m_system is set only
    /// in the constructor and has no setter; the paths, in contrast, can be reassigned at any time.
    /// </summary>
    public class ZalveroSystemInfo
    {
        #region Private/Protected Consts

        /// <summary>
        /// Acronym and Description constants come in pairs, one pair per module. A new
        /// ZalveroSystems value needs a case in both getters, in the constructor switch and in
        /// every loader, or it falls to the default branches.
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
        /// Description returns these in the same case order as the acronyms above, so a module's
        /// acronym and description always come from the same m_system value and can never disagree.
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

        #endregion Private/Protected Consts

        #region Private/Protected Data Members

        /// <summary>
        /// Read by Acronym, Description and every loader. The loader is chosen by the running
        /// module, but the case inside that loader is chosen by this value, so both must be known
        /// before any path is filled.
        /// </summary>
        private ZalveroSystems m_system;
        /// <summary>
        /// Computed once at the end of the constructor from DataPath and ExecutablePath. Assigning
        /// those paths later does not recompute it; only the Installed setter changes it
        /// afterwards.
        /// </summary>
        private Boolean m_installedValue;
        /// <summary>
        /// The four path fields start as null and are replaced by a loader. Each handled case in
        /// every loader assigns all four, using "" where the running module has no entry for that
        /// path.
        /// </summary>
        private String m_dataPathValue;
        private String m_agencyPathValue;
        private String m_executablePathValue;
        private String m_imagesPathValue;

        #endregion Private/Protected Data Members

        #region Public Properties
        /// <summary>
        /// Switches on the described module, not the running one, so the acronym is the same
        /// whichever environment built the instance. A value without a case gives "" rather than
        /// null, so callers can concatenate or compare without a null check.
        /// </summary>
        public String Acronym
        {
            get
            {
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
                        return "";
                }
            }
        }

        /// <summary>
        /// Same switch as Acronym over the same cases, so for any described module both getters
        /// either return their paired constants or both return "".
        /// </summary>
        public String Description
        {
            get
            {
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
                        return "";
                }
            }
        }

        /// <summary>
        /// Not tied to the paths after construction: setting DataPath or ExecutablePath to "" later
        /// leaves this value as it was, and assigning here overrides the result the constructor
        /// derived.
        /// </summary>
        public Boolean Installed
        {
            get
            {
                return m_installedValue;
            }

            set
            {
                m_installedValue = value;
            }
        }

        /// <summary>
        /// Under every loader, the Qst, Inv and Ams cases copy this value into AgencyPath right
        /// after setting it, so for those modules the two start equal; setting DataPath later does
        /// not carry over to AgencyPath.
        /// </summary>
        public String DataPath
        {
            get
            {
                return m_dataPathValue;
            }

            set
            {
                m_dataPathValue = value;
            }
        }

        /// <summary>
        /// Never consulted by Installed. For Rms and Mps it is Disk(10) in every loader that gives
        /// them paths at all; the AMS and REP loaders give both modules "".
        /// </summary>
        public String AgencyPath
        {
            get
            {
                return m_agencyPathValue;
            }

            set
            {
                m_agencyPathValue = value;
            }
        }

        /// <summary>
        /// Counts toward Installed together with DataPath, so a module with an executable path but
        /// no data path is still reported as installed. Example: Qst under the INV loader gets
        /// DataPath "" and ExecutablePath Disk(12), so it is installed when Disk(12) is not empty.
        /// </summary>
        public String ExecutablePath
        {
            get
            {
                return m_executablePathValue;
            }

            set
            {
                m_executablePathValue = value;
            }
        }

        /// <summary>
        /// Never consulted by Installed. Many pairs leave it as ""; when the running module
        /// describes itself, the RMS, FMS, INV and AMS loaders give it Disk(9).
        /// </summary>
        public String ImagesPath
        {
            get
            {
                return m_imagesPathValue;
            }

            set
            {
                m_imagesPathValue = value;
            }
        }

        #endregion Public Properties

        #region Construction and Destruction

        /// <summary>
        /// zalveroSystem is the module being described. theEnvironment.CurrentSystem is the module
        /// running now and picks the loader, so the same described module can get different index
        /// numbers, and different paths, depending on which module builds it.
        /// </summary>
        public ZalveroSystemInfo(ZalveroSystems zalveroSystem, QuasaLin theEnvironment)
        {
            // Has to be stored before the switch below, because each loader picks its case by
            // reading m_system; loading first would switch on the default enum value instead of
            // the described module.
            m_system = zalveroSystem;

            // Install drives dependent upon current ZALVERO System.
            switch (theEnvironment.CurrentSystem)
            {
                // Only the running module picks the loader. Example: describing Fms while
                // CurrentSystem is Rms takes LoadPathsFromRmsDiskDat and gives DataPath Disk(7),
                // AgencyPath "", ExecutablePath "" and ImagesPath Disk(11); with CurrentSystem Fms
                // the same description gets Disk(1), Disk(13), Disk(2) and Disk(9). A
                // CurrentSystem with no case here, Cmn included, runs no loader and leaves all
                // four paths null.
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

            // Only DataPath and ExecutablePath count. The test compares with "", so a path that
            // was never assigned (null) also differs from "" and yields true. Example: Inv under
            // the RMS loader gets "" for both and is not installed; Cmn under any loader gets
            // Disk(15) and Disk(16) and is installed when either is not empty.
            m_installedValue = (DataPath != "" || ExecutablePath != "");
        }

        #endregion Construction and Destruction

        #region Methods

        /// <summary>
        /// Update the path with a trailing back slash if not present.
        /// </summary>
        private String FixPath(String pathValue)
        {
            // An empty string comes back unchanged, so a missing path never turns into a lone
            // backslash. "Data" becomes "Data\", while "Data\" is returned as is. A null argument
            // passes the first test and then throws NullReferenceException at EndsWith.
            if (pathValue != "" && !pathValue.EndsWith("\\"))
            {
                pathValue += "\\";
            }

            return pathValue;
        }

        /// <summary>
        /// Loads the paths of each system when running under the RMS system.
        /// </summary>
        private void LoadPathsFromRmsDiskDat(QuasaLin theEnvironment)
        {
            // Every loader follows the same shape: Cmn reads Disk(15) for data and Disk(16) for
            // executables, and the running module describing itself reads Disk(1) for data and
            // Disk(2) for executables. The other indices change from loader to loader, so an index
            // number only has meaning inside one loader, and a change to one loader's table has no
            // effect on the others.
            switch (m_system)
            {
                case ZalveroSystems.Cmn:
                    DataPath = theEnvironment.Disk(15);
                    AgencyPath = "";
                    ExecutablePath = theEnvironment.Disk(16);
                    ImagesPath = "";
                    break;

                // The running module describing itself: besides the shared Disk(1) and Disk(2),
                // its agency path comes from Disk(10) and its images from Disk(9).
                case ZalveroSystems.Rms:
                    DataPath = theEnvironment.Disk(1);
                    AgencyPath = theEnvironment.Disk(10);
                    ExecutablePath = theEnvironment.Disk(2);
                    ImagesPath = theEnvironment.Disk(9);
                    break;

                // Mps reads Disk(4) and Disk(5) here, the same indices the MPS loader gives to
                // Rms, so the data and executable indices of Rms and Mps swap between the two
                // loaders.
                case ZalveroSystems.Mps:
                    DataPath = theEnvironment.Disk(4);
                    AgencyPath = theEnvironment.Disk(10);
                    ExecutablePath = theEnvironment.Disk(5);
                    ImagesPath = "";
                    break;

                // AgencyPath = DataPath copies the value assigned on the line before, so the order
                // matters: swapping the two lines would copy the previous DataPath, which is null
                // on the constructor's first pass.
                case ZalveroSystems.Qst:
                    DataPath = theEnvironment.Disk(6);
                    AgencyPath = DataPath;
                    ExecutablePath = theEnvironment.Disk(12);
                    ImagesPath = "";
                    break;

                // Fms gets no executable path under this loader, so its Installed value rests on
                // Disk(7) alone.
                case ZalveroSystems.Fms:
                    DataPath = theEnvironment.Disk(7);
                    AgencyPath = "";
                    ExecutablePath = "";
                    ImagesPath = theEnvironment.Disk(11);
                    break;

                // Inv gets "" for every path under this loader, so it is reported as not
                // installed; the INV loader is the only one that gives Inv real indices.
                case ZalveroSystems.Inv:
                    DataPath = "";
                    AgencyPath = DataPath;
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;

                // Ems has no paths when RMS is running, so Installed comes out false here, whereas
                // the MPS, FMS and EMS loaders give it Disk(21) or Disk(1).
                case ZalveroSystems.Ems:
                    DataPath = "";
                    AgencyPath = "";
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;

                // Ams has a data path but no executable, so its Installed value depends only on
                // Disk(14); AgencyPath copies that same string.
                case ZalveroSystems.Ams:
                    DataPath = theEnvironment.Disk(14);
                    AgencyPath = DataPath;
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;

                // Jms reads three consecutive indices here, 19 to 21, with no images path.
                case ZalveroSystems.Jms:
                    DataPath = theEnvironment.Disk(19);
                    AgencyPath = theEnvironment.Disk(20);
                    ExecutablePath = theEnvironment.Disk(21);
                    ImagesPath = "";
                    break;

                // Civ reads Disk(17), Disk(18) and Disk(22); the JMS loader uses exactly the same
                // three indices for Civ.
                case ZalveroSystems.Civ:
                    DataPath = theEnvironment.Disk(17);
                    AgencyPath = theEnvironment.Disk(18);
                    ExecutablePath = theEnvironment.Disk(22);
                    ImagesPath = "";
                    break;

                // Rep is "" in every loader except its own, so it is reported as installed only
                // when REP itself is running.
                case ZalveroSystems.Rep:
                    DataPath = "";
                    AgencyPath = "";
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;

                // Reached only for enum values without a case above; the four paths are then left
                // untouched, which within the constructor means they stay null.
                default:
                    break;
            }
        }

        /// <summary>
        /// Loads the paths of each system when running under the MPS system.
        /// </summary>
        private void LoadPathsFromMpsDiskDat(QuasaLin theEnvironment)
        {
            // Compared with the RMS loader, Rms and Mps swap their data and executable indices,
            // Fms gains agency Disk(13), and Ems, Jms and Civ read different indices.
            switch (m_system)
            {
                case ZalveroSystems.Cmn:
                    DataPath = theEnvironment.Disk(15);
                    AgencyPath = "";
                    ExecutablePath = theEnvironment.Disk(16);
                    ImagesPath = "";
                    break;

                // Rms keeps agency Disk(10) and images Disk(9) even when MPS is running, so only
                // its data and executable indices differ from the RMS loader.
                case ZalveroSystems.Rms:
                    DataPath = theEnvironment.Disk(4);
                    AgencyPath = theEnvironment.Disk(10);
                    ExecutablePath = theEnvironment.Disk(5);
                    ImagesPath = theEnvironment.Disk(9);
                    break;

                case ZalveroSystems.Mps:
                    DataPath = theEnvironment.Disk(1);
                    AgencyPath = theEnvironment.Disk(10);
                    ExecutablePath = theEnvironment.Disk(2);
                    ImagesPath = "";
                    break;

                case ZalveroSystems.Qst:
                    DataPath = theEnvironment.Disk(6);
                    AgencyPath = DataPath;
                    ExecutablePath = theEnvironment.Disk(12);
                    ImagesPath = "";
                    break;

                // Fms has agency Disk(13) here but still no executable path, so Installed depends
                // on Disk(7) only.
                case ZalveroSystems.Fms:
                    DataPath = theEnvironment.Disk(7);
                    AgencyPath = theEnvironment.Disk(13);
                    ExecutablePath = "";
                    ImagesPath = theEnvironment.Disk(11);
                    break;

                case ZalveroSystems.Inv:
                    DataPath = "";
                    AgencyPath = DataPath;
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;

                // Ems reads Disk(21), Disk(23) and Disk(22), the same three indices the FMS loader
                // gives it.
                case ZalveroSystems.Ems:
                    DataPath = theEnvironment.Disk(21);
                    AgencyPath = theEnvironment.Disk(23);
                    ExecutablePath = theEnvironment.Disk(22);
                    ImagesPath = "";
                    break;

                case ZalveroSystems.Ams:
                    DataPath = theEnvironment.Disk(14);
                    AgencyPath = DataPath;
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;

                // Jms and Civ have no agency path under this loader; their executables come from
                // Disk(17) and Disk(18), indices that the RMS loader uses for Civ's data and
                // agency paths.
                case ZalveroSystems.Jms:
                    DataPath = theEnvironment.Disk(19);
                    AgencyPath = "";
                    ExecutablePath = theEnvironment.Disk(17);
                    ImagesPath = "";
                    break;

                case ZalveroSystems.Civ:
                    DataPath = theEnvironment.Disk(20);
                    AgencyPath = "";
                    ExecutablePath = theEnvironment.Disk(18);
                    ImagesPath = "";
                    break;

                // As in the RMS loader, Rep gets only empty paths and so is not installed.
                case ZalveroSystems.Rep:
                    DataPath = "";
                    AgencyPath = "";
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;

                // Leaves the paths untouched for values without a case, as in every loader.
                default:
                    break;
            }
        }

        /// <summary>
        /// Loads the paths of each system when running under the QST system.
        /// </summary>
        private void LoadPathsFromQstDiskDat(QuasaLin theEnvironment)
        {
            // Under QST, Rms gets a data path Disk(3) with no executable, and Inv, Ems, Ams, Jms,
            // Civ and Rep receive "" for every path.
            switch (m_system)
            {
                case ZalveroSystems.Cmn:
                    DataPath = theEnvironment.Disk(15);
                    AgencyPath = "";
                    ExecutablePath = theEnvironment.Disk(16);
                    ImagesPath = "";
                    break;

                // Rms has no executable path here, so its Installed value depends only on Disk(3).
                case ZalveroSystems.Rms:
                    DataPath = theEnvironment.Disk(3);
                    AgencyPath = theEnvironment.Disk(10);
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;

                // Mps reads its executable from Disk(8) here, not the Disk(5) used by the RMS
                // loader.
                case ZalveroSystems.Mps:
                    DataPath = theEnvironment.Disk(4);
                    AgencyPath = theEnvironment.Disk(10);
                    ExecutablePath = theEnvironment.Disk(8);
                    ImagesPath = "";
                    break;

                case ZalveroSystems.Qst:
                    DataPath = theEnvironment.Disk(1);
                    AgencyPath = DataPath;
                    ExecutablePath = theEnvironment.Disk(2);
                    ImagesPath = "";
                    break;

                // Fms data comes from Disk(5), an index the RMS loader uses for the Mps
                // executable; Fms has no images path under this loader.
                case ZalveroSystems.Fms:
                    DataPath = theEnvironment.Disk(5);
                    AgencyPath = theEnvironment.Disk(13);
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

                // DataPath is "" for Ams here, so the copy into AgencyPath is also "" and Ams is
                // not installed.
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

                // Values without a case above keep whatever paths they had.
                default:
                    break;
            }
        }

        /// <summary>
        /// Loads the paths of each system when running under the FMS system.
        /// </summary>
        private void LoadPathsFromFmsDiskDat(QuasaLin theEnvironment)
        {
            // Under FMS, Rms reads Disk(7), the index most other loaders give to Fms data, while
            // Fms itself moves to Disk(1).
            switch (m_system)
            {
                case ZalveroSystems.Cmn:
                    DataPath = theEnvironment.Disk(15);
                    AgencyPath = "";
                    ExecutablePath = theEnvironment.Disk(16);
                    ImagesPath = "";
                    break;

                // Rms gets data and agency only; with ExecutablePath "" its Installed value
                // depends on Disk(7).
                case ZalveroSystems.Rms:
                    DataPath = theEnvironment.Disk(7);
                    AgencyPath = theEnvironment.Disk(10);
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;

                case ZalveroSystems.Mps:
                    DataPath = theEnvironment.Disk(4);
                    AgencyPath = theEnvironment.Disk(10);
                    ExecutablePath = theEnvironment.Disk(5);
                    ImagesPath = "";
                    break;

                case ZalveroSystems.Qst:
                    DataPath = theEnvironment.Disk(6);
                    AgencyPath = DataPath;
                    ExecutablePath = theEnvironment.Disk(12);
                    ImagesPath = "";
                    break;

                // Fms describing itself fills all four paths, taking agency from Disk(13) like the
                // MPS and EMS loaders do for Fms.
                case ZalveroSystems.Fms:
                    DataPath = theEnvironment.Disk(1);
                    AgencyPath = theEnvironment.Disk(13);
                    ExecutablePath = theEnvironment.Disk(2);
                    ImagesPath = theEnvironment.Disk(9);
                    break;

                case ZalveroSystems.Inv:
                    DataPath = "";
                    AgencyPath = DataPath;
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;

                // Ems reads the same Disk(21), Disk(23) and Disk(22) as under the MPS loader.
                case ZalveroSystems.Ems:
                    DataPath = theEnvironment.Disk(21);
                    AgencyPath = theEnvironment.Disk(23);
                    ExecutablePath = theEnvironment.Disk(22);
                    ImagesPath = "";
                    break;

                case ZalveroSystems.Ams:
                    DataPath = theEnvironment.Disk(14);
                    AgencyPath = DataPath;
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;

                // Jms gets "" throughout; Civ and Rep below do the same, so none of the three is
                // installed under this loader.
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

                // Values without a case above keep their current paths.
                default:
                    break;
            }
        }

        /// <summary>
        /// Loads the paths of each system when running under the INV system.
        /// </summary>
        private void LoadPathsFromInvDiskDat(QuasaLin theEnvironment)
        {
            // Under INV, Qst has an executable path Disk(12) but DataPath "", so AgencyPath copies
            // "" while Installed can still be true.
            switch (m_system)
            {
                case ZalveroSystems.Cmn:
                    DataPath = theEnvironment.Disk(15);
                    AgencyPath = "";
                    ExecutablePath = theEnvironment.Disk(16);
                    ImagesPath = "";
                    break;

                // Rms reads Disk(4) and Disk(5), matching the MPS, JMS and CIV loaders, but gets
                // no images path here.
                case ZalveroSystems.Rms:
                    DataPath = theEnvironment.Disk(4);
                    AgencyPath = theEnvironment.Disk(10);
                    ExecutablePath = theEnvironment.Disk(5);
                    ImagesPath = "";
                    break;

                // Mps reads Disk(6) for data, the index other loaders give to Qst data, and
                // Disk(8) for executables.
                case ZalveroSystems.Mps:
                    DataPath = theEnvironment.Disk(6);
                    AgencyPath = theEnvironment.Disk(10);
                    ExecutablePath = theEnvironment.Disk(8);
                    ImagesPath = "";
                    break;

                case ZalveroSystems.Qst:
                    DataPath = "";
                    AgencyPath = DataPath;
                    ExecutablePath = theEnvironment.Disk(12);
                    ImagesPath = "";
                    break;

                // Fms has only a data path, Disk(7), so Installed depends on that index alone.
                case ZalveroSystems.Fms:
                    DataPath = theEnvironment.Disk(7);
                    AgencyPath = "";
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;

                // Inv describing itself is the only case in any loader where Inv gets indices;
                // AgencyPath copies Disk(1) because DataPath was set on the previous line.
                case ZalveroSystems.Inv:
                    DataPath = theEnvironment.Disk(1);
                    AgencyPath = DataPath;
                    ExecutablePath = theEnvironment.Disk(2);
                    ImagesPath = theEnvironment.Disk(9);
                    break;

                case ZalveroSystems.Ems:
                    DataPath = "";
                    AgencyPath = "";
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;

                // Ams is empty here, unlike the RMS, MPS, FMS, EMS, JMS and CIV loaders that give
                // it Disk(14).
                case ZalveroSystems.Ams:
                    DataPath = "";
                    AgencyPath = DataPath;
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;

                // Jms reads Disk(19) and Disk(21) with no agency path; Civ below mirrors this with
                // Disk(20) and Disk(22).
                case ZalveroSystems.Jms:
                    DataPath = theEnvironment.Disk(19);
                    AgencyPath = "";
                    ExecutablePath = theEnvironment.Disk(21);
                    ImagesPath = "";
                    break;

                case ZalveroSystems.Civ:
                    DataPath = theEnvironment.Disk(20);
                    AgencyPath = "";
                    ExecutablePath = theEnvironment.Disk(22);
                    ImagesPath = "";
                    break;

                case ZalveroSystems.Rep:
                    DataPath = "";
                    AgencyPath = "";
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;

                // Values without a case above are left as they were.
                default:
                    break;
            }
        }

        /// <summary>
        /// Loads the paths of each system when running under the EMS system.
        /// </summary>
        private void LoadPathsFromEmsDiskDat(QuasaLin theEnvironment)
        {
            // Under EMS, Rms reads Disk(19) and Disk(20), indices that the RMS and CIV loaders use
            // for Jms, so the index-to-module mapping here differs from every other loader.
            switch (m_system)
            {
                case ZalveroSystems.Cmn:
                    DataPath = theEnvironment.Disk(15);
                    AgencyPath = "";
                    ExecutablePath = theEnvironment.Disk(16);
                    ImagesPath = "";
                    break;

                case ZalveroSystems.Rms:
                    DataPath = theEnvironment.Disk(19);
                    AgencyPath = theEnvironment.Disk(10);
                    ExecutablePath = theEnvironment.Disk(20);
                    ImagesPath = "";
                    break;

                case ZalveroSystems.Mps:
                    DataPath = theEnvironment.Disk(4);
                    AgencyPath = theEnvironment.Disk(10);
                    ExecutablePath = theEnvironment.Disk(5);
                    ImagesPath = "";
                    break;

                case ZalveroSystems.Qst:
                    DataPath = theEnvironment.Disk(6);
                    AgencyPath = DataPath;
                    ExecutablePath = theEnvironment.Disk(12);
                    ImagesPath = "";
                    break;

                // One of only two loaders, with FMS's own, that give Fms an executable path; here
                // it is Disk(8), with agency Disk(13) and images Disk(9).
                case ZalveroSystems.Fms:
                    DataPath = theEnvironment.Disk(7);
                    AgencyPath = theEnvironment.Disk(13);
                    ExecutablePath = theEnvironment.Disk(8);
                    ImagesPath = theEnvironment.Disk(9);
                    break;

                case ZalveroSystems.Inv:
                    DataPath = "";
                    AgencyPath = DataPath;
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;

                // Ems describing itself takes Disk(1) and Disk(2) as usual, but keeps agency
                // Disk(23), the same index the MPS and FMS loaders give it.
                case ZalveroSystems.Ems:
                    DataPath = theEnvironment.Disk(1);
                    AgencyPath = theEnvironment.Disk(23);
                    ExecutablePath = theEnvironment.Disk(2);
                    ImagesPath = "";
                    break;

                case ZalveroSystems.Ams:
                    DataPath = theEnvironment.Disk(14);
                    AgencyPath = DataPath;
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;

                // Jms, Civ and Rep are empty under this loader and are reported as not installed.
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

                // Values without a case above are left as they were.
                default:
                    break;
            }
        }

        /// <summary>
        /// Loads the paths of each system when running under the AMS system.
        /// </summary>
        private void LoadPathsFromAmsDiskDat(QuasaLin theEnvironment)
        {
            // Under AMS only Cmn, Qst and Ams itself get indices; every other module gets "" for
            // all four paths and is reported as not installed.
            switch (m_system)
            {
                case ZalveroSystems.Cmn:
                    DataPath = theEnvironment.Disk(15);
                    AgencyPath = "";
                    ExecutablePath = theEnvironment.Disk(16);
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

                // Qst reads Disk(6) and Disk(12) here, the same pair the RMS, MPS, FMS, EMS, JMS
                // and CIV loaders use.
                case ZalveroSystems.Qst:
                    DataPath = theEnvironment.Disk(6);
                    AgencyPath = DataPath;
                    ExecutablePath = theEnvironment.Disk(12);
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

                // Ams describing itself copies its Disk(1) data path into AgencyPath and takes
                // images from Disk(9).
                case ZalveroSystems.Ams:
                    DataPath = theEnvironment.Disk(1);
                    AgencyPath = DataPath;
                    ExecutablePath = theEnvironment.Disk(2);
                    ImagesPath = theEnvironment.Disk(9);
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

                // Values without a case above are left as they were.
                default:
                    break;
            }
        }

        /// <summary>
        /// Loads the paths of each system when running under the JMS system.
        /// </summary>
        private void LoadPathsFromJmsDiskDat(QuasaLin theEnvironment)
        {
            // The JMS and CIV loaders give identical paths to Cmn, Rms, Mps, Qst, Fms, Inv, Ems,
            // Ams and Rep; they differ only in the Jms and Civ cases.
            switch (m_system)
            {
                case ZalveroSystems.Cmn:
                    DataPath = theEnvironment.Disk(15);
                    AgencyPath = "";
                    ExecutablePath = theEnvironment.Disk(16);
                    ImagesPath = "";
                    break;

                case ZalveroSystems.Rms:
                    DataPath = theEnvironment.Disk(4);
                    AgencyPath = theEnvironment.Disk(10);
                    ExecutablePath = theEnvironment.Disk(5);
                    ImagesPath = theEnvironment.Disk(9);
                    break;

                // Mps reads Disk(8) for data and Disk(13) for executables, an index several other
                // loaders use for the Fms agency path.
                case ZalveroSystems.Mps:
                    DataPath = theEnvironment.Disk(8);
                    AgencyPath = theEnvironment.Disk(10);
                    ExecutablePath = theEnvironment.Disk(13);
                    ImagesPath = "";
                    break;

                case ZalveroSystems.Qst:
                    DataPath = theEnvironment.Disk(6);
                    AgencyPath = DataPath;
                    ExecutablePath = theEnvironment.Disk(12);
                    ImagesPath = "";
                    break;

                // Fms has data and images but no executable, so Installed depends on Disk(7).
                case ZalveroSystems.Fms:
                    DataPath = theEnvironment.Disk(7);
                    AgencyPath = "";
                    ExecutablePath = "";
                    ImagesPath = theEnvironment.Disk(11);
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
                    DataPath = theEnvironment.Disk(14);
                    AgencyPath = DataPath;
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;

                // Jms describing itself keeps agency Disk(20), the same index the RMS and CIV
                // loaders give Jms.
                case ZalveroSystems.Jms:
                    DataPath = theEnvironment.Disk(1);
                    AgencyPath = theEnvironment.Disk(20);
                    ExecutablePath = theEnvironment.Disk(2);
                    ImagesPath = "";
                    break;

                // Civ reads Disk(17), Disk(18) and Disk(22), matching the RMS loader exactly.
                case ZalveroSystems.Civ:
                    DataPath = theEnvironment.Disk(17);
                    AgencyPath = theEnvironment.Disk(18);
                    ExecutablePath = theEnvironment.Disk(22);
                    ImagesPath = "";
                    break;

                case ZalveroSystems.Rep:
                    DataPath = "";
                    AgencyPath = "";
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;

                // Values without a case above are left as they were.
                default:
                    break;
            }
        }

        /// <summary>
        /// Loads the paths of each system when running under the CIV system.
        /// </summary>
        private void LoadPathsFromCivDiskDat(QuasaLin theEnvironment)
        {
            // Under CIV, Jms reads Disk(19) to Disk(21) and Civ itself moves to Disk(1) and
            // Disk(2), while keeping agency Disk(18).
            switch (m_system)
            {
                case ZalveroSystems.Cmn:
                    DataPath = theEnvironment.Disk(15);
                    AgencyPath = "";
                    ExecutablePath = theEnvironment.Disk(16);
                    ImagesPath = "";
                    break;

                case ZalveroSystems.Rms:
                    DataPath = theEnvironment.Disk(4);
                    AgencyPath = theEnvironment.Disk(10);
                    ExecutablePath = theEnvironment.Disk(5);
                    ImagesPath = theEnvironment.Disk(9);
                    break;

                case ZalveroSystems.Mps:
                    DataPath = theEnvironment.Disk(8);
                    AgencyPath = theEnvironment.Disk(10);
                    ExecutablePath = theEnvironment.Disk(13);
                    ImagesPath = "";
                    break;

                case ZalveroSystems.Qst:
                    DataPath = theEnvironment.Disk(6);
                    AgencyPath = DataPath;
                    ExecutablePath = theEnvironment.Disk(12);
                    ImagesPath = "";
                    break;

                case ZalveroSystems.Fms:
                    DataPath = theEnvironment.Disk(7);
                    AgencyPath = "";
                    ExecutablePath = "";
                    ImagesPath = theEnvironment.Disk(11);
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
                    DataPath = theEnvironment.Disk(14);
                    AgencyPath = DataPath;
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;

                // Jms here uses the same indices as when the RMS loader describes it.
                case ZalveroSystems.Jms:
                    DataPath = theEnvironment.Disk(19);
                    AgencyPath = theEnvironment.Disk(20);
                    ExecutablePath = theEnvironment.Disk(21);
                    ImagesPath = "";
                    break;

                // Civ keeps Disk(18) for agency even when it is the running module, so only its
                // data and executable indices move.
                case ZalveroSystems.Civ:
                    DataPath = theEnvironment.Disk(1);
                    AgencyPath = theEnvironment.Disk(18);
                    ExecutablePath = theEnvironment.Disk(2);
                    ImagesPath = "";
                    break;

                case ZalveroSystems.Rep:
                    DataPath = "";
                    AgencyPath = "";
                    ExecutablePath = "";
                    ImagesPath = "";
                    break;

                // Values without a case above are left as they were.
                default:
                    break;
            }
        }

        /// <summary>
        /// Loads the paths of each system when running under the REP system.
        /// </summary>
        private void LoadPathsFromRepDiskDat(QuasaLin theEnvironment)
        {
            // Under REP only Cmn and Rep itself get indices; all other modules receive ""
            // throughout and are reported as not installed.
            switch (m_system)
            {
                case ZalveroSystems.Cmn:
                    DataPath = theEnvironment.Disk(15);
                    AgencyPath = "";
                    ExecutablePath = theEnvironment.Disk(16);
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

                // AgencyPath copies the "" just assigned to DataPath, so Qst ends with four empty
                // paths.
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

                // Rep has no agency or images path even as the running module, so its Installed
                // value depends on Disk(1) and Disk(2) only.
                case ZalveroSystems.Rep:
                    DataPath = theEnvironment.Disk(1);
                    AgencyPath = "";
                    ExecutablePath = theEnvironment.Disk(2);
                    ImagesPath = "";
                    break;

                // Values without a case above are left as they were.
                default:
                    break;
            }
        }

        #endregion Methods
    }
}
