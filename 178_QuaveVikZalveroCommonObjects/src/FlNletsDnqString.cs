/*
 * Converts between a 159-character fixed-width text record and twelve string properties. Each
 * property setter cuts a value to its field width, or else pads or trims it according to
 * AutoTrimFields. Reading tRecBuffer pads every field in index order and joins them through a
 * scratch builder. Writing tRecBuffer walks a 1-based cursor through the incoming string and hands
 * each slice to tSetFieldValue. The index lookups for name, start, length, get and set all share
 * one field order, so a change to a field must be made in each switch, in the field count and in
 * the fixed length.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects {
	[Serializable]

	public class FlNletsDnqString:IDisposable,IZalveroCommonObject {
	#region Private Fields
		private bool _disposed;
		/// <summary>
		/// Equals the sum of every tFieldLength value: 4+9+2+20+20+30+10+3+1+20+20+20 = 159.
		/// </summary>
		private short _fixedRecordLength =  159;
		/// <summary>
		/// The build and parse loops run indices 0 through this value minus one, so it must match
		/// the number of cases in the index switches.
		/// </summary>
		private int _fieldCount = 12;

		private bool _autoTrimFields;
		private string _msgKey = string.Empty;
		private string _senderOri = string.Empty;
		private string _destination = string.Empty;
		private string _firstName = string.Empty;
		private string _middleName = string.Empty;
		private string _lastName = string.Empty;
		private string _suffixName = string.Empty;
		private string _age = string.Empty;
		private string _sex = string.Empty;
		private string _cityOfSubject = string.Empty;
		private string _countyOfSubject = string.Empty;
		private string _nextPage = string.Empty;

		/// <summary>
		/// Scratch state shared by the tRecBuffer getter and setter. Each call resets it through
		/// PrepGetField or PrepAddToRecord before use, so one instance holds only one parse or
		/// build at a time.
		/// </summary>
		private string _recordToSplit;
		private short _nextStartField;
		private string _recordToBuild;
	#endregion

	#region Public Properties
		public bool AutoTrimFields {
			get { return _autoTrimFields;}
			// Assigning the buffer to itself builds a record from the current values and parses it
			// back, so every field passes through its setter again under the new mode. For
			// example, turning trimming on turns a stored "Ann" padded to 20 into "Ann".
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
					// No name in tFieldName equals "VarPortion", so with the current table every
					// field is padded to its width here.
					if (tFieldName(j) != "VarPortion")
						AddToRecord(tGetFieldValue(j).PadRight(tFieldLength(j)), -1);
					else if (tFieldName(j) == "VarPortion")
						AddToRecord(tGetFieldValue(j), -1);
				}
				// Returns the build padded to tFixedRecLen when it is shorter; a longer build is
				// returned unchanged, not cut.
				return GetRecord(tFixedRecLen);
			}
			set {
				// Starts the cursor at position 1. Each GetField call consumes the next field
				// width, and once the input runs short the remaining fields receive empty strings,
				// which the setters then pad or trim.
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
			// A value longer than the width is cut and kept untrimmed even with AutoTrimFields on;
			// a shorter one is padded or trimmed. A null value throws on value.Length. The setters
			// below follow this same pattern with their own widths.
			set {if (value.Length > 4) 	_msgKey = value.Substring(0, 4); 	else _msgKey = GetAutoTrimmedField(value, 4);}
		}

		public string SenderOri {
			get { return _senderOri; }
			set {if (value.Length > 9) 	_senderOri = value.Substring(0, 9); 	else _senderOri = GetAutoTrimmedField(value, 9);}
		}

		public string Destination {
			get { return _destination; }
			set {if (value.Length > 2) 	_destination = value.Substring(0, 2); 	else _destination = GetAutoTrimmedField(value, 2);}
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

		public string Age {
			get { return _age; }
			set {if (value.Length > 3) 	_age = value.Substring(0, 3); 	else _age = GetAutoTrimmedField(value, 3);}
		}

		public string Sex {
			get { return _sex; }
			set {if (value.Length > 1) 	_sex = value.Substring(0, 1); 	else _sex = GetAutoTrimmedField(value, 1);}
		}

		public string CityOfSubject {
			get { return _cityOfSubject; }
			set {if (value.Length > 20) 	_cityOfSubject = value.Substring(0, 20); 	else _cityOfSubject = GetAutoTrimmedField(value, 20);}
		}

		public string CountyOfSubject {
			get { return _countyOfSubject; }
			set {if (value.Length > 20) 	_countyOfSubject = value.Substring(0, 20); 	else _countyOfSubject = GetAutoTrimmedField(value, 20);}
		}

		public string NextPage {
			get { return _nextPage; }
			set {if (value.Length > 20) 	_nextPage = value.Substring(0, 20); 	else _nextPage = GetAutoTrimmedField(value, 20);}
		}
	#endregion

	#region Constructors
		public FlNletsDnqString() {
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
				case 2: return "Destination";
				case 3: return "FirstName";
				case 4: return "MiddleName";
				case 5: return "LastName";
				case 6: return "SuffixName";
				case 7: return "Age";
				case 8: return "Sex";
				case 9: return "CityOfSubject";
				case 10: return "CountyOfSubject";
				case 11: return "NextPage";
				default: return string.Empty;
			}
		}

		public short tFieldByName(string fieldName) {
			switch (fieldName) {
				case "MsgKey": return 0;
				case "SenderOri": return 1;
				case "Destination": return 2;
				case "FirstName": return 3;
				case "MiddleName": return 4;
				case "LastName": return 5;
				case "SuffixName": return 6;
				case "Age": return 7;
				case "Sex": return 8;
				case "CityOfSubject": return 9;
				case "CountyOfSubject": return 10;
				case "NextPage": return 11;
				default: return -1;
			}
		}

		/// <summary>
		/// Zero-based offsets, each the running total of the earlier widths (LastName at 55 =
		/// 15+20+20). The parse does not read this table; it advances its own cursor.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber) {
			switch (fieldNumber) {
				case 0: return 0;
				case 1: return 4;
				case 2: return 13;
				case 3: return 15;
				case 4: return 35;
				case 5: return 55;
				case 6: return 85;
				case 7: return 95;
				case 8: return 98;
				case 9: return 99;
				case 10: return 119;
				case 11: return 139;
				default: return 0;
			}
		}

		public short tFieldLength(short fieldNumber) {
			switch (fieldNumber) {
				case 0: return 4;
				case 1: return 9;
				case 2: return 2;
				case 3: return 20;
				case 4: return 20;
				case 5: return 30;
				case 6: return 10;
				case 7: return 3;
				case 8: return 1;
				case 9: return 20;
				case 10: return 20;
				case 11: return 20;
				default: return 0;
			}
		}

		public string tGetFieldValue(short fieldNumber) {
			switch (fieldNumber) {
				case 0: return MsgKey;
				case 1: return SenderOri;
				case 2: return Destination;
				case 3: return FirstName;
				case 4: return MiddleName;
				case 5: return LastName;
				case 6: return SuffixName;
				case 7: return Age;
				case 8: return Sex;
				case 9: return CityOfSubject;
				case 10: return CountyOfSubject;
				case 11: return NextPage;
				default: return string.Empty;
			}
		}

		/// <summary>
		/// Numbers outside 0 to 11 match no case, and every field stays as it was.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue) {
			switch (fieldNumber) {
				case 0: MsgKey = fieldValue; break;
				case 1: SenderOri = fieldValue; break;
				case 2: Destination = fieldValue; break;
				case 3: FirstName = fieldValue; break;
				case 4: MiddleName = fieldValue; break;
				case 5: LastName = fieldValue; break;
				case 6: SuffixName = fieldValue; break;
				case 7: Age = fieldValue; break;
				case 8: Sex = fieldValue; break;
				case 9: CityOfSubject = fieldValue; break;
				case 10: CountyOfSubject = fieldValue; break;
				case 11: NextPage = fieldValue; break;
			}
		}
		/// <summary>
		/// With AutoTrimFields off each cleared field becomes spaces of its width; with it on each
		/// becomes an empty string.
		/// </summary>
		public void tClearRec() {
			for (short j = 0; j <= tFieldCount - 1; j++) {
				tSetFieldValue(j, string.Empty);
			}
		}
		public void tClone(object sourceRecObj) {
			try {
				if (sourceRecObj != null && sourceRecObj.GetType().Name == GetType().Name) {
					tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
				} else {
					tRecBuffer = string.Empty;
				}
			} catch {
				tRecBuffer = string.Empty;
			}
		}
	#endregion

	#region Private Methods
		private string GetAutoTrimmedField(string fieldValue, short fieldLength) {
			// Trim removes leading and trailing whitespace. PadRight never shortens a string, so
			// callers cut over-long values before calling this.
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

		private string GetField(short fieldLength) {
			string result = string.Empty;

			try {
				if (_nextStartField > 0) {
					if (fieldLength > 0) {
						// The cursor is 1-based, hence the minus one. In a full 159-character
						// record the last field starts at cursor 140 and moves the cursor to 160,
						// past the length, so it becomes -1.
						result = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField = (short)(_nextStartField + fieldLength);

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
