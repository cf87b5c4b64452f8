/*
 * Holds directory settings for one run. The constructor normalises the starting path, fills
 * numbered disk slots from DISK.DAT, and then probes disk 1 for marker files to choose
 * CurrentSystem, so the disk slots must be loaded before that probe runs. DataFilePath also
 * resolves bare file names against disk 1. get_SystemInfo hands out ZalveroSystemInfo objects that
 * receive this instance. CmnFilesPath and CurrentSystemInfo both go through it, so they share the
 * same cached objects.
 */
using System;
using System.IO;

namespace JalraNia
{
    /// <summary>
    /// Loads the disk paths from DISK.DAT and works out which system is installed from the files on
    /// disk 1. It caches one ZalveroSystemInfo per system.
    /// </summary>
    public class QuasaLin
    {
        /// <summary>
        /// Each of these stays null until get_SystemInfo is first asked for its system; after that
        /// the same object is returned for the lifetime of this instance.
        /// </summary>
        ZalveroSystemInfo cmnInfo;
        ZalveroSystemInfo rmsInfo;
        ZalveroSystemInfo mpsInfo;
        ZalveroSystemInfo qstInfo;
        ZalveroSystemInfo fmsInfo;
        ZalveroSystemInfo invInfo;
        ZalveroSystemInfo emsInfo;
        ZalveroSystemInfo amsInfo;
        ZalveroSystemInfo jmsInfo;
        ZalveroSystemInfo civInfo;
        ZalveroSystemInfo repInfo;

        public string CmnFilesPath
        {
            get
            {
                // Always reads the Cmn entry, whatever CurrentSystem holds, so this path does not
                // change when the detected system changes.
                return get_SystemInfo(ZalveroSystems.Cmn).DataPath;
            }
        }

        string startingPathValue;
        public string StartingPath { get { return startingPathValue; }
            // fixPath appends a trailing backslash to non-empty values, so the constructor can
            // append "DISK.DAT" directly; a null or empty value is stored as given.
            set { startingPathValue = fixPath(value); }
        }

        string loggedInIDValue;
        public string LoggedInID { get { return loggedInIDValue; } set { loggedInIDValue = value; } }

        /// <summary>
        /// Sized to 51 slots in the constructor; LoadDiskDat fills only indices 1 to 50, so slot 0
        /// stays null and disk numbers are 1-based.
        /// </summary>
        string[] diskValue;
        /// <summary>
        /// IndexerName gives the compiled indexer the name Disk instead of the default Item, which
        /// is the name other .NET languages see.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("Disk")]
        public string this[int a_Index]
        {
            get { return diskValue[a_Index]; }
            // Paths set through the indexer get a trailing backslash, but LoadDiskDat writes
            // diskValue directly, so values read from DISK.DAT keep exactly the ending they have
            // in the file.
            set { diskValue[a_Index] = fixPath(value); }
        }

        /// <summary>
        /// Creates each ZalveroSystemInfo on first request and returns the same instance afterwards.
        /// ZalveroSystems.None has no case and throws, so CurrentSystemInfo throws when no system was
        /// detected.
        /// </summary>
        public ZalveroSystemInfo get_SystemInfo(ZalveroSystems a_Item)
        {
            switch (a_Item)
            {
                case ZalveroSystems.Cmn:
                    if (cmnInfo == null) { cmnInfo = new ZalveroSystemInfo(ZalveroSystems.Cmn, this); } return cmnInfo;
                case ZalveroSystems.Rms:
                    if (rmsInfo == null) { rmsInfo = new ZalveroSystemInfo(ZalveroSystems.Rms, this); }
                    return rmsInfo;
                case ZalveroSystems.Mps:
                    if (mpsInfo == null) { mpsInfo = new ZalveroSystemInfo(ZalveroSystems.Mps, this); }
                    return mpsInfo;
                case ZalveroSystems.Qst:
                    if (qstInfo == null) { qstInfo = new ZalveroSystemInfo(ZalveroSystems.Qst, this); }
                    return qstInfo;
                case ZalveroSystems.Fms:
                    if (fmsInfo == null) { fmsInfo = new ZalveroSystemInfo(ZalveroSystems.Fms, this); }
                    return fmsInfo;
                case ZalveroSystems.Inv:
                    if (invInfo == null) { invInfo = new ZalveroSystemInfo(ZalveroSystems.Inv, this); }
                    return invInfo;
                case ZalveroSystems.Ems:
                    if (emsInfo == null) { emsInfo = new ZalveroSystemInfo(ZalveroSystems.Ems, this); }
                    return emsInfo;
                case ZalveroSystems.Ams:
                    if (amsInfo == null) { amsInfo = new ZalveroSystemInfo(ZalveroSystems.Ams, this); }
                    return amsInfo;
                case ZalveroSystems.Jms:
                    if (jmsInfo == null) { jmsInfo = new ZalveroSystemInfo(ZalveroSystems.Jms, this); }
                    return jmsInfo;
                case ZalveroSystems.Civ:
                    if (civInfo == null) { civInfo = new ZalveroSystemInfo(ZalveroSystems.Civ, this); }
                    return civInfo;
                case ZalveroSystems.Rep:
                    if (repInfo == null) { repInfo = new ZalveroSystemInfo(ZalveroSystems.Rep, this); }
                    return repInfo;
                default:
                    // Any value without a case above, not only None, ends here with a plain
                    // Exception.
                    throw new Exception("Invalid ZALVERO system specified");
            }
        }

