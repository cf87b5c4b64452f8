/*
 * Maps an 11-field, 229-character fixed-width text record to string properties and back. Reading
 * tRecBuffer pads each property to its width and joins them in field-number order. Assigning it
 * walks the string with a one-based cursor, cuts each field by its width and passes it through the
 * matching property setter. Each setter cuts over-long input to the field width and otherwise pads
 * or trims it, depending on AutoTrimFields. The numbered switch tables tie field numbers to names,
 * offsets, widths and properties, so they must stay in step with the widths used in the setters.
 */
namespace QuaveVik.Zalvero.Common.Objects {
	[System.Serializable]
	public class RmsLink : System.IDisposable, IZalveroCommonObject {
		public bool AutoTrimFields {
			get { return this._autoTrimFields; }
			set {
				this._autoTrimFields = value;
				// Round-trips the record so every stored value goes back through its setter under
				// the new mode: turning trimming on turns a CaseNum stored as "AB" padded to 20
				// into "AB", and turning it off pads it back to 20.
				this.tRecBuffer = this.tRecBuffer;
			}
		}

		public int tFieldCount { get { return this._fieldCount; } }
		/// <summary>
		/// Equals the sum of the field widths, 32+20+2+32+8+4+7+8+4+7+105 = 229.
		/// </summary>
		public short tFixedRecLen { get { return this._fixedRecordLength; } }

		public string tRecBuffer {
			get {
				this.PrepAddToRecord();
				
				// Setters never store more than a field's width, and each value is padded to that
				// width here, so each field adds exactly its width and the built string is 229
				// characters.
				for(short fieldIndex = 0;fieldIndex <= this.tFieldCount - 1;fieldIndex++) {
					if(this.tFieldName(fieldIndex) != "VarPortion")
						this.AddToRecord(this.tGetFieldValue(fieldIndex).PadRight(this.tFieldLength(fieldIndex))
							, -1);
					else if(this.tFieldName(fieldIndex) == "VarPortion")
						this.AddToRecord(this.tGetFieldValue(fieldIndex), -1);
				}
				return this.GetRecord(this.tFixedRecLen);
			}
			set {
				// Resets the shared cursor to the first character before the fields are cut in
				// order.
				this.PrepGetField(value);
				for(short fieldIndex = 0;fieldIndex <= this.tFieldCount - 1;fieldIndex++) {
					if(this.tFieldName(fieldIndex) != "VarPortion")
						this.tSetFieldValue(fieldIndex, this.GetField(this.tFieldLength(fieldIndex)));
					else if(this.tFieldName(fieldIndex) == "VarPortion")
						this.tSetFieldValue(fieldIndex, this.GetField(-1));
				}
			}
		}

		public string CaseGUID {
			get { return this._caseGUID; }
			set {
				// Over-long input is cut without trimming even when AutoTrimFields is on. A null
				// value throws at value.Length.
				if(value.Length > 32)
					this._caseGUID = value.Substring(0, 32);
				else
					this._caseGUID = this.GetAutoTrimmedField(value, 32);
			}
		}

		public string CaseNum {
			get { return this._caseNum; }
			set {
				if(value.Length > 20)
					this._caseNum = value.Substring(0, 20);
				else
					this._caseNum = this.GetAutoTrimmedField(value, 20);
			}
		}

		public string CaseType {
			get { return this._caseType; }
			set {
				// With trimming on, " AB" becomes " A": the cut keeps the leading space because it
				// happens before any trim.
				if(value.Length > 2)
					this._caseType = value.Substring(0, 2);
				else
					this._caseType = this.GetAutoTrimmedField(value, 2);
			}
		}

		public string LinkedCaseGUID {
			get { return this._linkedCaseGUID; }
			set {
				if(value.Length > 32)
					this._linkedCaseGUID = value.Substring(0, 32);
				else
					this._linkedCaseGUID = this.GetAutoTrimmedField(value, 32);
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
				if(value.Length > 105)
					this._filler = value.Substring(0, 105);
				else
					this._filler = this.GetAutoTrimmedField(value, 105);
			}
		}

		/// <summary>
		/// Must match the sum of the widths in tFieldLength, because the buffer getter pads short
		/// output up to this length.
		/// </summary>
		short _fixedRecordLength = 229;

		int _fieldCount = 11;
		bool _autoTrimFields = false;
		bool _disposed;
		string _caseGUID = string.Empty;
		string _caseNum = string.Empty;
		string _caseType = string.Empty;
		string _linkedCaseGUID = string.Empty;
		string _createdDate = string.Empty;
		string _createdTime = string.Empty;
		string _createdID = string.Empty;
		string _modifiedDate = string.Empty;
		string _modifiedTime = string.Empty;
		string _modifiedID = string.Empty;
		string _filler = string.Empty;
		/// <summary>
		/// Scratch state for parsing and building. Each pass must begin with PrepGetField or
		/// PrepAddToRecord.
		/// </summary>
		string _recordToSplit;
		short _nextStartField;
		string _recordToBuild;

		#region constructor/destructor
		public RmsLink() {
			// NOP
		}

