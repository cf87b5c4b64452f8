using System;
using QuaveVik.Zalvero.Common.Objects;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
  //   -------------------------------------------------------
  //  | THIS FILE WAS GENERATED TO CREATE AN OBJECT CLASS FOR |
  //  |          A COMMON COMMUNICATIONS MODULE               |
  //  |   BECAUSE THE FILE WAS AUTO-GENERATED THIS WARNING    |
  //  |      AND ALL COMMENTS BELOW SHOULD REMAIN INTACT      |
  //  |        IN CASE THE GENERATOR UTILITY CHANGES          |
  //  |         THE OBJECT THIS FILE WILL BE RECREATED        |
  //  |             REPLACING ALL EXISTING CODE               |
  //   -------------------------------------------------------

  /// <summary>
  /// The Standardized QA Header
  /// </summary>
  /// <remarks></remarks>
  [Serializable()]
  public class MSGXASiteQueryString : IDisposable, IZalveroCommonObject
  {
    // Variables used to internally create, track, or manipulate attributes
    private short _fixedRecordLength = 275;
    /// <summary>
    /// The fixed length of 275 above is the sum of the 25 widths in tFieldLength. Each start in
    /// tFieldStartPosition is the sum of the widths before it; for example, StreetName starts at
    /// 103, which is 101 + 2. A width change has to be made in four places together: tFieldLength,
    /// tFieldStartPosition, the property's setter limit and the fixed length. This count must also
    /// equal the number of cases in each switch, because every loop runs to it.
    /// </summary>
    private int _fieldCount = 25;
    private string _xARefID = string.Empty;
    private string _xAAgencyFromID = string.Empty;
    private string _xARegionID = string.Empty;
    private string _stateCorrelationID = string.Empty;
    private string _officerID = string.Empty;
    private string _jur = string.Empty;
    private string _siteNumber = string.Empty;
    private string _location = string.Empty;
    private string _streetNum = string.Empty;
    private string _streetPreDir = string.Empty;
    private string _streetName = string.Empty;
    private string _streetSuf = string.Empty;
    private string _streetPostDir = string.Empty;
    private string _streetApt = string.Empty;
    private string _city = string.Empty;
    private string _state = string.Empty;
    private string _fireDistrict = string.Empty;
    private string _policeZone = string.Empty;
    private string _post = string.Empty;
    private string _lastName = string.Empty;
    private string _firstName = string.Empty;
    private string _dispatchCallNum = string.Empty;
    private string _includeInactiveSitesYN = string.Empty;
    private string _useNightModeYN = string.Empty;
    private string _filler = string.Empty;
    private bool _disposed = false;
    private bool _autoTrimFields = false;  // By default leave strings the same length given in the dictionary, true would trim the strings to the shortest length possible (usefull for saving memory and bandwidth, but up to the user to find the field lengths for rebuilding

    /// <summary>
    /// Create a new MSGXASiteQueryString
    /// </summary>
    /// <remarks></remarks>
    public MSGXASiteQueryString()
    {}


    /// <summary>
    /// Dispose of the object
    /// </summary>
    /// <remarks></remarks>
    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Dispose of the object
    /// </summary>
    /// <param name="disposing">true if being disposed intentially</param>
    /// <remarks></remarks>
    private void Dispose(bool disposing)
    {
      // The flag only makes a second call do nothing. No field is released or cleared, and no
      // member checks the flag, so the record stays usable after Dispose.
      if (!this._disposed)
      {
        this._disposed = true;
      }
    }


    /// <summary>
    /// returns a fields name given its field number
    /// </summary>
    /// <param name="fieldNumber"></param>
    /// <returns>The name of the field</returns>
    /// <remarks></returns>
    public string tFieldName(short fieldNumber)
    {
      // Field numbers run from 0 to 24 in record order. tRecBuffer writes and reads fields in this
      // order, so the numbering here, in tFieldLength and in tGetFieldValue and tSetFieldValue
      // must agree.
      switch (fieldNumber)
      {
        case 0:
          return "XARefID";
        case 1:
          return "XAAgencyFromID";
        case 2:
          return "XARegionID";
        case 3:
          return "StateCorrelationID";
        case 4:
          return "OfficerID";
        case 5:
          return "Jur";
        case 6:
          return "SiteNumber";
        case 7:
          return "Location";
        case 8:
          return "StreetNum";
        case 9:
          return "StreetPreDir";
        case 10:
          return "StreetName";
        case 11:
          return "StreetSuf";
        case 12:
          return "StreetPostDir";
        case 13:
          return "StreetApt";
        case 14:
          return "City";
        case 15:
          return "State";
        case 16:
          return "FireDistrict";
        case 17:
          return "PoliceZone";
        case 18:
          return "Post";
        case 19:
          return "LastName";
        case 20:
          return "FirstName";
        case 21:
          return "DispatchCallNum";
        case 22:
          return "IncludeInactiveSitesYN";
        case 23:
          return "UseNightModeYN";
        case 24:
          return "Filler";
        default:
          // A number outside 0 to 24 gives an empty name rather than an exception.
          return string.Empty;
      }
    }
    
    /// <summary>
    /// returns a fields index given its name
    /// </summary>
    /// <param name="fieldName"></param>
    /// <returns>The index for the field</returns>
    /// <remarks></returns>
    public short tFieldByName(string fieldName)
    {
      // Matching is exact and case-sensitive. An unknown, differently cased or null name falls to
      // -1, and every other lookup treats -1 as out of range.
      switch (fieldName)
      {
        case "XARefID":
          return 0;
        case "XAAgencyFromID":
          return 1;
        case "XARegionID":
          return 2;
        case "StateCorrelationID":
          return 3;
        case "OfficerID":
          return 4;
        case "Jur":
          return 5;
        case "SiteNumber":
          return 6;
        case "Location":
          return 7;
        case "StreetNum":
          return 8;
        case "StreetPreDir":
          return 9;
        case "StreetName":
          return 10;
        case "StreetSuf":
          return 11;
        case "StreetPostDir":
          return 12;
        case "StreetApt":
          return 13;
        case "City":
          return 14;
        case "State":
          return 15;
        case "FireDistrict":
          return 16;
        case "PoliceZone":
          return 17;
        case "Post":
          return 18;
        case "LastName":
          return 19;
        case "FirstName":
          return 20;
        case "DispatchCallNum":
          return 21;
        case "IncludeInactiveSitesYN":
          return 22;
        case "UseNightModeYN":
          return 23;
        case "Filler":
          return 24;
        default:
          return -1;
      }
    }
    
    /// <summary>
    /// returns the starting position in the fixed portion
    /// </summary>
    /// <param name="fieldNumber"></param>
    /// <returns>The index for the start position</returns>
    /// <remarks></returns>
    public short tFieldStartPosition(short fieldNumber)
    {
      // Starts are zero-based offsets into the record string, while GetField counts from one.
      // Field 0 starts at 0 and field 24 starts at 235, so the record ends at 275.
      switch (fieldNumber)
      {
        case 0:
          return 0;
        case 1:
          return 10;
        case 2:
          return 30;
        case 3:
          return 50;
        case 4:
          return 60;
        case 5:
          return 67;
        case 6:
          return 70;
        case 7:
          return 80;
        case 8:
          return 95;
        case 9:
          return 101;
        case 10:
          return 103;
        case 11:
          return 128;
        case 12:
          return 132;
        case 13:
          return 134;
        case 14:
          return 139;
        case 15:
          return 164;
        case 16:
          return 166;
        case 17:
          return 172;
        case 18:
          return 178;
        case 19:
          return 184;
        case 20:
          return 204;
        case 21:
          return 218;
        case 22:
          return 233;
        case 23:
          return 234;
        case 24:
          return 235;
        default:
          // Zero is also field 0's start, so this value alone cannot show an invalid number. A
          // zero from tFieldLength can.
          return 0;
      }
    }
    
    /// <summary>
    /// returns the designated length for the field
    /// </summary>
    /// <param name="fieldNumber"></param>
    /// <returns>The length of the field</returns>
    /// <remarks></returns>
    public short tFieldLength(short fieldNumber)
    {
      // These widths are what tRecBuffer pads each value to and what it cuts from an incoming
      // record. Filler's 40 brings the total to 275.
      switch (fieldNumber)
      {
        case 0:
          return 10;
        case 1:
          return 20;
        case 2:
          return 20;
        case 3:
          return 10;
        case 4:
          return 7;
        case 5:
          return 3;
        case 6:
          return 10;
        case 7:
          return 15;
        case 8:
          return 6;
        case 9:
          return 2;
        case 10:
          return 25;
        case 11:
          return 4;
        case 12:
          return 2;
        case 13:
          return 5;
        case 14:
          return 25;
        case 15:
          return 2;
        case 16:
          return 6;
        case 17:
          return 6;
        case 18:
          return 6;
        case 19:
          return 20;
        case 20:
          return 14;
        case 21:
          return 15;
        case 22:
          return 1;
        case 23:
          return 1;
        case 24:
          return 40;
        default:
          return 0;
      }
    }
    
    /// <summary>
    /// returns the string value of the given fields name
    /// </summary>
    /// <param name="fieldNumber"></param>
    /// <returns>The value of the field in a string</returns>
    /// <remarks></returns>
    public string tGetFieldValue(short fieldNumber)
    {
      // Values come back as stored: padded to full width normally, or trimmed when AutoTrimFields
      // is set.
      switch (fieldNumber)
      {
        case 0:
          return this.XARefID;
        case 1:
          return this.XAAgencyFromID;
        case 2:
          return this.XARegionID;
        case 3:
          return this.StateCorrelationID;
        case 4:
          return this.OfficerID;
        case 5:
          return this.Jur;
        case 6:
          return this.SiteNumber;
        case 7:
          return this.Location;
        case 8:
          return this.StreetNum;
        case 9:
          return this.StreetPreDir;
        case 10:
          return this.StreetName;
        case 11:
          return this.StreetSuf;
        case 12:
          return this.StreetPostDir;
        case 13:
          return this.StreetApt;
        case 14:
          return this.City;
        case 15:
          return this.State;
        case 16:
          return this.FireDistrict;
        case 17:
          return this.PoliceZone;
        case 18:
          return this.Post;
        case 19:
          return this.LastName;
        case 20:
          return this.FirstName;
        case 21:
          return this.DispatchCallNum;
        case 22:
          return this.IncludeInactiveSitesYN;
        case 23:
          return this.UseNightModeYN;
        case 24:
          return this.Filler;
        default:
          return string.Empty;
      }
    }
    
    /// <summary>
    /// Set the value of a field based on the field number
    /// </summary>
    /// <param name="fieldNumber"></param>
    /// <param name="fieldValue"></param>
    /// <remarks></returns>
    public void tSetFieldValue(short fieldNumber, string fieldValue)
    {
      // Each value goes through its property setter, so it is cut to the field width or padded or
      // trimmed. A number outside 0 to 24 is ignored with no error. A null value throws at the
      // setter's length check.
      switch (fieldNumber)
      {
        case 0:
          this.XARefID = fieldValue;
          break;
        case 1:
          this.XAAgencyFromID = fieldValue;
          break;
        case 2:
          this.XARegionID = fieldValue;
          break;
        case 3:
          this.StateCorrelationID = fieldValue;
          break;
        case 4:
          this.OfficerID = fieldValue;
          break;
        case 5:
          this.Jur = fieldValue;
          break;
        case 6:
          this.SiteNumber = fieldValue;
          break;
        case 7:
          this.Location = fieldValue;
          break;
        case 8:
          this.StreetNum = fieldValue;
          break;
        case 9:
          this.StreetPreDir = fieldValue;
          break;
        case 10:
          this.StreetName = fieldValue;
          break;
        case 11:
          this.StreetSuf = fieldValue;
          break;
        case 12:
          this.StreetPostDir = fieldValue;
          break;
        case 13:
          this.StreetApt = fieldValue;
          break;
        case 14:
          this.City = fieldValue;
          break;
        case 15:
          this.State = fieldValue;
          break;
        case 16:
          this.FireDistrict = fieldValue;
          break;
        case 17:
          this.PoliceZone = fieldValue;
          break;
        case 18:
          this.Post = fieldValue;
          break;
        case 19:
          this.LastName = fieldValue;
          break;
        case 20:
          this.FirstName = fieldValue;
          break;
        case 21:
          this.DispatchCallNum = fieldValue;
          break;
        case 22:
          this.IncludeInactiveSitesYN = fieldValue;
          break;
        case 23:
          this.UseNightModeYN = fieldValue;
          break;
        case 24:
          this.Filler = fieldValue;
          break;
      }
    }
    
    /// <summary>
    /// Clears all the string values in the record
    /// </summary>
    /// <remarks></returns>
    public void tClearRec()
    {
      // Each field is set to empty through its setter, which leaves it as spaces of its width, or
      // as an empty string when AutoTrimFields is set. Either way tRecBuffer then gives 275
      // spaces.
      for (short i = 0; i <= this.tFieldCount- 1; i++)
      {
        this.tSetFieldValue(i, string.Empty);
      }      
    }

    /// <summary>
    /// Copies the values from the other record into this one
    /// </summary>
    /// <param name="sourceRecObj">The other record to copy from</param>
    /// <remarks></remarks>
    public void tClone(object sourceRecObj)
    {
      try
      {
        if (sourceRecObj != null)
        {
          // Only the simple type name is compared. The copy goes through the record string, so
          // fields are re-cut and then padded or trimmed by this object's AutoTrimFields, not by
          // the source's.
          if(sourceRecObj.GetType().Name == GetType().Name)
          {
            // The property is looked up on this type and read from the source. A different type
            // that only shares the name makes GetValue throw, and that ends in the catch below.
            this.tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
          }
          else
          {
            this.tRecBuffer = string.Empty;
          }
        }
        else
        {
          this.tRecBuffer = string.Empty;
        }
      }
      catch (Exception)
      {
        // Any failure clears the record the same way as a null or mismatched source, by splitting
        // an empty string. Old values are never left behind.
        this.tRecBuffer = string.Empty;
      }
    }
    
    /// <summary>
    /// returns the count of the fields
    /// </summary>
    /// <value>
    /// The field count
    /// </value>
    /// <returns>The current field count</returns>
    /// <remarks></returns>
    public int tFieldCount
    {
      get { return this._fieldCount; }
    }

    /// <summary>
    /// This field allows the object to operate in one of two modes. Within the object all fields are normally 
    /// right padded to their maximum length. Fully setting the object's per column properties will yield the same string
    /// if the TRecbuffer property is called
    /// Set to True the object will trim all fields so they are only their minimum length. Then the TRecBuffer would be
    /// returned as a string wihout any field delimiters or null characters
    /// </summary>
    /// <remarks></remarks>
    public bool AutoTrimFields
    {
      get { return this._autoTrimFields; }
      // The flag must be set before the buffer is rebuilt. Reading tRecBuffer pads every field to
      // full width, and writing it back sends each field through its setter again, which now pads
      // or trims by the new mode. For example, turning trimming on changes a StreetNum of "12    "
      // to "12".
      set { this._autoTrimFields = value; this.tRecBuffer = this.tRecBuffer; }
    }

    /// <summary>
    /// This return the fixed length of the record
    /// </summary>
    public short tFixedRecLen
    {
      get { return this._fixedRecordLength; }
    }

    /// <summary>
    /// Reads and writes the entire record, byte delimited in a single string
    /// </summary>
    /// <remarks></remarks>
    public string tRecBuffer
    {
      get
      {
        string returnValue = string.Empty;
        this.PrepAddToRecord();
        for (short i = 0; i <= (this.tFieldCount - 1); i++)
        {
          // Only a field named VarPortion is appended without padding. This record has none, so
          // every field is padded to its width and the result is exactly 275 characters.
          if (this.tFieldName(i) != "VarPortion")
          {
            // PadRight restores full width for trimmed values, so positions are the same in both
            // modes. It never shortens anything, and the setters already keep each value within
            // its width.
            this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
          }
          else if (this.tFieldName(i) == "VarPortion")
          {
            this.AddToRecord(this.tGetFieldValue(i), -1);
          }
        }
        // GetRecord pads a short build to 275 and returns a longer one whole.
        return this.GetRecord(this.tFixedRecLen);
      }
      set
      {
        // Fields are cut one after another from position 1. A record shorter than 275 characters
        // leaves the field that runs past its end empty, not partial, along with every later
        // field. For example, a 100-character record fills fields 0 to 7, which end at 95.
        // StreetNum would need positions 96 to 101, so it and all later fields are set from an
        // empty string. A null record also ends in GetField's catch and clears every field.
        this.PrepGetField(value);
        for (short i = 0; i <= (this.tFieldCount - 1); i++)
        {
          if (this.tFieldName(i) != "VarPortion")
          {
            this.tSetFieldValue(i, this.GetField(this.tFieldLength(i)));
          }
          else if (this.tFieldName(i) == "VarPortion")
          {
            this.tSetFieldValue(i, this.GetField(-1));
          }
        }
      }
    }

    /// <summary>
    /// Get or Set the value for ' XARefID'
    /// </summary>
    /// <returns>The value of ' XARefID'</returns>
    /// <remarks>
    /// </remarks>
    public string XARefID
    {
      get { return this._xARefID; }
      set
      {
        // A longer value is cut to 10 characters as given, with no trimming even when
        // AutoTrimFields is set, so "ABCDEFGHIJKL" becomes "ABCDEFGHIJ". Shorter values go through
        // GetAutoTrimmedField. A null value throws here. Every fixed-width setter below follows
        // this same rule with its own width.
        if (value.Length > 10)
        {
          this._xARefID = value.Substring(0, 10);
        }
        else
        {
          this._xARefID = this.GetAutoTrimmedField(value, 10);
        }
      }
    }
    
    /// <summary>
    /// Get or Set the value for ' XAAgencyFromID'
    /// </summary>
    /// <returns>The value of ' XAAgencyFromID'</returns>
    /// <remarks>
    /// </remarks>
    public string XAAgencyFromID
    {
      get { return this._xAAgencyFromID; }
      set
      {
        if (value.Length > 20)
        {
          this._xAAgencyFromID = value.Substring(0, 20);
        }
        else
        {
          this._xAAgencyFromID = this.GetAutoTrimmedField(value, 20);
        }
      }
    }
    
    /// <summary>
    /// Get or Set the value for ' XARegionID'
    /// </summary>
    /// <returns>The value of ' XARegionID'</returns>
    /// <remarks>
    /// </remarks>
    public string XARegionID
    {
      get { return this._xARegionID; }
      set
      {
        if (value.Length > 20)
        {
          this._xARegionID = value.Substring(0, 20);
        }
        else
        {
          this._xARegionID = this.GetAutoTrimmedField(value, 20);
        }
      }
    }
    
    /// <summary>
    /// Get or Set the value for 'StateCorrelationID'
    /// </summary>
    /// <returns>The value of 'StateCorrelationID'</returns>
    /// <remarks>
    /// </remarks>
    public string StateCorrelationID
    {
      get { return this._stateCorrelationID; }
      set
      {
        if (value.Length > 10)
        {
          this._stateCorrelationID = value.Substring(0, 10);
        }
        else
        {
          this._stateCorrelationID = this.GetAutoTrimmedField(value, 10);
        }
      }
    }
    
    /// <summary>
    /// Get or Set the value for 'OfficerID'
    /// </summary>
    /// <returns>The value of 'OfficerID'</returns>
    /// <remarks>
    /// </remarks>
    public string OfficerID
    {
      get { return this._officerID; }
      set
      {
        if (value.Length > 7)
        {
          this._officerID = value.Substring(0, 7);
        }
        else
        {
          this._officerID = this.GetAutoTrimmedField(value, 7);
        }
      }
    }
    
    /// <summary>
    /// Get or Set the value for 'Jur'
    /// </summary>
    /// <returns>The value of 'Jur'</returns>
    /// <remarks>
    /// </remarks>
    public string Jur
    {
      get { return this._jur; }
      set
      {
        if (value.Length > 3)
        {
          this._jur = value.Substring(0, 3);
        }
        else
        {
          this._jur = this.GetAutoTrimmedField(value, 3);
        }
      }
    }
    
    /// <summary>
    /// Get or Set the value for 'SiteNumber'
    /// </summary>
    /// <returns>The value of 'SiteNumber'</returns>
    /// <remarks>
    /// </remarks>
    public string SiteNumber
    {
      get { return this._siteNumber; }
      set
      {
        if (value.Length > 10)
        {
          this._siteNumber = value.Substring(0, 10);
        }
        else
        {
          this._siteNumber = this.GetAutoTrimmedField(value, 10);
        }
      }
    }
    
    /// <summary>
    /// Get or Set the value for 'Location'
    /// </summary>
    /// <returns>The value of 'Location'</returns>
    /// <remarks>
    /// </remarks>
    public string Location
    {
      get { return this._location; }
      set
      {
        if (value.Length > 15)
        {
          this._location = value.Substring(0, 15);
        }
        else
        {
          this._location = this.GetAutoTrimmedField(value, 15);
        }
      }
    }
    
    /// <summary>
    /// Get or Set the value for 'StreetNum'
    /// </summary>
    /// <returns>The value of 'StreetNum'</returns>
    /// <remarks>
    /// </remarks>
    public string StreetNum
    {
      get { return this._streetNum; }
      set
      {
        if (value.Length > 6)
        {
          this._streetNum = value.Substring(0, 6);
        }
        else
        {
          this._streetNum = this.GetAutoTrimmedField(value, 6);
        }
      }
    }
    
    /// <summary>
    /// Get or Set the value for 'StreetPreDir'
    /// </summary>
    /// <returns>The value of 'StreetPreDir'</returns>
    /// <remarks>
    /// </remarks>
    public string StreetPreDir
    {
      get { return this._streetPreDir; }
      set
      {
        if (value.Length > 2)
        {
          this._streetPreDir = value.Substring(0, 2);
        }
        else
        {
          this._streetPreDir = this.GetAutoTrimmedField(value, 2);
        }
      }
    }
    
    /// <summary>
    /// Get or Set the value for 'StreetName'
    /// </summary>
    /// <returns>The value of 'StreetName'</returns>
    /// <remarks>
    /// </remarks>
    public string StreetName
    {
      get { return this._streetName; }
      set
      {
        if (value.Length > 25)
        {
          this._streetName = value.Substring(0, 25);
        }
        else
        {
          this._streetName = this.GetAutoTrimmedField(value, 25);
        }
      }
    }
    
    /// <summary>
    /// Get or Set the value for 'StreetSuf'
    /// </summary>
    /// <returns>The value of 'StreetSuf'</returns>
    /// <remarks>
    /// </remarks>
    public string StreetSuf
    {
      get { return this._streetSuf; }
      set
      {
        if (value.Length > 4)
        {
          this._streetSuf = value.Substring(0, 4);
        }
        else
        {
          this._streetSuf = this.GetAutoTrimmedField(value, 4);
        }
      }
    }
    
    /// <summary>
    /// Get or Set the value for 'StreetPostDir'
    /// </summary>
    /// <returns>The value of 'StreetPostDir'</returns>
    /// <remarks>
    /// </remarks>
    public string StreetPostDir
    {
      get { return this._streetPostDir; }
      set
      {
        if (value.Length > 2)
        {
          this._streetPostDir = value.Substring(0, 2);
        }
        else
        {
          this._streetPostDir = this.GetAutoTrimmedField(value, 2);
        }
      }
    }
    
    /// <summary>
    /// Get or Set the value for 'StreetApt'
    /// </summary>
    /// <returns>The value of 'StreetApt'</returns>
    /// <remarks>
    /// </remarks>
    public string StreetApt
    {
      get { return this._streetApt; }
      set
      {
        if (value.Length > 5)
        {
          this._streetApt = value.Substring(0, 5);
        }
        else
        {
          this._streetApt = this.GetAutoTrimmedField(value, 5);
        }
      }
    }
    
    /// <summary>
    /// Get or Set the value for 'City'
    /// </summary>
    /// <returns>The value of 'City'</returns>
    /// <remarks>
    /// </remarks>
    public string City
    {
      get { return this._city; }
      set
      {
        if (value.Length > 25)
        {
          this._city = value.Substring(0, 25);
        }
        else
        {
          this._city = this.GetAutoTrimmedField(value, 25);
        }
      }
    }
    
    /// <summary>
    /// Get or Set the value for 'State'
    /// </summary>
    /// <returns>The value of 'State'</returns>
    /// <remarks>
    /// </remarks>
    public string State
    {
      get { return this._state; }
      set
      {
        if (value.Length > 2)
        {
          this._state = value.Substring(0, 2);
        }
        else
        {
          this._state = this.GetAutoTrimmedField(value, 2);
        }
      }
    }
    
    /// <summary>
    /// Get or Set the value for 'FireDistrict'
    /// </summary>
    /// <returns>The value of 'FireDistrict'</returns>
    /// <remarks>
    /// </remarks>
    public string FireDistrict
    {
      get { return this._fireDistrict; }
      set
      {
        if (value.Length > 6)
        {
          this._fireDistrict = value.Substring(0, 6);
        }
        else
        {
          this._fireDistrict = this.GetAutoTrimmedField(value, 6);
        }
      }
    }
    
    /// <summary>
    /// Get or Set the value for 'PoliceZone'
    /// </summary>
    /// <returns>The value of 'PoliceZone'</returns>
    /// <remarks>
    /// </remarks>
    public string PoliceZone
    {
      get { return this._policeZone; }
      set
      {
        if (value.Length > 6)
        {
          this._policeZone = value.Substring(0, 6);
        }
        else
        {
          this._policeZone = this.GetAutoTrimmedField(value, 6);
        }
      }
    }
    
    /// <summary>
    /// Get or Set the value for 'Post'
    /// </summary>
    /// <returns>The value of 'Post'</returns>
    /// <remarks>
    /// </remarks>
    public string Post
    {
      get { return this._post; }
      set
      {
        if (value.Length > 6)
        {
          this._post = value.Substring(0, 6);
        }
        else
        {
          this._post = this.GetAutoTrimmedField(value, 6);
        }
      }
    }
    
    /// <summary>
    /// Get or Set the value for 'LastName'
    /// </summary>
    /// <returns>The value of 'LastName'</returns>
    /// <remarks>
    /// </remarks>
    public string LastName
    {
      get { return this._lastName; }
      set
      {
        if (value.Length > 20)
        {
          this._lastName = value.Substring(0, 20);
        }
        else
        {
          this._lastName = this.GetAutoTrimmedField(value, 20);
        }
      }
    }
    
    /// <summary>
    /// Get or Set the value for 'FirstName'
    /// </summary>
    /// <returns>The value of 'FirstName'</returns>
    /// <remarks>
    /// </remarks>
    public string FirstName
    {
      get { return this._firstName; }
      set
      {
        if (value.Length > 14)
        {
          this._firstName = value.Substring(0, 14);
        }
        else
        {
          this._firstName = this.GetAutoTrimmedField(value, 14);
        }
      }
    }
    
    /// <summary>
    /// Get or Set the value for 'DispatchCallNum'
    /// </summary>
    /// <returns>The value of 'DispatchCallNum'</returns>
    /// <remarks>
    /// </remarks>
    public string DispatchCallNum
    {
      get { return this._dispatchCallNum; }
      set
      {
        if (value.Length > 15)
        {
          this._dispatchCallNum = value.Substring(0, 15);
        }
        else
        {
          this._dispatchCallNum = this.GetAutoTrimmedField(value, 15);
        }
      }
    }
    
    /// <summary>
    /// Get or Set the value for 'IncludeInactiveSitesYN'
    /// </summary>
    /// <returns>The value of 'IncludeInactiveSitesYN'</returns>
    /// <remarks>
    /// </remarks>
    public string IncludeInactiveSitesYN
    {
      get { return this._includeInactiveSitesYN; }
      set
      {
        if (value.Length > 1)
        {
          this._includeInactiveSitesYN = value.Substring(0, 1);
        }
        else
        {
          // Any character is kept, because the setter does not check for Y or N.
          this._includeInactiveSitesYN = this.GetAutoTrimmedField(value, 1);
        }
      }
    }
    
    /// <summary>
    /// Get or Set the value for 'UseNightModeYN'
    /// </summary>
    /// <returns>The value of 'UseNightModeYN'</returns>
    /// <remarks>
    /// </remarks>
    public string UseNightModeYN
    {
      get { return this._useNightModeYN; }
      set
      {
        if (value.Length > 1)
        {
          this._useNightModeYN = value.Substring(0, 1);
        }
        else
        {
          this._useNightModeYN = this.GetAutoTrimmedField(value, 1);
        }
      }
    }
    
    /// <summary>
    /// Get or Set the value for 'Filler'
    /// </summary>
    /// <returns>The value of 'Filler'</returns>
    /// <remarks>
    /// </remarks>
    public string Filler
    {
      get { return this._filler; }
      set
      {
        if (value.Length > 40)
        {
          this._filler = value.Substring(0, 40);
        }
        else
        {
          // Filler is an ordinary padded field of 40 characters and is written and read like any
          // other.
          this._filler = this.GetAutoTrimmedField(value, 40);
        }
      }
    }
    
    /// <summary>
    /// This will run any processing that would normally be done when assigning a value.
    /// </summary>
    /// <param name="fieldValue">the value to run the transforms against</param>
    /// <param name="fieldLength">maximum allowable length for the field</param>
    /// <returns>the Trimmed string or a string padded to max length</returns>
    /// <remarks></remarks>
    private string GetAutoTrimmedField(string fieldValue, short fieldLength)
    {
      // Trim any extra spaces; left/right justify; fill to max length;
      if (this._autoTrimFields == true)
      {
        // Trim removes leading spaces too. A right-justified value such as "  42" is stored as
        // "42", and it comes back left-justified as "42    " in a 6-wide field when the record is
        // rebuilt.
        return fieldValue.Trim();
      }
      else
      {
        // PadRight only adds characters, and values reaching here are already no longer than
        // fieldLength.
        return fieldValue.PadRight(fieldLength);
      }
    }
    
    // ----- Internal Functions to help Read and Write Fixed length Records ------
    
    private string _recordToSplit;
    /// <summary>
    /// _nextStartField is one-based. A value of -1 marks the split as finished, and after that
    /// GetField returns only empty strings.
    /// </summary>
    private short _nextStartField;
    private string _recordToBuild;

    // ----- Prepare to Build ------
    private void PrepAddToRecord()
    {
      _recordToBuild = string.Empty;
    }
    
    // ----- Add to the Record ------
    private void AddToRecord(string field, short fieldLength)
    {
      // Callers here always pass -1 and pad beforehand, so the value is appended unchanged.
      if (fieldLength > 0)
      {
        _recordToBuild += field.PadRight(fieldLength);
      }
      else
      {
        _recordToBuild += field;
      }
    }
    
    // ----- Prepare to Split ------
    private void PrepGetField(string entireRecord)
    {
      _recordToSplit = entireRecord;
      _nextStartField = 1;
    }
    
    // ----- Get the Next Field -----
    private string GetField(short fieldLength)
    {
      string returnValue = string.Empty;
      
      try
      {
        // Once the end of the record or a failure has been reached, every later request gives an
        // empty string.
        if (_nextStartField > 0)
        {
          if (fieldLength > 0)
          {
            // Substring throws when fewer than fieldLength characters remain. The catch turns that
            // into an empty field and stops the split.
            returnValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
            _nextStartField += fieldLength;
            // Reaching exactly the end also finishes the split: after all 275 of 275 characters
            // are read, the next start is 276.
            if (_nextStartField > _recordToSplit.Length)
            {
              _nextStartField = -1;
            }
          }
          else
          {
            // A zero or negative length takes the whole rest of the record.
            returnValue = _recordToSplit.Substring(_nextStartField - 1);
            _nextStartField = -1;
          }
        }
      }
      catch (Exception)
      {
        _nextStartField = -1;
        return string.Empty;
      }
      
      return returnValue;
    }
    
    // ----- Return the Record -----
    private string GetRecord(short smallestLength)
    {
      string returnString = string.Empty;
      if (_recordToBuild.Length < smallestLength)
      {
        if (smallestLength > 0)
        {
          // This pads to exactly the fixed length. A build that is already longer is never cut.
          returnString = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
        }
        else
        {
          returnString = _recordToBuild;
        }
      }
      else
      {
        returnString = _recordToBuild;
      }
      return returnString;
    }
  }
}
