/*
 * Holds one fixed-width text record of 26 fields and converts it to and from a single string.
 * Fields 0 to 24 have fixed widths that add up to 1228 characters, and field 25, VarPortion, takes
 * whatever follows them. Reading tRecBuffer pads each field to its width and joins them in index
 * order. Writing it slices the string back in the same order using the cursor in _recordToSplit
 * and _nextStartField, and assigns each piece through its property so the width and AutoTrimFields
 * rules apply. The name, length, start, getter and setter tables must list the fields in the same
 * order, because both loops walk them by number.
 */
using System;
using System.Linq;

using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects {
	// ReSharper disable InconsistentNaming
	[Serializable]
	// ReSharper restore InconsistentNaming
	public class Nms1 : IDisposable, IZalveroCommonObject {
		#region Private Members

		private bool _disposed;

		/// <summary>
		/// Automatically trims all types of fields when set.
		/// If this property is changed the tRecBuffer property will be set again from the existing tRecBuffer data to apply the new trim setting.
		/// </summary>
		private bool _autoTrimFields;

		/// <summary>
		/// Input string that the tRecBuffer setter is parsing; GetField reads its slices from here.
		/// </summary>
		private string _recordToSplit;
		/// <summary>
		/// One-based position of the next character GetField will read. A value of -1 means the
		/// record is used up or a slice failed, and every later GetField call then returns empty.
		/// </summary>
		private short _nextStartField;
		/// <summary>
		/// Record that the tRecBuffer getter is assembling; PrepAddToRecord empties it and
		/// AddToRecord appends to it.
		/// </summary>
		private string _recordToBuild;

		#endregion

		#region Public Members

		public bool AutoTrimFields {
			get {
				return _autoTrimFields;
			}
			// Reading and then writing tRecBuffer passes every field back through its setter, so
			// stored values follow the new setting. Example: with trimming off, Seq "7" is stored
			// as "7  "; turning trimming on re-reads "7  " and stores "7". VarPortion is assigned
			// as it is, so the setting does not change it.
			set {
				_autoTrimFields = value;

				// Reset the buffer to format the data correctly
				tRecBuffer = tRecBuffer;
			}
		}

		/// <summary>
		/// Count of fields the tRecBuffer loops walk. Each index from 0 to tFieldCount - 1 needs an
		/// entry in every switch table below.
		/// </summary>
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
		/// Sum of the widths of fields 0 to 24 (11 + 10 + 2 + ... + 50 + 1000 = 1228), which is
		/// also VarPortion's start position. Changing any width in tFieldLength changes this total
		/// and the later start positions.
		/// </summary>
		private short _fixedRecordLength = 1228;
		private int _fieldCount = 26;
		public string tRecBuffer {
			get {
				string returnString = string.Empty;

				// Empties _recordToBuild so each read rebuilds the record from the current
				// property values; nothing is kept between reads.
				PrepAddToRecord();
				for (short fieldNumber = 0; fieldNumber <= tFieldCount - 1; fieldNumber++) {
					if (tFieldName(fieldNumber) != "VarPortion") {
						// The property setters keep values no wider than their width, so PadRight
						// gives exactly tFieldLength characters and each field lands at its
						// tFieldStartPosition offset. Passing -1 stops AddToRecord from padding a
						// second time.
						AddToRecord(tGetFieldValue(fieldNumber).PadRight(tFieldLength(fieldNumber)), -1);
					} else {
						if (tFieldName(fieldNumber) == "VarPortion") {
							// VarPortion is appended without padding or cutting, so any text in it
							// makes the record longer than tFixedRecLen.
							AddToRecord(tGetFieldValue(fieldNumber), -1);
						}
					}
				}
				// Pads a short build up to 1228 characters, and a longer one is returned whole.
				// Example: all fields empty gives 1228 spaces; VarPortion "XYZ" gives 1231
				// characters.
				returnString = GetRecord(tFixedRecLen);

				return returnString;
			}
			set {
				 // Moves the cursor to the first character. Every field is then overwritten,
				 // including fields the input is too short to reach.
				 PrepGetField(value);

				for (short fieldNumber = 0; fieldNumber <= tFieldCount - 1; fieldNumber++) {
					if (tFieldName(fieldNumber) != "VarPortion") {
						 // Each slice starts where the previous one ended. If the input is too
						 // short for a whole field, that field and all later ones get empty
						 // strings (spaces of their width when trimming is off), never a partial
						 // value. Example: a 100-character input fills fields 0 to 10, which end
						 // at offset 98, but field 11 needs offsets 98 to 105, so ExpDate through
						 // VarPortion come out empty.
						 tSetFieldValue(fieldNumber, GetField(tFieldLength(fieldNumber)));
					} else {
						if (tFieldName(fieldNumber) == "VarPortion") {
							 // Length -1 takes everything after offset 1228, so VarPortion gets
							 // all the remaining characters; an input of exactly 1228 characters
							 // leaves it empty.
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
				// A value longer than 11 characters is cut to its first 11 with no trimming, even
				// when AutoTrimFields is on. Shorter or equal values are trimmed or right-padded
				// to 11 by GetAutoTrimmedField. Example: "1234567890123" is stored as
				// "12345678901". The value must not be null, because its Length is read first.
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
		private string _personType = string.Empty;
		public string PersonType {
			get {
				return _personType;
			}
			set {
				if (value.Length > 2) {
					_personType = value.Substring(0, 2);
				} else {
					_personType = GetAutoTrimmedField(value, 2);
				}
			}
		}
		private string _referenceNum = string.Empty;
		public string ReferenceNum {
			get {
				return _referenceNum;
			}
			set {
				if (value.Length > 20) {
					_referenceNum = value.Substring(0, 20);
				} else {
					_referenceNum = GetAutoTrimmedField(value, 20);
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
		private string _referenceDate = string.Empty;
		public string ReferenceDate {
			get {
				return _referenceDate;
			}
			set {
				if (value.Length > 8) {
					_referenceDate = value.Substring(0, 8);
				} else {
					_referenceDate = GetAutoTrimmedField(value, 8);
				}
			}
		}
		private string _iBRoffense = string.Empty;
		public string IBRoffense {
			get {
				return _iBRoffense;
			}
			set {
				if (value.Length > 3) {
					_iBRoffense = value.Substring(0, 3);
				} else {
					_iBRoffense = GetAutoTrimmedField(value, 3);
				}
			}
		}
		private string _disp = string.Empty;
		public string Disp {
			get {
				return _disp;
			}
			set {
				if (value.Length > 10) {
					_disp = value.Substring(0, 10);
				} else {
					_disp = GetAutoTrimmedField(value, 10);
				}
			}
		}
		private string _warrantNum = string.Empty;
		public string WarrantNum {
			get {
				return _warrantNum;
			}
			set {
				if (value.Length > 14) {
					_warrantNum = value.Substring(0, 14);
				} else {
					_warrantNum = GetAutoTrimmedField(value, 14);
				}
			}
		}
		private string _oCANum = string.Empty;
		public string OCANum {
			get {
				return _oCANum;
			}
			set {
				if (value.Length > 7) {
					_oCANum = value.Substring(0, 7);
				} else {
					_oCANum = GetAutoTrimmedField(value, 7);
				}
			}
		}
		private string _caseStatus = string.Empty;
		public string CaseStatus {
			get {
				return _caseStatus;
			}
			set {
				if (value.Length > 10) {
					_caseStatus = value.Substring(0, 10);
				} else {
					_caseStatus = GetAutoTrimmedField(value, 10);
				}
			}
		}
		private string _expDate = string.Empty;
		public string ExpDate {
			get {
				return _expDate;
			}
			set {
				if (value.Length > 8) {
					_expDate = value.Substring(0, 8);
				} else {
					_expDate = GetAutoTrimmedField(value, 8);
				}
			}
		}
		private string _fine = string.Empty;
		public string Fine {
			get {
				return _fine;
			}
			set {
				if (value.Length > 10) {
					_fine = value.Substring(0, 10);
				} else {
					_fine = GetAutoTrimmedField(value, 10);
				}
			}
		}
		private string _pistolPermitType = string.Empty;
		public string PistolPermitType {
			get {
				return _pistolPermitType;
			}
			set {
				if (value.Length > 1) {
					_pistolPermitType = value.Substring(0, 1);
				} else {
					_pistolPermitType = GetAutoTrimmedField(value, 1);
				}
			}
		}
		private string _clubLicenseYN = string.Empty;
		public string ClubLicenseYN {
			get {
				return _clubLicenseYN;
			}
			set {
				if (value.Length > 1) {
					_clubLicenseYN = value.Substring(0, 1);
				} else {
					_clubLicenseYN = GetAutoTrimmedField(value, 1);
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
		private string _oCANumExt = string.Empty;
		public string OCANumExt {
			get {
				return _oCANumExt;
			}
			set {
				if (value.Length > 8) {
					_oCANumExt = value.Substring(0, 8);
				} else {
					_oCANumExt = GetAutoTrimmedField(value, 8);
				}
			}
		}
		private string _filler = string.Empty;
		public string Filler {
			get {
				return _filler;
			}
			set {
				if (value.Length > 14) {
					_filler = value.Substring(0, 14);
				} else {
					_filler = GetAutoTrimmedField(value, 14);
				}
			}
		}
		private string _charge = string.Empty;
		public string Charge {
			get {
				return _charge;
			}
			set {
				if (value.Length > 50) {
					_charge = value.Substring(0, 50);
				} else {
					_charge = GetAutoTrimmedField(value, 50);
				}
			}
		}
		private string _sentenceDesc = string.Empty;
		public string SentenceDesc {
			get {
				return _sentenceDesc;
			}
			set {
				// Same rule as the other fields, with width 1000, the widest fixed field. With
				// trimming off, even an empty value is stored as 1000 spaces.
				if (value.Length > 1000) {
					_sentenceDesc = value.Substring(0, 1000);
				} else {
					_sentenceDesc = GetAutoTrimmedField(value, 1000);
				}
			}
		}
		private string _varPortion = string.Empty;
		public string VarPortion {
			get {
				return _varPortion;
			}
			set {
				// Stored exactly as given, with no width limit and no trimming or padding.
				_varPortion = value;
			}
		}
		#endregion

		#region Constructors

		public Nms1() {}

		#endregion

		#region Implementation of IDisposable

		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Only sets _disposed, so a second call returns at the check; the instance holds only
		/// strings and value types, so there is nothing to release.
		/// </summary>
		private void Dispose(bool disposing) {
			if (_disposed) return;

			_disposed = true;
		}

		#endregion

		#region Implementation of IZalveroCommonObject

		/// <summary>
		/// Maps an index to a property name. The tRecBuffer loops compare the result with
		/// "VarPortion" to choose the variable-length path. An index outside 0 to 25 gives an empty
		/// string.
		/// </summary>
		public string tFieldName(short fieldNumber) {
			switch (fieldNumber) {
				case 0:
					return "SSN";
				case 1:
					return "ORI";
				case 2:
					return "PersonType";
				case 3:
					return "ReferenceNum";
				case 4:
					return "Seq";
				case 5:
					return "ReferenceDate";
				case 6:
					return "IBRoffense";
				case 7:
					return "Disp";
				case 8:
					return "WarrantNum";
				case 9:
					return "OCANum";
				case 10:
					return "CaseStatus";
				case 11:
					return "ExpDate";
				case 12:
					return "Fine";
				case 13:
					return "PistolPermitType";
				case 14:
					return "ClubLicenseYN";
				case 15:
					return "ModifiedDate";
				case 16:
					return "ModifiedTime";
				case 17:
					return "ModifiedID";
				case 18:
					return "CreatedDate";
				case 19:
					return "CreatedTime";
				case 20:
					return "CreatedID";
				case 21:
					return "OCANumExt";
				case 22:
					return "Filler";
				case 23:
					return "Charge";
				case 24:
					return "SentenceDesc";
				case 25:
					return "VarPortion";
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// Reverse of tFieldName. Matching is exact and case-sensitive, and an unknown name gives
		/// -1.
		/// </summary>
		public short tFieldByName(string fieldName) {
			switch (fieldName) {
				case "SSN":
					return 0;
				case "ORI":
					return 1;
				case "PersonType":
					return 2;
				case "ReferenceNum":
					return 3;
				case "Seq":
					return 4;
				case "ReferenceDate":
					return 5;
				case "IBRoffense":
					return 6;
				case "Disp":
					return 7;
				case "WarrantNum":
					return 8;
				case "OCANum":
					return 9;
				case "CaseStatus":
					return 10;
				case "ExpDate":
					return 11;
				case "Fine":
					return 12;
				case "PistolPermitType":
					return 13;
				case "ClubLicenseYN":
					return 14;
				case "ModifiedDate":
					return 15;
				case "ModifiedTime":
					return 16;
				case "ModifiedID":
					return 17;
				case "CreatedDate":
					return 18;
				case "CreatedTime":
					return 19;
				case "CreatedID":
					return 20;
				case "OCANumExt":
					return 21;
				case "Filler":
					return 22;
				case "Charge":
					return 23;
				case "SentenceDesc":
					return 24;
				case "VarPortion":
					return 25;
				default:
					return -1;
			}
		}

		/// <summary>
		/// Zero-based offset of each field in tRecBuffer, each one equal to the previous start plus
		/// the previous width: ORI at 0 + 11 = 11, Charge at 164 + 14 = 178, VarPortion at 228 +
		/// 1000 = 1228. An unknown index gives 0, the same as SSN's offset.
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
					return 23;
				case 4:
					return 43;
				case 5:
					return 46;
				case 6:
					return 54;
				case 7:
					return 57;
				case 8:
					return 67;
				case 9:
					return 81;
				case 10:
					return 88;
				case 11:
					return 98;
				case 12:
					return 106;
				case 13:
					return 116;
				case 14:
					return 117;
				case 15:
					return 118;
				case 16:
					return 126;
				case 17:
					return 130;
				case 18:
					return 137;
				case 19:
					return 145;
				case 20:
					return 149;
				case 21:
					return 156;
				case 22:
					return 164;
				case 23:
					return 178;
				case 24:
					return 228;
				case 25:
					return 1228;
				default:
					return 0;
			}
		}

		/// <summary>
		/// These widths drive padding on read and slicing on write, and each must match the cut-off
		/// in its property's setter. tRecBuffer does not use VarPortion's entry, because it reads
		/// that field with -1 and writes it unpadded.
		/// </summary>
		public short tFieldLength(short fieldNumber) {
			switch (fieldNumber) {
				case 0:
					return 11;
				case 1:
					return 10;
				case 2:
					return 2;
				case 3:
					return 20;
				case 4:
					return 3;
				case 5:
					return 8;
				case 6:
					return 3;
				case 7:
					return 10;
				case 8:
					return 14;
				case 9:
					return 7;
				case 10:
					return 10;
				case 11:
					return 8;
				case 12:
					return 10;
				case 13:
					return 1;
				case 14:
					return 1;
				case 15:
					return 8;
				case 16:
					return 4;
				case 17:
					return 7;
				case 18:
					return 8;
				case 19:
					return 4;
				case 20:
					return 7;
				case 21:
					return 8;
				case 22:
					return 14;
				case 23:
					return 50;
				case 24:
					return 1000;
				case 25:
					return 15156;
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
					return PersonType;
				case 3:
					return ReferenceNum;
				case 4:
					return Seq;
				case 5:
					return ReferenceDate;
				case 6:
					return IBRoffense;
				case 7:
					return Disp;
				case 8:
					return WarrantNum;
				case 9:
					return OCANum;
				case 10:
					return CaseStatus;
				case 11:
					return ExpDate;
				case 12:
					return Fine;
				case 13:
					return PistolPermitType;
				case 14:
					return ClubLicenseYN;
				case 15:
					return ModifiedDate;
				case 16:
					return ModifiedTime;
				case 17:
					return ModifiedID;
				case 18:
					return CreatedDate;
				case 19:
					return CreatedTime;
				case 20:
					return CreatedID;
				case 21:
					return OCANumExt;
				case 22:
					return Filler;
				case 23:
					return Charge;
				case 24:
					return SentenceDesc;
				case 25:
					return VarPortion;
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// Assigns through the properties so truncation and trimming apply; an index with no case
		/// is ignored.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue) {
			switch (fieldNumber) {
				case 0:
					SSN = fieldValue;
					break;
				case 1:
					ORI = fieldValue;
					break;
				case 2:
					PersonType = fieldValue;
					break;
				case 3:
					ReferenceNum = fieldValue;
					break;
				case 4:
					Seq = fieldValue;
					break;
				case 5:
					ReferenceDate = fieldValue;
					break;
				case 6:
					IBRoffense = fieldValue;
					break;
				case 7:
					Disp = fieldValue;
					break;
				case 8:
					WarrantNum = fieldValue;
					break;
				case 9:
					OCANum = fieldValue;
					break;
				case 10:
					CaseStatus = fieldValue;
					break;
				case 11:
					ExpDate = fieldValue;
					break;
				case 12:
					Fine = fieldValue;
					break;
				case 13:
					PistolPermitType = fieldValue;
					break;
				case 14:
					ClubLicenseYN = fieldValue;
					break;
				case 15:
					ModifiedDate = fieldValue;
					break;
				case 16:
					ModifiedTime = fieldValue;
					break;
				case 17:
					ModifiedID = fieldValue;
					break;
				case 18:
					CreatedDate = fieldValue;
					break;
				case 19:
					CreatedTime = fieldValue;
					break;
				case 20:
					CreatedID = fieldValue;
					break;
				case 21:
					OCANumExt = fieldValue;
					break;
				case 22:
					Filler = fieldValue;
					break;
				case 23:
					Charge = fieldValue;
					break;
				case 24:
					SentenceDesc = fieldValue;
					break;
				case 25:
					VarPortion = fieldValue;
					break;
			}
		}

		public void tClearRec() {
			// The loop runs up to tFieldCount inclusive, and index 26 matches no case in
			// tSetFieldValue, so it does nothing. With trimming off, cleared fields hold spaces of
			// their width rather than empty strings, while VarPortion becomes empty.
			for (short i = 0; i <= tFieldCount; i++) {
				tSetFieldValue(i, string.Empty);
			}
		}

		public void tClone(object sourceRecObj) {
			try {
				if (sourceRecObj != null) {
					// Compares only the simple type name, not the namespace. The copy goes through
					// the string form, so this instance's AutoTrimFields setting, not the
					// source's, decides how the values are stored.
					if (sourceRecObj.GetType().Name == GetType().Name) {
						// Reflection calls the source's tRecBuffer getter, so the source builds
						// its record string and this instance then parses it.
						tRecBuffer = (string) GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					} else {
						// An empty buffer makes the first GetField slice fail, so every field is
						// cleared, as in tClearRec.
						tRecBuffer = string.Empty;
					}
				} else {
					tRecBuffer = string.Empty;
				}
			} catch {
				// Any exception during the copy also resets all fields, so no fields are left from
				// an earlier value.
				tRecBuffer = string.Empty;
			}
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// With trimming on, both ends are stripped, so the stored value can be shorter than its
		/// width; with it off, the value is right-padded to the width. Example with width 10 and "
		/// AB ": on gives "AB", off gives " AB " followed by six spaces.
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength) {
			return _autoTrimFields ? fieldValue.Trim() : fieldValue.PadRight(fieldLength);
		}

		private void PrepAddToRecord() {
			 _recordToBuild = string.Empty;
		}

		/// <summary>
		/// A length of zero or less appends the field as given; a positive length pads it but never
		/// cuts it.
		/// </summary>
		private void AddToRecord(string field, short fieldLength) {
			if (fieldLength > 0) {
				_recordToBuild += field.PadRight(fieldLength);
			} else {
				_recordToBuild += field;
			}
		}

		/// <summary>
		/// The cursor is one-based; GetField subtracts 1 before calling Substring.
		/// </summary>
		private void PrepGetField(string entireRecord) {
			_recordToSplit = entireRecord;
			_nextStartField = 1;
		}

		private string GetField(short fieldLength) {
			string returnString = string.Empty;
			try {
				// Once the cursor is -1, every later call returns empty without touching the
				// string.
				if (_nextStartField > 0) {
					if (fieldLength > 0) {
						// Substring throws when fewer than fieldLength characters remain, and the
						// catch below turns that into an empty result and stops the cursor.
						returnString = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField += fieldLength;
						// Reading exactly to the last character also ends the cursor. A
						// 1228-character record leaves it at 1229, so the later VarPortion read
						// returns empty.
						if (_nextStartField > _recordToSplit.Length) {
							_nextStartField = -1;
						}
					} else {
						returnString = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			} catch {
				// Also covers a null record, since calling Substring on it throws as well.
				_nextStartField = -1;
				return string.Empty;
			}
			return returnString;
		}

		private string GetRecord(short smallestLength) {
			string returnString = string.Empty;
			// Only pads. A record already at or above smallestLength is returned as built, and a
			// length of zero or less also returns it as built.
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
