/*
 * Wraps a settings record and a security record, exposing each stored text field as a typed
 * property. Getters trim the stored text and convert it: flag fields read "Y" or "1", in any case,
 * as true; numeric fields parse to int with 0 on failure; the delivery method parses to its enum,
 * or Unknown on failure. Setters write back "Y" or "N", decimal text, or the enum's integer. The
 * GetSetting and SaveSetting overloads each fill in one default argument and pass on to the next
 * larger overload. Save hands the whole settings record buffer to SaveSetting.
 */
using System;


namespace Coplink_Interface.Utility
{
    public partial class ZalveroSettings : IDisposable
    {
        private bool _disposed;

        public bool IsConfigured { get { return m_isConfigured; } }

        private QuasaLin m_quasaLin;
        private ZalveroDepartmentFile m_depart;
        /// <summary>
        /// Backing record for every Coplink and historical property below, and the buffer that Save
        /// passes on.
        /// </summary>
        private ZalveroRecordObjectsRms.strCoplinkInterface m_coplinkInterfaceSettings;
        /// <summary>
        /// Source of the two read-only permission flags; no member here writes to it.
        /// </summary>
        private ZalveroRecordObjectsCmn.strSecSt m_securitySetting;
        private bool m_isConfigured;


        public ZalveroDepartmentFile Depart { get { return m_depart; } }

        #region Coplink Settings

        /// <summary>
        /// String getters trim the stored text, while setters store the given value unchanged, so a
        /// value set with surrounding spaces reads back without them.
        /// </summary>
        public string StartTime { get { return m_coplinkInterfaceSettings.StartTime.Trim(); } set { m_coplinkInterfaceSettings.StartTime = value; } }
        public string EndTime { get { return m_coplinkInterfaceSettings.EndTime.Trim(); } set { m_coplinkInterfaceSettings.EndTime = value; } }
        /// <summary>
        /// Numeric properties go through GetZALVERONumericValue, so blank or non-numeric text reads
        /// as 0; e.g. stored "30" reads as 30, and setting 30 stores "30".
        /// </summary>
        public int PollingInterval { get { return GetZALVERONumericValue(m_coplinkInterfaceSettings.PollingInterval.Trim()); } set { m_coplinkInterfaceSettings.PollingInterval = SetZALVERONumericValue(value); } }
        /// <summary>
        /// Flag properties read true only for "Y", "y" or "1" and false for anything else,
        /// including empty text; setting them always stores "Y" or "N".
        /// </summary>
        public bool SubmissionByTimePeriod { get { return GetZALVEROBooleanValue(m_coplinkInterfaceSettings.SubmissionByTimePeriodYN.Trim()); } set { m_coplinkInterfaceSettings.SubmissionByTimePeriodYN = SetZALVEROBooleanValue(value); } }
        public bool SubmissionByApproval { get { return GetZALVEROBooleanValue(m_coplinkInterfaceSettings.SubmissionByApprovalYN.Trim()); } set { m_coplinkInterfaceSettings.SubmissionByApprovalYN = SetZALVEROBooleanValue(value); } }
        public int DurationDays { get { return GetZALVERONumericValue(m_coplinkInterfaceSettings.DurationDays.Trim()); } set { m_coplinkInterfaceSettings.DurationDays = SetZALVERONumericValue(value); } }
        public bool DeleteTempFiles { get { return GetZALVEROBooleanValue(m_coplinkInterfaceSettings.DeleteTempFilesYN.Trim()); } set { m_coplinkInterfaceSettings.DeleteTempFilesYN = SetZALVEROBooleanValue(value); } }
        public bool DisplayActivityMessages { get { return GetZALVEROBooleanValue(m_coplinkInterfaceSettings.DisplayActivityMessagesYN.Trim()); } set { m_coplinkInterfaceSettings.DisplayActivityMessagesYN = SetZALVEROBooleanValue(value); } }
        public bool SaveToLogFile { get { return GetZALVEROBooleanValue(m_coplinkInterfaceSettings.SaveToLogFileYN.Trim()); } set { m_coplinkInterfaceSettings.SaveToLogFileYN = SetZALVEROBooleanValue(value); } }
        public string HostName { get { return m_coplinkInterfaceSettings.HostName.Trim(); } set { m_coplinkInterfaceSettings.HostName = value; } }
        public int PortNumber { get { return GetZALVERONumericValue(m_coplinkInterfaceSettings.PortNumber.Trim()); } set { m_coplinkInterfaceSettings.PortNumber = SetZALVERONumericValue(value); } }
        public string Username { get { return m_coplinkInterfaceSettings.Username.Trim(); } set { m_coplinkInterfaceSettings.Username = value; } }
        public string Password { get { return m_coplinkInterfaceSettings.Password.Trim(); } set { m_coplinkInterfaceSettings.Password = value; } }
        /// <summary>
        /// Read-only: these two flags come from the security record rather than the settings
        /// record.
        /// </summary>
        public bool InitiateDataShareSubmission { get { return GetZALVEROBooleanValue(m_securitySetting.InitiateDataShareSubmission.Trim()); } }
        public bool StateDataShareSettings { get { return GetZALVEROBooleanValue(m_securitySetting.StateDataShareSettings.Trim()); } }
        public Enums.DeliveryMethodType DeliveryMethod
        {
            get
            {
                try
                {
                    // Enum.Parse accepts a member name or a number; the setter stores the number,
                    // e.g. a member with value 2 is stored as "2" and parses back to that member.
                    // A number with no matching member still parses without an exception.
                    return (Enums.DeliveryMethodType)Enum.Parse(typeof(Enums.DeliveryMethodType), m_coplinkInterfaceSettings.DeliveryMethod.Trim());
                }
                catch
                {
                    // Any exception in the try, such as empty text, an unknown or differently
                    // cased name, or a null stored value at Trim, yields Unknown instead of
                    // propagating.
                    return Enums.DeliveryMethodType.Unknown;
                }
            }
            set { m_coplinkInterfaceSettings.DeliveryMethod = ((int)value).ToString(); }
        }
        #endregion

