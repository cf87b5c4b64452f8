/*
 * Converts a record between string properties and one flat line: seven fixed-width fields in
 * columns 0–51, then a variable-length tail. The tRecBuffer getter asks tFieldName, tGetFieldValue
 * and tFieldLength for each index and joins the values. Its setter splits a line back with a
 * 1-based cursor held in _recordToSplit and _nextStartField between PrepGetField and GetField. All
 * writes, parsed ones included, go through property setters that cap each value at its width and
 * then trim or pad it according to AutoTrimFields.
 */
using System;
using QuaveVik.Zalvero.Common;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
[Serializable]
public class MSGEMSCaseOverrideString : IDisposable, IZalveroCommonObject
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
            // Re-renders and re-parses the record so stored values adopt the new flag. With
            // trimming on, an ecoCaseType stored as "A " comes back as "A"; with it off, "A"
            // becomes "A " again. The flag must be assigned before this line.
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

            // Each fixed field is padded to its width so the later fields land at their
            // tFieldStartPosition; the field named VarPortion is appended as is. An ecoID of "X1"
            // with everything else empty gives "X1" followed by 50 spaces.
            PrepAddToRecord();

            for (short i = 0; i <= tFieldCount - 1; i++)
            {
                if (tFieldName(i) != "VarPortion")
                    AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)));
                else if (tFieldName(i) == "VarPortion")
                    AddToRecord(tGetFieldValue(i));
            }

            // A build shorter than 52 is padded to 52. Whenever each fixed field is within its
            // width, the build already reaches 52 and is returned whole with its tail.
            return GetRecord(tFixedRecLen);
        }

        set
        {
            // Fields are cut in index order. A 40-character line fills ecoID, ecoCaseNumber,
            // ecoCaseType and ecoViewMode; ecoOrigCaseNum then runs past the end, so it and every
            // later field, VarPortion included, come back empty. A 60-character line gives its
            // last 8 characters to VarPortion.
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

    /// <summary>
    /// 7 + 20 + 2 + 1 + 20 + 1 + 1 = 52 fixed columns, which is also where VarPortion starts.
    /// </summary>
    private short _fixedRecordLength = 52;
    private int _fieldCount = 8;
    private string _ecoID = string.Empty;
    private string _ecoCaseNumber = string.Empty;
    private string _ecoCaseType = string.Empty;
    private string _ecoViewMode = string.Empty;
    private string _ecoOrigCaseNum = string.Empty;
    private string _ecoKeepEditFlag = string.Empty;
    private string _ecoOverrideType = string.Empty;
    private string _varPortion = string.Empty;

    public string ecoID
    {
        get { return _ecoID; }
        set
        {
            // A value longer than 7 is cut to 7 and never trimmed, even under AutoTrimFields;
            // otherwise it is trimmed or padded to 7. A null value throws on Length. The other
            // capped fields repeat this rule with their own widths.
            if (value.Length > 7)
                _ecoID = value.Substring(0, 7);
            else
                _ecoID = GetAutoTrimmedField(value, 7);
        }
    }

    public string ecoCaseNumber
    {
        get { return _ecoCaseNumber; }
        set
        {
            if (value.Length > 20)
                _ecoCaseNumber = value.Substring(0, 20);
            else
                _ecoCaseNumber = GetAutoTrimmedField(value, 20);
        }
    }

    public string ecoCaseType
    {
        get { return _ecoCaseType; }
        set
        {
            if (value.Length > 2)
                _ecoCaseType = value.Substring(0, 2);
            else
                _ecoCaseType = GetAutoTrimmedField(value, 2);
        }
    }


    public string ecoViewMode
    {
        get { return _ecoViewMode; }
        set
        {
            if (value.Length > 1)
                _ecoViewMode = value.Substring(0, 1);
            else
                _ecoViewMode = GetAutoTrimmedField(value, 1);
        }
    }


    public string ecoOrigCaseNum
    {
        get { return _ecoOrigCaseNum; }
        set
        {
            if (value.Length > 20)
                _ecoOrigCaseNum = value.Substring(0, 20);
            else
                _ecoOrigCaseNum = GetAutoTrimmedField(value, 20);
        }
    }


    public string ecoKeepEditFlag
    {
        get { return _ecoKeepEditFlag; }
        set
        {
            if (value.Length > 1)
                _ecoKeepEditFlag = value.Substring(0, 1);
            else
                _ecoKeepEditFlag = GetAutoTrimmedField(value, 1);
        }
    }


    public string ecoOverrideType
    {
        get { return _ecoOverrideType; }
        set
        {
            if (value.Length > 1)
                _ecoOverrideType = value.Substring(0, 1);
            else
                _ecoOverrideType = GetAutoTrimmedField(value, 1);
        }
    }

    public string VarPortion
    {
        get { return _varPortion; }
        // No cap, padding or trim: the tail is kept exactly as given.
        set { _varPortion = value; }
    }



    public MSGEMSCaseOverrideString()
    {
    }

    /// <summary>
    /// Only sets _disposed; nothing is freed, and later calls change nothing.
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
    /// The "VarPortion" name returned here is what tRecBuffer checks to leave that field unpadded
    /// and to read it as the rest of the line.
    /// </summary>
    public string tFieldName(short fieldNumber)
    {
        switch (fieldNumber)
        {
            case 0:
                return "ecoID";
            case 1:
                return "ecoCaseNumber";
            case 2:
                return "ecoCaseType";
            case 3:
                return "ecoViewMode";
            case 4:
                return "ecoOrigCaseNum";
            case 5:
                return "ecoKeepEditFlag";
            case 6:
                return "ecoOverrideType";
            case 7:
                return "VarPortion";
            default:
                return string.Empty;
        }
    }


    public short tFieldByName(string fieldName)
    {
        switch (fieldName)
        {
            case "ecoID":
                return 0;
            case "ecoCaseNumber":
                return 1;
            case "ecoCaseType":
                return 2;
            case "ecoViewMode":
                return 3;
            case "ecoOrigCaseNum":
                return 4;
            case "ecoKeepEditFlag":
                return 5;
            case "ecoOverrideType":
                return 6;
            case "VarPortion":
                return 7;
            default:
                return -1;
        }
    }


    /// <summary>
    /// Zero-based columns, each the sum of the widths before it; for example, ecoCaseType starts at
    /// 7 + 20 = 27. An unknown index gives 0, the same as ecoID.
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
                return 27;
            case 3:
                return 29;
            case 4:
                return 30;
            case 5:
                return 50;
            case 6:
                return 51;
            case 7:
                return 52;
            default:
                return 0;
        }
    }


    public short tFieldLength(short fieldNumber)
    {
        switch (fieldNumber)
        {
            case 0:
                return 7;
            case 1:
                return 20;
            case 2:
                return 2;
            case 3:
                return 1;
            case 4:
                return 20;
            case 5:
                return 1;
            case 6:
                return 1;
            case 7:
                return 16332;
            default:
                return 0;
        }
    }


    public string tGetFieldValue(short fieldNumber)
    {
        switch (fieldNumber)
        {
            case 0:
                return ecoID;
            case 1:
                return ecoCaseNumber;
            case 2:
                return ecoCaseType;
            case 3:
                return ecoViewMode;
            case 4:
                return ecoOrigCaseNum;
            case 5:
                return ecoKeepEditFlag;
            case 6:
                return ecoOverrideType;
            case 7:
                return VarPortion;
            default:
                return string.Empty;
        }
    }


    /// <summary>
    /// Routes through the property setters, so caps and trimming apply; an index outside 0–7 is
    /// ignored.
    /// </summary>
    public void tSetFieldValue(short fieldNumber, string fieldValue)
    {
        switch (fieldNumber)
        {
            case 0:
                ecoID = fieldValue;
                break;
            case 1:
                ecoCaseNumber = fieldValue;
                break;
            case 2:
                ecoCaseType = fieldValue;
                break;
            case 3:
                ecoViewMode = fieldValue;
                break;
            case 4:
                ecoOrigCaseNum = fieldValue;
                break;
            case 5:
                ecoKeepEditFlag = fieldValue;
                break;
            case 6:
                ecoOverrideType = fieldValue;
                break;
            case 7:
                VarPortion = fieldValue;
                break;
        }
    }


    /// <summary>
    /// Sets each field empty through its setter, which leaves full-width blanks unless
    /// AutoTrimFields is on; index 8 matches no field.
    /// </summary>
    public void tClearRec()
    {
        for (short i = 0; i <= tFieldCount; i++)
            tSetFieldValue(i, string.Empty);
    }


    /// <summary>
    /// Copies the source by reading its rendered tRecBuffer and parsing it here, so this object's
    /// own AutoTrimFields decides the stored form. Only simple type names are compared. A null or
    /// differently named source, or an exception such as GetValue rejecting another class with the
    /// same name, parses an empty line instead, which empties every field.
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
    /// Called only for values within the width: they are trimmed when AutoTrimFields is on and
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


    /// <summary>
    /// Without a positive length, the text is appended unchanged; this is how the getter calls it.
    /// </summary>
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
    /// Takes fieldLength characters at the cursor, or everything left when no length is given. If
    /// the field runs past the end, Substring throws, the field comes back empty and the cursor
    /// becomes -1. A cursor of -1 makes every later call return empty.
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
