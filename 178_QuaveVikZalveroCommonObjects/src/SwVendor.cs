/*
 * Converts one vendor record between a 478-character fixed-width text line and 23 string
 * properties, in both directions. Reading tRecBuffer pads each property to its field width and
 * joins the fields in field-number order. Assigning tRecBuffer moves a 1-based cursor through the
 * incoming text and passes each slice to the matching property setter, so the setters' truncate,
 * trim or pad rules apply to parsed data too. The numbered lookups (name, number, start, length,
 * get and set by index) let other code handle fields generically, and they must stay in step with
 * the FixedFieldLength constants and with each other. AutoTrimFields decides whether stored values
 * are trimmed or padded to width, and changing it stores every field again under the new rule.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
  /// <summary>
  /// Serializable covers every instance field, including the scratch strings and cursor used while
  /// building or splitting a line, not only the 23 field values.
  /// </summary>
  [Serializable]
  public class SwVendor : IDisposable, IZalveroCommonObject
  {
    #region Private Fields
    private bool _disposed;
    /// <summary>
    /// Defaults to false, so a new object pads every assigned value to its field width until
    /// AutoTrimFields is set to true.
    /// </summary>
    private bool _autoTrimFields;
    /// <summary>
    /// _recordToSplit and _nextStartField are the parse state for one tRecBuffer assignment:
    /// PrepGetField sets them, and each GetField call reads and advances them. The cursor is
    /// 1-based, and -1 marks that no more can be read.
    /// </summary>
    private string _recordToSplit;
    private short _nextStartField;
    /// <summary>
    /// Collects the output line during one tRecBuffer read and is reset at the start of each read.
    /// </summary>
    private string _recordToBuild;
    /// <summary>
    /// 478 is the sum of all 23 widths below, which is also Filler's start (386) plus its width
    /// (92). GetRecord pads any shorter output up to this length.
    /// </summary>
    private short _fixedRecordLength = 478;
    /// <summary>
    /// Loop bound for tRecBuffer and tClearRec, which run from 0 to _fieldCount - 1, so it must
    /// equal the number of cases in the index switches.
    /// </summary>
    private int _fieldCount = 23;
    /// <summary>
    /// Every field starts empty, so reading tRecBuffer on a new object yields 478 spaces.
    /// </summary>
    private string _vendorID = string.Empty;
    private string _vendorName = string.Empty;
    private string _vendorWebsite = string.Empty;
    private string _productName = string.Empty;
    private string _streetNum = string.Empty;
    private string _streetName = string.Empty;
    private string _streetSuf = string.Empty;
    private string _streetApt = string.Empty;
    private string _city = string.Empty;
    private string _state = string.Empty;
    private string _zip = string.Empty;
    private string _workPhone = string.Empty;
    private string _workExtension = string.Empty;
    private string _workFax = string.Empty;
    private string _firstName = string.Empty;
    private string _middleName = string.Empty;
    private string _lastName = string.Empty;
    private string _nameQual = string.Empty;
    private string _emailAddress = string.Empty;
    private string _activeYN = string.Empty;
    private string _streetPreDir = string.Empty;
    private string _streetPostDir = string.Empty;
    private string _filler = string.Empty;

    /// <summary>
    /// The property setters use these widths to truncate or pad. tFieldLength repeats the same
    /// numbers by index and is what tRecBuffer uses to slice, so both lists must change together or
    /// parsing and storing will disagree.
    /// </summary>
    private const short FixedFieldLength_VendorID = 4;
    private const short FixedFieldLength_VendorName = 45;
    private const short FixedFieldLength_VendorWebsite = 60;
    private const short FixedFieldLength_ProductName = 60;
    private const short FixedFieldLength_StreetNum = 6;
    private const short FixedFieldLength_StreetName = 25;
    private const short FixedFieldLength_StreetSuf = 4;
    private const short FixedFieldLength_StreetApt = 5;
    private const short FixedFieldLength_City = 25;
    private const short FixedFieldLength_State = 2;
    private const short FixedFieldLength_Zip = 10;
    private const short FixedFieldLength_WorkPhone = 14;
    private const short FixedFieldLength_WorkExtension = 4;
    private const short FixedFieldLength_WorkFax = 14;
    private const short FixedFieldLength_FirstName = 14;
    private const short FixedFieldLength_MiddleName = 14;
    private const short FixedFieldLength_LastName = 20;
    private const short FixedFieldLength_NameQual = 5;
    private const short FixedFieldLength_EmailAddress = 50;
    private const short FixedFieldLength_ActiveYN = 1;
    private const short FixedFieldLength_StreetPreDir = 2;
    private const short FixedFieldLength_StreetPostDir = 2;
    private const short FixedFieldLength_Filler = 92;
    #endregion

    public SwVendor()
    {
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Only sets the flag. Every field is a string, bool or number, so nothing else is released,
    /// and no member shown checks the flag afterwards.
    /// </summary>
    private void Dispose(bool disposing)
    {
      if (!_disposed)
      {
        _disposed = true;
      }
    }

    #region Properties
    public bool AutoTrimFields
    {
      get { return _autoTrimFields; }
      set
      {
        // The flag must be stored before the round trip below, because the setters it triggers
        // call GetAutoTrimmedField, which reads _autoTrimFields. For example, VendorID "12  "
        // becomes "12" when the flag is switched to true.
        _autoTrimFields = value;
        // now that the flag is set, reset the record buffer so that every
        // field is trimmed (or padded) according to the flag
        tRecBuffer = tRecBuffer;
      }
    }
    public int tFieldCount { get { return _fieldCount; } }
    public short tFixedRecLen { get { return _fixedRecordLength; } }
    /// <summary>
    /// Reading builds the full line from the current property values, and assigning parses a line
    /// into them. Both directions walk fields 0 to 22 in order and take widths from tFieldLength,
    /// so reading a line and assigning it back gives the same properties, apart from the trim or
    /// pad rule.
    /// </summary>
    public string tRecBuffer
    {
      get {
        this.PrepAddToRecord();
        for (short b = 0; b <= tFieldCount - 1; b++)
        {
          // No field here is named VarPortion, so every field takes the first branch. PadRight
          // never cuts, but the setters have already kept each value within its width. The -1
          // tells AddToRecord to append the padded text as given.
          if (tFieldName(b) != "VarPortion")
            this.AddToRecord(this.tGetFieldValue(b).PadRight(tFieldLength(b)), -1);
          else if (tFieldName(b) == "VarPortion")
            this.AddToRecord(this.tGetFieldValue(b), -1);
        }
        // The padded fields already total 478 characters, so GetRecord passes them through. It
        // would pad a shorter result and returns a longer one whole.
        return this.GetRecord(tFixedRecLen);
      }
      set
      {
        // Resets the cursor to 1 before slicing. A null or short value is not rejected; a slice
        // that cannot be taken becomes an empty field, as GetField shows.
        this.PrepGetField(value);
        for (short b = 0; b <= tFieldCount - 1; b++)
        {
          // Each slice goes through the property setter, so with AutoTrimFields on, a VendorName
          // slice of "Acme" followed by 41 spaces is stored as "Acme".
          if (tFieldName(b) != "VarPortion")
            this.tSetFieldValue(b, this.GetField(tFieldLength(b)));
          else if (tFieldName(b) == "VarPortion")
            this.tSetFieldValue(b, this.GetField(-1));
        }
      }
    }
    /// <summary>
    /// All properties share this setter pattern. A value longer than the width is cut to its first
    /// characters, so "123456" becomes "1234". A shorter value is trimmed or padded by
    /// GetAutoTrimmedField. A null value throws here, because its Length is read first.
    /// </summary>
    public string VendorID
    {
      get { return _vendorID; }
      set
      {
        if (value.Length > SwVendor.FixedFieldLength_VendorID)
        {
          _vendorID = value.Substring(0, SwVendor.FixedFieldLength_VendorID);
        }
        else
        {
          _vendorID = GetAutoTrimmedField(value, SwVendor.FixedFieldLength_VendorID);
        }
      }
    }

    public string VendorName
    {
      get
      {
        return _vendorName;
      }

      set
      {
        if (value.Length > SwVendor.FixedFieldLength_VendorName)
        {
          _vendorName = value.Substring(0, SwVendor.FixedFieldLength_VendorName);
        }
        else
        {
          _vendorName = GetAutoTrimmedField(value, SwVendor.FixedFieldLength_VendorName);
        }
      }

    }
    public string VendorWebsite
    {
      get { return _vendorWebsite; }
      set
      {
        if (value.Length > SwVendor.FixedFieldLength_VendorWebsite)
        {
          _vendorWebsite = value.Substring(0, SwVendor.FixedFieldLength_VendorWebsite);
        }
        else
        {
          _vendorWebsite = GetAutoTrimmedField(value, SwVendor.FixedFieldLength_VendorWebsite);
        }
      }
    }
    public string ProductName
    {
      get { return _productName; }
      set
      {
        if (value.Length > SwVendor.FixedFieldLength_ProductName)
        {
          _productName = value.Substring(0, SwVendor.FixedFieldLength_ProductName);
        }
        else
        {
          _productName = GetAutoTrimmedField(value, SwVendor.FixedFieldLength_ProductName);
        }
      }
    }
    public string StreetNum
    {
      get { return _streetNum; }
      set
      {
        if (value.Length > SwVendor.FixedFieldLength_StreetNum)
        {
          _streetNum = value.Substring(0, SwVendor.FixedFieldLength_StreetNum);
        }
        else
        {
          _streetNum = GetAutoTrimmedField(value, SwVendor.FixedFieldLength_StreetNum);
        }
      }
    }
    public string StreetName
    {
      get { return _streetName; }
      set
      {
        if (value.Length > SwVendor.FixedFieldLength_StreetName)
        {
          _streetName = value.Substring(0, SwVendor.FixedFieldLength_StreetName);
        }
        else
        {
          _streetName = GetAutoTrimmedField(value, SwVendor.FixedFieldLength_StreetName);
        }
      }
    }
    public string StreetSuf
    {
      get
      {
        return _streetSuf;
      }

      set
      {
        if (value.Length > SwVendor.FixedFieldLength_StreetSuf)
        {
          _streetSuf = value.Substring(0, SwVendor.FixedFieldLength_StreetSuf);
        }
        else
        {
          _streetSuf = GetAutoTrimmedField(value, SwVendor.FixedFieldLength_StreetSuf);
        }
      }

    }
    public string StreetApt
    {
      get
      {
        return _streetApt;
      }

      set
      {
        if (value.Length > SwVendor.FixedFieldLength_StreetApt)
        {
          _streetApt = value.Substring(0, SwVendor.FixedFieldLength_StreetApt);
        }
        else
        {
          _streetApt = GetAutoTrimmedField(value, SwVendor.FixedFieldLength_StreetApt);
        }
      }

    }
    public string City
    {
      get { return _city; }
      set
      {
        if (value.Length > SwVendor.FixedFieldLength_City)
        {
          _city = value.Substring(0, SwVendor.FixedFieldLength_City);
        }
        else
        {
          _city = GetAutoTrimmedField(value, SwVendor.FixedFieldLength_City);
        }
      }
    }
    public string State
    {
      get { return _state; }
      set
      {
        if (value.Length > SwVendor.FixedFieldLength_State)
        {
          _state = value.Substring(0, SwVendor.FixedFieldLength_State);
        }
        else
        {
          _state = GetAutoTrimmedField(value, SwVendor.FixedFieldLength_State);
        }
      }
    }
    public string Zip
    {
      get { return _zip; }
      set
      {
        if (value.Length > SwVendor.FixedFieldLength_Zip)
        {
          _zip = value.Substring(0, SwVendor.FixedFieldLength_Zip);
        }
        else
        {
          _zip = GetAutoTrimmedField(value, SwVendor.FixedFieldLength_Zip);
        }
      }
    }
    public string WorkPhone
    {
      get
      {
        return _workPhone;
      }

      set
      {
        if (value.Length > SwVendor.FixedFieldLength_WorkPhone)
        {
          _workPhone = value.Substring(0, SwVendor.FixedFieldLength_WorkPhone);
        }
        else
        {
          _workPhone = GetAutoTrimmedField(value, SwVendor.FixedFieldLength_WorkPhone);
        }
      }

    }
    public string WorkExtension
    {
      get
      {
        return _workExtension;
      }

      set
      {
        if (value.Length > SwVendor.FixedFieldLength_WorkExtension)
        {
          _workExtension = value.Substring(0, SwVendor.FixedFieldLength_WorkExtension);
        }
        else
        {
          _workExtension = GetAutoTrimmedField(value, SwVendor.FixedFieldLength_WorkExtension);
        }
      }

    }
    public string WorkFax
    {
      get
      {
        return _workFax;
      }
      set
      {
        if (value.Length > SwVendor.FixedFieldLength_WorkFax)
        {
          _workFax = value.Substring(0, SwVendor.FixedFieldLength_WorkFax);
        }
        else
        {
          _workFax = GetAutoTrimmedField(value, SwVendor.FixedFieldLength_WorkFax);
        }
      }
    }
    public string FirstName
    {
      get { return _firstName; }
      set
      {
        if (value.Length > SwVendor.FixedFieldLength_FirstName)
        {
          _firstName = value.Substring(0, SwVendor.FixedFieldLength_FirstName);
        }
        else
        {
          _firstName = GetAutoTrimmedField(value, SwVendor.FixedFieldLength_FirstName);
        }
      }
    }
    public string MiddleName
    {
      get
      {
        return _middleName;
      }

      set
      {
        if (value.Length > SwVendor.FixedFieldLength_MiddleName)
        {
          _middleName = value.Substring(0, SwVendor.FixedFieldLength_MiddleName);
        }
        else
        {
          _middleName = GetAutoTrimmedField(value, SwVendor.FixedFieldLength_MiddleName);
        }
      }

    }
    public string LastName
    {
      get { return _lastName; }
      set
      {
        if (value.Length > SwVendor.FixedFieldLength_LastName)
        {
          _lastName = value.Substring(0, SwVendor.FixedFieldLength_LastName);
        }
        else
        {
          _lastName = GetAutoTrimmedField(value, SwVendor.FixedFieldLength_LastName);
        }
      }
    }
    public string NameQual
    {
      get
      {
        return _nameQual;
      }

      set
      {
        if (value.Length > SwVendor.FixedFieldLength_NameQual)
        {
          _nameQual = value.Substring(0, SwVendor.FixedFieldLength_NameQual);
        }
        else
        {
          _nameQual = GetAutoTrimmedField(value, SwVendor.FixedFieldLength_NameQual);
        }
      }

    }
    public string EmailAddress
    {
      get
      {
        return _emailAddress;
      }

      set
      {
        if (value.Length > SwVendor.FixedFieldLength_EmailAddress)
        {
          _emailAddress = value.Substring(0, SwVendor.FixedFieldLength_EmailAddress);
        }
        else
        {
          _emailAddress = GetAutoTrimmedField(value, SwVendor.FixedFieldLength_EmailAddress);
        }
      }

    }
    /// <summary>
    /// Width 1, so "Yes" is stored as "Y", and an empty value becomes one space while
    /// AutoTrimFields is off.
    /// </summary>
    public string ActiveYN
    {
      get
      {
        return _activeYN;
      }

      set
      {
        if (value.Length > SwVendor.FixedFieldLength_ActiveYN)
        {
          _activeYN = value.Substring(0, SwVendor.FixedFieldLength_ActiveYN);
        }
        else
        {
          _activeYN = GetAutoTrimmedField(value, SwVendor.FixedFieldLength_ActiveYN);
        }
      }

    }
    public string StreetPreDir
    {
      get
      {
        return _streetPreDir;
      }

      set
      {
        if (value.Length > SwVendor.FixedFieldLength_StreetPreDir)
        {
          _streetPreDir = value.Substring(0, SwVendor.FixedFieldLength_StreetPreDir);
        }
        else
        {
          _streetPreDir = GetAutoTrimmedField(value, SwVendor.FixedFieldLength_StreetPreDir);
        }
      }
    }
    public string StreetPostDir
    {
      get
      {
        return _streetPostDir;
      }

      set
      {
        if (value.Length > SwVendor.FixedFieldLength_StreetPostDir)
        {
          _streetPostDir = value.Substring(0, SwVendor.FixedFieldLength_StreetPostDir);
        }
        else
        {
          _streetPostDir = GetAutoTrimmedField(value, SwVendor.FixedFieldLength_StreetPostDir);
        }
      }
    }
    /// <summary>
    /// Handled like any other field: its text is stored and written back, so content placed here
    /// survives a round trip through tRecBuffer.
    /// </summary>
    public string Filler
    {
      get { return _filler; }
      set
      {
        if (value.Length > SwVendor.FixedFieldLength_Filler)
        {
          _filler = value.Substring(0, SwVendor.FixedFieldLength_Filler);
        }
        else
        {
          _filler = GetAutoTrimmedField(value, SwVendor.FixedFieldLength_Filler);
        }
      }
    }
    #endregion

    // returns the name of a field from its number
    public string tFieldName(short fieldNumber)
    {
      // lets a class that works with this class get a field by its number instead of
      // its property name. Counting starts at 0 with the first field. A "VarPortion"
      // field, when present, takes the rest of the record after the fixed fields, which
      // lets the class marshal records to/from character oriented records even when the
      // structure or length of a field has to change

      switch (fieldNumber)
      {
        case 0: return "VendorID";
        case 1: return "VendorName";
        case 2: return "VendorWebsite";
        case 3: return "ProductName";
        case 4: return "StreetNum";
        case 5: return "StreetName";
        case 6: return "StreetSuf";
        case 7: return "StreetApt";
        case 8: return "City";
        case 9: return "State";
        case 10: return "Zip";
        case 11: return "WorkPhone";
        case 12: return "WorkExtension";
        case 13: return "WorkFax";
        case 14: return "FirstName";
        case 15: return "MiddleName";
        case 16: return "LastName";
        case 17: return "NameQual";
        case 18: return "EmailAddress";
        case 19: return "ActiveYN";
        case 20: return "StreetPreDir";
        case 21: return "StreetPostDir";
        case 22: return "Filler";
        // Any number outside 0 to 22 returns an empty string rather than throwing.
        default: return string.Empty;
      }
    }

    // returns the number of a field from its name
    public short tFieldByName(string fieldName)
    {
      // lets a class that works with this class get the number of a field
      // given the name of the field

      switch (fieldName)
      {
        case "VendorID": return 0;
        case "VendorName": return 1;
        case "VendorWebsite": return 2;
        case "ProductName": return 3;
        case "StreetNum": return 4;
        case "StreetName": return 5;
        case "StreetSuf": return 6;
        case "StreetApt": return 7;
        case "City": return 8;
        case "State": return 9;
        case "Zip": return 10;
        case "WorkPhone": return 11;
        case "WorkExtension": return 12;
        case "WorkFax": return 13;
        case "FirstName": return 14;
        case "MiddleName": return 15;
        case "LastName": return 16;
        case "NameQual": return 17;
        case "EmailAddress": return 18;
        case "ActiveYN": return 19;
        case "StreetPreDir": return 20;
        case "StreetPostDir": return 21;
        case "Filler": return 22;
        // A string switch matches exactly, so unknown names, names in a different case such as
        // "vendorid", and null all return -1.
        default: return -1;
      }
    }

    /// <summary>
    /// Returns the 0-based offset of a field in the 478-character line, each offset being the
    /// previous start plus the previous width. For example, City starts at 209 because StreetApt
    /// starts at 204 and is 5 wide. An unknown number returns 0, the same as VendorID.
    /// </summary>
    public short tFieldStartPosition(short fieldNumber)
    {
      switch (fieldNumber)
      {
        case 0: return 0;
        case 1: return 4;
        case 2: return 49;
        case 3: return 109;
        case 4: return 169;
        case 5: return 175;
        case 6: return 200;
        case 7: return 204;
        case 8: return 209;
        case 9: return 234;
        case 10: return 236;
        case 11: return 246;
        case 12: return 260;
        case 13: return 264;
        case 14: return 278;
        case 15: return 292;
        case 16: return 306;
        case 17: return 326;
        case 18: return 331;
        case 19: return 381;
        case 20: return 382;
        case 21: return 384;
        case 22: return 386;
        default: return 0;
      }
    }

    /// <summary>
    /// Gives the same widths as the constants, by index, and tRecBuffer uses these to pad and
    /// slice. An unknown number returns 0.
    /// </summary>
    public short tFieldLength(short fieldNumber)
    {
      switch (fieldNumber)
      {
        case 0: return 4;
        case 1: return 45;
        case 2: return 60;
        case 3: return 60;
        case 4: return 6;
        case 5: return 25;
        case 6: return 4;
        case 7: return 5;
        case 8: return 25;
        case 9: return 2;
        case 10: return 10;
        case 11: return 14;
        case 12: return 4;
        case 13: return 14;
        case 14: return 14;
        case 15: return 14;
        case 16: return 20;
        case 17: return 5;
        case 18: return 50;
        case 19: return 1;
        case 20: return 2;
        case 21: return 2;
        case 22: return 92;
        default: return 0;
      }
    }

    /// <summary>
    /// Reads through the properties, so each value comes back as it was stored: trimmed if
    /// AutoTrimFields was on when it was set, padded otherwise. Unknown numbers give an empty
    /// string.
    /// </summary>
    public string tGetFieldValue(short fieldNumber)
    {
      switch (fieldNumber)
      {
        case 0: return VendorID;
        case 1: return VendorName;
        case 2: return VendorWebsite;
        case 3: return ProductName;
        case 4: return StreetNum;
        case 5: return StreetName;
        case 6: return StreetSuf;
        case 7: return StreetApt;
        case 8: return City;
        case 9: return State;
        case 10: return Zip;
        case 11: return WorkPhone;
        case 12: return WorkExtension;
        case 13: return WorkFax;
        case 14: return FirstName;
        case 15: return MiddleName;
        case 16: return LastName;
        case 17: return NameQual;
        case 18: return EmailAddress;
        case 19: return ActiveYN;
        case 20: return StreetPreDir;
        case 21: return StreetPostDir;
        case 22: return Filler;
        default: return string.Empty;
      }
    }

    /// <summary>
    /// Writes through the property setters, so truncation and trimming apply. A number outside 0 to
    /// 22 matches no case and changes nothing.
    /// </summary>
    public void tSetFieldValue(short fieldNumber, string fieldValue)
    {
      switch (fieldNumber)
      {
        case 0: VendorID = fieldValue; break;
        case 1: VendorName = fieldValue; break;
        case 2: VendorWebsite = fieldValue; break;
        case 3: ProductName = fieldValue; break;
        case 4: StreetNum = fieldValue; break;
        case 5: StreetName = fieldValue; break;
        case 6: StreetSuf = fieldValue; break;
        case 7: StreetApt = fieldValue; break;
        case 8: City = fieldValue; break;
        case 9: State = fieldValue; break;
        case 10: Zip = fieldValue; break;
        case 11: WorkPhone = fieldValue; break;
        case 12: WorkExtension = fieldValue; break;
        case 13: WorkFax = fieldValue; break;
        case 14: FirstName = fieldValue; break;
        case 15: MiddleName = fieldValue; break;
        case 16: LastName = fieldValue; break;
        case 17: NameQual = fieldValue; break;
        case 18: EmailAddress = fieldValue; break;
        case 19: ActiveYN = fieldValue; break;
        case 20: StreetPreDir = fieldValue; break;
        case 21: StreetPostDir = fieldValue; break;
        case 22: Filler = fieldValue; break;
      }
    }

    #region Public Members
    /// <summary>
    /// Assigns empty strings through the setters. With AutoTrimFields off, each field therefore
    /// becomes spaces of its width (VendorID becomes four spaces) rather than truly empty.
    /// </summary>
    public void tClearRec()
    {
      for (short b = 0; b <= tFieldCount - 1; b++)
        this.tSetFieldValue(b, string.Empty);
    }
    /// <summary>
    /// Copies another record by reading its tRecBuffer line and parsing it into this object, so the
    /// values pass through this object's own trim rule rather than the source's.
    /// </summary>
    public void tClone(object sourceRecObj)
    {
      try
      {
        if (sourceRecObj != null)
        {
          // Only the simple type name is compared, not the namespace. The PropertyInfo comes from
          // this object's type, so a source of a different type with the same name makes GetValue
          // throw, and the catch clears this record.
          if (sourceRecObj.GetType().Name == GetType().Name)
            tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
          else
            tRecBuffer = string.Empty;
        }
        else
        {
          // Assigning an empty line clears every field: the first slice fails inside GetField, and
          // every later field is read as empty.
          tRecBuffer = string.Empty;
        }
      }
      catch
      {
        tRecBuffer = string.Empty;
      }
    }
    #endregion

    #region Private Functions
    /// <summary>
    /// Trim removes leading spaces as well as trailing ones, so "  12" becomes "12". Padding never
    /// cuts, because callers send only values that fit the width.
    /// </summary>
    private string GetAutoTrimmedField(string fieldValue, short fieldLength)
    {
      // the flag can be cleared to return string fields padded to their
      // full length instead of trimming any trailing spaces
      if (_autoTrimFields)
        return fieldValue.Trim();
      else
        return fieldValue.PadRight(fieldLength);
    }
    private void PrepAddToRecord()
    {
      _recordToBuild = string.Empty;
    }
    /// <summary>
    /// A positive width pads the field before appending it. Zero or a negative width appends the
    /// text as is, which is how tRecBuffer calls it after padding the value itself.
    /// </summary>
    private void AddToRecord(string field, short fieldLength)
    {
      if (fieldLength > 0)
        _recordToBuild += field.PadRight(fieldLength);
      else
        _recordToBuild += field;
    }
    private void PrepGetField(string entireRecord)
    {
      _recordToSplit = entireRecord;
      _nextStartField = 1; // 1 is the starting index of strings in VB
    }
    /// <summary>
    /// Returns the next slice of _recordToSplit and advances the cursor by its width. Once the
    /// cursor is -1, every later call returns an empty string. For example, with a 100-character
    /// line, VendorID (1-4) and VendorName (5-49) are read. VendorWebsite then needs characters
    /// 50-109, so Substring throws, and VendorWebsite and every later field come back empty. A
    /// partial last field is not kept.
    /// </summary>
    private string GetField(short fieldLength)
    {
      string inStr = string.Empty;
      try
      {
        // make sure _nextStartField has been initialized
        if (_nextStartField > 0)
        {
          // fixed length field
          if (fieldLength > 0)
          {
            // A null record also throws here and is caught, so assigning null to tRecBuffer leaves
            // every field empty.
            inStr = _recordToSplit.Substring(_nextStartField - 1, fieldLength); // 1 is the starting index of strings in VB
            _nextStartField += fieldLength; // start position of the next field
            // make sure _nextStartField does not go past the end of the record
            if (_nextStartField > _recordToSplit.Length)
              _nextStartField = -1;
          }
          else
          {
            // take the rest of the record (VarPortion field only)
            inStr = _recordToSplit.Substring(_nextStartField - 1); // 1 is the starting index of strings in VB
            _nextStartField = -1;
          }
        }
      }
      catch
      {
        // Setting the cursor to -1 here makes every remaining field empty instead of reading from
        // a wrong position.
        _nextStartField = -1;
        return string.Empty;
      }
      return inStr;
    }
    /// <summary>
    /// Pads a short line up to smallestLength. A line of that length or longer, or a smallestLength
    /// of 0 or less, is returned unchanged. The Substring after PadRight cuts nothing, because the
    /// padded string is exactly smallestLength long.
    /// </summary>
    private string GetRecord(short smallestLength)
    {
      string returnValue = string.Empty;
      if (_recordToBuild.Length < smallestLength)
      {
        if (smallestLength > 0)
          returnValue = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
        else
          returnValue = _recordToBuild;
      }
      else
        returnValue = _recordToBuild;

      return returnValue;
    }
    #endregion
  }
}
