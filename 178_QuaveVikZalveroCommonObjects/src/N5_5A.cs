namespace QuaveVik.Zalvero.Common.Objects {
	/// <summary>
	/// One NFIRS-5 module 5A record, keyed like N5_5b on DeptState, DeptFDID, IncidentNum,
	/// Exposure and ID. CreatedDate starts at 277, as N5_5ADALC opens the file.
	/// </summary>
	[System.Serializable]
	public class N5_5A : System.IDisposable, IZalveroCommonObject {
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

		public string DeptState {
			get { return this._deptState; }
			set {
				if(value.Length > 2)
					this._deptState = value.Substring(0, 2);
				else
					this._deptState = this.GetAutoTrimmedField(value, 2);
			}
		}

		public string DeptFDID {
			get { return this._deptFDID; }
			set {
				if(value.Length > 5)
					this._deptFDID = value.Substring(0, 5);
				else
					this._deptFDID = this.GetAutoTrimmedField(value, 5);
			}
		}

		public string IncidentNum {
			get { return this._incidentNum; }
			set {
				if(value.Length > 20)
					this._incidentNum = value.Substring(0, 20);
				else
					this._incidentNum = this.GetAutoTrimmedField(value, 20);
			}
		}

		public string Exposure {
			get { return this._exposure; }
			set {
				if(value.Length > 3)
					this._exposure = value.Substring(0, 3);
				else
					this._exposure = this.GetAutoTrimmedField(value, 3);
			}
		}

		public string ID {
			get { return this._iD; }
			set {
				if(value.Length > 7)
					this._iD = value.Substring(0, 7);
				else
					this._iD = this.GetAutoTrimmedField(value, 7);
			}
		}

		public string Filler2 {
			get { return this._filler2; }
			set {
				if(value.Length > 240)
					this._filler2 = value.Substring(0, 240);
				else
					this._filler2 = this.GetAutoTrimmedField(value, 240);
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
				if(value.Length > 18)
					this._filler = value.Substring(0, 18);
				else
					this._filler = this.GetAutoTrimmedField(value, 18);
			}
		}

		/// <summary>
		/// The sum of the fixed field lengths: 2+5+20+3+7+240+8+4+7+8+4+7+18 = 333.
		/// </summary>
		short _fixedRecordLength = 333;
		int _fieldCount = 13;
		bool _autoTrimFields = false;
		bool _disposed;
		string _deptState = string.Empty;
		string _deptFDID = string.Empty;
		string _incidentNum = string.Empty;
		string _exposure = string.Empty;
		string _iD = string.Empty;
		string _filler2 = string.Empty;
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
		public N5_5A() {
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
				case 0: return "DeptState";
				case 1: return "DeptFDID";
				case 2: return "IncidentNum";
				case 3: return "Exposure";
				case 4: return "ID";
				case 5: return "Filler2";
				case 6: return "CreatedDate";
				case 7: return "CreatedTime";
				case 8: return "CreatedID";
				case 9: return "ModifiedDate";
				case 10: return "ModifiedTime";
				case 11: return "ModifiedID";
				case 12: return "Filler";
				default: return string.Empty;
			}
		}

		public short tFieldByName(string fieldName) {
			switch(fieldName) {
				case "DeptState": return 0;
				case "DeptFDID": return 1;
				case "IncidentNum": return 2;
				case "Exposure": return 3;
				case "ID": return 4;
				case "Filler2": return 5;
				case "CreatedDate": return 6;
				case "CreatedTime": return 7;
				case "CreatedID": return 8;
				case "ModifiedDate": return 9;
				case "ModifiedTime": return 10;
				case "ModifiedID": return 11;
				case "Filler": return 12;
				default: return -1;
			}
		}

		public short tFieldStartPosition(short fieldNumber) {
			switch(fieldNumber) {
				case 0: return 0;
				case 1: return 2;
				case 2: return 7;
				case 3: return 27;
				case 4: return 30;
				case 5: return 37;
				case 6: return 277;
				case 7: return 285;
				case 8: return 289;
				case 9: return 296;
				case 10: return 304;
				case 11: return 308;
				case 12: return 315;
				default: return 0;
			}
		}

		public short tFieldLength(short fieldNumber) {
			switch(fieldNumber) {
				case 0: return 2;
				case 1: return 5;
				case 2: return 20;
				case 3: return 3;
				case 4: return 7;
				case 5: return 240;
				case 6: return 8;
				case 7: return 4;
				case 8: return 7;
				case 9: return 8;
				case 10: return 4;
				case 11: return 7;
				case 12: return 18;
				default: return 0;
			}
		}

		public string tGetFieldValue(short fieldNumber) {
			switch(fieldNumber) {
				case 0: return this.DeptState;
				case 1: return this.DeptFDID;
				case 2: return this.IncidentNum;
				case 3: return this.Exposure;
				case 4: return this.ID;
				case 5: return this.Filler2;
				case 6: return this.CreatedDate;
				case 7: return this.CreatedTime;
				case 8: return this.CreatedID;
				case 9: return this.ModifiedDate;
				case 10: return this.ModifiedTime;
				case 11: return this.ModifiedID;
				case 12: return this.Filler;
				default: return string.Empty;
			}
		}

		public void tSetFieldValue(short fieldNumber, string fieldValue) {
			switch(fieldNumber) {
				case 0: this.DeptState = fieldValue; break;
				case 1: this.DeptFDID = fieldValue; break;
				case 2: this.IncidentNum = fieldValue; break;
				case 3: this.Exposure = fieldValue; break;
				case 4: this.ID = fieldValue; break;
				case 5: this.Filler2 = fieldValue; break;
				case 6: this.CreatedDate = fieldValue; break;
				case 7: this.CreatedTime = fieldValue; break;
				case 8: this.CreatedID = fieldValue; break;
				case 9: this.ModifiedDate = fieldValue; break;
				case 10: this.ModifiedTime = fieldValue; break;
				case 11: this.ModifiedID = fieldValue; break;
				case 12: this.Filler = fieldValue; break;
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
