namespace QuaveVik.Zalvero.Common.Objects {
	/// <summary>
	/// The FMS security rights string (SECURITY system type "F"): one position per right, "1" when
	/// granted, in alphabetical order of the rights, then Filler to the 300 positions of a rights string.
	/// </summary>
	[System.Serializable]
	public class SecFmsString : System.IDisposable, IZalveroCommonObject {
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

		public string AddSuppNarrtoApprovedCase {
			get { return this._addSuppNarrtoApprovedCase; }
			set {
				if(value.Length > 1)
					this._addSuppNarrtoApprovedCase = value.Substring(0, 1);
				else
					this._addSuppNarrtoApprovedCase = this.GetAutoTrimmedField(value, 1);
			}
		}

		public string ComplaintEntry {
			get { return this._complaintEntry; }
			set {
				if(value.Length > 1)
					this._complaintEntry = value.Substring(0, 1);
				else
					this._complaintEntry = this.GetAutoTrimmedField(value, 1);
			}
		}

		public string EditApprovedNarr {
			get { return this._editApprovedNarr; }
			set {
				if(value.Length > 1)
					this._editApprovedNarr = value.Substring(0, 1);
				else
					this._editApprovedNarr = this.GetAutoTrimmedField(value, 1);
			}
		}

		public string FireIncidentEntry {
			get { return this._fireIncidentEntry; }
			set {
				if(value.Length > 1)
					this._fireIncidentEntry = value.Substring(0, 1);
				else
					this._fireIncidentEntry = this.GetAutoTrimmedField(value, 1);
			}
		}

		public string InspectionEntry {
			get { return this._inspectionEntry; }
			set {
				if(value.Length > 1)
					this._inspectionEntry = value.Substring(0, 1);
				else
					this._inspectionEntry = this.GetAutoTrimmedField(value, 1);
			}
		}

		public string NarrativeOnlyMaint {
			get { return this._narrativeOnlyMaint; }
			set {
				if(value.Length > 1)
					this._narrativeOnlyMaint = value.Substring(0, 1);
				else
					this._narrativeOnlyMaint = this.GetAutoTrimmedField(value, 1);
			}
		}

		public string PermitEntry {
			get { return this._permitEntry; }
			set {
				if(value.Length > 1)
					this._permitEntry = value.Substring(0, 1);
				else
					this._permitEntry = this.GetAutoTrimmedField(value, 1);
			}
		}

		public string ViolationEntry {
			get { return this._violationEntry; }
			set {
				if(value.Length > 1)
					this._violationEntry = value.Substring(0, 1);
				else
					this._violationEntry = this.GetAutoTrimmedField(value, 1);
			}
		}

		public string Filler {
			get { return this._filler; }
			set {
				if(value.Length > 292)
					this._filler = value.Substring(0, 292);
				else
					this._filler = this.GetAutoTrimmedField(value, 292);
			}
		}

		/// <summary>
		/// The sum of the fixed field lengths: 1+1+1+1+1+1+1+1+292 = 300.
		/// </summary>
		short _fixedRecordLength = 300;
		int _fieldCount = 9;
		bool _autoTrimFields = false;
		bool _disposed;
		string _addSuppNarrtoApprovedCase = string.Empty;
		string _complaintEntry = string.Empty;
		string _editApprovedNarr = string.Empty;
		string _fireIncidentEntry = string.Empty;
		string _inspectionEntry = string.Empty;
		string _narrativeOnlyMaint = string.Empty;
		string _permitEntry = string.Empty;
		string _violationEntry = string.Empty;
		string _filler = string.Empty;
		string _recordToSplit;
		short _nextStartField;
		string _recordToBuild;

		#region constructor/destructor
		public SecFmsString() {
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
				case 0: return "AddSuppNarrtoApprovedCase";
				case 1: return "ComplaintEntry";
				case 2: return "EditApprovedNarr";
				case 3: return "FireIncidentEntry";
				case 4: return "InspectionEntry";
				case 5: return "NarrativeOnlyMaint";
				case 6: return "PermitEntry";
				case 7: return "ViolationEntry";
				case 8: return "Filler";
				default: return string.Empty;
			}
		}

		public short tFieldByName(string fieldName) {
			switch(fieldName) {
				case "AddSuppNarrtoApprovedCase": return 0;
				case "ComplaintEntry": return 1;
				case "EditApprovedNarr": return 2;
				case "FireIncidentEntry": return 3;
				case "InspectionEntry": return 4;
				case "NarrativeOnlyMaint": return 5;
				case "PermitEntry": return 6;
				case "ViolationEntry": return 7;
				case "Filler": return 8;
				default: return -1;
			}
		}

		public short tFieldStartPosition(short fieldNumber) {
			switch(fieldNumber) {
				case 0: return 0;
				case 1: return 1;
				case 2: return 2;
				case 3: return 3;
				case 4: return 4;
				case 5: return 5;
				case 6: return 6;
				case 7: return 7;
				case 8: return 8;
				default: return 0;
			}
		}

		public short tFieldLength(short fieldNumber) {
			switch(fieldNumber) {
				case 0: return 1;
				case 1: return 1;
				case 2: return 1;
				case 3: return 1;
				case 4: return 1;
				case 5: return 1;
				case 6: return 1;
				case 7: return 1;
				case 8: return 292;
				default: return 0;
			}
		}

		public string tGetFieldValue(short fieldNumber) {
			switch(fieldNumber) {
				case 0: return this.AddSuppNarrtoApprovedCase;
				case 1: return this.ComplaintEntry;
				case 2: return this.EditApprovedNarr;
				case 3: return this.FireIncidentEntry;
				case 4: return this.InspectionEntry;
				case 5: return this.NarrativeOnlyMaint;
				case 6: return this.PermitEntry;
				case 7: return this.ViolationEntry;
				case 8: return this.Filler;
				default: return string.Empty;
			}
		}

		public void tSetFieldValue(short fieldNumber, string fieldValue) {
			switch(fieldNumber) {
				case 0: this.AddSuppNarrtoApprovedCase = fieldValue; break;
				case 1: this.ComplaintEntry = fieldValue; break;
				case 2: this.EditApprovedNarr = fieldValue; break;
				case 3: this.FireIncidentEntry = fieldValue; break;
				case 4: this.InspectionEntry = fieldValue; break;
				case 5: this.NarrativeOnlyMaint = fieldValue; break;
				case 6: this.PermitEntry = fieldValue; break;
				case 7: this.ViolationEntry = fieldValue; break;
				case 8: this.Filler = fieldValue; break;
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
