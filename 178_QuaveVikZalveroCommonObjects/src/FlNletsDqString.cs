/*
 * Maps a 132-character fixed-width record to fourteen string properties and back, including five
 * two-character destination slots. Each setter shapes its value to the field width and the trim
 * mode. The tRecBuffer getter joins the padded fields through a scratch builder, while its setter
 * slices an incoming string field by field with a moving cursor and stores each slice through
 * tSetFieldValue. tClone copies another instance by round-tripping its record string, and it falls
 * back to an all-empty record when copying fails.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects {
	[Serializable]

	public class FlNletsDqString:IDisposable,IZalveroCommonObject {
	#region Private Fields
		private bool _disposed;
		/// <summary>
		/// Sum of the fourteen widths: 4+9+(5×2)+20+20+20+30+10+8+1 = 132.
		/// </summary>
		private short _fixedRecordLength =  132;
		private int _fieldCount = 14;

		/// <summary>
		/// Read by GetAutoTrimmedField on every assignment made through a field setter.
		/// </summary>
		private bool _autoTrimFields;
		private string _msgKey = string.Empty;
		private string _senderOri = string.Empty;
		private string _destination1 = string.Empty;
		private string _destination2 = string.Empty;
		private string _destination3 = string.Empty;
		private string _destination4 = string.Empty;
		private string _destination5 = string.Empty;
		private string _operatorLicNumber = string.Empty;
		private string _firstName = string.Empty;
		private string _middleName = string.Empty;
		private string _lastName = string.Empty;
		private string _suffixName = string.Empty;
		private string _dOB = string.Empty;
		private string _sex = string.Empty;

		private string _recordToSplit;
		/// <summary>
		/// 1-based position of the next slice. A value of -1 means the source is exhausted or a
		/// slice failed, after which GetField yields only empty strings.
		/// </summary>
		private short _nextStartField;
		private string _recordToBuild;
	#endregion

	#region Public Properties
		public bool AutoTrimFields {
			get { return _autoTrimFields;}
			// Changing the mode reshapes the stored fields at once, so values set earlier do not
			// keep the old padding.
			set {_autoTrimFields = value;tRecBuffer = tRecBuffer;}
		}

		public int tFieldCount {
			get { return _fieldCount; }
		}

		public short tFixedRecLen {
			get { return _fixedRecordLength; }
		}

		public string tRecBuffer {
			get {
				string result = string.Empty;

				PrepAddToRecord();
				for (short j = 0; j <= tFieldCount - 1; j++) {
					// AddToRecord gets -1 as its length and appends without padding; the width
					// comes from the PadRight on the value itself.
					if (tFieldName(j) != "VarPortion")
						AddToRecord(tGetFieldValue(j).PadRight(tFieldLength(j)), -1);
					else if (tFieldName(j) == "VarPortion")
						AddToRecord(tGetFieldValue(j), -1);
				}
				// Every stored value is at most its width, so after padding the build here is
				// exactly 132 characters.
				return GetRecord(tFixedRecLen);
			}
			set {
				// Example for a 20-character input. MsgKey, SenderOri and Destination1 through
				// Destination3 fill from it and leave the cursor at 20. Destination4 would need
				// characters 20 and 21, so its slice fails, and it and every later field get empty
				// strings.
				PrepGetField(value);
				for (short j = 0; j <= tFieldCount - 1; j++) {
					if (tFieldName(j) != "VarPortion")
						tSetFieldValue(j, GetField(tFieldLength(j)));
					else if (tFieldName(j) == "VarPortion")
						tSetFieldValue(j, GetField(-1));
				}
			}
		}

		public string MsgKey {
			get { return _msgKey; }
			set {if (value.Length > 4) 	_msgKey = value.Substring(0, 4); 	else _msgKey = GetAutoTrimmedField(value, 4);}
		}

		public string SenderOri {
			get { return _senderOri; }
			set {if (value.Length > 9) 	_senderOri = value.Substring(0, 9); 	else _senderOri = GetAutoTrimmedField(value, 9);}
		}

		public string Destination1 {
			get { return _destination1; }
			set {if (value.Length > 2) 	_destination1 = value.Substring(0, 2); 	else _destination1 = GetAutoTrimmedField(value, 2);}
		}

		public string Destination2 {
			get { return _destination2; }
			set {if (value.Length > 2) 	_destination2 = value.Substring(0, 2); 	else _destination2 = GetAutoTrimmedField(value, 2);}
		}

		public string Destination3 {
			get { return _destination3; }
			set {if (value.Length > 2) 	_destination3 = value.Substring(0, 2); 	else _destination3 = GetAutoTrimmedField(value, 2);}
		}

		public string Destination4 {
			get { return _destination4; }
			set {if (value.Length > 2) 	_destination4 = value.Substring(0, 2); 	else _destination4 = GetAutoTrimmedField(value, 2);}
		}

		public string Destination5 {
			get { return _destination5; }
			set {if (value.Length > 2) 	_destination5 = value.Substring(0, 2); 	else _destination5 = GetAutoTrimmedField(value, 2);}
		}

		public string OperatorLicNumber {
			get { return _operatorLicNumber; }
			set {if (value.Length > 20) 	_operatorLicNumber = value.Substring(0, 20); 	else _operatorLicNumber = GetAutoTrimmedField(value, 20);}
		}

		public string FirstName {
			get { return _firstName; }
			set {if (value.Length > 20) 	_firstName = value.Substring(0, 20); 	else _firstName = GetAutoTrimmedField(value, 20);}
		}

		public string MiddleName {
			get { return _middleName; }
			set {if (value.Length > 20) 	_middleName = value.Substring(0, 20); 	else _middleName = GetAutoTrimmedField(value, 20);}
		}

		public string LastName {
			get { return _lastName; }
			set {if (value.Length > 30) 	_lastName = value.Substring(0, 30); 	else _lastName = GetAutoTrimmedField(value, 30);}
		}

		public string SuffixName {
			get { return _suffixName; }
			set {if (value.Length > 10) 	_suffixName = value.Substring(0, 10); 	else _suffixName = GetAutoTrimmedField(value, 10);}
		}

		public string DOB {
			get { return _dOB; }
			set {if (value.Length > 8) 	_dOB = value.Substring(0, 8); 	else _dOB = GetAutoTrimmedField(value, 8);}
		}

		public string Sex {
			get { return _sex; }
			set {if (value.Length > 1) 	_sex = value.Substring(0, 1); 	else _sex = GetAutoTrimmedField(value, 1);}
		}
	#endregion

	#region Constructors
		public FlNletsDqString() {
		}
	#endregion

	#region Dispose
		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		private void Dispose(bool disposing) {
			if (!_disposed) {
				_disposed = true;
			}
		}
	#endregion

	#region Public Methods
		public string tFieldName(short fieldNumber) {
			switch (fieldNumber) {
				case 0: return "MsgKey";
				case 1: return "SenderOri";
				case 2: return "Destination1";
				case 3: return "Destination2";
				case 4: return "Destination3";
				case 5: return "Destination4";
				case 6: return "Destination5";
				case 7: return "OperatorLicNumber";
				case 8: return "FirstName";
				case 9: return "MiddleName";
				case 10: return "LastName";
				case 11: return "SuffixName";
				case 12: return "DOB";
				case 13: return "Sex";
				default: return string.Empty;
			}
		}

		/// <summary>
		/// Matching is case-sensitive. Any other string, including one that differs only in case,
		/// gives -1.
		/// </summary>
		public short tFieldByName(string fieldName) {
			switch (fieldName) {
				case "MsgKey": return 0;
				case "SenderOri": return 1;
				case "Destination1": return 2;
				case "Destination2": return 3;
				case "Destination3": return 4;
				case "Destination4": return 5;
				case "Destination5": return 6;
				case "OperatorLicNumber": return 7;
				case "FirstName": return 8;
				case "MiddleName": return 9;
				case "LastName": return 10;
				case "SuffixName": return 11;
				case "DOB": return 12;
				case "Sex": return 13;
				default: return -1;
			}
		}

		/// <summary>
		/// The destination slots sit back to back at 13, 15, 17, 19 and 21. Sex at 131 is the last
		/// character of the record.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber) {
			switch (fieldNumber) {
				case 0: return 0;
				case 1: return 4;
				case 2: return 13;
				case 3: return 15;
				case 4: return 17;
				case 5: return 19;
				case 6: return 21;
				case 7: return 23;
				case 8: return 43;
				case 9: return 63;
				case 10: return 83;
				case 11: return 113;
				case 12: return 123;
				case 13: return 131;
				default: return 0;
			}
		}

		public short tFieldLength(short fieldNumber) {
			switch (fieldNumber) {
				case 0: return 4;
				case 1: return 9;
				case 2: return 2;
				case 3: return 2;
				case 4: return 2;
				case 5: return 2;
				case 6: return 2;
				case 7: return 20;
				case 8: return 20;
				case 9: return 20;
				case 10: return 30;
				case 11: return 10;
				case 12: return 8;
				case 13: return 1;
				default: return 0;
			}
		}

		public string tGetFieldValue(short fieldNumber) {
			switch (fieldNumber) {
				case 0: return MsgKey;
				case 1: return SenderOri;
				case 2: return Destination1;
				case 3: return Destination2;
				case 4: return Destination3;
				case 5: return Destination4;
				case 6: return Destination5;
				case 7: return OperatorLicNumber;
				case 8: return FirstName;
				case 9: return MiddleName;
				case 10: return LastName;
				case 11: return SuffixName;
				case 12: return DOB;
				case 13: return Sex;
				default: return string.Empty;
			}
		}

		public void tSetFieldValue(short fieldNumber, string fieldValue) {
			switch (fieldNumber) {
				case 0: MsgKey = fieldValue; break;
				case 1: SenderOri = fieldValue; break;
				case 2: Destination1 = fieldValue; break;
				case 3: Destination2 = fieldValue; break;
				case 4: Destination3 = fieldValue; break;
				case 5: Destination4 = fieldValue; break;
				case 6: Destination5 = fieldValue; break;
				case 7: OperatorLicNumber = fieldValue; break;
				case 8: FirstName = fieldValue; break;
				case 9: MiddleName = fieldValue; break;
				case 10: LastName = fieldValue; break;
				case 11: SuffixName = fieldValue; break;
				case 12: DOB = fieldValue; break;
				case 13: Sex = fieldValue; break;
			}
		}
		/// <summary>
		/// Goes through tSetFieldValue, so each empty value is shaped by the current trim mode.
		/// </summary>
		public void tClearRec() {
			for (short j = 0; j <= tFieldCount - 1; j++) {
				tSetFieldValue(j, string.Empty);
			}
		}
		public void tClone(object sourceRecObj) {
			try {
				// Compares only the short type names, then reads the source's tRecBuffer by
				// reflection and parses it here, so the copy takes on this instance's trim mode.
				if (sourceRecObj != null && sourceRecObj.GetType().Name == GetType().Name) {
					tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
				} else {
					// Parsing an empty string makes the first slice fail inside GetField, so every
					// field ends up empty and is then padded or trimmed.
					tRecBuffer = string.Empty;
				}
			} catch {
				// Any exception from the reflection read or the cast leads to the same empty
				// record as a mismatched source.
				tRecBuffer = string.Empty;
			}
		}
	#endregion

	#region Private Methods
		private string GetAutoTrimmedField(string fieldValue, short fieldLength) {
			return _autoTrimFields ? fieldValue.Trim() : fieldValue.PadRight(fieldLength);
		}

		private void PrepAddToRecord() {
			_recordToBuild = string.Empty;
		}

		private void AddToRecord(string field, short fieldLength) {
			if (fieldLength > 0) {
				_recordToBuild = _recordToBuild + field.PadRight(fieldLength);
			} else {
				_recordToBuild = _recordToBuild + field;
			}
		}

		private void PrepGetField(string entireRecord) {
			_recordToSplit = entireRecord;
			_nextStartField = 1;
		}

		/// <summary>
		/// A fieldLength of zero or less takes the rest of the string and ends parsing. A positive
		/// length takes exactly that many characters, or goes to the catch when the string is too
		/// short.
		/// </summary>
		private string GetField(short fieldLength) {
			string result = string.Empty;

			try {
				if (_nextStartField > 0) {
					if (fieldLength > 0) {
						result = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField = (short)(_nextStartField + fieldLength);

						// Landing one past the end, as after Sex in a full record (cursor 133),
						// marks the source finished.
						if (_nextStartField > _recordToSplit.Length) {_nextStartField = -1;}
					} else {
						result = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			} catch {
				_nextStartField = -1;
				return string.Empty;
			}
			return result;
		}

		/// <summary>
		/// Pads a short build with spaces up to smallestLength, and the Substring keeps exactly
		/// that length. A build at or above the length, or a length of zero or less, passes through
		/// as it is.
		/// </summary>
		private string GetRecord(short smallestLength) {
			string result = string.Empty;

			if (_recordToBuild.Length < smallestLength) {
				if (smallestLength > 0) {
					result = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				} else {
					result = _recordToBuild;
				}
			} else {
				result = _recordToBuild;
			}
			return result;
		}
	#endregion

	}
}
