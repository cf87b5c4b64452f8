namespace QuaveVik.Zalvero.Common.Objects {
    using System;
    
    
    [System.SerializableAttribute()]
    public class eFStatus : System.IDisposable , QuaveVik.Zalvero.Common.Objects.IZalveroCommonObject {
        private bool _disposed;
        
        private bool _autoTrimFields;
        
        public bool AutoTrimFields {
            get {
                return _autoTrimFields;
            }
            set {
                _autoTrimFields = value;
                tRecBuffer = tRecBuffer;
            }
        }
        
        private string _recordToSplit;
        
        private short _nextStartField;
        
        private string _recordToBuild;
        
        private short _fixedRecordLength = 566;
        
        public int tFieldCount {
            get {
                return _fieldCount;
            }
        }
        public short tFixedRecLen {
            get {
                return _fixedRecordLength;
            }
        }
        private int _fieldCount = 14;
        
        public string tRecBuffer {
            get {
                this.PrepAddToRecord();
                for (short i = 0; i <= (this.tFieldCount - 1); i++)
                {
                    if ((this.tFieldName(i) != "VarPortion"))
                    {
                        this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), ((short)(-1)));
                    }
                    else if ((this.tFieldName(i) == "VarPortion"))
                    {
                        this.AddToRecord(this.tGetFieldValue(i), ((short)(-1)));
                    }
                }
                return this.GetRecord(this.tFixedRecLen);
            }
            set {
                this.PrepGetField(value);
                for (short i = 0; i <= (this.tFieldCount - 1); i++)
                {
                    if ((this.tFieldName(i) != "VarPortion"))
                    {
                        this.tSetFieldValue(i, this.GetField(this.tFieldLength(i)));
                    }
                    else if ((this.tFieldName(i) == "VarPortion"))
                    {
                        this.tSetFieldValue(i, this.GetField(((short)(-1))));
                    }
                }
            }
        }
        
        private string _caseNum = string.Empty;
        
        public string CaseNum {
            get {
                return this._caseNum;
            }
            set {
                if ((value.Length > 20))
                {
                    this._caseNum = value.Substring(0, 20);
                }
                else
                {
                    this._caseNum = this.GetAutoTrimmedField(value, 20);
                }
            }
        }
        
        private string _eFileModule = string.Empty;
        
        public string eFileModule {
            get {
                return this._eFileModule;
            }
            set {
                if ((value.Length > 3))
                {
                    this._eFileModule = value.Substring(0, 3);
                }
                else
                {
                    this._eFileModule = this.GetAutoTrimmedField(value, 3);
                }
            }
        }
        
        private string _historicYN = string.Empty;
        
        public string HistoricYN {
            get {
                return this._historicYN;
            }
            set {
                if ((value.Length > 1))
                {
                    this._historicYN = value.Substring(0, 1);
                }
                else
                {
                    this._historicYN = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        
        private string _submittedYN = string.Empty;
        
        public string SubmittedYN {
            get {
                return this._submittedYN;
            }
            set {
                if ((value.Length > 1))
                {
                    this._submittedYN = value.Substring(0, 1);
                }
                else
                {
                    this._submittedYN = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        
        private string _modifiedYN = string.Empty;
        
        public string ModifiedYN {
            get {
                return this._modifiedYN;
            }
            set {
                if ((value.Length > 1))
                {
                    this._modifiedYN = value.Substring(0, 1);
                }
                else
                {
                    this._modifiedYN = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        
        private string _blockedYN = string.Empty;
        
        public string BlockedYN {
            get {
                return this._blockedYN;
            }
            set {
                if ((value.Length > 1))
                {
                    this._blockedYN = value.Substring(0, 1);
                }
                else
                {
                    this._blockedYN = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        
        private string _forcedYN = string.Empty;
        
        public string ForcedYN {
            get {
                return this._forcedYN;
            }
            set {
                if ((value.Length > 1))
                {
                    this._forcedYN = value.Substring(0, 1);
                }
                else
                {
                    this._forcedYN = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        
        private string _createdDate = string.Empty;
        
        public string CreatedDate {
            get {
                return this._createdDate;
            }
            set {
                if ((value.Length > 8))
                {
                    this._createdDate = value.Substring(0, 8);
                }
                else
                {
                    this._createdDate = this.GetAutoTrimmedField(value, 8);
                }
            }
        }
        
        private string _createdTime = string.Empty;
        
        public string CreatedTime {
            get {
                return this._createdTime;
            }
            set {
                if ((value.Length > 4))
                {
                    this._createdTime = value.Substring(0, 4);
                }
                else
                {
                    this._createdTime = this.GetAutoTrimmedField(value, 4);
                }
            }
        }
        
        private string _createdID = string.Empty;
        
        public string CreatedID {
            get {
                return this._createdID;
            }
            set {
                if ((value.Length > 7))
                {
                    this._createdID = value.Substring(0, 7);
                }
                else
                {
                    this._createdID = this.GetAutoTrimmedField(value, 7);
                }
            }
        }
        
        private string _modifiedDate = string.Empty;
        
        public string ModifiedDate {
            get {
                return this._modifiedDate;
            }
            set {
                if ((value.Length > 8))
                {
                    this._modifiedDate = value.Substring(0, 8);
                }
                else
                {
                    this._modifiedDate = this.GetAutoTrimmedField(value, 8);
                }
            }
        }
        
        private string _modifiedTime = string.Empty;
        
        public string ModifiedTime {
            get {
                return this._modifiedTime;
            }
            set {
                if ((value.Length > 4))
                {
                    this._modifiedTime = value.Substring(0, 4);
                }
                else
                {
                    this._modifiedTime = this.GetAutoTrimmedField(value, 4);
                }
            }
        }
        
        private string _modifiedID = string.Empty;
        
        public string ModifiedID {
            get {
                return this._modifiedID;
            }
            set {
                if ((value.Length > 7))
                {
                    this._modifiedID = value.Substring(0, 7);
                }
                else
                {
                    this._modifiedID = this.GetAutoTrimmedField(value, 7);
                }
            }
        }
        
        private string _filler = string.Empty;
        
        public string Filler {
            get {
                return this._filler;
            }
            set {
                if ((value.Length > 500))
                {
                    this._filler = value.Substring(0, 500);
                }
                else
                {
                    this._filler = this.GetAutoTrimmedField(value, 500);
                }
            }
        }
        
        public eFStatus() {
        }
        
        public void Dispose() {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        
        private void Dispose(bool disposing) {
            if ((this._disposed == false)) {
                this._disposed = true;
            }
        }
        
        public string tFieldName(short fieldNumber) {
            switch (fieldNumber)
            {
                case 0:
                    return "CaseNum";
                case 1:
                    return "eFileModule";
                case 2:
                    return "HistoricYN";
                case 3:
                    return "SubmittedYN";
                case 4:
                    return "ModifiedYN";
                case 5:
                    return "BlockedYN";
                case 6:
                    return "ForcedYN";
                case 7:
                    return "CreatedDate";
                case 8:
                    return "CreatedTime";
                case 9:
                    return "CreatedID";
                case 10:
                    return "ModifiedDate";
                case 11:
                    return "ModifiedTime";
                case 12:
                    return "ModifiedID";
                case 13:
                    return "Filler";
                default:
                    return string.Empty;
            }
        }
        
        public short tFieldByName(string fieldName) {
            switch (fieldName)
            {
                case "CaseNum":
                    return 0;
                case "eFileModule":
                    return 1;
                case "HistoricYN":
                    return 2;
                case "SubmittedYN":
                    return 3;
                case "ModifiedYN":
                    return 4;
                case "BlockedYN":
                    return 5;
                case "ForcedYN":
                    return 6;
                case "CreatedDate":
                    return 7;
                case "CreatedTime":
                    return 8;
                case "CreatedID":
                    return 9;
                case "ModifiedDate":
                    return 10;
                case "ModifiedTime":
                    return 11;
                case "ModifiedID":
                    return 12;
                case "Filler":
                    return 13;
                default:
                    return -1;
            }
        }
        
        public short tFieldStartPosition(short fieldNumber) {
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 20;
                case 2:
                    return 23;
                case 3:
                    return 24;
                case 4:
                    return 25;
                case 5:
                    return 26;
                case 6:
                    return 27;
                case 7:
                    return 28;
                case 8:
                    return 36;
                case 9:
                    return 40;
                case 10:
                    return 47;
                case 11:
                    return 55;
                case 12:
                    return 59;
                case 13:
                    return 66;
                default:
                    return 0;
            }
        }
        
        public short tFieldLength(short fieldNumber) {
            switch (fieldNumber)
            {
                case 0:
                    return 20;
                case 1:
                    return 3;
                case 2:
                    return 1;
                case 3:
                    return 1;
                case 4:
                    return 1;
                case 5:
                    return 1;
                case 6:
                    return 1;
                case 7:
                    return 8;
                case 8:
                    return 4;
                case 9:
                    return 7;
                case 10:
                    return 8;
                case 11:
                    return 4;
                case 12:
                    return 7;
                case 13:
                    return 500;
                default:
                    return 0;
            }
        }
        
        public string tGetFieldValue(short fieldNumber) {
            switch (fieldNumber)
            {
                case 0:
                    return this.CaseNum;
                case 1:
                    return this.eFileModule;
                case 2:
                    return this.HistoricYN;
                case 3:
                    return this.SubmittedYN;
                case 4:
                    return this.ModifiedYN;
                case 5:
                    return this.BlockedYN;
                case 6:
                    return this.ForcedYN;
                case 7:
                    return this.CreatedDate;
                case 8:
                    return this.CreatedTime;
                case 9:
                    return this.CreatedID;
                case 10:
                    return this.ModifiedDate;
                case 11:
                    return this.ModifiedTime;
                case 12:
                    return this.ModifiedID;
                case 13:
                    return this.Filler;
                default:
                    return string.Empty;
            }
        }
        
        public void tSetFieldValue(short fieldNumber, string fieldValue) {
            switch (fieldNumber)
            {
                case 0:
                    this.CaseNum = fieldValue;
                    break;
                case 1:
                    this.eFileModule = fieldValue;
                    break;
                case 2:
                    this.HistoricYN = fieldValue;
                    break;
                case 3:
                    this.SubmittedYN = fieldValue;
                    break;
                case 4:
                    this.ModifiedYN = fieldValue;
                    break;
                case 5:
                    this.BlockedYN = fieldValue;
                    break;
                case 6:
                    this.ForcedYN = fieldValue;
                    break;
                case 7:
                    this.CreatedDate = fieldValue;
                    break;
                case 8:
                    this.CreatedTime = fieldValue;
                    break;
                case 9:
                    this.CreatedID = fieldValue;
                    break;
                case 10:
                    this.ModifiedDate = fieldValue;
                    break;
                case 11:
                    this.ModifiedTime = fieldValue;
                    break;
                case 12:
                    this.ModifiedID = fieldValue;
                    break;
                case 13:
                    this.Filler = fieldValue;
                    break;
            }
        }
        
        public void tClearRec() {
            for (short i = 0; (i <= (this.tFieldCount - 1)); i = (short)(i + 1)) {
                this.tSetFieldValue(i, string.Empty);
            }
        }
        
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
        }
        
        private string GetAutoTrimmedField(string fieldValue, short fieldLength) {
            if (_autoTrimFields) {
                return fieldValue.Trim();
            }
            else {
                return fieldValue.PadRight(fieldLength);
            }
        }
        
        private void PrepAddToRecord() {
            this._recordToBuild = string.Empty;
        }
        
        private void AddToRecord(string field, short fieldLength) {
            if ((fieldLength > 0)) {
                this._recordToBuild += field.PadRight(fieldLength);
            }
            else {
                this._recordToBuild += field;
            }
        }
        
        private void PrepGetField(string entireRecord) {
            this._recordToSplit = entireRecord;
            this._nextStartField = 1;
        }
        
        private string GetField(short fieldLength) {
            string returnValue = string.Empty;
            try {
                if ((this._nextStartField > 0)) {
                    if ((fieldLength > 0)) {
                        returnValue = this._recordToSplit.Substring((this._nextStartField - 1), fieldLength);
                        this._nextStartField += fieldLength;
                        if ((this._nextStartField > this._recordToSplit.Length)) {
                            this._nextStartField = -1;
                        }
                    }
                    else {
                        returnValue = this._recordToSplit.Substring((this._nextStartField - 1));
                        this._nextStartField = -1;
                    }
                }
            }
            catch {
                this._nextStartField = -1;
                returnValue = string.Empty;
            }
            return returnValue;
        }
        
        private string GetRecord(short smallestLength) {
            string returnValue = string.Empty;
            if ((this._recordToBuild.Length < smallestLength)) {
                if ((smallestLength > 0)) {
                    returnValue = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else {
                    returnValue = this._recordToBuild;
                }
            }
            else {
                returnValue = this._recordToBuild;
            }
            return returnValue;
        }
    }
}
