/*
 * Holds one fixed-width text record of 12 fields and converts it to and from a single string.
 * Fields 0 to 10 have fixed widths that add up to 1220 characters, the last of them, Variable,
 * being 1140 wide; field 11, VarPortion, takes whatever follows. Reading tRecBuffer pads the
 * fields and joins them in index order. Writing it slices them back with the cursor in
 * _recordToSplit and _nextStartField, and each piece passes through its property so the width and
 * AutoTrimFields rules apply. The index tables must agree on field order.
 */
using System;
using System.Linq;

using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects {
	// ReSharper disable InconsistentNaming
	[Serializable]
	// ReSharper restore InconsistentNaming
	public class Nms1N : IDisposable, IZalveroCommonObject {
		#region Private Members

		private bool _disposed;

		/// <summary>
		/// Automatically trims all types of fields when set.
		/// If this property is changed the tRecBuffer property will be set again from the existing tRecBuffer data to apply the new trim setting.
		/// </summary>
		private bool _autoTrimFields;

		private string _recordToSplit;
		/// <summary>
		/// One-based read position for GetField; -1 marks the end of the record or a failed slice,
		/// after which the remaining fields read as empty.
		/// </summary>
		private short _nextStartField;
		private string _recordToBuild;

		#endregion

		#region Public Members

		public bool AutoTrimFields {
			get {
				return _autoTrimFields;
			}
			// Rebuilding and re-parsing tRecBuffer sends every field back through its setter.
			// Example: with trimming off, an empty Filler is stored as 18 spaces; turning trimming
			// on stores it as empty.
			set {
				_autoTrimFields = value;

				// Reset the buffer to format the data correctly
				tRecBuffer = tRecBuffer;
			}
		}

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

		/// <summary>
		/// Sum of the widths of fields 0 to 10 (11 + 10 + 3 + 8 + 4 + 7 + 8 + 4 + 7 + 18 + 1140 =
		/// 1220), which is also VarPortion's start. Shorter builds are padded to this length.
		/// </summary>
		private short _fixedRecordLength = 1220;
		private int _fieldCount = 12;
		public string tRecBuffer {
			get {
				string returnString = string.Empty;

				PrepAddToRecord();
				for (short fieldNumber = 0; fieldNumber <= tFieldCount - 1; fieldNumber++) {
					if (tFieldName(fieldNumber) != "VarPortion") {
						// The setters keep values no wider than their width, so padding to
						// tFieldLength places each field at its tFieldStartPosition offset.
						AddToRecord(tGetFieldValue(fieldNumber).PadRight(tFieldLength(fieldNumber)), -1);
					} else {
						if (tFieldName(fieldNumber) == "VarPortion") {
							// Appended unpadded, so any VarPortion text makes the record longer
							// than 1220 characters.
							AddToRecord(tGetFieldValue(fieldNumber), -1);
						}
					}
				}
				returnString = GetRecord(tFixedRecLen);

				return returnString;
			}
			set {
				 PrepGetField(value);

				for (short fieldNumber = 0; fieldNumber <= tFieldCount - 1; fieldNumber++) {
					if (tFieldName(fieldNumber) != "VarPortion") {
						 // Example: a 70-character input fills fields 0 to 8, which end at offset
						 // 62. Filler needs offsets 62 to 79, so Filler, Variable and VarPortion
						 // all come out empty rather than partly filled.
						 tSetFieldValue(fieldNumber, GetField(tFieldLength(fieldNumber)));
					} else {
						if (tFieldName(fieldNumber) == "VarPortion") {
							 // Takes everything after offset 1220; an input of exactly 1220
							 // characters leaves VarPortion empty.
							 tSetFieldValue(fieldNumber, GetField(-1));
						}
					}
				}
			}
		}

		private string _sSN = string.Empty;
		public string SSN {
			get {
				return _sSN;
			}
			set {
				if (value.Length > 11) {
					_sSN = value.Substring(0, 11);
				} else {
					_sSN = GetAutoTrimmedField(value, 11);
				}
			}
		}
		private string _oRI = string.Empty;
		public string ORI {
			get {
				return _oRI;
			}
			set {
				if (value.Length > 10) {
					_oRI = value.Substring(0, 10);
				} else {
					_oRI = GetAutoTrimmedField(value, 10);
				}
			}
		}
		private string _seq = string.Empty;
		public string Seq {
			get {
				return _seq;
			}
			set {
				if (value.Length > 3) {
					_seq = value.Substring(0, 3);
				} else {
					_seq = GetAutoTrimmedField(value, 3);
				}
			}
		}
		private string _modifiedDate = string.Empty;
		public string ModifiedDate {
			get {
				return _modifiedDate;
			}
			set {
				if (value.Length > 8) {
					_modifiedDate = value.Substring(0, 8);
				} else {
					_modifiedDate = GetAutoTrimmedField(value, 8);
				}
			}
		}
		private string _modifiedTime = string.Empty;
		public string ModifiedTime {
			get {
				return _modifiedTime;
			}
			set {
				if (value.Length > 4) {
					_modifiedTime = value.Substring(0, 4);
				} else {
					_modifiedTime = GetAutoTrimmedField(value, 4);
				}
			}
		}
		private string _modifiedID = string.Empty;
		public string ModifiedID {
			get {
				return _modifiedID;
			}
			set {
				if (value.Length > 7) {
					_modifiedID = value.Substring(0, 7);
				} else {
					_modifiedID = GetAutoTrimmedField(value, 7);
				}
			}
		}
		private string _createdDate = string.Empty;
		public string CreatedDate {
			get {
				return _createdDate;
			}
			set {
				if (value.Length > 8) {
					_createdDate = value.Substring(0, 8);
				} else {
					_createdDate = GetAutoTrimmedField(value, 8);
				}
			}
		}
		private string _createdTime = string.Empty;
		public string CreatedTime {
			get {
				return _createdTime;
			}
			set {
				if (value.Length > 4) {
					_createdTime = value.Substring(0, 4);
				} else {
					_createdTime = GetAutoTrimmedField(value, 4);
				}
			}
		}
		private string _createdID = string.Empty;
		public string CreatedID {
			get {
				return _createdID;
			}
			set {
				if (value.Length > 7) {
					_createdID = value.Substring(0, 7);
				} else {
					_createdID = GetAutoTrimmedField(value, 7);
				}
			}
		}
		private string _filler = string.Empty;
		public string Filler {
			get {
				return _filler;
			}
			set {
				// A value over 18 characters is cut to its first 18 without trimming; otherwise
				// GetAutoTrimmedField trims it or pads it to 18.
				if (value.Length > 18) {
					_filler = value.Substring(0, 18);
				} else {
					_filler = GetAutoTrimmedField(value, 18);
				}
			}
		}
		private string _variable = string.Empty;
		public string Variable {
			get {
				return _variable;
			}
			set {
				// The widest fixed field. A value over 1140 characters is cut without trimming,
				// and with trimming off even an empty value is stored as 1140 spaces.
				if (value.Length > 1140) {
					_variable = value.Substring(0, 1140);
				} else {
					_variable = GetAutoTrimmedField(value, 1140);
				}
			}
		}
		private string _varPortion = string.Empty;
		public string VarPortion {
			get {
				return _varPortion;
			}
			set {
				// Stored exactly as given, with no width limit.
				_varPortion = value;
			}
		}
		#endregion

		#region Constructors

		public Nms1N() {}

		#endregion

		#region Implementation of IDisposable

		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Only sets the flag, so repeated calls return early; no resources are held.
		/// </summary>
		private void Dispose(bool disposing) {
			if (_disposed) return;

			_disposed = true;
		}

		#endregion

		#region Implementation of IZalveroCommonObject

		public string tFieldName(short fieldNumber) {
			switch (fieldNumber) {
				case 0:
					return "SSN";
				case 1:
					return "ORI";
				case 2:
					return "Seq";
				case 3:
					return "ModifiedDate";
				case 4:
					return "ModifiedTime";
				case 5:
					return "ModifiedID";
				case 6:
					return "CreatedDate";
				case 7:
					return "CreatedTime";
				case 8:
					return "CreatedID";
				case 9:
					return "Filler";
				case 10:
					return "Variable";
				case 11:
					return "VarPortion";
				default:
					return string.Empty;
			}
		}

		public short tFieldByName(string fieldName) {
			switch (fieldName) {
				case "SSN":
					return 0;
				case "ORI":
					return 1;
				case "Seq":
					return 2;
				case "ModifiedDate":
					return 3;
				case "ModifiedTime":
					return 4;
				case "ModifiedID":
					return 5;
				case "CreatedDate":
					return 6;
				case "CreatedTime":
					return 7;
				case "CreatedID":
					return 8;
				case "Filler":
					return 9;
				case "Variable":
					return 10;
				case "VarPortion":
					return 11;
				default:
					return -1;
			}
		}

		/// <summary>
		/// Each offset equals the previous start plus the previous width: Variable at 62 + 18 = 80,
		/// VarPortion at 80 + 1140 = 1220. An unknown index gives 0.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber) {
			switch (fieldNumber) {
				case 0:
					return 0;
				case 1:
					return 11;
				case 2:
					return 21;
				case 3:
					return 24;
				case 4:
					return 32;
				case 5:
					return 36;
				case 6:
					return 43;
				case 7:
					return 51;
				case 8:
					return 55;
				case 9:
					return 62;
				case 10:
					return 80;
				case 11:
					return 1220;
				default:
					return 0;
			}
		}

		/// <summary>
		/// Each width must match its setter's cut-off. tRecBuffer does not use VarPortion's entry,
		/// because it reads that field with -1.
		/// </summary>
		public short tFieldLength(short fieldNumber) {
			switch (fieldNumber) {
				case 0:
					return 11;
				case 1:
					return 10;
				case 2:
					return 3;
				case 3:
					return 8;
				case 4:
					return 4;
				case 5:
					return 7;
				case 6:
					return 8;
				case 7:
					return 4;
				case 8:
					return 7;
				case 9:
					return 18;
				case 10:
					return 1140;
				case 11:
					return 15164;
				default:
					return 0;
			}
		}

		public string tGetFieldValue(short fieldNumber) {
			switch (fieldNumber) {
				case 0:
					return SSN;
				case 1:
					return ORI;
				case 2:
					return Seq;
				case 3:
					return ModifiedDate;
				case 4:
					return ModifiedTime;
				case 5:
					return ModifiedID;
				case 6:
					return CreatedDate;
				case 7:
					return CreatedTime;
				case 8:
					return CreatedID;
				case 9:
					return Filler;
				case 10:
					return Variable;
				case 11:
					return VarPortion;
				default:
					return string.Empty;
			}
		}

		public void tSetFieldValue(short fieldNumber, string fieldValue) {
			switch (fieldNumber) {
				case 0:
					SSN = fieldValue;
					break;
				case 1:
					ORI = fieldValue;
					break;
				case 2:
					Seq = fieldValue;
					break;
				case 3:
					ModifiedDate = fieldValue;
					break;
				case 4:
					ModifiedTime = fieldValue;
					break;
				case 5:
					ModifiedID = fieldValue;
					break;
				case 6:
					CreatedDate = fieldValue;
					break;
				case 7:
					CreatedTime = fieldValue;
					break;
				case 8:
					CreatedID = fieldValue;
					break;
				case 9:
					Filler = fieldValue;
					break;
				case 10:
					Variable = fieldValue;
					break;
				case 11:
					VarPortion = fieldValue;
					break;
			}
		}

		public void tClearRec() {
			// Index 12 is reached because the bound is inclusive, but it matches no case in
			// tSetFieldValue and is ignored.
			for (short i = 0; i <= tFieldCount; i++) {
				tSetFieldValue(i, string.Empty);
			}
		}

		public void tClone(object sourceRecObj) {
			try {
				if (sourceRecObj != null) {
					// Only the simple type names are compared. The copy goes through the record
					// string, so this instance's own trim setting applies to the copied values.
					if (sourceRecObj.GetType().Name == GetType().Name) {
						tRecBuffer = (string) GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					} else {
						tRecBuffer = string.Empty;
					}
				} else {
					tRecBuffer = string.Empty;
				}
			} catch {
				// A null source, a different type or any exception leaves every field cleared.
				tRecBuffer = string.Empty;
			}
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Example with width 3 and " 5": trimming on gives "5", off gives " 5 ".
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength) {
			return _autoTrimFields ? fieldValue.Trim() : fieldValue.PadRight(fieldLength);
		}

		private void PrepAddToRecord() {
			 _recordToBuild = string.Empty;
		}

		private void AddToRecord(string field, short fieldLength) {
			if (fieldLength > 0) {
				_recordToBuild += field.PadRight(fieldLength);
			} else {
				_recordToBuild += field;
			}
		}

		private void PrepGetField(string entireRecord) {
			_recordToSplit = entireRecord;
			_nextStartField = 1;
		}

		private string GetField(short fieldLength) {
			string returnString = string.Empty;
			try {
				if (_nextStartField > 0) {
					if (fieldLength > 0) {
						returnString = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField += fieldLength;
						// Consuming the final character exactly also sets the cursor to -1, so the
						// fields after it read as empty.
						if (_nextStartField > _recordToSplit.Length) {
							_nextStartField = -1;
						}
					} else {
						returnString = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			} catch {
				// A slice that runs past the end, or a null record, ends the parse here, and this
				// field and all later ones get empty strings.
				_nextStartField = -1;
				return string.Empty;
			}
			return returnString;
		}

		private string GetRecord(short smallestLength) {
			string returnString = string.Empty;
			// Pads short builds only; longer records, or a length of zero or less, are returned
			// unchanged.
			if (_recordToBuild.Length < smallestLength) {
				if (smallestLength > 0) {
					returnString = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				} else {
					returnString = _recordToBuild;
				}
			} else {
			 returnString = _recordToBuild;
			}
			return returnString;
		}

		#endregion
	}
}
