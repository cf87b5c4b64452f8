namespace QuaveVik.Zalvero.Common.Objects {
	/// <summary>
	/// One CASELINK record: a case linked to another case. Key 0 is CaseNumber, CaseType,
	/// LinkedCaseNumber and LinkedCaseType; key 1 is CaseNumber and CaseType; key 2 is
	/// LinkedCaseNumber and LinkedCaseType. CreatedDate starts at 44, as CaseLinkDALC opens the file.
	/// </summary>
	[System.Serializable]
	public class CaseLink : System.IDisposable, IZalveroCommonObject {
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

		public string CaseNumber {
			get { return this._caseNumber; }
			set {
				if(value.Length > 20)
					this._caseNumber = value.Substring(0, 20);
				else
					this._caseNumber = this.GetAutoTrimmedField(value, 20);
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

		public string LinkedCaseNumber {
			get { return this._linkedCaseNumber; }
			set {
				if(value.Length > 20)
					this._linkedCaseNumber = value.Substring(0, 20);
				else
					this._linkedCaseNumber = this.GetAutoTrimmedField(value, 20);
			}
		}

		public string LinkedCaseType {
			get { return this._linkedCaseType; }
			set {
				if(value.Length > 2)
					this._linkedCaseType = value.Substring(0, 2);
				else
					this._linkedCaseType = this.GetAutoTrimmedField(value, 2);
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

		public string Filler {
			get { return this._filler; }
			set {
				if(value.Length > 100)
					this._filler = value.Substring(0, 100);
				else
					this._filler = this.GetAutoTrimmedField(value, 100);
			}
		}

		/// <summary>
		/// The sum of the fixed field lengths: 20+2+20+2+8+4+7+8+4+7+100 = 182.
		/// </summary>
		short _fixedRecordLength = 182;
		int _fieldCount = 11;
		bool _autoTrimFields = false;
		bool _disposed;
		string _caseNumber = string.Empty;
		string _caseType = string.Empty;
		string _linkedCaseNumber = string.Empty;
		string _linkedCaseType = string.Empty;
		string _createdDate = string.Empty;
		string _createdTime = string.Empty;
		string _createdID = string.Empty;
		string _modifiedDate = string.Empty;
		string _modifiedTime = string.Empty;
		string _modifiedID = string.Empty;
		string _filler = string.Empty;
		string _recordToSplit;
		short _nextStartField;
		string _recordToBuild;

		#region constructor/destructor
		public CaseLink() {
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
				case 0: return "CaseNumber";
				case 1: return "CaseType";
				case 2: return "LinkedCaseNumber";
				case 3: return "LinkedCaseType";
				case 4: return "CreatedDate";
				case 5: return "CreatedTime";
				case 6: return "CreatedID";
				case 7: return "ModifiedDate";
				case 8: return "ModifiedTime";
				case 9: return "ModifiedID";
				case 10: return "Filler";
				default: return string.Empty;
			}
		}

		public short tFieldByName(string fieldName) {
			switch(fieldName) {
				case "CaseNumber": return 0;
				case "CaseType": return 1;
				case "LinkedCaseNumber": return 2;
				case "LinkedCaseType": return 3;
				case "CreatedDate": return 4;
				case "CreatedTime": return 5;
				case "CreatedID": return 6;
				case "ModifiedDate": return 7;
				case "ModifiedTime": return 8;
				case "ModifiedID": return 9;
				case "Filler": return 10;
				default: return -1;
			}
		}

		public short tFieldStartPosition(short fieldNumber) {
			switch(fieldNumber) {
				case 0: return 0;
				case 1: return 20;
				case 2: return 22;
				case 3: return 42;
				case 4: return 44;
				case 5: return 52;
				case 6: return 56;
				case 7: return 63;
				case 8: return 71;
				case 9: return 75;
				case 10: return 82;
				default: return 0;
			}
		}

		public short tFieldLength(short fieldNumber) {
			switch(fieldNumber) {
				case 0: return 20;
				case 1: return 2;
				case 2: return 20;
				case 3: return 2;
				case 4: return 8;
				case 5: return 4;
				case 6: return 7;
				case 7: return 8;
				case 8: return 4;
				case 9: return 7;
				case 10: return 100;
				default: return 0;
			}
		}

		public string tGetFieldValue(short fieldNumber) {
			switch(fieldNumber) {
				case 0: return this.CaseNumber;
				case 1: return this.CaseType;
				case 2: return this.LinkedCaseNumber;
				case 3: return this.LinkedCaseType;
				case 4: return this.CreatedDate;
				case 5: return this.CreatedTime;
				case 6: return this.CreatedID;
				case 7: return this.ModifiedDate;
				case 8: return this.ModifiedTime;
				case 9: return this.ModifiedID;
				case 10: return this.Filler;
				default: return string.Empty;
			}
		}

		public void tSetFieldValue(short fieldNumber, string fieldValue) {
			switch(fieldNumber) {
				case 0: this.CaseNumber = fieldValue; break;
				case 1: this.CaseType = fieldValue; break;
				case 2: this.LinkedCaseNumber = fieldValue; break;
				case 3: this.LinkedCaseType = fieldValue; break;
				case 4: this.CreatedDate = fieldValue; break;
				case 5: this.CreatedTime = fieldValue; break;
				case 6: this.CreatedID = fieldValue; break;
				case 7: this.ModifiedDate = fieldValue; break;
				case 8: this.ModifiedTime = fieldValue; break;
				case 9: this.ModifiedID = fieldValue; break;
				case 10: this.Filler = fieldValue; break;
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