        ZalveroSystems currentSystemValue;
        public ZalveroSystems CurrentSystem
        {
            get { return currentSystemValue; }
            set { currentSystemValue = value; }
        }

        public ZalveroSystemInfo CurrentSystemInfo
        {
            get
            {
                // Each read creates the entry on first use, so the first access for a system
                // constructs its ZalveroSystemInfo with this instance.
                return get_SystemInfo(CurrentSystem);
            }
        }

        /// <summary>
        /// A name containing ":" or "\" is treated as already located and returned unchanged.
        /// Otherwise it goes under disk 1, and ".ZUR" is added only when the name has no dot
        /// anywhere. With disk 1 as "D:\DATA\", "Arrest" becomes "D:\DATA\Arrest.ZUR", and
        /// "Arrest.txt" becomes "D:\DATA\Arrest.txt". A null name throws at Contains.
        /// </summary>
        public string DataFilePath(string a_FileName)
        {
            string ret = "";
            if (a_FileName.Contains(":") || a_FileName.Contains("\\"))
            {
                ret = a_FileName;
            }
            else
            {
                // The disk number is fixed at 1, so every relative name resolves under disk 1.
                int ndx = 1;
                if (a_FileName.Contains("."))
                {
                    // If disk 1 was never loaded, the slot is null, and string concatenation
                    // treats null as empty, so the bare file name is returned.
                    ret = this[ndx] + a_FileName;
                }
                else
                {
                    ret = this[ndx] + a_FileName + ".ZUR";
                }
            }
            return ret;
        }

        public QuasaLin(string a_Path)
        {
            diskValue = new string[51];
            // Set through the property so fixPath runs first. For "D:\APP" the file opened is
            // "D:\APP\DISK.DAT"; for a null path it is just "DISK.DAT".
            StartingPath = a_Path;
            LoadDiskDat(StartingPath + "DISK.DAT");
            // Must follow LoadDiskDat, because the probe reads disk 1, which is null until
            // DISK.DAT supplies it.
            CurrentSystem = GetZalveroSystem(this[1]);
        }

        private string fixPath(string a_Path)
        {
            if (!string.IsNullOrEmpty(a_Path))
            {
                if (!a_Path.EndsWith("\\"))
                {
                    a_Path = a_Path + "\\";
                }
            }
            return a_Path;
        }
        /// <summary>
        /// A missing file is skipped silently and every slot stays null. GetUpperBound(0) is 50, so
        /// at most 50 lines are read into slots 1 to 50. Later lines are ignored, and a shorter
        /// file leaves the remaining slots null.
        /// </summary>
        private void LoadDiskDat(string a_FileName)
        {
            if (File.Exists(a_FileName))
            {
                using (StreamReader diskReader = new StreamReader(a_FileName))
                {
                    string lineText;
                    for (int i = 1; i <= diskValue.GetUpperBound(0); i++)
                    {
                        lineText = diskReader.ReadLine();
                        if (lineText != null)
                        {
                            diskValue[i] = lineText;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Checks marker files in a fixed order and returns on the first match, so a disk holding
        /// both JailCtrl.ZUR and Arrest.ZUR counts as Jms. No marker here yields Cmn, and when
        /// nothing matches the result is None. The path is concatenated as is, so it needs its own
        /// trailing backslash.
        /// </summary>
        private ZalveroSystems GetZalveroSystem(string path)
        {
            if (File.Exists(path + "JailCtrl.ZUR"))
            {
                return ZalveroSystems.Jms;
            }
            if (File.Exists(path + "Arrest.ZUR"))
            {
                return ZalveroSystems.Rms;
            }
            if (File.Exists(path + "Dispatch.ZUR"))
            {
                return ZalveroSystems.Mps;
            }
            if (File.Exists(path + "FCtrl.ZUR"))
            {
                return ZalveroSystems.Fms;
            }
            if (File.Exists(path + "InvCtrl.ZUR"))
            {
                return ZalveroSystems.Inv;
            }
            if (File.Exists(path + "QsTables.ZUR"))
            {
                return ZalveroSystems.Qst;
            }
            if (File.Exists(path + "CivCtrl.ZUR"))
            {
                return ZalveroSystems.Civ;
            }
            if (File.Exists(path + "RDepart.ZUR"))
            {
                return ZalveroSystems.Rep;
            }
            if (File.Exists(path + "PcrCtrl.ZUR"))
            {
                return ZalveroSystems.Ems;
            }
            if (File.Exists(path + "PayLog.ZUR"))
            {
                return ZalveroSystems.Ams;
            }
            return ZalveroSystems.None;
        }
    }
}
