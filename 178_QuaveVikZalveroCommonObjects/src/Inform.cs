/*
 * Holds one record of 32 named text fields and converts it to and from a 465-character fixed-width
 * string, where each field occupies the slice given by tFieldStartPosition and tFieldLength. Field
 * numbers 0 to 31 tie the name, offset, width, getter and setter tables together, so the record
 * can be walked generically by number. Reading tRecBuffer pads each field to its width and joins
 * them in number order; assigning tRecBuffer slices the string in the same order and passes each
 * slice through that field's property setter. Every setter cuts long input to the field width and
 * otherwise trims or right-pads it according to AutoTrimFields, and changing that flag runs the
 * whole record through the buffer again so stored values follow the new mode.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{ // start of namespace

/// <summary>
/// Handles the storing, manipulating, and retrieving of Inform records
/// </summary>
[Serializable]
public class Inform : IDisposable, IZalveroCommonObject
{ // start of Inform

    #region Class specific members
                
    /// <summary>
    /// Total width of a serialized record; it equals the sum of all 32 field widths
    /// (7+20+14+...+157 = 465), and field 31 starts at 308 and runs 157 characters to end exactly
    /// at 465.
    /// </summary>
    short _fixedRecordLength = 465;
    /// <summary>
    /// Number of fields; loops over fields run 0 through 31, matching the cases in every
    /// field-number switch.
    /// </summary>
    int  _fieldCount = 32;
                
    /// <summary>
    /// Backing stores for the 32 fields, in field-number order; after any setter call each holds at
    /// most its field width, trimmed or space-padded per AutoTrimFields. They start as empty
    /// strings, so a fresh instance serializes to 465 spaces.
    /// </summary>
    string _informantID = string.Empty;
    string _lastName = string.Empty;
    string _firstName = string.Empty;
    string _middleName = string.Empty;
    string _nameQual = string.Empty;
    string _streetNum = string.Empty;
    string _streetName = string.Empty;
    string _streetSuf = string.Empty;
    string _streetApt = string.Empty;
    string _jur = string.Empty;
    string _city = string.Empty;
    string _state = string.Empty;
    string _zip = string.Empty;
    string _homeTel = string.Empty;
    string _sSN = string.Empty;
    string _dOB = string.Empty;
    string _sex = string.Empty;
    string _race = string.Empty;
    string _employer = string.Empty;
    string _workTel = string.Empty;
    string _informantFor = string.Empty;
    string _detectiveID = string.Empty;
    string _unLockInformant = string.Empty;
    string _modifiedDate = string.Empty;
    string _modifiedTime = string.Empty;
    string _modifiedID = string.Empty;
    string _createdDate = string.Empty;
    string _createdTime = string.Empty;
    string _createdID = string.Empty;
    string _streetPreDir = string.Empty;
    string _streetPostDir = string.Empty;
    string _filler = string.Empty;
		    
    #endregion
    bool _disposed = false;
    /// <summary>
    /// Scratch state for parsing: the string being sliced and the 1-based position of the next
    /// slice, where -1 means no more data; PrepGetField resets both and GetField advances the
    /// position.
    /// </summary>
    string _recordToSplit;
    short _nextStartField;
    /// <summary>
    /// Scratch state for building: the record being joined, reset by PrepAddToRecord, appended to
    /// by AddToRecord and finished by GetRecord. Both scratch areas belong to the instance and are
    /// overwritten on every tRecBuffer read or write.
    /// </summary>
    string _recordToBuild;

    #region Public Functions
        
    /// <summary>
    /// Marks the instance disposed and tells the garbage collector not to run a finalizer for it;
    /// the class holds only strings, so nothing else is released.
    /// </summary>
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Sets the flag only the first time; repeat calls find it already set and change nothing.
    /// </summary>
    void Dispose(bool disposing)
    {
        if (!this._disposed)
        {
            this._disposed = true;
        }
    }

		
    /// <summary>
    /// Maps a field number to its name, the inverse of tFieldByName; numbers outside 0..31 give an
    /// empty string.
    /// </summary>
    public string tFieldName(short fieldNumber)
    {
        switch (fieldNumber)
        {
            case 0: return "InformantID";
            case 1: return "LastName";
            case 2: return "FirstName";
            case 3: return "MiddleName";
            case 4: return "NameQual";
            case 5: return "StreetNum";
            case 6: return "StreetName";
            case 7: return "StreetSuf";
            case 8: return "StreetApt";
            case 9: return "Jur";
            case 10: return "City";
            case 11: return "State";
            case 12: return "Zip";
            case 13: return "HomeTel";
            case 14: return "SSN";
            case 15: return "DOB";
            case 16: return "Sex";
            case 17: return "Race";
            case 18: return "Employer";
            case 19: return "WorkTel";
            case 20: return "InformantFor";
            case 21: return "DetectiveID";
            case 22: return "UnLockInformant";
            case 23: return "ModifiedDate";
            case 24: return "ModifiedTime";
            case 25: return "ModifiedID";
            case 26: return "CreatedDate";
            case 27: return "CreatedTime";
            case 28: return "CreatedID";
            case 29: return "StreetPreDir";
            case 30: return "StreetPostDir";
            case 31: return "Filler";
            default: return string.Empty;
        }
    }

    /// <summary>
    /// Maps a name back to its field number; matching is exact and case-sensitive, as with any C#
    /// string switch, so "lastname" or an unknown name gives -1.
    /// </summary>
    public short tFieldByName(string fieldName)
    {
        switch (fieldName)
        {
            case "InformantID": return 0;
            case "LastName": return 1;
            case "FirstName": return 2;
            case "MiddleName": return 3;
            case "NameQual": return 4;
            case "StreetNum": return 5;
            case "StreetName": return 6;
            case "StreetSuf": return 7;
            case "StreetApt": return 8;
            case "Jur": return 9;
            case "City": return 10;
            case "State": return 11;
            case "Zip": return 12;
            case "HomeTel": return 13;
            case "SSN": return 14;
            case "DOB": return 15;
            case "Sex": return 16;
            case "Race": return 17;
            case "Employer": return 18;
            case "WorkTel": return 19;
            case "InformantFor": return 20;
            case "DetectiveID": return 21;
            case "UnLockInformant": return 22;
            case "ModifiedDate": return 23;
            case "ModifiedTime": return 24;
            case "ModifiedID": return 25;
            case "CreatedDate": return 26;
            case "CreatedTime": return 27;
            case "CreatedID": return 28;
            case "StreetPreDir": return 29;
            case "StreetPostDir": return 30;
            case "Filler": return 31;
            default: return -1;
        }
    }

    /// <summary>
    /// Zero-based offset of each field in the 465-character record; each value is the previous
    /// offset plus the previous width, e.g. FirstName starts at 27 = 7 (InformantID) + 20
    /// (LastName). Unknown numbers return 0, the same as field 0, so check the number first.
    /// </summary>
    public short tFieldStartPosition(short fieldNumber)
    {
        switch (fieldNumber)
        {
            case 0: return 0;
            case 1: return 7;
            case 2: return 27;
            case 3: return 41;
            case 4: return 55;
            case 5: return 59;
            case 6: return 65;
            case 7: return 90;
            case 8: return 94;
            case 9: return 99;
            case 10: return 102;
            case 11: return 127;
            case 12: return 129;
            case 13: return 139;
            case 14: return 153;
            case 15: return 164;
            case 16: return 172;
            case 17: return 173;
            case 18: return 174;
            case 19: return 204;
            case 20: return 218;
            case 21: return 258;
            case 22: return 265;
            case 23: return 266;
            case 24: return 274;
            case 25: return 278;
            case 26: return 285;
            case 27: return 293;
            case 28: return 297;
            case 29: return 304;
            case 30: return 306;
            case 31: return 308;
            default: return 0;
        }
    }

    /// <summary>
    /// Width of each field in characters; these widths drive both building and slicing the buffer,
    /// and they match the truncation limits in the property setters. Unknown numbers return 0.
    /// </summary>
    public short tFieldLength(short fieldNumber)
    {
        switch (fieldNumber)
        {
            case 0: return 7;
            case 1: return 20;
            case 2: return 14;
            case 3: return 14;
            case 4: return 4;
            case 5: return 6;
            case 6: return 25;
            case 7: return 4;
            case 8: return 5;
            case 9: return 3;
            case 10: return 25;
            case 11: return 2;
            case 12: return 10;
            case 13: return 14;
            case 14: return 11;
            case 15: return 8;
            case 16: return 1;
            case 17: return 1;
            case 18: return 30;
            case 19: return 14;
            case 20: return 40;
            case 21: return 7;
            case 22: return 1;
            case 23: return 8;
            case 24: return 4;
            case 25: return 7;
            case 26: return 8;
            case 27: return 4;
            case 28: return 7;
            case 29: return 2;
            case 30: return 2;
            case 31: return 157;
            default: return 0;
        }
    }

    /// <summary>
    /// Reads a field by number through its property, so the value comes back as stored: trimmed or
    /// padded depending on AutoTrimFields when it was set. Unknown numbers return an empty string.
    /// </summary>
    public string tGetFieldValue(short fieldNumber)
    {
        switch (fieldNumber)
        {
            case 0: return InformantID;
            case 1: return LastName;
            case 2: return FirstName;
            case 3: return MiddleName;
            case 4: return NameQual;
            case 5: return StreetNum;
            case 6: return StreetName;
            case 7: return StreetSuf;
            case 8: return StreetApt;
            case 9: return Jur;
            case 10: return City;
            case 11: return State;
            case 12: return Zip;
            case 13: return HomeTel;
            case 14: return SSN;
            case 15: return DOB;
            case 16: return Sex;
            case 17: return Race;
            case 18: return Employer;
            case 19: return WorkTel;
            case 20: return InformantFor;
            case 21: return DetectiveID;
            case 22: return UnLockInformant;
            case 23: return ModifiedDate;
            case 24: return ModifiedTime;
            case 25: return ModifiedID;
            case 26: return CreatedDate;
            case 27: return CreatedTime;
            case 28: return CreatedID;
            case 29: return StreetPreDir;
            case 30: return StreetPostDir;
            case 31: return Filler;
            default: return string.Empty;
        }
    }

    /// <summary>
    /// Writes a field by number through its property setter, so the same cut, trim and pad rules
    /// apply as for direct assignment; numbers outside 0..31 match no case and are ignored, and a
    /// null fieldValue throws in the setter.
    /// </summary>
    public void tSetFieldValue(short fieldNumber, string fieldValue)
    {
        switch (fieldNumber)
        {
            case 0:
                InformantID = fieldValue;
                break;
            case 1:
                LastName = fieldValue;
                break;
            case 2:
                FirstName = fieldValue;
                break;
            case 3:
                MiddleName = fieldValue;
                break;
            case 4:
                NameQual = fieldValue;
                break;
            case 5:
                StreetNum = fieldValue;
                break;
            case 6:
                StreetName = fieldValue;
                break;
            case 7:
                StreetSuf = fieldValue;
                break;
            case 8:
                StreetApt = fieldValue;
                break;
            case 9:
                Jur = fieldValue;
                break;
            case 10:
                City = fieldValue;
                break;
            case 11:
                State = fieldValue;
                break;
            case 12:
                Zip = fieldValue;
                break;
            case 13:
                HomeTel = fieldValue;
                break;
            case 14:
                SSN = fieldValue;
                break;
            case 15:
                DOB = fieldValue;
                break;
            case 16:
                Sex = fieldValue;
                break;
            case 17:
                Race = fieldValue;
                break;
            case 18:
                Employer = fieldValue;
                break;
            case 19:
                WorkTel = fieldValue;
                break;
            case 20:
                InformantFor = fieldValue;
                break;
            case 21:
                DetectiveID = fieldValue;
                break;
            case 22:
                UnLockInformant = fieldValue;
                break;
            case 23:
                ModifiedDate = fieldValue;
                break;
            case 24:
                ModifiedTime = fieldValue;
                break;
            case 25:
                ModifiedID = fieldValue;
                break;
            case 26:
                CreatedDate = fieldValue;
                break;
            case 27:
                CreatedTime = fieldValue;
                break;
            case 28:
                CreatedID = fieldValue;
                break;
            case 29:
                StreetPreDir = fieldValue;
                break;
            case 30:
                StreetPostDir = fieldValue;
                break;
            case 31:
                Filler = fieldValue;
                break;
        }
    }

    /// <summary>
    /// Sets every field to the empty string via the setters; with AutoTrimFields off each field
    /// becomes spaces of its width (LastName becomes 20 spaces), with it on each becomes empty.
    /// </summary>
    public void tClearRec()
    {
        for (short i = 0; i <= this.tFieldCount - 1; i++)
        {
            tSetFieldValue(i, string.Empty);
        }
    }

    /// <summary>
    /// Copies another record by reading its tRecBuffer through reflection and assigning it here, so
    /// values are parsed again under this instance's AutoTrimFields rather than copied field by
    /// field.
    /// </summary>
    public void tClone(object sourceRecObj)
    {
        try
        {
            if (sourceRecObj != null)
            {
                // Types are matched by simple Name only; an object of another type with the same
                // name reaches GetValue, which throws because the object is not an instance of
                // this type, and the catch clears the record.
                if (sourceRecObj.GetType().Name == this.GetType().Name)
                {
                    this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                }
                else
                {
                    // Assigning the empty string clears every field: the first slice of an empty
                    // record fails, GetField returns empty from then on, and each field is set to
                    // empty, or to spaces when AutoTrimFields is off.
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
            // Any exception from the reflection lookup or read ends with this record cleared the
            // same way.
            this.tRecBuffer = string.Empty;
        }
    }
               
    #endregion
			
    #region Private Members

    #region Functions
        
    /// <summary>
    /// Applies the AutoTrimFields mode to a value already known to fit: trimming strips spaces at
    /// both ends, while padding adds spaces on the right up to fieldLength and never shortens.
    /// Example: " Ann" in a 14-wide field gives "Ann" when trimming and " Ann" plus 10 spaces when
    /// not.
    /// </summary>
    string GetAutoTrimmedField(string fieldValue, short fieldLength)
    {
        if (_autoTrimFields)
        {
            return fieldValue.Trim();
        }
        else
        {
            return fieldValue.PadRight(fieldLength);
        }
    }

    /// <summary>
    /// Must run before a series of AddToRecord calls, since AddToRecord appends to the shared build
    /// string.
    /// </summary>
    void PrepAddToRecord()
    {
        _recordToBuild = string.Empty;
    }

    /// <summary>
    /// A positive fieldLength pads the piece to that width; zero or negative appends it unchanged,
    /// which tRecBuffer uses by passing -1 with values it has already padded. Padding never cuts,
    /// so a longer piece is appended whole.
    /// </summary>
    void AddToRecord(string field, short fieldLength)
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
    /// Resets the slice position to the first character; the GetField calls that follow read
    /// consecutive slices of entireRecord.
    /// </summary>
    void PrepGetField(string entireRecord)
    {
        _recordToSplit = entireRecord;
        _nextStartField = 1; //_nextStartField is 1-based, so always start at 1
    }

    //NOTE: if fieldLength is zero, this method returns the entire record from _nextStartField to the end
    string GetField(short fieldLength)
    {
        // Returns the next fieldLength characters and advances the 1-based position; once the
        // position passes the end it becomes -1 and later calls return empty. Example: on a
        // 30-character record InformantID takes 1-7 and LastName 8-27, leaving position 28;
        // FirstName needs 14 characters from there, Substring throws, and the catch returns empty
        // and sets -1, so FirstName and every later field come back empty rather than partial.
        string _returnVal = string.Empty;

        try
        {
            if (_nextStartField > 0)
            {
                if (fieldLength > 0)
                {
                    _returnVal = _recordToSplit.Substring((_nextStartField - 1), fieldLength); // _nextStartField is 1-based, so adjust
                    _nextStartField += fieldLength;
                    // A full 465-character record ends with position 466 after Filler, which trips
                    // this check; any record exactly as long as the fields read so far stops here
                    // too.
                    if (_nextStartField > _recordToSplit.Length)
                    {
                        _nextStartField = -1;
                    }
                }
                else
                {
                    _returnVal = _recordToSplit.Substring(_nextStartField - 1); // _nextStartField is 1-based, so adjust
                    _nextStartField = -1;
                }
            }
        }
        catch //whatever exception(s) that might arise from Substring() are covered by setting the _returnVal to the empty string
        {
            // Also covers a null record, since calling Substring on null throws and lands here.
            _nextStartField = -1;
            _returnVal = string.Empty;
        }

        return _returnVal;
    }

    /// <summary>
    /// Pads a short build out to smallestLength and cuts it to exactly that length; a build at or
    /// over the minimum comes back unchanged, extra characters included. With every field padded to
    /// its width, the build is exactly 465 characters.
    /// </summary>
    string GetRecord(short smallestLength)
    {
        string _returnVal = string.Empty;

        //if the recordlength is less than smallestLength (i.e. the "minimum-possible" length), pad the record and "trim" the "extra" stuff off the back
        if (_recordToBuild.Length < smallestLength)
        {
            if (smallestLength > 0)
            {
                _returnVal = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
            }
            else
            {
                _returnVal = _recordToBuild;
            }
        }
        else // the record has reached the "minimum-possible" length, so return it in its entirety
        {
            _returnVal = _recordToBuild;
        }
        return _returnVal;
    }
       
    #endregion
        
    #region Properties
        
    /// <summary>
    /// Backing flag for AutoTrimFields; it defaults to false, so a new instance pads values to
    /// field width.
    /// </summary>
    private bool _autoTrimFields;
    public bool AutoTrimFields
    {
        get { return _autoTrimFields; }
        set 
        { 
            // The flag must change before the reassignment below so the new parse uses the new
            // mode.
            _autoTrimFields = value;
            // Round-trips the record: the getter pads every field into the 465-character string,
            // and the setter slices it and runs each slice through its property setter again.
            // Turning trimming on changes a stored LastName of "Smith" plus 15 spaces to "Smith";
            // turning it off pads "Smith" back out to 20 characters.
            this.tRecBuffer = this.tRecBuffer;
        }
    }

    /// <summary>
    /// 32 fields; tClearRec and tRecBuffer loop from 0 to this value minus one.
    /// </summary>
    public int tFieldCount
    {
        get { return _fieldCount; }
    }

    /// <summary>
    /// 465, passed by the tRecBuffer getter to GetRecord as the minimum record length.
    /// </summary>
    public short tFixedRecLen
    {
        get { return _fixedRecordLength; }
    }

    /// <summary>
    /// Serialized view of the record; nothing is stored under this name, so each read rebuilds the
    /// string and each write replaces every field.
    /// </summary>
    public string tRecBuffer
    {
        get
        {
            string _returnVal = string.Empty;
            // Resets the build string shared with AddToRecord; without it the previous record
            // would be appended to.
            PrepAddToRecord();
            for (short i = 0; i <= this.tFieldCount - 1; i++)
            {
                if (this.tFieldName(i) != "VarPortion")
                {
                    // Pads here and passes -1 so AddToRecord appends without padding again; fields
                    // are appended in number order, which puts each one at its tFieldStartPosition
                    // offset.
                    this.AddToRecord((this.tGetFieldValue(i)).PadRight(this.tFieldLength(i)), -1);
                }
                else if (this.tFieldName(i) == "VarPortion")
                {
                    this.AddToRecord(this.tGetFieldValue(i), -1);
                }
            }
            // Ensures the result is at least 465 characters.
            _returnVal = this.GetRecord(tFixedRecLen);

            return _returnVal;
        }
        set
        {
            string _tmpFieldVal = string.Empty;
            // Starts slicing at the first character; fields must be read in number order because
            // GetField only moves forward.
            this.PrepGetField(value);
            for (short i = 0; i <= this.tFieldCount - 1; i++)
            {
                if (this.tFieldName(i) != "VarPortion")
                {
                    // Each slice is exactly its field width, or empty once the record runs out,
                    // and then passes through the property setter, which trims or pads it.
                    _tmpFieldVal = this.GetField(this.tFieldLength(i));
                    this.tSetFieldValue(i, _tmpFieldVal);
                }
                else if (this.tFieldName(i) == "VarPortion")
                {
                    _tmpFieldVal = this.GetField(-1);
                    this.tSetFieldValue(i, _tmpFieldVal);
                }
            }
        }
    }

    /// <summary>
    /// Field 0, 7 characters at offset 0. Input longer than 7 is cut to its first 7 characters
    /// without trimming even when AutoTrimFields is on; shorter input goes through
    /// GetAutoTrimmedField, and reading value.Length means null throws NullReferenceException. The
    /// other 31 properties follow the same pattern with their own widths.
    /// </summary>
    public string InformantID
    {
        get { return _informantID; }
        set 
        {
            // Example: "ABC12345" (8 characters) is stored as "ABC1234"; " A1 " is stored as "A1"
            // when trimming and as " A1 " plus 3 spaces when padding.
            if (value.Length > 7) 
            {
                _informantID = value.Substring(0, 7);
            }
            else
            {
                _informantID = GetAutoTrimmedField(value, 7);
            }
        }
    }

    /// <summary>
    /// Field 1, 20 characters at offset 7; a 25-character name keeps its first 20 characters as
    /// they are, leading spaces included.
    /// </summary>
    public string LastName
    {
        get { return _lastName; }
        set 
        {
            if (value.Length > 20) 
            {
                _lastName = value.Substring(0, 20);
            }
            else
            {
                _lastName = GetAutoTrimmedField(value, 20);
            }
        }
    }

    public string FirstName
    {
        get { return _firstName; }
        set 
        {
            if (value.Length > 14) 
            {
                _firstName = value.Substring(0, 14);
            }
            else
            {
                _firstName = GetAutoTrimmedField(value, 14);
            }
        }
    }

    public string MiddleName
    {
        get { return _middleName; }
        set 
        {
            if (value.Length > 14) 
            {
                _middleName = value.Substring(0, 14);
            }
            else
            {
                _middleName = GetAutoTrimmedField(value, 14);
            }
        }
    }

    public string NameQual
    {
        get { return _nameQual; }
        set 
        {
            if (value.Length > 4) 
            {
                _nameQual = value.Substring(0, 4);
            }
            else
            {
                _nameQual = GetAutoTrimmedField(value, 4);
            }
        }
    }

    public string StreetNum
    {
        get { return _streetNum; }
        set 
        {
            if (value.Length > 6) 
            {
                _streetNum = value.Substring(0, 6);
            }
            else
            {
                _streetNum = GetAutoTrimmedField(value, 6);
            }
        }
    }

    /// <summary>
    /// Field 6, 25 characters at offset 65.
    /// </summary>
    public string StreetName
    {
        get { return _streetName; }
        set 
        {
            if (value.Length > 25) 
            {
                _streetName = value.Substring(0, 25);
            }
            else
            {
                _streetName = GetAutoTrimmedField(value, 25);
            }
        }
    }

    public string StreetSuf
    {
        get { return _streetSuf; }
        set 
        {
            if (value.Length > 4) 
            {
                _streetSuf = value.Substring(0, 4);
            }
            else
            {
                _streetSuf = GetAutoTrimmedField(value, 4);
            }
        }
    }

    public string StreetApt
    {
        get { return _streetApt; }
        set 
        {
            if (value.Length > 5) 
            {
                _streetApt = value.Substring(0, 5);
            }
            else
            {
                _streetApt = GetAutoTrimmedField(value, 5);
            }
        }
    }

    public string Jur
    {
        get { return _jur; }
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
        get { return _city; }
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
        get { return _state; }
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

    /// <summary>
    /// Field 12, 10 characters at offset 129.
    /// </summary>
    public string Zip
    {
        get { return _zip; }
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

    public string HomeTel
    {
        get { return _homeTel; }
        set 
        {
            if (value.Length > 14) 
            {
                _homeTel = value.Substring(0, 14);
            }
            else
            {
                _homeTel = GetAutoTrimmedField(value, 14);
            }
        }
    }

    /// <summary>
    /// Field 14, 11 characters at offset 153.
    /// </summary>
    public string SSN
    {
        get { return _sSN; }
        set 
        {
            if (value.Length > 11) 
            {
                _sSN = value.Substring(0, 11);
            }
            else
            {
                _sSN = GetAutoTrimmedField(value, 11);
            }
        }
    }

    public string DOB
    {
        get { return _dOB; }
        set 
        {
            if (value.Length > 8) 
            {
                _dOB = value.Substring(0, 8);
            }
            else
            {
                _dOB = GetAutoTrimmedField(value, 8);
            }
        }
    }

    /// <summary>
    /// Field 16, one character at offset 172; longer input keeps only its first character, and with
    /// trimming on a single space becomes empty.
    /// </summary>
    public string Sex
    {
        get { return _sex; }
        set 
        {
            if (value.Length > 1) 
            {
                _sex = value.Substring(0, 1);
            }
            else
            {
                _sex = GetAutoTrimmedField(value, 1);
            }
        }
    }

    public string Race
    {
        get { return _race; }
        set 
        {
            if (value.Length > 1) 
            {
                _race = value.Substring(0, 1);
            }
            else
            {
                _race = GetAutoTrimmedField(value, 1);
            }
        }
    }

    public string Employer
    {
        get { return _employer; }
        set 
        {
            if (value.Length > 30) 
            {
                _employer = value.Substring(0, 30);
            }
            else
            {
                _employer = GetAutoTrimmedField(value, 30);
            }
        }
    }

    public string WorkTel
    {
        get { return _workTel; }
        set 
        {
            if (value.Length > 14) 
            {
                _workTel = value.Substring(0, 14);
            }
            else
            {
                _workTel = GetAutoTrimmedField(value, 14);
            }
        }
    }

    /// <summary>
    /// Field 20, 40 characters at offset 218, the widest field before Filler.
    /// </summary>
    public string InformantFor
    {
        get { return _informantFor; }
        set 
        {
            if (value.Length > 40) 
            {
                _informantFor = value.Substring(0, 40);
            }
            else
            {
                _informantFor = GetAutoTrimmedField(value, 40);
            }
        }
    }

    public string DetectiveID
    {
        get { return _detectiveID; }
        set 
        {
            if (value.Length > 7) 
            {
                _detectiveID = value.Substring(0, 7);
            }
            else
            {
                _detectiveID = GetAutoTrimmedField(value, 7);
            }
        }
    }

    /// <summary>
    /// Field 22, one character at offset 265.
    /// </summary>
    public string UnLockInformant
    {
        get { return _unLockInformant; }
        set 
        {
            if (value.Length > 1) 
            {
                _unLockInformant = value.Substring(0, 1);
            }
            else
            {
                _unLockInformant = GetAutoTrimmedField(value, 1);
            }
        }
    }

    /// <summary>
    /// Field 23, 8 characters at offset 266; the value is stored as given, with no date checking.
    /// </summary>
    public string ModifiedDate
    {
        get { return _modifiedDate; }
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
        get { return _modifiedTime; }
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

    public string ModifiedID
    {
        get { return _modifiedID; }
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

    public string CreatedDate
    {
        get { return _createdDate; }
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

    /// <summary>
    /// Field 27, 4 characters at offset 293.
    /// </summary>
    public string CreatedTime
    {
        get { return _createdTime; }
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
        get { return _createdID; }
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

    public string StreetPreDir
    {
        get { return _streetPreDir; }
        set 
        {
            if (value.Length > 2) 
            {
                _streetPreDir = value.Substring(0, 2);
            }
            else
            {
                _streetPreDir = GetAutoTrimmedField(value, 2);
            }
        }
    }

    /// <summary>
    /// Field 30, 2 characters at offset 306.
    /// </summary>
    public string StreetPostDir
    {
        get { return _streetPostDir; }
        set 
        {
            if (value.Length > 2) 
            {
                _streetPostDir = value.Substring(0, 2);
            }
            else
            {
                _streetPostDir = GetAutoTrimmedField(value, 2);
            }
        }
    }

    /// <summary>
    /// Field 31, the last and widest: 157 characters from offset 308, ending at offset 465, the end
    /// of the fixed record.
    /// </summary>
    public string Filler
    {
        get { return _filler; }
        set 
        {
            if (value.Length > 157) 
            {
                _filler = value.Substring(0, 157);
            }
            else
            {
                _filler = GetAutoTrimmedField(value, 157);
            }
        }
    }
        
    #endregion

    #endregion
		
} // end of Inform

} // end of namespace
