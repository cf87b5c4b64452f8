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
  /// GENERIC DATA HEADER FOR MESSAGE SWITCH
  /// </summary>
  /// <remarks></remarks>
  [Serializable()]
  public class MSGXASiteReplyString : IDisposable, IZalveroCommonObject
  {
    // Variables used to internally create, track, or manipulate attributes
    private short _fixedRecordLength = 110;
    /// <summary>
    /// The fixed part is 110 characters. The ten widths before VarPortion are
    /// 10+20+20+10+7+3+10+15+1+14, which is 110, and VarPortion starts at 110. A built record is
    /// 110 characters plus VarPortion's length, for example 113 with a 3-character VarPortion.
    /// </summary>
    private int _fieldCount = 11;
    private string _xARefID = string.Empty;
    private string _xAAgencyFromID = string.Empty;
    private string _xAAgencyToID = string.Empty;
    private string _stateCorrelationID = string.Empty;
    private string _officerID = string.Empty;
    private string _jur = string.Empty;
    private string _siteNumber = string.Empty;
    private string _location = string.Empty;
    private string _useNightModeYN = string.Empty;
    private string _filler = string.Empty;
    private string _varPortion = string.Empty;
    private bool _disposed = false;
    private bool _autoTrimFields = false;  // By default leave strings the same length given in the dictionary, true would trim the strings to the shortest length possible (usefull for saving memory and bandwidth, but up to the user to find the field lengths for rebuilding

    /// <summary>
    /// Create a new MSGXASiteReplyString
    /// </summary>
    /// <remarks></remarks>
    public MSGXASiteReplyString()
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
      // Fields 0, 1 and 3 to 7 have the same name, start and width as in MSGXASiteQueryString.
      // Field 2 sits in the same place under another name.
      switch (fieldNumber)
      {
        case 0:
          return "XARefID";
        case 1:
          return "XAAgencyFromID";
        case 2:
          return "XAAgencyToID";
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
          return "UseNightModeYN";
        case 9:
          return "Filler";
        case 10:
          // VarPortion must stay last, because tRecBuffer gives it everything after the fixed
          // part.
          return "VarPortion";
        default:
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
      switch (fieldName)
      {
        case "XARefID":
          return 0;
        case "XAAgencyFromID":
          return 1;
        case "XAAgencyToID":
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
        case "UseNightModeYN":
          return 8;
        case "Filler":
          return 9;
        case "VarPortion":
          return 10;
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
          return 96;
        case 10:
          // VarPortion begins where the fixed part ends.
          return 110;
        default:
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
          return 1;
        case 9:
          // Filler is 14 wide here, not 40 as in the query record.
          return 14;
        case 10:
          // This width is never used for padding or cutting. tRecBuffer writes and reads
          // VarPortion by name without a length, and its setter has no limit.
          return 16274;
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
      switch (fieldNumber)
      {
        case 0:
          return this.XARefID;
        case 1:
          return this.XAAgencyFromID;
        case 2:
          return this.XAAgencyToID;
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
          return this.UseNightModeYN;
        case 9:
          return this.Filler;
        case 10:
          return this.VarPortion;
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
      switch (fieldNumber)
      {
        case 0:
          this.XARefID = fieldValue;
          break;
        case 1:
          this.XAAgencyFromID = fieldValue;
          break;
        case 2:
          this.XAAgencyToID = fieldValue;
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
          this.UseNightModeYN = fieldValue;
          break;
        case 9:
          this.Filler = fieldValue;
          break;
        case 10:
          this.VarPortion = fieldValue;
          break;
      }
    }
    
    /// <summary>
    /// Clears all the string values in the record
    /// </summary>
    /// <remarks></returns>
    public void tClearRec()
    {
      // Each field is set to empty through its setter, and VarPortion becomes an empty string, so
      // tRecBuffer afterwards gives 110 spaces.
      for (short i = 0; i <= this.tFieldCount; i++)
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
          if(sourceRecObj.GetType().Name == GetType().Name)
          {
            // Copying through the string carries the source's VarPortion over whole along with the
            // fixed fields.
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
    /// <remarks></remarks>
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
      // The rebuild works as in the query record. VarPortion is left as it was, because its setter
      // stores values as given in either mode.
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
          // VarPortion is appended exactly as stored after the padded fixed fields, so the record
          // is 110 characters plus its length.
          if (this.tFieldName(i) != "VarPortion")
          {
            this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
          }
          else if (this.tFieldName(i) == "VarPortion")
          {
            this.AddToRecord(this.tGetFieldValue(i), -1);
          }
        }
        // GetRecord pads a short build to 110 and never cuts, so VarPortion is kept in full.
        return this.GetRecord(this.tFixedRecLen);
      }
      set
      {
        // The fixed fields are cut in order, and VarPortion takes everything after the first 110
        // characters. A record of exactly 110 characters ends the split after Filler, which leaves
        // VarPortion empty. A shorter record leaves the field running past its end empty, along
        // with all later fields, VarPortion included.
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
    /// Get or Set the value for ' XAAgencyToID'
    /// </summary>
    /// <returns>The value of ' XAAgencyToID'</returns>
    /// <remarks>
    /// </remarks>
    public string XAAgencyToID
    {
      get { return this._xAAgencyToID; }
      set
      {
        if (value.Length > 20)
        {
          this._xAAgencyToID = value.Substring(0, 20);
        }
        else
        {
          this._xAAgencyToID = this.GetAutoTrimmedField(value, 20);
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
        if (value.Length > 14)
        {
          this._filler = value.Substring(0, 14);
        }
        else
        {
          this._filler = this.GetAutoTrimmedField(value, 14);
        }
      }
    }
    
    /// <summary>
    /// Get or Set the value for 'VarPortion'
    /// </summary>
    /// <returns>The value of 'VarPortion'</returns>
    /// <remarks>
    /// </remarks>
    public string VarPortion
    {
      get { return this._varPortion; }
      set
      {
      // The value is stored as given, with no width limit, trimming or padding, whatever
      // AutoTrimFields says. A null is kept as null, and the string concatenation in AddToRecord
      // adds nothing for it.
      this._varPortion = value;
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
        // Leading spaces are lost here as well, so right-justified values come back left-justified
        // after a rebuild.
        return fieldValue.Trim();
      }
      else
      {
        return fieldValue.PadRight(fieldLength);
      }
    }
    
    // ----- Internal Functions to help Read and Write Fixed length Records ------
    
    private string _recordToSplit;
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
        if (_nextStartField > 0)
        {
          if (fieldLength > 0)
          {
            // Positions are one-based. Filler, for example, is read with Substring(96, 14), which
            // leaves the next start at 111.
            returnValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
            _nextStartField += fieldLength;
            if (_nextStartField > _recordToSplit.Length)
            {
              _nextStartField = -1;
            }
          }
          else
          {
            // With the next start at 111, this returns everything from zero-based index 110 on,
            // which is VarPortion.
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
          // This pads to exactly 110. A build carrying VarPortion is longer and is returned whole.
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
