/*
 * Loads the numbered path list in DISK.DAT from the install folder, finds out which subsystem the
 * first listed path holds, and hands out one cached ZalveroSystemInfo per subsystem. The
 * constructor must finish both steps before CurrentSystem or Disk(1) mean anything: it normalises
 * StartingPath, fills the path slots, then probes Disk(1) for marker files. SystemInfo passes this
 * instance to every ZalveroSystemInfo it creates, so they all share the same path table.
 * DataFilePath also resolves bare file names against Disk(1).
 */
using System;
using System.IO;
using QuaveVik.Zalvero.Business.Common;
using Coplink_Interface.Enums;
using Coplink_Interface.Utility;

namespace Coplink_Interface.Utility
{
    /// <summary>
    /// Holds the install's DISK.DAT paths, detects which subsystem lives in the first data path,
    /// and hands out one ZalveroSystemInfo per subsystem.
    /// </summary>
    public class QuasaLin
    {
        /// <summary>
        /// Per-subsystem cache, null until SystemInfo is first asked for that subsystem, then
        /// reused for the life of this object.
        /// </summary>
        private ZalveroSystemInfo m_cmnInfo;
        private ZalveroSystemInfo m_rmsInfo;
        private ZalveroSystemInfo m_mpsInfo;
        private ZalveroSystemInfo m_qstInfo;
        private ZalveroSystemInfo m_fmsInfo;
        private ZalveroSystemInfo m_invInfo;
        private ZalveroSystemInfo m_emsInfo;
        private ZalveroSystemInfo m_amsInfo;
        private ZalveroSystemInfo m_jmsInfo;
        private ZalveroSystemInfo m_civInfo;
        private ZalveroSystemInfo m_repInfo;

        /// <summary>
        /// Slots 0 to 49; LoadDiskDat fills only 1 to 49, so slot 0 and any slot whose file line
        /// was blank or missing stay null.
        /// </summary>
        private readonly string[] m_diskValue = new string[50];

        private string m_startingPathValue;
        private string m_loggedInIDValue;
        private ZalveroSystems m_currentSystemValue;

        /// <summary>
        /// Builds the Cmn info object on first use, because it goes through SystemInfo instead of
        /// reading m_cmnInfo directly.
        /// </summary>
        public string CmnFilesPath
        {
            get { return SystemInfo(ZalveroSystems.Cmn).DataPath; }
        }

        /// <summary>
        /// The setter appends a backslash when one is missing, so "C:\app" is stored as "C:\app\"
        /// and callers can append file names directly.
        /// </summary>
        public string StartingPath { get { return m_startingPathValue; } set { m_startingPathValue = FixPath(value); } }

        public string LoggedInID { get { return m_loggedInIDValue; } set { m_loggedInIDValue = value; } }

        public ZalveroSystems CurrentSystem { get { return m_currentSystemValue; } set { m_currentSystemValue = value; } }

        /// <summary>
        /// Throws when CurrentSystem is still None, which happens when detection found no marker
        /// file, because SystemInfo has no case for None.
        /// </summary>
        public ZalveroSystemInfo CurrentSystemInfo { get {return SystemInfo(CurrentSystem);} }

        /// <summary>
        /// Order matters here: StartingPath must be normalised before "DISK.DAT" is appended, or
        /// "C:\app" would become "C:\appDISK.DAT".
        /// </summary>
        public QuasaLin(string path)
        {
            this.StartingPath = path;

            this.LoadDiskDat(this.StartingPath + "DISK.DAT");

            // If DISK.DAT was missing or its first line blank, Disk(1) is null, and concatenation
            // turns it into an empty prefix, so the marker files are then checked in the current
            // directory.
            this.CurrentSystem = GetZalveroSystem(this.Disk(1));
        }

        /// <summary>
        /// Returns null for an unfilled slot, and throws IndexOutOfRangeException for an index
        /// outside 0 to 49.
        /// </summary>
        public string Disk(int lineIndex)
        {
            return m_diskValue[lineIndex];
        }

        public void Disk(int lineIndex, string pathValue)
        {
            // Values set through this overload are normalised, the same way as lines loaded from
            // DISK.DAT.
            m_diskValue[lineIndex] = FixPath(pathValue);
        }

