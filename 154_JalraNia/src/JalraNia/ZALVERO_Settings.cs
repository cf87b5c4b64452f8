/*
 * Exposes the fields of the interface settings record as typed properties. Text fields come back
 * trimmed. Numeric fields are parsed to int, giving 0 on failure, and flags are stored as "Y"/"N"
 * and read back as true only for "Y" or "1". Setters write into the same record object, so changes
 * stay in memory until Save passes its record buffer to SaveSetting. Two read-only flags are read
 * from the second record, m_SecStSettings. Getters call Trim on the stored strings, so both
 * records must be filled before any property is read.
 */
using System;
using Microsoft.VisualBasic;
using System.Net;
using System.Windows.Forms;
using System.IO;
using Microsoft.VisualBasic.CompilerServices;

namespace JalraNia
{
    public partial class ZALVERO_Settings
    {
        private QuasaLin m_quasaLin;
        private clsDepartRMS m_departRMS;
        private ZalveroRecordObjectsRms.strZENRETORInterface m_ZENRETORInterfaceSettings;
        private ZalveroRecordObjectsCmn.strSecSt m_SecStSettings;

        private bool m_isConfigured;

        public bool IsConfigured
        {
            get { return m_isConfigured; }
        }

        public clsDepartRMS Depart
        {
            get { return m_departRMS; }
        }

        public string RMSVendorID
        {
            get { return m_ZENRETORInterfaceSettings.RMSVendorID.Trim(); }
            set { m_ZENRETORInterfaceSettings.RMSVendorID = value; }
        }

        public string IPAddress
        {
            get { return m_ZENRETORInterfaceSettings.IPAddress.Trim(); }
            set { m_ZENRETORInterfaceSettings.IPAddress = value; }
        }

        public string StartTime
        {
            get { return m_ZENRETORInterfaceSettings.StartTime.Trim(); }
            set { m_ZENRETORInterfaceSettings.StartTime = value; }
        }

        public string EndTime
        {
            get { return m_ZENRETORInterfaceSettings.EndTime.Trim(); }
            set { m_ZENRETORInterfaceSettings.EndTime = value; }
        }

        public int PollingInterval
        {
            // Trimming comes first, so " 15 " reads as 15, while empty or non-numeric text such as
            // "abc" reads as 0.
            get { return GetZALVERONumericValue(m_ZENRETORInterfaceSettings.PollingInterval.Trim()); }
            set { m_ZENRETORInterfaceSettings.PollingInterval = SetZALVERONumericValue(value); }
        }

        public bool SubmissionByTimePeriod
        {
            // Only "Y", "y" or "1" give true; "N", an empty field or any other text gives false.
            get { return GetZALVEROBooleanValue(m_ZENRETORInterfaceSettings.SubmissionByTimePeriod.Trim()); }
            set { m_ZENRETORInterfaceSettings.SubmissionByTimePeriod = SetZALVEROBooleanValue(value); }
        }

        public bool SubmissionByApproval
        {
            get
            {
                // An empty field reads as true here, unlike the other flags, where empty reads as
                // false; once set, the field holds "Y" or "N" and follows the normal rule.
                if (Operators.CompareString(m_ZENRETORInterfaceSettings.SubmissionByApproval.Trim(), "", false) == 0)
                    return true; // Default to True
                else
                    return GetZALVEROBooleanValue(m_ZENRETORInterfaceSettings.SubmissionByApproval.Trim());
            }
            set { m_ZENRETORInterfaceSettings.SubmissionByApproval = SetZALVEROBooleanValue(value); }
        }

        public int DurationDays
        {
            get { return GetZALVERONumericValue(m_ZENRETORInterfaceSettings.DurationDays.Trim()); }
            set { m_ZENRETORInterfaceSettings.DurationDays = SetZALVERONumericValue(value); }
        }

        public bool DeleteFiles
        {
            get { return GetZALVEROBooleanValue(m_ZENRETORInterfaceSettings.DeleteFiles.Trim()); }
            set { m_ZENRETORInterfaceSettings.DeleteFiles = SetZALVEROBooleanValue(value); }
        }

        public bool DisplayActivityMessages
        {
            get { return GetZALVEROBooleanValue(m_ZENRETORInterfaceSettings.DisplayActivityMessages.Trim()); }
            set { m_ZENRETORInterfaceSettings.DisplayActivityMessages = SetZALVEROBooleanValue(value); }
        }

