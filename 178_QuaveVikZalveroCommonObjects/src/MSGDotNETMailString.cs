/*
 * Converts a message between separate string properties and one flat line: four fixed-width fields
 * in columns 0–47, then a variable-length tail. The tRecBuffer getter walks the fields by index
 * through tFieldName, tGetFieldValue and tFieldLength and joins them. Its setter slices a line
 * back into the properties, using a cursor kept in _recordToSplit and _nextStartField. Every
 * assignment, direct or parsed, passes through a property setter that cuts the value to its width
 * and then pads or trims it according to AutoTrimFields, so changing that flag re-parses the
 * record.
 */
using System;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
[Serializable]
public class MSGDotNETMailString : IDisposable, IZalveroCommonObject
{
    private bool _disposed;
    private bool _autoTrimFields;
    private string _recordToSplit;
    private short _nextStartField;
    private string _recordToBuild;

    public bool AutoTrimFields
    {
        get { return _autoTrimFields; }
        set
        {
            _autoTrimFields = value;
            // Renders the record and parses it straight back, so every stored field is re-stored
            // under the new flag. With trimming switched on, a MessageType stored as "AB    "
            // becomes "AB"; with it switched off, "AB" becomes "AB    " again. The flag must be
            // assigned before this line.
            tRecBuffer = tRecBuffer;
        }
    }

    public int tFieldCount
    {
        get { return _fieldCount; }
    }

    public short tFixedRecLen
    {
        get { return _fixedRecordLength; }
    }


