/*
 * Reads a DISK.DAT file from a starting folder into numbered line slots, then uses those slots to
 * locate data files and pick which system is in use. The constructor sets StartingPath, loads
 * DISK.DAT from it, checks the folder in Disk(1) for marker files to choose CurrentSystem, and
 * builds the department file from Disk(10), so each step relies on the ones before it. SystemInfo
 * hands out one lazily created ZalveroSystemInfo per system, each given this object, and
 * CmnFilesPath and CurrentSystemInfo go through it. FixPath keeps stored folders ending in a
 * backslash so that file names can be appended directly.
 */
using System;
using System.IO;
using QuaveVik.Zalvero.Mail.IMsgMail.Enums;

namespace QuaveVik.Zalvero.Mail.IMsgMail.Utility
{
    /// <summary>
    /// Represents the path information for the current application.
    /// </summary>
    public class QuasaLin
    {
        private string _loginID = string.Empty;
        private string _officerID = string.Empty;
        /// <summary>
        /// One cached info object per system, null until SystemInfo first asks for that system;
        /// later calls return the same instance.
        /// </summary>
        private ZalveroSystemInfo _cmnInfo;
        private ZalveroSystemInfo _rmsInfo;
        private ZalveroSystemInfo _mpsInfo;
        private ZalveroSystemInfo _qstInfo;
        private ZalveroSystemInfo _fmsInfo;
        private ZalveroSystemInfo _invInfo;
        private ZalveroSystemInfo _emsInfo;
        private ZalveroSystemInfo _amsInfo;
        private ZalveroSystemInfo _jmsInfo;
        private ZalveroSystemInfo _civInfo;
        private ZalveroSystemInfo _repInfo;
        /// <summary>
        /// Chosen by the constructor from marker files; it stays None when none is found and can be
        /// replaced through the setter.
        /// </summary>
        private ZalveroSystems _currentSystemValue;
        /// <summary>
        /// Built once in the constructor from Disk(10); FireSys reads it.
        /// </summary>
        private ZalveroDepartmentFile _departFile;

        public string CmnFilesPath
        {
            get
            {
                return SystemInfo(ZalveroSystems.Cmn).DataPath;
            }
        }

        public string StartingPath
        {
            get
            {
                return _startingPathValue;
            }

            set
            {
                // C:\Data is stored as C:\Data\, so the constructor can append DISK.DAT without
                // adding a separator.
                _startingPathValue = FixPath(value);
            }
        }

        public string LoginID
        {
            get
            {
                return _loginID;
            }

            set
            {
                _loginID = value;
            }
        }

        public string OfficerID
        {
            get
            {
                return _officerID;
            }

            set
            {
                _officerID = value;
            }
        }

        public ZalveroSystems CurrentSystem
        {
            get
            {
                return _currentSystemValue;
            }

            set
            {
                _currentSystemValue = value;
            }
        }

        public ZalveroSystemInfo CurrentSystemInfo
        {
            get
            {
                // When CurrentSystem is None, SystemInfo reaches its default branch and this
                // getter throws.
                return SystemInfo(CurrentSystem);
            }
        }

        public bool FireSys
        {
            get
            {
                // The trimmed flag must equal an uppercase O exactly, so " O " gives true and "o"
                // gives false.
                return _departFile.DispatchFireYN.Trim() == "O";
            }
        }

        public QuasaLin(string path)
        {
            // Must run first, because the setter adds the trailing backslash that the DISK.DAT
            // path on the next line depends on.
            StartingPath = path;
            LoadDiskDat(StartingPath + "DISK.DAT");
            // The first DISK.DAT line names the folder that is checked for marker files.
            CurrentSystem = GetZalveroSystem(Disk(1));

            _departFile = new ZalveroDepartmentFile(Disk(10));
        }

        private string _startingPathValue = string.Empty;
        /// <summary>
        /// Fifty slots with indexes 0 to 49; Disk throws IndexOutOfRangeException for any index
        /// outside that range.
        /// </summary>
        private string[] _diskValue = new string[50];

        public string Disk(int lineIndex)
        {
            // Returns null for a slot that DISK.DAT did not fill.
            return _diskValue[lineIndex];
        }

        /// <summary>
        /// Set values get a trailing backslash, as values loaded from DISK.DAT do.
        /// </summary>
        public void Disk(int lineIndex, string pathValue)
        {
            _diskValue[lineIndex] = FixPath(pathValue);
        }