        public bool SaveToLogFile
        {
            get { return GetZALVEROBooleanValue(m_ZENRETORInterfaceSettings.SaveToLogFile.Trim()); }
            set { m_ZENRETORInterfaceSettings.SaveToLogFile = SetZALVEROBooleanValue(value); }
        }

        public bool InitiateDataShareSubmission
        {
            // This flag and StateDataShareSettings have no setter, so Save never changes them.
            get { return GetZALVEROBooleanValue(m_SecStSettings.InitiateDataShareSubmission.Trim()); }
        }

        public bool StateDataShareSettings
        {
            get { return GetZALVEROBooleanValue(m_SecStSettings.StateDataShareSettings.Trim()); }
        }

        private bool GetZALVEROBooleanValue(string value)
        {
            bool rtnValue = false;
            // Upper-casing lets "y" match as well as "Y". The value must not be null, because
            // ToUpper is called on it.
            string tempValue = value.ToUpper();
            if ((Operators.CompareString(tempValue, "Y", false) == 0) || (Operators.CompareString(tempValue, "1", false) == 0))
            {
                rtnValue = true;
            }
            else
            {
                rtnValue = false;
            }
            return rtnValue;
        }

        private string SetZALVEROBooleanValue(bool value)
        {
            string rtnValue = "";
            // Both bool values are covered, so the result is always "Y" or "N" and the initial
            // empty string is never returned.
            switch (value)
            {
                case true:
                    {
                        rtnValue = "Y";
                        break;
                    }
                case false:
                    {
                        rtnValue = "N";
                        break;
                    }
            }
            return rtnValue;
        }

        private int GetZALVERONumericValue(string value)
        {
            int retValue = 0;
            try
            {
                // int.Parse throws on empty, non-numeric or out-of-range text such as
                // "3000000000"; the catch discards the error and 0 is returned.
                retValue = int.Parse(value);
            }
            catch (Exception ex)
            {
            }
            return retValue;
        }

        private string SetZALVERONumericValue(int value)
        {
            string retValue = "0";
            try
            {
                // The int is turned into text and parsed back, giving its plain decimal form: 30
                // becomes "30" and -5 becomes "-5".
                retValue = int.Parse(Conversions.ToString(value)).ToString();
            }
            catch (Exception ex)
            {
            }
            return retValue;
        }

        // Get IP Address
        private string GetIPAddress()
        {
            string localAddr = "";
            try
            {
                // Takes the first address DNS lists for the machine name, which may be IPv4 or
                // IPv6 depending on resolver order; any failure, including an empty list, returns
                // an empty string.
                localAddr = Dns.GetHostEntry(Environment.MachineName).AddressList[0].ToString();
            }
            catch (Exception ex)
            {
            }

            return localAddr;
        }

        public string GetSettingByName(string fieldName)
        {
            // This will pull the setting based on the zalvero record object
            short fieldIndex = m_ZENRETORInterfaceSettings.tFieldByName(ref fieldName);
            // The index from tFieldByName selects which field's value is read, and that value is
            // trimmed like the property getters.
            return m_ZENRETORInterfaceSettings.get_tFieldValue(ref fieldIndex).Trim();
        }

        private void DoGarbageCollection()
        {
            // Once the reference is cleared, every interface property and Save will throw, so this
            // must only follow the last use of the settings.
            if (!((m_ZENRETORInterfaceSettings == null)))
            {
                m_ZENRETORInterfaceSettings = null;
            }
        }

        public void Save()
        {
            // Writes the whole record buffer under the "ZENRETOR" key with the other arguments
            // fixed, so every property change made since loading is saved at once.
            SaveSetting("ZENRETOR", m_ZENRETORInterfaceSettings.tRecBuffer, "ALL", "#AGENCY", "#CURRENT AGENCY#", false, "");
        }

        private bool IsValidRMSPath(string rmsPath)
        {
            bool rtnValue = false;
            try
            {
                if (Operators.CompareString(rmsPath.Trim(), "", false) != 0)
                {
                    // A trailing backslash is added so that "C:\RMS" and "C:\RMS\" both probe
                    // "C:\RMS\Records.exe".
                    if (!rmsPath.EndsWith("\\"))
                        rmsPath += "\\";
                    rtnValue = (File.Exists(rmsPath + "Records.exe")) ? true : false;
                }
            }
            catch (Exception ex)
            {
                // Any exception, such as a null path reaching Trim, shows a message box and leaves
                // the result false.
                MessageBox.Show("Error locating RMS Path: " + ex.Message, "RMS Path", MessageBoxButtons.OK);
            }
            return rtnValue;
        }

    }

}