		#region dispose functions
		/// <summary>
		/// Only marks the object as disposed. A second call changes nothing.
		/// </summary>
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
		/// <summary>
		/// Unknown numbers give an empty name.
		/// </summary>
		public string tFieldName(short fieldNumber) {
			switch(fieldNumber) {
				case 0: return "CaseGUID";
				case 1: return "CaseNum";
				case 2: return "CaseType";
				case 3: return "LinkedCaseGUID";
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

		/// <summary>
		/// Unknown names give -1.
		/// </summary>
		public short tFieldByName(string fieldName) {
			switch(fieldName) {
				case "CaseGUID": return 0;
				case "CaseNum": return 1;
				case "CaseType": return 2;
				case "LinkedCaseGUID": return 3;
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

		/// <summary>
		/// Zero-based offset, each equal to the previous offset plus the previous width, for
		/// example 52 = 32 + 20 for CaseType. An unknown number returns 0, the same as field 0. The
		/// buffer setter walks widths and does not consult these offsets.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber) {
			switch(fieldNumber) {
				case 0: return 0;
				case 1: return 32;
				case 2: return 52;
				case 3: return 54;
				case 4: return 86;
				case 5: return 94;
				case 6: return 98;
				case 7: return 105;
				case 8: return 113;
				case 9: return 117;
				case 10: return 124;
				default: return 0;
			}
		}

		/// <summary>
		/// Unknown numbers give 0.
		/// </summary>
		public short tFieldLength(short fieldNumber) {
			switch(fieldNumber) {
				case 0: return 32;
				case 1: return 20;
				case 2: return 2;
				case 3: return 32;
				case 4: return 8;
				case 5: return 4;
				case 6: return 7;
				case 7: return 8;
				case 8: return 4;
				case 9: return 7;
				case 10: return 105;
				default: return 0;
			}
		}

		public string tGetFieldValue(short fieldNumber) {
			switch(fieldNumber) {
				case 0: return this.CaseGUID;
				case 1: return this.CaseNum;
				case 2: return this.CaseType;
				case 3: return this.LinkedCaseGUID;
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

		/// <summary>
		/// Unknown numbers are ignored.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue) {
			switch(fieldNumber) {
				case 0: this.CaseGUID = fieldValue; break;
				case 1: this.CaseNum = fieldValue; break;
				case 2: this.CaseType = fieldValue; break;
				case 3: this.LinkedCaseGUID = fieldValue; break;
				case 4: this.CreatedDate = fieldValue; break;
				case 5: this.CreatedTime = fieldValue; break;
				case 6: this.CreatedID = fieldValue; break;
				case 7: this.ModifiedDate = fieldValue; break;
				case 8: this.ModifiedTime = fieldValue; break;
				case 9: this.ModifiedID = fieldValue; break;
				case 10: this.Filler = fieldValue; break;
			}
		}

		/// <summary>
		/// Runs empty text through each setter, so with trimming off every field becomes spaces of
		/// its width.
		/// </summary>
		public void tClearRec() {
			for(short tmpField = 0;tmpField <= this.tFieldCount - 1;tmpField++)
				this.tSetFieldValue(tmpField, string.Empty);
		}

		public void tClone(object sourceRecObj) {
			try {
				if(!Equals(sourceRecObj, null)) {
					// Only the simple type name is compared. A different type with the same name
					// reaches the reflective read, and any exception there falls to the catch,
					// which clears the record.
					if(sourceRecObj.GetType().Name == this.GetType().Name) {
						this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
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
		#endregion

		#region private string methods
		/// <summary>
		/// Return an auto-trimmed field based on the value of the auto-trim fields flag.
		/// </summary>
		string GetAutoTrimmedField(string fieldValue, short fieldLength) {
			// A trimmed value can be shorter than the width. The buffer getter pads it back when
			// the record is built.
			return this._autoTrimFields ? fieldValue.Trim() : fieldValue.PadRight(fieldLength);
		}
		
		void PrepAddToRecord() {
			this._recordToBuild = string.Empty;
		}

		/// <summary>
		/// A length of zero or less appends the text unpadded.
		/// </summary>
		void AddToRecord(string field, short fieldLength) {
			if(fieldLength > 0)
				this._recordToBuild = this._recordToBuild + field.PadRight(fieldLength);
			else
				this._recordToBuild = this._recordToBuild + field;
		}

		void PrepGetField(string entireRecord) {
			this._recordToSplit = entireRecord;
			// The cursor is one-based, and -1 marks the record as used up, after which every
			// GetField call returns empty.
			this._nextStartField = 1;
		}

		string GetField(short fieldLength) {
			var returnValue = string.Empty;
			try {
				if(this._nextStartField > 0) {
					if(fieldLength > 0) {
						// Throws when fewer than fieldLength characters remain from the cursor.
						// The catch then returns empty and ends the walk.
						returnValue = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
						
						this._nextStartField = (short)(this._nextStartField + fieldLength);
						
						// For a 229-character record, the cursor reaches 230 after Filler and is
						// set to -1.
						if(this._nextStartField > this._recordToSplit.Length)
							this._nextStartField = -1;
					}
					else {
						// Takes everything left from the cursor and ends the walk.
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
			
			// A shorter build is padded with spaces to exactly smallestLength. A longer build, or
			// any build when smallestLength is zero or less, is returned as it stands.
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
