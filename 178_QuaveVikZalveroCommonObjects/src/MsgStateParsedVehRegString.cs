/*
 * Converts between fixed-width text records and per-field string values for two layouts: a
 * 149-character vehicle registration record of 15 fields and a 52-character print request record
 * of 6 fields. Each class keeps one private string per field, and every field setter cuts the
 * value to the field's width and then either space-pads or trims it, depending on AutoTrimFields.
 * Reading tRecBuffer walks the field indexes in order, pads each value to its width and joins
 * them. Assigning tRecBuffer walks the same indexes and slices the incoming string with a 1-based
 * cursor. The index lookups for name, width, start, get and set form the table that both
 * directions depend on, so they must stay in step with each other and with the fixed record
 * length.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects {
[Serializable]
public class MsgStateParsedVehRegString : System.IDisposable, IZalveroCommonObject
{
    private bool _disposed = false;
    /// <summary>
    /// When false, stored values are space-padded to their full width. When true, values that fit
    /// are stored trimmed and are padded back only when the record is built.
    /// </summary>
    private bool _autoTrimFields = false;
    /// <summary>
    /// Parse state shared by PrepGetField and the GetField calls of one tRecBuffer assignment. The
    /// cursor is 1-based: 0 before any parse, 1 right after PrepGetField, and -1 once the record
    /// runs out or a slice fails.
    /// </summary>
    private string _recordToSplit = String.Empty;
    private short _nextStartField = 0;
    /// <summary>
    /// Accumulates the record between PrepAddToRecord and GetRecord; each tRecBuffer read resets it
    /// first.
    /// </summary>
    private string _recordToBuild = String.Empty;    
    /// <summary>
    /// Equals 17+10+8+8+4+4+30+2+3+3+2+30+12+1+15 = 149, the sum of the widths returned by
    /// tFieldLength.
    /// </summary>
    private Int16 _fixedRecordLength = 149;
    /// <summary>
    /// Matches cases 0 through 14 in every index switch below, and the tRecBuffer and tClearRec
    /// loops run over exactly this many indexes.
    /// </summary>
    private int _fieldCount = 15;

    private string _pvVIN = String.Empty;
    private string _pvPlateType = String.Empty;
    private string _pvExpDate = String.Empty;
    private string _pvEffectiveDate = String.Empty;
    private string _pvVehYear = String.Empty;
    private string _pvVehMake = String.Empty;
    private string _pvVehModel = String.Empty;
    private string _pvVehStyle = String.Empty;
    private string _pvVehColor1 = String.Empty;
    private string _pvVehColor2 = String.Empty;
    private string _pvRegState = String.Empty;
    private string _pvInsurer = String.Empty;
    private string _pvPlateNum = String.Empty;
    private string _pvPlateColor = String.Empty;
    private string _pvPlateStatus = String.Empty;

    public MsgStateParsedVehRegString()
    {
    }

    /// <summary>
    /// Only marks the instance as disposed. The _disposed guard makes repeated calls harmless.
    /// </summary>
    public void Dispose()
    {
        Dispose(true);
        System.GC.SuppressFinalize(this);
    }

    private void Dispose(bool disposing)
    {
        if (!this._disposed)
        {
            this._disposed = true;
        }
    }

    public bool AutoTrimFields
    {
        get {return _autoTrimFields;}
        set
        {
            // The flag must be assigned before the round trip so that the field setters, reached
            // through the tRecBuffer assignment, apply the new mode to every value.
            _autoTrimFields = value;
            // this has the side effect of re-formatting all of the string fields
            // by trimming them or right-padding them with spaces to their normal length,
            // and truncating them to their normal length
            this.tRecBuffer = this.tRecBuffer;
        }
    }

    public int tFieldCount
    {
        get {return _fieldCount;}
    }

    public short tFixedRecLen
    {
        get {return _fixedRecordLength;}
    }

    /// <summary>
    /// An index outside 0 to 14 returns an empty string rather than throwing.
    /// </summary>
    public string tFieldName(short fieldNumber)
    {
        switch(fieldNumber)
        {
            case 0:
                return "pvVIN";
            case 1:
                return "pvPlateType";
            case 2:
                return "pvExpDate";
            case 3:
                return "pvEffectiveDate";
            case 4:
                return "pvVehYear";
            case 5:
                return "pvVehMake";
            case 6:
                return "pvVehModel";
            case 7:
                return "pvVehStyle";
            case 8:
                return "pvVehColor1";
            case 9:
                return "pvVehColor2";
            case 10:
                return "pvRegState";
            case 11:
                return "pvInsurer";
            case 12:
                return "pvPlateNum";
            case 13:
                return "pvPlateColor";
            case 14:
                return "pvPlateStatus";
            default:
                return string.Empty;
        }
    }

    /// <summary>
    /// Matching is exact and case-sensitive, as a C# string switch is. An unknown name yields -1,
    /// and the other index lookups send -1 to their default branch.
    /// </summary>
    public short tFieldByName(string fieldName)
    {
        switch(fieldName)
        {
            case "pvVIN":
                return 0;
            case "pvPlateType":
                return 1;
            case "pvExpDate":
                return 2;
            case "pvEffectiveDate":
                return 3;
            case "pvVehYear":
                return 4;
            case "pvVehMake":
                return 5;
            case "pvVehModel":
                return 6;
            case "pvVehStyle":
                return 7;
            case "pvVehColor1":
                return 8;
            case "pvVehColor2":
                return 9;
            case "pvRegState":
                return 10;
            case "pvInsurer":
                return 11;
            case "pvPlateNum":
                return 12;
            case "pvPlateColor":
                return 13;
            case "pvPlateStatus":
                return 14;
            default:
                return -1;
        }
    }

    /// <summary>
    /// Offsets are 0-based, and each one is the previous start plus the previous width; for
    /// example, pvVehModel at 51 with width 30 puts pvVehStyle at 81. The default of 0 cannot be
    /// told apart from field 0. tRecBuffer never reads these values, because it takes positions
    /// from the widths in order.
    /// </summary>
    public short tFieldStartPosition(short fieldNumber)
    {
        switch(fieldNumber)
        {
            case 0: // pvVIN
                return 0;
            case 1: // pvPlateType
                return 17;
            case 2: // pvExpDate
                return 27;
            case 3: // pvEffectiveDate
                return 35;
            case 4: // pvVehYear
                return 43;
            case 5: // pvVehMake
                return 47;
            case 6: // pvVehModel
                return 51;
            case 7: // pvVehStyle
                return 81;
            case 8: // pvVehColor1
                return 83;
            case 9: // pvVehColor2
                return 86;
            case 10: // pvRegState
                return 89;
            case 11: // pvInsurer
                return 91;
            case 12: // pvPlateNum
                return 121;
            case 13: // pvPlateColor
                return 133;
            case 14: // pvPlateStatus
                return 134;
            default:
                return 0;
        }
    }

    /// <summary>
    /// These widths must agree with the limits written into each property setter and with the start
    /// positions. An unknown index gives 0.
    /// </summary>
    public short tFieldLength(short fieldNumber)
    {
        switch(fieldNumber)
        {
            case 0: // pvVIN
                return 17;
            case 1: // pvPlateType
                return 10;
            case 2: // pvExpDate
                return 8;
            case 3: // pvEffectiveDate
                return 8;
            case 4: // pvVehYear
                return 4;
            case 5: // pvVehMake
                return 4;
            case 6: // pvVehModel
                return 30;
            case 7: // pvVehStyle
                return 2;
            case 8: // pvVehColor1
                return 3;
            case 9: // pvVehColor2
                return 3;
            case 10: // pvRegState
                return 2;
            case 11: // pvInsurer
                return 30;
            case 12: // pvPlateNum
                return 12;
            case 13: // pvPlateColor
                return 1;
            case 14: // pvPlateStatus
                return 15;
            default:
                return 0;
        }
    }

    /// <summary>
    /// An unknown index returns an empty string. The values returned are already truncated and
    /// padded or trimmed by the setters.
    /// </summary>
    public string tGetFieldValue(short fieldNumber)
    {
        switch(fieldNumber)
        {
            case 0: // pvVIN
                return this.pvVIN;
            case 1: // pvPlateType
                return this.pvPlateType;
            case 2: // pvExpDate
                return this.pvExpDate;
            case 3: // pvEffectiveDate
                return this.pvEffectiveDate;
            case 4: // pvVehYear
                return this.pvVehYear;
            case 5: // pvVehMake
                return this.pvVehMake;
            case 6: // pvVehModel
                return this.pvVehModel;
            case 7: // pvVehStyle
                return this.pvVehStyle;
            case 8: // pvVehColor1
                return this.pvVehColor1;
            case 9: // pvVehColor2
                return this.pvVehColor2;
            case 10: // pvRegState
                return this.pvRegState;
            case 11: // pvInsurer
                return this.pvInsurer;
            case 12: // pvPlateNum
                return this.pvPlateNum;
            case 13: // pvPlateColor
                return this.pvPlateColor;
            case 14: // pvPlateStatus
                return this.pvPlateStatus;
            default:
                return string.Empty;
        }
    }

    /// <summary>
    /// Values go through the property setters, so they are normalized on the way in. An unknown
    /// index is ignored without error.
    /// </summary>
    public void tSetFieldValue(short fieldNumber, string fieldValue)
    {
        switch(fieldNumber)
        {
            case 0: // pvVIN
                this.pvVIN = fieldValue;
                break;
            case 1: // pvPlateType
                this.pvPlateType = fieldValue;
                break;
            case 2: // pvExpDate
                this.pvExpDate = fieldValue;
                break;
            case 3: // pvEffectiveDate
                this.pvEffectiveDate = fieldValue;
                break;
            case 4: // pvVehYear
                this.pvVehYear = fieldValue;
                break;
            case 5: // pvVehMake
                this.pvVehMake = fieldValue;
                break;
            case 6: // pvVehModel
                this.pvVehModel = fieldValue;
                break;
            case 7: // pvVehStyle
                this.pvVehStyle = fieldValue;
                break;
            case 8: // pvVehColor1
                this.pvVehColor1 = fieldValue;
                break;
            case 9: // pvVehColor2
                this.pvVehColor2 = fieldValue;
                break;
            case 10: // pvRegState
                this.pvRegState = fieldValue;
                break;
            case 11: // pvInsurer
                this.pvInsurer = fieldValue;
                break;
            case 12: // pvPlateNum
                this.pvPlateNum = fieldValue;
                break;
            case 13: // pvPlateColor
                this.pvPlateColor = fieldValue;
                break;
            case 14: // pvPlateStatus
                this.pvPlateStatus = fieldValue;
                break;
        }	
    }

    public string tRecBuffer
    {
        // Builds the record by padding every value to its width, so trimmed values regain their
        // spaces. Any field named VarPortion would be appended unpadded, but here every name comes
        // from tFieldName's fixed list, so each field takes the padded branch.
        get
        {
            string recordBuffer = string.Empty;
            this.PrepAddToRecord();
            for(short i=0; i <= this.tFieldCount - 1; i=(short)(i + 1))
            {
                if (this.tFieldName(i) != "VarPortion")
                {
                    // The padding is done here, so AddToRecord receives width 0 and appends the
                    // text as it is.
                    this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)),0);
                }
                else if (this.tFieldName(i) == "VarPortion")
                {
                    this.AddToRecord(this.tGetFieldValue(i), 0);
                }
            }
            // Setters never store more than a field's width, so the joined fields come to 149
            // characters. GetRecord pads to at least 149 and never truncates.
            return this.GetRecord(this.tFixedRecLen);
        }
        set
        {
            // Slices the value field by field. A slice that runs past the end leaves that field
            // and every later field empty, with no partial value. For example, with a
            // 100-character string, pvRegState (89 to 90) still parses, but pvInsurer needs
            // characters up to 120, so pvInsurer through pvPlateStatus all become empty.
            this.PrepGetField(value);
            for(short i=0; i <= this.tFieldCount - 1; i=(short)(i + 1))
            {
                if (this.tFieldName(i) != "VarPortion")
                {
                    // Each slice goes through tSetFieldValue and then the property setter, so the
                    // current AutoTrimFields mode decides whether the parsed text is trimmed or
                    // kept padded.
                    this.tSetFieldValue(i, this.GetField(this.tFieldLength(i)));
                }
                else if (this.tFieldName(i) == "VarPortion")
                {
                    this.tSetFieldValue(i, this.GetField(0));
                }
            }
        }
    }

    public string pvVIN
    {
        get {return _pvVIN;}
        set
        {
            // A value longer than the width keeps its first 17 characters untrimmed, even when
            // auto-trim is on. A null value throws on Length.
            if (value.Length > 17)
            {
                _pvVIN = value.Substring(0, 17);
            }
            else
            {
                // For a value that fits: "ABC" becomes "ABC" plus 14 spaces when auto-trim is off,
                // or stays "ABC" when it is on.
                _pvVIN = GetAutoTrimmedField(value, 17);
            }
        }
    }

    public string pvPlateType
    {
        get {return _pvPlateType;}
        set
        {
            if (value.Length > 10)
            {
                _pvPlateType = value.Substring(0, 10);
            }
            else
            {
                _pvPlateType = GetAutoTrimmedField(value, 10);
            }
        }
    }

    public string pvExpDate
    {
        get {return _pvExpDate;}
        set
        {
            if (value.Length > 8)
            {
                _pvExpDate = value.Substring(0, 8);
            }
            else
            {
                _pvExpDate = GetAutoTrimmedField(value, 8);
            }
        }
    }

    public string pvEffectiveDate
    {
        get {return _pvEffectiveDate;}
        set
        {
            if (value.Length > 8)
            {
                _pvEffectiveDate = value.Substring(0, 8);
            }
            else
            {
                _pvEffectiveDate = GetAutoTrimmedField(value, 8);
            }
        }
    }

    public string pvVehYear
    {
        get {return _pvVehYear;}
        set
        {
            if (value.Length > 4)
            {
                _pvVehYear = value.Substring(0, 4);
            }
            else
            {
                _pvVehYear = GetAutoTrimmedField(value, 4);
            }
        }
    }

    public string pvVehMake
    {
        get {return _pvVehMake;}
        set
        {
            if (value.Length > 4)
            {
                _pvVehMake = value.Substring(0, 4);
            }
            else
            {
                _pvVehMake = GetAutoTrimmedField(value, 4);
            }
        }
    }

    public string pvVehModel
    {
        get {return _pvVehModel;}
        set
        {
            if (value.Length > 30)
            {
                _pvVehModel = value.Substring(0, 30);
            }
            else
            {
                _pvVehModel = GetAutoTrimmedField(value, 30);
            }
        }
    }

    public string pvVehStyle
    {
        get {return _pvVehStyle;}
        set
        {
            if (value.Length > 2)
            {
                _pvVehStyle = value.Substring(0, 2);
            }
            else
            {
                _pvVehStyle = GetAutoTrimmedField(value, 2);
            }
        }
    }

    public string pvVehColor1
    {
        get {return _pvVehColor1;}
        set
        {
            if (value.Length > 3)
            {
                _pvVehColor1 = value.Substring(0, 3);
            }
            else
            {
                _pvVehColor1 = GetAutoTrimmedField(value, 3);
            }
        }
    }

    public string pvVehColor2
    {
        get {return _pvVehColor2;}
        set
        {
            if (value.Length > 3)
            {
                _pvVehColor2 = value.Substring(0, 3);
            }
            else
            {
                _pvVehColor2 = GetAutoTrimmedField(value, 3);
            }
        }
    }

    public string pvRegState
    {
        get {return _pvRegState;}
        set
        {
            if (value.Length > 2)
            {
                _pvRegState = value.Substring(0, 2);
            }
            else
            {
                _pvRegState = GetAutoTrimmedField(value, 2);
            }
        }
    }

    public string pvInsurer
    {
        get {return _pvInsurer;}
        set
        {
            if (value.Length > 30)
            {
                _pvInsurer = value.Substring(0, 30);
            }
            else
            {
                _pvInsurer = GetAutoTrimmedField(value, 30);
            }
        }
    }

    public string pvPlateNum
    {
        get {return _pvPlateNum;}
        set
        {
            if (value.Length > 12)
            {
                _pvPlateNum = value.Substring(0, 12);
            }
            else
            {
                _pvPlateNum = GetAutoTrimmedField(value, 12);
            }
        }
    }

    public string pvPlateColor
    {
        get {return _pvPlateColor;}
        set
        {
            // A one-character field. The empty string from tClearRec becomes a single space when
            // auto-trim is off.
            if (value.Length > 1)
            {
                _pvPlateColor = value.Substring(0, 1);
            }
            else
            {
                _pvPlateColor = GetAutoTrimmedField(value, 1);
            }
        }
    }

    public string pvPlateStatus
    {
        get {return _pvPlateStatus;}
        set
        {
            if (value.Length > 15)
            {
                _pvPlateStatus = value.Substring(0, 15);
            }
            else
            {
                _pvPlateStatus = GetAutoTrimmedField(value, 15);
            }
        }
    }

    /// <summary>
    /// Each field becomes all spaces at its width, or empty with auto-trim on. The record read
    /// afterwards is 149 spaces in either mode.
    /// </summary>
    public void tClearRec()
    {
        for (short i=0; i <= this.tFieldCount - 1; i=(short)(i + 1))
        {
            this.tSetFieldValue(i, string.Empty);
        }
    }

    /// <summary>
    /// Copies through the record string rather than field by field, so the target's own
    /// AutoTrimFields setting shapes the copied values.
    /// </summary>
    public void tClone(object sourceRecObj)
    {
        try
        {
            if (sourceRecObj != null)
            {
                // Only the simple type name is compared, not the namespace or assembly.
                if (sourceRecObj.GetType().Name == this.GetType().Name)
                {
                    // Reads the source's tRecBuffer through reflection and parses it into this
                    // instance.
                    this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj,null);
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
        catch
        {
            // A null source, a different type name, or any exception during the copy all end with
            // the record set from an empty string, which blanks every field.
            this.tRecBuffer = string.Empty;
        }
    }

    /// <summary>
    /// Trim removes spaces from both ends. Padding only ever lengthens, and callers pass only
    /// values no longer than fieldLength.
    /// </summary>
    private string GetAutoTrimmedField(string fieldValue, short fieldLength)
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

    private void PrepAddToRecord()
    {
        _recordToBuild = String.Empty;
    }

    /// <summary>
    /// A positive width pads the text first; a width of 0 or less appends the text unchanged.
    /// </summary>
    private void AddToRecord(String field, short fieldLength)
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
    /// Must run before the first GetField of a parse, because the cursor starts at 1 and not 0.
    /// </summary>
    private void PrepGetField(String entireRecord)
    {
        _recordToSplit = entireRecord;
        _nextStartField = 1;
    }

    /// <summary>
    /// With a positive width, slices that many characters from the cursor and advances it. With
    /// width 0, takes the rest of the record and ends the parse. Once the cursor is -1, every later
    /// call returns an empty string.
    /// </summary>
    private String GetField(short fieldLength)
    {
        string fieldValue = string.Empty;
        try
        {
            if (_nextStartField > 0)
            {
                if (fieldLength > 0)
                {
                    fieldValue = _recordToSplit.Substring(_nextStartField-1, fieldLength);
                    _nextStartField += fieldLength;
                    // With a full 149-character record, the last field moves the cursor to 150,
                    // which is past the end, so it becomes -1.
                    if (_nextStartField > _recordToSplit.Length)
                    {
                        _nextStartField = -1;
                    }
                }
                else
                {
                    fieldValue = _recordToSplit.Substring(_nextStartField-1);
                    _nextStartField = -1;
                }
            }
        }
        catch
        {
            // A slice past the end, or a null record, throws and lands here. Setting the cursor to
            // -1 makes every remaining field empty.
            _nextStartField = -1;
            return String.Empty;
        }
        return fieldValue;
    }

    /// <summary>
    /// Pads a short record up to smallestLength but returns a longer one unchanged. For example,
    /// 140 built characters become 149, while 160 would stay 160.
    /// </summary>
    private string GetRecord(short smallestLength)
    {
        string recordBuffer = string.Empty;
        if (_recordToBuild.Length < smallestLength)
        {
            if (smallestLength > 0)
            {
                recordBuffer = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
            }
            else
            {
                recordBuffer = _recordToBuild;
            }
        }
        else
        {
            recordBuffer = _recordToBuild;
        }
        return recordBuffer;
    }
}


[Serializable]
public class MSGStatePrintRequestString : System.IDisposable, IZalveroCommonObject
{
    private bool _disposed = false;
    private bool _autoTrimFields = false;
    private string _recordToSplit = String.Empty;
    private short _nextStartField = 0;
    private string _recordToBuild = String.Empty;    
    /// <summary>
    /// Must stay equal to the sum of the widths in tFieldLength, or GetRecord would pad or pass
    /// through a record of the wrong size.
    /// </summary>
    private Int16 _fixedRecordLength = 52;
    /// <summary>
    /// Matches cases 0 through 5 in each index switch.
    /// </summary>
    private int _fieldCount = 6;

    private string _spMsgType = String.Empty;
    private string _spMsgKey = String.Empty;
    private string _spZALVEROMsgType = String.Empty;
    private string _spCorrelationID = String.Empty;
    private string _spOfficerID = String.Empty;
    private string _spPrinterName = String.Empty;

    public MSGStatePrintRequestString()
    {
    }

    public void Dispose()
    {
        Dispose(true);
        System.GC.SuppressFinalize(this);
    }

    private void Dispose(bool disposing)
    {
        if (!this._disposed)
        {
            this._disposed = true;
        }
    }

    public bool AutoTrimFields
    {
        get {return _autoTrimFields;}
        set
        {
            // Setting the flag first means the re-parse below applies the new trim or pad rule to
            // all six fields.
            _autoTrimFields = value;
            // this has the side effect of re-formatting all of the string fields
            // by trimming them or right-padding them with spaces to their normal length,
            // and truncating them to their normal length
            this.tRecBuffer = this.tRecBuffer;
        }
    }

    public int tFieldCount
    {
        get {return _fieldCount;}
    }

    public short tFixedRecLen
    {
        get {return _fixedRecordLength;}
    }

    public string tFieldName(short fieldNumber)
    {
        switch(fieldNumber)
        {
            case 0:
                return "spMsgType";
            case 1:
                return "spMsgKey";
            case 2:
                return "spZALVEROMsgType";
            case 3:
                return "spCorrelationID";
            case 4:
                return "spOfficerID";
            case 5:
                return "spPrinterName";
            default:
                return string.Empty;
        }
    }

    /// <summary>
    /// Returns -1 for any name outside the six listed, and the comparison is case-sensitive.
    /// </summary>
    public short tFieldByName(string fieldName)
    {
        switch(fieldName)
        {
            case "spMsgType":
                return 0;
            case "spMsgKey":
                return 1;
            case "spZALVEROMsgType":
                return 2;
            case "spCorrelationID":
                return 3;
            case "spOfficerID":
                return 4;
            case "spPrinterName":
                return 5;
            default:
                return -1;
        }
    }

    /// <summary>
    /// 0-based and cumulative; for example, spOfficerID starts at 25 and is 7 wide, so
    /// spPrinterName starts at 32.
    /// </summary>
    public short tFieldStartPosition(short fieldNumber)
    {
        switch(fieldNumber)
        {
            case 0: // spMsgType
                return 0;
            case 1: // spMsgKey
                return 5;
            case 2: // spZALVEROMsgType
                return 10;
            case 3: // spCorrelationID
                return 15;
            case 4: // spOfficerID
                return 25;
            case 5: // spPrinterName
                return 32;
            default:
                return 0;
        }
    }

    /// <summary>
    /// These must match the limits hard-coded in each sp property setter.
    /// </summary>
    public short tFieldLength(short fieldNumber)
    {
        switch(fieldNumber)
        {
            case 0: // spMsgType
                return 5;
            case 1: // spMsgKey
                return 5;
            case 2: // spZALVEROMsgType
                return 5;
            case 3: // spCorrelationID
                return 10;
            case 4: // spOfficerID
                return 7;
            case 5: // spPrinterName
                return 20;
            default:
                return 0;
        }
    }

    public string tGetFieldValue(short fieldNumber)
    {
        switch(fieldNumber)
        {
            case 0: // spMsgType
                return this.spMsgType;
            case 1: // spMsgKey
                return this.spMsgKey;
            case 2: // spZALVEROMsgType
                return this.spZALVEROMsgType;
            case 3: // spCorrelationID
                return this.spCorrelationID;
            case 4: // spOfficerID
                return this.spOfficerID;
            case 5: // spPrinterName
                return this.spPrinterName;
            default:
                return string.Empty;
        }
    }

    public void tSetFieldValue(short fieldNumber, string fieldValue)
    {
        switch(fieldNumber)
        {
            case 0: // spMsgType
                this.spMsgType = fieldValue;
                break;
            case 1: // spMsgKey
                this.spMsgKey = fieldValue;
                break;
            case 2: // spZALVEROMsgType
                this.spZALVEROMsgType = fieldValue;
                break;
            case 3: // spCorrelationID
                this.spCorrelationID = fieldValue;
                break;
            case 4: // spOfficerID
                this.spOfficerID = fieldValue;
                break;
            case 5: // spPrinterName
                this.spPrinterName = fieldValue;
                break;
        }	
    }

    public string tRecBuffer
    {
        // Pads each of the six values to its width and joins them. Since the setters cap every
        // value, the result is exactly 52 characters.
        get
        {
            string recordBuffer = string.Empty;
            this.PrepAddToRecord();
            for(short i=0; i <= this.tFieldCount - 1; i=(short)(i + 1))
            {
                if (this.tFieldName(i) != "VarPortion")
                {
                    this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)),0);
                }
                else if (this.tFieldName(i) == "VarPortion")
                {
                    this.AddToRecord(this.tGetFieldValue(i), 0);
                }
            }
            return this.GetRecord(this.tFixedRecLen);
        }
        set
        {
            // A short string empties the first field that does not fit and every field after it.
            // For example, with 30 characters, the first four fields parse (up to position 25),
            // but spOfficerID needs position 32, so it and spPrinterName become empty.
            this.PrepGetField(value);
            for(short i=0; i <= this.tFieldCount - 1; i=(short)(i + 1))
            {
                if (this.tFieldName(i) != "VarPortion")
                {
                    // The parsed slice passes through the property setter, so it is trimmed or
                    // kept padded according to AutoTrimFields.
                    this.tSetFieldValue(i, this.GetField(this.tFieldLength(i)));
                }
                else if (this.tFieldName(i) == "VarPortion")
                {
                    this.tSetFieldValue(i, this.GetField(0));
                }
            }
        }
    }

    public string spMsgType
    {
        get {return _spMsgType;}
        set
        {
            // Longer input keeps only its first five characters. Shorter input is padded or
            // trimmed by GetAutoTrimmedField.
            if (value.Length > 5)
            {
                _spMsgType = value.Substring(0, 5);
            }
            else
            {
                _spMsgType = GetAutoTrimmedField(value, 5);
            }
        }
    }

    public string spMsgKey
    {
        get {return _spMsgKey;}
        set
        {
            if (value.Length > 5)
            {
                _spMsgKey = value.Substring(0, 5);
            }
            else
            {
                _spMsgKey = GetAutoTrimmedField(value, 5);
            }
        }
    }

    public string spZALVEROMsgType
    {
        get {return _spZALVEROMsgType;}
        set
        {
            if (value.Length > 5)
            {
                _spZALVEROMsgType = value.Substring(0, 5);
            }
            else
            {
                _spZALVEROMsgType = GetAutoTrimmedField(value, 5);
            }
        }
    }

    public string spCorrelationID
    {
        get {return _spCorrelationID;}
        set
        {
            if (value.Length > 10)
            {
                _spCorrelationID = value.Substring(0, 10);
            }
            else
            {
                _spCorrelationID = GetAutoTrimmedField(value, 10);
            }
        }
    }

    public string spOfficerID
    {
        get {return _spOfficerID;}
        set
        {
            if (value.Length > 7)
            {
                _spOfficerID = value.Substring(0, 7);
            }
            else
            {
                _spOfficerID = GetAutoTrimmedField(value, 7);
            }
        }
    }

    public string spPrinterName
    {
        get {return _spPrinterName;}
        set
        {
            // The widest field here. Input over 20 characters is cut and not trimmed, even with
            // auto-trim on.
            if (value.Length > 20)
            {
                _spPrinterName = value.Substring(0, 20);
            }
            else
            {
                _spPrinterName = GetAutoTrimmedField(value, 20);
            }
        }
    }

    /// <summary>
    /// Leaves every field blank, so the next record read is 52 spaces.
    /// </summary>
    public void tClearRec()
    {
        for (short i=0; i <= this.tFieldCount - 1; i=(short)(i + 1))
        {
            this.tSetFieldValue(i, string.Empty);
        }
    }

    /// <summary>
    /// Any mismatch, null source or exception leaves this record blank rather than throwing to the
    /// caller.
    /// </summary>
    public void tClone(object sourceRecObj)
    {
        try
        {
            if (sourceRecObj != null)
            {
                if (sourceRecObj.GetType().Name == this.GetType().Name)
                {
                    // Reflection reads the source's record string, which is then parsed under this
                    // instance's own trim mode.
                    this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj,null);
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
        catch
        {
            this.tRecBuffer = string.Empty;
        }
    }

    /// <summary>
    /// For example, "PRN1" in the 20-wide printer field becomes "PRN1" plus 16 spaces when
    /// auto-trim is off, or stays "PRN1" when it is on.
    /// </summary>
    private string GetAutoTrimmedField(string fieldValue, short fieldLength)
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

    private void PrepAddToRecord()
    {
        _recordToBuild = String.Empty;
    }

    private void AddToRecord(String field, short fieldLength)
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

    private void PrepGetField(String entireRecord)
    {
        _recordToSplit = entireRecord;
        _nextStartField = 1;
    }

    /// <summary>
    /// The 1-based cursor advances by each width. After the sixth field of a 52-character record it
    /// reaches 53, past the end, and turns to -1.
    /// </summary>
    private String GetField(short fieldLength)
    {
        string fieldValue = string.Empty;
        try
        {
            if (_nextStartField > 0)
            {
                if (fieldLength > 0)
                {
                    fieldValue = _recordToSplit.Substring(_nextStartField-1, fieldLength);
                    _nextStartField += fieldLength;
                    if (_nextStartField > _recordToSplit.Length)
                    {
                        _nextStartField = -1;
                    }
                }
                else
                {
                    fieldValue = _recordToSplit.Substring(_nextStartField-1);
                    _nextStartField = -1;
                }
            }
        }
        catch
        {
            // Also reached for a null record. All fields after the failing one come back empty.
            _nextStartField = -1;
            return String.Empty;
        }
        return fieldValue;
    }

    /// <summary>
    /// Guarantees at least 52 characters by padding and never shortens a longer build.
    /// </summary>
    private string GetRecord(short smallestLength)
    {
        string recordBuffer = string.Empty;
        if (_recordToBuild.Length < smallestLength)
        {
            if (smallestLength > 0)
            {
                recordBuffer = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
            }
            else
            {
                recordBuffer = _recordToBuild;
            }
        }
        else
        {
            recordBuffer = _recordToBuild;
        }
        return recordBuffer;
    }
}
}
