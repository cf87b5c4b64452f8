/*
 * Holds one fixed-width, 125-character text record of four string fields and converts between that
 * text and per-field properties. Index tables give each field's name, zero-based start and width.
 * Reading tRecBuffer pads each value to its width and joins the pieces in index order. Assigning
 * it slices the text at the same widths and passes each slice to the matching setter. Setters cap
 * values at the field width and then trim or pad them according to AutoTrimFields.
 */
using System;
namespace QuaveVik.Zalvero.Common.Objects
{
[Serializable()]
public class AcMAProp:IDisposable, IZalveroCommonObject
{
#region Security Block
#region Properties Block
public bool AutoTrimFields {
    get {
        return _autoTrimFields;
    }
    set {
        _autoTrimFields = value;
        // The self-assignment re-parses every field under the new flag, e.g. PropertyType "A "
        // becomes "A" when trimming turns on.
        tRecBuffer = tRecBuffer;
    }
}
public int tFieldCount {
    get {
        return _fieldCount;
    }
}
public System.Int16 tFixedRecLen {
    get {
        return _fixedRecordLength;
    }
}
public System.String tRecBuffer {
    get {
        System.String fieldValue = System.String.Empty;
        PrepAddToRecord();
        for (short index = 0; index <= tFieldCount - 1; index = (short) (index + 1)) {
            if (tFieldName(index) != "VarPortion") {
                // Each value is padded to its width here. Since setters cap values at the width,
                // the four pieces total exactly 125 characters.
                AddToRecord(fieldValue = tGetFieldValue(index).PadRight(tFieldLength(index)), -1);
            } else if (tFieldName(index) == "VarPortion") {
                AddToRecord(fieldValue = tGetFieldValue(index), -1);
            }
        }
        return GetRecord(tFixedRecLen);
    }
    set {
        PrepGetField(value);
        for (short index = 0; index <= tFieldCount - 1; index = (short) (index + 1)) {
            if (tFieldName(index) != "VarPortion") {
                // Fields are cut at 20, 3, 2 and 100 characters in turn. Once the text runs out,
                // that field and the rest become empty, and text past 125 is ignored.
                tSetFieldValue(index, GetField(tFieldLength(index)));
            } else if (tFieldName(index) == "VarPortion") {
                tSetFieldValue(index, GetField(-1));
            }
        }
    }
}
#endregion Properties Block
#region Declaration Block
private bool _disposed;
/// <summary>
/// Equals 20 + 3 + 2 + 100, the sum of the widths in tFieldLength.
/// </summary>
const System.Int16 _fixedRecordLength = 125;
const int _fieldCount = 4;
private System.String _accidentNum = System.String.Empty;
private System.String _otherPropertyNum = System.String.Empty;
private System.String _propertyType = System.String.Empty;
private System.String _filler = System.String.Empty;
private bool _autoTrimFields;
#endregion Declaration Block
#region Method Block
#region *** Constructors/Destructors ***
public AcMAProp() {
}
public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
}
void Dispose(bool disposing) {
    if (!_disposed) {
        _disposed = true;
    }
}
#endregion *** Constructors/Destructors ***

#region *** Load/Save Methods ***


public System.String tFieldName(System.Int16 fieldNumber) {
    switch (fieldNumber) {
        case 0: return "AccidentNum";
        case 1: return "OtherPropertyNum";
        case 2: return "PropertyType";
        case 3: return "Filler";
        default: return System.String.Empty;
    }
}
public System.Int16 tFieldByName(System.String fieldName) {
    switch (fieldName) {
        case "AccidentNum": return 0;
        case "OtherPropertyNum": return 1;
        case "PropertyType": return 2;
        case "Filler": return 3;
        default: return -1;
    }
}
/// <summary>
/// Zero-based offsets, each the previous start plus the previous width, e.g. Filler at 25 = 23 + 2.
/// An unknown index gives 0, which cannot be told apart from field 0.
/// </summary>
public System.Int16 tFieldStartPosition(System.Int16 fieldNumber) {
    switch (fieldNumber) {
        case 0: return 0;
        case 1: return 20;
        case 2: return 23;
        case 3: return 25;
        default: return 0;
    }
}
public System.Int16 tFieldLength(System.Int16 fieldNumber) {
    switch (fieldNumber) {
        case 0: return 20;
        case 1: return 3;
        case 2: return 2;
        case 3: return 100;
        default: return 0;
    }
}
public System.String tGetFieldValue(System.Int16 fieldNumber) {
    switch (fieldNumber) {
        case 0: return AccidentNum;
        case 1: return OtherPropertyNum;
        case 2: return PropertyType;
        case 3: return Filler;
        default: return System.String.Empty;
    }
}
/// <summary>
/// Goes through the property setters, so truncation and trimming apply. Unknown indexes are
/// ignored, and a null value throws.
/// </summary>
public void tSetFieldValue(System.Int16 fieldNumber, System.String fieldValue) {
    switch (fieldNumber) {
        case 0: AccidentNum = fieldValue; break;
        case 1: OtherPropertyNum = fieldValue; break;
        case 2: PropertyType = fieldValue; break;
        case 3: Filler = fieldValue; break;
    }
}
public void tClearRec() {
    for (short i = 0; i <= tFieldCount - 1; i = (System.Int16) (i + 1)) {
        tSetFieldValue(i, System.String.Empty);
    }
}
/// <summary>
/// Copies only from an object whose simple type name matches. A null source, a different name or a
/// failed reflection read all assign an empty buffer instead, which clears this record.
/// </summary>
public void tClone(System.Object sourceRecObj) {
    try {
        if (!(sourceRecObj == null)) {
            if (sourceRecObj.GetType().Name == this.GetType().Name) {
                tRecBuffer = (System.String) this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
            } else {
                tRecBuffer = System.String.Empty;
            }
        } else {
            tRecBuffer = System.String.Empty;
        }
    } catch {
        tRecBuffer = System.String.Empty;
    }
}
#endregion *** Load/Save Methods ***

#region *** String Method (Optimized) ***

/// <summary>
/// Returns a field that is autotrimmed or padded depending on the AutoTrimFields property setting.
/// </summary>
private System.String GetAutoTrimmedField(System.String fieldValue, System.Int16 fieldLength) {
    // Trimming strips both ends. Padding never shortens a value; the setters do the cutting.
    if (_autoTrimFields) {
        return fieldValue.Trim();
    } else {
        return fieldValue.PadRight(fieldLength);
    }
}
#endregion *** String Method (Optimized) ***

#region *** Build a Record Logic (Optimized) ***

/// <summary>
/// This internal method assists each object in the process of building a record.
/// </summary>
System.String _recordToBuild = System.String.Empty;
void PrepAddToRecord() {
    _recordToBuild = System.String.Empty;
}
/// <summary>
/// tRecBuffer passes -1, so pieces it has already padded are appended unchanged.
/// </summary>
void AddToRecord(System.String field, System.Int16 fieldLength) {
    if (fieldLength > 0) {
        _recordToBuild += field.PadRight(fieldLength);
    } else {
        _recordToBuild += field;
    }
}
#endregion *** Build a Record Logic (Optimized) ***

#region *** Split a Record Logic (Optimized) ***

System.String _recordToSplit = System.String.Empty;
System.Int16 _nextStartField = 0;
void PrepGetField(System.String entireRecord) {
    _recordToSplit = entireRecord;
    _nextStartField = 1;
}
/// <summary>
/// Advances a 1-based cursor through _recordToSplit. After the first three reads the cursor is at
/// 26, so GetField(100) needs the text to be at least 125 characters long.
/// </summary>
System.String GetField(System.Int16 fieldLength) {
    System.String aField = System.String.Empty;
    try {
        if (_nextStartField > 0) {
            if (fieldLength > 0) {
                aField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                _nextStartField += fieldLength;
                if (_nextStartField > _recordToSplit.Length) {
                    _nextStartField = -1;
                }
            } else {
                aField = _recordToSplit.Substring(_nextStartField - 1);
                _nextStartField = -1;
            }
        }
    } catch {
        // A slice past the end lands here, so a 60-character record leaves Filler empty rather
        // than holding its 35 available characters.
        _nextStartField = -1;
        return System.String.Empty;
    }
    return aField;
}
#endregion *** Split a Record Logic (Optimized) ***

#region *** Build Record (Optimized) ***
// The system has problems concatenating strings shorter than the expected length.  This procedure will 
// accept a record that was built from concatenations. It will check the build to ensure that it is the right
// length and will take action accordingly.  This will eliminate alot of padding in the concatentation logic.
System.String GetRecord(System.Int16 smallestLength) {
    System.String retVal = System.String.Empty;
    // Pads a short build to 125 but never truncates a long one.
    if (_recordToBuild.Length < smallestLength) {
        if (smallestLength > 0) {
            retVal = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
        } else {
            retVal = _recordToBuild;
        }
    } else {
        retVal = _recordToBuild;
    }
    return retVal;
}
#endregion *** Build Record (Optimized) ***

#region Accessor Methods
public System.String AccidentNum {
    get {
        return _accidentNum;
    }
    set {
        // Values over 20 characters are cut without trimming; others are trimmed or padded to 20
        // according to AutoTrimFields.
        if (value.Length > 20) {
            _accidentNum = value.Substring(0, 20);
        } else {
            _accidentNum = GetAutoTrimmedField(value, 20);
        }
    }
}
public System.String OtherPropertyNum {
    get {
        return _otherPropertyNum;
    }
    set {
        if (value.Length > 3) {
            _otherPropertyNum = value.Substring(0, 3);
        } else {
            _otherPropertyNum = GetAutoTrimmedField(value, 3);
        }
    }
}
public System.String PropertyType {
    get {
        return _propertyType;
    }
    set {
        if (value.Length > 2) {
            _propertyType = value.Substring(0, 2);
        } else {
            _propertyType = GetAutoTrimmedField(value, 2);
        }
    }
}
public System.String Filler {
    get {
        return _filler;
    }
    set {
        // Width 100. As the last field it ends on the record's final character at offset 124.
        if (value.Length > 100) {
            _filler = value.Substring(0, 100);
        } else {
            _filler = GetAutoTrimmedField(value, 100);
        }
    }
}
#endregion Accessor Methods
#endregion Method Block

#endregion Security Block
}
}