    public string tRecBuffer
    {
        get
        {
            string tRecBuffer = string.Empty;

            // Fixed fields are padded to their width so each one starts at its
            // tFieldStartPosition; only the field named VarPortion goes in unpadded. With
            // MessageVersion "1.0" and the rest empty, the line is "1.0" followed by 45 spaces.
            PrepAddToRecord();

            for (short i = 0; i <= tFieldCount - 1; i++)
            {
                if (tFieldName(i) != "VarPortion")
                    AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)));
                else if (tFieldName(i) == "VarPortion")
                    AddToRecord(tGetFieldValue(i));
            }

            // Only a build shorter than 48 gets padded. When every fixed field is within its
            // width, as the setters enforce, the build already reaches 48 and is returned whole,
            // tail included.
            return GetRecord(tFixedRecLen);
        }

        set
        {
            // Fields are read in index order from a cursor that starts at 1. A 50-character line
            // gives columns 0–4, 5–10, 11 and 12–47 to the fixed fields and its last 2 characters
            // to VarPortion; a line of exactly 48 leaves VarPortion empty.
            PrepGetField(value);

            for (short i = 0; i <= tFieldCount - 1; i++)
            {
                if (tFieldName(i) != "VarPortion")
                    tSetFieldValue(i, GetField(tFieldLength(i)));
                else if (tFieldName(i) == "VarPortion")
                    tSetFieldValue(i, GetField());
            }
        }

    }

    private short _fixedRecordLength = 48;
    private int _fieldCount = 5;
    private string _messageVersion = string.Empty;
    private string _messageType = string.Empty;
    private string _localOnlyYN = string.Empty;
    private string _messageGUID = string.Empty;
    private string _varPortion = string.Empty;

    public string MessageVersion
    {
        get { return _messageVersion; }
        set
        {
            // A value longer than 5 is cut to 5 and not trimmed, even under AutoTrimFields; a
            // shorter value is trimmed or padded to 5, and null throws on Length. The other capped
            // fields follow the same rule with their own widths.
            if (value.Length > 5)
                _messageVersion = value.Substring(0, 5);
            else
                _messageVersion = GetAutoTrimmedField(value, 5);
        }
    }

    public string MessageType
    {
        get { return _messageType; }
        set
        {
            if (value.Length > 6)
                _messageType = value.Substring(0, 6);
            else
                _messageType = GetAutoTrimmedField(value, 6);
        }
    }


    public string LocalOnlyYN
    {
        get { return _localOnlyYN; }
        set
        {
            if (value.Length > 1)
                _localOnlyYN = value.Substring(0, 1);
            else
                _localOnlyYN = GetAutoTrimmedField(value, 1);
        }
    }

    public string MessageGUID
    {
        get { return _messageGUID; }
        set
        {
            if (value.Length > 36)
                _messageGUID = value.Substring(0, 36);
            else
                _messageGUID = GetAutoTrimmedField(value, 36);
        }
    }

    public string VarPortion
    {
        get { return _varPortion; }
        set { _varPortion = value; }
    }



    public MSGDotNETMailString()
    {
    }

    /// <summary>
    /// Only sets _disposed; nothing is released, and later calls do nothing more.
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
    /// <summary>
    /// tRecBuffer compares these names with "VarPortion" to choose the unpadded field, so renaming
    /// a case changes how lines are built and parsed.
    /// </summary>
    public string tFieldName(short fieldNumber)
    {
        switch (fieldNumber)
        {
            case 0:
                return "MessageVersion";
            case 1:
                return "MessageType";
            case 2:
                return "LocalOnlyYN";
            case 3:
                return "MessageGUID";
            case 4:
                return "VarPortion";
            default:
                return string.Empty;
        }
    }


    public short tFieldByName(string fieldName)
    {
        switch (fieldName)
        {
            case "MessageVersion":
                return 0;
            case "MessageType":
                return 1;
            case "LocalOnlyYN":
                return 2;
            case "MessageGUID":
                return 3;
            case "VarPortion":
                return 4;
            default:
                return -1;
        }
    }


    public short tFieldStartPosition(short fieldNumber)
    {
        switch (fieldNumber)
        {
            case 0:
                return 0;
            case 1:
                return 5;
            case 2:
                return 11;
            case 3:
                return 12;
            case 4:
                return 48;
            default:
                return 0;
        }
    }


    public short tFieldLength(short fieldNumber)
    {
        switch (fieldNumber)
        {
            case 0:
                return 5;
            case 1:
                return 6;
            case 2:
                return 1;
            case 3:
                return 36;
            case 4:
                return 16336;
            default:
                return 0;
        }
    }


    public string tGetFieldValue(short fieldNumber)
    {
        switch (fieldNumber)
        {
            case 0:
                return MessageVersion;
            case 1:
                return MessageType;
            case 2:
                return LocalOnlyYN;
            case 3:
                return MessageGUID;
            case 4:
                return VarPortion;
            default:
                return string.Empty;
        }
    }


    /// <summary>
    /// Goes through the property setters, so widths and trimming apply; an index outside 0–4 is
    /// ignored.
    /// </summary>
    public void tSetFieldValue(short fieldNumber, string fieldValue)
    {
        switch (fieldNumber)
        {
            case 0:
                MessageVersion = fieldValue;
                break;
            case 1:
                MessageType = fieldValue;
                break;
            case 2:
                LocalOnlyYN = fieldValue;
                break;
            case 3:
                MessageGUID = fieldValue;
                break;
            case 4:
                VarPortion = fieldValue;
                break;
        }
    }


    /// <summary>
    /// Empties each field through its setter, which leaves full-width blanks unless AutoTrimFields
    /// is on; the pass at index 5 matches no field.
    /// </summary>
    public void tClearRec()
    {
        for (short i = 0; i <= tFieldCount; i++)
            tSetFieldValue(i, string.Empty);
    }


    /// <summary>
    /// Copies by reading the source's rendered tRecBuffer and parsing it here, so the stored values
    /// follow this object's own AutoTrimFields. Only simple type names are compared. A null source,
    /// a different name, or any exception (such as GetValue rejecting another class with the same
    /// name) parses an empty line instead, which empties every field.
    /// </summary>
    public void tClone(object sourceRecObj)
    {
        try
        {
            if (sourceRecObj != null)
            {
                if (sourceRecObj.GetType().Name == this.GetType().Name)
                    tRecBuffer = (string)(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
                else
                    tRecBuffer = string.Empty;
            }
            else
                tRecBuffer = string.Empty;
        }
        catch
        {
            tRecBuffer = string.Empty;
        }
    }


    /// <summary>
    /// Only reached for values within the width: they are trimmed under AutoTrimFields and
    /// otherwise padded to full width.
    /// </summary>
    private string GetAutoTrimmedField(string fieldValue, short fieldLength)
    {
        if (_autoTrimFields == true)
            return fieldValue.Trim();
        else
            return fieldValue.PadRight(fieldLength);
    }


    private void PrepAddToRecord()
    {
        _recordToBuild = string.Empty;
    }


    private void AddToRecord(string field, short fieldLength = -1)
    {
        if (fieldLength > 0)
            _recordToBuild += field.PadRight(fieldLength);
        else
            _recordToBuild += field;
    }


    private void PrepGetField(string entireRecord)
    {
        _recordToSplit = entireRecord;
        _nextStartField = 1;
    }


    /// <summary>
    /// Takes fieldLength characters at the cursor, or the rest of the line when no length is given.
    /// If a field runs past the end, Substring throws; that field comes back empty and the cursor
    /// is set to -1, so every later field comes back empty too.
    /// </summary>
    private string GetField(short fieldLength = -1)
    {
        string fieldValue = string.Empty;

        try
        {
            if (_nextStartField > 0)
            {
                if (fieldLength > 0)
                {
                    fieldValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                    _nextStartField += fieldLength;
                    if (_nextStartField > _recordToSplit.Length)
                        _nextStartField = -1;
                }
                else
                {
                    fieldValue = _recordToSplit.Substring(_nextStartField - 1);
                    _nextStartField = -1;
                }
            }
        }
        catch
        {
            _nextStartField = -1;
            return string.Empty;
        }

        return fieldValue;
    }


    private string GetRecord(short smallestLength = 0)
    {
        string newField = string.Empty;

        if (_recordToBuild.Length < smallestLength)
        {
            if (smallestLength > 0)
                newField = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
            else
                newField = _recordToBuild;
        }
        else
            newField = _recordToBuild;

        return newField;
    }

}
}
