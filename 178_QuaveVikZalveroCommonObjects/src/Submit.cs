namespace QuaveVik.Zalvero.Common.Objects {
	/// <summary>
	/// One SUBMIT record: a case queued for an import or export plug-in. The layout up to ClosedState
	/// is that of SubmtMPS; CreatedDate starts at 72, as SubmitDALC opens the file. SubmitDALC keys:
	/// 0 SubmissionId; 1 SubmissionType, TransactionStatus; 2 SubmissionDate, SubmissionTime; 3
	/// CreatedDate, CreatedTime; 4 Casenumber, CaseType, SubmissionType, TransactionType; 5 Troop,
	/// Barracks, SubmissionType, TransactionStatus; 6 Troop, Barracks, CreatedDate, CreatedTime; 7
	/// StateTransactionID; 8 ModifiedDate, ModifiedTime.
	/// </summary>
	[System.Serializable]
	public class Submit : System.IDisposable, IZalveroCommonObject {
		public enum Keys : short {
			Submit_Casenumber_CaseType_SubmissionType_TransactionType_AgencyID = 4
		}

		public bool AutoTrimFields {
			get { return this._autoTrimFields; }
			set {
				this._autoTrimFields = value;
				this.tRecBuffer = this.tRecBuffer;
			}
		}

		public int tFieldCount { get { return this._fieldCount; } }
		public short tFixedRecLen { get { return this._fixedRecordLength; } }

		public string tRecBuffer {
			get {
				this.PrepAddToRecord();
				for(short fieldIndex = 0;fieldIndex <= this.tFieldCount - 1;fieldIndex++) {
					if(this.tFieldName(fieldIndex) != "VarPortion")
						this.AddToRecord(this.tGetFieldValue(fieldIndex).PadRight(this.tFieldLength(fieldIndex)), -1);
					else
						this.AddToRecord(this.tGetFieldValue(fieldIndex), -1);
				}
				return this.GetRecord(this.tFixedRecLen);
			}
			set {
				this.PrepGetField(value);
				for(short fieldIndex = 0;fieldIndex <= this.tFieldCount - 1;fieldIndex++) {
					if(this.tFieldName(fieldIndex) != "VarPortion")
						this.tSetFieldValue(fieldIndex, this.GetField(this.tFieldLength(fieldIndex)));
					else
						this.tSetFieldValue(fieldIndex, this.GetField(-1));
				}
			}
		}

		public string SubmissionId {
			get { return this._submissionId; }
			set {
				if(value.Length > 32)
					this._submissionId = value.Substring(0, 32);
				else
					this._submissionId = this.GetAutoTrimmedField(value, 32);
			}
		}

		public string SubmissionType {
			get { return this._submissionType; }
			set {
				if(value.Length > 2)
					this._submissionType = value.Substring(0, 2);
				else
					this._submissionType = this.GetAutoTrimmedField(value, 2);
			}
		}

		public string TransactionType {
			get { return this._transactionType; }
			set {
				if(value.Length > 1)
					this._transactionType = value.Substring(0, 1);
				else
					this._transactionType = this.GetAutoTrimmedField(value, 1);
			}
		}

		public string TransactionStatus {
			get { return this._transactionStatus; }
			set {
				if(value.Length > 1)
					this._transactionStatus = value.Substring(0, 1);
				else
					this._transactionStatus = this.GetAutoTrimmedField(value, 1);
			}
		}

		public string Casenumber {
			get { return this._casenumber; }
			set {
				if(value.Length > 20)
					this._casenumber = value.Substring(0, 20);
				else
					this._casenumber = this.GetAutoTrimmedField(value, 20);
			}
		}

		public string CaseType {
			get { return this._caseType; }
			set {
				if(value.Length > 2)
					this._caseType = value.Substring(0, 2);
				else
					this._caseType = this.GetAutoTrimmedField(value, 2);
			}
		}

		public string SubmissionDate {
			get { return this._submissionDate; }
			set {
				if(value.Length > 8)
					this._submissionDate = value.Substring(0, 8);
				else
					this._submissionDate = this.GetAutoTrimmedField(value, 8);
			}
		}

		public string SubmissionTime {
			get { return this._submissionTime; }
			set {
				if(value.Length > 4)
					this._submissionTime = value.Substring(0, 4);
				else
					this._submissionTime = this.GetAutoTrimmedField(value, 4);
			}
		}

		public string SubmissionSec {
			get { return this._submissionSec; }
			set {
				if(value.Length > 2)
					this._submissionSec = value.Substring(0, 2);
				else
					this._submissionSec = this.GetAutoTrimmedField(value, 2);
			}
		}

		public string CreatedDate {
			get { return this._createdDate; }
			set {
				if(value.Length > 8)
					this._createdDate = value.Substring(0, 8);
				else
					this._createdDate = this.GetAutoTrimmedField(value, 8);
			}
		}

		public string CreatedTime {
			get { return this._createdTime; }
			set {
				if(value.Length > 4)
					this._createdTime = value.Substring(0, 4);
				else
					this._createdTime = this.GetAutoTrimmedField(value, 4);
			}
		}

		public string CreatedID {
			get { return this._createdID; }
			set {
				if(value.Length > 7)
					this._createdID = value.Substring(0, 7);
				else
					this._createdID = this.GetAutoTrimmedField(value, 7);
			}
		}

		public string ModifiedDate {
			get { return this._modifiedDate; }
			set {
				if(value.Length > 8)
					this._modifiedDate = value.Substring(0, 8);
				else
					this._modifiedDate = this.GetAutoTrimmedField(value, 8);
			}
		}

		public string ModifiedTime {
			get { return this._modifiedTime; }
			set {
				if(value.Length > 4)
					this._modifiedTime = value.Substring(0, 4);
				else
					this._modifiedTime = this.GetAutoTrimmedField(value, 4);
			}
		}

		public string ModifiedID {
			get { return this._modifiedID; }
			set {
				if(value.Length > 7)
					this._modifiedID = value.Substring(0, 7);
				else
					this._modifiedID = this.GetAutoTrimmedField(value, 7);
			}
		}

		public string Troop {
			get { return this._troop; }
			set {
				if(value.Length > 3)
					this._troop = value.Substring(0, 3);
				else
					this._troop = this.GetAutoTrimmedField(value, 3);
			}
		}

		public string Barracks {
			get { return this._barracks; }
			set {
				if(value.Length > 3)
					this._barracks = value.Substring(0, 3);
				else
					this._barracks = this.GetAutoTrimmedField(value, 3);
			}
		}

		public string RetryAttempts {
			get { return this._retryAttempts; }
			set {
				if(value.Length > 1)
					this._retryAttempts = value.Substring(0, 1);
				else
					this._retryAttempts = this.GetAutoTrimmedField(value, 1);
			}
		}

		public string ReadyDate {
			get { return this._readyDate; }
			set {
				if(value.Length > 8)
					this._readyDate = value.Substring(0, 8);
				else
					this._readyDate = this.GetAutoTrimmedField(value, 8);
			}
		}

		public string ReadyTime {
			get { return this._readyTime; }
			set {
				if(value.Length > 4)
					this._readyTime = value.Substring(0, 4);
				else
					this._readyTime = this.GetAutoTrimmedField(value, 4);
			}
		}

		public string StateTransactionID {
			get { return this._stateTransactionID; }
			set {
				if(value.Length > 32)
					this._stateTransactionID = value.Substring(0, 32);
				else
					this._stateTransactionID = this.GetAutoTrimmedField(value, 32);
			}
		}

		public string SubmissionSubType {
			get { return this._submissionSubType; }
			set {
				if(value.Length > 3)
					this._submissionSubType = value.Substring(0, 3);
				else
					this._submissionSubType = this.GetAutoTrimmedField(value, 3);
			}
		}

		public string ClosedState {
			get { return this._closedState; }
			set {
				if(value.Length > 1)
					this._closedState = value.Substring(0, 1);
				else
					this._closedState = this.GetAutoTrimmedField(value, 1);
			}
		}

		public string ManuallyApproved {
			get { return this._manuallyApproved; }
			set {
				if(value.Length > 1)
					this._manuallyApproved = value.Substring(0, 1);
				else
					this._manuallyApproved = this.GetAutoTrimmedField(value, 1);
			}
		}

		public string Filler {
			get { return this._filler; }
			set {
				if(value.Length > 143)
					this._filler = value.Substring(0, 143);
				else
					this._filler = this.GetAutoTrimmedField(value, 143);
			}
		}

		/// <summary>
		/// The sum of the fixed field lengths: 32+2+1+1+20+2+8+4+2+8+4+7+8+4+7+3+3+1+8+4+32+3+1+1+143 = 309.
		/// </summary>
		short _fixedRecordLength = 309;
		int _fieldCount = 25;
		bool _autoTrimFields = false;
		bool _disposed;
		string _submissionId = string.Empty;
		string _submissionType = string.Empty;
		string _transactionType = string.Empty;
		string _transactionStatus = string.Empty;
		string _casenumber = string.Empty;
		string _caseType = string.Empty;
		string _submissionDate = string.Empty;
		string _submissionTime = string.Empty;
		string _submissionSec = string.Empty;
		string _createdDate = string.Empty;
		string _createdTime = string.Empty;
		string _createdID = string.Empty;
		string _modifiedDate = string.Empty;
		string _modifiedTime = string.Empty;
		string _modifiedID = string.Empty;
		string _troop = string.Empty;
		string _barracks = string.Empty;
		string _retryAttempts = string.Empty;
		string _readyDate = string.Empty;
		string _readyTime = string.Empty;
		string _stateTransactionID = string.Empty;
		string _submissionSubType = string.Empty;
		string _closedState = string.Empty;
		string _manuallyApproved = string.Empty;
		string _filler = string.Empty;
		string _recordToSplit;
		short _nextStartField;
		string _recordToBuild;

		#region constructor/destructor
		public Submit() {
			// NOP
		}

		#region dispose functions
		public void Dispose() {
			this.Dispose(true);
			System.GC.SuppressFinalize(this);
		}

		private void Dispose(bool disposing) {
			if(!this._disposed) {
				this._disposed = true;
			}
		}
		#endregion
		#endregion

		#region rec methods
		public string tFieldName(short fieldNumber) {
			switch(fieldNumber) {
				case 0: return "SubmissionId";
				case 1: return "SubmissionType";
				case 2: return "TransactionType";
				case 3: return "TransactionStatus";
				case 4: return "Casenumber";
				case 5: return "CaseType";
				case 6: return "SubmissionDate";
				case 7: return "SubmissionTime";
				case 8: return "SubmissionSec";
				case 9: return "CreatedDate";
				case 10: return "CreatedTime";
				case 11: return "CreatedID";
				case 12: return "ModifiedDate";
				case 13: return "ModifiedTime";
				case 14: return "ModifiedID";
				case 15: return "Troop";
				case 16: return "Barracks";
				case 17: return "RetryAttempts";
				case 18: return "ReadyDate";
				case 19: return "ReadyTime";
				case 20: return "StateTransactionID";
				case 21: return "SubmissionSubType";
				case 22: return "ClosedState";
				case 23: return "ManuallyApproved";
				case 24: return "Filler";
				default: return string.Empty;
			}
		}

		public short tFieldByName(string fieldName) {
			switch(fieldName) {
				case "SubmissionId": return 0;
				case "SubmissionType": return 1;
				case "TransactionType": return 2;
				case "TransactionStatus": return 3;
				case "Casenumber": return 4;
				case "CaseType": return 5;
				case "SubmissionDate": return 6;
				case "SubmissionTime": return 7;
				case "SubmissionSec": return 8;
				case "CreatedDate": return 9;
				case "CreatedTime": return 10;
				case "CreatedID": return 11;
				case "ModifiedDate": return 12;
				case "ModifiedTime": return 13;
				case "ModifiedID": return 14;
				case "Troop": return 15;
				case "Barracks": return 16;
				case "RetryAttempts": return 17;
				case "ReadyDate": return 18;
				case "ReadyTime": return 19;
				case "StateTransactionID": return 20;
				case "SubmissionSubType": return 21;
				case "ClosedState": return 22;
				case "ManuallyApproved": return 23;
				case "Filler": return 24;
				default: return -1;
			}
		}

		public short tFieldStartPosition(short fieldNumber) {
			switch(fieldNumber) {
				case 0: return 0;
				case 1: return 32;
				case 2: return 34;
				case 3: return 35;
				case 4: return 36;
				case 5: return 56;
				case 6: return 58;
				case 7: return 66;
				case 8: return 70;
				case 9: return 72;
				case 10: return 80;
				case 11: return 84;
				case 12: return 91;
				case 13: return 99;
				case 14: return 103;
				case 15: return 110;
				case 16: return 113;
				case 17: return 116;
				case 18: return 117;
				case 19: return 125;
				case 20: return 129;
				case 21: return 161;
				case 22: return 164;
				case 23: return 165;
				case 24: return 166;
				default: return 0;
			}
		}

		public short tFieldLength(short fieldNumber) {
			switch(fieldNumber) {
				case 0: return 32;
				case 1: return 2;
				case 2: return 1;
				case 3: return 1;
				case 4: return 20;
				case 5: return 2;
				case 6: return 8;
				case 7: return 4;
				case 8: return 2;
				case 9: return 8;
				case 10: return 4;
				case 11: return 7;
				case 12: return 8;
				case 13: return 4;
				case 14: return 7;
				case 15: return 3;
				case 16: return 3;
				case 17: return 1;
				case 18: return 8;
				case 19: return 4;
				case 20: return 32;
				case 21: return 3;
				case 22: return 1;
				case 23: return 1;
				case 24: return 143;
				default: return 0;
			}
		}

		public string tGetFieldValue(short fieldNumber) {
			switch(fieldNumber) {
				case 0: return this.SubmissionId;
				case 1: return this.SubmissionType;
				case 2: return this.TransactionType;
				case 3: return this.TransactionStatus;
				case 4: return this.Casenumber;
				case 5: return this.CaseType;
				case 6: return this.SubmissionDate;
				case 7: return this.SubmissionTime;
				case 8: return this.SubmissionSec;
				case 9: return this.CreatedDate;
				case 10: return this.CreatedTime;
				case 11: return this.CreatedID;
				case 12: return this.ModifiedDate;
				case 13: return this.ModifiedTime;
				case 14: return this.ModifiedID;
				case 15: return this.Troop;
				case 16: return this.Barracks;
				case 17: return this.RetryAttempts;
				case 18: return this.ReadyDate;
				case 19: return this.ReadyTime;
				case 20: return this.StateTransactionID;
				case 21: return this.SubmissionSubType;
				case 22: return this.ClosedState;
				case 23: return this.ManuallyApproved;
				case 24: return this.Filler;
				default: return string.Empty;
			}
		}

		public void tSetFieldValue(short fieldNumber, string fieldValue) {
			switch(fieldNumber) {
				case 0: this.SubmissionId = fieldValue; break;
				case 1: this.SubmissionType = fieldValue; break;
				case 2: this.TransactionType = fieldValue; break;
				case 3: this.TransactionStatus = fieldValue; break;
				case 4: this.Casenumber = fieldValue; break;
				case 5: this.CaseType = fieldValue; break;
				case 6: this.SubmissionDate = fieldValue; break;
				case 7: this.SubmissionTime = fieldValue; break;
				case 8: this.SubmissionSec = fieldValue; break;
				case 9: this.CreatedDate = fieldValue; break;
				case 10: this.CreatedTime = fieldValue; break;
				case 11: this.CreatedID = fieldValue; break;
				case 12: this.ModifiedDate = fieldValue; break;
				case 13: this.ModifiedTime = fieldValue; break;
				case 14: this.ModifiedID = fieldValue; break;
				case 15: this.Troop = fieldValue; break;
				case 16: this.Barracks = fieldValue; break;
				case 17: this.RetryAttempts = fieldValue; break;
				case 18: this.ReadyDate = fieldValue; break;
				case 19: this.ReadyTime = fieldValue; break;
				case 20: this.StateTransactionID = fieldValue; break;
				case 21: this.SubmissionSubType = fieldValue; break;
				case 22: this.ClosedState = fieldValue; break;
				case 23: this.ManuallyApproved = fieldValue; break;
				case 24: this.Filler = fieldValue; break;
			}
		}

		public void tClearRec() {
			for(short tmpField = 0;tmpField <= this.tFieldCount - 1;tmpField++)
				this.tSetFieldValue(tmpField, string.Empty);
		}

		public void tClone(object sourceRecObj) {
			try {
				if(!Equals(sourceRecObj, null) && sourceRecObj.GetType().Name == this.GetType().Name)
					this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
				else
					this.tRecBuffer = string.Empty;
			}
			catch {
				this.tRecBuffer = string.Empty;
			}
		}
		#endregion

		#region private string methods
		string GetAutoTrimmedField(string fieldValue, short fieldLength) {
			return this._autoTrimFields ? fieldValue.Trim() : fieldValue.PadRight(fieldLength);
		}

		void PrepAddToRecord() {
			this._recordToBuild = string.Empty;
		}

		void AddToRecord(string field, short fieldLength) {
			if(fieldLength > 0)
				this._recordToBuild = this._recordToBuild + field.PadRight(fieldLength);
			else
				this._recordToBuild = this._recordToBuild + field;
		}

		void PrepGetField(string entireRecord) {
			this._recordToSplit = entireRecord;
			this._nextStartField = 1;
		}

		string GetField(short fieldLength) {
			var returnValue = string.Empty;
			try {
				if(this._nextStartField > 0) {
					if(fieldLength > 0) {
						returnValue = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
						this._nextStartField = (short)(this._nextStartField + fieldLength);
						if(this._nextStartField > this._recordToSplit.Length)
							this._nextStartField = -1;
					}
					else {
						returnValue = this._recordToSplit.Substring(this._nextStartField - 1);
						this._nextStartField = -1;
					}
				}
			}
			catch {
				this._nextStartField = -1;
				return string.Empty;
			}
			return returnValue;
		}

		string GetRecord(short smallestLength) {
			var returnValue = string.Empty;
			if(this._recordToBuild.Length < smallestLength) {
				if(smallestLength > 0)
					returnValue = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				else
					returnValue = this._recordToBuild;
			}
			else {
				returnValue = this._recordToBuild;
			}
			return returnValue;
		}
		#endregion
	}
}