        public ZalveroSystemInfo SystemInfo(ZalveroSystems item)
        {
            switch (item)
            {
                // Each case creates its info on first request and caches it in the matching field;
                // Cmn is served here even though GetZalveroSystem never selects it.
                case ZalveroSystems.Cmn:
                    if (_cmnInfo == null)
                    {
                        _cmnInfo = new ZalveroSystemInfo(ZalveroSystems.Cmn, this);
                    }

                    return _cmnInfo;
                case ZalveroSystems.Rms:
                    if (_rmsInfo == null)
                    {
                        _rmsInfo = new ZalveroSystemInfo(ZalveroSystems.Rms, this);
                    }

                    return _rmsInfo;
                case ZalveroSystems.Mps:
                    if (_mpsInfo == null)
                    {
                        _mpsInfo = new ZalveroSystemInfo(ZalveroSystems.Mps, this);
                    }

                    return _mpsInfo;
                case ZalveroSystems.Qst:
                    if (_qstInfo == null)
                    {
                        _qstInfo = new ZalveroSystemInfo(ZalveroSystems.Qst, this);
                    }

                    return _qstInfo;
                case ZalveroSystems.Fms:
                    if (_fmsInfo == null)
                    {
                        _fmsInfo = new ZalveroSystemInfo(ZalveroSystems.Fms, this);
                    }

                    return _fmsInfo;
                case ZalveroSystems.Inv:
                    if (_invInfo == null)
                    {
                        _invInfo = new ZalveroSystemInfo(ZalveroSystems.Inv, this);
                    }

                    return _invInfo;
                case ZalveroSystems.Ems:
                    if (_emsInfo == null)
                    {
                        _emsInfo = new ZalveroSystemInfo(ZalveroSystems.Ems, this);
                    }

                    return _emsInfo;
                case ZalveroSystems.Ams:
                    if (_amsInfo == null)
                    {
                        _amsInfo = new ZalveroSystemInfo(ZalveroSystems.Ams, this);
                    }

                    return _amsInfo;
                case ZalveroSystems.Jms:
                    if (_jmsInfo == null)
                    {
                        _jmsInfo = new ZalveroSystemInfo(ZalveroSystems.Jms, this);
                    }

                    return _jmsInfo;
                case ZalveroSystems.Civ:
                    if (_civInfo == null)
                    {
                        _civInfo = new ZalveroSystemInfo(ZalveroSystems.Civ, this);
                    }

                    return _civInfo;
                case ZalveroSystems.Rep:
                    if (_repInfo == null)
                    {
                        _repInfo = new ZalveroSystemInfo(ZalveroSystems.Rep, this);
                    }

                    return _repInfo;
                default:
                    // None, and any other value without a case, ends up here.
                    throw new Exception("Invalid ZALVERO system specified");
            }
        }

        /// <summary>
        /// A name containing a drive colon or a backslash is returned unchanged. Otherwise it is
        /// joined to Disk(1), which ends in a backslash because loaded lines go through
        /// FixPath. For example, "arrest" gives Disk(1) + "arrest.ZUR", and "arrest.dat" gives
        /// Disk(1) + "arrest.dat".
        /// </summary>
        public string DataFilePath(string fileName)
        {
            // This check comes before the extension test, so C:\Data\arrest is returned as given
            // with no .ZUR added.
            if (fileName.Contains(":") || fileName.Contains("\\"))
            {
                return fileName;
            }

            if (fileName.Contains("."))
            {
                return Disk(1) + fileName;
            }
            else
            {
                return Disk(1) + fileName + ".ZUR";
            }
        }

        private string FixPath(string path)
        {
            // An empty string stays empty instead of becoming a lone backslash; a null path passes
            // the first test, reaches EndsWith and throws NullReferenceException.
            if (path != "" && !(path.EndsWith("\\")))
            {
                path = path + "\\";
            }

            return path;
        }

        /// <summary>
        /// Line n of the file goes into slot n, so Disk(1) is the first line and slot 0 is never
        /// filled. Lines are stored through FixPath. A missing file, an empty line or a
        /// file with fewer than 49 lines leaves those slots null.
        /// </summary>
        private void LoadDiskDat(string fileName)
        {
            if (File.Exists(fileName))
            {
                using (StreamReader filePath = new StreamReader(fileName))
                {
                    string line;
                    // GetUpperBound(0) is 49, so at most 49 lines are read and any further lines
                    // are ignored; past the end ReadLine returns null, which the check below
                    // skips.
                    for (int i = 1; i <= _diskValue.GetUpperBound(0); i++)
                    {
                        line = filePath.ReadLine();
                        if (!string.IsNullOrEmpty(line))
                        {
                            _diskValue[i] = FixPath(line);
                        }
                    }
                }
            }
        }

        private ZalveroSystems GetZalveroSystem(string path)
        {
            // Stays None when no marker file exists.
            ZalveroSystems result = ZalveroSystems.None;

            // Markers are tested in this fixed order and the first one found wins, so a folder
            // holding both jailctrl.ZUR and arrest.ZUR is taken as Jms.
            if (File.Exists(path + "jailctrl.ZUR"))
            {
                result = ZalveroSystems.Jms;
            }

            else if (File.Exists(path + "arrest.ZUR"))
            {
                result = ZalveroSystems.Rms;
            }

            else if (File.Exists(path + "dispatch.ZUR"))
            {
                result = ZalveroSystems.Mps;
            }

            else if (File.Exists(path + "fctrl.ZUR"))
            {
                result = ZalveroSystems.Fms;
            }

            else if (File.Exists(path + "invctrl.ZUR"))
            {
                result = ZalveroSystems.Inv;
            }

            else if (File.Exists(path + "qstables.ZUR"))
            {
                result = ZalveroSystems.Qst;
            }

            else if (File.Exists(path + "civctrl.ZUR"))
            {
                result = ZalveroSystems.Civ;
            }

            else if (File.Exists(path + "rdepart.ZUR"))
            {
                result = ZalveroSystems.Rep;
            }

            else if (File.Exists(path + "pcrctrl.ZUR"))
            {
                result = ZalveroSystems.Ems;
            }

            else if (File.Exists(path + "paylog.ZUR"))
            {
                result = ZalveroSystems.Ams;
            }

            return result;
        }
    }
}
