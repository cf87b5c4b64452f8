/*
 * Holds one fixed-width, 173-character text record of 20 string fields and converts between that
 * text and per-field properties. The index tables give each field's name, start and width.
 * tRecBuffer walks indexes 0 to 19 through these tables. Reading it pads each value to its width
 * and joins the pieces in order. Assigning it slices the text at the same widths and feeds each
 * slice to the matching property setter. Every setter caps its value at the field width and then
 * trims or right-pads it according to AutoTrimFields. Building and splitting keep their progress
 * in instance fields, so one buffer operation must finish before another starts on the same
 * object.
 */
using System;
namespace QuaveVik.Zalvero.Common.Objects
{
[Serializable()]
public class AcMAEnty:IDisposable, IZalveroCommonObject
{
#region Security Block
#region Properties Block
public bool AutoTrimFields {
    get {
        return _autoTrimFields;
    }
    set {
        // The flag is stored before the round trip below, because the setters read it while the
        // fields are re-parsed.
        _autoTrimFields = value;
        // Reading the buffer and assigning it back sends every current value through its setter
        // again under the new flag. For example, EntityNum "7  " becomes "7" when trimming turns
        // on, and "7" becomes "7  " again when it turns off.
        tRecBuffer = tRecBuffer;
    }
}
/// <summary>
/// Fixed at 20. Every index loop in the class runs from 0 to tFieldCount - 1 and relies on the
/// index tables covering exactly that range.
/// </summary>
public int tFieldCount {
    get {
        return _fieldCount;
    }
}
/// <summary>
/// 173 equals the sum of the 20 widths in tFieldLength, and also the last start (117) plus its
/// width (56), so a built buffer is exactly this long.
/// </summary>
public System.Int16 tFixedRecLen {
    get {
        return _fixedRecordLength;
    }
}
public System.String tRecBuffer {
    get {
        System.String fieldValue = System.String.Empty;
        PrepAddToRecord();
        // Fields are appended in index order, which is what makes the offsets in
        // tFieldStartPosition line up with the text.
        for (short index = 0; index <= tFieldCount - 1; index = (short) (index + 1)) {
            if (tFieldName(index) != "VarPortion") {
                // Padding happens here because stored values may be trimmed. The -1 tells
                // AddToRecord not to pad a second time. Setters never store more than the width,
                // so each piece is exactly tFieldLength characters.
                AddToRecord(fieldValue = tGetFieldValue(index).PadRight(tFieldLength(index)), -1);
            } else if (tFieldName(index) == "VarPortion") {
                AddToRecord(fieldValue = tGetFieldValue(index), -1);
            }
        }
        // Pads to 173 only if the joined text is shorter, which the per-field padding above
        // already prevents.
        return GetRecord(tFixedRecLen);
    }
    set {
        // Resets the split cursor to the first character before fields are consumed in the same
        // index order the getter uses.
        PrepGetField(value);
        for (short index = 0; index <= tFieldCount - 1; index = (short) (index + 1)) {
            if (tFieldName(index) != "VarPortion") {
                // Each field takes the next tFieldLength characters. A record too short for a
                // field makes GetField return empty for that field and every later one. For
                // example, a 30-character record fills fields 0 to 4 and leaves the rest empty,
                // padded to width unless trimming is on. Characters past 173 are ignored.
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
/// Kept equal to the total of the widths in tFieldLength. GetRecord pads a shorter build up to this
/// length but never cuts a longer one.
/// </summary>
const System.Int16 _fixedRecordLength = 173;
const int _fieldCount = 20;
/// <summary>
/// Backing values start as empty strings, not padded ones. Inside the class they change only
/// through the property setters, which limit each value to its field width.
/// </summary>
private System.String _accidentNum = System.String.Empty;
private System.String _entityNum = System.String.Empty;
private System.String _seatPos = System.String.Empty;
private System.String _safetySys = System.String.Empty;
private System.String _airbagStatus = System.String.Empty;
private System.String _airbagSwitch = System.String.Empty;
private System.String _eject = System.String.Empty;
private System.String _trap = System.String.Empty;
private System.String _injuryStatus = System.String.Empty;
private System.String _transportedBy = System.String.Empty;
private System.String _medicalFacility = System.String.Empty;
private System.String _medicalFacilityDesc = System.String.Empty;
private System.String _statementYN = System.String.Empty;
private System.String _createdDate = System.String.Empty;
private System.String _createdTime = System.String.Empty;
private System.String _createdID = System.String.Empty;
private System.String _modifiedDate = System.String.Empty;
private System.String _modifiedTime = System.String.Empty;
private System.String _modifiedID = System.String.Empty;
private System.String _filler2 = System.String.Empty;
/// <summary>
/// Defaults to false, so values are right-padded to their width unless a caller turns trimming on.
/// </summary>
private bool _autoTrimFields;
#endregion Declaration Block
#region Method Block
#region *** Constructors/Destructors ***
/// <summary>
/// Nothing is initialized here. tRecBuffer of a new instance is still 173 spaces, because the
/// getter pads the empty fields.
/// </summary>
public AcMAEnty() {
}
/// <summary>
/// Only marks the instance as disposed and suppresses finalization; no other state is released.
/// </summary>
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


/// <summary>
/// Maps indexes 0 to 19 to property names in record order; any other index yields an empty string.
/// </summary>
public System.String tFieldName(System.Int16 fieldNumber) {
    switch (fieldNumber) {
        case 0: return "AccidentNum";
        case 1: return "EntityNum";
        case 2: return "SeatPos";
        case 3: return "SafetySys";
        case 4: return "AirbagStatus";
        case 5: return "AirbagSwitch";
        case 6: return "Eject";
        case 7: return "Trap";
        case 8: return "InjuryStatus";
        case 9: return "TransportedBy";
        case 10: return "MedicalFacility";
        case 11: return "MedicalFacilityDesc";
        case 12: return "StatementYN";
        case 13: return "CreatedDate";
        case 14: return "CreatedTime";
        case 15: return "CreatedID";
        case 16: return "ModifiedDate";
        case 17: return "ModifiedTime";
        case 18: return "ModifiedID";
        case 19: return "Filler2";
        default: return System.String.Empty;
    }
}
/// <summary>
/// Inverse of tFieldName. The match is case-sensitive, and an unknown name returns -1.
/// </summary>
public System.Int16 tFieldByName(System.String fieldName) {
    switch (fieldName) {
        case "AccidentNum": return 0;
        case "EntityNum": return 1;
        case "SeatPos": return 2;
        case "SafetySys": return 3;
        case "AirbagStatus": return 4;
        case "AirbagSwitch": return 5;
        case "Eject": return 6;
        case "Trap": return 7;
        case "InjuryStatus": return 8;
        case "TransportedBy": return 9;
        case "MedicalFacility": return 10;
        case "MedicalFacilityDesc": return 11;
        case "StatementYN": return 12;
        case "CreatedDate": return 13;
        case "CreatedTime": return 14;
        case "CreatedID": return 15;
        case "ModifiedDate": return 16;
        case "ModifiedTime": return 17;
        case "ModifiedID": return 18;
        case "Filler2": return 19;
        default: return -1;
    }
}
/// <summary>
/// Zero-based character offsets, each the previous start plus the previous width, e.g.
/// MedicalFacilityDesc at 47 = 39 + 8. An unknown index returns 0, the same as field 0, so the
/// result alone cannot tell an invalid index from the first field.
/// </summary>
public System.Int16 tFieldStartPosition(System.Int16 fieldNumber) {
    switch (fieldNumber) {
        case 0: return 0;
        case 1: return 20;
        case 2: return 23;
        case 3: return 25;
        case 4: return 27;
        case 5: return 29;
        case 6: return 31;
        case 7: return 33;
        case 8: return 35;
        case 9: return 37;
        case 10: return 39;
        case 11: return 47;
        case 12: return 77;
        case 13: return 79;
        case 14: return 87;
        case 15: return 91;
        case 16: return 98;
        case 17: return 106;
        case 18: return 110;
        case 19: return 117;
        default: return 0;
    }
}
/// <summary>
/// These widths must match the caps in the property setters and the offsets above. An unknown index
/// returns 0.
/// </summary>
public System.Int16 tFieldLength(System.Int16 fieldNumber) {
    switch (fieldNumber) {
        case 0: return 20;
        case 1: return 3;
        case 2: return 2;
        case 3: return 2;
        case 4: return 2;
        case 5: return 2;
        case 6: return 2;
        case 7: return 2;
        case 8: return 2;
        case 9: return 2;
        case 10: return 8;
        case 11: return 30;
        case 12: return 2;
        case 13: return 8;
        case 14: return 4;
        case 15: return 7;
        case 16: return 8;
        case 17: return 4;
        case 18: return 7;
        case 19: return 56;
        default: return 0;
    }
}
/// <summary>
/// Returns the stored value, which is padded or trimmed depending on the flag at the time it was
/// set. Unknown indexes yield an empty string.
/// </summary>
public System.String tGetFieldValue(System.Int16 fieldNumber) {
    switch (fieldNumber) {
        case 0: return AccidentNum;
        case 1: return EntityNum;
        case 2: return SeatPos;
        case 3: return SafetySys;
        case 4: return AirbagStatus;
        case 5: return AirbagSwitch;
        case 6: return Eject;
        case 7: return Trap;
        case 8: return InjuryStatus;
        case 9: return TransportedBy;
        case 10: return MedicalFacility;
        case 11: return MedicalFacilityDesc;
        case 12: return StatementYN;
        case 13: return CreatedDate;
        case 14: return CreatedTime;
        case 15: return CreatedID;
        case 16: return ModifiedDate;
        case 17: return ModifiedTime;
        case 18: return ModifiedID;
        case 19: return Filler2;
        default: return System.String.Empty;
    }
}
/// <summary>
/// Assigns through the property setters so truncation and the trim or pad rule apply. An unknown
/// index is ignored, and a null value throws NullReferenceException at the setter's Length check.
/// </summary>
public void tSetFieldValue(System.Int16 fieldNumber, System.String fieldValue) {
    switch (fieldNumber) {
        case 0: AccidentNum = fieldValue; break;
        case 1: EntityNum = fieldValue; break;
        case 2: SeatPos = fieldValue; break;
        case 3: SafetySys = fieldValue; break;
        case 4: AirbagStatus = fieldValue; break;
        case 5: AirbagSwitch = fieldValue; break;
        case 6: Eject = fieldValue; break;
        case 7: Trap = fieldValue; break;
        case 8: InjuryStatus = fieldValue; break;
        case 9: TransportedBy = fieldValue; break;
        case 10: MedicalFacility = fieldValue; break;
        case 11: MedicalFacilityDesc = fieldValue; break;
        case 12: StatementYN = fieldValue; break;
        case 13: CreatedDate = fieldValue; break;
        case 14: CreatedTime = fieldValue; break;
        case 15: CreatedID = fieldValue; break;
        case 16: ModifiedDate = fieldValue; break;
        case 17: ModifiedTime = fieldValue; break;
        case 18: ModifiedID = fieldValue; break;
        case 19: Filler2 = fieldValue; break;
    }
}
/// <summary>
/// The empty string goes through each setter. With trimming off every field becomes spaces of its
/// width, and with it on every field is empty.
/// </summary>
public void tClearRec() {
    for (short i = 0; i <= tFieldCount - 1; i = (System.Int16) (i + 1)) {
        tSetFieldValue(i, System.String.Empty);
    }
}
public void tClone(System.Object sourceRecObj) {
    try {
        if (!(sourceRecObj == null)) {
            // Only the simple type name is compared, so a same-named type from another namespace
            // also reaches the reflection read.
            if (sourceRecObj.GetType().Name == this.GetType().Name) {
                // The tRecBuffer property is looked up on this type and read from the source. If
                // the source is not really of this type, GetValue throws and the catch below
                // clears this record.
                tRecBuffer = (System.String) this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
            } else {
                // Assigning an empty buffer makes every GetField fail, so each field is set to
                // empty, clearing the record the same way tClearRec does.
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
    // Trim removes whitespace at both ends, so leading spaces are lost too. With trimming off,
    // PadRight never shortens a value; the setters do the cutting.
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
/// <summary>
/// Must run before each build, because _recordToBuild is an instance field that otherwise still
/// holds the previous record.
/// </summary>
void PrepAddToRecord() {
    _recordToBuild = System.String.Empty;
}
/// <summary>
/// A positive width right-pads the piece. Zero or a negative width, which is what tRecBuffer
/// passes, appends the piece unchanged.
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

/// <summary>
/// _nextStartField is a 1-based position into _recordToSplit. 0 means not prepared and -1 means
/// exhausted, and both make GetField return empty.
/// </summary>
System.String _recordToSplit = System.String.Empty;
System.Int16 _nextStartField = 0;
void PrepGetField(System.String entireRecord) {
    _recordToSplit = entireRecord;
    _nextStartField = 1;
}
/// <summary>
/// Returns the next fieldLength characters and advances the cursor. For example, after PrepGetField
/// the first GetField(20) takes characters 0 to 19 and moves the cursor to 21.
/// </summary>
System.String GetField(System.Int16 fieldLength) {
    System.String aField = System.String.Empty;
    try {
        if (_nextStartField > 0) {
            if (fieldLength > 0) {
                aField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                _nextStartField += fieldLength;
                // Moving past the last character marks the record exhausted, so later calls return
                // empty without touching the string.
                if (_nextStartField > _recordToSplit.Length) {
                    _nextStartField = -1;
                }
            } else {
                // A zero or negative length takes everything that is left and ends the split.
                aField = _recordToSplit.Substring(_nextStartField - 1);
                _nextStartField = -1;
            }
        }
    } catch {
        // A slice past the end, or a null record, lands here. The partial field is discarded
        // rather than returned, and the cursor stays -1, so all remaining fields also come back
        // empty.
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
    // Only a short build is padded. A longer one is returned whole, and a non-positive
    // smallestLength returns the build as is.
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
        // A longer value is cut to its first 20 characters without trimming, even when
        // AutoTrimFields is on. Shorter values are trimmed or padded to 20. A null value throws
        // here.
        if (value.Length > 20) {
            _accidentNum = value.Substring(0, 20);
        } else {
            _accidentNum = GetAutoTrimmedField(value, 20);
        }
    }
}
public System.String EntityNum {
    get {
        return _entityNum;
    }
    set {
        // Same rule with a width of 3, e.g. "12345" is stored as "123".
        if (value.Length > 3) {
            _entityNum = value.Substring(0, 3);
        } else {
            _entityNum = GetAutoTrimmedField(value, 3);
        }
    }
}
public System.String SeatPos {
    get {
        return _seatPos;
    }
    set {
        // Width 2. Fields 2 to 9 and 12 all follow this two-character rule.
        if (value.Length > 2) {
            _seatPos = value.Substring(0, 2);
        } else {
            _seatPos = GetAutoTrimmedField(value, 2);
        }
    }
}
public System.String SafetySys {
    get {
        return _safetySys;
    }
    set {
        if (value.Length > 2) {
            _safetySys = value.Substring(0, 2);
        } else {
            _safetySys = GetAutoTrimmedField(value, 2);
        }
    }
}
public System.String AirbagStatus {
    get {
        return _airbagStatus;
    }
    set {
        if (value.Length > 2) {
            _airbagStatus = value.Substring(0, 2);
        } else {
            _airbagStatus = GetAutoTrimmedField(value, 2);
        }
    }
}
public System.String AirbagSwitch {
    get {
        return _airbagSwitch;
    }
    set {
        if (value.Length > 2) {
            _airbagSwitch = value.Substring(0, 2);
        } else {
            _airbagSwitch = GetAutoTrimmedField(value, 2);
        }
    }
}
public System.String Eject {
    get {
        return _eject;
    }
    set {
        if (value.Length > 2) {
            _eject = value.Substring(0, 2);
        } else {
            _eject = GetAutoTrimmedField(value, 2);
        }
    }
}
public System.String Trap {
    get {
        return _trap;
    }
    set {
        if (value.Length > 2) {
            _trap = value.Substring(0, 2);
        } else {
            _trap = GetAutoTrimmedField(value, 2);
        }
    }
}
public System.String InjuryStatus {
    get {
        return _injuryStatus;
    }
    set {
        if (value.Length > 2) {
            _injuryStatus = value.Substring(0, 2);
        } else {
            _injuryStatus = GetAutoTrimmedField(value, 2);
        }
    }
}
public System.String TransportedBy {
    get {
        return _transportedBy;
    }
    set {
        if (value.Length > 2) {
            _transportedBy = value.Substring(0, 2);
        } else {
            _transportedBy = GetAutoTrimmedField(value, 2);
        }
    }
}
public System.String MedicalFacility {
    get {
        return _medicalFacility;
    }
    set {
        // Width 8, e.g. a 10-character value keeps its first 8 characters.
        if (value.Length > 8) {
            _medicalFacility = value.Substring(0, 8);
        } else {
            _medicalFacility = GetAutoTrimmedField(value, 8);
        }
    }
}
public System.String MedicalFacilityDesc {
    get {
        return _medicalFacilityDesc;
    }
    set {
        // Width 30, the widest field apart from Filler2.
        if (value.Length > 30) {
            _medicalFacilityDesc = value.Substring(0, 30);
        } else {
            _medicalFacilityDesc = GetAutoTrimmedField(value, 30);
        }
    }
}
public System.String StatementYN {
    get {
        return _statementYN;
    }
    set {
        if (value.Length > 2) {
            _statementYN = value.Substring(0, 2);
        } else {
            _statementYN = GetAutoTrimmedField(value, 2);
        }
    }
}
public System.String CreatedDate {
    get {
        return _createdDate;
    }
    set {
        if (value.Length > 8) {
            _createdDate = value.Substring(0, 8);
        } else {
            _createdDate = GetAutoTrimmedField(value, 8);
        }
    }
}
public System.String CreatedTime {
    get {
        return _createdTime;
    }
    set {
        if (value.Length > 4) {
            _createdTime = value.Substring(0, 4);
        } else {
            _createdTime = GetAutoTrimmedField(value, 4);
        }
    }
}
public System.String CreatedID {
    get {
        return _createdID;
    }
    set {
        // Width 7, the same as ModifiedID.
        if (value.Length > 7) {
            _createdID = value.Substring(0, 7);
        } else {
            _createdID = GetAutoTrimmedField(value, 7);
        }
    }
}
public System.String ModifiedDate {
    get {
        return _modifiedDate;
    }
    set {
        if (value.Length > 8) {
            _modifiedDate = value.Substring(0, 8);
        } else {
            _modifiedDate = GetAutoTrimmedField(value, 8);
        }
    }
}
public System.String ModifiedTime {
    get {
        return _modifiedTime;
    }
    set {
        if (value.Length > 4) {
            _modifiedTime = value.Substring(0, 4);
        } else {
            _modifiedTime = GetAutoTrimmedField(value, 4);
        }
    }
}
public System.String ModifiedID {
    get {
        return _modifiedID;
    }
    set {
        if (value.Length > 7) {
            _modifiedID = value.Substring(0, 7);
        } else {
            _modifiedID = GetAutoTrimmedField(value, 7);
        }
    }
}
public System.String Filler2 {
    get {
        return _filler2;
    }
    set {
        // Width 56. As the last field it spans offsets 117 to 172, ending on the final character
        // of the 173-character record.
        if (value.Length > 56) {
            _filler2 = value.Substring(0, 56);
        } else {
            _filler2 = GetAutoTrimmedField(value, 56);
        }
    }
}
#endregion Accessor Methods
#endregion Method Block

#endregion Security Block
}
}
