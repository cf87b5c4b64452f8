/*
 * Holds one fixed-width text record of 21 string fields, E1 to E21, and converts it to and from a
 * single 272-character string. Each field property setter cuts a value to the field's width. When
 * the value is shorter, the setter pads it with spaces or trims it, depending on AutoTrimFields.
 * The index-based methods map positions 0 to 20 onto names, offsets, widths and property values,
 * and tRecBuffer loops over them. Its getter concatenates the padded fields through
 * PrepAddToRecord, AddToRecord and GetRecord. Its setter slices the string in field order through
 * PrepGetField and GetField, which share a cursor kept in instance fields.
 */
using System.Linq;

namespace QuaveVik.Zalvero.Common.Objects {
    /// <summary>
    /// Each field width is written in four places: the property setter, tFieldLength,
    /// tFieldStartPosition and the total in _fixedRecordLength. Changing one width means updating
    /// all of them and shifting every later start offset.
    /// </summary>
    [System.Serializable()]
    public class Oldalarm : System.IDisposable, IZalveroCommonObject {
        /// <summary>
        /// Only Dispose(bool) sets this flag and no member of the class reads it, so properties and
        /// tRecBuffer behave the same after Dispose.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// Automatically trim the white spaces from all string fields within this record.
        /// 
        /// This property defaults to:FALSE.  
        /// When you set this property to FALSE the string fields within this record will not
        /// be trimmed and will remain the length specified in the data model.
        /// </summary>
        private bool _autoTrimFields;
        /// <summary>
        /// Changing the setting rewrites every stored field at once, not only values assigned
        /// later.
        /// </summary>
        public bool AutoTrimFields {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                // Round-trips the record so each field passes through its setter again under the
                // new setting. Example: with E1 stored as "ab" plus six spaces, turning trimming
                // on stores "ab", and turning it off again restores the six spaces. The flag has
                // to be assigned first, because the setters read _autoTrimFields.
                tRecBuffer = tRecBuffer;
            }
        }
        /// <summary>
        /// Sum of all 21 widths: E21 starts at 259 and is 13 wide, so the record ends at 272.
        /// GetRecord pads a shorter built string up to this length.
        /// </summary>
        private short _fixedRecordLength = 272;
        /// <summary>
        /// Loops in tRecBuffer and tClearRec run over indexes 0 to this value minus one, so it must
        /// match the 21 cases in each switch below.
        /// </summary>
        private int _fieldCount = 21;
        public int tFieldCount {
            get { return _fieldCount; }
        }
        public short tFixedRecLen {
            get { return _fixedRecordLength; }
        }
        /// <summary>
        /// Whole-record view of the 21 fields. Reading builds the string from current values, and
        /// assigning parses a string back into every field, overwriting them all.
        /// </summary>
        public string tRecBuffer {
            get {
                // Resets the shared builder so each read starts from an empty string instead of
                // appending to the previous result.
                PrepAddToRecord();
                for (short i = 0; i <= tFieldCount - 1; i++) {
                    if(tFieldName(i) != "VarPortion") {
                        // Padding here keeps every field at its full width even when
                        // AutoTrimFields has stored it trimmed, so E2 still begins at offset 8
                        // when E1 holds "ab". Because setters store at most the width, each field
                        // adds exactly tFieldLength(i) characters.
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    } else if(tFieldName(i) == "VarPortion") {
                        AddToRecord(tGetFieldValue(i), -1);
                    }
                }
                // With every field at its width, the concatenation is 272 characters and GetRecord
                // returns it unchanged.
                return GetRecord(tFixedRecLen);
            }
            set {
                // Points the cursor at position 1 of the new string. Fields must then be read in
                // index order, since each GetField call continues where the last one stopped.
                PrepGetField(value);
                for (short i = 0; i <= tFieldCount - 1; i++) {
                    if(tFieldName(i) != "VarPortion") {
                        // A string shorter than 272 fills fields only up to the cut. With 95
                        // characters, E1 to E8 take the first 92; E9 needs up to 96, so GetField
                        // returns empty, and E9 to E21 all end up empty before their setters pad
                        // or trim them. Null or empty input clears every field the same way.
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    } else if(tFieldName(i) == "VarPortion") {
                        tSetFieldValue(i, GetField(-1));
                    }
                }
            }
        }
        private string _e1 = string.Empty;
        public string E1 {
            get { return _e1; }
            set
            {
                // Same rule in every E property. Text longer than the width keeps only its first 8
                // characters and is not trimmed, even when AutoTrimFields is on; shorter text goes
                // to GetAutoTrimmedField. Example: "ABCDEFGHIJ" stores "ABCDEFGH", while "ab"
                // stores "ab" plus six spaces, or just "ab" when trimming. A null value throws
                // NullReferenceException at value.Length.
                if(value.Length > 8) {
                    _e1 = value.Substring(0, 8);
                } else {
                    _e1 = GetAutoTrimmedField(value, 8);
                }
            }
        }
        private string _e2 = string.Empty;
        public string E2 {
            get { return _e2; }
            set
            {
                if(value.Length > 7) {
                    _e2 = value.Substring(0, 7);
                } else {
                    _e2 = GetAutoTrimmedField(value, 7);
                }
            }
        }
        private string _e3 = string.Empty;
        public string E3 {
            get { return _e3; }
            set
            {
                if(value.Length > 22) {
                    _e3 = value.Substring(0, 22);
                } else {
                    _e3 = GetAutoTrimmedField(value, 22);
                }
            }
        }
        private string _e4 = string.Empty;
        public string E4 {
            get { return _e4; }
            set
            {
                if(value.Length > 22) {
                    _e4 = value.Substring(0, 22);
                } else {
                    _e4 = GetAutoTrimmedField(value, 22);
                }
            }
        }
        private string _e5 = string.Empty;
        public string E5 {
            get { return _e5; }
            set
            {
                // One-character field: "AB" stores "A", and an empty value stores one space, or
                // stays empty when AutoTrimFields is on.
                if(value.Length > 1) {
                    _e5 = value.Substring(0, 1);
                } else {
                    _e5 = GetAutoTrimmedField(value, 1);
                }
            }
        }
        private string _e6 = string.Empty;
        public string E6 {
            get { return _e6; }
            set
            {
                if(value.Length > 5) {
                    _e6 = value.Substring(0, 5);
                } else {
                    _e6 = GetAutoTrimmedField(value, 5);
                }
            }
        }
        private string _e7 = string.Empty;
        public string E7 {
            get { return _e7; }
            set
            {
                if(value.Length > 2) {
                    _e7 = value.Substring(0, 2);
                } else {
                    _e7 = GetAutoTrimmedField(value, 2);
                }
            }
        }
        private string _e8 = string.Empty;
        public string E8 {
            get { return _e8; }
            set
            {
                if(value.Length > 25) {
                    _e8 = value.Substring(0, 25);
                } else {
                    _e8 = GetAutoTrimmedField(value, 25);
                }
            }
        }
        private string _e9 = string.Empty;
        public string E9 {
            get { return _e9; }
            set
            {
                if(value.Length > 4) {
                    _e9 = value.Substring(0, 4);
                } else {
                    _e9 = GetAutoTrimmedField(value, 4);
                }
            }
        }
        private string _e10 = string.Empty;
        public string E10 {
            get { return _e10; }
            set
            {
                if(value.Length > 4) {
                    _e10 = value.Substring(0, 4);
                } else {
                    _e10 = GetAutoTrimmedField(value, 4);
                }
            }
        }
        private string _e11 = string.Empty;
        public string E11 {
            get { return _e11; }
            set
            {
                if(value.Length > 2) {
                    _e11 = value.Substring(0, 2);
                } else {
                    _e11 = GetAutoTrimmedField(value, 2);
                }
            }
        }
        private string _e12 = string.Empty;
        public string E12 {
            get { return _e12; }
            set
            {
                if(value.Length > 25) {
                    _e12 = value.Substring(0, 25);
                } else {
                    _e12 = GetAutoTrimmedField(value, 25);
                }
            }
        }
        private string _e13 = string.Empty;
        public string E13 {
            get { return _e13; }
            set
            {
                if(value.Length > 2) {
                    _e13 = value.Substring(0, 2);
                } else {
                    _e13 = GetAutoTrimmedField(value, 2);
                }
            }
        }
        private string _e14 = string.Empty;
        public string E14 {
            get { return _e14; }
            set
            {
                if(value.Length > 10) {
                    _e14 = value.Substring(0, 10);
                } else {
                    _e14 = GetAutoTrimmedField(value, 10);
                }
            }
        }
        private string _e15 = string.Empty;
        public string E15 {
            get { return _e15; }
            set
            {
                // Widest field at 45 characters, occupying offsets 139 to 183 of the record.
                if(value.Length > 45) {
                    _e15 = value.Substring(0, 45);
                } else {
                    _e15 = GetAutoTrimmedField(value, 45);
                }
            }
        }
        private string _e16 = string.Empty;
        public string E16 {
            get { return _e16; }
            set
            {
                if(value.Length > 16) {
                    _e16 = value.Substring(0, 16);
                } else {
                    _e16 = GetAutoTrimmedField(value, 16);
                }
            }
        }
        private string _e17 = string.Empty;
        public string E17 {
            get { return _e17; }
            set
            {
                if(value.Length > 35) {
                    _e17 = value.Substring(0, 35);
                } else {
                    _e17 = GetAutoTrimmedField(value, 35);
                }
            }
        }
        private string _e18 = string.Empty;
        public string E18 {
            get { return _e18; }
            set
            {
                if(value.Length > 7) {
                    _e18 = value.Substring(0, 7);
                } else {
                    _e18 = GetAutoTrimmedField(value, 7);
                }
            }
        }
        private string _e19 = string.Empty;
        public string E19 {
            get { return _e19; }
            set
            {
                if(value.Length > 7) {
                    _e19 = value.Substring(0, 7);
                } else {
                    _e19 = GetAutoTrimmedField(value, 7);
                }
            }
        }
        private string _e20 = string.Empty;
        public string E20 {
            get { return _e20; }
            set
            {
                if(value.Length > 10) {
                    _e20 = value.Substring(0, 10);
                } else {
                    _e20 = GetAutoTrimmedField(value, 10);
                }
            }
        }
        private string _e21 = string.Empty;
        public string E21 {
            get { return _e21; }
            set
            {
                if(value.Length > 13) {
                    _e21 = value.Substring(0, 13);
                } else {
                    _e21 = GetAutoTrimmedField(value, 13);
                }
            }
        }
        /// <summary>
        /// Fields start as string.Empty rather than padded spaces, so properties return empty
        /// strings until set. tRecBuffer still emits 272 spaces because its getter pads each value.
        /// </summary>
        public Oldalarm() { }
        /// <summary>
        /// Marks the instance disposed and tells the garbage collector not to run a finalizer for
        /// it.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Sets _disposed on the first call only; later calls and the disposing argument change
        /// nothing.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if(!_disposed) {
                _disposed = true;
            }
        }
        /// <summary>
        /// Maps an index 0 to 20 onto its property name. Any other index gives an empty string,
        /// which tFieldByName turns into -1.
        /// </summary>
        public string tFieldName(short fieldNumber) {
            switch(fieldNumber) {
                case 0:
                    return "E1";
                case 1:
                    return "E2";
                case 2:
                    return "E3";
                case 3:
                    return "E4";
                case 4:
                    return "E5";
                case 5:
                    return "E6";
                case 6:
                    return "E7";
                case 7:
                    return "E8";
                case 8:
                    return "E9";
                case 9:
                    return "E10";
                case 10:
                    return "E11";
                case 11:
                    return "E12";
                case 12:
                    return "E13";
                case 13:
                    return "E14";
                case 14:
                    return "E15";
                case 15:
                    return "E16";
                case 16:
                    return "E17";
                case 17:
                    return "E18";
                case 18:
                    return "E19";
                case 19:
                    return "E20";
                case 20:
                    return "E21";
                default:
                    return string.Empty;
            }
        }
        /// <summary>
        /// Inverse of tFieldName. Matching is exact and case-sensitive, so "e1" or an unknown name
        /// returns -1, and a null name also falls to default and returns -1.
        /// </summary>
        public short tFieldByName(string fieldName) {
            switch(fieldName) {
                case "E1":
                    return 0;
                case "E2":
                    return 1;
                case "E3":
                    return 2;
                case "E4":
                    return 3;
                case "E5":
                    return 4;
                case "E6":
                    return 5;
                case "E7":
                    return 6;
                case "E8":
                    return 7;
                case "E9":
                    return 8;
                case "E10":
                    return 9;
                case "E11":
                    return 10;
                case "E12":
                    return 11;
                case "E13":
                    return 12;
                case "E14":
                    return 13;
                case "E15":
                    return 14;
                case "E16":
                    return 15;
                case "E17":
                    return 16;
                case "E18":
                    return 17;
                case "E19":
                    return 18;
                case "E20":
                    return 19;
                case "E21":
                    return 20;
                default:
                    return -1;
            }
        }
        /// <summary>
        /// Zero-based offset of each field in tRecBuffer, each being the previous offset plus the
        /// previous width, such as 15 for E3 from 8 + 7. An unknown index returns 0, the same as
        /// E1, so check the index before relying on the result.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber) {
            switch (fieldNumber) {
                case 0:
                    return 0;
                case 1:
                    return 8;
                case 2:
                    return 15;
                case 3:
                    return 37;
                case 4:
                    return 59;
                case 5:
                    return 60;
                case 6:
                    return 65;
                case 7:
                    return 67;
                case 8:
                    return 92;
                case 9:
                    return 96;
                case 10:
                    return 100;
                case 11:
                    return 102;
                case 12:
                    return 127;
                case 13:
                    return 129;
                case 14:
                    return 139;
                case 15:
                    return 184;
                case 16:
                    return 200;
                case 17:
                    return 235;
                case 18:
                    return 242;
                case 19:
                    return 249;
                case 20:
                    return 259;
                default:
                    return 0;
            }
        }
        /// <summary>
        /// Widths that tRecBuffer uses both when building and when slicing the record; they must
        /// match the limits in the property setters. An unknown index returns 0.
        /// </summary>
        public short tFieldLength(short fieldNumber) {
            switch (fieldNumber) {
                case 0:
                    return 8;
                case 1:
                    return 7;
                case 2:
                    return 22;
                case 3:
                    return 22;
                case 4:
                    return 1;
                case 5:
                    return 5;
                case 6:
                    return 2;
                case 7:
                    return 25;
                case 8:
                    return 4;
                case 9:
                    return 4;
                case 10:
                    return 2;
                case 11:
                    return 25;
                case 12:
                    return 2;
                case 13:
                    return 10;
                case 14:
                    return 45;
                case 15:
                    return 16;
                case 16:
                    return 35;
                case 17:
                    return 7;
                case 18:
                    return 7;
                case 19:
                    return 10;
                case 20:
                    return 13;
                default:
                    return 0;
            }
        }
        /// <summary>
        /// Returns the stored text, which is full width or trimmed depending on AutoTrimFields when
        /// the value was last set. An unknown index gives an empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber) {
            switch(fieldNumber) {
                case 0:
                    return E1;
                case 1:
                    return E2;
                case 2:
                    return E3;
                case 3:
                    return E4;
                case 4:
                    return E5;
                case 5:
                    return E6;
                case 6:
                    return E7;
                case 7:
                    return E8;
                case 8:
                    return E9;
                case 9:
                    return E10;
                case 10:
                    return E11;
                case 11:
                    return E12;
                case 12:
                    return E13;
                case 13:
                    return E14;
                case 14:
                    return E15;
                case 15:
                    return E16;
                case 16:
                    return E17;
                case 17:
                    return E18;
                case 18:
                    return E19;
                case 19:
                    return E20;
                case 20:
                    return E21;
                default:
                    return string.Empty;
            }
        }
        /// <summary>
        /// Assigns through the property so the width cut and the padding or trimming apply. An
        /// index outside 0 to 20 is ignored without error.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue) {
            switch(fieldNumber) {
                case 0:
                    E1 = fieldValue;
                    break;
                case 1:
                    E2 = fieldValue;
                    break;
                case 2:
                    E3 = fieldValue;
                    break;
                case 3:
                    E4 = fieldValue;
                    break;
                case 4:
                    E5 = fieldValue;
                    break;
                case 5:
                    E6 = fieldValue;
                    break;
                case 6:
                    E7 = fieldValue;
                    break;
                case 7:
                    E8 = fieldValue;
                    break;
                case 8:
                    E9 = fieldValue;
                    break;
                case 9:
                    E10 = fieldValue;
                    break;
                case 10:
                    E11 = fieldValue;
                    break;
                case 11:
                    E12 = fieldValue;
                    break;
                case 12:
                    E13 = fieldValue;
                    break;
                case 13:
                    E14 = fieldValue;
                    break;
                case 14:
                    E15 = fieldValue;
                    break;
                case 15:
                    E16 = fieldValue;
                    break;
                case 16:
                    E17 = fieldValue;
                    break;
                case 17:
                    E18 = fieldValue;
                    break;
                case 18:
                    E19 = fieldValue;
                    break;
                case 19:
                    E20 = fieldValue;
                    break;
                case 20:
                    E21 = fieldValue;
                    break;
                default:
                    // do nothing
                    break;
            }
        }
        /// <summary>
        /// Each field becomes spaces of its own width, or an empty string when AutoTrimFields is
        /// on, because the empty value goes through the setters.
        /// </summary>
        public void tClearRec() {
            for(short i = 0; i <= tFieldCount - 1; i++) {
                tSetFieldValue(i, string.Empty);
            }
        }
        /// <summary>
        /// Copies another record by reading its tRecBuffer and parsing it here. Field values move,
        /// but this instance's own AutoTrimFields setting stays and decides padding. A null source,
        /// a source whose type name differs, or any exception leaves this record cleared as if by
        /// an empty buffer.
        /// </summary>
        public void tClone(object sourceRecObj) {
            try {
                if(sourceRecObj != null) {
                    // Only the simple type name is compared, without the namespace. The property
                    // is then read from the source through reflection; if the source is another
                    // type with the same name, GetValue throws and the catch below runs.
                    if(sourceRecObj.GetType().Name == this.GetType().Name) {
                        tRecBuffer = (string)(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
                    } else {
                        tRecBuffer = string.Empty;
                    }
                } else {
                    tRecBuffer = string.Empty;
                }
            } catch {
                tRecBuffer = string.Empty;
            }
        }
        /// <summary>
        /// Pads string with spaces to the max fieldLength
        /// Trims spaces from string if AutoTrimFields = TRUE
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength) {
            // Trim removes leading as well as trailing white space, so " ab " becomes "ab".
            // Callers pass only values no longer than the width, so the padded result is exactly
            // the width.
            if (_autoTrimFields) {
                return fieldValue.Trim();
            } else {
                return fieldValue.PadRight(fieldLength);
            }
        }
        /// <summary>
        /// Input string of the parse in progress, set by PrepGetField and read by GetField.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// One-based position of the next unread character. -1 marks the input as used up, after
        /// which GetField returns empty strings until PrepGetField resets it.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Output of the build in progress, emptied by PrepAddToRecord and appended to by
        /// AddToRecord.
        /// </summary>
        private string _recordToBuild;
        private void PrepAddToRecord() {
            _recordToBuild = string.Empty;
        }
        /// <summary>
        /// A positive length pads the piece to that width; zero or negative appends it unchanged.
        /// tRecBuffer uses the second form, passing -1 after padding the value itself.
        /// </summary>
        private void AddToRecord(string field, short fieldLength) {
            if (fieldLength > 0) {
                _recordToBuild += field.PadRight(fieldLength);
            } else {
                _recordToBuild += field;
            }
        }
        private void PrepGetField(string entireRecord) {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }
        /// <summary>
        /// Returns the next fieldLength characters from the cursor and moves the cursor past them.
        /// A length of zero or less takes the rest of the string.
        /// </summary>
        private string GetField(short fieldLength) {
            string field = string.Empty;
            try {
                if(_nextStartField > 0) {
                    if(fieldLength > 0) {
                        field = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        // Reaching past the last character marks the input finished. On a
                        // 272-character record, E21 moves the cursor from 260 to 273, which
                        // exceeds 272, so it becomes -1.
                        if(_nextStartField > _recordToSplit.Length) {
                            _nextStartField = -1;
                        }
                    } else {
                        field = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            } catch {
                // Substring throws when the input is null or shorter than the requested slice. The
                // partly present field is dropped and the cursor is closed, so every later field
                // also reads as empty.
                _nextStartField = -1;
                return string.Empty;
            }
            return field;
        }
        /// <summary>
        /// Pads the built string with spaces up to smallestLength. A longer string is returned
        /// whole, not cut, and a length of zero or less leaves it as built.
        /// </summary>
        private string GetRecord(short smallestLength) {
            string recordToBuild = string.Empty;
            if(_recordToBuild.Length < smallestLength) {
                if(smallestLength > 0) {
                    recordToBuild = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                } else {
                    recordToBuild = _recordToBuild;
                }
            } else {
                recordToBuild = _recordToBuild;
            }
            return recordToBuild;
        }
    }
}
