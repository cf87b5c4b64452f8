/*
 * Exposes the LInX interface settings record and the security settings record as typed .NET
 * properties. String values are trimmed on read and written back unchanged. Y/N flags and numeric
 * fields pass through the private conversion helpers, and the delivery method is parsed into
 * DeliveryMethodType. Both records must be loaded before any property is read, because every
 * getter dereferences them. Save writes the whole interface record buffer back through the
 * SaveSetting overload chain under the fixed id "LInX".
 */
using System;
using ZalveroRecordObjectsCmn;
using ZalveroRecordObjectsRms;
using Coplink_Interface.Enums;
using Coplink_Interface.Utility;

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
    /// Setting id under which Save stores the interface record.
    /// </summary>
    private const string m_settingId = "LInX";
    #endregion

    #region Private Objects
    private QuasaLin m_quasaLin = null;
    /// <summary>
    /// Department file object returned by Depart; Dispose clears it.
    /// </summary>
    private ZalveroDepartmentFile m_depart = null;
    /// <summary>
    /// Record that every read/write property goes through; after Dispose it is null and any such
    /// property access throws NullReferenceException.
    /// </summary>
    private strLInXInterface m_interfaceSettings = null;
    /// <summary>
    /// Security record behind the two read-only data-share flags.
    /// </summary>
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
      // Reports m_isConfigured, which starts false.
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
    /// <summary>
    /// String properties trim on read but store the value as given, so setting " 08:00 " reads back
    /// as "08:00".
    /// </summary>
    public string StartTime
    {
      get
      {
        return m_interfaceSettings.StartTime.Trim();
      }
      set { m_interfaceSettings.StartTime = value; }
    }
    public string EndTime
    {
      get
      {
        return m_interfaceSettings.EndTime.Trim();
      }
      set { m_interfaceSettings.EndTime = value; }
    }
    /// <summary>
    /// Numeric fields are stored as text: a stored "15" reads as 15, while an empty, non-numeric or
    /// out-of-range value reads as 0; setting 15 stores "15".
    /// </summary>
    public int PollingInterval
    {
      get
      {
        return GetZALVERONumericValue(m_interfaceSettings.PollingInterval.Trim());
      }
      set { m_interfaceSettings.PollingInterval = SetZALVERONumericValue(value); }
    }
    /// <summary>
    /// Flag fields are stored as "Y" or "N"; on read, "Y", "y" or "1" after trimming mean true, and
    /// anything else, including empty, means false.
    /// </summary>
    public bool SubmissionByTimePeriod
    {
      get
      {
        return GetZALVEROBooleanValue(m_interfaceSettings.SubmissionByTimePeriodYN.Trim());
      }
      set { m_interfaceSettings.SubmissionByTimePeriodYN = SetZALVEROBooleanValue(value); }
    }
    public bool SubmissionByApproval
    {
      get
      {
        return GetZALVEROBooleanValue(m_interfaceSettings.SubmissionByApprovalYN.Trim());
      }
      set { m_interfaceSettings.SubmissionByApprovalYN = SetZALVEROBooleanValue(value); }
    }
    /// <summary>
    /// Uses the same numeric conversion as PollingInterval; a stored "-1" is returned as -1 because
    /// no range check is applied.
    /// </summary>
    public int DurationDays
    {
      get
      {
        return GetZALVERONumericValue(m_interfaceSettings.DurationDays.Trim());
      }
      set { m_interfaceSettings.DurationDays = SetZALVERONumericValue(value); }
    }
    public bool DeleteTempFiles
    {
      get
      {
        return GetZALVEROBooleanValue(m_interfaceSettings.DeleteTempFilesYN.Trim());
      }
      set { m_interfaceSettings.DeleteTempFilesYN = SetZALVEROBooleanValue(value); }
    }
    public bool DisplayActivityMessages
    {
      get
      {
        return GetZALVEROBooleanValue(m_interfaceSettings.DisplayActivityMessagesYN.Trim());
      }
      set { m_interfaceSettings.DisplayActivityMessagesYN = SetZALVEROBooleanValue(value); }
    }
    public bool SaveToLogFile
    {
      get
      {
        return GetZALVEROBooleanValue(m_interfaceSettings.SaveToLogFileYN.Trim());
      }
      set { m_interfaceSettings.SaveToLogFileYN = SetZALVEROBooleanValue(value); }
    }
    public string HostName
    {
      get
      {
        return m_interfaceSettings.HostName.Trim();
      }
      set { m_interfaceSettings.HostName = value; }
    }
    /// <summary>
    /// A stored port beyond the int range, such as "99999999999", reads as 0 just like an empty
    /// one.
    /// </summary>
    public int PortNumber
    {
      get
      {
        return GetZALVERONumericValue(m_interfaceSettings.PortNumber.Trim());
      }
      set { m_interfaceSettings.PortNumber = SetZALVERONumericValue(value); }
    }
    public string Username
    {
      get
      {
        return m_interfaceSettings.Username.Trim();
      }
      set { m_interfaceSettings.Username = value; }
    }
    public string Password
    {
      get
      {
        return m_interfaceSettings.Password.Trim();
      }
      set { m_interfaceSettings.Password = value; }
    }
    /// <summary>
    /// Read-only and taken from the security record rather than the interface record, with the same
    /// Y/1 rule as the other flags.
    /// </summary>
    public bool InitiateDataShareSubmission
    {
      get
      {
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
    /// <summary>
    /// Enum.Parse accepts either a member name or a number in text, and the setter always writes
    /// the number, so a member whose integer is 2 is stored as "2" and parses back to the same
    /// member. An unknown name or empty text reads as Unknown, but a number that matches no member
    /// parses to that undefined value rather than Unknown.
    /// </summary>
    public DeliveryMethodType DeliveryMethod
    {
      get
      {
        DeliveryMethodType method;
        try
        {
          method = (DeliveryMethodType)Enum.Parse(typeof(DeliveryMethodType), m_interfaceSettings.DeliveryMethod.Trim());
        }
        catch
        {
          method = DeliveryMethodType.Unknown;
        }
        return method;
      }
      set { m_interfaceSettings.DeliveryMethod = ((int)value).ToString(); }
    }
    /// <summary>
    /// There are six Historical...Activated flags, one per record type, each mapped to its own YN
    /// field with the shared Y/N conversion.
    /// </summary>
    public bool HistoricalIncidentActivated
    {
      get
      {
        return GetZALVEROBooleanValue(m_interfaceSettings.HistoricalIncidentActivatedYN.Trim());
      }
      set { m_interfaceSettings.HistoricalIncidentActivatedYN = SetZALVEROBooleanValue(value); }
    }
    public bool HistoricalArrestActivated
    {
      get
      {
        return GetZALVEROBooleanValue(m_interfaceSettings.HistoricalArrestActivatedYN.Trim());
      }
      set { m_interfaceSettings.HistoricalArrestActivatedYN = SetZALVEROBooleanValue(value); }
    }
    public bool HistoricalWarrantActivated
    {
      get
      {
        return GetZALVEROBooleanValue(m_interfaceSettings.HistoricalWarrantActivatedYN.Trim());
      }
      set { m_interfaceSettings.HistoricalWarrantActivatedYN = SetZALVEROBooleanValue(value); }
    }
    public bool HistoricalCitationActivated
    {
      get
      {
        return GetZALVEROBooleanValue(m_interfaceSettings.HistoricalCitationActivatedYN.Trim());
      }
      set { m_interfaceSettings.HistoricalCitationActivatedYN = SetZALVEROBooleanValue(value); }
    }
    public bool HistoricalFieldInterviewActivated
    {
      get
      {
        return GetZALVEROBooleanValue(m_interfaceSettings.HistoricalFieldInterviewActivatedYN.Trim());
      }
      set { m_interfaceSettings.HistoricalFieldInterviewActivatedYN = SetZALVEROBooleanValue(value); }
    }
    public bool HistoricalAccidentActivated
    {
      get
      {
        return GetZALVEROBooleanValue(m_interfaceSettings.HistoricalAccidentActivatedYN.Trim());
      }
      set { m_interfaceSettings.HistoricalAccidentActivatedYN = SetZALVEROBooleanValue(value); }
    }
    /// <summary>
    /// The FromDate and TimeSpan strings for the same six record types are kept as raw text;
    /// nothing here parses or checks them, so any text is stored and returned trimmed.
    /// </summary>
    public string IncidentFromDate
    {
      get
      {
        return m_interfaceSettings.IncidentFromDate.Trim();
      }
      set { m_interfaceSettings.IncidentFromDate = value; }
    }
    public string ArrestFromDate
    {
      get
      {
        return m_interfaceSettings.ArrestFromDate.Trim();
      }
      set { m_interfaceSettings.ArrestFromDate = value; }
    }
    public string WarrantFromDate
    {
      get
      {
        return m_interfaceSettings.WarrantFromDate.Trim();
      }
      set { m_interfaceSettings.WarrantFromDate = value; }
    }
    public string CitationFromDate
    {
      get
      {
        return m_interfaceSettings.CitationFromDate.Trim();
      }
      set { m_interfaceSettings.CitationFromDate = value; }
    }
    public string FieldInterviewFromDate
    {
      get
      {
        return m_interfaceSettings.FieldInterviewFromDate.Trim();
      }
      set { m_interfaceSettings.FieldInterviewFromDate = value; }
    }
    public string AccidentFromDate
    {
      get
      {
        return m_interfaceSettings.AccidentFromDate.Trim();
      }
      set { m_interfaceSettings.AccidentFromDate = value; }
    }
    public string IncidentTimeSpan
    {
      get
      {
        return m_interfaceSettings.IncidentTimeSpan.Trim();
      }
      set { m_interfaceSettings.IncidentTimeSpan = value; }
    }
    public string ArrestTimeSpan
    {
      get
      {
        return m_interfaceSettings.ArrestTimeSpan.Trim();
      }
      set { m_interfaceSettings.ArrestTimeSpan = value; }
    }
    public string WarrantTimeSpan
    {
      get
      {
        return m_interfaceSettings.WarrantTimeSpan.Trim();
      }
      set { m_interfaceSettings.WarrantTimeSpan = value; }
    }
    public string CitationTimeSpan
    {
      get
      {
        return m_interfaceSettings.CitationTimeSpan.Trim();
      }
      set { m_interfaceSettings.CitationTimeSpan = value; }
    }
    public string FieldInterviewTimeSpan
    {
      get
      {
        return m_interfaceSettings.FieldInterviewTimeSpan.Trim();
      }
      set { m_interfaceSettings.FieldInterviewTimeSpan = value; }
    }
    public string AccidentTimeSpan
    {
      get
      {
        return m_interfaceSettings.AccidentTimeSpan.Trim();
      }
      set { m_interfaceSettings.AccidentTimeSpan = value; }
    }
    /// <summary>
    /// Kept as raw text like the per-type dates, and reading it does not compare it with the
    /// FromDate values.
    /// </summary>
    public string HistoricalStartDate
    {
      get
      {
        return m_interfaceSettings.HistoricalStartDate.Trim();
      }
      set { m_interfaceSettings.HistoricalStartDate = value; }
    }
    /// <summary>
    /// The exclusion and zip flags follow the same Y/N rule as the other flags.
    /// </summary>
    public bool ExcludeSexCrimes
    {
      get
      {
        return GetZALVEROBooleanValue(m_interfaceSettings.ExcludeSexCrimesYN.Trim());
      }
      set { m_interfaceSettings.ExcludeSexCrimesYN = SetZALVEROBooleanValue(value); }
    }
    public bool ExcludeJuveniles
    {
      get
      {
        return GetZALVEROBooleanValue(m_interfaceSettings.ExcludeJuvenilesYN.Trim());
      }
      set { m_interfaceSettings.ExcludeJuvenilesYN = SetZALVEROBooleanValue(value); }
    }
    public bool ZipIndividualFiles
    {
      get
      {
        return GetZALVEROBooleanValue(m_interfaceSettings.ZipIndividualFilesYN.Trim());
      }
      set { m_interfaceSettings.ZipIndividualFilesYN = SetZALVEROBooleanValue(value); }
    }
    /// <summary>
    /// Authentication and key settings are plain trimmed strings with no validation in this class.
    /// </summary>
    public string AuthenticationType
    {
      get
      {
        return m_interfaceSettings.AuthenticationType.Trim();
      }
      set { m_interfaceSettings.AuthenticationType = value; }
    }
    public string PublicKeyName
    {
      get
      {
        return m_interfaceSettings.PublicKeyName.Trim();
      }
      set { m_interfaceSettings.PublicKeyName = value; }
    }
    public string PublicKeyType
    {
      get
      {
        return m_interfaceSettings.PublicKeyType.Trim();
      }
      set { m_interfaceSettings.PublicKeyType = value; }
    }
    public string PrivateKeyName
    {
      get
      {
        return m_interfaceSettings.PrivateKeyName.Trim();
      }
      set { m_interfaceSettings.PrivateKeyName = value; }
    }
    public string PassPhrase
    {
      get
      {
        return m_interfaceSettings.PassPhrase.Trim();
      }
      set { m_interfaceSettings.PassPhrase = value; }
    }

    #endregion

    #region IDisposable Implementation
    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
    /// <summary>
    /// Drops references to the four held objects and marks the instance disposed; a second call
    /// does nothing because of the _disposed check.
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
      // ToUpper lets "y" count as "Y"; both "Y" and "1" give true, and every other string,
      // including "N", "0" and empty, gives false.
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
      // True gives "Y" and false gives "N", so a stored "1" that read as true is rewritten as "Y"
      // on the next set.
      string retval = "";
      if (value == true)
      {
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
        // int.Parse also accepts a sign and surrounding spaces, so "-5" gives -5; any exception
        // from empty, non-numeric, null or overflowing text is swallowed and leaves retval at 0.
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
        // Round-trips the int through its text form, so 5000 becomes "5000" and -3 becomes "-3".
        retval = int.Parse(value.ToString()).ToString();
      }
      catch
      { }
      return retval;
    }
    #endregion

    #region Setting Access Methods
    /// <summary>
    /// Looks up the record field's index by name, then reads that field's value and trims it; both
    /// calls take their arguments by ref, so locals are passed.
    /// </summary>
    public string GetSettingByName(string fieldName)
    {
      short fieldIndex = m_interfaceSettings.tFieldByName(ref fieldName);
      return m_interfaceSettings.get_tFieldValue(ref fieldIndex).Trim();
    }
    /// <summary>
    /// Each shorter overload fills the last missing argument with a default and calls the next
    /// longer one. For example, GetSetting("X") becomes ("X", "CMN"), then "#AGENCY" is added as
    /// userID, "#CURRENT AGENCY#" as agencyCode, "" as seqOrCode and finally false.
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
    /// SaveSetting overloads fill defaults the same way, ending with noBtrMessages false and an
    /// empty last argument passed to the seven-argument overload.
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
    /// Writes the whole interface record buffer as one value under "LInX", with system "ALL", user
    /// "#AGENCY", agency "#CURRENT AGENCY#" and noBtrMessages false. Property setters change the
    /// record held in m_interfaceSettings, and this is the call here that writes it back.
    /// </summary>
    public void Save()
    {
      SaveSetting(m_settingId, m_interfaceSettings.tRecBuffer, "ALL");
    }
    #endregion
  }
}
