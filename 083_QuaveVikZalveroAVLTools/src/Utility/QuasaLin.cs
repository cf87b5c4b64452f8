using System;
using Coplink_Interface.Utility;
using QuaveVik.Zalvero.AVL.Tools.Enums;
using System.IO;

namespace QuaveVik.Zalvero.AVL.Tools.Utility
{
    public class QuasaLin
    {
        #region Private member variables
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

        private ZalveroSystems _currentSystemValue;
        private ZalveroDepartmentFile _departFile;

        private string _loginID = string.Empty;             // ID the user used to log on.
        private string _officerID = string.Empty;           // Mdt's Officer ID
        private string _startingPathValue = string.Empty;   // Path that contains Disk.dat

        private string[] _diskValue = new string[50];       // Array of lines read in from Disk.dat
        #endregion


        #region Public properties

        public string CmnFilesPath
        {
            get { return SystemInfo(ZalveroSystems.Cmn).DataPath; }
           
        }

        public string StartingPath
        {
            get { return _startingPathValue; }
            set { _startingPathValue = FixPath(value); }
        }

        // ID User used to log on
        public string LoginID
        {
            get { return _loginID; }
            set { _loginID = value; }
        }

        // Mdt's Officer ID
        public string OfficerID
        {
            get { return _officerID; }
            set { _officerID = value; }
        }

        // Used to track the application that this instance of QuasaLin was assigned to. This
        // Tells what system is being used by the application and determines the correct database object
        // And  layer to use.
        public ZalveroSystems CurrentSystem
        {
            get { return _currentSystemValue; }
            set { _currentSystemValue = value; }
        }

        // The info object for the current system (CurrentSystem)
        public ZalveroSystemInfo CurrentSystemInfo
        {
            get { return SystemInfo(CurrentSystem); }
        }

        // Does this PD have fire, determines by reading dispatch.zur.
        public bool FireSys
        {
            // Trim lets a padded field value still match the single letter.
            get { return (_departFile.DispatchFireYN.Trim() == "O"); }
        }
        #endregion

        #region Constructor

        // Starting path is the path the contains Disk.dat, the starting point of the other paths
        // In that file.
        public QuasaLin(string path)
        {
            // StartingPath is set first so FixPath gives it a trailing "\" before "DISK.DAT" is
            // appended. A null path throws in FixPath.
            StartingPath = path;

            // Read the main startup file
            LoadDiskDat(StartingPath + "DISK.DAT");

            // Determine the CurrentSystem based on what exists in which path
            CurrentSystem = GetZalveroSystem(Disk(1));

            _departFile = new ZalveroDepartmentFile(Disk(10));
        }

        #endregion

      

        #region Public Methods

        // Read the Disk.dat key value. Logic needed to process the lines that contain
        // Data in addition to the lines that contain paths. Will use the returned
        // Value to build a path to a particular file. Do not terminate the return
        // Value with a "/".
        public string Disk(int lineIndex)
        {
            // Index must be 0 to 49 or this throws. The value is the file line with a trailing "\",
            // null if that line was blank or absent.
            return _diskValue[lineIndex];
        }

        public void Disk(int lineIndex, string pathValue)
        {
            // Values stored through this overload always end with "\" unless empty, like lines
            // loaded from the file.
            _diskValue[lineIndex] = FixPath(pathValue);
        }

        // Get the system info for the specified product name.
        public ZalveroSystemInfo SystemInfo(ZalveroSystems item)
        {
            // Each info object is created on its first request and reused afterwards, so callers
            // share one instance per system for this environment.
            switch (item)
            {
                case ZalveroSystems.Cmn:
                    {
                        if (_cmnInfo == null)
                        {
                            _cmnInfo = new ZalveroSystemInfo(ZalveroSystems.Cmn, this);
                        }
                        return _cmnInfo;
                    }

                case ZalveroSystems.Rms:
                    {
                        if (_rmsInfo == null)
                        {
                            _rmsInfo = new ZalveroSystemInfo(ZalveroSystems.Rms, this);
                        }
                        return _rmsInfo;
                    }

                case ZalveroSystems.Mps:
                    {
                        if (_mpsInfo == null)
                        {
                            _mpsInfo = new ZalveroSystemInfo(ZalveroSystems.Mps, this);
                        }
                        return _mpsInfo;
                    }

                case ZalveroSystems.Qst:
                    {
                        if (_qstInfo == null)
                        {
                            _qstInfo = new ZalveroSystemInfo(ZalveroSystems.Qst, this);
                        }
                        return _qstInfo;
                    }

                case ZalveroSystems.Fms:
                    {
                        if (_fmsInfo == null)
                        {
                            _fmsInfo = new ZalveroSystemInfo(ZalveroSystems.Fms, this);
                        }
                        return _fmsInfo;
                    }

                case ZalveroSystems.Inv:
                    {
                        if (_invInfo == null)
                        {
                            _invInfo = new ZalveroSystemInfo(ZalveroSystems.Inv, this);
                        }
                        return _invInfo;
                    }

                case ZalveroSystems.Ems:
                    {
                        if (_emsInfo == null)
                        {
                            _emsInfo = new ZalveroSystemInfo(ZalveroSystems.Ems, this);
                        }
                        return _emsInfo;
                    }

                case ZalveroSystems.Ams:
                    {
                        if (_amsInfo == null)
                        {
                            _amsInfo = new ZalveroSystemInfo(ZalveroSystems.Ams, this);
                        }
                        return _amsInfo;
                    }

                case ZalveroSystems.Jms:
                    {
                        if (_jmsInfo == null)
                        {
                            _jmsInfo = new ZalveroSystemInfo(ZalveroSystems.Jms, this);
                        }
                        return _jmsInfo;
                    }

                case ZalveroSystems.Civ:
                    {
                        if (_civInfo == null)
                        {
                            _civInfo = new ZalveroSystemInfo(ZalveroSystems.Civ, this);
                        }
                        return _civInfo;
                    }

                case ZalveroSystems.Rep:
                    {
                        if (_repInfo == null)
                        {
                            _repInfo = new ZalveroSystemInfo(ZalveroSystems.Rep, this);
                        }
                        return _repInfo;
                    }

                default:
                    {
                        throw new Exception("Invalid ZALVERO system specified");
                    }
            }
        }