        /// <summary>
        /// Lazily creates one instance per subsystem, so repeated calls for the same value return
        /// the same object.
        /// </summary>
        public ZalveroSystemInfo SystemInfo(ZalveroSystems item)
        {
            switch (item)
            {
                case ZalveroSystems.Cmn:
                    if (m_cmnInfo == null)
                    {
                       m_cmnInfo = new ZalveroSystemInfo(ZalveroSystems.Cmn, this);
                    }
                    return m_cmnInfo;
                case ZalveroSystems.Rms:
                    if (m_rmsInfo == null)
                    {
                        m_rmsInfo = new ZalveroSystemInfo(ZalveroSystems.Rms, this);
                    }
                    return m_rmsInfo;
                case ZalveroSystems.Mps:
                    if (m_mpsInfo == null)
                    {
                        m_mpsInfo = new ZalveroSystemInfo(ZalveroSystems.Mps, this);
                    }
                    return m_mpsInfo;
                case ZalveroSystems.Qst:
                    if (m_qstInfo == null)
                    {
                        m_qstInfo = new ZalveroSystemInfo(ZalveroSystems.Qst, this);
                    }
                    return m_qstInfo;
                case ZalveroSystems.Fms:
                    if (m_fmsInfo == null)
                    {
                        m_fmsInfo = new ZalveroSystemInfo(ZalveroSystems.Fms, this);
                    }
                    return m_fmsInfo;
                case ZalveroSystems.Inv:
                    if (m_invInfo == null)
                    {
                        m_invInfo = new ZalveroSystemInfo(ZalveroSystems.Inv, this);
                    }
                    return m_invInfo;
                case ZalveroSystems.Ems:
                    if (m_emsInfo == null)
                    {
                        m_emsInfo = new ZalveroSystemInfo(ZalveroSystems.Ems, this);
                    }
                    return m_emsInfo;
                case ZalveroSystems.Ams:
                    if (m_amsInfo == null)
                    {
                        m_amsInfo = new ZalveroSystemInfo(ZalveroSystems.Ams, this);
                    }
                    return m_amsInfo;
                case ZalveroSystems.Jms:
                    if (m_jmsInfo == null)
                    {
                        m_jmsInfo = new ZalveroSystemInfo(ZalveroSystems.Jms, this);
                    }
                    return m_jmsInfo;
                case ZalveroSystems.Civ:
                    if (m_civInfo == null)
                    {
                        m_civInfo = new ZalveroSystemInfo(ZalveroSystems.Civ, this);
                    }
                    return m_civInfo;
                case ZalveroSystems.Rep:
                    if (m_repInfo == null)
                    {
                        m_repInfo = new ZalveroSystemInfo(ZalveroSystems.Rep, this);
                    }
                    return m_repInfo;
                // None and any value without a case end here, which is why CurrentSystemInfo fails
                // when detection found nothing.
                default:
                    throw new Exception("Invalid ZALVERO system specified");
            }
        }

        /// <summary>
        /// Bare names resolve against Disk(1): "arrest" becomes Disk(1) + "arrest.ZUR", and
        /// "arrest.dat" becomes Disk(1) + "arrest.dat". A null fileName throws at the first
        /// Contains.
        /// </summary>
        public string DataFilePath(string fileName)
        {
            //a disk/path passed in is used as is
            if(fileName.Contains(":") || fileName.Contains("\\"))
            {
                return fileName;
            }

            string zurFName = fileName.Trim().ToLower();

            if (zurFName.EndsWith(".ZUR"))
            {
                zurFName = zurFName.Remove(fileName.Length - 4);
            }

            // The untrimmed fileName is what gets returned, so surrounding spaces carry into the
            // path.
            if (fileName.Contains("."))
            {
                return Disk(1) + fileName;
            }
            else
            {
                return Disk(1) + fileName + ".ZUR";
            }
        }
        
        /// <summary>
        /// Null and empty pass through unchanged. "C:\data" becomes "C:\data\", and a path already
        /// ending in a backslash is not doubled.
        /// </summary>
        private static string FixPath(string path)
        {
            if (!string.IsNullOrEmpty(path) && !path.EndsWith(@"\"))
            {
                path += @"\";
            }
            return path;
        }

        /// <summary>
        /// A missing DISK.DAT is not an error; every slot simply stays null.
        /// </summary>
        private void LoadDiskDat(string fileName)
        {
            if (File.Exists(fileName))
            {
                using (StreamReader srDisk = new StreamReader(fileName))
                {
                    //Load the disk.dat file...
                    for (int i = 1; i <= (m_diskValue.GetUpperBound(0)); i++)
                    {
                        // Line N of the file lands in slot N. ReadLine returns null past the end
                        // of the file, and that null, like a blank line, leaves the slot
                        // untouched, so a blank line keeps later numbering intact. Lines after the
                        // 49th are never read.
                        string path = srDisk.ReadLine();
                        if (!string.IsNullOrEmpty(path))
                        { 
                            m_diskValue[i] = FixPath(path);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Marker files are tested in a fixed order and the first hit wins, so a folder holding
        /// both jailctrl.ZUR and arrest.ZUR is reported as Jms. Cmn is never returned here, and
        /// None means no marker was found.
        /// </summary>
        private static ZalveroSystems GetZalveroSystem(string path)
        {
            ZalveroSystems currentSystem = ZalveroSystems.None;

            if (File.Exists(path + "jailctrl.ZUR"))
            {
                currentSystem = ZalveroSystems.Jms;
            }
            else
            {
                if (File.Exists(path + "arrest.ZUR"))
                {
                    currentSystem = ZalveroSystems.Rms;
                }
                else
                {
                    if (File.Exists(path + "dispatch.ZUR"))
                    {
                        currentSystem = ZalveroSystems.Mps;
                    }
                    else
                    {
                        if (File.Exists(path + "fctrl.ZUR"))
                        {
                            currentSystem = ZalveroSystems.Fms;
                        }
                        else
                        {
                            if (File.Exists(path + "invctrl.ZUR"))
                            {
                                currentSystem = ZalveroSystems.Inv;
                            }
                            else
                            {
                                if (File.Exists(path + "qstables.ZUR"))
                                {
                                    currentSystem = ZalveroSystems.Qst;
                                }
                                else
                                {
                                    if (File.Exists(path + "civctrl.ZUR"))
                                    {
                                        currentSystem = ZalveroSystems.Civ;
                                    }
                                    else
                                    {
                                        if (File.Exists(path + "rdepart.ZUR"))
                                        {
                                            currentSystem = ZalveroSystems.Rep;
                                        }
                                        else
                                        {
                                            if (File.Exists(path + "pcrctrl.ZUR"))
                                            {
                                                currentSystem = ZalveroSystems.Ems;
                                            }
                                            else
                                            {
                                                if (File.Exists(path + "paylog.ZUR"))
                                                {
                                                    currentSystem = ZalveroSystems.Ams;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return currentSystem;

        }
    }
}
