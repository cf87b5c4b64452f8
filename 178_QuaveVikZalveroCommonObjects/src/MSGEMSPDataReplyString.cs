/*
 * Maps a reply record between one flat string and three named fields: a 7-character edrID, a
 * 20-character edrPatientNum and a VarPortion that runs to the end of the string. Reading
 * tRecBuffer joins the fields through PrepAddToRecord, AddToRecord and GetRecord. Writing it
 * splits the string through PrepGetField and repeated GetField calls, which share one 1-based
 * cursor and so must run in field order. The numbered lookups tFieldName, tFieldLength,
 * tGetFieldValue and tSetFieldValue let both loops address fields by index, and the fixed-width
 * setters truncate or pad according to AutoTrimFields.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects;

#pragma warning disable IDE1006
[Serializable]
public class MSGEMSPDataReplyString : IDisposable, IZalveroCommonObject
{
    /// <summary>
    /// 27 is the two fixed widths added together (7 + 20), and it is the shortest string the
    /// tRecBuffer getter returns.
    /// </summary>
    private readonly short _fixedRecordLength = 27;
    private readonly int _fieldCount = 3;

    private bool _disposed;
    private bool _autoTrimFields;
    private string _edrID = string.Empty;
    private string _edrPatientNum = string.Empty;
    private string _varPortion = string.Empty;

    /// <summary>
    /// State shared across calls: _recordToSplit and the 1-based cursor _nextStartField serve
    /// GetField, and _recordToBuild collects output for GetRecord; the cursor holds -1 once nothing
    /// more can be read.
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
            // Builds the record from the current values and parses it back, so each fixed field
            // passes through its setter again and is trimmed or padded under the new setting.
            tRecBuffer = tRecBuffer;
        }
    }

    public int tFieldCount => _fieldCount;

    public short tFixedRecLen => _fixedRecordLength;

    public MSGEMSPDataReplyString()
    {
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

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
            // Fixed fields are padded to their declared width, so VarPortion always starts at
            // offset 27; VarPortion itself is appended unpadded.
            PrepAddToRecord();
            for (short fieldNumber = 0; fieldNumber <= tFieldCount - 1; ++fieldNumber)
            {
                if (tFieldName(fieldNumber) != nameof(VarPortion))
                    AddToRecord(tGetFieldValue(fieldNumber).PadRight(tFieldLength(fieldNumber)), -1);
                else if (tFieldName(fieldNumber) == nameof(VarPortion))
                    AddToRecord(tGetFieldValue(fieldNumber), -1);
            }
            return GetRecord(tFixedRecLen);
        }
        set
        {
            // Example: "AB12345" plus a 20-character number plus "XYZ" yields edrID "AB12345",
            // that number, and VarPortion "XYZ"; a 20-character input fills edrID, then the
            // 20-character read fails and both later fields are set from empty strings.
            PrepGetField(value);
            for (short fieldNumber = 0; fieldNumber <= tFieldCount - 1; ++fieldNumber)
            {
                if (tFieldName(fieldNumber) != nameof(VarPortion))
                    tSetFieldValue(fieldNumber, GetField(tFieldLength(fieldNumber)));
                else if (tFieldName(fieldNumber) == nameof(VarPortion))
                    tSetFieldValue(fieldNumber, GetField(-1));
            }
        }
    }

    public string tFieldName(short fieldNumber)
    {
        return fieldNumber switch
        {
            0 => nameof(edrID),
            1 => nameof(edrPatientNum),
            2 => nameof(VarPortion),
            _ => string.Empty,
        };
    }

    public short tFieldByName(string fieldName)
    {
        return fieldName switch
        {
            nameof(edrID) => 0,
            nameof(edrPatientNum) => 1,
            nameof(VarPortion) => 2,
            _ => -1,
        };
    }

    /// <summary>
    /// Offsets are the running sums of earlier widths; tRecBuffer does not read them and relies on
    /// processing the fields in order instead.
    /// </summary>
    public short tFieldStartPosition(short fieldNumber)
    {
        return fieldNumber switch
        {
            0 => 0,
            1 => 7,
            2 => 27,
            _ => 0,
        };
    }

    public short tFieldLength(short fieldNumber)
    {
        return fieldNumber switch
        {
            0 => 7,
            1 => 20,
            2 => 16357,
            _ => 0,
        };
    }

    public string tGetFieldValue(short fieldNumber)
    {
        return fieldNumber switch
        {
            0 => edrID,
            1 => edrPatientNum,
            2 => VarPortion,
            _ => string.Empty,
        };
    }

    public void tSetFieldValue(short fieldNumber, string fieldValue)
    {
        switch (fieldNumber)
        {
            case 0:
                edrID = fieldValue;
                break;
            case 1:
                edrPatientNum = fieldValue;
                break;
            case 2:
                VarPortion = fieldValue;
                break;
        }
    }

    public string edrID
    {
        get => _edrID;
        set
        {
            // Longer input is cut to 7 characters without trimming; shorter input is trimmed or
            // right-padded to 7 by GetAutoTrimmedField.
            if (value.Length > 7)
                _edrID = value.Substring(0, 7);
            else
                _edrID = GetAutoTrimmedField(value, 7);
        }
    }

    public string edrPatientNum
    {
        get => _edrPatientNum;
        set
        {
            if (value.Length > 20)
                _edrPatientNum = value.Substring(0, 20);
            else
                _edrPatientNum = GetAutoTrimmedField(value, 20);
        }
    }

    public string VarPortion
    {
        get => _varPortion;
        // Stored as given, with no truncation or padding, whatever AutoTrimFields holds.
        set => _varPortion = value;
    }

    public void tClearRec()
    {
        for (short fieldNumber = 0; fieldNumber <= tFieldCount; ++fieldNumber)
            tSetFieldValue(fieldNumber, string.Empty);
    }

    public void tClone(object? sourceRecObj)
    {
        try
        {
            if (sourceRecObj != null)
            {
                // Types are matched by simple name only; the source's tRecBuffer is read through
                // reflection and parsed into this instance, and any exception ends with the record
                // parsed from an empty buffer.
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
            tRecBuffer = string.Empty;
        }
    }

    /// <summary>
    /// Only values no longer than the width reach here; for edrID, "AB" stays "AB" with trimming on
    /// and becomes "AB" plus five spaces with it off.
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

    private void AddToRecord(string field, short fieldLength)
    {
        if (fieldLength > 0)
            _recordToBuild = _recordToBuild + field.PadRight(fieldLength);
        else
            _recordToBuild += field;
    }

    private void PrepGetField(string entireRecord)
    {
        _recordToSplit = entireRecord;
        _nextStartField = 1;
    }

    /// <summary>
    /// Reads fieldLength characters at the cursor, or the rest of the string when fieldLength is
    /// not positive; once the cursor passes the end, or Substring throws on a short record, it
    /// becomes -1 and each later call returns an empty string.
    /// </summary>
    private string GetField(short fieldLength)
    {
        var returnString = string.Empty;
        try
        {
            if (_nextStartField <= 0)
                return returnString;
            if (fieldLength > 0)
            {
                returnString = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                _nextStartField += fieldLength;
                if (_nextStartField > _recordToSplit.Length)
                    _nextStartField = -1;
            }
            else
            {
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
    /// Pads a shorter record to smallestLength; a record at or above that length, such as one with
    /// a non-empty VarPortion, is returned unchanged.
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