        #endregion

      

        #region Private Methods

        // Create a full path to a particular ZUR file. If the fileName has a ":" or a "\" in it
        // Just return what was passed.
        public string DataFilePath(string fileName)
        {
            // A drive colon or backslash means the caller already gave a full path.
            if (fileName.Contains(":") || fileName.Contains("\\"))
            {
                return fileName;
            }
            // An existing extension is kept: "names.txt" becomes Disk(1) + "names.txt", while
            // "arrest" becomes Disk(1) + "arrest.ZUR".
            if (fileName.Contains("."))
            {
                return Disk(1) + fileName;
            }

            return Disk(1) + fileName + ".ZUR";
        }

        // Add a delimiter to the end of the path, as long as it does not already have one.
        private string FixPath(string path)
        {
            // Empty is left alone so it does not become the root "\". Example: "C:\Data" becomes
            // "C:\Data\", and "C:\Data\" is unchanged.
            if (path != "" && !path.EndsWith("\\"))
            {
                path += "\\";
            }
            return path;
        }

        // Read the Disk.dat file
        private void LoadDiskDat(string fileName)
        {
            string strTmp;
            // A missing file is not an error; every slot then stays null.
            if (File.Exists(fileName))
            {
                using (StreamReader objInStream = new StreamReader(fileName))
                {
                    // GetUpperBound(0) is 49 for 50 slots, so at most 49 lines are read and any
                    // later lines are ignored.
                    for (int i = 1; i <= _diskValue.GetUpperBound(0); i++)
                    {
                        strTmp = objInStream.ReadLine();
                        // Blank lines leave their slot null rather than empty. Past end of file
                        // ReadLine returns null, which also leaves slots null.
                        if (!string.IsNullOrEmpty(strTmp))
                        {
                            _diskValue[i] = FixPath(strTmp);
                        }
                    }
                }
            }
        }

        // Try to figure out what system this environment is associate with. Probably not
        // the right way to do it.
        private ZalveroSystems GetZalveroSystem(string path)
        {
            // Tests run in this order and the first marker file found wins, so a folder holding
            // both jailctrl.ZUR and arrest.ZUR resolves to Jms.
            ZalveroSystems retval = ZalveroSystems.None;
            if (File.Exists(path + "jailctrl.ZUR"))
            {
                retval = ZalveroSystems.Jms;
            }
            else if (File.Exists(path + "arrest.ZUR"))
            {
                retval = ZalveroSystems.Rms;
            }
            else if (File.Exists(path + "dispatch.ZUR"))
            {
                retval = ZalveroSystems.Mps;
            }
            else if (File.Exists(path + "fctrl.ZUR"))
            {
                retval = ZalveroSystems.Fms;
            }
            else if (File.Exists(path + "invctrl.ZUR"))
            {
                retval = ZalveroSystems.Inv;
            }
            else if (File.Exists(path + "qstables.ZUR"))
            {
                retval = ZalveroSystems.Qst;
            }
            else if (File.Exists(path + "civctrl.ZUR"))
            {
                retval = ZalveroSystems.Civ;
            }
            else if (File.Exists(path + "rdepart.ZUR"))
            {
                retval = ZalveroSystems.Rep;
            }
            else if (File.Exists(path + "pcrctrl.ZUR"))
            {
                retval = ZalveroSystems.Ems;
            }
            else if (File.Exists(path + "paylog.ZUR"))
            {
                retval = ZalveroSystems.Ams;
            }
            return retval;
        }


        #endregion
    }
}
