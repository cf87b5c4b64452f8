using System;
using ZalveroRecordObjectsCmn;
using ZalveroRecordObjectsRms;
using LInX_Interface.Enums;

namespace LInX_Interface.Utility
{
  /// <summary>
  /// This class maps the ZALVERO Settings to the ZALVERO Object Interface Module for the system.Cmn.SecSt and System.Rms.fLInXInterface modules
  /// </summary>
  public partial class ZalveroSettings : IDisposable
  {
    #region Private Attributes
    private bool _disposed = false;
    #endregion

    #region Private Constants
    /// <summary>
    /// Key under which Save stores the whole interface record.
    /// </summary>
    private const string m_settingId = "LInX";
    #endregion

    #region Private Objects
    private QuasaLin m_quasaLin = null;
    private ZalveroDepartmentFile m_depart = null;
    private strLInXInterface m_interfaceSettings = null;
    private strSecSt m_securitySetting = null;
    #endregion

    #region Private Fields
    private bool m_isConfigured = false;
    #endregion

    #region Public Properties
    /// <summary>
    /// Identifies that the settings have been loaded
    /// </summary>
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
    public string StartTime
    {
      get
      {
        // Stored values come back trimmed. Times, dates and time spans stay text and are not
        // parsed here.
        return m_interfaceSettings.StartTime.Trim();
      }
    }
    public string EndTime
    {
      get
      {
        return m_interfaceSettings.EndTime.Trim();
      }
    }
    public int PollingInterval
    {
      get
      {
        // A blank or non-numeric interval reads as 0, the same as an explicit zero.
        return GetZALVERONumericValue(m_interfaceSettings.PollingInterval.Trim());
      }
    }
    public bool SubmissionByTimePeriod
    {
      get
      {
        // Yes/no fields read true only for "Y", "y" or "1"; blank or anything else reads false.
        return GetZALVEROBooleanValue(m_interfaceSettings.SubmissionByTimePeriodYN.Trim());
      }
    }
    public bool SubmissionByApproval
    {
      get
      {
        return GetZALVEROBooleanValue(m_interfaceSettings.SubmissionByApprovalYN.Trim());
      }
    }
    public int DurationDays
    {
      get
      {
        return GetZALVERONumericValue(m_interfaceSettings.DurationDays.Trim());
      }
    }
    public bool DeleteTempFiles
    {
      get
      {
        return GetZALVEROBooleanValue(m_interfaceSettings.DeleteTempFilesYN.Trim());
      }
    }
    public bool DisplayActivityMessages
    {
      get
      {
        return GetZALVEROBooleanValue(m_interfaceSettings.DisplayActivityMessagesYN.Trim());
      }
    }
    public bool SaveToLogFile
    {
      get
      {
        return GetZALVEROBooleanValue(m_interfaceSettings.SaveToLogFileYN.Trim());
      }
    }
    public string HostName
    {
      get
      {
        return m_interfaceSettings.HostName.Trim();
      }
    }
    public int PortNumber
    {
      get
      {
        // A blank, non-numeric or out-of-range port reads as 0.
        return GetZALVERONumericValue(m_interfaceSettings.PortNumber.Trim());
      }
    }
    public string Username
    {
      get
      {
        return m_interfaceSettings.Username.Trim();
      }
    }
    public string Password
    {
      get
      {
        // Trimming strips leading and trailing spaces, so such spaces can never be part of the
        // password or pass phrase.
        return m_interfaceSettings.Password.Trim();
      }
    }
    public bool InitiateDataShareSubmission
    {
      get
      {
        // These two flags come from the security record, not the interface record.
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
    public DeliveryMethodType DeliveryMethod
    {
      get
      {
        DeliveryMethodType method;
        try
        {
          // Enum.Parse is case-sensitive here. Any text it rejects, including blank, yields
          // Unknown instead of throwing.
          method = (DeliveryMethodType)Enum.Parse(typeof(DeliveryMethodType), m_interfaceSettings.DeliveryMethod.Trim());
        }
        catch
        {
          method = DeliveryMethodType.Unknown;
        }
        return method;
      }
    }
    public bool HistoricalIncidentActivated
    {
      get
      {
        return GetZALVEROBooleanValue(m_interfaceSettings.HistoricalIncidentActivatedYN.Trim());
      }
    }
    public bool HistoricalArrestActivated
    {
      get
      {
        return GetZALVEROBooleanValue(m_interfaceSettings.HistoricalArrestActivatedYN.Trim());
      }
    }
    public bool HistoricalWarrantActivated
    {
      get
      {
        return GetZALVEROBooleanValue(m_interfaceSettings.HistoricalWarrantActivatedYN.Trim());
      }
    }
    public bool HistoricalCitationActivated
    {
      get
      {
        return GetZALVEROBooleanValue(m_interfaceSettings.HistoricalCitationActivatedYN.Trim());
      }
    }
    public bool HistoricalFieldInterviewActivated
    {
      get
      {
        return GetZALVEROBooleanValue(m_interfaceSettings.HistoricalFieldInterviewActivatedYN.Trim());
      }
    }
    public bool HistoricalAccidentActivated
    {
      get
      {
        return GetZALVEROBooleanValue(m_interfaceSettings.HistoricalAccidentActivatedYN.Trim());
      }
    }
    public string IncidentFromDate
    {
      get
      {
        return m_interfaceSettings.IncidentFromDate.Trim();
      }
    }
    public string ArrestFromDate
    {
      get
      {
        return m_interfaceSettings.ArrestFromDate.Trim();
      }
    }
    public string WarrantFromDate
    {
      get
      {
        return m_interfaceSettings.WarrantFromDate.Trim();
      }
    }
    public string CitationFromDate
    {
      get
      {
        return m_interfaceSettings.CitationFromDate.Trim();
      }
    }
    public string FieldInterviewFromDate
    {
      get
      {
        return m_interfaceSettings.FieldInterviewFromDate.Trim();
      }
    }
    public string AccidentFromDate
    {
      get
      {
        return m_interfaceSettings.AccidentFromDate.Trim();
      }
    }
    public string IncidentTimeSpan
    {
      get
      {
        return m_interfaceSettings.IncidentTimeSpan.Trim();
      }
    }
    public string ArrestTimeSpan
    {
      get
      {
        return m_interfaceSettings.ArrestTimeSpan.Trim();
      }
    }
    public string WarrantTimeSpan
    {
      get
      {
        return m_interfaceSettings.WarrantTimeSpan.Trim();
      }
    }
    public string CitationTimeSpan
    {
      get
      {
        return m_interfaceSettings.CitationTimeSpan.Trim();
      }
    }
    public string FieldInterviewTimeSpan
    {
      get
      {
        return m_interfaceSettings.FieldInterviewTimeSpan.Trim();
      }
    }
    public string AccidentTimeSpan
    {
      get
      {
        return m_interfaceSettings.AccidentTimeSpan.Trim();
      }
    }
    public string HistoricalStartDate
    {
      get
      {
        return m_interfaceSettings.HistoricalStartDate.Trim();
      }
    }
    public bool ExcludeSexCrimes
    {
      get
      {
        return GetZALVEROBooleanValue(m_interfaceSettings.ExcludeSexCrimesYN.Trim());
      }
    }
    public bool ExcludeJuveniles
    {
      get
      {
        return GetZALVEROBooleanValue(m_interfaceSettings.ExcludeJuvenilesYN.Trim());
      }
    }
    public bool ZipIndividualFiles
    {
      get
      {
        return GetZALVEROBooleanValue(m_interfaceSettings.ZipIndividualFilesYN.Trim());
      }
    }
    public string AuthenticationType
    {
      get
      {
        return m_interfaceSettings.AuthenticationType.Trim();
      }
    }
    public string PublicKeyName
    {
      get
      {
        return m_interfaceSettings.PublicKeyName.Trim();
      }
    }
    public string PublicKeyType
    {
      get
      {
        return m_interfaceSettings.PublicKeyType.Trim();
      }
    }
    public string PrivateKeyName
    {
      get
      {
        return m_interfaceSettings.PrivateKeyName.Trim();
      }
    }
    public string PassPhrase
    {
      get
      {
        return m_interfaceSettings.PassPhrase.Trim();
      }
    }

    #endregion

    #region IDisposable Implementation
    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
    /// <summary>
    /// Disposing only drops references so the objects can be collected; a second call does nothing.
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
          if (m_interfaceSettings != null)
          {
            m_interfaceSettings = null;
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
    #endregion

    #region ZALVERO Settings Conversion Methods
    /// <summary>
    /// Converts an ZALVERO Boolean value into a .NET boolean value.
    /// </summary>
    static private bool GetZALVEROBooleanValue(string value)
    {
      bool retval = false;
      // Upper-casing lets "y" count the same as "Y".
      switch (value.ToUpper())
      {
        case "Y":
          retval = true;
          break;
        case "1":
          retval = true;
          break;
        default:
          retval = false;
          break;
      }
      return retval;
    }
    /// <summary>
    /// Converts a .NET boolean value into an ZALVERO Boolean value.
    /// </summary>
    static private string SetZALVEROBooleanValue(bool value)
    {
      string retval = "";
      if (value == true)
      {
        // Always writes "Y" or "N", never "1", and both read back to the same bool.
        retval = "Y";
      }
      else
      {
        retval = "N";
      }
      return retval;
    }
    /// <summary>
    /// Converts an ZALVERO Number value into a .NET number value.  If there is no value then 0 is returned.
    /// </summary>
    static private int GetZALVERONumericValue(string value)
    {
      int retval = 0;
      try
      {
        // int.Parse throws on blank, non-digit or overflowing text, and the catch turns that into
        // 0. For example, "15" gives 15, "" gives 0 and "99999999999" gives 0.
        retval = int.Parse(value);
      }
      catch
      { }
      return retval;
    }
    /// <summary>
    /// Converts a .NET number value into an ZALVERO Number value.  If there is no value then 0 is returned.
    /// </summary>
    static private string SetZALVERONumericValue(int value)
    {
      string retval = "0";
      try
      {
        // Round-trips through text, for example 42 gives "42" and -5 gives "-5".
        retval = int.Parse(value.ToString()).ToString();
      }
      catch
      { }
      return retval;
    }
    #endregion

    #region Setting Access Methods
    public string GetSettingByName(string fieldName)
    {
      // Resolves the field's index from its name, then returns that field's trimmed value.
      short fieldIndex = m_interfaceSettings.tFieldByName(ref fieldName);
      return m_interfaceSettings.get_tFieldValue(ref fieldIndex).Trim();
    }
    /// <summary>
    /// The shorter overloads fill in defaults in turn: seqOrCode "", agencyCode "#CURRENT AGENCY#",
    /// userID "#AGENCY", system "CMN". This overload then passes false for the last flag.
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
    /// SaveSetting follows the same default chain as GetSetting, with noBtrMessages false and an
    /// empty final argument.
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
    public void Save()
    {
      // Writes the entire interface record buffer as one value under "LInX" for system "ALL".
      // Every field changed on the record is saved together.
      SaveSetting(m_settingId, m_interfaceSettings.tRecBuffer, "ALL");
    }
    #endregion
  }
}
