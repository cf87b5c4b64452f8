/*
 * Holds one 776-character fixed-width record of 35 text fields, and converts between that record
 * string and a property for each field. Reading tRecBuffer pads each field value to its width from
 * tFieldLength and joins them in field-number order. Assigning tRecBuffer walks the string from
 * the start, slicing off each field's width in the same order and passing each slice through its
 * property setter. The switch tables tFieldName, tFieldByName, tFieldStartPosition, tFieldLength,
 * tGetFieldValue and tSetFieldValue all use the same 0–34 numbering that tFieldCount bounds.
 * AutoTrimFields chooses whether stored values are kept trimmed or padded to full width.
 */
using System;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.Objects {
	[Serializable]
	public class ClasHist : IDisposable, IZalveroCommonObject {
		/// <summary>
		/// Set by Dispose; repeated Dispose calls leave it true.
		/// </summary>
		private bool _disposed;
		/// <summary>
		/// False by default, so values set before AutoTrimFields is changed are stored padded to
		/// their full width.
		/// </summary>
		private bool _autoTrimFields;
		/// <summary>
		/// Scratch state for parsing; only PrepGetField and GetField use it, so one instance must
		/// not parse two records at once.
		/// </summary>
		private string _recordToSplit;
		/// <summary>
		/// 1-based read position in _recordToSplit; -1 means the record is used up and every later
		/// GetField call returns an empty string.
		/// </summary>
		private short _nextStartField;
		/// <summary>
		/// Accumulator for the record being built; PrepAddToRecord resets it, AddToRecord appends
		/// to it and GetRecord reads it.
		/// </summary>
		private string _recordToBuild;
		#region Properties
		public bool AutoTrimFields {
			get { return _autoTrimFields; }
			// Changing the mode also converts values already stored, not only future ones.
			set {
				_autoTrimFields = value;
				// The getter serializes the current values and the setter parses them back through
				// every property setter, which by then sees the new mode. Example: ClassNum "AB  "
				// becomes "AB" when switching to true, and "AB" becomes "AB  " when switching
				// back.
				this.tRecBuffer = this.tRecBuffer;  //Force all existing fields to be auto-trimmed or auto-padded
			}
		}
		/// <summary>
		/// Upper bound for every field loop here; it must match the number of cases in the switch
		/// tables or fields are skipped or read as empty.
		/// </summary>
		public int tFieldCount {
			get { return _fieldCount; }
		}
		/// <summary>
		/// Minimum length GetRecord pads the built record to; it equals the last field's start 635
		/// plus its width 141.
		/// </summary>
		public short tFixedRecLen {
			get { return _fixedRecordLength; }
		}
		public string tRecBuffer {
			get {
				// Clears the accumulator so each read builds a fresh record rather than appending
				// to the previous one.
				PrepAddToRecord();
				for (short i = 0; i <= this.tFieldCount - 1; i++) {
					if (tFieldName(i) != "VarPortion") {
						// Padding is done here, so AddToRecord gets -1 and appends as is. In trim
						// mode a stored "AB" for ClassNum goes in as "AB  ".
						AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
					} else if (tFieldName(i) == "VarPortion") {
						AddToRecord(tGetFieldValue(i), -1);
					}
				}
				// The padded fields already add up to 776, so this padding only matters if the
				// field widths and tFixedRecLen stop agreeing.
				return GetRecord(this.tFixedRecLen);
			}
			set {
				// Resets the read cursor to position 1; each GetField call below then consumes the
				// next slice in field order.
				PrepGetField(value);
				for (short i = 0; i <= this.tFieldCount - 1; i++) {
					if (tFieldName(i) != "VarPortion") {
						// Fields are sliced by width alone, in order, without using
						// tFieldStartPosition, so the two tables must agree. Example: ClassNum
						// takes characters 0–3, then ClassID takes 4–10.
						tSetFieldValue(i, GetField(tFieldLength(i)));
					} else if (tFieldName(i) == "VarPortion") {
						tSetFieldValue(i, GetField(-1));
					}
				}
			}
		}
		public string ClassNum {
			get { return _classNum; }
			set {
				// Over-long input is cut without trimming even in trim mode, e.g. "ABCDE" becomes
				// "ABCD"; shorter input is trimmed or padded by GetAutoTrimmedField. A null value
				// throws here at value.Length. Every field property below follows this pattern
				// with its own width.
				if (value.Length > 4) {
					_classNum = value.Substring(0, 4);
				} else {
					_classNum = GetAutoTrimmedField(value, 4);
				}
			}
		}
		public string ClassID {
			get { return _classID; }
			set {
				if (value.Length > 7) {
					_classID = value.Substring(0, 7);
				} else {
					_classID = GetAutoTrimmedField(value, 7);
				}
			}
		}
		public string ClassDate {
			get { return _classDate; }
			set {
				if (value.Length > 8) {
					_classDate = value.Substring(0, 8);
				} else {
					_classDate = GetAutoTrimmedField(value, 8);
				}
			}
		}
		public string ClassTime {
			get { return _classTime; }
			set {
				if (value.Length > 4) {
					_classTime = value.Substring(0,4);
				} else {
					_classTime = GetAutoTrimmedField(value, 4);
				}
			}
		}
		public string NextClassDate {
			get { return _nextClassDate; }
			set {
				if (value.Length > 8) {
					_nextClassDate = value.Substring(0, 8);
				} else {
					_nextClassDate = GetAutoTrimmedField(value, 8);
				}
			}
		}
		public string NextClassNotComplete {
			get { return _nextClassNotComplete; }
			set {
				if (value.Length > 1) {
					_nextClassNotComplete = value.Substring(0, 1);
				} else {
					_nextClassNotComplete = GetAutoTrimmedField(value, 1);
				}
			}
		}
		public string SSN {
			get { return _sSN; }
			set {
				if (value.Length > 11) {
					_sSN = value.Substring(0, 11);
				} else {
					_sSN = GetAutoTrimmedField(value, 11);
				}
			}
		}
		public string RiskScored {
			get { return _riskScored; }
			set {
				if (value.Length > 1) {
					_riskScored = value.Substring(0, 1);
				} else {
					_riskScored = GetAutoTrimmedField(value, 1);
				}
			}
		}
		public string FinalRisk {
			get { return _finalRisk; }
			set {
				if (value.Length > 1) {
					_finalRisk = value.Substring(0, 1);
				} else {
					_finalRisk = GetAutoTrimmedField(value, 1);
				}
			}
		}
		public string Seqregation1 {
			get { return _seqregation1; }
			set {
				if (value.Length > 2) {
					_seqregation1 = value.Substring(0, 2);
				} else {
					_seqregation1 = GetAutoTrimmedField(value, 2);
				}
			}
		}
		public string Seqregation2 {
			get { return _seqregation2; }
			set {
				if (value.Length > 2) {
					_seqregation2 = value.Substring(0, 2);
				} else {
					_seqregation2 = GetAutoTrimmedField(value, 2);
				}
			}
		}
		public string Seqregation3 {
			get { return _seqregation3; }
			set {
				if (value.Length > 2) {
					_seqregation3 = value.Substring(0, 2);
				} else {
					_seqregation3 = GetAutoTrimmedField(value, 2);
				}
			}
		}
		public string OverRide1 {
			get { return _overRide1; }
			set {
				if (value.Length > 2) {
					_overRide1 = value.Substring(0, 2);
				} else {
					_overRide1 = GetAutoTrimmedField(value, 2);
				}
			}
		}
		public string OverRide2 {
			get { return _overRide2; }
			set {
				if (value.Length > 2) {
					_overRide2 = value.Substring(0,2);
				} else {
					_overRide2 = GetAutoTrimmedField(value, 2);
				}
			}
		}
		public string OverRide3 {
			get { return _overRide3; }
			set {
				if (value.Length > 2) {
					_overRide3 = value.Substring(0, 2);
				} else {
					_overRide3 = GetAutoTrimmedField(value, 2);
				}
			}
		}
		public string Troop {
			get { return _troop; }
			set {
				if (value.Length > 3) {
					_troop = value.Substring(0, 3);
				} else {
					_troop = GetAutoTrimmedField(value, 3);
				}
			}
		}
		public string Barracks {
			get { return _barracks; }
			set {
				if (value.Length > 3) {
					_barracks = value.Substring(0, 3);
				} else {
					_barracks = GetAutoTrimmedField(value, 3);
				}
			}
		}
		public string ApprovalID {
			get { return _approvalID; }
			set {
				if (value.Length > 7) {
					_approvalID = value.Substring(0, 7);
				} else {
					_approvalID = GetAutoTrimmedField(value, 7);
				}
			}
		}
		public string ApprovalDate {
			get { return _approvalDate; }
			set {
				if (value.Length > 8) {
					_approvalDate = value.Substring(0, 8);
				} else {
					_approvalDate = GetAutoTrimmedField(value, 8);
				}
			}
		}
		public string ApprovalTime {
			get { return _approvalTime; }
			set {
				if (value.Length > 4) {
					_approvalTime = value.Substring(0,4);
				} else {
					_approvalTime = GetAutoTrimmedField(value, 4);
				}
			}
		}
		/// <summary>
		/// At 80 characters this is one of the wide fields; an 85-character comment silently loses
		/// its last 5 characters.
		/// </summary>
		public string Comments {
			get { return _comments; }
			set {
				if (value.Length > 80) {
					_comments = value.Substring(0, 80);
				} else {
					_comments = GetAutoTrimmedField(value, 80);
				}
			}
		}
		/// <summary>
		/// Widest field at 400 characters, spanning record positions 162 to 561.
		/// </summary>
		public string Q_A {
			get { return _q_A; }
			set {
				if (value.Length > 400) {
					_q_A = value.Substring(0, 400);
				} else {
					_q_A = GetAutoTrimmedField(value, 400);
				}
			}
		}
		public string InitialClassYN {
			get { return _initialClassYN; }
			set {
				if (value.Length > 1) {
					_initialClassYN = value.Substring(0, 1);
				} else {
					_initialClassYN = GetAutoTrimmedField(value, 1);
				}
			}
		}
		public string LastDate {
			get { return _lastDate; }
			set {
				if (value.Length > 8) {
					_lastDate = value.Substring(0, 8);
				} else {
					_lastDate = GetAutoTrimmedField(value, 8);
				}
			}
		}
		public string LastTime {
			get { return _lastTime; }
			set {
				if (value.Length > 4) {
					_lastTime = value.Substring(0,4);
				} else {
					_lastTime = GetAutoTrimmedField(value, 4);
				}
			}
		}
		public string MethodUsed {
			get { return _methodUsed; }
			set {
				if (value.Length > 1) {
					_methodUsed = value.Substring(0, 1);
				} else {
					_methodUsed = GetAutoTrimmedField(value, 1);
				}
			}
		}
		public string JailNum {
			get { return _jailNum; }
			set {
				if (value.Length > 20) {
					_jailNum = value.Substring(0, 20);
				} else {
					_jailNum = GetAutoTrimmedField(value, 20);
				}
			}
		}
		public string LatestClassY {
			get { return _latestClassY; }
			set {
				if (value.Length > 1) {
					_latestClassY = value.Substring(0, 1);
				} else {
					_latestClassY = GetAutoTrimmedField(value, 1);
				}
			}
		}
		public string ModifiedDate {
			get { return _modifiedDate; }
			set {
				if (value.Length > 8) {
					_modifiedDate = value.Substring(0, 8);
				} else {
					_modifiedDate = GetAutoTrimmedField(value, 8);
				}
			}
		}
		public string ModifiedID {
			get { return _modifiedID; }
			set {
				if (value.Length > 7) {
					_modifiedID = value.Substring(0, 7);
				} else {
					_modifiedID = GetAutoTrimmedField(value, 7);
				}
			}
		}
		public string ModifiedTime {
			get { return _modifiedTime; }
			set {
				if (value.Length > 4) {
					_modifiedTime = value.Substring(0,4);
				} else {
					_modifiedTime = GetAutoTrimmedField(value, 4);
				}
			}
		}
		public string CreatedDate {
			get { return _createdDate; }
			set {
				if (value.Length > 8) {
					_createdDate = value.Substring(0, 8);
				} else {
					_createdDate = GetAutoTrimmedField(value, 8);
				}
			}
		}
		public string CreatedTime {
			get { return _createdTime; }
			set {
				if (value.Length > 4) {
					_createdTime = value.Substring(0,4);
				} else {
					_createdTime = GetAutoTrimmedField(value, 4);
				}
			}
		}
		public string CreatedID {
			get { return _createdID; }
			set {
				if (value.Length > 7) {
					_createdID = value.Substring(0, 7);
				} else {
					_createdID = GetAutoTrimmedField(value, 7);
				}
			}
		}
		/// <summary>
		/// Last field, ending at 635 + 141 = 776, the full record length.
		/// </summary>
		public string Filler {
			get { return _filler; }
			set {
				if (value.Length > 141) {
					_filler = value.Substring(0, 141);
				} else {
					_filler = GetAutoTrimmedField(value, 141);
				}
			}
		}
		#endregion Properties
		#region Variables
		//Fixed-length constants
		private short _fixedRecordLength = 776;
		/// <summary>
		/// Must equal the number of cases in each field switch; the loops over fields stop at
		/// tFieldCount - 1.
		/// </summary>
		private int _fieldCount = 35;
		//Values
		private string _classNum = string.Empty;
		/// <summary>
		/// Fields start empty; until set, tRecBuffer's getter pads them to spaces, and
		/// tGetFieldValue returns the empty string.
		/// </summary>
		private string _classID = string.Empty;
		private string _classDate = string.Empty;
		private string _classTime = string.Empty;
		private string _nextClassDate = string.Empty;
		private string _nextClassNotComplete = string.Empty;
		private string _sSN = string.Empty;
		private string _riskScored = string.Empty;
		private string _finalRisk = string.Empty;
		private string _seqregation1 = string.Empty;
		private string _seqregation2 = string.Empty;
		private string _seqregation3 = string.Empty;
		private string _overRide1 = string.Empty;
		private string _overRide2 = string.Empty;
		private string _overRide3 = string.Empty;
		private string _troop = string.Empty;
		private string _barracks = string.Empty;
		private string _approvalID = string.Empty;
		private string _approvalDate = string.Empty;
		private string _approvalTime = string.Empty;
		private string _comments = string.Empty;
		private string _q_A = string.Empty;
		private string _initialClassYN = string.Empty;
		private string _lastDate = string.Empty;
		private string _lastTime = string.Empty;
		private string _methodUsed = string.Empty;
		private string _jailNum = string.Empty;
		private string _latestClassY = string.Empty;
		private string _modifiedDate = string.Empty;
		private string _modifiedID = string.Empty;
		private string _modifiedTime = string.Empty;
		private string _createdDate = string.Empty;
		private string _createdTime = string.Empty;
		private string _createdID = string.Empty;
		private string _filler = string.Empty;
		#endregion Variables
		#region Public Methods
		/// <summary>
		/// A new instance holds all-empty fields in padded mode; assign tRecBuffer or the
		/// properties to load data.
		/// </summary>
		public ClasHist() { }
		/// <summary>
		/// Only sets the _disposed flag; the record values stay readable afterwards.
		/// </summary>
		public void Dispose() {
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		private void Dispose(bool disposing) {
			if(!_disposed) {
				_disposed = true;
			}
		}
		/// <summary>
		/// Maps a field number to its property name; numbers outside 0–34 yield an empty string.
		/// </summary>
		public string tFieldName(short fieldNumber) {
			switch(fieldNumber) {
				case 0: return "ClassNum";
				case 1: return "ClassID";
				case 2: return "ClassDate";
				case 3: return "ClassTime";
				case 4: return "NextClassDate";
				case 5: return "NextClassNotComplete";
				case 6: return "SSN";
				case 7: return "RiskScored";
				case 8: return "FinalRisk";
				case 9: return "Seqregation1";
				case 10: return "Seqregation2";
				case 11: return "Seqregation3";
				case 12: return "OverRide1";
				case 13: return "OverRide2";
				case 14: return "OverRide3";
				case 15: return "Troop";
				case 16: return "Barracks";
				case 17: return "ApprovalID";
				case 18: return "ApprovalDate";
				case 19: return "ApprovalTime";
				case 20: return "Comments";
				case 21: return "Q_A";
				case 22: return "InitialClassYN";
				case 23: return "LastDate";
				case 24: return "LastTime";
				case 25: return "MethodUsed";
				case 26: return "JailNum";
				case 27: return "LatestClassY";
				case 28: return "ModifiedDate";
				case 29: return "ModifiedID";
				case 30: return "ModifiedTime";
				case 31: return "CreatedDate";
				case 32: return "CreatedTime";
				case 33: return "CreatedID";
				case 34: return "Filler";
				default: return string.Empty;
			}
		}
		/// <summary>
		/// Inverse of tFieldName; the match is exact and case-sensitive, and any unknown name
		/// returns -1.
		/// </summary>
		public short tFieldByName(string fieldName) {
			switch(fieldName) {
				case "ClassNum": return 0;
				case "ClassID": return 1;
				case "ClassDate": return 2;
				case "ClassTime": return 3;
				case "NextClassDate": return 4;
				case "NextClassNotComplete": return 5;
				case "SSN": return 6;
				case "RiskScored": return 7;
				case "FinalRisk": return 8;
				case "Seqregation1": return 9;
				case "Seqregation2": return 10;
				case "Seqregation3": return 11;
				case "OverRide1": return 12;
				case "OverRide2": return 13;
				case "OverRide3": return 14;
				case "Troop": return 15;
				case "Barracks": return 16;
				case "ApprovalID": return 17;
				case "ApprovalDate": return 18;
				case "ApprovalTime": return 19;
				case "Comments": return 20;
				case "Q_A": return 21;
				case "InitialClassYN": return 22;
				case "LastDate": return 23;
				case "LastTime": return 24;
				case "MethodUsed": return 25;
				case "JailNum": return 26;
				case "LatestClassY": return 27;
				case "ModifiedDate": return 28;
				case "ModifiedID": return 29;
				case "ModifiedTime": return 30;
				case "CreatedDate": return 31;
				case "CreatedTime": return 32;
				case "CreatedID": return 33;
				case "Filler": return 34;
				default: return -1;
			}
		}
		/// <summary>
		/// 0-based offset of each field in the record; each start is the previous start plus the
		/// previous width, e.g. Comments at 82 + 80 gives Q_A at 162. Unknown numbers return 0, the
		/// same as field 0.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber) {
			switch(fieldNumber) {
				case 0: return 0;
				case 1: return 4;
				case 2: return 11;
				case 3: return 19;
				case 4: return 23;
				case 5: return 31;
				case 6: return 32;
				case 7: return 43;
				case 8: return 44;
				case 9: return 45;
				case 10: return 47;
				case 11: return 49;
				case 12: return 51;
				case 13: return 53;
				case 14: return 55;
				case 15: return 57;
				case 16: return 60;
				case 17: return 63;
				case 18: return 70;
				case 19: return 78;
				case 20: return 82;
				case 21: return 162;
				case 22: return 562;
				case 23: return 563;
				case 24: return 571;
				case 25: return 575;
				case 26: return 576;
				case 27: return 596;
				case 28: return 597;
				case 29: return 605;
				case 30: return 612;
				case 31: return 616;
				case 32: return 624;
				case 33: return 628;
				case 34: return 635;
				default: return 0;
			}
		}
		/// <summary>
		/// Width of each field, matching the limit in the corresponding property setter; unknown
		/// numbers return 0.
		/// </summary>
		public short tFieldLength(short fieldNumber) {
			switch(fieldNumber) {
				case 0: return 4;
				case 1: return 7;
				case 2: return 8;
				case 3: return 4;
				case 4: return 8;
				case 5: return 1;
				case 6: return 11;
				case 7: return 1;
				case 8: return 1;
				case 9: return 2;
				case 10: return 2;
				case 11: return 2;
				case 12: return 2;
				case 13: return 2;
				case 14: return 2;
				case 15: return 3;
				case 16: return 3;
				case 17: return 7;
				case 18: return 8;
				case 19: return 4;
				case 20: return 80;
				case 21: return 400;
				case 22: return 1;
				case 23: return 8;
				case 24: return 4;
				case 25: return 1;
				case 26: return 20;
				case 27: return 1;
				case 28: return 8;
				case 29: return 7;
				case 30: return 4;
				case 31: return 8;
				case 32: return 4;
				case 33: return 7;
				case 34: return 141;
				default: return 0;
			}
		}
		/// <summary>
		/// Returns the stored form of the value, which is trimmed or padded depending on the mode
		/// in effect when it was set; unknown numbers return an empty string.
		/// </summary>
		public string tGetFieldValue(short fieldNumber) {
			switch(fieldNumber) {
				case 0: return this.ClassNum;
				case 1: return this.ClassID;
				case 2: return this.ClassDate;
				case 3: return this.ClassTime;
				case 4: return this.NextClassDate;
				case 5: return this.NextClassNotComplete;
				case 6: return this.SSN;
				case 7: return this.RiskScored;
				case 8: return this.FinalRisk;
				case 9: return this.Seqregation1;
				case 10: return this.Seqregation2;
				case 11: return this.Seqregation3;
				case 12: return this.OverRide1;
				case 13: return this.OverRide2;
				case 14: return this.OverRide3;
				case 15: return this.Troop;
				case 16: return this.Barracks;
				case 17: return this.ApprovalID;
				case 18: return this.ApprovalDate;
				case 19: return this.ApprovalTime;
				case 20: return this.Comments;
				case 21: return this.Q_A;
				case 22: return this.InitialClassYN;
				case 23: return this.LastDate;
				case 24: return this.LastTime;
				case 25: return this.MethodUsed;
				case 26: return this.JailNum;
				case 27: return this.LatestClassY;
				case 28: return this.ModifiedDate;
				case 29: return this.ModifiedID;
				case 30: return this.ModifiedTime;
				case 31: return this.CreatedDate;
				case 32: return this.CreatedTime;
				case 33: return this.CreatedID;
				case 34: return this.Filler;
				default: return string.Empty;
			}
		}
		/// <summary>
		/// Routes through the property setter, so truncation and trimming or padding apply; unknown
		/// field numbers are ignored, and a null value throws in the setter.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue) {
			switch(fieldNumber) {
				case 0: this.ClassNum = fieldValue; break;
				case 1: this.ClassID = fieldValue; break;
				case 2: this.ClassDate = fieldValue; break;
				case 3: this.ClassTime = fieldValue; break;
				case 4: this.NextClassDate = fieldValue; break;
				case 5: this.NextClassNotComplete = fieldValue; break;
				case 6: this.SSN = fieldValue; break;
				case 7: this.RiskScored = fieldValue; break;
				case 8: this.FinalRisk = fieldValue; break;
				case 9: this.Seqregation1 = fieldValue; break;
				case 10: this.Seqregation2 = fieldValue; break;
				case 11: this.Seqregation3 = fieldValue; break;
				case 12: this.OverRide1 = fieldValue; break;
				case 13: this.OverRide2 = fieldValue; break;
				case 14: this.OverRide3 = fieldValue; break;
				case 15: this.Troop = fieldValue; break;
				case 16: this.Barracks = fieldValue; break;
				case 17: this.ApprovalID = fieldValue; break;
				case 18: this.ApprovalDate = fieldValue; break;
				case 19: this.ApprovalTime = fieldValue; break;
				case 20: this.Comments = fieldValue; break;
				case 21: this.Q_A = fieldValue; break;
				case 22: this.InitialClassYN = fieldValue; break;
				case 23: this.LastDate = fieldValue; break;
				case 24: this.LastTime = fieldValue; break;
				case 25: this.MethodUsed = fieldValue; break;
				case 26: this.JailNum = fieldValue; break;
				case 27: this.LatestClassY = fieldValue; break;
				case 28: this.ModifiedDate = fieldValue; break;
				case 29: this.ModifiedID = fieldValue; break;
				case 30: this.ModifiedTime = fieldValue; break;
				case 31: this.CreatedDate = fieldValue; break;
				case 32: this.CreatedTime = fieldValue; break;
				case 33: this.CreatedID = fieldValue; break;
				case 34: this.Filler = fieldValue; break;
			}
		}
		/// <summary>
		/// Each field becomes empty in trim mode or all spaces of its width in padded mode.
		/// </summary>
		public void tClearRec() {
			for(short i = 0; i <= tFieldCount - 1; i++) {
				tSetFieldValue(i, string.Empty);
			}
		}
		/// <summary>
		/// Copies another record by passing its serialized tRecBuffer through this instance's
		/// parser, so the current trim mode is applied to the copied values.
		/// </summary>
		public void tClone(object sourceRecObj) {
			try {
				if(sourceRecObj != null) {
					// Compares only the short type name, so a type with the same name from another
					// namespace also passes; its tRecBuffer property is then read by reflection.
					if(sourceRecObj.GetType().Name == GetType().Name) {
						this.tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					} else {
						// A null source or a different type name clears this record instead of
						// leaving the old values in place.
						this.tRecBuffer = string.Empty;
					}
				} else {
					this.tRecBuffer = string.Empty;
				}
			} catch {
				this.tRecBuffer = string.Empty;
			}
		}
		#endregion Public Methods
		#region Private Methods
		/// <summary>
		/// Called only for values within the field width. Trim mode strips leading and trailing
		/// whitespace, e.g. " 12 " becomes "12"; padded mode keeps the value and right-pads it,
		/// e.g. "12" becomes "12  " for width 4.
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength) {
			if (_autoTrimFields) {
				return fieldValue.Trim();
			} else {
				//Original length needs to be padded right to fieldLength
				return fieldValue.PadRight(fieldLength);
			}
		}
		/// <summary>
		/// Must be called before a series of AddToRecord calls; the tRecBuffer getter does this
		/// first.
		/// </summary>
		private void PrepAddToRecord() {
			_recordToBuild = string.Empty;
		}
		/// <summary>
		/// A positive fieldLength pads the field to that width here; zero or negative appends it
		/// unchanged, which is how the tRecBuffer getter calls it.
		/// </summary>
		private void AddToRecord(string field, short fieldLength) {
			if(fieldLength > 0) {
				_recordToBuild = _recordToBuild + field.PadRight(fieldLength);
			} else {
				_recordToBuild = _recordToBuild+ field;
			}
		}
		/// <summary>
		/// Stores the whole record and starts the 1-based cursor at its first character.
		/// </summary>
		private void PrepGetField(string entireRecord) {
			_recordToSplit = entireRecord;
			_nextStartField = 1;
		}
		/// <summary>
		/// Returns the next fieldLength characters and advances the cursor; zero or negative takes
		/// the rest of the record and ends it.
		/// </summary>
		private string GetField(short fieldLength) {
			string w = string.Empty;
			try {
				if(_nextStartField > 0) {
					if(fieldLength > 0) {
						w = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField += fieldLength;
						// Reading up to exactly the last character also marks the record as used
						// up, so later fields come back empty.
						if(_nextStartField > _recordToSplit.Length) {
							_nextStartField = -1;
						}
					} else {
						w = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			} catch(Exception) {
				_nextStartField = -1;
				return string.Empty;
			}
			return w;
		}
		/// <summary>
		/// Pads a short built record up to smallestLength. A longer record, or a smallestLength of
		/// zero or less, is returned unchanged, never truncated.
		/// </summary>
		private string GetRecord(short smallestLength) {
			string w = string.Empty;
			if (_recordToBuild.Length < smallestLength) {
				if (smallestLength > 0) {
					w = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				} else {
					w = _recordToBuild;
				}
			} else {
				w = _recordToBuild;
			}
			return w;
		}
		#endregion Private Methods
	}
}
