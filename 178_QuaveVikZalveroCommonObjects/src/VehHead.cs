/*
 * Holds one vehicle header record as 53 named string fields and converts it to and from a
 * fixed-width text record of 916 characters. Each property setter passes its value through
 * FitField, which truncates the value to the field's width and then either trims it or right-pads
 * it, depending on AutoTrimFields. The tRecBuffer getter walks fields 0 to 52 in order, pads each
 * one to the width from tFieldLength, and joins them through PrepAddToRecord, AddToRecord and
 * GetRecord. Its setter slices an incoming record from left to right through PrepGetField and
 * GetField, and feeds each slice back through tSetFieldValue. The numbered metadata methods share
 * the same 0-to-52 numbering, which lets generic code address fields by index.
 */
using System;
using System.Reflection;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
  /// <summary>
  /// Serialization covers the parse and build scratch fields as well as the field values.
  /// </summary>
  [Serializable()]
  public class  VehHead : IDisposable, IZalveroCommonObject
  {
    /// <summary>
    /// Equals the last field's start plus its width, 754 + 162 = 916, which is also the sum of
    /// every width in tFieldLength.
    /// </summary>
    private short _fixedRecordLength = 916;
    /// <summary>
    /// Loops run field numbers 0 to 52 from this value, so it must match the 53 cases in each
    /// metadata switch.
    /// </summary>
    private int _fieldCount = 53;

    private bool _disposed;

    /// <summary>
    /// When true, setters store values trimmed; when false, they store values padded to full width.
    /// Changing it through AutoTrimFields re-fits every stored value.
    /// </summary>
    private bool _autoTrimFields;

    /// <summary>
    /// Record being parsed by the tRecBuffer setter; GetField reads from it.
    /// </summary>
    private string _recordToSplit;

    /// <summary>
    /// 1-based position of the next character GetField reads; it becomes -1 once the record is used
    /// up or a read fails.
    /// </summary>
    private short _nextStartField;

    /// <summary>
    /// Record being assembled by the tRecBuffer getter; PrepAddToRecord resets it.
    /// </summary>
    private string _recordToBuild;
    
    /// <summary>
    /// Backing fields start empty rather than padded, so getters return an empty string until a
    /// value is set; the tRecBuffer getter pads them to width anyway.
    /// </summary>
    private string _iD = string.Empty;
    
    private string _unitType = string.Empty;
    
    private string _aorI = string.Empty;
    
    private string _vehYr = string.Empty;
    
    private string _make = string.Empty;
    
    private string _style = string.Empty;
    
    private string _model = string.Empty;
    
    private string _color1 = string.Empty;
    
    private string _color2 = string.Empty;
    
    private string _vIN = string.Empty;
    
    private string _regState = string.Empty;
    
    private string _regNum = string.Empty;
    
    private string _plateType = string.Empty;
    
    private string _regExpDate = string.Empty;
    
    private string _purchasedFrom = string.Empty;
    
    private string _purchasePrice = string.Empty;
    
    private string _tradeInValue = string.Empty;
    
    private string _startingODO = string.Empty;
    
    private string _startingDate = string.Empty;
    
    private string _currentODO = string.Empty;
    
    private string _totalGallons = string.Empty;
    
    private string _currentID1 = string.Empty;
    
    private string _currentID2 = string.Empty;
    
    private string _currentID3 = string.Empty;
    
    private string _currentID4 = string.Empty;
    
    private string _currentID5 = string.Empty;
    
    private string _currentID6 = string.Empty;
    
    private string _lastUsedBy1 = string.Empty;
    
    private string _lastUsedBy2 = string.Empty;
    
    private string _lastUsedBy3 = string.Empty;
    
    private string _lastUsedBy4 = string.Empty;
    
    private string _lastUsedBy5 = string.Empty;
    
    private string _lastUsedBy6 = string.Empty;
    
    private string _prevAssignedID1 = string.Empty;
    
    private string _prevAssignedFrom1 = string.Empty;
    
    private string _prevAssignedTo1 = string.Empty;
    
    private string _prevAssignedID2 = string.Empty;
    
    private string _prevAssignedFrom2 = string.Empty;
    
    private string _prevAssignedTo2 = string.Empty;
    
    private string _computerEquip = string.Empty;
    
    private string _radio = string.Empty;
    
    private string _accessory = string.Empty;
    
    private string _problem = string.Empty;
    
    private string _comments = string.Empty;
    
    private string _hourMeter = string.Empty;
    
    private string _avgFuel = string.Empty;
    
    private string _createdDate = string.Empty;
    
    private string _createdTime = string.Empty;
    
    private string _createdID = string.Empty;
    
    private string _modifiedDate = string.Empty;
    
    private string _modifiedTime = string.Empty;
    
    private string _modifiedID = string.Empty;
    
    private string _filler2 = string.Empty;

    
    public bool AutoTrimFields
    {
      get { return _autoTrimFields; }
      set
      {
        _autoTrimFields = value;
        // Reading tRecBuffer builds a padded record from the current values, and assigning it
        // splits that record back through every property setter, so each stored value is re-fitted
        // under the new flag. For example, with trimming off Make holds "FD  "; turning trimming
        // on reparses it to "FD", and turning it off again pads it back to "FD  ".
        tRecBuffer = tRecBuffer;
      }
    }


    #region Metadata Property Methods
    /// <summary>
    /// Number of fields; loops here run field numbers from 0 to tFieldCount - 1.
    /// </summary>
    public int tFieldCount
    {
      get
      {
        return this._fieldCount;
      }
    }

    public short tFixedRecLen
    {
      get
      {
        return this._fixedRecordLength;
      }
    }

    /// <summary>
    /// Whole-record view: reading serializes all fields into one fixed-width string, and assigning
    /// parses a string back into all fields.
    /// </summary>
    public string tRecBuffer
    {
      get
      {
        // Resets the build buffer; without this step a second read would append to the previous
        // record.
        PrepAddToRecord();
                
        for (short _cnt = 0; _cnt <= tFieldCount - 1; _cnt++)
        {
          if (this.tFieldName(_cnt) != "VarPortion")
          {
            // Values are already no wider than their field because setters go through FitField, so
            // PadRight only widens them. Passing -1 keeps AddToRecord from padding a second time.
            AddToRecord(this.tGetFieldValue(_cnt).PadRight(this.tFieldLength(_cnt)), -1);
          }
          else if (this.tFieldName(_cnt) == "VarPortion")
          {
            // A field named VarPortion would be appended unpadded, as a variable-length tail.
            AddToRecord(this.tGetFieldValue(_cnt), -1);
          }
        }
                
        // Pads the joined fields to at least 916 characters; a longer string is returned
        // unchanged.
        return GetRecord(tFixedRecLen);
      }
      set
      {
        // Stores the incoming record and rewinds the read cursor to position 1 before slicing.
        PrepGetField(value);
                
        for (short _cnt = 0; _cnt <= tFieldCount - 1; _cnt++)
        {
          if (this.tFieldName(_cnt) != "VarPortion")
          {
            // Slices are taken strictly in field order, so field n comes from the characters right
            // after field n-1; tFieldStartPosition is not consulted. If the record runs short,
            // GetField returns empty for the field that overruns and for every field after it.
            // Each setter then stores a blank, padded with spaces when trimming is off.
            this.tSetFieldValue(_cnt, GetField(this.tFieldLength(_cnt)));
          }
          else if (this.tFieldName(_cnt) == "VarPortion")
          {
            // Length -1 makes GetField return everything left in the record.
            this.tSetFieldValue(_cnt, GetField(-1));
          }
        }
      }
    }

    #endregion Metadata Property Methods

    #region Field Properties
    public string ID
    {
      get { return _iD; }
      // Each setter fits the value to its width in the record layout, here 7 characters, using
      // FitField. A null value throws because FitField reads its Length.
      set { _iD = FitField(value, 7); }
    }

    public string UnitType
    {
      get { return _unitType; }
      set { _unitType = FitField(value, 1); }
    }

    public string AorI
    {
      get { return _aorI; }
      set { _aorI = FitField(value, 1); }
    }

    public string VehYr
    {
      get { return _vehYr; }
      set { _vehYr = FitField(value, 4); }
    }

    public string Make
    {
      get { return _make; }
      set { _make = FitField(value, 4); }
    }

    public string Style
    {
      get { return _style; }
      set { _style = FitField(value, 2); }
    }

    public string Model
    {
      get { return _model; }
      set { _model = FitField(value, 30); }
    }

    public string Color1
    {
      get { return _color1; }
      set { _color1 = FitField(value, 3); }
    }

    public string Color2
    {
      get { return _color2; }
      set { _color2 = FitField(value, 3); }
    }

    public string VIN
    {
      get { return _vIN; }
      // A VIN longer than 17 characters keeps only its first 17.
      set { _vIN = FitField(value, 17); }
    }

    public string RegState
    {
      get { return _regState; }
      set { _regState = FitField(value, 2); }
    }

    public string RegNum
    {
      get { return _regNum; }
      set { _regNum = FitField(value, 12); }
    }

    public string PlateType
    {
      get { return _plateType; }
      set { _plateType = FitField(value, 10); }
    }

    public string RegExpDate
    {
      get { return _regExpDate; }
      set { _regExpDate = FitField(value, 8); }
    }

    public string PurchasedFrom
    {
      get { return _purchasedFrom; }
      set { _purchasedFrom = FitField(value, 20); }
    }

    public string PurchasePrice
    {
      get { return _purchasePrice; }
      set { _purchasePrice = FitField(value, 7); }
    }

    public string TradeInValue
    {
      get { return _tradeInValue; }
      set { _tradeInValue = FitField(value, 7); }
    }

    public string StartingODO
    {
      get { return _startingODO; }
      set { _startingODO = FitField(value, 8); }
    }

    public string StartingDate
    {
      get { return _startingDate; }
      set { _startingDate = FitField(value, 8); }
    }

    public string CurrentODO
    {
      get { return _currentODO; }
      set { _currentODO = FitField(value, 8); }
    }

    public string TotalGallons
    {
      get { return _totalGallons; }
      set { _totalGallons = FitField(value, 8); }
    }

    public string CurrentID1
    {
      get { return _currentID1; }
      set { _currentID1 = FitField(value, 7); }
    }

    public string CurrentID2
    {
      get { return _currentID2; }
      set { _currentID2 = FitField(value, 7); }
    }

    public string CurrentID3
    {
      get { return _currentID3; }
      set { _currentID3 = FitField(value, 7); }
    }

    public string CurrentID4
    {
      get { return _currentID4; }
      set { _currentID4 = FitField(value, 7); }
    }

    public string CurrentID5
    {
      get { return _currentID5; }
      set { _currentID5 = FitField(value, 7); }
    }

    public string CurrentID6
    {
      get { return _currentID6; }
      set { _currentID6 = FitField(value, 7); }
    }

    public string LastUsedBy1
    {
      get { return _lastUsedBy1; }
      set { _lastUsedBy1 = FitField(value, 7); }
    }

    public string LastUsedBy2
    {
      get { return _lastUsedBy2; }
      set { _lastUsedBy2 = FitField(value, 7); }
    }

    public string LastUsedBy3
    {
      get { return _lastUsedBy3; }
      set { _lastUsedBy3 = FitField(value, 7); }
    }

    public string LastUsedBy4
    {
      get { return _lastUsedBy4; }
      set { _lastUsedBy4 = FitField(value, 7); }
    }

    public string LastUsedBy5
    {
      get { return _lastUsedBy5; }
      set { _lastUsedBy5 = FitField(value, 7); }
    }

    public string LastUsedBy6
    {
      get { return _lastUsedBy6; }
      set { _lastUsedBy6 = FitField(value, 7); }
    }

    public string PrevAssignedID1
    {
      get { return _prevAssignedID1; }
      set { _prevAssignedID1 = FitField(value, 7); }
    }

    public string PrevAssignedFrom1
    {
      get { return _prevAssignedFrom1; }
      set { _prevAssignedFrom1 = FitField(value, 8); }
    }

    public string PrevAssignedTo1
    {
      get { return _prevAssignedTo1; }
      set { _prevAssignedTo1 = FitField(value, 8); }
    }

    public string PrevAssignedID2
    {
      get { return _prevAssignedID2; }
      set { _prevAssignedID2 = FitField(value, 7); }
    }

    public string PrevAssignedFrom2
    {
      get { return _prevAssignedFrom2; }
      set { _prevAssignedFrom2 = FitField(value, 8); }
    }

    public string PrevAssignedTo2
    {
      get { return _prevAssignedTo2; }
      set { _prevAssignedTo2 = FitField(value, 8); }
    }

    public string ComputerEquip
    {
      get { return _computerEquip; }
      set { _computerEquip = FitField(value, 80); }
    }

    public string Radio
    {
      get { return _radio; }
      set { _radio = FitField(value, 80); }
    }

    public string Accessory
    {
      get { return _accessory; }
      set { _accessory = FitField(value, 80); }
    }

    public string Problem
    {
      get { return _problem; }
      set { _problem = FitField(value, 80); }
    }

    public string Comments
    {
      get { return _comments; }
      set { _comments = FitField(value, 80); }
    }

    public string HourMeter
    {
      get { return _hourMeter; }
      set { _hourMeter = FitField(value, 8); }
    }

    public string AvgFuel
    {
      get { return _avgFuel; }
      set { _avgFuel = FitField(value, 8); }
    }

    public string CreatedDate
    {
      get { return _createdDate; }
      set { _createdDate = FitField(value, 8); }
    }

    public string CreatedTime
    {
      get { return _createdTime; }
      set { _createdTime = FitField(value, 4); }
    }

    public string CreatedID
    {
      get { return _createdID; }
      set { _createdID = FitField(value, 7); }
    }

    public string ModifiedDate
    {
      get { return _modifiedDate; }
      set { _modifiedDate = FitField(value, 8); }
    }

    public string ModifiedTime
    {
      get { return _modifiedTime; }
      set { _modifiedTime = FitField(value, 4); }
    }

    public string ModifiedID
    {
      get { return _modifiedID; }
      set { _modifiedID = FitField(value, 7); }
    }

    public string Filler2
    {
      get { return _filler2; }
      // Filler2 is the widest field at 162 characters and closes the record at position 754 + 162
      // = 916.
      set { _filler2 = FitField(value, 162); }
    }
    #endregion Field Properties

    #region Constructor
    /// <summary>
    /// All fields start as unpadded empty strings and trimming starts off.
    /// </summary>
    public VehHead()
    {
      
    }
    #endregion Constructor

    #region Dispose

    /// <summary>
    /// Only marks the instance disposed; no fields are released, and a second call changes nothing.
    /// </summary>
    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    private void Dispose(bool disposing)
    {
      if (!this._disposed)
      {
        this._disposed = true;
      }
    }
    #endregion Dispose


    #region Metadata Methods
    /// <summary>
    /// Maps a field number from 0 to 52 to its property name. tRecBuffer uses this name to choose
    /// between fixed-width handling and variable-tail handling.
    /// </summary>
    public string tFieldName(short fieldNumber)
    {
      switch (fieldNumber)
      {
        case 0:
          return "ID";
        case 1:
          return "UnitType";
        case 2:
          return "AorI";
        case 3:
          return "VehYr";
        case 4:
          return "Make";
        case 5:
          return "Style";
        case 6:
          return "Model";
        case 7:
          return "Color1";
        case 8:
          return "Color2";
        case 9:
          return "VIN";
        case 10:
          return "RegState";
        case 11:
          return "RegNum";
        case 12:
          return "PlateType";
        case 13:
          return "RegExpDate";
        case 14:
          return "PurchasedFrom";
        case 15:
          return "PurchasePrice";
        case 16:
          return "TradeInValue";
        case 17:
          return "StartingODO";
        case 18:
          return "StartingDate";
        case 19:
          return "CurrentODO";
        case 20:
          return "TotalGallons";
        case 21:
          return "CurrentID1";
        case 22:
          return "CurrentID2";
        case 23:
          return "CurrentID3";
        case 24:
          return "CurrentID4";
        case 25:
          return "CurrentID5";
        case 26:
          return "CurrentID6";
        case 27:
          return "LastUsedBy1";
        case 28:
          return "LastUsedBy2";
        case 29:
          return "LastUsedBy3";
        case 30:
          return "LastUsedBy4";
        case 31:
          return "LastUsedBy5";
        case 32:
          return "LastUsedBy6";
        case 33:
          return "PrevAssignedID1";
        case 34:
          return "PrevAssignedFrom1";
        case 35:
          return "PrevAssignedTo1";
        case 36:
          return "PrevAssignedID2";
        case 37:
          return "PrevAssignedFrom2";
        case 38:
          return "PrevAssignedTo2";
        case 39:
          return "ComputerEquip";
        case 40:
          return "Radio";
        case 41:
          return "Accessory";
        case 42:
          return "Problem";
        case 43:
          return "Comments";
        case 44:
          return "HourMeter";
        case 45:
          return "AvgFuel";
        case 46:
          return "CreatedDate";
        case 47:
          return "CreatedTime";
        case 48:
          return "CreatedID";
        case 49:
          return "ModifiedDate";
        case 50:
          return "ModifiedTime";
        case 51:
          return "ModifiedID";
        case 52:
          return "Filler2";
        // Numbers outside 0..52 give an empty string.
        default:
          return string.Empty ;
      }
    }

    /// <summary>
    /// Inverse of tFieldName: an exact, case-sensitive match on the property name gives its number.
    /// </summary>
    public short tFieldByName(string fieldName)
    {
      switch (fieldName)
      {
        case "ID":
          return 0;
        case "UnitType":
          return 1;
        case "AorI":
          return 2;
        case "VehYr":
          return 3;
        case "Make":
          return 4;
        case "Style":
          return 5;
        case "Model":
          return 6;
        case "Color1":
          return 7;
        case "Color2":
          return 8;
        case "VIN":
          return 9;
        case "RegState":
          return 10;
        case "RegNum":
          return 11;
        case "PlateType":
          return 12;
        case "RegExpDate":
          return 13;
        case "PurchasedFrom":
          return 14;
        case "PurchasePrice":
          return 15;
        case "TradeInValue":
          return 16;
        case "StartingODO":
          return 17;
        case "StartingDate":
          return 18;
        case "CurrentODO":
          return 19;
        case "TotalGallons":
          return 20;
        case "CurrentID1":
          return 21;
        case "CurrentID2":
          return 22;
        case "CurrentID3":
          return 23;
        case "CurrentID4":
          return 24;
        case "CurrentID5":
          return 25;
        case "CurrentID6":
          return 26;
        case "LastUsedBy1":
          return 27;
        case "LastUsedBy2":
          return 28;
        case "LastUsedBy3":
          return 29;
        case "LastUsedBy4":
          return 30;
        case "LastUsedBy5":
          return 31;
        case "LastUsedBy6":
          return 32;
        case "PrevAssignedID1":
          return 33;
        case "PrevAssignedFrom1":
          return 34;
        case "PrevAssignedTo1":
          return 35;
        case "PrevAssignedID2":
          return 36;
        case "PrevAssignedFrom2":
          return 37;
        case "PrevAssignedTo2":
          return 38;
        case "ComputerEquip":
          return 39;
        case "Radio":
          return 40;
        case "Accessory":
          return 41;
        case "Problem":
          return 42;
        case "Comments":
          return 43;
        case "HourMeter":
          return 44;
        case "AvgFuel":
          return 45;
        case "CreatedDate":
          return 46;
        case "CreatedTime":
          return 47;
        case "CreatedID":
          return 48;
        case "ModifiedDate":
          return 49;
        case "ModifiedTime":
          return 50;
        case "ModifiedID":
          return 51;
        case "Filler2":
          return 52;
        // Any other name, including null, gives -1.
        default:
          return -1 ;
      }
    }

    /// <summary>
    /// Zero-based offset of each field within the 916-character record, equal to the previous
    /// field's start plus its length. For example, Style starts at 17 because Make starts at 13 and
    /// is 4 wide. The tRecBuffer setter slices sequentially and does not use these values.
    /// </summary>
    public short tFieldStartPosition(short fieldNumber)
    {
      switch (fieldNumber)
      {
        case 0:
          return 0;
        case 1:
          return 7;
        case 2:
          return 8;
        case 3:
          return 9;
        case 4:
          return 13;
        case 5:
          return 17;
        case 6:
          return 19;
        case 7:
          return 49;
        case 8:
          return 52;
        case 9:
          return 55;
        case 10:
          return 72;
        case 11:
          return 74;
        case 12:
          return 86;
        case 13:
          return 96;
        case 14:
          return 104;
        case 15:
          return 124;
        case 16:
          return 131;
        case 17:
          return 138;
        case 18:
          return 146;
        case 19:
          return 154;
        case 20:
          return 162;
        case 21:
          return 170;
        case 22:
          return 177;
        case 23:
          return 184;
        case 24:
          return 191;
        case 25:
          return 198;
        case 26:
          return 205;
        case 27:
          return 212;
        case 28:
          return 219;
        case 29:
          return 226;
        case 30:
          return 233;
        case 31:
          return 240;
        case 32:
          return 247;
        case 33:
          return 254;
        case 34:
          return 261;
        case 35:
          return 269;
        case 36:
          return 277;
        case 37:
          return 284;
        case 38:
          return 292;
        case 39:
          return 300;
        case 40:
          return 380;
        case 41:
          return 460;
        case 42:
          return 540;
        case 43:
          return 620;
        case 44:
          return 700;
        case 45:
          return 708;
        case 46:
          return 716;
        case 47:
          return 724;
        case 48:
          return 728;
        case 49:
          return 735;
        case 50:
          return 743;
        case 51:
          return 747;
        case 52:
          return 754;
        // Unknown numbers return 0, the same value that field 0 returns.
        default:
          return 0;
      }
    }

    /// <summary>
    /// Width of each field. These must equal the widths used in the matching property setters and
    /// add up to 916, or built records and parsed fields would shift.
    /// </summary>
    public short tFieldLength(short fieldNumber)
    {
      switch (fieldNumber)
      {
        case 0:
          return 7;
        case 1:
          return 1;
        case 2:
          return 1;
        case 3:
          return 4;
        case 4:
          return 4;
        case 5:
          return 2;
        case 6:
          return 30;
        case 7:
          return 3;
        case 8:
          return 3;
        case 9:
          return 17;
        case 10:
          return 2;
        case 11:
          return 12;
        case 12:
          return 10;
        case 13:
          return 8;
        case 14:
          return 20;
        case 15:
          return 7;
        case 16:
          return 7;
        case 17:
          return 8;
        case 18:
          return 8;
        case 19:
          return 8;
        case 20:
          return 8;
        case 21:
          return 7;
        case 22:
          return 7;
        case 23:
          return 7;
        case 24:
          return 7;
        case 25:
          return 7;
        case 26:
          return 7;
        case 27:
          return 7;
        case 28:
          return 7;
        case 29:
          return 7;
        case 30:
          return 7;
        case 31:
          return 7;
        case 32:
          return 7;
        case 33:
          return 7;
        case 34:
          return 8;
        case 35:
          return 8;
        case 36:
          return 7;
        case 37:
          return 8;
        case 38:
          return 8;
        case 39:
          return 80;
        case 40:
          return 80;
        case 41:
          return 80;
        case 42:
          return 80;
        case 43:
          return 80;
        case 44:
          return 8;
        case 45:
          return 8;
        case 46:
          return 8;
        case 47:
          return 4;
        case 48:
          return 7;
        case 49:
          return 8;
        case 50:
          return 4;
        case 51:
          return 7;
        case 52:
          return 162;
        // Unknown numbers give a width of 0, which GetField would treat as "take the rest of the
        // record".
        default:
          return 0;
      }
    }

    /// <summary>
    /// Reads a field through its property, so the value reflects FitField's trimming or padding.
    /// </summary>
    public string tGetFieldValue(short fieldNumber)
    {
      switch (fieldNumber)
      {
        case 0:
          return this.ID;
        case 1:
          return this.UnitType;
        case 2:
          return this.AorI;
        case 3:
          return this.VehYr;
        case 4:
          return this.Make;
        case 5:
          return this.Style;
        case 6:
          return this.Model;
        case 7:
          return this.Color1;
        case 8:
          return this.Color2;
        case 9:
          return this.VIN;
        case 10:
          return this.RegState;
        case 11:
          return this.RegNum;
        case 12:
          return this.PlateType;
        case 13:
          return this.RegExpDate;
        case 14:
          return this.PurchasedFrom;
        case 15:
          return this.PurchasePrice;
        case 16:
          return this.TradeInValue;
        case 17:
          return this.StartingODO;
        case 18:
          return this.StartingDate;
        case 19:
          return this.CurrentODO;
        case 20:
          return this.TotalGallons;
        case 21:
          return this.CurrentID1;
        case 22:
          return this.CurrentID2;
        case 23:
          return this.CurrentID3;
        case 24:
          return this.CurrentID4;
        case 25:
          return this.CurrentID5;
        case 26:
          return this.CurrentID6;
        case 27:
          return this.LastUsedBy1;
        case 28:
          return this.LastUsedBy2;
        case 29:
          return this.LastUsedBy3;
        case 30:
          return this.LastUsedBy4;
        case 31:
          return this.LastUsedBy5;
        case 32:
          return this.LastUsedBy6;
        case 33:
          return this.PrevAssignedID1;
        case 34:
          return this.PrevAssignedFrom1;
        case 35:
          return this.PrevAssignedTo1;
        case 36:
          return this.PrevAssignedID2;
        case 37:
          return this.PrevAssignedFrom2;
        case 38:
          return this.PrevAssignedTo2;
        case 39:
          return this.ComputerEquip;
        case 40:
          return this.Radio;
        case 41:
          return this.Accessory;
        case 42:
          return this.Problem;
        case 43:
          return this.Comments;
        case 44:
          return this.HourMeter;
        case 45:
          return this.AvgFuel;
        case 46:
          return this.CreatedDate;
        case 47:
          return this.CreatedTime;
        case 48:
          return this.CreatedID;
        case 49:
          return this.ModifiedDate;
        case 50:
          return this.ModifiedTime;
        case 51:
          return this.ModifiedID;
        case 52:
          return this.Filler2;
        // Unknown numbers give an empty string.
        default:
          return string.Empty ;
      }
    }

    /// <summary>
    /// Writes through the property setter, so the value is truncated and then trimmed or padded
    /// exactly like a direct assignment. Numbers outside 0..52 match no case and are ignored.
    /// </summary>
    public void tSetFieldValue(short fieldNumber, string fieldValue)
    {
      switch (fieldNumber)
      {
        case 0:
          this.ID = fieldValue;
          break;
        case 1:
          this.UnitType = fieldValue;
          break;
        case 2:
          this.AorI = fieldValue;
          break;
        case 3:
          this.VehYr = fieldValue;
          break;
        case 4:
          this.Make = fieldValue;
          break;
        case 5:
          this.Style = fieldValue;
          break;
        case 6:
          this.Model = fieldValue;
          break;
        case 7:
          this.Color1 = fieldValue;
          break;
        case 8:
          this.Color2 = fieldValue;
          break;
        case 9:
          this.VIN = fieldValue;
          break;
        case 10:
          this.RegState = fieldValue;
          break;
        case 11:
          this.RegNum = fieldValue;
          break;
        case 12:
          this.PlateType = fieldValue;
          break;
        case 13:
          this.RegExpDate = fieldValue;
          break;
        case 14:
          this.PurchasedFrom = fieldValue;
          break;
        case 15:
          this.PurchasePrice = fieldValue;
          break;
        case 16:
          this.TradeInValue = fieldValue;
          break;
        case 17:
          this.StartingODO = fieldValue;
          break;
        case 18:
          this.StartingDate = fieldValue;
          break;
        case 19:
          this.CurrentODO = fieldValue;
          break;
        case 20:
          this.TotalGallons = fieldValue;
          break;
        case 21:
          this.CurrentID1 = fieldValue;
          break;
        case 22:
          this.CurrentID2 = fieldValue;
          break;
        case 23:
          this.CurrentID3 = fieldValue;
          break;
        case 24:
          this.CurrentID4 = fieldValue;
          break;
        case 25:
          this.CurrentID5 = fieldValue;
          break;
        case 26:
          this.CurrentID6 = fieldValue;
          break;
        case 27:
          this.LastUsedBy1 = fieldValue;
          break;
        case 28:
          this.LastUsedBy2 = fieldValue;
          break;
        case 29:
          this.LastUsedBy3 = fieldValue;
          break;
        case 30:
          this.LastUsedBy4 = fieldValue;
          break;
        case 31:
          this.LastUsedBy5 = fieldValue;
          break;
        case 32:
          this.LastUsedBy6 = fieldValue;
          break;
        case 33:
          this.PrevAssignedID1 = fieldValue;
          break;
        case 34:
          this.PrevAssignedFrom1 = fieldValue;
          break;
        case 35:
          this.PrevAssignedTo1 = fieldValue;
          break;
        case 36:
          this.PrevAssignedID2 = fieldValue;
          break;
        case 37:
          this.PrevAssignedFrom2 = fieldValue;
          break;
        case 38:
          this.PrevAssignedTo2 = fieldValue;
          break;
        case 39:
          this.ComputerEquip = fieldValue;
          break;
        case 40:
          this.Radio = fieldValue;
          break;
        case 41:
          this.Accessory = fieldValue;
          break;
        case 42:
          this.Problem = fieldValue;
          break;
        case 43:
          this.Comments = fieldValue;
          break;
        case 44:
          this.HourMeter = fieldValue;
          break;
        case 45:
          this.AvgFuel = fieldValue;
          break;
        case 46:
          this.CreatedDate = fieldValue;
          break;
        case 47:
          this.CreatedTime = fieldValue;
          break;
        case 48:
          this.CreatedID = fieldValue;
          break;
        case 49:
          this.ModifiedDate = fieldValue;
          break;
        case 50:
          this.ModifiedTime = fieldValue;
          break;
        case 51:
          this.ModifiedID = fieldValue;
          break;
        case 52:
          this.Filler2 = fieldValue;
          break;
      }
    }

    /// <summary>
    /// Assigns an empty string to every field through tSetFieldValue. Each field ends up empty when
    /// trimming is on, or all spaces at its width when trimming is off.
    /// </summary>
    public void tClearRec()
    {
      for (short _count = 0; _count <= tFieldCount - 1; _count++)
      {
        tSetFieldValue(_count, string.Empty);
      }
    }

    /// <summary>
    /// Copies another record by taking its built tRecBuffer string and reparsing it here, so the
    /// copy follows this instance's AutoTrimFields setting rather than the source's.
    /// </summary>
    public void tClone(object sourceRecObj)
    {
      PropertyInfo _propertyInfo;
      try
      {
        if (sourceRecObj != null)
        {
          // Only the simple type name is compared, not the namespace or assembly; a null source or
          // a different name clears this record instead.
          if (sourceRecObj.GetType().Name == this.GetType().Name)
          {
            
            // The property is looked up on this type and invoked on the source. If the source is a
            // different type with the same simple name, GetValue throws and the catch clears the
            // record.
            _propertyInfo = this.GetType().GetProperty("tRecBuffer");
            tRecBuffer = (string)_propertyInfo.GetValue(sourceRecObj, null);
          }
          else
          {
            tRecBuffer = string.Empty;
          }
        }
        else
        {
          tRecBuffer = string.Empty;
        }
      }
      catch
      {
        // On any exception the record is reset to blank fields through the same empty-string
        // parse.
        tRecBuffer = string.Empty;
      }
    }
    #endregion Metadata Methods


    #region AutoTrimFields
    /// <summary>
    /// With trimming on, leading and trailing whitespace is removed. With it off, the value is
    /// right-padded with spaces to the field width; for example, "ABC" in a 7-wide field becomes
    /// "ABC    ".
    /// </summary>
    private string GetAutoTrimmedField(string fieldValue, short fieldLength)
    {
      if (_autoTrimFields)
      {
        return fieldValue.Trim();
      }
      return fieldValue.PadRight(fieldLength);
    }

    /// <summary>
    /// Enforces a field's maximum width before storage; callers pass the width from the record
    /// layout.
    /// </summary>
    private string FitField(string fieldValue, short fieldLength)
    {
      // A value longer than the width is cut to its first fieldLength characters and returned
      // without trimming, even when AutoTrimFields is on.
      if (fieldValue.Length > fieldLength)
      {
        return fieldValue.Substring(0, fieldLength);
      }
      return GetAutoTrimmedField(fieldValue, fieldLength);
    }
    #endregion AutoTrimFields


    #region Long Record methods
    /// <summary>
    /// Clears the build buffer. AddToRecord calls must follow this, and GetRecord must come last.
    /// </summary>
    private void PrepAddToRecord()
    {
      _recordToBuild = string.Empty;
    }

    /// <summary>
    /// Appends one field. A positive fieldLength right-pads it but never truncates it; zero or a
    /// negative length appends it as is.
    /// </summary>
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

    /// <summary>
    /// Starts a parse; the cursor is 1-based, so position 1 means the first character.
    /// </summary>
    private void PrepGetField(string entireRecord)
    {
      _recordToSplit = entireRecord;
      _nextStartField = 1;
    }

    /// <summary>
    /// Returns the next fieldLength characters from the stored record and advances the cursor. Once
    /// the cursor is -1, every later call returns an empty string.
    /// </summary>
    private string GetField(short fieldLength)
    {
      string _newField = string.Empty;

      try
      {
        if (_nextStartField > 0)
        {
          if (fieldLength > 0)
          {
            // Converts the 1-based cursor to Substring's zero-based index. If fewer than
            // fieldLength characters remain, Substring throws and the catch ends the parse.
            _newField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
            _nextStartField += fieldLength;
            // Reaching past the last character marks the record as consumed. After the 53 fields
            // of a 916-character record the cursor is 917, which exceeds 916, so it becomes -1.
            if (_nextStartField > _recordToSplit.Length)
            {
              _nextStartField = -1;
            }
          }
          else
          {
            // A non-positive length takes the rest of the record and ends the parse.
            _newField = _recordToSplit.Substring(_nextStartField - 1);
            _nextStartField = -1;
          }
        }
      }
      catch
      {
        // A short, empty or null record lands here, and stopping the cursor makes the remaining
        // fields read as empty too.
        _nextStartField = -1;
        return string.Empty;
      }
      return _newField;
    }

    /// <summary>
    /// Returns the built record padded with spaces to at least smallestLength. A longer record is
    /// kept whole, and a non-positive length returns it unchanged.
    /// </summary>
    private string GetRecord(short smallestLength)
    {
      string _buildRec = string.Empty;
      if (_recordToBuild.Length < smallestLength)
      {
        if (smallestLength > 0)
        {
          // For example, a 900-character build becomes 916 characters, with 16 trailing spaces.
          _buildRec = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);

        }
        else
        {
          _buildRec = _recordToBuild;
        }
      }
      else
      {
        _buildRec = _recordToBuild;
      }
      return _buildRec;
    }
    #endregion Long Record methods
    
  }
}
