namespace QuaveVik.Zalvero.Common.Objects {
	/// <summary>
	/// One DEMLOS record: a level of service of an EMS agency. Key 0 is AgencyCode and
	/// levelOfService; key 1 is ModifiedDate and ModifiedTime. CreatedDate starts at 455, as
	/// DemLosDALC opens the file.
	/// </summary>
	[System.Serializable]
	public class DemLos : System.IDisposable, IZalveroCommonObject {
		public const short KEY_NONE = -1;
		public const short KEY_ZERO = 0;
		public const short KEY_ONE = 1;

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

		public string AgencyCode {
			get { return this._agencyCode; }
			set {
				if(value.Length > 10)
					this._agencyCode = value.Substring(0, 10);
				else
					this._agencyCode = this.GetAutoTrimmedField(value, 10);
			}
		}

		public string levelOfService {
			get { return this._levelOfService; }
			set {
				if(value.Length > 5)
					this._levelOfService = value.Substring(0, 5);
				else
					this._levelOfService = this.GetAutoTrimmedField(value, 5);
			}
		}

		public string Filler2 {
			get { return this._filler2; }
			set {
				if(value.Length > 440)
					this._filler2 = value.Substring(0, 440);
				else
					this._filler2 = this.GetAutoTrimmedField(value, 440);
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
				if(value.Length > 107)
					this._filler = value.Substring(0, 107);
				else
					this._filler = this.GetAutoTrimmedField(value, 107);
			}
		}

		/// <summary>
		/// The sum of the fixed field lengths: 10+5+440+8+4+7+8+4+7+107 = 600.
		/// </summary>
		short _fixedRecordLength = 600;
		int _fieldCount = 10;
		bool _autoTrimFields = false;
		bool _disposed;
		string _agencyCode = string.Empty;
		string _levelOfService = string.Empty;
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
		public DemLos() {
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
				case 0: return "AgencyCode";
				case 1: return "levelOfService";
				case 2: return "Filler2";
				case 3: return "CreatedDate";
				case 4: return "CreatedTime";
				case 5: return "CreatedID";
				case 6: return "ModifiedDate";
				case 7: return "ModifiedTime";
				case 8: return "ModifiedID";
				case 9: return "Filler";
				default: return string.Empty;
			}
		}

		public short tFieldByName(string fieldName) {
			switch(fieldName) {
				case "AgencyCode": return 0;
				case "levelOfService": return 1;
				case "Filler2": return 2;
				case "CreatedDate": return 3;
				case "CreatedTime": return 4;
				case "CreatedID": return 5;
				case "ModifiedDate": return 6;
				case "ModifiedTime": return 7;
				case "ModifiedID": return 8;
				case "Filler": return 9;
				default: return -1;
			}
		}

		public short tFieldStartPosition(short fieldNumber) {
			switch(fieldNumber) {
				case 0: return 0;
				case 1: return 10;
				case 2: return 15;
				case 3: return 455;
				case 4: return 463;
				case 5: return 467;
				case 6: return 474;
				case 7: return 482;
				case 8: return 486;
				case 9: return 493;
				default: return 0;
			}
		}

		public short tFieldLength(short fieldNumber) {
			switch(fieldNumber) {
				case 0: return 10;
				case 1: return 5;
				case 2: return 440;
				case 3: return 8;
				case 4: return 4;
				case 5: return 7;
				case 6: return 8;
				case 7: return 4;
				case 8: return 7;
				case 9: return 107;
				default: return 0;
			}
		}

		public string tGetFieldValue(short fieldNumber) {
			switch(fieldNumber) {
				case 0: return this.AgencyCode;
				case 1: return this.levelOfService;
				case 2: return this.Filler2;
				case 3: return this.CreatedDate;
				case 4: return this.CreatedTime;
				case 5: return this.CreatedID;
				case 6: return this.ModifiedDate;
				case 7: return this.ModifiedTime;
				case 8: return this.ModifiedID;
				case 9: return this.Filler;
				default: return string.Empty;
			}
		}

		public void tSetFieldValue(short fieldNumber, string fieldValue) {
			switch(fieldNumber) {
				case 0: this.AgencyCode = fieldValue; break;
				case 1: this.levelOfService = fieldValue; break;
				case 2: this.Filler2 = fieldValue; break;
				case 3: this.CreatedDate = fieldValue; break;
				case 4: this.CreatedTime = fieldValue; break;
				case 5: this.CreatedID = fieldValue; break;
				case 6: this.ModifiedDate = fieldValue; break;
				case 7: this.ModifiedTime = fieldValue; break;
				case 8: this.ModifiedID = fieldValue; break;
				case 9: this.Filler = fieldValue; break;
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
