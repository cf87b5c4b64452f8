/*
 * Maps a 176-character fixed-width query record to fifteen named string fields, from lqOfficerID
 * through lqStreetSuf, and back. Reading tRecBuffer pads each field to its width and joins them in
 * index order through PrepAddToRecord, AddToRecord and GetRecord. Writing it slices the string
 * with PrepGetField and successive GetField calls, which advance one shared cursor and so must
 * follow field order. The index lookups tFieldName, tFieldLength, tGetFieldValue and
 * tSetFieldValue drive both loops, and each property setter truncates over-long input and trims or
 * pads shorter input depending on AutoTrimFields.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects;

#pragma warning disable IDE1006
[Serializable]
public class MSGEMSPLstQueryString : IDisposable, IZalveroCommonObject
{
    /// <summary>
    /// 176 equals the sum of all fifteen widths in tFieldLength:
    /// 7+20+14+14+9+8+5+5+2+30+25+2+6+25+4.
    /// </summary>
    private readonly short _fixedRecordLength = 176;
    private readonly int _fieldCount = 15;

    private bool _disposed;
    private bool _autoTrimFields;
    private string _lqOfficerID = string.Empty;
    private string _lqLastName = string.Empty;
    private string _lqFirstName = string.Empty;
    private string _lqMiddleName = string.Empty;
    private string _lqSSN = string.Empty;
    private string _lqDOB = string.Empty;
    private string _lqSex = string.Empty;
    private string _lqRace = string.Empty;
    private string _lqLicState = string.Empty;
    private string _lqLicNumber = string.Empty;
    private string _lqCity = string.Empty;
    private string _lqState = string.Empty;
    private string _lqStreetNum = string.Empty;
    private string _lqStreetName = string.Empty;
    private string _lqStreetSuf = string.Empty;

    /// <summary>
    /// Scratch state for building and splitting: _nextStartField is a 1-based position into
    /// _recordToSplit and is set to -1 when nothing more can be read.
    /// </summary>
    private string _recordToSplit;
    private short _nextStartField;
    private string _recordToBuild;

    public bool AutoTrimFields
    {
        get => _autoTrimFields;
        set
        {
            _autoTrimFields = value;
            // Round-trips the record through the getter and setter so stored values run through
            // their setters again under the new flag; for example lqSex "M" plus four spaces
            // becomes "M" when trimming is turned on.
            tRecBuffer = tRecBuffer;
        }
    }

    public int tFieldCount => _fieldCount;

    public short tFixedRecLen => _fixedRecordLength;

    public MSGEMSPLstQueryString()
    {
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Only marks the instance as disposed; there is nothing to release, and later calls return at
    /// once.
    /// </summary>
    private void Dispose(bool disposing)
    {
        if (_disposed)
            return;
        _disposed = true;
    }

    public string tRecBuffer
    {
        get
        {
            PrepAddToRecord();
            for (short fieldNumber = 0; fieldNumber <= tFieldCount - 1; ++fieldNumber)
            {
                // No field here is named VarPortion, so each of the fifteen values takes the first
                // branch and is padded to its width; since the setters keep every value within its
                // width, the joined string is exactly 176 characters.
                if (tFieldName(fieldNumber) != "VarPortion")
                    AddToRecord(tGetFieldValue(fieldNumber).PadRight(tFieldLength(fieldNumber)), -1);
                else if (tFieldName(fieldNumber) == "VarPortion")
                    AddToRecord(tGetFieldValue(fieldNumber), -1);
            }
            // The built string already has the fixed length, so GetRecord returns it unchanged.
            return GetRecord(tFixedRecLen);
        }
        set
        {
            PrepGetField(value);
            for (short fieldNumber = 0; fieldNumber <= tFieldCount - 1; ++fieldNumber)
            {
                // Each GetField call consumes the field's width from the cursor. Example: a
                // 100-character string fills fields 0 through 8 (offsets 0 to 83); lqLicNumber
                // needs offsets 84 to 113, Substring throws, and it and every later field are set
                // from empty strings.
                if (tFieldName(fieldNumber) != "VarPortion")
                    tSetFieldValue(fieldNumber, GetField(tFieldLength(fieldNumber)));
                else if (tFieldName(fieldNumber) == "VarPortion")
                    tSetFieldValue(fieldNumber, GetField(-1));
            }
        }
    }

    public string tFieldName(short fieldNumber)
    {
        return fieldNumber switch
        {
            0 => nameof(lqOfficerID),
            1 => nameof(lqLastName),
            2 => nameof(lqFirstName),
            3 => nameof(lqMiddleName),
            4 => nameof(lqSSN),
            5 => nameof(lqDOB),
            6 => nameof(lqSex),
            7 => nameof(lqRace),
            8 => nameof(lqLicState),
            9 => nameof(lqLicNumber),
            10 => nameof(lqCity),
            11 => nameof(lqState),
            12 => nameof(lqStreetNum),
            13 => nameof(lqStreetName),
            14 => nameof(lqStreetSuf),
            _ => string.Empty,
        };
    }

    public short tFieldByName(string fieldName)
    {
        return fieldName switch
        {
            nameof(lqOfficerID) => 0,
            nameof(lqLastName) => 1,
            nameof(lqFirstName) => 2,
            nameof(lqMiddleName) => 3,
            nameof(lqSSN) => 4,
            nameof(lqDOB) => 5,
            nameof(lqSex) => 6,
            nameof(lqRace) => 7,
            nameof(lqLicState) => 8,
            nameof(lqLicNumber) => 9,
            nameof(lqCity) => 10,
            nameof(lqState) => 11,
            nameof(lqStreetNum) => 12,
            nameof(lqStreetName) => 13,
            nameof(lqStreetSuf) => 14,
            _ => -1,
        };
    }

    /// <summary>
    /// Each offset is the previous offset plus the previous width, for example lqLicNumber at 84 =
    /// 82 + 2; the tRecBuffer loops do not consult this table.
    /// </summary>
    public short tFieldStartPosition(short fieldNumber)
    {
        return fieldNumber switch
        {
            0 => 0,
            1 => 7,
            2 => 27,
            3 => 41,
            4 => 55,
            5 => 64,
            6 => 72,
            7 => 77,
            8 => 82,
            9 => 84,
            10 => 114,
            11 => 139,
            12 => 141,
            13 => 147,
            14 => 172,
            _ => 0,
        };
    }

    /// <summary>
    /// The same widths are repeated as literals in the property setters; changing one without the
    /// other would let a value outgrow its slot and shift every later field in the built record.
    /// </summary>
    public short tFieldLength(short fieldNumber)
    {
        return fieldNumber switch
        {
            0 => 7,
            1 => 20,
            2 => 14,
            3 => 14,
            4 => 9,
            5 => 8,
            6 => 5,
            7 => 5,
            8 => 2,
            9 => 30,
            10 => 25,
            11 => 2,
            12 => 6,
            13 => 25,
            14 => 4,
            _ => 0,
        };
    }

    public string tGetFieldValue(short fieldNumber)
    {
        return fieldNumber switch
        {
            0 => lqOfficerID,
            1 => lqLastName,
            2 => lqFirstName,
            3 => lqMiddleName,
            4 => lqSSN,
            5 => lqDOB,
            6 => lqSex,
            7 => lqRace,
            8 => lqLicState,
            9 => lqLicNumber,
            10 => lqCity,
            11 => lqState,
            12 => lqStreetNum,
            13 => lqStreetName,
            14 => lqStreetSuf,
            _ => string.Empty,
        };
    }

    public void tSetFieldValue(short fieldNumber, string fieldValue)
    {
        // Indices outside 0 to 14 match no case and are ignored.
        switch (fieldNumber)
        {
            case 0:
                lqOfficerID = fieldValue;
                break;
            case 1:
                lqLastName = fieldValue;
                break;
            case 2:
                lqFirstName = fieldValue;
                break;
            case 3:
                lqMiddleName = fieldValue;
                break;
            case 4:
                lqSSN = fieldValue;
                break;
            case 5:
                lqDOB = fieldValue;
                break;
            case 6:
                lqSex = fieldValue;
                break;
            case 7:
                lqRace = fieldValue;
                break;
            case 8:
                lqLicState = fieldValue;
                break;
            case 9:
                lqLicNumber = fieldValue;
                break;
            case 10:
                lqCity = fieldValue;
                break;
            case 11:
                lqState = fieldValue;
                break;
            case 12:
                lqStreetNum = fieldValue;
                break;
            case 13:
                lqStreetName = fieldValue;
                break;
            case 14:
                lqStreetSuf = fieldValue;
                break;
        }
    }

    public string lqOfficerID
    {
        get => _lqOfficerID;
        set
        {
            // Input over 7 characters is cut without trimming, so leading spaces survive; shorter
            // input goes to GetAutoTrimmedField. Each setter below follows this pattern with its
            // own width, and a null value throws on Length.
            if (value.Length > 7)
                _lqOfficerID = value.Substring(0, 7);
            else
                _lqOfficerID = GetAutoTrimmedField(value, 7);
        }
    }

    public string lqLastName
    {
        get => _lqLastName;
        set
        {
            if (value.Length > 20)
                _lqLastName = value.Substring(0, 20);
            else
                _lqLastName = GetAutoTrimmedField(value, 20);
        }
    }

    public string lqFirstName
    {
        get => _lqFirstName;
        set
        {
            if (value.Length > 14)
                _lqFirstName = value.Substring(0, 14);
            else
                _lqFirstName = GetAutoTrimmedField(value, 14);
        }
    }

    public string lqMiddleName
    {
        get => _lqMiddleName;
        set
        {
            if (value.Length > 14)
                _lqMiddleName = value.Substring(0, 14);
            else
                _lqMiddleName = GetAutoTrimmedField(value, 14);
        }
    }

    public string lqSSN
    {
        get => _lqSSN;
        set
        {
            if (value.Length > 9)
                _lqSSN = value.Substring(0, 9);
            else
                _lqSSN = GetAutoTrimmedField(value, 9);
        }
    }

    public string lqDOB
    {
        get => _lqDOB;
        set
        {
            if (value.Length > 8)
                _lqDOB = value.Substring(0, 8);
            else
                _lqDOB = GetAutoTrimmedField(value, 8);
        }
    }

    public string lqSex
    {
        get => _lqSex;
        set
        {
            if (value.Length > 5)
                _lqSex = value.Substring(0, 5);
            else
                _lqSex = GetAutoTrimmedField(value, 5);
        }
    }

    public string lqRace
    {
        get => _lqRace;
        set
        {
            if (value.Length > 5)
                _lqRace = value.Substring(0, 5);
            else
                _lqRace = GetAutoTrimmedField(value, 5);
        }
    }

    public string lqLicState
    {
        get => _lqLicState;
        set
        {
            if (value.Length > 2)
                _lqLicState = value.Substring(0, 2);
            else
                _lqLicState = GetAutoTrimmedField(value, 2);
        }
    }

    public string lqLicNumber
    {
        get => _lqLicNumber;
        set
        {
            if (value.Length > 30)
                _lqLicNumber = value.Substring(0, 30);
            else
                _lqLicNumber = GetAutoTrimmedField(value, 30);
        }
    }

    public string lqCity
    {
        get => _lqCity;
        set
        {
            if (value.Length > 25)
                _lqCity = value.Substring(0, 25);
            else
                _lqCity = GetAutoTrimmedField(value, 25);
        }
    }

    public string lqState
    {
        get => _lqState;
        set
        {
            if (value.Length > 2)
                _lqState = value.Substring(0, 2);
            else
                _lqState = GetAutoTrimmedField(value, 2);
        }
    }

    public string lqStreetNum
    {
        get => _lqStreetNum;
        set
        {
            if (value.Length > 6)
                _lqStreetNum = value.Substring(0, 6);
            else
                _lqStreetNum = GetAutoTrimmedField(value, 6);
        }
    }

    public string lqStreetName
    {
        get => _lqStreetName;
        set
        {
            if (value.Length > 25)
                _lqStreetName = value.Substring(0, 25);
            else
                _lqStreetName = GetAutoTrimmedField(value, 25);
        }
    }

    public string lqStreetSuf
    {
        get => _lqStreetSuf;
        set
        {
            if (value.Length > 4)
                _lqStreetSuf = value.Substring(0, 4);
            else
                _lqStreetSuf = GetAutoTrimmedField(value, 4);
        }
    }

    public void tClearRec()
    {
        // Sets each field from an empty string, which leaves it empty with trimming on or all
        // spaces of its width with trimming off.
        for (short fieldNumber = 0; fieldNumber <= tFieldCount - 1; ++fieldNumber)
            tSetFieldValue(fieldNumber, string.Empty);
    }

    public void tClone(object? sourceRecObj)
    {
        try
        {
            if (sourceRecObj != null)
            {
                // Compares simple type names only, then reads the source's tRecBuffer through
                // reflection and parses it; a null or differently named source, or any exception
                // such as a same-named type from another namespace, ends with an empty buffer
                // being parsed.
                if (sourceRecObj.GetType().Name == GetType().Name)
                    tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                else
                    tRecBuffer = string.Empty;
            }
            else
            {
                tRecBuffer = string.Empty;
            }
        }
        catch
        {
            // Parsing an empty buffer fails on the first read, so all fifteen fields are set from
            // empty strings.
            tRecBuffer = string.Empty;
        }
    }

    /// <summary>
    /// Only values no longer than the width reach here; trimming removes leading and trailing
    /// whitespace, otherwise the value is right-padded, so "Ave" becomes "Ave" plus one space for
    /// width 4.
    /// </summary>
    private string GetAutoTrimmedField(string fieldValue, short fieldLength)
    {
        if (_autoTrimFields)
            return fieldValue.Trim();
        return fieldValue.PadRight(fieldLength);
    }

    private void PrepAddToRecord()
    {
        _recordToBuild = string.Empty;
    }

    /// <summary>
    /// A positive fieldLength pads the piece first; tRecBuffer always passes -1 because it pads
    /// values itself.
    /// </summary>
    private void AddToRecord(string field, short fieldLength)
    {
        if (fieldLength > 0)
            _recordToBuild = _recordToBuild + field.PadRight(fieldLength);
        else
            _recordToBuild += field;
    }

    /// <summary>
    /// Must be called before the first GetField, because it resets the cursor to position 1.
    /// </summary>
    private void PrepGetField(string entireRecord)
    {
        _recordToSplit = entireRecord;
        _nextStartField = 1;
    }

    private string GetField(short fieldLength)
    {
        var returnString = string.Empty;
        try
        {
            if (_nextStartField <= 0)
                return returnString;
            if (fieldLength > 0)
            {
                // The cursor is 1-based, hence the -1; a record shorter than the requested slice
                // makes Substring throw and lands in the catch.
                returnString = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                _nextStartField += fieldLength;
                // Example: after lqStreetSuf on a 176-character record the cursor is 177, past the
                // end, so it becomes -1.
                if (_nextStartField > _recordToSplit.Length)
                    _nextStartField = -1;
            }
            else
            {
                // A non-positive width reads the rest of the record; no field in this class asks
                // for that.
                returnString = _recordToSplit.Substring(_nextStartField - 1);
                _nextStartField = -1;
            }
        }
        catch
        {
            _nextStartField = -1;
            return string.Empty;
        }
        return returnString;
    }

    /// <summary>
    /// Pads a shorter build to smallestLength; a build of that length or longer is returned as it
    /// is.
    /// </summary>
    private string GetRecord(short smallestLength)
    {
        var record = string.Empty;
        if (_recordToBuild.Length < smallestLength)
        {
            if (smallestLength > 0)
                record = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
            else
                record = _recordToBuild;
        }
        else
            record = _recordToBuild;
        return record;
    }
}
#pragma warning restore IDE1006
