/*
 * Maps one fixed-width text record of 36 fields onto string properties, and back again. Each
 * property setter cuts its value to the field's width, then trims it or pads it with spaces,
 * depending on AutoTrimFields. Reading tRecBuffer joins the fields in field-number order, each
 * padded to its width. Writing tRecBuffer cuts the incoming string into slices of those widths and
 * sends each slice through tSetFieldValue to the matching setter. The numbered accessors are
 * parallel switch tables that must stay in step with each other and with the setter widths.
 * Building and parsing share the scratch fields _recordToBuild, _recordToSplit and
 * _nextStartField, which each buffer read or write resets before use.
 */
using System;

using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
  /// <summary>
  /// Serialization covers every instance field, including the parse and build scratch fields, not
  /// only the 36 field values.
  /// </summary>
  [Serializable()]
  public class Pasenger: IDisposable, IZalveroCommonObject
  {
        /// <summary>
        /// Only Dispose(bool) reads or sets this flag.
        /// </summary>
        private bool _disposed = false;
        /// <summary>
        /// Starts false, so by default setters pad every value to its full field width.
        /// </summary>
        private bool _autoTrimFields = false;
        /// <summary>
        /// Equals the sum of the 36 field lengths, which is also the start of Filler (260) plus its
        /// length (41). GetRecord pads a shorter built record to this length.
        /// </summary>
        private short _fixedRecordLength = 301;
        /// <summary>
        /// Must match the number of cases in each switch table, because every loop runs field
        /// numbers 0 through tFieldCount - 1.
        /// </summary>
        private int _fieldCount = 36;
        private string _recordToSplit;
        /// <summary>
        /// 1-based cursor into _recordToSplit, unlike the 0-based tFieldStartPosition. A value of
        /// -1 means the record is used up, and every later GetField call returns empty.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Accumulator that the tRecBuffer getter fills from PrepAddToRecord to GetRecord.
        /// </summary>
        private string _recordToBuild;

 
        /// <summary>
        /// Backing stores start empty, so the properties of a new object return empty strings. Its
        /// tRecBuffer is still 301 spaces, because the getter pads each field.
        /// </summary>
        private string _passengerNum = string.Empty;
        private string _transPortNum = string.Empty;
        private string _jailNum = string.Empty;
        private string _lastName = string.Empty;
        private string _firstName = string.Empty;
        private string _middleName = string.Empty;
        private string _nameQual = string.Empty;
        private string _streetNum = string.Empty;
        private string _streetName = string.Empty;
        private string _streetSuf = string.Empty;
        private string _streetApt = string.Empty;
        private string _jur = string.Empty;
        private string _city = string.Empty;
        private string _state = string.Empty;
        private string _zip = string.Empty;
        private string _homeTel = string.Empty;
        private string _sSN = string.Empty;
        private string _dOB = string.Empty;
        private string _age = string.Empty;
        private string _juvenile = string.Empty;
        private string _sex = string.Empty;
        private string _race = string.Empty;
        private string _ethnicity = string.Empty;
        private string _notFromJailYN = string.Empty;
        private string _clothesType = string.Empty;
        private string _billToID = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdID = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _arrestingAgency = string.Empty;
        private string _streetPreDir = string.Empty;
        private string _streetPostDir = string.Empty;
        private string _filler = string.Empty;

    // constructor
    public Pasenger() {}

    #region IDisposable Members

    /// <summary>
    /// Dispose this object.
    /// </summary>
    public void Dispose()
    {
      // Do the actual work.
      Dispose(true);

      // Take yourself off the Finalization queue to prevent finalization code for this object from executing a second time.
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Dispose (or finalize) this object.
    /// </summary>
    /// <param name="disposing">Are we disposing (or finalizing)?</param>
    private void Dispose(bool disposing)
    {
      // Only do the following if we're not already disposed.
      if (!_disposed)
      {
          // No field value is cleared here, so properties and tRecBuffer keep working after
          // Dispose.
          _disposed = true;
      }
    }

    #endregion

        /// <summary>
        /// Flag that indicates whether fields should be automatically trimmed upon being set.
        /// </summary>
        public bool AutoTrimFields
        {
            get 
            { 
                return _autoTrimFields; 
            }
            set
            { 
                // The flag is stored before the round trip below, so the re-parse uses the new
                // mode. The getter returns every field padded to its width, and assigning that
                // back runs each slice through its setter again. Switching the flag off therefore
                // pads every value back out to its full width.
                _autoTrimFields = value;

                // This will trim all fields, if auto trim is turned on.
                tRecBuffer = tRecBuffer;
            }
        }
 
        /// <summary>
        /// The number of fields that exist in this object.
        /// </summary>
        public int tFieldCount
        {
          get { return _fieldCount; }
        }

        /// <summary>
        /// The fixed record length.
        /// </summary>
        public short tFixedRecLen
        {
          get { return _fixedRecordLength; }
        }

        /// <summary>
        /// The record buffer.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                // Resets the accumulator; without this, a second read would append to the previous
                // record.
                PrepAddToRecord();

                // Fields go into the buffer in field-number order. Their positions come from the
                // running sum of tFieldLength, not from tFieldStartPosition.
                for (short x = 0; x <= tFieldCount - 1; x++)
                {
                    if (tFieldName(x) != "VarPortion")
                    {
                        // PadRight widens a trimmed value back to its width; for example, a
                        // LastName of "SMITH" becomes 20 characters. PadRight never shortens, but
                        // the setters already cap each value at its width. Passing -1 makes
                        // AddToRecord append the string as given.
                        AddToRecord(tGetFieldValue(x).PadRight(tFieldLength(x)), -1);
                    }
                    else if (tFieldName(x) == "VarPortion")
                    {
                        // A field named VarPortion would be appended at whatever length its value
                        // has, with no padding.
                        AddToRecord(tGetFieldValue(x), -1);
                    }
                }

                // With 36 full-width fields the built string is exactly 301 characters. GetRecord
                // changes it only if it is shorter.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Restarts the cursor at the first character. If the value is null, the first
                // Substring throws inside GetField, that exception is caught, and every field then
                // receives an empty string.
                PrepGetField(value);

                for (short x = 0; x <= tFieldCount - 1; x++)
                {
                    if (tFieldName(x) != "VarPortion")
                    {
                        // Each slice goes through the property setter, so width limits and trim
                        // mode apply. With a 10-character input, PassengerNum gets characters 1-4
                        // and TransPortNum gets 5-8. JailNum's Substring(8, 20) then throws, so
                        // JailNum and every later field receive empty; a partial slice is never
                        // kept.
                        tSetFieldValue(x, GetField(tFieldLength(x)));
                    }
                    else if (tFieldName(x) == "VarPortion")
                    {
                        // A length of -1 tells GetField to take everything left in the record.
                        tSetFieldValue(x, GetField(-1));
                    }
                }
            }
        }

        public string PassengerNum
        {
            get { return _passengerNum; }
            // Every setter follows this pattern. A value longer than the width keeps its first
            // width characters, untrimmed. Otherwise GetAutoTrimmedField trims it (auto trim on)
            // or pads it (auto trim off). With width 4 and auto trim on, "AB  " becomes "AB", but
            // the 5-character "AB   " becomes "AB  ". A null value throws NullReferenceException
            // from value.Length.
            set { if (value.Length > 4) { _passengerNum = value.Substring(0, 4); } else { _passengerNum = GetAutoTrimmedField(value,4); } }
        }

        public string TransPortNum
        {
            get { return _transPortNum; }
            set { if (value.Length > 4) { _transPortNum = value.Substring(0, 4); } else { _transPortNum = GetAutoTrimmedField(value,4); } }
        }

        public string JailNum
        {
            get { return _jailNum; }
            // Width 20 matches tFieldLength(2); the field covers 0-based positions 8-27, so
            // LastName starts at 28.
            set { if (value.Length > 20) { _jailNum = value.Substring(0, 20); } else { _jailNum = GetAutoTrimmedField(value,20); } }
        }

        public string LastName
        {
            get { return _lastName; }
            // Width 20, 0-based positions 28-47; FirstName follows at 48.
            set { if (value.Length > 20) { _lastName = value.Substring(0, 20); } else { _lastName = GetAutoTrimmedField(value,20); } }
        }

        public string FirstName
        {
            get { return _firstName; }
            set { if (value.Length > 14) { _firstName = value.Substring(0, 14); } else { _firstName = GetAutoTrimmedField(value,14); } }
        }

        public string MiddleName
        {
            get { return _middleName; }
            set { if (value.Length > 14) { _middleName = value.Substring(0, 14); } else { _middleName = GetAutoTrimmedField(value,14); } }
        }

        public string NameQual
        {
            get { return _nameQual; }
            set { if (value.Length > 4) { _nameQual = value.Substring(0, 4); } else { _nameQual = GetAutoTrimmedField(value,4); } }
        }

        public string StreetNum
        {
            get { return _streetNum; }
            set { if (value.Length > 6) { _streetNum = value.Substring(0, 6); } else { _streetNum = GetAutoTrimmedField(value,6); } }
        }

        public string StreetName
        {
            get { return _streetName; }
            // Width 25, 0-based positions 86-110; StreetSuf follows at 111.
            set { if (value.Length > 25) { _streetName = value.Substring(0, 25); } else { _streetName = GetAutoTrimmedField(value,25); } }
        }

        public string StreetSuf
        {
            get { return _streetSuf; }
            set { if (value.Length > 4) { _streetSuf = value.Substring(0, 4); } else { _streetSuf = GetAutoTrimmedField(value,4); } }
        }

        public string StreetApt
        {
            get { return _streetApt; }
            set { if (value.Length > 5) { _streetApt = value.Substring(0, 5); } else { _streetApt = GetAutoTrimmedField(value,5); } }
        }

        public string Jur
        {
            get { return _jur; }
            set { if (value.Length > 3) { _jur = value.Substring(0, 3); } else { _jur = GetAutoTrimmedField(value,3); } }
        }

        public string City
        {
            get { return _city; }
            // Width 25, 0-based positions 123-147; State follows at 148.
            set { if (value.Length > 25) { _city = value.Substring(0, 25); } else { _city = GetAutoTrimmedField(value,25); } }
        }

        public string State
        {
            get { return _state; }
            set { if (value.Length > 2) { _state = value.Substring(0, 2); } else { _state = GetAutoTrimmedField(value,2); } }
        }

        public string Zip
        {
            get { return _zip; }
            set { if (value.Length > 10) { _zip = value.Substring(0, 10); } else { _zip = GetAutoTrimmedField(value,10); } }
        }

        public string HomeTel
        {
            get { return _homeTel; }
            set { if (value.Length > 14) { _homeTel = value.Substring(0, 14); } else { _homeTel = GetAutoTrimmedField(value,14); } }
        }

        public string SSN
        {
            get { return _sSN; }
            // Width 11, 0-based positions 174-184.
            set { if (value.Length > 11) { _sSN = value.Substring(0, 11); } else { _sSN = GetAutoTrimmedField(value,11); } }
        }

        public string DOB
        {
            get { return _dOB; }
            set { if (value.Length > 8) { _dOB = value.Substring(0, 8); } else { _dOB = GetAutoTrimmedField(value,8); } }
        }

        public string Age
        {
            get { return _age; }
            set { if (value.Length > 4) { _age = value.Substring(0, 4); } else { _age = GetAutoTrimmedField(value,4); } }
        }

        public string Juvenile
        {
            get { return _juvenile; }
            // Single-character field: a longer value keeps only its first character. An empty
            // value becomes one space when auto trim is off.
            set { if (value.Length > 1) { _juvenile = value.Substring(0, 1); } else { _juvenile = GetAutoTrimmedField(value,1); } }
        }

        public string Sex
        {
            get { return _sex; }
            set { if (value.Length > 1) { _sex = value.Substring(0, 1); } else { _sex = GetAutoTrimmedField(value,1); } }
        }

        public string Race
        {
            get { return _race; }
            set { if (value.Length > 1) { _race = value.Substring(0, 1); } else { _race = GetAutoTrimmedField(value,1); } }
        }

        public string Ethnicity
        {
            get { return _ethnicity; }
            set { if (value.Length > 1) { _ethnicity = value.Substring(0, 1); } else { _ethnicity = GetAutoTrimmedField(value,1); } }
        }

        public string NotFromJailYN
        {
            get { return _notFromJailYN; }
            set { if (value.Length > 1) { _notFromJailYN = value.Substring(0, 1); } else { _notFromJailYN = GetAutoTrimmedField(value,1); } }
        }

        public string ClothesType
        {
            get { return _clothesType; }
            set { if (value.Length > 1) { _clothesType = value.Substring(0, 1); } else { _clothesType = GetAutoTrimmedField(value,1); } }
        }

        public string BillToID
        {
            get { return _billToID; }
            set { if (value.Length > 5) { _billToID = value.Substring(0, 5); } else { _billToID = GetAutoTrimmedField(value,5); } }
        }

        public string CreatedDate
        {
            get { return _createdDate; }
            // Width 8, 0-based positions 208-215; CreatedTime follows at 216.
            set { if (value.Length > 8) { _createdDate = value.Substring(0, 8); } else { _createdDate = GetAutoTrimmedField(value,8); } }
        }

        public string CreatedTime
        {
            get { return _createdTime; }
            set { if (value.Length > 4) { _createdTime = value.Substring(0, 4); } else { _createdTime = GetAutoTrimmedField(value,4); } }
        }

        public string CreatedID
        {
            get { return _createdID; }
            set { if (value.Length > 7) { _createdID = value.Substring(0, 7); } else { _createdID = GetAutoTrimmedField(value,7); } }
        }

        public string ModifiedDate
        {
            get { return _modifiedDate; }
            set { if (value.Length > 8) { _modifiedDate = value.Substring(0, 8); } else { _modifiedDate = GetAutoTrimmedField(value,8); } }
        }

        public string ModifiedTime
        {
            get { return _modifiedTime; }
            set { if (value.Length > 4) { _modifiedTime = value.Substring(0, 4); } else { _modifiedTime = GetAutoTrimmedField(value,4); } }
        }

        public string ModifiedID
        {
            get { return _modifiedID; }
            set { if (value.Length > 7) { _modifiedID = value.Substring(0, 7); } else { _modifiedID = GetAutoTrimmedField(value,7); } }
        }

        public string ArrestingAgency
        {
            get { return _arrestingAgency; }
            // Width 10, 0-based positions 246-255.
            set { if (value.Length > 10) { _arrestingAgency = value.Substring(0, 10); } else { _arrestingAgency = GetAutoTrimmedField(value,10); } }
        }

        public string StreetPreDir
        {
            get { return _streetPreDir; }
            set { if (value.Length > 2) { _streetPreDir = value.Substring(0, 2); } else { _streetPreDir = GetAutoTrimmedField(value,2); } }
        }

        public string StreetPostDir
        {
            get { return _streetPostDir; }
            set { if (value.Length > 2) { _streetPostDir = value.Substring(0, 2); } else { _streetPostDir = GetAutoTrimmedField(value,2); } }
        }

        public string Filler
        {
            get { return _filler; }
            // Last field, width 41 at positions 260-300, which closes the record at the fixed
            // length of 301.
            set { if (value.Length > 41) { _filler = value.Substring(0, 41); } else { _filler = GetAutoTrimmedField(value,41); } }
        }
        #region IZalveroCommonObject Members

        /// <summary>
        /// Returns the name of the field having the given field number (0-based).
        /// </summary>
        /// <param name="fieldNumber">Field number, 0-based.</param>
        /// <returns>The name of the field having the given field number (0-based).</returns>
        public string tFieldName(short fieldNumber)
        {
            // Names match the property names exactly, and tFieldByName is the inverse mapping.
            // Numbers outside 0-35 return an empty string.
            switch (fieldNumber)
            {
                case  0: return "PassengerNum";
                case  1: return "TransPortNum";
                case  2: return "JailNum";
                case  3: return "LastName";
                case  4: return "FirstName";
                case  5: return "MiddleName";
                case  6: return "NameQual";
                case  7: return "StreetNum";
                case  8: return "StreetName";
                case  9: return "StreetSuf";
                case 10: return "StreetApt";
                case 11: return "Jur";
                case 12: return "City";
                case 13: return "State";
                case 14: return "Zip";
                case 15: return "HomeTel";
                case 16: return "SSN";
                case 17: return "DOB";
                case 18: return "Age";
                case 19: return "Juvenile";
                case 20: return "Sex";
                case 21: return "Race";
                case 22: return "Ethnicity";
                case 23: return "NotFromJailYN";
                case 24: return "ClothesType";
                case 25: return "BillToID";
                case 26: return "CreatedDate";
                case 27: return "CreatedTime";
                case 28: return "CreatedID";
                case 29: return "ModifiedDate";
                case 30: return "ModifiedTime";
                case 31: return "ModifiedID";
                case 32: return "ArrestingAgency";
                case 33: return "StreetPreDir";
                case 34: return "StreetPostDir";
                case 35: return "Filler";

                default: return string.Empty;                                                        
            }
        }

        /// <summary>
        /// Returns the field number (0-based) for the given field name.
        /// </summary>
        /// <param name="fieldName">Field name (case-sensitive)</param>
        /// <returns>The field number (0-based) for the given field name.</returns>
        public short tFieldByName(string fieldName)
        {
            // Matching is case-sensitive, so "lastname" returns -1. A null name matches no case
            // and also returns -1.
            switch (fieldName)
            {
                case "PassengerNum": return 0;
                case "TransPortNum": return 1;
                case "JailNum": return 2;
                case "LastName": return 3;
                case "FirstName": return 4;
                case "MiddleName": return 5;
                case "NameQual": return 6;
                case "StreetNum": return 7;
                case "StreetName": return 8;
                case "StreetSuf": return 9;
                case "StreetApt": return 10;
                case "Jur": return 11;
                case "City": return 12;
                case "State": return 13;
                case "Zip": return 14;
                case "HomeTel": return 15;
                case "SSN": return 16;
                case "DOB": return 17;
                case "Age": return 18;
                case "Juvenile": return 19;
                case "Sex": return 20;
                case "Race": return 21;
                case "Ethnicity": return 22;
                case "NotFromJailYN": return 23;
                case "ClothesType": return 24;
                case "BillToID": return 25;
                case "CreatedDate": return 26;
                case "CreatedTime": return 27;
                case "CreatedID": return 28;
                case "ModifiedDate": return 29;
                case "ModifiedTime": return 30;
                case "ModifiedID": return 31;
                case "ArrestingAgency": return 32;
                case "StreetPreDir": return 33;
                case "StreetPostDir": return 34;
                case "Filler": return 35;

                default: return -1;
            }
        }

        /// <summary>
        /// Returns a field's starting position in the buffer given the field number.
        /// </summary>
        /// <param name="fieldNumber">Field number, 0-based.</param>
        /// <returns>Field's starting position in the buffer.</returns>
        public short tFieldStartPosition(short fieldNumber)
        {
            // Each 0-based start equals the previous start plus the previous length; for example,
            // field 3 starts at 28 = 8 + 20. The default of 0 is the same as field 0's start, so
            // the start alone cannot show an invalid number.
            switch (fieldNumber)
            {
                case  0: return 0;
                case  1: return 4;
                case  2: return 8;
                case  3: return 28;
                case  4: return 48;
                case  5: return 62;
                case  6: return 76;
                case  7: return 80;
                case  8: return 86;
                case  9: return 111;
                case 10: return 115;
                case 11: return 120;
                case 12: return 123;
                case 13: return 148;
                case 14: return 150;
                case 15: return 160;
                case 16: return 174;
                case 17: return 185;
                case 18: return 193;
                case 19: return 197;
                case 20: return 198;
                case 21: return 199;
                case 22: return 200;
                case 23: return 201;
                case 24: return 202;
                case 25: return 203;
                case 26: return 208;
                case 27: return 216;
                case 28: return 220;
                case 29: return 227;
                case 30: return 235;
                case 31: return 239;
                case 32: return 246;
                case 33: return 256;
                case 34: return 258;
                case 35: return 260;

                default: return 0;                                                        
            }
        }

        /// <summary>
        /// Returns the length of the field having the given field number (0-based).
        /// </summary>
        /// <param name="fieldNumber">Field number, 0-based.</param>
        /// <returns>The length of the field having the given field number (0-based).</returns>
        public short tFieldLength(short fieldNumber)
        {
            // These values must equal the setter widths. Changing one means updating its setter,
            // this table, the start of every later field, and _fixedRecordLength. Unknown numbers
            // return 0.
            switch (fieldNumber)
            {
                case  0: return 4;
                case  1: return 4;
                case  2: return 20;
                case  3: return 20;
                case  4: return 14;
                case  5: return 14;
                case  6: return 4;
                case  7: return 6;
                case  8: return 25;
                case  9: return 4;
                case 10: return 5;
                case 11: return 3;
                case 12: return 25;
                case 13: return 2;
                case 14: return 10;
                case 15: return 14;
                case 16: return 11;
                case 17: return 8;
                case 18: return 4;
                case 19: return 1;
                case 20: return 1;
                case 21: return 1;
                case 22: return 1;
                case 23: return 1;
                case 24: return 1;
                case 25: return 5;
                case 26: return 8;
                case 27: return 4;
                case 28: return 7;
                case 29: return 8;
                case 30: return 4;
                case 31: return 7;
                case 32: return 10;
                case 33: return 2;
                case 34: return 2;
                case 35: return 41;


                default: return 0;                                                        
            }
        }

        /// <summary>
        /// Returns the field value at the given field number (0-based).
        /// </summary>
        /// <param name="fieldNumber">Field number, 0-based.</param>
        /// <returns>The field value at the given field number (0-based), or empty if the field number is invalid.</returns>
        public string tGetFieldValue(short fieldNumber)
        {
            // Values are read through the properties, so they come back in stored form: trimmed or
            // padded, depending on the mode when they were set.
            switch (fieldNumber)
            {
                case  0: return PassengerNum;
                case  1: return TransPortNum;
                case  2: return JailNum;
                case  3: return LastName;
                case  4: return FirstName;
                case  5: return MiddleName;
                case  6: return NameQual;
                case  7: return StreetNum;
                case  8: return StreetName;
                case  9: return StreetSuf;
                case 10: return StreetApt;
                case 11: return Jur;
                case 12: return City;
                case 13: return State;
                case 14: return Zip;
                case 15: return HomeTel;
                case 16: return SSN;
                case 17: return DOB;
                case 18: return Age;
                case 19: return Juvenile;
                case 20: return Sex;
                case 21: return Race;
                case 22: return Ethnicity;
                case 23: return NotFromJailYN;
                case 24: return ClothesType;
                case 25: return BillToID;
                case 26: return CreatedDate;
                case 27: return CreatedTime;
                case 28: return CreatedID;
                case 29: return ModifiedDate;
                case 30: return ModifiedTime;
                case 31: return ModifiedID;
                case 32: return ArrestingAgency;
                case 33: return StreetPreDir;
                case 34: return StreetPostDir;
                case 35: return Filler;

                default: return string.Empty;
            }
        }

        /// <summary>
        /// Sets the field value at the given field number (0-based).
        /// </summary>
        /// <param name="fieldNumber">Field number, 0-based.</param>
        /// <param name="fieldValue">The field value to set at the given field number.</param>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // There is no default case, so an unknown field number changes nothing. Each value
            // passes through its property setter, which truncates, trims or pads it.
            switch (fieldNumber)
            {
                case  0: PassengerNum = fieldValue; return;
                case  1: TransPortNum = fieldValue; return;
                case  2: JailNum = fieldValue; return;
                case  3: LastName = fieldValue; return;
                case  4: FirstName = fieldValue; return;
                case  5: MiddleName = fieldValue; return;
                case  6: NameQual = fieldValue; return;
                case  7: StreetNum = fieldValue; return;
                case  8: StreetName = fieldValue; return;
                case  9: StreetSuf = fieldValue; return;
                case 10: StreetApt = fieldValue; return;
                case 11: Jur = fieldValue; return;
                case 12: City = fieldValue; return;
                case 13: State = fieldValue; return;
                case 14: Zip = fieldValue; return;
                case 15: HomeTel = fieldValue; return;
                case 16: SSN = fieldValue; return;
                case 17: DOB = fieldValue; return;
                case 18: Age = fieldValue; return;
                case 19: Juvenile = fieldValue; return;
                case 20: Sex = fieldValue; return;
                case 21: Race = fieldValue; return;
                case 22: Ethnicity = fieldValue; return;
                case 23: NotFromJailYN = fieldValue; return;
                case 24: ClothesType = fieldValue; return;
                case 25: BillToID = fieldValue; return;
                case 26: CreatedDate = fieldValue; return;
                case 27: CreatedTime = fieldValue; return;
                case 28: CreatedID = fieldValue; return;
                case 29: ModifiedDate = fieldValue; return;
                case 30: ModifiedTime = fieldValue; return;
                case 31: ModifiedID = fieldValue; return;
                case 32: ArrestingAgency = fieldValue; return;
                case 33: StreetPreDir = fieldValue; return;
                case 34: StreetPostDir = fieldValue; return;
                case 35: Filler = fieldValue; return;

            }
        }

        /// <summary>
        /// Clears all fields to empty.
        /// </summary>
        public void tClearRec()
        {
            // With auto trim off, each field becomes spaces of its full width rather than empty;
            // with it on, each field becomes empty.
            for (short x = 0; x <= tFieldCount - 1; x++)
            {
                tSetFieldValue(x, string.Empty);
            }
        }

        /// <summary>
        /// Copies another record of the same type by reading its tRecBuffer and assigning it here.
        /// The values are therefore re-normalized by this object's own trim mode, and anything else
        /// leaves every field blank.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Compares only the simple type names, not namespaces or assemblies.
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        // Uses this type's PropertyInfo on the source object. If a same-named type
                        // from elsewhere were passed, GetValue would throw, and the catch below
                        // would clear the record.
                        tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // A type mismatch clears the record through an empty buffer rather than
                        // leaving old values.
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
                // Any exception during the reflection read or the parse leaves the record cleared.
                tRecBuffer = string.Empty;
            }
        }

        #endregion

        /// <summary>
        /// Setters call this only for values no longer than fieldLength. Trim strips leading as
        /// well as trailing whitespace; PadRight fills to exactly fieldLength.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
          if (_autoTrimFields)
          {
            return fieldValue.Trim();
          }

          return fieldValue.PadRight(fieldLength);
        }

        private void PrepAddToRecord()
        {
            // Must run before the first AddToRecord of each build, or fields would pile onto the
            // last record.
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// A positive length pads the field; zero or negative appends it unchanged, as the
        /// tRecBuffer getter always does by passing -1.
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

        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            // 1-based start, matching the Substring(_nextStartField - 1, ...) calls in GetField.
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next slice of _recordToSplit and moves the cursor past it. Once the cursor
        /// is -1, it returns empty for every call until PrepGetField runs again.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string holdField = string.Empty;

            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        holdField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;

                        // For a 301-character record, after Filler the cursor is 302 > 301, so it
                        // becomes -1. A record that ends exactly at a field boundary also stops
                        // here.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // Takes everything from the cursor to the end, then marks the record as
                        // used up.
                        holdField = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Marks the record as used up, so the field that overran and all later fields come
                // back empty.
                _nextStartField = -1;
                return string.Empty;
            }

            return holdField;
        }

        /// <summary>
        /// Pads a built record shorter than smallestLength out to exactly that length. A record
        /// already at least that long is returned unchanged, never cut.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string returnString = string.Empty;

            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    // PadRight followed by Substring yields exactly smallestLength characters; for
                    // example, a 290-character build gets 11 trailing spaces.
                    returnString = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    returnString = _recordToBuild;
                }
            }
            else
            {
                // A record equal to or longer than smallestLength passes through unchanged.
                returnString = _recordToBuild;
            }

            return returnString;
        }
  }
}
