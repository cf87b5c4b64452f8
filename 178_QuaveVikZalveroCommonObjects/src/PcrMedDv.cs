/*
 * Maps one text record of 30 fields to string properties and back: 29 fixed-width fields totalling
 * 656 characters, followed by a tail of any length, VarPortion. Reading tRecBuffer pads each fixed
 * field to its tFieldLength width and appends VarPortion. Writing tRecBuffer moves a cursor along
 * the input and passes each slice to tSetFieldValue, which goes through the property setters.
 * Those setters cut over-long values to width and then trim or pad them, depending on
 * AutoTrimFields. Name, index, offset and width are kept in step only by the parallel switches and
 * the two totals, so a field that is added or resized must change in every one of them.
 */
using System;
namespace QuaveVik.Zalvero.Common.Objects {
    [Serializable]
    public class PcrMedDv : IDisposable, IZalveroCommonObject
    {
        private bool _disposed;
        /// <summary>
        /// Equals the sum of the 29 fixed widths (20+5+10+...+7+500 = 656), which is also where
        /// VarPortion starts; GetRecord pads a built record to at least this length.
        /// </summary>
        private short _fixedRecordLength=656;
        /// <summary>
        /// Upper bound of the index loops in tRecBuffer; it must match the number of cases in the
        /// tField* switches.
        /// </summary>
        private int _fieldCount=30;
        /// <summary>
        /// Every field starts as "", not padded, so a new object returns "" from each getter until
        /// a setter or tRecBuffer assigns it.
        /// </summary>
        private string _pcrNum=string.Empty,_seq=string.Empty,_deviceID=string.Empty,_eventDate=string.Empty,_eventTime=string.Empty,_eventName=string.Empty,_waveformType=string.Empty,_deviceMode=string.Empty,_ecgLead=string.Empty,_typeOfShock=string.Empty,_energy=string.Empty,_shocksDelivered=string.Empty,_pacingRate=string.Empty,_heartRate=string.Empty,_pulseRate=string.Empty,_systolicBP=string.Empty,_diastolicBP=string.Empty,_respiratoryRate=string.Empty,_pulseOx=string.Empty,_cO2=string.Empty,_cO2units=string.Empty,_invasivePressureMean=string.Empty,_createdDate=string.Empty,_createdTime=string.Empty,_createdID=string.Empty,_modifiedDate=string.Empty,_modifiedTime=string.Empty,_modifiedID=string.Empty,_filler=string.Empty,_varPortion=string.Empty;
        /// <summary>
        /// When true, values up to their width are stored trimmed; when false, they are stored
        /// right-padded with spaces to their width.
        /// </summary>
        private bool _autoTrimFields;
        public bool AutoTrimFields {
            get { return _autoTrimFields; }
            set { 
                _autoTrimFields = value; 
                // Serializes the current fields and parses them back so each one is stored again
                // under the new mode. For example, pcrNum held as "AB" plus 18 spaces becomes "AB"
                // when trimming is switched on, and turns back into 20 characters when it is
                // switched off.
                tRecBuffer = tRecBuffer; 
            }
        }
        public int tFieldCount {
            get { return _fieldCount; }
        }
        public short tFixedRecLen {
            get { return _fixedRecordLength; }
        }
        /// <summary>
        /// The getter builds the whole record from the current fields, and the setter parses a
        /// record into them.
        /// </summary>
        public string tRecBuffer {
            get {
                PrepAddToRecord();
                // PadRight never shortens, but the setters have already cut each value to its
                // width, so each fixed field adds exactly tFieldLength characters and VarPortion
                // lands at offset 656.
                for (short fieldNumber = 0; fieldNumber <= tFieldCount - 1; 
                fieldNumber++) {
                    if (tFieldName(fieldNumber) != "VarPortion") {
                        AddToRecord(tGetFieldValue(fieldNumber).PadRight(tFieldLength(fieldNumber)), -1); 
                    } else if (tFieldName(fieldNumber) == "VarPortion") {
                        // VarPortion is appended as it is, with no padding or limit, so a
                        // non-empty VarPortion makes the record longer than 656; a null one adds
                        // nothing, because string concatenation treats null as empty.
                        AddToRecord(tGetFieldValue(fieldNumber), -1); 
                    }
                }
                // With each fixed field already at full width, the built string is at least 656
                // long, and GetRecord returns it unchanged.
                return GetRecord(tFixedRecLen);
            }
            set {
                string sourceRecord = value; 
                // Sets the read cursor to the first character; each GetField call below takes the
                // next field's width, so the loop must visit fields 0 to 29 in order.
                PrepGetField(sourceRecord);
                for (short fieldNumber = 0; fieldNumber <= tFieldCount - 1; 
                fieldNumber++) {
                    if (tFieldName(fieldNumber) != "VarPortion") {
                        // Short input leaves the later fields empty. With a 30-character record,
                        // pcrNum gets characters 0-19 and seq gets 20-24. deviceID's read of 10
                        // characters from 25 then fails inside GetField and returns "", and every
                        // later field also gets "".
                        tSetFieldValue(fieldNumber, GetField(tFieldLength(fieldNumber))); 
                    } else if (tFieldName(fieldNumber) == "VarPortion") {
                        // GetField(-1) takes everything after the fixed part; input of 656
                        // characters or fewer leaves VarPortion as "".
                        tSetFieldValue(fieldNumber, GetField(-1)); 
                    }
                }
            }
        }
        /// <summary>
        /// The setters below all follow this pattern with their own width. A longer value keeps its
        /// first characters and is not trimmed, so with trimming on, a 25-character value keeps
        /// characters 0-19 even if they end in spaces. A shorter or equal value goes through
        /// GetAutoTrimmedField. Assigning null throws at value.Length.
        /// </summary>
        public string pcrNum {
            get { return _pcrNum; }
            set {
                if (value.Length > 20) {
                    _pcrNum = value.Substring(0,20);
                } else {
                    _pcrNum = GetAutoTrimmedField(value, 20);
                }
            }
        }
        public string seq {
            get { return _seq; }
            set {
                if (value.Length > 5) {
                    _seq = value.Substring(0,5);
                } else {
                    _seq = GetAutoTrimmedField(value, 5);
                }
            }
        }
        public string deviceID {
            get { return _deviceID; }
            set {
                if (value.Length > 10) {
                    _deviceID = value.Substring(0,10);
                } else {
                    _deviceID = GetAutoTrimmedField(value, 10);
                }
            }
        }
        public string eventDate {
            get { return _eventDate; }
            set {
                if (value.Length > 8) {
                    _eventDate = value.Substring(0,8);
                } else {
                    _eventDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        public string eventTime {
            get { return _eventTime; }
            set {
                if (value.Length > 4) {
                    _eventTime = value.Substring(0,4);
                } else {
                    _eventTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        public string eventName {
            get { return _eventName; }
            set {
                if (value.Length > 5) {
                    _eventName = value.Substring(0,5);
                } else {
                    _eventName = GetAutoTrimmedField(value, 5);
                }
            }
        }
        public string waveformType {
            get { return _waveformType; }
            set {
                if (value.Length > 5) {
                    _waveformType = value.Substring(0,5);
                } else {
                    _waveformType = GetAutoTrimmedField(value, 5);
                }
            }
        }
        public string deviceMode {
            get { return _deviceMode; }
            set {
                if (value.Length > 5) {
                    _deviceMode = value.Substring(0,5);
                } else {
                    _deviceMode = GetAutoTrimmedField(value, 5);
                }
            }
        }
        public string ecgLead {
            get { return _ecgLead; }
            set {
                if (value.Length > 5) {
                    _ecgLead = value.Substring(0,5);
                } else {
                    _ecgLead = GetAutoTrimmedField(value, 5);
                }
            }
        }
        public string typeOfShock {
            get { return _typeOfShock; }
            set {
                if (value.Length > 5) {
                    _typeOfShock = value.Substring(0,5);
                } else {
                    _typeOfShock = GetAutoTrimmedField(value, 5);
                }
            }
        }
        public string energy {
            get { return _energy; }
            set {
                if (value.Length > 9) {
                    _energy = value.Substring(0,9);
                } else {
                    _energy = GetAutoTrimmedField(value, 9);
                }
            }
        }
        public string shocksDelivered {
            get { return _shocksDelivered; }
            set {
                if (value.Length > 3) {
                    _shocksDelivered = value.Substring(0,3);
                } else {
                    _shocksDelivered = GetAutoTrimmedField(value, 3);
                }
            }
        }
        public string pacingRate {
            get { return _pacingRate; }
            set {
                if (value.Length > 4) {
                    _pacingRate = value.Substring(0,4);
                } else {
                    _pacingRate = GetAutoTrimmedField(value, 4);
                }
            }
        }
        public string heartRate {
            get { return _heartRate; }
            set {
                if (value.Length > 3) {
                    _heartRate = value.Substring(0,3);
                } else {
                    _heartRate = GetAutoTrimmedField(value, 3);
                }
            }
        }
        public string pulseRate {
            get { return _pulseRate; }
            set {
                if (value.Length > 3) {
                    _pulseRate = value.Substring(0,3);
                } else {
                    _pulseRate = GetAutoTrimmedField(value, 3);
                }
            }
        }
        public string systolicBP {
            get { return _systolicBP; }
            set {
                if (value.Length > 3) {
                    _systolicBP = value.Substring(0,3);
                } else {
                    _systolicBP = GetAutoTrimmedField(value, 3);
                }
            }
        }
        public string diastolicBP {
            get { return _diastolicBP; }
            set {
                if (value.Length > 3) {
                    _diastolicBP = value.Substring(0,3);
                } else {
                    _diastolicBP = GetAutoTrimmedField(value, 3);
                }
            }
        }
        public string respiratoryRate {
            get { return _respiratoryRate; }
            set {
                if (value.Length > 3) {
                    _respiratoryRate = value.Substring(0,3);
                } else {
                    _respiratoryRate = GetAutoTrimmedField(value, 3);
                }
            }
        }
        public string pulseOx {
            get { return _pulseOx; }
            set {
                if (value.Length > 3) {
                    _pulseOx = value.Substring(0,3);
                } else {
                    _pulseOx = GetAutoTrimmedField(value, 3);
                }
            }
        }
        public string CO2 {
             get { return _cO2; }
            set {
                if (value.Length > 3) {
                    _cO2 = value.Substring(0,3);
                } else {
                    _cO2 = GetAutoTrimmedField(value, 3);
                }
            }
        }
        public string CO2units {
            get { return _cO2units; }
            set {
                if (value.Length > 5) {
                    _cO2units = value.Substring(0,5);
                } else {
                    _cO2units = GetAutoTrimmedField(value, 5);
                }
            }
        }
        public string invasivePressureMean {
            get { return _invasivePressureMean; }
            set {
                if (value.Length > 4) {
                    _invasivePressureMean = value.Substring(0,4);
                } else {
                    _invasivePressureMean = GetAutoTrimmedField(value, 4);
                }
            }
        }
        public string CreatedDate {
            get { return _createdDate; }
            set {
                if (value.Length > 8) {
                    _createdDate = value.Substring(0,8);
                } else {
                    _createdDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        public string CreatedTime {
            get { return _createdTime; }
            set {
                if (value.Length > 4) {
                    _createdTime = value.Substring(0,4);
                } else {
                    _createdTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        public string CreatedID {
            get { return _createdID; }
            set {
                if (value.Length > 7) {
                    _createdID = value.Substring(0,7);
                } else {
                    _createdID = GetAutoTrimmedField(value, 7);
                }
            }
        }
        public string modifiedDate {
            get { return _modifiedDate; }
            set {
                if (value.Length > 8) {
                    _modifiedDate = value.Substring(0,8);
                } else {
                    _modifiedDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        public string modifiedTime {
            get { return _modifiedTime; }
            set {
                if (value.Length > 4) {
                    _modifiedTime = value.Substring(0,4);
                } else {
                    _modifiedTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        public string modifiedID {
            get { return _modifiedID; }
            set {
                if (value.Length > 7) {
                    _modifiedID = value.Substring(0,7);
                } else {
                    _modifiedID = GetAutoTrimmedField(value, 7);
                }
            }
        }
        /// <summary>
        /// Widest fixed field, taking offsets 156 to 655 and so ending where VarPortion begins.
        /// </summary>
        public string filler {
            get { return _filler; }
            set {
                if (value.Length > 500) {
                    _filler = value.Substring(0,500);
                } else {
                    _filler = GetAutoTrimmedField(value, 500);
                }
            }
        }
        /// <summary>
        /// The only property with no width check and no trimming; it stores exactly what is given.
        /// </summary>
        public string VarPortion {
            get { return _varPortion; }
            set { _varPortion = value; }
        }
        public PcrMedDv() { }
        /// <summary>
        /// Sets the disposed flag; on a second call the flag is already set and nothing more
        /// happens.
        /// </summary>
        public void Dispose(){
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        private void Dispose(bool disposing) { if (!_disposed) { _disposed = true; } }
        /// <summary>
        /// Index-to-name map in record order. tRecBuffer compares these names with "VarPortion" to
        /// choose how a field is read and written. An unknown index gives "".
        /// </summary>
        public string tFieldName(short fieldNumber) {
            switch (fieldNumber) {
            case 0: return "pcrNum";
            case 1: return "seq";
            case 2: return "deviceID";
            case 3: return "eventDate";
            case 4: return "eventTime";
            case 5: return "eventName";
            case 6: return "waveformType";
            case 7: return "deviceMode";
            case 8: return "ecgLead";
            case 9: return "typeOfShock";
            case 10: return "energy";
            case 11: return "shocksDelivered";
            case 12: return "pacingRate";
            case 13: return "heartRate";
            case 14: return "pulseRate";
            case 15: return "systolicBP";
            case 16: return "diastolicBP";
            case 17: return "respiratoryRate";
            case 18: return "pulseOx";
            case 19: return "CO2";
            case 20: return "CO2units";
            case 21: return "invasivePressureMean";
            case 22: return "CreatedDate";
            case 23: return "CreatedTime";
            case 24: return "CreatedID";
            case 25: return "modifiedDate";
            case 26: return "modifiedTime";
            case 27: return "modifiedID";
            case 28: return "filler";
            case 29: return "VarPortion";
            }
            return string.Empty;
        }
        /// <summary>
        /// Inverse of tFieldName; matching is case-sensitive, and any other string gives -1.
        /// </summary>
        public short tFieldByName(string fieldName) {
            switch (fieldName) {
            case "pcrNum": return 0;
            case "seq": return 1;
            case "deviceID": return 2;
            case "eventDate": return 3;
            case "eventTime": return 4;
            case "eventName": return 5;
            case "waveformType": return 6;
            case "deviceMode": return 7;
            case "ecgLead": return 8;
            case "typeOfShock": return 9;
            case "energy": return 10;
            case "shocksDelivered": return 11;
            case "pacingRate": return 12;
            case "heartRate": return 13;
            case "pulseRate": return 14;
            case "systolicBP": return 15;
            case "diastolicBP": return 16;
            case "respiratoryRate": return 17;
            case "pulseOx": return 18;
            case "CO2": return 19;
            case "CO2units": return 20;
            case "invasivePressureMean": return 21;
            case "CreatedDate": return 22;
            case "CreatedTime": return 23;
            case "CreatedID": return 24;
            case "modifiedDate": return 25;
            case "modifiedTime": return 26;
            case "modifiedID": return 27;
            case "filler": return 28;
            case "VarPortion": return 29;
            }
            return -1;
        }
        /// <summary>
        /// Zero based
        /// </summary>
        public short tFieldStartPosition(short fieldNumber) {
            // Each offset is the previous offset plus that field's width; for example, seq starts
            // at 20 because pcrNum is 20 wide. An unknown index returns 0, the same as pcrNum.
            switch (fieldNumber) {
            case 0: return 0;
            case 1: return 20;
            case 2: return 25;
            case 3: return 35;
            case 4: return 43;
            case 5: return 47;
            case 6: return 52;
            case 7: return 57;
            case 8: return 62;
            case 9: return 67;
            case 10: return 72;
            case 11: return 81;
            case 12: return 84;
            case 13: return 88;
            case 14: return 91;
            case 15: return 94;
            case 16: return 97;
            case 17: return 100;
            case 18: return 103;
            case 19: return 106;
            case 20: return 109;
            case 21: return 114;
            case 22: return 118;
            case 23: return 126;
            case 24: return 130;
            case 25: return 137;
            case 26: return 145;
            case 27: return 149;
            case 28: return 156;
            case 29: return 656;
            }
            return 0;
        }
        /// <summary>
        /// Both directions of tRecBuffer read these widths, and they must agree with the setter
        /// limits and with tFieldStartPosition. An unknown index gives 0.
        /// </summary>
        public short tFieldLength(short fieldNumber) {
            switch (fieldNumber) {
            case 0: return 20;
            case 1: return 5;
            case 2: return 10;
            case 3: return 8;
            case 4: return 4;
            case 5: return 5;
            case 6: return 5;
            case 7: return 5;
            case 8: return 5;
            case 9: return 5;
            case 10: return 9;
            case 11: return 3;
            case 12: return 4;
            case 13: return 3;
            case 14: return 3;
            case 15: return 3;
            case 16: return 3;
            case 17: return 3;
            case 18: return 3;
            case 19: return 3;
            case 20: return 5;
            case 21: return 4;
            case 22: return 8;
            case 23: return 4;
            case 24: return 7;
            case 25: return 8;
            case 26: return 4;
            case 27: return 7;
            case 28: return 500;
            // tRecBuffer never reads this width, because it handles VarPortion by name, and the
            // VarPortion setter applies no limit.
            case 29: return 15728;
            }
            return 0;
        }
        /// <summary>
        /// Returns stored values, which their setters have already padded or trimmed; an unknown
        /// index gives "".
        /// </summary>
        public string tGetFieldValue(short fieldNumber) {
            switch (fieldNumber) {
            case 0: return pcrNum;
            case 1: return seq;
            case 2: return deviceID;
            case 3: return eventDate;
            case 4: return eventTime;
            case 5: return eventName;
            case 6: return waveformType;
            case 7: return deviceMode;
            case 8: return ecgLead;
            case 9: return typeOfShock;
            case 10: return energy;
            case 11: return shocksDelivered;
            case 12: return pacingRate;
            case 13: return heartRate;
            case 14: return pulseRate;
            case 15: return systolicBP;
            case 16: return diastolicBP;
            case 17: return respiratoryRate;
            case 18: return pulseOx;
            case 19: return CO2;
            case 20: return CO2units;
            case 21: return invasivePressureMean;
            case 22: return CreatedDate;
            case 23: return CreatedTime;
            case 24: return CreatedID;
            case 25: return modifiedDate;
            case 26: return modifiedTime;
            case 27: return modifiedID;
            case 28: return filler;
            case 29: return VarPortion;
            }
            return string.Empty;
        }
        /// <summary>
        /// Assigns through the properties, so truncation and the trim rule apply to every field set
        /// by index, including those parsed by tRecBuffer; an unknown index is ignored.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue) {
            switch (fieldNumber) {
            case 0: pcrNum = fieldValue;
                break;
            case 1: seq = fieldValue;
                break;
            case 2: deviceID = fieldValue;
                break;
            case 3: eventDate = fieldValue;
                break;
            case 4: eventTime = fieldValue;
                break;
            case 5: eventName = fieldValue;
                break;
            case 6: waveformType = fieldValue;
                break;
            case 7: deviceMode = fieldValue;
                break;
            case 8: ecgLead = fieldValue;
                break;
            case 9: typeOfShock = fieldValue;
                break;
            case 10: energy = fieldValue;
                break;
            case 11: shocksDelivered = fieldValue;
                break;
            case 12: pacingRate = fieldValue;
                break;
            case 13: heartRate = fieldValue;
                break;
            case 14: pulseRate = fieldValue;
                break;
            case 15: systolicBP = fieldValue;
                break;
            case 16: diastolicBP = fieldValue;
                break;
            case 17: respiratoryRate = fieldValue;
                break;
            case 18: pulseOx = fieldValue;
                break;
            case 19: CO2 = fieldValue;
                break;
            case 20: CO2units = fieldValue;
                break;
            case 21: invasivePressureMean = fieldValue;
                break;
            case 22: CreatedDate = fieldValue;
                break;
            case 23: CreatedTime = fieldValue;
                break;
            case 24: CreatedID = fieldValue;
                break;
            case 25: modifiedDate = fieldValue;
                break;
            case 26: modifiedTime = fieldValue;
                break;
            case 27: modifiedID = fieldValue;
                break;
            case 28: filler = fieldValue;
                break;
            case 29: VarPortion = fieldValue;
                break;
            }
        }
        /// <summary>
        /// Sets each field to "" through its setter, so fixed fields become spaces at full width
        /// when AutoTrimFields is off and "" when it is on; VarPortion becomes "".
        /// </summary>
        public void tClearRec() {
            for (short i = 0; i <= tFieldCount; i++) {
                tSetFieldValue(i, string.Empty);
            }
        }
        /// <summary>
        /// Copies by reading the source's tRecBuffer through reflection and parsing it here, so the
        /// copy takes this object's AutoTrimFields mode. Types are compared by short Name only.
        /// </summary>
        public void tClone(object sourceRecObj) {
            // A null source, a type with another name, or any exception leaves this object
            // cleared. Parsing "" makes the first read fail inside GetField, so every field is set
            // to "".
            try {
                if (sourceRecObj != null) {
                    if (sourceRecObj.GetType().Name == GetType().Name) {
                        tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    } else { tRecBuffer = string.Empty; }
                } else { tRecBuffer = string.Empty; }
            } catch { tRecBuffer = string.Empty; }
        }
        /// <summary>
        /// Trim removes leading and trailing white space, so "  AB " is stored as "AB" when
        /// trimming; otherwise "AB" in a width-5 field becomes "AB   ".
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength) {
            if (_autoTrimFields) {
                return fieldValue.Trim();
            } else {
                return fieldValue.PadRight(fieldLength);
            }
        }
        /// <summary>
        /// Working state shared by the helpers below. PrepAddToRecord must run before AddToRecord
        /// and GetRecord, and PrepGetField must run before GetField.
        /// </summary>
        private string _recordToSplit = null;
        /// <summary>
        /// One-based cursor into _recordToSplit. It is -1 once the input is used up or a read has
        /// failed, after which GetField returns "".
        /// </summary>
        private short _nextStartField = 0;
        private string _recordToBuild = null;
        private void PrepAddToRecord() {
            _recordToBuild = string.Empty;
        }
        /// <summary>
        /// A positive length pads the field to that width; calls in this class pass -1, so the
        /// field is appended as given and the caller does the padding.
        /// </summary>
        private void AddToRecord(string field, short fieldLength) {
            if (fieldLength > 0) {
                _recordToBuild+=field.PadRight(fieldLength);
            } else {
                _recordToBuild+=field;
            }
        }
        private void PrepGetField(string entireRecord) {
            _recordToSplit = entireRecord;
            // Starts at 1 because the cursor is one-based; GetField subtracts 1 for Substring.
            _nextStartField = 1;
        }
        private string GetField(short fieldLength) {
            string returnField = string.Empty;
            try {
                if (_nextStartField > 0) {
                    if (fieldLength > 0) {
                        // Substring throws when fewer than fieldLength characters remain; the
                        // catch below handles it.
                        returnField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField+=fieldLength;
                        // Once the cursor passes the last character it is set to -1. A
                        // 656-character record leaves it at 657 after filler, so VarPortion reads
                        // as "".
                        if (_nextStartField > _recordToSplit.Length) {
                            _nextStartField = -1;
                        }
                    } else {
                        // A length of zero or less takes the rest of the string and ends the
                        // parse.
                        returnField = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            } catch {
                // A failed read, including a null record, gives "" and stops all further reads.
                _nextStartField = -1;
                return string.Empty;
            }
            return returnField;
        }
        /// <summary>
        /// Pads a shorter built record with spaces up to smallestLength, and the Substring keeps
        /// exactly that length. A longer record, or a smallestLength of zero or less, is returned
        /// unchanged, so VarPortion is never cut.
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
