/*
 * Maps a 489-character fixed-width customer record onto 26 string properties and back. Each field
 * has an index, a name, a zero-based start offset and a width, held in parallel switch tables. To
 * build the record, tRecBuffer walks the indexes in order and pads each value to its width. To
 * parse, it slices consecutive widths off an input string and routes each slice through the
 * property setters. Every setter caps a value at its field width, then pads or trims it according
 * to AutoTrimFields. The build and split passes keep their progress in private instance fields, so
 * the two passes must not interleave on one instance.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
  [Serializable()]
  public class Civcust : IDisposable, IZalveroCommonObject
  {
  
    #region Private and Passed Variables

    /// <summary>
    /// Only Dispose(bool) reads or writes this flag; the class keeps no other disposal state.
    /// </summary>
    private bool _disposed = false;

    /// <summary>
    /// When true, setters store values with leading and trailing whitespace removed instead of
    /// padded to the field width. Changing it re-normalizes every value already held (see the
    /// AutoTrimFields setter).
    /// </summary>
    private bool _autoTrimFields = false;

    /// <summary>
    /// Equals the sum of the 26 widths in tFieldLength, and also the end of the last field (start
    /// 436 + width 53). The record getter pads any shorter output to this length.
    /// </summary>
    private short _fixedRecordLength = 489;
    /// <summary>
    /// Must match the number of cases in tFieldName, tFieldLength and the other index tables,
    /// because the buffer loops and tClearRec run from 0 to this value minus one.
    /// </summary>
    private int _fieldCount = 26;

    /// <summary>
    /// Backing values for the 26 fields, in record order. Each setter keeps them no longer than
    /// their width, and with AutoTrimFields off they are held padded to that width.
    /// </summary>
    private string _custID = String.Empty;
    private string _custExt = String.Empty;
    private string _custName = String.Empty;
    private string _addr1 = String.Empty;
    private string _addr2 = String.Empty;
    private string _jur = String.Empty;
    private string _city = String.Empty;
    private string _state = String.Empty;
    private string _zip = String.Empty;
    private string _attentionTo = String.Empty;
    private string _delinquentYN = String.Empty;
    private string _custType = String.Empty;
    private string _aorI = String.Empty;
    private string _phone = String.Empty;
    private string _fax = String.Empty;
    private string _modifiedID = String.Empty;
    private string _modifiedDate = String.Empty;
    private string _modifiedTime = String.Empty;
    private string _comments = String.Empty;
    private string _cashOnlyYN = String.Empty;
    private string _lastCivilNum = String.Empty;
    private string _createdDate = String.Empty;
    private string _createdTime = String.Empty;
    private string _createdID = String.Empty;
    private string _taxID = String.Empty;
    private string _filler = String.Empty;
   
    #endregion

    #region Public Properties

    public bool AutoTrimFields
    {
      get { return _autoTrimFields; }
      set
      {
        _autoTrimFields = value;
        // Assigning the buffer to itself builds the record from the current values, each padded to
        // its width, then parses it back through the setters. This makes every stored value take
        // the new mode: with trimming turned on, a CustID of 'AB' followed by eight spaces becomes
        // 'AB'.
        tRecBuffer = tRecBuffer;
      }
    }

    public Int32 tFieldCount { get { return _fieldCount; } }

    public short tFixedRecLen { get { return _fixedRecordLength; } }


    /// <summary>
    /// Reading builds the whole record from the properties; writing replaces every field from a
    /// record string.
    /// </summary>
    public string tRecBuffer
    {
      get
      {
        string sRecordBuffer = String.Empty;
        short i;

        // Resets the shared build string so text from an earlier read is not carried into this
        // one.
        PrepAddToRecord();

        // Visits the fields in index order, which is also their order in the record, so each
        // padded value lands at its tFieldStartPosition.
        for (i = 0; i <= tFieldCount - 1; i++)
        {
          // A field named VarPortion is handled as variable length: appended unpadded here and, on
          // write, given the rest of the input. Other fields are padded to their width.
          if (tFieldName(i) != "VarPortion")
          {
            // Passing -1 makes AddToRecord append the already padded text unchanged. Because the
            // setters cap each value at its width, the pieces total exactly 489 characters.
            AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
          }
          else if (tFieldName(i) == "VarPortion")
          {
            AddToRecord(tGetFieldValue(i), -1);
          }
        }

        // Pads a shorter result out to 489 characters; a longer one is returned as is.
        sRecordBuffer = GetRecord(tFixedRecLen);

        return sRecordBuffer;
      }

      set
      {
        // Loads the input and puts the read cursor at 1-based position 1, so GetField must be
        // called in field order from here.
        PrepGetField(value);
        
        for (short i = 0; i <= tFieldCount - 1; i++)
        {
          if (tFieldName(i) != "VarPortion")
          {
            // Each call consumes the next width of characters. For example, CustName is read with
            // Substring(20, 75), leaving the cursor at 96, the 1-based form of Addr1's start of
            // 95. If the input ends partway through a field, that field and all later ones get an
            // empty string, which the setters then pad or trim. An empty or null buffer therefore
            // clears every field.
            tSetFieldValue(i, GetField(tFieldLength(i)));
          }
          else if (tFieldName(i) == "VarPortion")
          {
            tSetFieldValue(i, GetField(-1));
          }
        }
      }
    }



    /// <summary>
    /// Every field property follows this pattern. A value longer than the width is cut to the width
    /// and stored as cut; a shorter or equal one goes through GetAutoTrimmedField. So with trimming
    /// on, the 12-character 'ACME CORP  X' is stored as 'ACME CORP ', keeping its trailing space. A
    /// null value throws when its Length is read.
    /// </summary>
    public string CustID
    {
      get
      {
        return _custID;
      }
      set
      {
        if (value.Length > 10)
        {
          _custID = value.Substring(0, 10);
        }
        else
        {
          _custID = GetAutoTrimmedField(value, 10);
        }
      }
    }

    public string CustExt
    {
      get
      {
        return _custExt;
      }
      set
      {
        if (value.Length > 10)
        {
          _custExt = value.Substring(0, 10);
        }
        else
        {
          _custExt = GetAutoTrimmedField(value, 10);
        }
      }
    }

    public string CustName
    {
      get
      {
        return _custName;
      }
      set
      {
        if (value.Length > 75)
        {
          _custName = value.Substring(0, 75);
        }
        else
        {
          _custName = GetAutoTrimmedField(value, 75);
        }
      }
    }

    public string Addr1
    {
      get
      {
        return _addr1;
      }
      set
      {
        if (value.Length > 25)
        {
          _addr1 = value.Substring(0, 25);
        }
        else
        {
          _addr1 = GetAutoTrimmedField(value, 25);
        }
      }
    }

    public string Addr2
    {
      get
      {
        return _addr2;
      }
      set
      {
        if (value.Length > 25)
        {
          _addr2 = value.Substring(0, 25);
        }
        else
        {
          _addr2 = GetAutoTrimmedField(value, 25);
        }
      }
    }

    public string Jur
    {
      get
      {
        return _jur;
      }
      set
      {
        if (value.Length > 3)
        {
          _jur = value.Substring(0, 3);
        }
        else
        {
          _jur = GetAutoTrimmedField(value, 3);
        }
      }
    }

    public string City
    {
      get
      {
        return _city;
      }
      set
      {
        if (value.Length > 25)
        {
          _city = value.Substring(0, 25);
        }
        else
        {
          _city = GetAutoTrimmedField(value, 25);
        }
      }
    }

    public string State
    {
      get
      {
        return _state;
      }
      set
      {
        if (value.Length > 2)
        {
          _state = value.Substring(0, 2);
        }
        else
        {
          _state = GetAutoTrimmedField(value, 2);
        }
      }
    }

    public string Zip
    {
      get
      {
        return _zip;
      }
      set
      {
        if (value.Length > 10)
        {
          _zip = value.Substring(0, 10);
        }
        else
        {
          _zip = GetAutoTrimmedField(value, 10);
        }
      }
    }

    public string AttentionTo
    {
      get
      {
        return _attentionTo;
      }
      set
      {
        if (value.Length > 50)
        {
          _attentionTo = value.Substring(0, 50);
        }
        else
        {
          _attentionTo = GetAutoTrimmedField(value, 50);
        }
      }
    }

    public string DelinquentYN
    {
      get
      {
        return _delinquentYN;
      }
      set
      {
        if (value.Length > 1)
        {
          _delinquentYN = value.Substring(0, 1);
        }
        else
        {
          _delinquentYN = GetAutoTrimmedField(value, 1);
        }
      }
    }

    public string CustType
    {
      get
      {
        return _custType;
      }
      set
      {
        if (value.Length > 1)
        {
          _custType = value.Substring(0, 1);
        }
        else
        {
          _custType = GetAutoTrimmedField(value, 1);
        }
      }
    }

    public string AorI
    {
      get
      {
        return _aorI;
      }
      set
      {
        if (value.Length > 1)
        {
          _aorI = value.Substring(0, 1);
        }
        else
        {
          _aorI = GetAutoTrimmedField(value, 1);
        }
      }
    }

    public string Phone
    {
      get
      {
        return _phone;
      }
      set
      {
        if (value.Length > 14)
        {
          _phone = value.Substring(0, 14);
        }
        else
        {
          _phone = GetAutoTrimmedField(value, 14);
        }
      }
    }

    public string Fax
    {
      get
      {
        return _fax;
      }
      set
      {
        if (value.Length > 14)
        {
          _fax = value.Substring(0, 14);
        }
        else
        {
          _fax = GetAutoTrimmedField(value, 14);
        }
      }
    }

    public string ModifiedID
    {
      get
      {
        return _modifiedID;
      }
      set
      {
        if (value.Length > 7)
        {
          _modifiedID = value.Substring(0, 7);
        }
        else
        {
          _modifiedID = GetAutoTrimmedField(value, 7);
        }
      }
    }

    public string ModifiedDate
    {
      get
      {
        return _modifiedDate;
      }
      set
      {
        if (value.Length > 8)
        {
          _modifiedDate = value.Substring(0, 8);
        }
        else
        {
          _modifiedDate = GetAutoTrimmedField(value, 8);
        }
      }
    }

    public string ModifiedTime
    {
      get
      {
        return _modifiedTime;
      }
      set
      {
        if (value.Length > 4)
        {
          _modifiedTime = value.Substring(0, 4);
        }
        else
        {
          _modifiedTime = GetAutoTrimmedField(value, 4);
        }
      }
    }

    public string Comments
    {
      get
      {
        return _comments;
      }
      set
      {
        if (value.Length > 100)
        {
          _comments = value.Substring(0, 100);
        }
        else
        {
          _comments = GetAutoTrimmedField(value, 100);
        }
      }
    }

    public string CashOnlyYN
    {
      get
      {
        return _cashOnlyYN;
      }
      set
      {
        if (value.Length > 1)
        {
          _cashOnlyYN = value.Substring(0, 1);
        }
        else
        {
          _cashOnlyYN = GetAutoTrimmedField(value, 1);
        }
      }
    }

    public string LastCivilNum
    {
      get
      {
        return _lastCivilNum;
      }
      set
      {
        if (value.Length > 20)
        {
          _lastCivilNum = value.Substring(0, 20);
        }
        else
        {
          _lastCivilNum = GetAutoTrimmedField(value, 20);
        }
      }
    }

    public string CreatedDate
    {
      get
      {
        return _createdDate;
      }
      set
      {
        if (value.Length > 8)
        {
          _createdDate = value.Substring(0, 8);
        }
        else
        {
          _createdDate = GetAutoTrimmedField(value, 8);
        }
      }
    }

    public string CreatedTime
    {
      get
      {
        return _createdTime;
      }
      set
      {
        if (value.Length > 4)
        {
          _createdTime = value.Substring(0, 4);
        }
        else
        {
          _createdTime = GetAutoTrimmedField(value, 4);
        }
      }
    }

    public string CreatedID
    {
      get
      {
        return _createdID;
      }
      set
      {
        if (value.Length > 7)
        {
          _createdID = value.Substring(0, 7);
        }
        else
        {
          _createdID = GetAutoTrimmedField(value, 7);
        }
      }
    }

    public string TaxID
    {
      get
      {
        return _taxID;
      }
      set
      {
        if (value.Length > 11)
        {
          _taxID = value.Substring(0, 11);
        }
        else
        {
          _taxID = GetAutoTrimmedField(value, 11);
        }
      }
    }

    /// <summary>
    /// Last field, covering offsets 436 to 488. It is read and written like any other field, so
    /// whatever text it holds is kept in the record.
    /// </summary>
    public string Filler
    {
      get
      {
        return _filler;
      }
      set
      {
        if (value.Length > 53)
        {
          _filler = value.Substring(0, 53);
        }
        else
        {
          _filler = GetAutoTrimmedField(value, 53);
        }
      }
    }
   
    #endregion

    /// <summary>
    /// Fields start as unpadded empty strings until a setter or tRecBuffer runs. Reading tRecBuffer
    /// right away still gives 489 spaces, because the getter pads each field.
    /// </summary>
    public Civcust()
    {
      // constructor
    }

    /// <summary>
    /// The class holds no disposable members, so disposing only sets the flag; further calls have
    /// no effect.
    /// </summary>
    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    private void Dispose(bool disposing)
    {
      if (_disposed == false)
      {
        _disposed = true;
      }
    }

    /// <summary>
    /// Index-to-name table for indexes 0 to 25; any other index gives an empty string. The names
    /// match the property names and the keys accepted by tFieldByName.
    /// </summary>
    public string tFieldName(short fieldNumber)
    {
      switch (fieldNumber)
      {
        case (0):
          return "CustID";

        case (1):
          return "CustExt";

        case (2):
          return "CustName";

        case (3):
          return "Addr1";

        case (4):
          return "Addr2";

        case (5):
          return "Jur";

        case (6):
          return "City";

        case (7):
          return "State";

        case (8):
          return "Zip";

        case (9):
          return "AttentionTo";

        case (10):
          return "DelinquentYN";

        case (11):
          return "CustType";

        case (12):
          return "AorI";

        case (13):
          return "Phone";

        case (14):
          return "Fax";

        case (15):
          return "ModifiedID";

        case (16):
          return "ModifiedDate";

        case (17):
          return "ModifiedTime";

        case (18):
          return "Comments";

        case (19):
          return "CashOnlyYN";

        case (20):
          return "LastCivilNum";

        case (21):
          return "CreatedDate";

        case (22):
          return "CreatedTime";

        case (23):
          return "CreatedID";

        case (24):
          return "TaxID";

        case (25):
          return "Filler";

        default:
          return String.Empty;
      }
    }

    /// <summary>
    /// Inverse of tFieldName. The string switch compares exactly, so 'custid' or a name with extra
    /// spaces returns -1, an index every other table treats as out of range.
    /// </summary>
    public short tFieldByName(string fieldName)
    {
      switch (fieldName)
      {
        case "CustID":
          return 0;
          
        case "CustExt":
          return 1;
          
        case "CustName":
          return 2;
          
        case "Addr1":
          return 3;
          
        case "Addr2":
          return 4;
          
        case "Jur":
          return 5;
          
        case "City":
          return 6;
          
        case "State":
          return 7;
          
        case "Zip":
          return 8;
          
        case "AttentionTo":
          return 9;
          
        case "DelinquentYN":
          return 10;
          
        case "CustType":
          return 11;
          
        case "AorI":
          return 12;
          
        case "Phone":
          return 13;
          
        case "Fax":
          return 14;
          
        case "ModifiedID":
          return 15;
          
        case "ModifiedDate":
          return 16;
          
        case "ModifiedTime":
          return 17;
          
        case "Comments":
          return 18;
          
        case "CashOnlyYN":
          return 19;
          
        case "LastCivilNum":
          return 20;
          
        case "CreatedDate":
          return 21;
          
        case "CreatedTime":
          return 22;
          
        case "CreatedID":
          return 23;
          
        case "TaxID":
          return 24;
          
        case "Filler":
          return 25;
          
      }

      return -1;
    }

    /// <summary>
    /// Zero-based offset of each field, equal to the sum of the widths before it; for example,
    /// Addr1 starts at 10 + 10 + 75 = 95. Unknown indexes return 0, the same as field 0, so check
    /// the index before relying on the result.
    /// </summary>
    public short tFieldStartPosition(short fieldNumber)
    {
      switch (fieldNumber)
      {
        case (0):
          return 0;

        case (1):
          return 10;

        case (2):
          return 20;

        case (3):
          return 95;

        case (4):
          return 120;

        case (5):
          return 145;

        case (6):
          return 148;

        case (7):
          return 173;

        case (8):
          return 175;

        case (9):
          return 185;

        case (10):
          return 235;

        case (11):
          return 236;

        case (12):
          return 237;

        case (13):
          return 238;

        case (14):
          return 252;

        case (15):
          return 266;

        case (16):
          return 273;

        case (17):
          return 281;

        case (18):
          return 285;

        case (19):
          return 385;

        case (20):
          return 386;

        case (21):
          return 406;

        case (22):
          return 414;

        case (23):
          return 418;

        case (24):
          return 425;

        case (25):
          return 436;

      }
      return 0;
    }

    /// <summary>
    /// Width of each field, matching the caps in the property setters; the buffer getter and setter
    /// use it to pad and slice. Unknown indexes return 0.
    /// </summary>
    public short tFieldLength(short fieldNumber)
    {
      switch (fieldNumber)
      {
        case (0):
          return 10;

        case (1):
          return 10;

        case (2):
          return 75;

        case (3):
          return 25;

        case (4):
          return 25;

        case (5):
          return 3;

        case (6):
          return 25;

        case (7):
          return 2;

        case (8):
          return 10;

        case (9):
          return 50;

        case (10):
          return 1;

        case (11):
          return 1;

        case (12):
          return 1;

        case (13):
          return 14;

        case (14):
          return 14;

        case (15):
          return 7;

        case (16):
          return 8;

        case (17):
          return 4;

        case (18):
          return 100;

        case (19):
          return 1;

        case (20):
          return 20;

        case (21):
          return 8;

        case (22):
          return 4;

        case (23):
          return 7;

        case (24):
          return 11;

        case (25):
          return 53;

      }
      return 0;
    }

    /// <summary>
    /// Reads through the public properties, so it returns whatever the setters stored, padded or
    /// trimmed. Out-of-range indexes give an empty string.
    /// </summary>
    public string tGetFieldValue(short fieldNumber)
    {
      switch (fieldNumber)
      {
        case (0):
          return CustID;

        case (1):
          return CustExt;

        case (2):
          return CustName;

        case (3):
          return Addr1;

        case (4):
          return Addr2;

        case (5):
          return Jur;

        case (6):
          return City;

        case (7):
          return State;

        case (8):
          return Zip;

        case (9):
          return AttentionTo;

        case (10):
          return DelinquentYN;

        case (11):
          return CustType;

        case (12):
          return AorI;

        case (13):
          return Phone;

        case (14):
          return Fax;

        case (15):
          return ModifiedID;

        case (16):
          return ModifiedDate;

        case (17):
          return ModifiedTime;

        case (18):
          return Comments;

        case (19):
          return CashOnlyYN;

        case (20):
          return LastCivilNum;

        case (21):
          return CreatedDate;

        case (22):
          return CreatedTime;

        case (23):
          return CreatedID;

        case (24):
          return TaxID;

        case (25):
          return Filler;

        default:
          return String.Empty;
      }
    }

    /// <summary>
    /// Assigns through the property setters, so width caps and AutoTrimFields apply. An index
    /// outside 0 to 25 matches no case and changes nothing.
    /// </summary>
    public void tSetFieldValue(short fieldNumber, string fieldValue)
    {
      switch (fieldNumber)
      {
        case (0):
          {
            CustID = fieldValue;
            break;
          }

        case (1):
          {
            CustExt = fieldValue;
            break;
          }

        case (2):
          {
            CustName = fieldValue;
            break;
          }

        case (3):
          {
            Addr1 = fieldValue;
            break;
          }

        case (4):
          {
            Addr2 = fieldValue;
            break;
          }

        case (5):
          {
            Jur = fieldValue;
            break;
          }

        case (6):
          {
            City = fieldValue;
            break;
          }

        case (7):
          {
            State = fieldValue;
            break;
          }

        case (8):
          {
            Zip = fieldValue;
            break;
          }

        case (9):
          {
            AttentionTo = fieldValue;
            break;
          }

        case (10):
          {
            DelinquentYN = fieldValue;
            break;
          }

        case (11):
          {
            CustType = fieldValue;
            break;
          }

        case (12):
          {
            AorI = fieldValue;
            break;
          }

        case (13):
          {
            Phone = fieldValue;
            break;
          }

        case (14):
          {
            Fax = fieldValue;
            break;
          }

        case (15):
          {
            ModifiedID = fieldValue;
            break;
          }

        case (16):
          {
            ModifiedDate = fieldValue;
            break;
          }

        case (17):
          {
            ModifiedTime = fieldValue;
            break;
          }

        case (18):
          {
            Comments = fieldValue;
            break;
          }

        case (19):
          {
            CashOnlyYN = fieldValue;
            break;
          }

        case (20):
          {
            LastCivilNum = fieldValue;
            break;
          }

        case (21):
          {
            CreatedDate = fieldValue;
            break;
          }

        case (22):
          {
            CreatedTime = fieldValue;
            break;
          }

        case (23):
          {
            CreatedID = fieldValue;
            break;
          }

        case (24):
          {
            TaxID = fieldValue;
            break;
          }

        case (25):
          {
            Filler = fieldValue;
            break;
          }

      }
    }

    /// <summary>
    /// Sets each field to an empty string through the setters. With AutoTrimFields off every value
    /// becomes spaces of its full width; with it on every value becomes empty.
    /// </summary>
    public void tClearRec()
    {
      for (short i = 0; i <= tFieldCount - 1; i++)
      {
        this.tSetFieldValue(i, String.Empty);
      }
    }

    // helper function to that will clone the object from an existing one
    public void tClone(object sourceRecObj)
    {
      // Copies through the record string rather than field by field, so this instance's own
      // AutoTrimFields decides whether copied values are trimmed or padded. The type check
      // compares only the simple type name.
      try
      {
        if (sourceRecObj != null)
        {
          if (sourceRecObj.GetType().Name == this.GetType().Name)
          {
            // The property is looked up on this instance's type and read from the source; if that
            // read throws, the catch below clears this record.
            this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
          }
          else
          {
            // A source of another type, a null source, or any exception all end with an empty
            // buffer, which sets every field to empty.
            this.tRecBuffer = String.Empty;
          }
        }
        else
        {
          this.tRecBuffer = String.Empty;
        }
      }
      catch
      {
        this.tRecBuffer = String.Empty;
      }

    }

    // GetAutoTrimmedField will apply or override AutoTrimFields feature if needed
    private string GetAutoTrimmedField(string fieldValue, short fieldLength)
    {
      // Callers pass only values no longer than fieldLength, so padding yields exactly the width.
      // Trim removes whitespace at both ends, leading as well as trailing: ' 12 ' at width 4
      // becomes '12' when trimming, and stays ' 12 ' otherwise.
      if (_autoTrimFields)
      {
        return fieldValue.Trim();
      }
      else
      {
        return fieldValue.PadRight(fieldLength);
      }
    }

    #region Record Building Methods

    /// <summary>
    /// Build state shared by PrepAddToRecord, AddToRecord and GetRecord. PrepAddToRecord must run
    /// first so the string starts empty.
    /// </summary>
    private string _recordToBuild = string.Empty;
    private void PrepAddToRecord()
    {
      _recordToBuild = string.Empty;
    }
    /// <summary>
    /// A positive length pads the piece to that length but does not cut a longer one; zero or a
    /// negative length appends the piece unchanged.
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

    #endregion

    #region Record Splitting Methods
    /// <summary>
    /// Split state shared by PrepGetField and GetField: the input string being read.
    /// </summary>
    private string _recordToSplit;
    /// <summary>
    /// 1-based position of the next character to read, or -1 once the input is used up or a read
    /// has failed. Any value not above 0 makes GetField return empty strings.
    /// </summary>
    private short _nextStartField;
    private void PrepGetField(string entireRecord)
    {
      _recordToSplit = entireRecord;
      _nextStartField = 1;
    }
    /// <summary>
    /// Returns the next fieldLength characters and moves the cursor past them; a length of zero or
    /// less returns everything that remains. If fewer than fieldLength characters remain, Substring
    /// throws and the catch returns an empty string and stops all later reads, so a partial field
    /// is never returned.
    /// </summary>
    private string GetField(short fieldLength)
    {
      String fieldToReturn = string.Empty;
      try
      {
        if (_nextStartField > 0)
        {
          if (fieldLength > 0)
          {
            fieldToReturn = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
            _nextStartField = (short)(_nextStartField + fieldLength);
            // Moving past the end marks the input as used up. With a full 489-character record,
            // the last field leaves the cursor at 490, which is then set to -1.
            if (_nextStartField > _recordToSplit.Length)
            {
              _nextStartField = -1;
            }
          }
          else
          {
            fieldToReturn = _recordToSplit.Substring(_nextStartField - 1);
            _nextStartField = -1;
          }
        }
      }
      catch
      {
        _nextStartField = -1;
        return string.Empty;
      }

      return fieldToReturn;
    }
    /// <summary>
    /// Pads the built string when it is shorter than smallestLength; a string already at least that
    /// long, or a length of zero or less, is returned unchanged.
    /// </summary>
    private string GetRecord(short smallestLength)
    {
      string returnString = string.Empty;
      if (_recordToBuild.Length < smallestLength)
      {
        if (smallestLength > 0)
        {
          // Keeps exactly smallestLength characters; for example, a 480-character build with a
          // length of 489 gets nine trailing spaces.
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
    #endregion
  }
}
