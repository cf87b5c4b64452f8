/*
 * Loads the startup configuration for one installation and exposes it as a settings object. The
 * path constructor checks for DISK.DAT and builds a QuasaLin from the directory. According to
 * QuasaLin's CurrentSystem, it then loads exactly one department file and sets three path
 * environment variables for the process. GetDepartmentAgency later reads the agency code from
 * whichever department object that branch created, so the two switches must stay in step. The
 * GetSetting, SaveSetting and DeleteSetting overloads only fill in default arguments and forward
 * to longer overloads, while the private helpers turn flag and numeric text into bool and int
 * values.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Net;
using System.Net.Sockets;

using QuaveVik.Zalvero.Mail.IMsgMail.Enums;

namespace QuaveVik.Zalvero.Mail.IMsgMail.Utility
{
    public partial class ZalveroSettings
    {
        #region Private Declarations

        /// <summary>
        /// Created only by the path constructor. CurrentSystem and GetDepartmentAgency dereference
        /// it, so they throw NullReferenceException on an object made with the parameterless
        /// constructor, or when the path check failed.
        /// </summary>
        private QuasaLin m_quasaLin;
        /// <summary>
        /// Each load assigns only one of m_depart, m_fDepart and m_eDepart, and the others stay
        /// null. m_depart is used for Mps, Rms and any unmatched system, m_fDepart for Fms, and
        /// m_eDepart for Ems.
        /// </summary>
        private ZalveroDepartmentFile m_depart;
        private ZalveroFDepartFile m_fDepart;
        private ZalveroEDepartFile m_eDepart;
        private ZalveroRecordObjectsCmn.strSecSt m_securitySetting;

        /// <summary>
        /// Becomes true only at the end of a load that passed the DISK.DAT check.
        /// </summary>
        private bool m_isConfigured = false;
        #endregion

        #region Public Members

        public bool IsConfigured
        {

            get
            {
                return m_isConfigured;
            }
        }

        public ZalveroDepartmentFile Depart
        {
            get
            {
                return m_depart;
            }
        }

        public ZalveroFDepartFile FDepart
        {
            get
            {
                return m_fDepart;
            }
        }

        public ZalveroEDepartFile EDepart
        {
            get
            {
                return m_eDepart;
            }
        }

        public ZalveroSystems CurrentSystem
        {
            get
            {
                return m_quasaLin.CurrentSystem;
            }
        }

        public bool InitiateDataShareSubmission
        {
            get
            {
                // Trims the stored field before mapping it, so "y " and "1" both give true, while
                // a blank or "N" gives false.
                return GetZALVEROBooleanValue(m_securitySetting.InitiateDataShareSubmission.Trim());
            }
        }
        public bool StateDataShareSettings
        {
            get
            {
                return GetZALVEROBooleanValue(m_securitySetting.StateDataShareSettings.Trim());
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Accepts "Y" or "1", case-insensitively, as true. Everything else is false, including
        /// "N", "0", "T" and the empty string. Callers trim first because " Y" would not match.
        /// </summary>
        private bool GetZALVEROBooleanValue(string value)
        {
            bool returnValue = false;

            switch (value.ToUpper())
            {
                case "Y":
                    returnValue = true;
                    break;
                case "1":
                    returnValue = true;
                    break;
                default:
                    returnValue = false;
                    break;
            }

            return returnValue;
        }
        /// <summary>
        /// Writes "Y" or "N", which GetZALVEROBooleanValue reads back as the same bool.
        /// </summary>
        private string SetZALVEROBooleanValue(bool value)
        {
            string returnValue = "";

            if (value == true)
            {
                returnValue = "Y";
            }
            else
            {
                returnValue = "N";
            }

            return returnValue;
        }
        /// <summary>
        /// Parses with int.Parse, which allows surrounding whitespace but no other extra
        /// characters, so " 12 " gives 12. "12a", an empty string or an out-of-range value is
        /// logged and yields 0. A stored 0 therefore looks the same as a failed parse.
        /// </summary>
        private int GetZALVERONumericValue(string value)
        {
            int returnValue = 0;

            try
            {
                returnValue = int.Parse(value);
            }
            catch (Exception ex)
            {
                QuaveVik.Zalvero.Mail.IMsgMail.HelperClasses.LogFileHelper.writeToErrorLog(ex.ToString(), 
                        ex.GetType().ToString(), ex.Source + "." + ex.TargetSite.DeclaringType.FullName, -1, 
                        "ZalveroSettings.GetZALVERONumericValue - " + ex.ToString());
            }

            return returnValue;
        }
        /// <summary>
        /// Round-trips the number through int.Parse, so the result is the ordinary decimal text of
        /// value; for example, 42 gives "42". The "0" default is returned only if that parse
        /// throws.
        /// </summary>
        private string SetZALVERONumericValue(int value)
        {
            string returnValue = "0";

            try
            {
                returnValue = int.Parse(value.ToString()).ToString();
            }
            catch (Exception ex)
            {
                QuaveVik.Zalvero.Mail.IMsgMail.HelperClasses.LogFileHelper.writeToErrorLog(ex.ToString(), 
                        ex.GetType().ToString(), ex.Source + "." + ex.TargetSite.DeclaringType.FullName, -1, 
                        "ZalveroSettings.SetZALVERONumericValue - " + ex.ToString());
            }

            return returnValue;
        }

        //'-------------------------------------------------------------------------------------
        //' PROCEDURE:     GetIPAddress
        //' DESCRIPTION:   This procedure will return the local IP address 
        //' PARAMETERS:    None     
        //'-------------------------------------------------------------------------------------
        private string GetIPAddress()
        {
            string myIP = string.Empty;
            string strHostName = string.Empty;

            // Takes the first entry of the address list that DNS returns for this host, which may
            // be IPv6 or IPv4 depending on list order. Any failure, including an empty list, is
            // logged and leaves the empty string as the result.
            try
            {
                //' Using the host name, get the local IP address and put it into the string
                myIP = Dns.GetHostEntry(Dns.GetHostName()).AddressList[0].ToString();

            }
            catch (Exception ex)
            {
                QuaveVik.Zalvero.Mail.IMsgMail.HelperClasses.LogFileHelper.writeToErrorLog(ex.ToString(), 
                        ex.GetType().ToString(), ex.Source + "." + ex.TargetSite.DeclaringType.FullName, -1, 
                        "ZalveroSettings.GetIPAddress - " + ex.ToString());
            }

            return myIP;
        }

        #endregion

        #region Public Setting Methods

        /// <summary>
        /// Returns fieldName unchanged; no lookup happens here.
        /// </summary>
        public string GetSettingByName(string fieldName)
        {
            return fieldName;
        }
        /// <summary>
        /// The GetSetting overloads chain their defaults one level at a time. Called with settingID
        /// alone, they fill in system "CMN", user "#AGENCY", agency "#CURRENT AGENCY#", an empty
        /// seqOrCode and false before reaching the six-argument overload.
        /// </summary>
        public string GetSetting(string settingID, string system, string userID, string agencyCode, string seqOrCode)
        {
            return GetSetting(settingID, system, userID, agencyCode, seqOrCode, false);
        }

        public string GetSetting(string settingID, string system, string userID, string agencyCode)
        {
            return GetSetting(settingID, system, userID, agencyCode, "");
        }

        public string GetSetting(string settingID, string system, string userID)
        {
            return GetSetting(settingID, system, userID, "#CURRENT AGENCY#");
        }

        public string GetSetting(string settingID, string system)
        {
            return GetSetting(settingID, system, "#AGENCY");
        }

        public string GetSetting(string settingID)
        {
            return GetSetting(settingID, "CMN");
        }

        /// <summary>
        /// SaveSetting fills defaults the same way, ending with noBtrMessages false and an empty
        /// last argument passed to the seven-argument overload.
        /// </summary>
        public void SaveSetting(string settingID, string value, string system, string userID, string agencyCode, bool noBtrMessages)
        {
            SaveSetting(settingID, value, system, userID, agencyCode, noBtrMessages, "");
        }

        public void SaveSetting(string settingID, string value, string system, string userID, string agencyCode)
        {
            SaveSetting(settingID, value, system, userID, agencyCode, false);
        }

        public void SaveSetting(string settingID, string value, string system, string userID)
        {
            SaveSetting(settingID, value, system, userID, "#CURRENT AGENCY#");
        }

        public void SaveSetting(string settingID, string value, string system)
        {
            SaveSetting(settingID, value, system, "#AGENCY");
        }

        public void SaveSetting(string settingID, string value)
        {
            SaveSetting(settingID, value, "CMN");
        }

        /// <summary>
        /// Unlike GetSetting and SaveSetting, the shorter DeleteSetting overloads pass every
        /// default straight to the five-argument form rather than chaining through each other.
        /// </summary>
        public void DeleteSetting(string settingID, string system, string userID, string agencyCode)
        {
            DeleteSetting(settingID, system, userID, agencyCode, "");
        }

        public void DeleteSetting(string settingID, string system, string userID)
        {
            DeleteSetting(settingID, system, userID, "#CURRENT AGENCY#", "");
        }

        public void DeleteSetting(string settingID, string system)
        {
            DeleteSetting(settingID, system, "#AGENCY", "#CURRENT AGENCY#", "");
        }

        public void DeleteSetting(string settingID)
        {
            DeleteSetting(settingID, "CMN", "#AGENCY", "#CURRENT AGENCY#", "");
        }
        #endregion

        #region Destructor
        ~ZalveroSettings()
        {
            DoGarbageCollection();
        }
        private void DoGarbageCollection()
        {
        }
        #endregion

        #region Constructor Methods
        /// <summary>
        /// Leaves m_quasaLin and all department fields null and IsConfigured false; only the path
        /// constructor loads anything.
        /// </summary>
        public ZalveroSettings()
        {
        }
        public ZalveroSettings(string startUpPath)
        {
            loadZalveroSettings(startUpPath);
        }

        /// <summary>
        /// For example, "Data" passes if "Data\DISK.DAT" exists, and is then kept as "Data\". An
        /// empty path or a missing DISK.DAT ends the load early with nothing loaded.
        /// </summary>
        private void loadZalveroSettings(string startUpPath)
        {
            string curDir = "";

            if (startUpPath == string.Empty || !File.Exists(startUpPath + (("" + startUpPath).EndsWith(@"\") ? "" : @"\") + "DISK.DAT"))
            {
                // Shows a modal message box, which blocks the calling thread until it is
                // dismissed, then returns with IsConfigured still false.
                MessageBox.Show("Invalid StartUp path '" + startUpPath + "' specified in configuration file.");
                return;
            }
            else if (!startUpPath.EndsWith(@"\"))
            {
                startUpPath += @"\";
            }
            curDir = startUpPath;

            // QuasaLin is built from the normalised path. Its CurrentSystem selects the branch
            // below, and its Disk(10) result is passed to the department file constructor.
            m_quasaLin = new QuasaLin(startUpPath);

            // Each branch sets ZalveroExeRunningPath, ZalveroDataPath and ZalveroAgencyPath for
            // this process only. Processes it starts later inherit them, and each call replaces
            // any earlier value.
            if (m_quasaLin.CurrentSystem == ZalveroSystems.Mps)
            {

                m_depart = new ZalveroDepartmentFile(m_quasaLin.Disk(10));

                System.Environment.SetEnvironmentVariable("ZalveroExeRunningPath", m_quasaLin.SystemInfo(ZalveroSystems.Mps).ExecutablePath);
                System.Environment.SetEnvironmentVariable("ZalveroDataPath", m_quasaLin.SystemInfo(ZalveroSystems.Mps).DataPath);
                System.Environment.SetEnvironmentVariable("ZalveroAgencyPath", m_quasaLin.SystemInfo(ZalveroSystems.Mps).AgencyPath);
            }
            else if (m_quasaLin.CurrentSystem == ZalveroSystems.Rms)
            {
                m_depart = new ZalveroDepartmentFile(m_quasaLin.Disk(10));

                System.Environment.SetEnvironmentVariable("ZalveroExeRunningPath", m_quasaLin.SystemInfo(ZalveroSystems.Rms).ExecutablePath);
                System.Environment.SetEnvironmentVariable("ZalveroDataPath", m_quasaLin.SystemInfo(ZalveroSystems.Rms).DataPath);
                System.Environment.SetEnvironmentVariable("ZalveroAgencyPath", m_quasaLin.SystemInfo(ZalveroSystems.Rms).AgencyPath);
            }
            else if (m_quasaLin.CurrentSystem == ZalveroSystems.Fms)
            {
                m_fDepart = new ZalveroFDepartFile(m_quasaLin.Disk(10));

                System.Environment.SetEnvironmentVariable("ZalveroExeRunningPath", m_quasaLin.SystemInfo(ZalveroSystems.Fms).ExecutablePath);
                System.Environment.SetEnvironmentVariable("ZalveroDataPath", m_quasaLin.SystemInfo(ZalveroSystems.Fms).DataPath);
                System.Environment.SetEnvironmentVariable("ZalveroAgencyPath", m_quasaLin.SystemInfo(ZalveroSystems.Fms).AgencyPath);
            }
            else if (m_quasaLin.CurrentSystem == ZalveroSystems.Ems)
            {
                m_eDepart = new ZalveroEDepartFile(m_quasaLin.Disk(10));

                System.Environment.SetEnvironmentVariable("ZalveroExeRunningPath", m_quasaLin.SystemInfo(ZalveroSystems.Ems).ExecutablePath);
                System.Environment.SetEnvironmentVariable("ZalveroDataPath", m_quasaLin.SystemInfo(ZalveroSystems.Ems).DataPath);
                System.Environment.SetEnvironmentVariable("ZalveroAgencyPath", m_quasaLin.SystemInfo(ZalveroSystems.Ems).AgencyPath);
            }
            else
            {
                // A system other than the four above is treated like Mps for both the paths and
                // the department file. However, GetDepartmentAgency has no case for it and returns
                // an empty string.
                m_depart = new ZalveroDepartmentFile(m_quasaLin.Disk(10));

                System.Environment.SetEnvironmentVariable("ZalveroExeRunningPath", m_quasaLin.SystemInfo(ZalveroSystems.Mps).ExecutablePath);
                System.Environment.SetEnvironmentVariable("ZalveroDataPath", m_quasaLin.SystemInfo(ZalveroSystems.Mps).DataPath);
                System.Environment.SetEnvironmentVariable("ZalveroAgencyPath", m_quasaLin.SystemInfo(ZalveroSystems.Mps).AgencyPath);
            }

            // curDir holds the normalised path, so reaching this point with a non-blank value
            // marks the settings as configured.
            if (curDir.Trim() == "")
            {
                m_isConfigured = false;
                return;
            }

            m_isConfigured = true;
        }
        /// <summary>
        /// Reads from the object the load created for the same CurrentSystem. Ems uses AgencyCode,
        /// Fms uses RespJur, and Mps and Rms both use Troop, each trimmed. Any other system leaves
        /// the result empty.
        /// </summary>
        public string GetDepartmentAgency()
        {
            string returnValue = string.Empty;

            switch (m_quasaLin.CurrentSystem)
            {
                case ZalveroSystems.Ems:
                    returnValue = m_eDepart.AgencyCode.Trim();
                    break;
                case ZalveroSystems.Fms:
                    returnValue = m_fDepart.RespJur.Trim();
                    break;
                case ZalveroSystems.Mps:
                    returnValue = m_depart.Troop.Trim();
                    break;
                case ZalveroSystems.Rms:
                    returnValue = m_depart.Troop.Trim();
                    break;
            }

            return returnValue;
        }

        #endregion

        public void Save()
        {
        }


    }
}
