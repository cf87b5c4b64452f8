/*
 * Holds 41 text fields and converts them to and from one fixed-width record of 354 characters.
 * Each property setter cuts its value to the field's width, then either pads it with spaces or
 * trims it, depending on AutoTrimFields. The index tables (names, positions, lengths, get and set
 * by number) describe the same field order 0 to 40. tRecBuffer walks that order: reading it joins
 * every value padded to its width, and writing it slices the string left to right and passes each
 * slice back through the setters. tClone, tClearRec and the AutoTrimFields setter all work through
 * tRecBuffer or tSetFieldValue, so the tables, the setter widths and the two totals must agree.
 */
using System;

using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
  /// <summary>
  /// Field widths and positions live in several places that must agree: each property setter's
  /// width, tFieldLength, tFieldStartPosition, and the name and index switches. Each start position
  /// is the previous start plus the previous length, e.g. HostName starts at 26 with width 50, so
  /// PortNumber starts at 76.
  /// </summary>
  [Serializable]
  public class LInXInterfaceString : IDisposable, IZalveroCommonObject
  {
    /// <summary>
    /// Set once by Dispose(bool); later calls find it already true and leave it unchanged.
    /// </summary>
    private bool _disposed;
    /// <summary>
    /// Equals the sum of all 41 field widths (8+8+2+…+50+50+1 = 354), so a record built from
    /// capped, padded values is exactly this long; GetRecord pads shorter output to this length.
    /// </summary>
    private short _fixedRecordLength = 354;
    /// <summary>
    /// Sets the upper bound of every loop over fields (0 to 40), so it must match the number of
    /// cases in the field switches.
    /// </summary>
    private int _fieldCount = 41;

    /// <summary>
    /// Fields start as empty strings rather than padded blanks, so a fresh instance's properties
    /// return "" until they are set or the record is loaded.
    /// </summary>
    private string _startTime = string.Empty;
    private string _endTime = string.Empty;
    private string _pollingInterval = string.Empty;
    private string _submissionByTimePeriodYN = string.Empty;
    private string _submissionByApprovalYN = string.Empty;
    private string _durationDays = string.Empty;
    private string _deleteTempFilesYN = string.Empty;
    private string _displayActivityMessagesYN = string.Empty;
    private string _saveToLogFileYN = string.Empty;
    private string _hostName = string.Empty;
    private string _portNumber = string.Empty;
    private string _username = string.Empty;
    private string _password = string.Empty;
    private string _deliveryMethod = string.Empty;
    private string _historicalIncidentActivatedYN = string.Empty;
    private string _incidentFromDate = string.Empty;
    private string _incidentTimeSpan = string.Empty;
    private string _historicalArrestActivatedYN = string.Empty;
    private string _arrestFromDate = string.Empty;
    private string _arrestTimeSpan = string.Empty;
    private string _historicalWarrantActivatedYN = string.Empty;
    private string _warrantFromDate = string.Empty;
    private string _warrantTimeSpan = string.Empty;
    private string _historicalCitationActivatedYN = string.Empty;
    private string _citationFromDate = string.Empty;
    private string _citationTimeSpan = string.Empty;
    private string _historicalAccidentActivatedYN = string.Empty;
    private string _accidentFromDate = string.Empty;
    private string _accidentTimeSpan = string.Empty;
    private string _historicalFieldInterviewActivatedYN = string.Empty;
    private string _fieldInterviewFromDate = string.Empty;
    private string _fieldInterviewTimeSpan = string.Empty;
    private string _historicalStartDate = string.Empty;
    private string _excludeSexCrimesYN = string.Empty;
    private string _excludeJuvenilesYN = string.Empty;
    private string _zipIndividualFilesYN = string.Empty;
    private string _authenticationType = string.Empty;
    private string _passPhrase = string.Empty;
    private string _privateKeyName = string.Empty;
    private string _publicKeyName = string.Empty;
    private string _publicKeyType = string.Empty;

    /// <summary>
    /// Defaults to false, so values start out padded to their full width rather than trimmed.
    /// </summary>
    private bool _autoTrimFields;
    /// <summary>
    /// The record being read by the tRecBuffer setter; GetField slices it from the position held in
    /// _nextStartField.
    /// </summary>
    private string _recordToSplit;
    /// <summary>
    /// One-based read cursor into _recordToSplit; -1 means the record is used up, and every later
    /// GetField call returns an empty string.
    /// </summary>
    private short _nextStartField;
    /// <summary>
    /// Built up by AddToRecord while the tRecBuffer getter runs, and reset by PrepAddToRecord at
    /// the start of each build.
    /// </summary>
    private string _recordToBuild;

    /// <summary>
    /// Creates an empty record with trimming off; no field is padded until a setter runs.
    /// </summary>
    public LInXInterfaceString()
    {
    }

    /// <summary>
    /// Only marks the instance disposed, because the class holds no handles or other resources to
    /// release.
    /// </summary>
    public void Dispose()
    {
      this.Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// A second call finds _disposed already set and does nothing; the disposing argument does not
    /// change the result.
    /// </summary>
    private void Dispose(bool disposing)
    {
      if (_disposed == false)
      {
        _disposed = true;
      }
    }

    #region Field Properties

    /// <summary>
    /// Like every field property, the setter throws NullReferenceException on a null value because
    /// it reads value.Length first. It fills positions 0–7 of the record.
    /// </summary>
    public string StartTime
    {
      get { return _startTime; }
      set
      {
        // Values longer than the width are cut and are not trimmed, even when AutoTrimFields is
        // on; e.g. "12:30:00 " (9 chars) becomes "12:30:00".
        if (value.Length > 8)
        {
          _startTime = value.Substring(0, 8);
        }
        else
        {
          // Shorter or exact-width values are padded or trimmed; e.g. "9:00" becomes "9:00    "
          // with trimming off, or stays "9:00" with trimming on.
          _startTime = this.GetAutoTrimmedField(value, 8);
        }
      }
    }

    /// <summary>
    /// Width 8 at positions 8–15, directly after StartTime.
    /// </summary>
    public string EndTime
    {
      get { return _endTime; }
      set
      {
        if (value.Length > 8)
        {
          _endTime = value.Substring(0, 8);
        }
        else
        {
          _endTime = this.GetAutoTrimmedField(value, 8);
        }
      }
    }

    /// <summary>
    /// Width 2 at positions 16–17; "120" would be cut to "12".
    /// </summary>
    public string PollingInterval
    {
      get { return _pollingInterval; }
      set
      {
        if (value.Length > 2)
        {
          _pollingInterval = value.Substring(0, 2);
        }
        else
        {
          _pollingInterval = this.GetAutoTrimmedField(value, 2);
        }
      }
    }

    /// <summary>
    /// One-character flag at position 18; any longer input keeps only its first character, e.g.
    /// "Yes" becomes "Y".
    /// </summary>
    public string SubmissionByTimePeriodYN
    {
      get { return _submissionByTimePeriodYN; }
      set
      {
        if (value.Length > 1)
        {
          _submissionByTimePeriodYN = value.Substring(0, 1);
        }
        else
        {
          _submissionByTimePeriodYN = this.GetAutoTrimmedField(value, 1);
        }
      }
    }

    /// <summary>
    /// One-character flag at position 19.
    /// </summary>
    public string SubmissionByApprovalYN
    {
      get { return _submissionByApprovalYN; }
      set
      {
        if (value.Length > 1)
        {
          _submissionByApprovalYN = value.Substring(0, 1);
        }
        else
        {
          _submissionByApprovalYN = this.GetAutoTrimmedField(value, 1);
        }
      }
    }

    /// <summary>
    /// Width 3 at positions 20–22; e.g. "1000" is cut to "100", and "30" is padded to "30 " unless
    /// trimming is on.
    /// </summary>
    public string DurationDays
    {
      get { return _durationDays; }
      set
      {
        if (value.Length > 3)
        {
          _durationDays = value.Substring(0, 3);
        }
        else
        {
          _durationDays = this.GetAutoTrimmedField(value, 3);
        }
      }
    }

    /// <summary>
    /// The three flags that follow occupy positions 23, 24 and 25, one character each.
    /// </summary>
    public string DeleteTempFilesYN
    {
      get { return _deleteTempFilesYN; }
      set
      {
        if (value.Length > 1)
        {
          _deleteTempFilesYN = value.Substring(0, 1);
        }
        else
        {
          _deleteTempFilesYN = this.GetAutoTrimmedField(value, 1);
        }
      }
    }

    public string DisplayActivityMessagesYN
    {
      get { return _displayActivityMessagesYN; }
      set
      {
        if (value.Length > 1)
        {
          _displayActivityMessagesYN = value.Substring(0, 1);
        }
        else
        {
          _displayActivityMessagesYN = this.GetAutoTrimmedField(value, 1);
        }
      }
    }

    public string SaveToLogFileYN
    {
      get { return _saveToLogFileYN; }
      set
      {
        if (value.Length > 1)
        {
          _saveToLogFileYN = value.Substring(0, 1);
        }
        else
        {
          _saveToLogFileYN = this.GetAutoTrimmedField(value, 1);
        }
      }
    }

    /// <summary>
    /// Width 50 at positions 26–75, the largest block before PortNumber.
    /// </summary>
    public string HostName
    {
      get { return _hostName; }
      set
      {
        if (value.Length > 50)
        {
          _hostName = value.Substring(0, 50);
        }
        else
        {
          _hostName = this.GetAutoTrimmedField(value, 50);
        }
      }
    }

    /// <summary>
    /// Width 5 at positions 76–80. The value is kept as text, so no numeric range is checked here.
    /// </summary>
    public string PortNumber
    {
      get { return _portNumber; }
      set
      {
        if (value.Length > 5)
        {
          _portNumber = value.Substring(0, 5);
        }
        else
        {
          _portNumber = this.GetAutoTrimmedField(value, 5);
        }
      }
    }

    /// <summary>
    /// Width 25 at positions 81–105.
    /// </summary>
    public string Username
    {
      get { return _username; }
      set
      {
        if (value.Length > 25)
        {
          _username = value.Substring(0, 25);
        }
        else
        {
          _username = this.GetAutoTrimmedField(value, 25);
        }
      }
    }

    /// <summary>
    /// Width 25 at positions 106–130, cut and padded like every other field.
    /// </summary>
    public string Password
    {
      get { return _password; }
      set
      {
        if (value.Length > 25)
        {
          _password = value.Substring(0, 25);
        }
        else
        {
          _password = this.GetAutoTrimmedField(value, 25);
        }
      }
    }

    /// <summary>
    /// One character at position 131, just before the six historical groups.
    /// </summary>
    public string DeliveryMethod
    {
      get { return _deliveryMethod; }
      set
      {
        if (value.Length > 1)
        {
          _deliveryMethod = value.Substring(0, 1);
        }
        else
        {
          _deliveryMethod = this.GetAutoTrimmedField(value, 1);
        }
      }
    }

    /// <summary>
    /// Opens the first of six 14-character groups (flag 1, from-date 8, time span 5); incident
    /// fills 132–145, and arrest, warrant, citation, accident and field interview follow at 146,
    /// 160, 174, 188 and 202.
    /// </summary>
    public string HistoricalIncidentActivatedYN
    {
      get { return _historicalIncidentActivatedYN; }
      set
      {
        if (value.Length > 1)
        {
          _historicalIncidentActivatedYN = value.Substring(0, 1);
        }
        else
        {
          _historicalIncidentActivatedYN = this.GetAutoTrimmedField(value, 1);
        }
      }
    }

    /// <summary>
    /// Width 8 at positions 133–140; the text is not checked as a date here.
    /// </summary>
    public string IncidentFromDate
    {
      get { return _incidentFromDate; }
      set
      {
        if (value.Length > 8)
        {
          _incidentFromDate = value.Substring(0, 8);
        }
        else
        {
          _incidentFromDate = this.GetAutoTrimmedField(value, 8);
        }
      }
    }

    /// <summary>
    /// Width 5 at positions 141–145, closing the incident group.
    /// </summary>
    public string IncidentTimeSpan
    {
      get { return _incidentTimeSpan; }
      set
      {
        if (value.Length > 5)
        {
          _incidentTimeSpan = value.Substring(0, 5);
        }
        else
        {
          _incidentTimeSpan = this.GetAutoTrimmedField(value, 5);
        }
      }
    }

    /// <summary>
    /// Arrest group: flag at 146, from-date at 147–154, time span at 155–159.
    /// </summary>
    public string HistoricalArrestActivatedYN
    {
      get { return _historicalArrestActivatedYN; }
      set
      {
        if (value.Length > 1)
        {
          _historicalArrestActivatedYN = value.Substring(0, 1);
        }
        else
        {
          _historicalArrestActivatedYN = this.GetAutoTrimmedField(value, 1);
        }
      }
    }

    public string ArrestFromDate
    {
      get { return _arrestFromDate; }
      set
      {
        if (value.Length > 8)
        {
          _arrestFromDate = value.Substring(0, 8);
        }
        else
        {
          _arrestFromDate = this.GetAutoTrimmedField(value, 8);
        }
      }
    }

    public string ArrestTimeSpan
    {
      get { return _arrestTimeSpan; }
      set
      {
        if (value.Length > 5)
        {
          _arrestTimeSpan = value.Substring(0, 5);
        }
        else
        {
          _arrestTimeSpan = this.GetAutoTrimmedField(value, 5);
        }
      }
    }

    /// <summary>
    /// Warrant group: flag at 160, from-date at 161–168, time span at 169–173.
    /// </summary>
    public string HistoricalWarrantActivatedYN
    {
      get { return _historicalWarrantActivatedYN; }
      set
      {
        if (value.Length > 1)
        {
          _historicalWarrantActivatedYN = value.Substring(0, 1);
        }
        else
        {
          _historicalWarrantActivatedYN = this.GetAutoTrimmedField(value, 1);
        }
      }
    }

    public string WarrantFromDate
    {
      get { return _warrantFromDate; }
      set
      {
        if (value.Length > 8)
        {
          _warrantFromDate = value.Substring(0, 8);
        }
        else
        {
          _warrantFromDate = this.GetAutoTrimmedField(value, 8);
        }
      }
    }

    public string WarrantTimeSpan
    {
      get { return _warrantTimeSpan; }
      set
      {
        if (value.Length > 5)
        {
          _warrantTimeSpan = value.Substring(0, 5);
        }
        else
        {
          _warrantTimeSpan = this.GetAutoTrimmedField(value, 5);
        }
      }
    }

    /// <summary>
    /// Citation group: flag at 174, from-date at 175–182, time span at 183–187.
    /// </summary>
    public string HistoricalCitationActivatedYN
    {
      get { return _historicalCitationActivatedYN; }
      set
      {
        if (value.Length > 1)
        {
          _historicalCitationActivatedYN = value.Substring(0, 1);
        }
        else
        {
          _historicalCitationActivatedYN = this.GetAutoTrimmedField(value, 1);
        }
      }
    }

    public string CitationFromDate
    {
      get { return _citationFromDate; }
      set
      {
        if (value.Length > 8)
        {
          _citationFromDate = value.Substring(0, 8);
        }
        else
        {
          _citationFromDate = this.GetAutoTrimmedField(value, 8);
        }
      }
    }

    public string CitationTimeSpan
    {
      get { return _citationTimeSpan; }
      set
      {
        if (value.Length > 5)
        {
          _citationTimeSpan = value.Substring(0, 5);
        }
        else
        {
          _citationTimeSpan = this.GetAutoTrimmedField(value, 5);
        }
      }
    }

    /// <summary>
    /// Accident group: flag at 188, from-date at 189–196, time span at 197–201.
    /// </summary>
    public string HistoricalAccidentActivatedYN
    {
      get { return _historicalAccidentActivatedYN; }
      set
      {
        if (value.Length > 1)
        {
          _historicalAccidentActivatedYN = value.Substring(0, 1);
        }
        else
        {
          _historicalAccidentActivatedYN = this.GetAutoTrimmedField(value, 1);
        }
      }
    }

    public string AccidentFromDate
    {
      get { return _accidentFromDate; }
      set
      {
        if (value.Length > 8)
        {
          _accidentFromDate = value.Substring(0, 8);
        }
        else
        {
          _accidentFromDate = this.GetAutoTrimmedField(value, 8);
        }
      }
    }

    public string AccidentTimeSpan
    {
      get { return _accidentTimeSpan; }
      set
      {
        if (value.Length > 5)
        {
          _accidentTimeSpan = value.Substring(0, 5);
        }
        else
        {
          _accidentTimeSpan = this.GetAutoTrimmedField(value, 5);
        }
      }
    }

    /// <summary>
    /// Field-interview group: flag at 202, from-date at 203–210, time span at 211–215.
    /// </summary>
    public string HistoricalFieldInterviewActivatedYN
    {
      get { return _historicalFieldInterviewActivatedYN; }
      set
      {
        if (value.Length > 1)
        {
          _historicalFieldInterviewActivatedYN = value.Substring(0, 1);
        }
        else
        {
          _historicalFieldInterviewActivatedYN = this.GetAutoTrimmedField(value, 1);
        }
      }
    }

    public string FieldInterviewFromDate
    {
      get { return _fieldInterviewFromDate; }
      set
      {
        if (value.Length > 8)
        {
          _fieldInterviewFromDate = value.Substring(0, 8);
        }
        else
        {
          _fieldInterviewFromDate = this.GetAutoTrimmedField(value, 8);
        }
      }
    }

    public string FieldInterviewTimeSpan
    {
      get { return _fieldInterviewTimeSpan; }
      set
      {
        if (value.Length > 5)
        {
          _fieldInterviewTimeSpan = value.Substring(0, 5);
        }
        else
        {
          _fieldInterviewTimeSpan = this.GetAutoTrimmedField(value, 5);
        }
      }
    }

    /// <summary>
    /// Width 8 at positions 216–223, right after the last historical group (132 + 6 × 14 = 216).
    /// </summary>
    public string HistoricalStartDate
    {
      get { return _historicalStartDate; }
      set
      {
        if (value.Length > 8)
        {
          _historicalStartDate = value.Substring(0, 8);
        }
        else
        {
          _historicalStartDate = this.GetAutoTrimmedField(value, 8);
        }
      }
    }

    /// <summary>
    /// This flag and the three single-character fields after it take positions 224, 225, 226 and
    /// 227.
    /// </summary>
    public string ExcludeSexCrimesYN
    {
      get { return _excludeSexCrimesYN; }
      set
      {
        if (value.Length > 1)
        {
          _excludeSexCrimesYN = value.Substring(0, 1);
        }
        else
        {
          _excludeSexCrimesYN = this.GetAutoTrimmedField(value, 1);
        }
      }
    }

    public string ExcludeJuvenilesYN
    {
      get { return _excludeJuvenilesYN; }
      set
      {
        if (value.Length > 1)
        {
          _excludeJuvenilesYN = value.Substring(0, 1);
        }
        else
        {
          _excludeJuvenilesYN = this.GetAutoTrimmedField(value, 1);
        }
      }
    }

    public string ZipIndividualFilesYN
    {
      get { return _zipIndividualFilesYN; }
      set
      {
        if (value.Length > 1)
        {
          _zipIndividualFilesYN = value.Substring(0, 1);
        }
        else
        {
          _zipIndividualFilesYN = this.GetAutoTrimmedField(value, 1);
        }
      }
    }

    public string AuthenticationType
    {
      get { return _authenticationType; }
      set
      {
        if (value.Length > 1)
        {
          _authenticationType = value.Substring(0, 1);
        }
        else
        {
          _authenticationType = this.GetAutoTrimmedField(value, 1);
        }
      }
    }

    /// <summary>
    /// Width 25 at positions 228–252.
    /// </summary>
    public string PassPhrase
    {
      get { return _passPhrase; }
      set
      {
        if (value.Length > 25)
        {
          _passPhrase = value.Substring(0, 25);
        }
        else
        {
          _passPhrase = this.GetAutoTrimmedField(value, 25);
        }
      }
    }

    /// <summary>
    /// Width 50 at positions 253–302.
    /// </summary>
    public string PrivateKeyName
    {
      get { return _privateKeyName; }
      set
      {
        if (value.Length > 50)
        {
          _privateKeyName = value.Substring(0, 50);
        }
        else
        {
          _privateKeyName = this.GetAutoTrimmedField(value, 50);
        }
      }
    }

    /// <summary>
    /// Width 50 at positions 303–352.
    /// </summary>
    public string PublicKeyName
    {
      get { return _publicKeyName; }
      set
      {
        if (value.Length > 50)
        {
          _publicKeyName = value.Substring(0, 50);
        }
        else
        {
          _publicKeyName = this.GetAutoTrimmedField(value, 50);
        }
      }
    }

    /// <summary>
    /// The last field: one character at position 353, which brings the record to its total length
    /// of 354.
    /// </summary>
    public string PublicKeyType
    {
      get { return _publicKeyType; }
      set
      {
        if (value.Length > 1)
        {
          _publicKeyType = value.Substring(0, 1);
        }
        else
        {
          _publicKeyType = this.GetAutoTrimmedField(value, 1);
        }
      }
    }

    #endregion Field Properties

    #region Standard Members

    /// <summary>
    /// Changing the mode also rewrites the values already stored, not only values set later.
    /// </summary>
    public bool AutoTrimFields
    {
      get { return _autoTrimFields; }
      set
      {
        _autoTrimFields = value;
        // The getter rebuilds the record with every value padded, and the setter reparses it
        // through the property setters under the new mode. Turning trimming on changes a stored
        // "80   " into "80"; turning it off pads it back.
        this.tRecBuffer = this.tRecBuffer; //Force the record to be re-initialized.
      }
    }

    /// <summary>
    /// Read-only count (41) that bounds the loops in tClearRec and tRecBuffer.
    /// </summary>
    public int tFieldCount
    {
      get { return _fieldCount; }
    }

    /// <summary>
    /// Read-only total width (354) that tRecBuffer passes to GetRecord as the minimum output
    /// length.
    /// </summary>
    public short tFixedRecLen
    {
      get { return _fixedRecordLength; }
    }

    /// <summary>
    /// Maps a field number 0–40 to its property name; tFieldByName holds the reverse mapping and
    /// must stay in the same order.
    /// </summary>
    public string tFieldName(
      short fieldNumber)
    {
      switch (fieldNumber)
      {
        case 0:
          return "StartTime";
        case 1:
          return "EndTime";
        case 2:
          return "PollingInterval";
        case 3:
          return "SubmissionByTimePeriodYN";
        case 4:
          return "SubmissionByApprovalYN";
        case 5:
          return "DurationDays";
        case 6:
          return "DeleteTempFilesYN";
        case 7:
          return "DisplayActivityMessagesYN";
        case 8:
          return "SaveToLogFileYN";
        case 9:
          return "HostName";
        case 10:
          return "PortNumber";
        case 11:
          return "Username";
        case 12:
          return "Password";
        case 13:
          return "DeliveryMethod";
        case 14:
          return "HistoricalIncidentActivatedYN";
        case 15:
          return "IncidentFromDate";
        case 16:
          return "IncidentTimeSpan";
        case 17:
          return "HistoricalArrestActivatedYN";
        case 18:
          return "ArrestFromDate";
        case 19:
          return "ArrestTimeSpan";
        case 20:
          return "HistoricalWarrantActivatedYN";
        case 21:
          return "WarrantFromDate";
        case 22:
          return "WarrantTimeSpan";
        case 23:
          return "HistoricalCitationActivatedYN";
        case 24:
          return "CitationFromDate";
        case 25:
          return "CitationTimeSpan";
        case 26:
          return "HistoricalAccidentActivatedYN";
        case 27:
          return "AccidentFromDate";
        case 28:
          return "AccidentTimeSpan";
        case 29:
          return "HistoricalFieldInterviewActivatedYN";
        case 30:
          return "FieldInterviewFromDate";
        case 31:
          return "FieldInterviewTimeSpan";
        case 32:
          return "HistoricalStartDate";
        case 33:
          return "ExcludeSexCrimesYN";
        case 34:
          return "ExcludeJuvenilesYN";
        case 35:
          return "ZipIndividualFilesYN";
        case 36:
          return "AuthenticationType";
        case 37:
          return "PassPhrase";
        case 38:
          return "PrivateKeyName";
        case 39:
          return "PublicKeyName";
        case 40:
          return "PublicKeyType";
        default:
          // Numbers outside 0–40 return an empty string instead of throwing.
          return string.Empty;
      }
    }

    /// <summary>
    /// The match is case-sensitive and exact, so "starttime" returns -1. A null name also falls
    /// through to the default.
    /// </summary>
    public short tFieldByName(
      string fieldName)
    {
      switch (fieldName)
      {
        case "StartTime":
          return 0;
        case "EndTime":
          return 1;
        case "PollingInterval":
          return 2;
        case "SubmissionByTimePeriodYN":
          return 3;
        case "SubmissionByApprovalYN":
          return 4;
        case "DurationDays":
          return 5;
        case "DeleteTempFilesYN":
          return 6;
        case "DisplayActivityMessagesYN":
          return 7;
        case "SaveToLogFileYN":
          return 8;
        case "HostName":
          return 9;
        case "PortNumber":
          return 10;
        case "Username":
          return 11;
        case "Password":
          return 12;
        case "DeliveryMethod":
          return 13;
        case "HistoricalIncidentActivatedYN":
          return 14;
        case "IncidentFromDate":
          return 15;
        case "IncidentTimeSpan":
          return 16;
        case "HistoricalArrestActivatedYN":
          return 17;
        case "ArrestFromDate":
          return 18;
        case "ArrestTimeSpan":
          return 19;
        case "HistoricalWarrantActivatedYN":
          return 20;
        case "WarrantFromDate":
          return 21;
        case "WarrantTimeSpan":
          return 22;
        case "HistoricalCitationActivatedYN":
          return 23;
        case "CitationFromDate":
          return 24;
        case "CitationTimeSpan":
          return 25;
        case "HistoricalAccidentActivatedYN":
          return 26;
        case "AccidentFromDate":
          return 27;
        case "AccidentTimeSpan":
          return 28;
        case "HistoricalFieldInterviewActivatedYN":
          return 29;
        case "FieldInterviewFromDate":
          return 30;
        case "FieldInterviewTimeSpan":
          return 31;
        case "HistoricalStartDate":
          return 32;
        case "ExcludeSexCrimesYN":
          return 33;
        case "ExcludeJuvenilesYN":
          return 34;
        case "ZipIndividualFilesYN":
          return 35;
        case "AuthenticationType":
          return 36;
        case "PassPhrase":
          return 37;
        case "PrivateKeyName":
          return 38;
        case "PublicKeyName":
          return 39;
        case "PublicKeyType":
          return 40;
        default:
          // -1 marks an unknown name; the tables treat any number outside 0–40 as no field.
          return -1;
      }
    }

    /// <summary>
    /// Returns the zero-based offset of a field in the record, e.g. 9 (HostName) gives 26 and 10
    /// (PortNumber) gives 26 + 50 = 76.
    /// </summary>
    public short tFieldStartPosition(
      short fieldNumber)
    {
      switch (fieldNumber)
      {
        case 0:
          return 0;
        case 1:
          return 8;
        case 2:
          return 16;
        case 3:
          return 18;
        case 4:
          return 19;
        case 5:
          return 20;
        case 6:
          return 23;
        case 7:
          return 24;
        case 8:
          return 25;
        case 9:
          return 26;
        case 10:
          return 76;
        case 11:
          return 81;
        case 12:
          return 106;
        case 13:
          return 131;
        case 14:
          return 132;
        case 15:
          return 133;
        case 16:
          return 141;
        case 17:
          return 146;
        case 18:
          return 147;
        case 19:
          return 155;
        case 20:
          return 160;
        case 21:
          return 161;
        case 22:
          return 169;
        case 23:
          return 174;
        case 24:
          return 175;
        case 25:
          return 183;
        case 26:
          return 188;
        case 27:
          return 189;
        case 28:
          return 197;
        case 29:
          return 202;
        case 30:
          return 203;
        case 31:
          return 211;
        case 32:
          return 216;
        case 33:
          return 224;
        case 34:
          return 225;
        case 35:
          return 226;
        case 36:
          return 227;
        case 37:
          return 228;
        case 38:
          return 253;
        case 39:
          return 303;
        case 40:
          return 353;
        default:
          // Out-of-range numbers return 0, the same value as field 0, so this result alone does
          // not show that a number was invalid.
          return 0;
      }
    }

    /// <summary>
    /// Must match the cut width in each property setter; the record reader slices by these lengths
    /// in order, so a mismatch would shift every later field.
    /// </summary>
    public short tFieldLength(
      short fieldNumber)
    {
      switch (fieldNumber)
      {
        case 0:
          return 8;
        case 1:
          return 8;
        case 2:
          return 2;
        case 3:
          return 1;
        case 4:
          return 1;
        case 5:
          return 3;
        case 6:
          return 1;
        case 7:
          return 1;
        case 8:
          return 1;
        case 9:
          return 50;
        case 10:
          return 5;
        case 11:
          return 25;
        case 12:
          return 25;
        case 13:
          return 1;
        case 14:
          return 1;
        case 15:
          return 8;
        case 16:
          return 5;
        case 17:
          return 1;
        case 18:
          return 8;
        case 19:
          return 5;
        case 20:
          return 1;
        case 21:
          return 8;
        case 22:
          return 5;
        case 23:
          return 1;
        case 24:
          return 8;
        case 25:
          return 5;
        case 26:
          return 1;
        case 27:
          return 8;
        case 28:
          return 5;
        case 29:
          return 1;
        case 30:
          return 8;
        case 31:
          return 5;
        case 32:
          return 8;
        case 33:
          return 1;
        case 34:
          return 1;
        case 35:
          return 1;
        case 36:
          return 1;
        case 37:
          return 25;
        case 38:
          return 50;
        case 39:
          return 50;
        case 40:
          return 1;
        default:
          // Out-of-range numbers give length 0.
          return 0;
      }
    }

    //Get and set (none by name)
    public string tGetFieldValue(
      short fieldNumber)
    {
      switch (fieldNumber)
      {
        case 0:
          return this.StartTime;
        case 1:
          return this.EndTime;
        case 2:
          return this.PollingInterval;
        case 3:
          return this.SubmissionByTimePeriodYN;
        case 4:
          return this.SubmissionByApprovalYN;
        case 5:
          return this.DurationDays;
        case 6:
          return this.DeleteTempFilesYN;
        case 7:
          return this.DisplayActivityMessagesYN;
        case 8:
          return this.SaveToLogFileYN;
        case 9:
          return this.HostName;
        case 10:
          return this.PortNumber;
        case 11:
          return this.Username;
        case 12:
          return this.Password;
        case 13:
          return this.DeliveryMethod;
        case 14:
          return this.HistoricalIncidentActivatedYN;
        case 15:
          return this.IncidentFromDate;
        case 16:
          return this.IncidentTimeSpan;
        case 17:
          return this.HistoricalArrestActivatedYN;
        case 18:
          return this.ArrestFromDate;
        case 19:
          return this.ArrestTimeSpan;
        case 20:
          return this.HistoricalWarrantActivatedYN;
        case 21:
          return this.WarrantFromDate;
        case 22:
          return this.WarrantTimeSpan;
        case 23:
          return this.HistoricalCitationActivatedYN;
        case 24:
          return this.CitationFromDate;
        case 25:
          return this.CitationTimeSpan;
        case 26:
          return this.HistoricalAccidentActivatedYN;
        case 27:
          return this.AccidentFromDate;
        case 28:
          return this.AccidentTimeSpan;
        case 29:
          return this.HistoricalFieldInterviewActivatedYN;
        case 30:
          return this.FieldInterviewFromDate;
        case 31:
          return this.FieldInterviewTimeSpan;
        case 32:
          return this.HistoricalStartDate;
        case 33:
          return this.ExcludeSexCrimesYN;
        case 34:
          return this.ExcludeJuvenilesYN;
        case 35:
          return this.ZipIndividualFilesYN;
        case 36:
          return this.AuthenticationType;
        case 37:
          return this.PassPhrase;
        case 38:
          return this.PrivateKeyName;
        case 39:
          return this.PublicKeyName;
        case 40:
          return this.PublicKeyType;
        default:
          return string.Empty;
      }
    }

    //Get and set (none by name)
    public void tSetFieldValue(
      short fieldNumber,
      string fieldValue)
    {
      switch (fieldNumber)
      {
        case 0:
          this.StartTime = fieldValue;
          break;
        case 1:
          this.EndTime = fieldValue;
          break;
        case 2:
          this.PollingInterval = fieldValue;
          break;
        case 3:
          this.SubmissionByTimePeriodYN = fieldValue;
          break;
        case 4:
          this.SubmissionByApprovalYN = fieldValue;
          break;
        case 5:
          this.DurationDays = fieldValue;
          break;
        case 6:
          this.DeleteTempFilesYN = fieldValue;
          break;
        case 7:
          this.DisplayActivityMessagesYN = fieldValue;
          break;
        case 8:
          this.SaveToLogFileYN = fieldValue;
          break;
        case 9:
          this.HostName = fieldValue;
          break;
        case 10:
          this.PortNumber = fieldValue;
          break;
        case 11:
          this.Username = fieldValue;
          break;
        case 12:
          this.Password = fieldValue;
          break;
        case 13:
          this.DeliveryMethod = fieldValue;
          break;
        case 14:
          this.HistoricalIncidentActivatedYN = fieldValue;
          break;
        case 15:
          this.IncidentFromDate = fieldValue;
          break;
        case 16:
          this.IncidentTimeSpan = fieldValue;
          break;
        case 17:
          this.HistoricalArrestActivatedYN = fieldValue;
          break;
        case 18:
          this.ArrestFromDate = fieldValue;
          break;
        case 19:
          this.ArrestTimeSpan = fieldValue;
          break;
        case 20:
          this.HistoricalWarrantActivatedYN = fieldValue;
          break;
        case 21:
          this.WarrantFromDate = fieldValue;
          break;
        case 22:
          this.WarrantTimeSpan = fieldValue;
          break;
        case 23:
          this.HistoricalCitationActivatedYN = fieldValue;
          break;
        case 24:
          this.CitationFromDate = fieldValue;
          break;
        case 25:
          this.CitationTimeSpan = fieldValue;
          break;
        case 26:
          this.HistoricalAccidentActivatedYN = fieldValue;
          break;
        case 27:
          this.AccidentFromDate = fieldValue;
          break;
        case 28:
          this.AccidentTimeSpan = fieldValue;
          break;
        case 29:
          this.HistoricalFieldInterviewActivatedYN = fieldValue;
          break;
        case 30:
          this.FieldInterviewFromDate = fieldValue;
          break;
        case 31:
          this.FieldInterviewTimeSpan = fieldValue;
          break;
        case 32:
          this.HistoricalStartDate = fieldValue;
          break;
        case 33:
          this.ExcludeSexCrimesYN = fieldValue;
          break;
        case 34:
          this.ExcludeJuvenilesYN = fieldValue;
          break;
        case 35:
          this.ZipIndividualFilesYN = fieldValue;
          break;
        case 36:
          this.AuthenticationType = fieldValue;
          break;
        case 37:
          this.PassPhrase = fieldValue;
          break;
        case 38:
          this.PrivateKeyName = fieldValue;
          break;
        case 39:
          this.PublicKeyName = fieldValue;
          break;
        case 40:
          this.PublicKeyType = fieldValue;
          break;
        default:
          break;
      }
    }

    //Clear the record (clear all fields)
    public void tClearRec()
    {
      for (short i = 0; i <= (this.tFieldCount - 1); i++)
      {
        this.tSetFieldValue(i, string.Empty);
      }
    }

    /// <summary>
    /// Copies a source of the same class name by taking its record text and reparsing it. Any other
    /// source, a null or a failure clears this record through an empty buffer.
    /// </summary>
    public void tClone(
    object sourceRecObj)
    {
      //Use the sourceRecObj.  It may or may not be the same type of object as this one
      try
      {
        if (sourceRecObj != null)
        {
          //Get the type name and see if the types are the same
          if (sourceRecObj.GetType().Name == this.GetType().Name)
          {
            //Set this record to be the same as the other
            this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
          }
          else
          {
            // An empty buffer makes the first GetField throw and stop the cursor, so every field
            // is set from "".
            this.tRecBuffer = string.Empty;
          }
        }
        else
        {
          this.tRecBuffer = string.Empty;
        }
      }
      catch
      {
        // Any exception while reading the source also leaves the record cleared rather than partly
        // copied.
        this.tRecBuffer = string.Empty;
      }
    }

    /// <summary>
    /// Converts between the properties and one 354-character string, field by field in the order 0
    /// to 40.
    /// </summary>
    public string tRecBuffer
    {
      get
      {
        string entireRecord = string.Empty;

        // Resets the shared build buffer so an earlier read does not carry text into this one.
        this.PrepAddToRecord();
        for (short currentField = 0; currentField <= (this.tFieldCount - 1); currentField++)
        {
          if (this.tFieldName(currentField) != "VarPortion")
          {
            // The setters already cap each value at its width, so padding makes every piece
            // exactly that width; the -1 tells AddToRecord to add it unchanged.
            this.AddToRecord(this.tGetFieldValue(currentField).PadRight(this.tFieldLength(currentField)), -1);
          }
          else if (this.tFieldName(currentField) == "VarPortion")
          {
            this.AddToRecord(this.tGetFieldValue(currentField), -1);
          }
        }
        // Pads to 354 if shorter; a fresh instance, with every field empty, produces 354 spaces.
        return this.GetRecord(this.tFixedRecLen);
      }
      set
      {
        // Sets the cursor to the start of the new record before the loop reads fields in order.
        this.PrepGetField(value);
        for (short currentField = 0; currentField <= (this.tFieldCount - 1); currentField++)
        {
          if (this.tFieldName(currentField) != "VarPortion")
          {
            // Each slice goes through the property setter. For a 100-character input, fields 0–10
            // (up to PortNumber at 76–80) read normally; Username needs characters 81–105, the
            // Substring throws, and it and every later field are set from "".
            this.tSetFieldValue(currentField, this.GetField(this.tFieldLength(currentField)));
          }
          else if (this.tFieldName(currentField) == "VarPortion")
          {
            this.tSetFieldValue(currentField, this.GetField(-1));
          }
        }
      }
    }

    #endregion Standard Members

    #region Custom Members - Properties and Methods

    /// <summary>
    /// Used only for values that fit the width, so it never needs to cut; it either trims or pads.
    /// </summary>
    private string GetAutoTrimmedField(
      string fieldValue,
      short fieldLength)
    {
      if (_autoTrimFields == true)
      {
        // Removes spaces on both sides, e.g. " 21 " becomes "21", so a stored value may be shorter
        // than its width.
        return fieldValue.Trim();
      }
      else
      {
        // PadRight adds spaces only and never shortens, e.g. "21" at width 5 becomes "21   ".
        return fieldValue.PadRight(fieldLength);
      }
    }

    /// <summary>
    /// Must run before the AddToRecord calls for a new record; otherwise the new text is appended
    /// to the last one.
    /// </summary>
    private void PrepAddToRecord()
    {
      _recordToBuild = string.Empty;
    }

    /// <summary>
    /// A positive length pads the piece but does not cut it; zero or a negative length appends the
    /// text as given.
    /// </summary>
    private void AddToRecord(
      string field,
      short fieldLength)
    {
      if (fieldLength > 0)
      {
        _recordToBuild = _recordToBuild + field.PadRight(fieldLength);
      }
      else
      {
        _recordToBuild = _recordToBuild + field;
      }
    }

    /// <summary>
    /// The cursor starts at 1 because GetField subtracts 1 before each Substring call.
    /// </summary>
    private void PrepGetField(
      string entireRecord)
    {
      _recordToSplit = entireRecord;
      _nextStartField = 1;
    }

    /// <summary>
    /// Returns the next slice and moves the cursor. It returns "" once the cursor is -1 or when the
    /// record is too short or null.
    /// </summary>
    private string GetField(
      short fieldLength)
    {
      string nextField = string.Empty;

      try
      {
        // A cursor of -1 skips all reading, so fields after the end of a short record come back
        // empty without throwing again.
        if (_nextStartField > 0)
        {
          if (fieldLength > 0)
          {
            // With the cursor at 27 and length 5, this reads zero-based characters 26–30, then
            // moves the cursor to 32.
            nextField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
            _nextStartField = (short)(_nextStartField + fieldLength);
            // A record that ends exactly at a field boundary stops here without an exception, e.g.
            // an 81-character record sets the cursor to -1 after PortNumber.
            if (_nextStartField > _recordToSplit.Length)
            {
              _nextStartField = -1;
            }
          }
          else
          {
            // A length of zero or less takes the rest of the record and ends reading.
            nextField = _recordToSplit.Substring(_nextStartField - 1);
            _nextStartField = -1;
          }
        }
      }
      catch
      {
        // Reached when the slice runs past the end of the record or the record is null; this stops
        // the read so later fields return "".
        _nextStartField = -1;
        return string.Empty;
      }

      return nextField;
    }

    /// <summary>
    /// Makes sure the built record is at least the given length. A longer record is returned
    /// unchanged, not cut.
    /// </summary>
    private string GetRecord(
      short smallestLength)
    {
      string recordToReturn = string.Empty;

      if (_recordToBuild.Length < smallestLength)
      {
        // A length of zero or less returns the build buffer as is; a positive one pads it with
        // spaces to that length.
        if (smallestLength > 0)
        {
          recordToReturn = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
        }
        else
        {
          recordToReturn = _recordToBuild;
        }
      }
      else
      {
        recordToReturn = _recordToBuild;
      }

      return recordToReturn;
    }

    #endregion Custom Members - Properties and Methods
  }
}
