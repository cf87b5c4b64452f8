/*
 * Holds the header fields of an exported audit report message. The constructor that takes an
 * agency value fills every field: fixed text for the destination, content, application name,
 * sequence and action, plus the current local time cut to the minute and stored as separate date
 * and time strings. The parameterless constructor leaves every field null, so a caller or a
 * deserializer must set them through the properties.
 */
using System;

namespace QuaveVik.Zalvero.Export.AuditReport.Plugin
{
  public class J1Header
  {
    private string _destination;
    private string _contentID;
    /// <summary>
    /// This field has no property, so it is not exposed as a member. It exists only so the date and
    /// time strings below can both be formatted from one captured instant.
    /// </summary>
    private DateTime _generatedDate;
    private string _eventCreateDate;
    private string _eventCreateTime;
    private string _agencyOri;
    private string _applicationName;
    private string _applicationSeq;
    private string _action;

    public string J1Destination
    {
      get { return _destination; }
      set { _destination = value; }
    }

    public string J1EventContentID
    {
      get { return _contentID; }
      set { _contentID = value; }
    }

    public string J1EventCreateDate
    {
      get { return _eventCreateDate; }
      set { _eventCreateDate = value; }
    }

    public string J1EventCreateTime
    {
      get { return _eventCreateTime; }
      set { _eventCreateTime = value; }
    }

    public string J1OrganizationOri
    {
      get { return _agencyOri; }
      set { _agencyOri = value; }
    }

    public string J1SourceApplicationName
    {
      get { return _applicationName; }
      set { _applicationName = value; }
    }

    public string J1SourceApplicationSequence
    {
      get { return _applicationSeq; }
      set { _applicationSeq = value; }
    }

    public string J1Action
    {
      get { return _action; }
      set { _action = value; }
    }

    public J1Header()
    {
    }
    public J1Header(string agencyOri)
    {
      _destination = "NHODY0000";
      _contentID = "Agency Submissions Audit Report";
      DateTime now = DateTime.Now;
      // Seconds and smaller parts are dropped, so a clock reading of 09:05:41 becomes 09:05:00.
      _generatedDate = new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, 0);
      // The date and time are formatted from the same truncated value, so they cannot disagree
      // across a minute boundary. "yyyyMMdd" gives eight digits, and "HHmm" gives a 24-hour time
      // of four digits, such as "0905".
      _eventCreateDate = _generatedDate.ToString("yyyyMMdd");
      _eventCreateTime = _generatedDate.ToString("HHmm");
      _agencyOri = agencyOri;
      _applicationName = "J-ONE Audit Report V2";
      _applicationSeq = "1";
      _action = "New";
    }
  }
}
