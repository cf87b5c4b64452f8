/*
 * Maps a fixed-width text record of six fields, 2043 characters in all, to string properties and
 * back. The tRecBuffer getter pads each field to its width and joins them. The setter cuts the
 * input into widths in index order and assigns each slice through the property setters. Those
 * setters truncate, and then trim or pad, according to AutoTrimFields.
 */
using System;
namespace QuaveVik.Zalvero.Common.Objects {
    [Serializable]
    public class PcrMedDvME : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Sum of the six widths, 20+5+6+6+2000+6; since every field is padded to its width, a
        /// built record is exactly this long.
        /// </summary>
        private short _fixedRecordLength=2043;
        private int _fieldCount=6;
        private bool _disposed;
        private string _pcrNum=string.Empty,_seq=string.Empty,_eKGEctopy=string.Empty,_eKGCauseForChange=string.Empty,_eKGInterpretation=string.Empty,_filler=string.Empty;
        private bool _autoTrimFields;
        public bool AutoTrimFields {
            get { return _autoTrimFields; }
            set { 
                _autoTrimFields = value; 
                // Serializes and parses the record again, so each field is stored again, trimmed
                // or padded under the new mode.
                tRecBuffer = tRecBuffer; 
            }
        }
        public int tFieldCount {
            get { return _fieldCount; }
        }
        public short tFixedRecLen {
            get { return _fixedRecordLength; }
        }
        public string tRecBuffer {
            get {
                PrepAddToRecord();
                for (short fieldNumber = 0; fieldNumber <= tFieldCount - 1; 
                fieldNumber++) {
                    // No field here is named VarPortion, so every field takes this branch and the
                    // else branch is never taken.
                    if (tFieldName(fieldNumber) != "VarPortion") {
                        AddToRecord(tGetFieldValue(fieldNumber).PadRight(tFieldLength(fieldNumber)), -1); 
                    } else if (tFieldName(fieldNumber) == "VarPortion") {
                        AddToRecord(tGetFieldValue(fieldNumber), -1); 
                    }
                }
                return GetRecord(tFixedRecLen);
            }
            set {
                string sourceRecord = value; 
                PrepGetField(sourceRecord);
                for (short fieldNumber = 0; fieldNumber <= tFieldCount - 1; 
                fieldNumber++) {
                    if (tFieldName(fieldNumber) != "VarPortion") {
                        // Input past offset 2042 is ignored. Short input leaves the field that
                        // crosses its end, and every field after it, as "".
                        tSetFieldValue(fieldNumber, GetField(tFieldLength(fieldNumber))); 
                    } else if (tFieldName(fieldNumber) == "VarPortion") {
                        tSetFieldValue(fieldNumber, GetField(-1)); 
                    }
                }
            }
        }
        public string PcrNum {
            get { return _pcrNum; }
            set {
                if (value.Length > 20) {
                    _pcrNum = value.Substring(0,20);
                } else {
                    _pcrNum = GetAutoTrimmedField(value, 20);
                }
            }
        }
        public string Seq {
            get { return _seq; }
            set {
                if (value.Length > 5) {
                    _seq = value.Substring(0,5);
                } else {
                    _seq = GetAutoTrimmedField(value, 5);
                }
            }
        }
        public string EKGEctopy {
            get { return _eKGEctopy; }
            set {
                if (value.Length > 6) {
                    _eKGEctopy = value.Substring(0,6);
                } else {
                    _eKGEctopy = GetAutoTrimmedField(value, 6);
                }
            }
        }
        public string EKGCauseForChange {
             get { return _eKGCauseForChange; }
            set {
                if (value.Length > 6) {
                    _eKGCauseForChange = value.Substring(0,6);
                } else {
                    _eKGCauseForChange = GetAutoTrimmedField(value, 6);
                }
            }
        }
        /// <summary>
        /// Widest field, taking offsets 37 to 2036; longer text is cut at 2000 characters without
        /// trimming.
        /// </summary>
        public string EKGInterpretation {
            get { return _eKGInterpretation; }
            set {
                if (value.Length > 2000) {
                    _eKGInterpretation = value.Substring(0,2000);
                } else {
                    _eKGInterpretation = GetAutoTrimmedField(value, 2000);
                }
            }
        }
        /// <summary>
        /// Last field, at offsets 2037-2042. A 2043-character record fills it exactly, and the
        /// cursor then goes to 2044 and so to -1.
        /// </summary>
        public string Filler {
            get { return _filler; }
            set {
                if (value.Length > 6) {
                    _filler = value.Substring(0,6);
                } else {
                    _filler = GetAutoTrimmedField(value, 6);
                }
            }
        }
        public PcrMedDvME() { }
        public void Dispose(){
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Only sets the flag; a second call finds it set and does nothing.
        /// </summary>
        private void Dispose(bool disposing) { if (!_disposed) { _disposed = true; } }
        public string tFieldName(short fieldNumber) {
            switch (fieldNumber) {
            case 0: return "PcrNum";
            case 1: return "Seq";
            case 2: return "EKGEctopy";
            case 3: return "EKGCauseForChange";
            case 4: return "EKGInterpretation";
            case 5: return "Filler";
            }
            return string.Empty;
        }
        /// <summary>
        /// Names here are capitalized, so "pcrNum" as spelled in PcrMedDv gives -1; any unknown
        /// string gives -1.
        /// </summary>
        public short tFieldByName(string fieldName) {
            switch (fieldName) {
            case "PcrNum": return 0;
            case "Seq": return 1;
            case "EKGEctopy": return 2;
            case "EKGCauseForChange": return 3;
            case "EKGInterpretation": return 4;
            case "Filler": return 5;
            }
            return -1;
        }
        /// <summary>
        /// Zero based
        /// </summary>
        public short tFieldStartPosition(short fieldNumber) {
            // Each offset is the previous one plus its width from tFieldLength; an unknown index
            // returns 0, the same as PcrNum.
            switch (fieldNumber) {
            case 0: return 0;
            case 1: return 20;
            case 2: return 25;
            case 3: return 31;
            case 4: return 37;
            case 5: return 2037;
            }
            return 0;
        }
        public short tFieldLength(short fieldNumber) {
            switch (fieldNumber) {
            case 0: return 20;
            case 1: return 5;
            case 2: return 6;
            case 3: return 6;
            case 4: return 2000;
            case 5: return 6;
            }
            return 0;
        }
        public string tGetFieldValue(short fieldNumber) {
            switch (fieldNumber) {
            case 0: return PcrNum;
            case 1: return Seq;
            case 2: return EKGEctopy;
            case 3: return EKGCauseForChange;
            case 4: return EKGInterpretation;
            case 5: return Filler;
            }
            return string.Empty;
        }
        public void tSetFieldValue(short fieldNumber, string fieldValue) {
            switch (fieldNumber) {
            case 0: PcrNum = fieldValue;
                break;
            case 1: Seq = fieldValue;
                break;
            case 2: EKGEctopy = fieldValue;
                break;
            case 3: EKGCauseForChange = fieldValue;
                break;
            case 4: EKGInterpretation = fieldValue;
                break;
            case 5: Filler = fieldValue;
                break;
            }
        }
        public void tClearRec() {
            // Visits exactly the six fields, leaving each one as full-width spaces, or as "" when
            // trimming is on.
            for (short i = 0; i <= tFieldCount - 1; i++) {
                tSetFieldValue(i, string.Empty);
            }
        }
        /// <summary>
        /// Copies through the source's tRecBuffer read by reflection. A null source, a type whose
        /// short Name differs, or any exception clears this object instead.
        /// </summary>
        public void tClone(object sourceRecObj) {
            try {
                if (sourceRecObj != null) {
                    if (sourceRecObj.GetType().Name == GetType().Name) {
                        tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    } else { tRecBuffer = string.Empty; }
                } else { tRecBuffer = string.Empty; }
            } catch { tRecBuffer = string.Empty; }
        }
        /// <summary>
        /// Trim removes white space at both ends; when trimming is off, short values are
        /// right-padded to the field width.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength) {
            if (_autoTrimFields) {
                return fieldValue.Trim();
            } else {
                return fieldValue.PadRight(fieldLength);
            }
        }
        /// <summary>
        /// Working state for the builder and parser; each Prep method resets its side before the
        /// loop in tRecBuffer.
        /// </summary>
        private string _recordToSplit = null;
        private short _nextStartField = 0;
        private string _recordToBuild = null;
        private void PrepAddToRecord() {
            _recordToBuild = string.Empty;
        }
        private void AddToRecord(string field, short fieldLength) {
            if (fieldLength > 0) {
                _recordToBuild+=field.PadRight(fieldLength);
            } else {
                _recordToBuild+=field;
            }
        }
        private void PrepGetField(string entireRecord) {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }
        /// <summary>
        /// Reads fieldLength characters at the one-based cursor and advances it. It returns "" once
        /// the cursor is -1, or when the input is null or too short.
        /// </summary>
        private string GetField(short fieldLength) {
            string returnField = string.Empty;
            try {
                if (_nextStartField > 0) {
                    if (fieldLength > 0) {
                        returnField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField+=fieldLength;
                        if (_nextStartField > _recordToSplit.Length) {
                            _nextStartField = -1;
                        }
                    } else {
                        returnField = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            } catch {
                _nextStartField = -1;
                return string.Empty;
            }
            return returnField;
        }
        /// <summary>
        /// A built record here is already 2043 long, so it is returned unchanged; only a shorter
        /// string would be padded.
        /// </summary>
        private string GetRecord(short smallestLength) {
            string returnRecord = string.Empty;
            if (_recordToBuild.Length < smallestLength) {
                if (smallestLength > 0) {
                    returnRecord = _recordToBuild.PadRight(smallestLength).Substring(0,smallestLength);
                } else { returnRecord = _recordToBuild; }
            } else
            { returnRecord = _recordToBuild; }
            return returnRecord;
        }
    }
}