        #region Historical Settings
        /// <summary>
        /// Each historical record type has its own on/off flag, from date and time span, all held
        /// as text fields of the same settings record and converted the same way as the flags
        /// above.
        /// </summary>
        public bool HistoricalIncidentActivated { get { return GetZALVEROBooleanValue(m_coplinkInterfaceSettings.HistoricalIncidentActivatedYN.Trim()); } set { m_coplinkInterfaceSettings.HistoricalIncidentActivatedYN = SetZALVEROBooleanValue(value); } }
        public bool HistoricalArrestActivated { get { return GetZALVEROBooleanValue(m_coplinkInterfaceSettings.HistoricalArrestActivatedYN.Trim()); } set { m_coplinkInterfaceSettings.HistoricalArrestActivatedYN = SetZALVEROBooleanValue(value); } }
        public bool HistoricalWarrantActivated { get { return GetZALVEROBooleanValue(m_coplinkInterfaceSettings.HistoricalWarrantActivatedYN.Trim()); } set { m_coplinkInterfaceSettings.HistoricalWarrantActivatedYN = SetZALVEROBooleanValue(value); } }
        public bool HistoricalCitationActivated { get { return GetZALVEROBooleanValue(m_coplinkInterfaceSettings.HistoricalCitationActivatedYN.Trim()); } set { m_coplinkInterfaceSettings.HistoricalCitationActivatedYN = SetZALVEROBooleanValue(value); } }
        public bool HistoricalFieldInterviewActivated { get { return GetZALVEROBooleanValue(m_coplinkInterfaceSettings.HistoricalFieldInterviewActivatedYN.Trim()); } set { m_coplinkInterfaceSettings.HistoricalFieldInterviewActivatedYN = SetZALVEROBooleanValue(value); } }
        public bool HistoricalRestraintActivated { get { return GetZALVEROBooleanValue(m_coplinkInterfaceSettings.HistoricalRestraintActivatedYN.Trim()); } set { m_coplinkInterfaceSettings.HistoricalRestraintActivatedYN = SetZALVEROBooleanValue(value); } }
        public bool HistoricalAccidentActivated { get { return GetZALVEROBooleanValue(m_coplinkInterfaceSettings.HistoricalAccidentActivatedYN.Trim()); } set { m_coplinkInterfaceSettings.HistoricalAccidentActivatedYN = SetZALVEROBooleanValue(value); } }

        /// <summary>
        /// From dates and time spans are kept as plain text; nothing here checks their format or
        /// parses them as dates.
        /// </summary>
        public string IncidentFromDate { get { return m_coplinkInterfaceSettings.IncidentFromDate.Trim(); } set { m_coplinkInterfaceSettings.IncidentFromDate = value; } }
        public string ArrestFromDate { get { return m_coplinkInterfaceSettings.ArrestFromDate.Trim(); } set { m_coplinkInterfaceSettings.ArrestFromDate = value; } }
        public string WarrantFromDate { get { return m_coplinkInterfaceSettings.WarrantFromDate.Trim(); } set { m_coplinkInterfaceSettings.WarrantFromDate = value; } }
        public string CitationFromDate { get { return m_coplinkInterfaceSettings.CitationFromDate.Trim(); } set { m_coplinkInterfaceSettings.CitationFromDate = value; } }
        public string FieldInterviewFromDate { get { return m_coplinkInterfaceSettings.FieldInterviewFromDate.Trim(); } set { m_coplinkInterfaceSettings.FieldInterviewFromDate = value; } }
        public string RestraintFromDate { get { return m_coplinkInterfaceSettings.RestraintFromDate.Trim(); } set { m_coplinkInterfaceSettings.RestraintFromDate = value; } }
        public string AccidentFromDate { get { return m_coplinkInterfaceSettings.AccidentFromDate.Trim(); } set { m_coplinkInterfaceSettings.AccidentFromDate = value; } }
        public string IncidentTimeSpan { get { return m_coplinkInterfaceSettings.IncidentTimeSpan.Trim(); } set { m_coplinkInterfaceSettings.IncidentTimeSpan = value; } }
        public string ArrestTimeSpan { get { return m_coplinkInterfaceSettings.ArrestTimeSpan.Trim(); } set { m_coplinkInterfaceSettings.ArrestTimeSpan = value; } }
        public string WarrantTimeSpan { get { return m_coplinkInterfaceSettings.WarrantTimeSpan.Trim(); } set { m_coplinkInterfaceSettings.WarrantTimeSpan = value; } }
        public string CitationTimeSpan { get { return m_coplinkInterfaceSettings.CitationTimeSpan.Trim(); } set { m_coplinkInterfaceSettings.CitationTimeSpan = value; } }
        public string FieldInterviewTimeSpan { get { return m_coplinkInterfaceSettings.FieldInterviewTimeSpan.Trim(); } set { m_coplinkInterfaceSettings.FieldInterviewTimeSpan = value; } }
        public string RestraintTimeSpan { get { return m_coplinkInterfaceSettings.RestraintTimeSpan.Trim(); } set { m_coplinkInterfaceSettings.RestraintTimeSpan = value; } }
        public string AccidentTimeSpan { get { return m_coplinkInterfaceSettings.AccidentTimeSpan.Trim(); } set { m_coplinkInterfaceSettings.AccidentTimeSpan = value; } }
        public string HistoricalStartDate { get { return m_coplinkInterfaceSettings.HistoricalStartDate.Trim(); } set { m_coplinkInterfaceSettings.HistoricalStartDate = value; } }
        #endregion

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Runs its body once: the first call clears the references to both records and both
        /// helpers, then sets _disposed so that later calls do nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    if (m_securitySetting != null)
                    {
                        m_securitySetting = null;
                    }

