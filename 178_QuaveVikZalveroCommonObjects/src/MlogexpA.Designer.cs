namespace QuaveVik.Zalvero.Common.Objects {
    using System;
    
    [Serializable()]
    public class MlogexpA : System.IDisposable, IZalveroCommonObject {
        #region Member Variables.
        private bool _disposed = false;
        private bool _autoTrimFields = false;
        private string _recordToSplit = null;
        private Int16 _nextStartField = 0;
        private string _recordToBuild = null;
        #endregion
        #region Constants.
        private Int16 _fixedRecordLength = 268;
        private Int32 _fieldCount = 24;
        #endregion
        #region Structure Object Fields.
        private String _autoIncID = String.Empty;
        private String _priority = String.Empty;
        private String _msgServerID = String.Empty;
        private String _msgLogDate = String.Empty;
        private String _msgLogTime = String.Empty;
        private String _instance = String.Empty;
        private String _seq = String.Empty;
        private String _connectionType = String.Empty;
        private String _deviceIDFrom = String.Empty;
        private String _personnelID = String.Empty;
        private String _deviceIDTo = String.Empty;
        private String _iPAddress = String.Empty;
        private String _messageType = String.Empty;
        private String _routingAgencyFrom = String.Empty;
        private String _routingAgencyTo = String.Empty;
        private String _msgDirectionSR = String.Empty;
        private String _msgErrorYN = String.Empty;
        private String _unitID = String.Empty;
        private String _msgDateOrigQueued = String.Empty;
        private String _msgTimeOrigQueud = String.Empty;
        private String _msgOrigPriority = String.Empty;
        private String _msgQueuedFrom = String.Empty;
        private String _filler = String.Empty;
        private String _varPortion = String.Empty;
        #endregion
        #region Construction.

        /// <summary>
        /// This is the constructor.
        /// </summary>
        public MlogexpA() {
            return;
        }
        #endregion
        #region Destruction.

        /// <summary>
        /// This method disposes this class.
        /// </summary>
        public void Dispose() {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// This method disposes the object.
        /// </summary>
        private void Dispose(bool disposing) {
            if (!this._disposed) {
                this._disposed = true;
            }
        }
        #endregion
        #region Public Methods.

        /// <summary>
        /// This method returns the field name.
        /// </summary>
        public string tFieldName(Int16 fieldNumber) {
            switch(fieldNumber) {
                case 0: return "AutoIncID";
                case 1: return "Priority";
                case 2: return "MsgServerID";
                case 3: return "MsgLogDate";
                case 4: return "MsgLogTime";
                case 5: return "Instance";
                case 6: return "Seq";
                case 7: return "ConnectionType";
                case 8: return "DeviceIDFrom";
                case 9: return "PersonnelID";
                case 10: return "DeviceIDTo";
                case 11: return "IPAddress";
                case 12: return "MessageType";
                case 13: return "RoutingAgencyFrom";
                case 14: return "RoutingAgencyTo";
                case 15: return "MsgDirectionSR";
                case 16: return "MsgErrorYN";
                case 17: return "UnitID";
                case 18: return "MsgDateOrigQueued";
                case 19: return "MsgTimeOrigQueud";
                case 20: return "MsgOrigPriority";
                case 21: return "MsgQueuedFrom";
                case 22: return "Filler";
                case 23: return "VarPortion";
                default: return string.Empty;
            }
        }
        
        /// <summary>
        /// This method returns the field number by name.
        /// </summary>
        public Int16 tFieldByName(string fieldName) {
            switch(fieldName) {
                case "AutoIncID": return 0;
                case "Priority": return 1;
                case "MsgServerID": return 2;
                case "MsgLogDate": return 3;
                case "MsgLogTime": return 4;
                case "Instance": return 5;
                case "Seq": return 6;
                case "ConnectionType": return 7;
                case "DeviceIDFrom": return 8;
                case "PersonnelID": return 9;
                case "DeviceIDTo": return 10;
                case "IPAddress": return 11;
                case "MessageType": return 12;
                case "RoutingAgencyFrom": return 13;
                case "RoutingAgencyTo": return 14;
                case "MsgDirectionSR": return 15;
                case "MsgErrorYN": return 16;
                case "UnitID": return 17;
                case "MsgDateOrigQueued": return 18;
                case "MsgTimeOrigQueud": return 19;
                case "MsgOrigPriority": return 20;
                case "MsgQueuedFrom": return 21;
                case "Filler": return 22;
                case "VarPortion": return 23;
                default: return -1;
            }
        }
        
        /// <summary>
        /// This method returns the starting position.
        /// </summary>
        public Int16 tFieldStartPosition(Int16 fieldNumber) {
            switch(fieldNumber) {
                case 0: return 0;
                case 1: return 4;
                case 2: return 6;
                case 3: return 16;
                case 4: return 24;
                case 5: return 30;
                case 6: return 32;
                case 7: return 35;
                case 8: return 36;
                case 9: return 51;
                case 10: return 58;
                case 11: return 73;
                case 12: return 88;
                case 13: return 93;
                case 14: return 113;
                case 15: return 133;
                case 16: return 134;
                case 17: return 135;
                case 18: return 142;
                case 19: return 150;
                case 20: return 156;
                case 21: return 158;
                case 22: return 168;
                case 23: return 268;
                default: return 0;
            }
        }
        
        /// <summary>
        /// This method returns the field length.
        /// </summary>
        public Int16 tFieldLength(Int16 fieldNumber) {
            switch(fieldNumber) {
                case 0: return 4;
                case 1: return 2;
                case 2: return 10;
                case 3: return 8;
                case 4: return 6;
                case 5: return 2;
                case 6: return 3;
                case 7: return 1;
                case 8: return 15;
                case 9: return 7;
                case 10: return 15;
                case 11: return 15;
                case 12: return 5;
                case 13: return 20;
                case 14: return 20;
                case 15: return 1;
                case 16: return 1;
                case 17: return 7;
                case 18: return 8;
                case 19: return 6;
                case 20: return 2;
                case 21: return 10;
                case 22: return 100;
                case 23: return 16116;
                default: return 0;
            }
        }

        /// <summary>
        /// This method gets the field value.
        /// </summary>
        public string tGetFieldValue(Int16 fieldNumber) {
            switch(fieldNumber) {
                case 0: return AutoIncID;
                case 1: return Priority;
                case 2: return MsgServerID;
                case 3: return MsgLogDate;
                case 4: return MsgLogTime;
                case 5: return Instance;
                case 6: return Seq;
                case 7: return ConnectionType;
                case 8: return DeviceIDFrom;
                case 9: return PersonnelID;
                case 10: return DeviceIDTo;
                case 11: return IPAddress;
                case 12: return MessageType;
                case 13: return RoutingAgencyFrom;
                case 14: return RoutingAgencyTo;
                case 15: return MsgDirectionSR;
                case 16: return MsgErrorYN;
                case 17: return UnitID;
                case 18: return MsgDateOrigQueued;
                case 19: return MsgTimeOrigQueud;
                case 20: return MsgOrigPriority;
                case 21: return MsgQueuedFrom;
                case 22: return Filler;
                case 23: return VarPortion;
                default: return string.Empty;
            }
        }
        
        /// <summary>
        /// This method sets the field value.
        /// </summary>
        public void tSetFieldValue(Int16 fieldNumber, string fieldValue) {
            switch(fieldNumber) {
                case 0: AutoIncID = fieldValue; break;
                case 1: Priority = fieldValue; break;
                case 2: MsgServerID = fieldValue; break;
                case 3: MsgLogDate = fieldValue; break;
                case 4: MsgLogTime = fieldValue; break;
                case 5: Instance = fieldValue; break;
                case 6: Seq = fieldValue; break;
                case 7: ConnectionType = fieldValue; break;
                case 8: DeviceIDFrom = fieldValue; break;
                case 9: PersonnelID = fieldValue; break;
                case 10: DeviceIDTo = fieldValue; break;
                case 11: IPAddress = fieldValue; break;
                case 12: MessageType = fieldValue; break;
                case 13: RoutingAgencyFrom = fieldValue; break;
                case 14: RoutingAgencyTo = fieldValue; break;
                case 15: MsgDirectionSR = fieldValue; break;
                case 16: MsgErrorYN = fieldValue; break;
                case 17: UnitID = fieldValue; break;
                case 18: MsgDateOrigQueued = fieldValue; break;
                case 19: MsgTimeOrigQueud = fieldValue; break;
                case 20: MsgOrigPriority = fieldValue; break;
                case 21: MsgQueuedFrom = fieldValue; break;
                case 22: Filler = fieldValue; break;
                case 23: VarPortion = fieldValue; break;
            }
            return;
        }
        
        /// <summary>
        /// This method clears the specified record.
        /// </summary>
        public void tClearRec() {
            for (Int16 i = 0; (i <= this.tFieldCount); i = (Int16)(i + 1)) {
                this.tSetFieldValue(i, string.Empty);
            }
            return;
        }

        /// <summary>
        /// This method clones the specified record.
        /// </summary>
        public void tClone(object sourceRecObj) {
            try {
                if ((sourceRecObj != null)) {
                    if ((sourceRecObj.GetType().Name == this.GetType().Name)) {
                        this.tRecBuffer = ((string)(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null)));
                    }
                    else {
                        this.tRecBuffer = string.Empty;
                    }
                }
                else {
                    this.tRecBuffer = string.Empty;
                }
            }
            catch {
                this.tRecBuffer = string.Empty;
            }
            return;
        }

        /// <summary>
        /// This method gets the auto trimmed field.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, Int16 fieldLength) {
            if (this._autoTrimFields) {
                return fieldValue.Trim();
            }
            else {
                return fieldValue.PadRight(fieldLength);
            }
        }
        
        /// <summary>
        /// This method prepares a record to build.
        /// </summary>
        private void PrepAddToRecord() {
            this._recordToBuild = string.Empty;
            return;
        }
        
        /// <summary>
        /// This method adds the specified field to the record.
        /// </summary>
        private void AddToRecord(string field, Int16 fieldLength) {
            if ((fieldLength > 0)) {
                this._recordToBuild = (this._recordToBuild + field.PadRight(fieldLength));
            }
            else {
                this._recordToBuild = (this._recordToBuild + field);
            }
            return;
        }
        
        /// <summary>
        /// This method prepares the field.
        /// </summary>
        private void PrepGetField(string entireRecord) {
            this._recordToSplit = entireRecord;
            this._nextStartField = 1;
            return;
        }
        
        /// <summary>
        /// This method gets the field.
        /// </summary>
        private string GetField(Int16 fieldLength) {
            String field = string.Empty;
            try {
                if ((this._nextStartField > 0)) {
                    if ((fieldLength > 0)) {
                        field = this._recordToSplit.Substring((this._nextStartField - 1), fieldLength);
                        this._nextStartField = (Int16)(this._nextStartField + fieldLength);
                        if ((this._nextStartField > this._recordToSplit.Length)) {
                            this._nextStartField = -1;
                        }
                    }
                    else {
                        field = this._recordToSplit.Substring((this._nextStartField - 1));
                        this._nextStartField = -1;
                    }
                }
            }
            catch {
                this._nextStartField = -1;
                return string.Empty;
            }
            return field;
        }
        
        /// <summary>
        /// This method gets the record.
        /// </summary>
        private string GetRecord(Int16 smallestLength) {
            String record = string.Empty;
            if ((this._recordToBuild.Length < smallestLength)) {
                if ((smallestLength > 0)) {
                    record = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else {
                    record = this._recordToBuild;
                }
            }
            else {
                record = this._recordToBuild;
            }
            return record;
        }

        /// <summary>
        /// This property represents the return message buffer.
        /// </summary>
        public string tRecBuffer {
            get {
                this.PrepAddToRecord();
                for (Int16 i = 0; (i <= (this.tFieldCount - 1)); i = (Int16)(i + 1)) {
                    if ((this.tFieldName(i) != "VarPortion")) {
                        this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
                    }
                    else if ((this.tFieldName(i) == "VarPortion")) {
                        this.AddToRecord(this.tGetFieldValue(i), -1);
                    }
                }
                return this.GetRecord(this.tFixedRecLen);
            }
            set {
                this.PrepGetField(value);
                for (Int16 i = 0; (i <= (this.tFieldCount - 1)); i = (Int16)(i + 1)) {
                    if ((this.tFieldName(i) != "VarPortion")) {
                        this.tSetFieldValue(i, this.GetField(this.tFieldLength(i)));
                    }
                    else if ((this.tFieldName(i) == "VarPortion")) {
                        this.tSetFieldValue(i, this.GetField(-1));
                    }
                }
            }
        }

        /// <summary>
        /// This property represents the field count.
        /// </summary>
        public Int32 tFieldCount {
            get {
                return this._fieldCount;
            }
        }

        /// <summary>
        /// This property represents the fixed record length.
        /// </summary>
        public Int16 tFixedRecLen {
            get {
                return this._fixedRecordLength;
            }
        }
        
        /// <summary>
        /// This property specifies if the record should automatically trim the left and right side of each field.
        /// </summary>
        public bool AutoTrimFields {
            get {
                return this._autoTrimFields;
            }
            set {
                this._autoTrimFields = value;
                // This statement forces all fields to adjust their values.
                this.tRecBuffer = this.tRecBuffer;
                return;
            }
        }
        #endregion
        #region Properties.

        /// <summary>
        /// This property represents field AutoIncID.
        /// </summary>
        public String AutoIncID {
            get {
                return this._autoIncID;
            }
            set {
                if ((value.Length > 4)) {
                    this._autoIncID = value.Substring(0, 4);
                }
                else {
                    this._autoIncID = GetAutoTrimmedField(value, 4);
                }
                return;
            }
        }
        
        /// <summary>
        /// This property represents field Priority.
        /// </summary>
        public String Priority {
            get {
                return this._priority;
            }
            set {
                if ((value.Length > 2)) {
                    this._priority = value.Substring(0, 2);
                }
                else {
                    this._priority = GetAutoTrimmedField(value, 2);
                }
                return;
            }
        }
        
        /// <summary>
        /// This property represents field MsgServerID.
        /// </summary>
        public String MsgServerID {
            get {
                return this._msgServerID;
            }
            set {
                if ((value.Length > 10)) {
                    this._msgServerID = value.Substring(0, 10);
                }
                else {
                    this._msgServerID = GetAutoTrimmedField(value, 10);
                }
                return;
            }
        }
        
        /// <summary>
        /// This property represents field MsgLogDate.
        /// </summary>
        public String MsgLogDate {
            get {
                return this._msgLogDate;
            }
            set {
                if ((value.Length > 8)) {
                    this._msgLogDate = value.Substring(0, 8);
                }
                else {
                    this._msgLogDate = GetAutoTrimmedField(value, 8);
                }
                return;
            }
        }
        
        /// <summary>
        /// This property represents field MsgLogTime.
        /// </summary>
        public String MsgLogTime {
            get {
                return this._msgLogTime;
            }
            set {
                if ((value.Length > 6)) {
                    this._msgLogTime = value.Substring(0, 6);
                }
                else {
                    this._msgLogTime = GetAutoTrimmedField(value, 6);
                }
                return;
            }
        }
        
        /// <summary>
        /// This property represents field Instance.
        /// </summary>
        public String Instance {
            get {
                return this._instance;
            }
            set {
                if ((value.Length > 2)) {
                    this._instance = value.Substring(0, 2);
                }
                else {
                    this._instance = GetAutoTrimmedField(value, 2);
                }
                return;
            }
        }
        
        /// <summary>
        /// This property represents field Seq.
        /// </summary>
        public String Seq {
            get {
                return this._seq;
            }
            set {
                if ((value.Length > 3)) {
                    this._seq = value.Substring(0, 3);
                }
                else {
                    this._seq = GetAutoTrimmedField(value, 3);
                }
                return;
            }
        }
        
        /// <summary>
        /// This property represents field ConnectionType.
        /// </summary>
        public String ConnectionType {
            get {
                return this._connectionType;
            }
            set {
                if ((value.Length > 1)) {
                    this._connectionType = value.Substring(0, 1);
                }
                else {
                    this._connectionType = GetAutoTrimmedField(value, 1);
                }
                return;
            }
        }
        
        /// <summary>
        /// This property represents field DeviceIDFrom.
        /// </summary>
        public String DeviceIDFrom {
            get {
                return this._deviceIDFrom;
            }
            set {
                if ((value.Length > 15)) {
                    this._deviceIDFrom = value.Substring(0, 15);
                }
                else {
                    this._deviceIDFrom = GetAutoTrimmedField(value, 15);
                }
                return;
            }
        }
        
        /// <summary>
        /// This property represents field PersonnelID.
        /// </summary>
        public String PersonnelID {
            get {
                return this._personnelID;
            }
            set {
                if ((value.Length > 7)) {
                    this._personnelID = value.Substring(0, 7);
                }
                else {
                    this._personnelID = GetAutoTrimmedField(value, 7);
                }
                return;
            }
        }
        
        /// <summary>
        /// This property represents field DeviceIDTo.
        /// </summary>
        public String DeviceIDTo {
            get {
                return this._deviceIDTo;
            }
            set {
                if ((value.Length > 15)) {
                    this._deviceIDTo = value.Substring(0, 15);
                }
                else {
                    this._deviceIDTo = GetAutoTrimmedField(value, 15);
                }
                return;
            }
        }
        
        /// <summary>
        /// This property represents field IPAddress.
        /// </summary>
        public String IPAddress {
            get {
                return this._iPAddress;
            }
            set {
                if ((value.Length > 15)) {
                    this._iPAddress = value.Substring(0, 15);
                }
                else {
                    this._iPAddress = GetAutoTrimmedField(value, 15);
                }
                return;
            }
        }
        
        /// <summary>
        /// This property represents field MessageType.
        /// </summary>
        public String MessageType {
            get {
                return this._messageType;
            }
            set {
                if ((value.Length > 5)) {
                    this._messageType = value.Substring(0, 5);
                }
                else {
                    this._messageType = GetAutoTrimmedField(value, 5);
                }
                return;
            }
        }
        
        /// <summary>
        /// This property represents field RoutingAgencyFrom.
        /// </summary>
        public String RoutingAgencyFrom {
            get {
                return this._routingAgencyFrom;
            }
            set {
                if ((value.Length > 20)) {
                    this._routingAgencyFrom = value.Substring(0, 20);
                }
                else {
                    this._routingAgencyFrom = GetAutoTrimmedField(value, 20);
                }
                return;
            }
        }
        
        /// <summary>
        /// This property represents field RoutingAgencyTo.
        /// </summary>
        public String RoutingAgencyTo {
            get {
                return this._routingAgencyTo;
            }
            set {
                if ((value.Length > 20)) {
                    this._routingAgencyTo = value.Substring(0, 20);
                }
                else {
                    this._routingAgencyTo = GetAutoTrimmedField(value, 20);
                }
                return;
            }
        }
        
        /// <summary>
        /// This property represents field MsgDirectionSR.
        /// </summary>
        public String MsgDirectionSR {
            get {
                return this._msgDirectionSR;
            }
            set {
                if ((value.Length > 1)) {
                    this._msgDirectionSR = value.Substring(0, 1);
                }
                else {
                    this._msgDirectionSR = GetAutoTrimmedField(value, 1);
                }
                return;
            }
        }
        
        /// <summary>
        /// This property represents field MsgErrorYN.
        /// </summary>
        public String MsgErrorYN {
            get {
                return this._msgErrorYN;
            }
            set {
                if ((value.Length > 1)) {
                    this._msgErrorYN = value.Substring(0, 1);
                }
                else {
                    this._msgErrorYN = GetAutoTrimmedField(value, 1);
                }
                return;
            }
        }
        
        /// <summary>
        /// This property represents field UnitID.
        /// </summary>
        public String UnitID {
            get {
                return this._unitID;
            }
            set {
                if ((value.Length > 7)) {
                    this._unitID = value.Substring(0, 7);
                }
                else {
                    this._unitID = GetAutoTrimmedField(value, 7);
                }
                return;
            }
        }
        
        /// <summary>
        /// This property represents field MsgDateOrigQueued.
        /// </summary>
        public String MsgDateOrigQueued {
            get {
                return this._msgDateOrigQueued;
            }
            set {
                if ((value.Length > 8)) {
                    this._msgDateOrigQueued = value.Substring(0, 8);
                }
                else {
                    this._msgDateOrigQueued = GetAutoTrimmedField(value, 8);
                }
                return;
            }
        }
        
        /// <summary>
        /// This property represents field MsgTimeOrigQueud.
        /// </summary>
        public String MsgTimeOrigQueud {
            get {
                return this._msgTimeOrigQueud;
            }
            set {
                if ((value.Length > 6)) {
                    this._msgTimeOrigQueud = value.Substring(0, 6);
                }
                else {
                    this._msgTimeOrigQueud = GetAutoTrimmedField(value, 6);
                }
                return;
            }
        }
        
        /// <summary>
        /// This property represents field MsgOrigPriority.
        /// </summary>
        public String MsgOrigPriority {
            get {
                return this._msgOrigPriority;
            }
            set {
                if ((value.Length > 2)) {
                    this._msgOrigPriority = value.Substring(0, 2);
                }
                else {
                    this._msgOrigPriority = GetAutoTrimmedField(value, 2);
                }
                return;
            }
        }
        
        /// <summary>
        /// This property represents field MsgQueuedFrom.
        /// </summary>
        public String MsgQueuedFrom {
            get {
                return this._msgQueuedFrom;
            }
            set {
                if ((value.Length > 10)) {
                    this._msgQueuedFrom = value.Substring(0, 10);
                }
                else {
                    this._msgQueuedFrom = GetAutoTrimmedField(value, 10);
                }
                return;
            }
        }
        
        /// <summary>
        /// This property represents field Filler.
        /// </summary>
        public String Filler {
            get {
                return this._filler;
            }
            set {
                if ((value.Length > 100)) {
                    this._filler = value.Substring(0, 100);
                }
                else {
                    this._filler = GetAutoTrimmedField(value, 100);
                }
                return;
            }
        }
        
        /// <summary>
        /// This property represents field VarPortion.
        /// </summary>
        public String VarPortion {
            get {
                return this._varPortion;
            }
            set {
                this._varPortion = value;
                return;
            }
        }
        #endregion
    }
}