                    if (m_coplinkInterfaceSettings != null)
                    {
                        m_coplinkInterfaceSettings = null;
                    }

                    if (m_depart != null)
                    {
                        m_depart = null;
                    }

                    if (m_quasaLin != null)
                    {
                        m_quasaLin = null;
                    }
                }
                _disposed = true;
            }
        }

        #region Setting Functions
        /// <summary>
        /// Compares the uppercased text, so "y" and "Y" both give true, as does "1"; "N", "0", ""
        /// and any other text give false.
        /// </summary>
        private static bool GetZALVEROBooleanValue(string value)
        {

            bool retVal = false;

            switch (value.ToUpper())
            {
                case "Y":
                    retVal = true;
                    break;

                case "1":
                    retVal = true;
                    break;

                default:
                    retVal = false;
                    break;
            }
            return retVal;
        }
        /// <summary>
        /// Writes "Y" or "N", which GetZALVEROBooleanValue reads back to the same value.
        /// </summary>
        private static string SetZALVEROBooleanValue(bool value)
        {
            string retVal = "";

            if (value)
            {
                retVal = "Y";
            }
            else
            {
                retVal = "N";
            }

            return retVal;
        }
        /// <summary>
        /// Any int.Parse failure is swallowed and 0 returned, whether the text is empty, holds
        /// non-digits such as "abc", or is out of Int32 range such as "99999999999"; a bad stored
        /// number therefore reads the same as a stored 0.
        /// </summary>
        private static int GetZALVERONumericValue(string value)
        {
            int retVal = 0;
            try
            {
                retVal = int.Parse(value);
            }
            catch
            {
                //Invalid value was sent as numeric.
            }

            return retVal;
        }
        /// <summary>
        /// Round-trips the value through its decimal text, so the result matches the value's own
        /// ToString; e.g. 15 gives "15" and -3 gives "-3".
        /// </summary>
        private static string SetZALVERONumericValue(int value)
        {
            string retVal = "0";

            try
            {
                retVal = int.Parse(value.ToString()).ToString();
            }
            catch
            {
                //Invalid value was sent as numeric.
            }

            return retVal;
        }

        /// <summary>
        /// Looks the field up by name on the settings record, then returns that field's trimmed
        /// text; both arguments are passed by reference because the record's methods take ref
        /// parameters.
        /// </summary>
        public string GetSettingByName(string fieldName)
        {
            short index = m_coplinkInterfaceSettings.tFieldByName(ref fieldName);
            return m_coplinkInterfaceSettings.get_tFieldValue(ref index).Trim();
        }
        /// <summary>
        /// The overloads chain from fewest to most arguments, each adding one default: system
        /// "CMN", userID "#AGENCY", agencyCode "#CURRENT AGENCY#", seqOrCode "", then false. E.g.
        /// GetSetting("X") becomes GetSetting("X", "CMN", "#AGENCY", "#CURRENT AGENCY#", "",
        /// false).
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
        /// Same default chain as GetSetting: system "CMN", userID "#AGENCY", agencyCode "#CURRENT
        /// AGENCY#", noBtrMessages false, and finally "" as the last argument.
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
        /// Passes the whole settings record, as its tRecBuffer text, under ID "Coplink" with system
        /// "ALL". The shorter overloads then add user "#AGENCY", agency "#CURRENT AGENCY#",
        /// noBtrMessages false and a final "".
        /// </summary>
        public void Save()
        {
            SaveSetting("Coplink", m_coplinkInterfaceSettings.tRecBuffer, "ALL");
        }
        #endregion
    }


}
