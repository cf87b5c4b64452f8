/*
 * Maps one fixed-width text record of 66 fields and 673 characters to a set of string properties,
 * and back again. Each property setter cuts its value to the field's width, then either trims it
 * or right-pads it to that width, depending on AutoTrimFields. Reading tRecBuffer walks the fields
 * in index order, pads each one to tFieldLength and joins them through PrepAddToRecord,
 * AddToRecord and GetRecord. Writing tRecBuffer cuts the incoming string with PrepGetField and
 * repeated GetField calls, and passes each piece through tSetFieldValue to the matching property.
 * The index switch tables must agree with each other and with the property widths for the layout
 * to hold. The build and split helpers keep their progress in shared instance fields, so
 * overlapping calls on one instance would interleave that state.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects {
	/// <summary>
	/// Binary serialization covers every instance field, including the scratch build and split
	/// state, not only the 66 field values.
	/// </summary>
	[Serializable()]
	public class Defend : IDisposable, IZalveroCommonObject {
		/// <summary>
		/// Read only by Dispose(Boolean), so that a second Dispose call returns early.
		/// </summary>
		private bool _disposed;
		/// <summary>
		/// Defaults to false, so the setters right-pad values to full width until AutoTrimFields is
		/// turned on.
		/// </summary>
		private bool _autoTrimFields;
		/// <summary>
		/// The record being cut apart by GetField. PrepGetField sets it at the start of each
		/// tRecBuffer assignment.
		/// </summary>
		private String _recordToSplit;
		/// <summary>
		/// Holds the 1-based position in _recordToSplit where the next field starts; -1 means the
		/// record is used up. After a full 673-character record it would reach 674, which fits in
		/// Int16 before it is reset to -1.
		/// </summary>
		private Int16 _nextStartField;
		/// <summary>
		/// Accumulates the record while the tRecBuffer getter runs. PrepAddToRecord resets it to
		/// empty.
		/// </summary>
		private String _recordToBuild;

		/// <summary>
		/// Equals the last field's start of 644 plus its width of 29. GetRecord pads any shorter
		/// build up to this length.
		/// </summary>
		private Int16 _fixedRecordLength = 673;
		/// <summary>
		/// Matches indices 0 to 65 in all six switch tables. The tRecBuffer loops and tClearRec use
		/// this count, so adding a field means changing it and every table together.
		/// </summary>
		private Int32 _fieldCount = 66;
		/// <summary>
		/// These backing fields start empty, not padded, even while trimming is off; the tRecBuffer
		/// getter still pads them to full width.
		/// </summary>
		private String _civilNum = String.Empty;
		private String _seq = String.Empty;
		private String _borI = String.Empty;
		private String _lastName = String.Empty;
		private String _firstName = String.Empty;
		private String _middleName = String.Empty;
		private String _nameQual = String.Empty;
		private String _streetNum = String.Empty;
		private String _streetName = String.Empty;
		private String _streetSuf = String.Empty;
		private String _streetApt = String.Empty;
		private String _jur = String.Empty;
		private String _city = String.Empty;
		private String _state = String.Empty;
		private String _zip = String.Empty;
		private String _homeTel = String.Empty;
		private String _sSN = String.Empty;
		private String _dOB = String.Empty;
		private String _age = String.Empty;
		private String _juvenile = String.Empty;
		private String _sex = String.Empty;
		private String _race = String.Empty;
		private String _ethnicity = String.Empty;
		private String _residentStatus = String.Empty;
		private String _serveDeputyID = String.Empty;
		private String _serveMethod = String.Empty;
		private String _serveDate = String.Empty;
		private String _serveTime = String.Empty;
		private String _employer = String.Empty;
		private String _workTel = String.Empty;
		private String _business = String.Empty;
		private String _serveDesc = String.Empty;
		private String _comment = String.Empty;
		private String _receiveLastName = String.Empty;
		private String _receiveFirstName = String.Empty;
		private String _receiveMiddleName = String.Empty;
		private String _receiveNameQual = String.Empty;
		private String _receiveRelation = String.Empty;
		private String _affidavitNum = String.Empty;
		private String _affidavitID = String.Empty;
		private String _numMileOrTrip = String.Empty;
		private String _milageRate = String.Empty;
		private String _totalMilage = String.Empty;
		private String _xtraMileYN = String.Empty;
		private String _streetNumServed = String.Empty;
		private String _streetNameServed = String.Empty;
		private String _streetSufServed = String.Empty;
		private String _streetAptServed = String.Empty;
		private String _jurServed = String.Empty;
		private String _letterNum = String.Empty;
		private String _travelMilage = String.Empty;
		private String _modifiedDate = String.Empty;
		private String _modifiedTime = String.Empty;
		private String _modifiedID = String.Empty;
		private String _methodModifiedDate = String.Empty;
		private String _methodModifiedTime = String.Empty;
		private String _methodModifiedID = String.Empty;
		private String _stateMileage = String.Empty;
		private String _createdDate = String.Empty;
		private String _createdTime = String.Empty;
		private String _createdID = String.Empty;
		private String _streetPreDirServed = String.Empty;
		private String _streetPostDirServed = String.Empty;
		private String _streetPreDir = String.Empty;
		private String _streetPostDir = String.Empty;
		private String _filler = String.Empty;

		//Interface Properties
		public Boolean AutoTrimFields {
			get { return _autoTrimFields; }
			set {
				// The flag must change before the round trip on the next line, so that the setters
				// it triggers use the new mode.
				_autoTrimFields = value;
				// Assigning the record to itself rebuilds the padded string and parses it back
				// through every setter, so each stored value is reshaped under the new mode. For
				// example, a LastName stored as "SMITH" plus 15 spaces becomes "SMITH" when
				// trimming is turned on, and gets its padding back when trimming is turned off.
				tRecBuffer = tRecBuffer;
			}
		}

		/// <summary>
		/// The loops use this count as the bound (index X from 0 to count minus 1), so it must
		/// match the highest case in the switch tables.
		/// </summary>
		public Int32 tFieldCount {
			get { return _fieldCount; }
		}

		public Int16 tFixedRecLen {
			get { return _fixedRecordLength; }
		}

		/// <summary>
		/// Serializes the record on read and splits a record into the properties on write. Both
		/// directions depend only on the index order and tFieldLength, not on tFieldStartPosition.
		/// </summary>
		public String tRecBuffer {
			get {
				// Clears what the previous read built; without this, each read would append to the
				// last result.
				PrepAddToRecord();
				for (Int16 X = 0; X <= tFieldCount - 1; X++) {
					if (tFieldName(X) != "VarPortion") {
						// The field is padded here to its full width, so 0 is passed and
						// AddToRecord appends the text unchanged. The setters never store more
						// than the width, so each piece is exactly tFieldLength long.
						AddToRecord(tGetFieldValue(X).PadRight(tFieldLength(X)), 0);
					} else if (tFieldName(X) == "VarPortion") {
						AddToRecord(tGetFieldValue(X), 0);
					}
				}
				// With all 66 fields padded, the build is already 673 characters long, so
				// GetRecord returns it unchanged.
				return GetRecord(tFixedRecLen);
			}
			set {
				// Restarts the cut at position 1. A null or short record is handled inside
				// GetField, where the failing field and every field after it come back empty.
				PrepGetField(value);
				for (Int16 X = 0; X <= tFieldCount - 1; X++) {
					if (tFieldName(X) != "VarPortion") {
						// Once the record is used up, GetField returns an empty string, and the
						// setter turns it into spaces or an empty value depending on
						// AutoTrimFields.
						tSetFieldValue(X, GetField(tFieldLength(X)));
					} else if (tFieldName(X) == "VarPortion") {
						tSetFieldValue(X, GetField(-1));
					}
				}
			}
		}

		/// <summary>
		/// Every field property follows this pattern: a value longer than the width is cut to the
		/// width, and a shorter one is trimmed or right-padded by GetAutoTrimmedField. A null value
		/// throws at value.Length.
		/// </summary>
		public String CivilNum {
			get { return _civilNum; }
			set {
				if (value.Length > 20) {
					// The cut value is already exactly 20 characters, so it is stored as is and is
					// not trimmed even when AutoTrimFields is on.
					_civilNum = value.Substring(0, 20);
				} else {
					// With trimming off, "A1" is stored as "A1" followed by 18 spaces; with
					// trimming on, it is stored as "A1".
					_civilNum = GetAutoTrimmedField(value, 20);
				}
			}
		}

		/// <summary>
		/// Occupies offsets 20 to 22 of the record, directly after CivilNum's 20 characters.
		/// </summary>
		public String Seq {
			get { return _seq; }
			set {
				if (value.Length > 3) {
					_seq = value.Substring(0, 3);
				} else {
					_seq = GetAutoTrimmedField(value, 3);
				}
			}
		}

		public String BorI {
			get { return _borI; }
			set {
				if (value.Length > 1) {
					_borI = value.Substring(0, 1);
				} else {
					_borI = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Occupies offsets 24 to 43: start 24 from tFieldStartPosition(3), width 20 from
		/// tFieldLength(3).
		/// </summary>
		public String LastName {
			get { return _lastName; }
			set {
				if (value.Length > 20) {
					_lastName = value.Substring(0, 20);
				} else {
					_lastName = GetAutoTrimmedField(value, 20);
				}
			}
		}

		public String FirstName {
			get { return _firstName; }
			set {
				if (value.Length > 14) {
					_firstName = value.Substring(0, 14);
				} else {
					_firstName = GetAutoTrimmedField(value, 14);
				}
			}
		}

		public String MiddleName {
			get { return _middleName; }
			set {
				if (value.Length > 14) {
					_middleName = value.Substring(0, 14);
				} else {
					_middleName = GetAutoTrimmedField(value, 14);
				}
			}
		}

		public String NameQual {
			get { return _nameQual; }
			set {
				if (value.Length > 4) {
					_nameQual = value.Substring(0, 4);
				} else {
					_nameQual = GetAutoTrimmedField(value, 4);
				}
			}
		}

		public String StreetNum {
			get { return _streetNum; }
			set {
				if (value.Length > 6) {
					_streetNum = value.Substring(0, 6);
				} else {
					_streetNum = GetAutoTrimmedField(value, 6);
				}
			}
		}

		public String StreetName {
			get { return _streetName; }
			set {
				if (value.Length > 25) {
					_streetName = value.Substring(0, 25);
				} else {
					_streetName = GetAutoTrimmedField(value, 25);
				}
			}
		}

		public String StreetSuf {
			get { return _streetSuf; }
			set {
				if (value.Length > 4) {
					_streetSuf = value.Substring(0, 4);
				} else {
					_streetSuf = GetAutoTrimmedField(value, 4);
				}
			}
		}

		public String StreetApt {
			get { return _streetApt; }
			set {
				if (value.Length > 5) {
					_streetApt = value.Substring(0, 5);
				} else {
					_streetApt = GetAutoTrimmedField(value, 5);
				}
			}
		}

		public String Jur {
			get { return _jur; }
			set {
				if (value.Length > 3) {
					_jur = value.Substring(0, 3);
				} else {
					_jur = GetAutoTrimmedField(value, 3);
				}
			}
		}

		public String City {
			get { return _city; }
			set {
				if (value.Length > 25) {
					_city = value.Substring(0, 25);
				} else {
					_city = GetAutoTrimmedField(value, 25);
				}
			}
		}

		public String State {
			get { return _state; }
			set {
				if (value.Length > 2) {
					_state = value.Substring(0, 2);
				} else {
					_state = GetAutoTrimmedField(value, 2);
				}
			}
		}

		public String Zip {
			get { return _zip; }
			set {
				if (value.Length > 10) {
					_zip = value.Substring(0, 10);
				} else {
					_zip = GetAutoTrimmedField(value, 10);
				}
			}
		}

		public String HomeTel {
			get { return _homeTel; }
			set {
				if (value.Length > 14) {
					_homeTel = value.Substring(0, 14);
				} else {
					_homeTel = GetAutoTrimmedField(value, 14);
				}
			}
		}

		/// <summary>
		/// Occupies offsets 170 to 180 (width 11).
		/// </summary>
		public String SSN {
			get { return _sSN; }
			set {
				if (value.Length > 11) {
					_sSN = value.Substring(0, 11);
				} else {
					_sSN = GetAutoTrimmedField(value, 11);
				}
			}
		}

		public String DOB {
			get { return _dOB; }
			set {
				if (value.Length > 8) {
					_dOB = value.Substring(0, 8);
				} else {
					_dOB = GetAutoTrimmedField(value, 8);
				}
			}
		}

		public String Age {
			get { return _age; }
			set {
				if (value.Length > 4) {
					_age = value.Substring(0, 4);
				} else {
					_age = GetAutoTrimmedField(value, 4);
				}
			}
		}

		public String Juvenile {
			get { return _juvenile; }
			set {
				if (value.Length > 1) {
					_juvenile = value.Substring(0, 1);
				} else {
					_juvenile = GetAutoTrimmedField(value, 1);
				}
			}
		}

		public String Sex {
			get { return _sex; }
			set {
				if (value.Length > 1) {
					_sex = value.Substring(0, 1);
				} else {
					_sex = GetAutoTrimmedField(value, 1);
				}
			}
		}

		public String Race {
			get { return _race; }
			set {
				if (value.Length > 1) {
					_race = value.Substring(0, 1);
				} else {
					_race = GetAutoTrimmedField(value, 1);
				}
			}
		}

		public String Ethnicity {
			get { return _ethnicity; }
			set {
				if (value.Length > 1) {
					_ethnicity = value.Substring(0, 1);
				} else {
					_ethnicity = GetAutoTrimmedField(value, 1);
				}
			}
		}

		public String ResidentStatus {
			get { return _residentStatus; }
			set {
				if (value.Length > 1) {
					_residentStatus = value.Substring(0, 1);
				} else {
					_residentStatus = GetAutoTrimmedField(value, 1);
				}
			}
		}

		public String ServeDeputyID {
			get { return _serveDeputyID; }
			set {
				if (value.Length > 7) {
					_serveDeputyID = value.Substring(0, 7);
				} else {
					_serveDeputyID = GetAutoTrimmedField(value, 7);
				}
			}
		}

		public String ServeMethod {
			get { return _serveMethod; }
			set {
				if (value.Length > 2) {
					_serveMethod = value.Substring(0, 2);
				} else {
					_serveMethod = GetAutoTrimmedField(value, 2);
				}
			}
		}

		public String ServeDate {
			get { return _serveDate; }
			set {
				if (value.Length > 8) {
					_serveDate = value.Substring(0, 8);
				} else {
					_serveDate = GetAutoTrimmedField(value, 8);
				}
			}
		}

		public String ServeTime {
			get { return _serveTime; }
			set {
				if (value.Length > 4) {
					_serveTime = value.Substring(0, 4);
				} else {
					_serveTime = GetAutoTrimmedField(value, 4);
				}
			}
		}

		public String Employer {
			get { return _employer; }
			set {
				if (value.Length > 25) {
					_employer = value.Substring(0, 25);
				} else {
					_employer = GetAutoTrimmedField(value, 25);
				}
			}
		}

		public String WorkTel {
			get { return _workTel; }
			set {
				if (value.Length > 14) {
					_workTel = value.Substring(0, 14);
				} else {
					_workTel = GetAutoTrimmedField(value, 14);
				}
			}
		}

		/// <summary>
		/// Occupies offsets 258 to 302 (width 45).
		/// </summary>
		public String Business {
			get { return _business; }
			set {
				if (value.Length > 45) {
					_business = value.Substring(0, 45);
				} else {
					_business = GetAutoTrimmedField(value, 45);
				}
			}
		}

		/// <summary>
		/// Occupies offsets 303 to 362; together with Comment, it is one of the two widest fields
		/// at 60 characters.
		/// </summary>
		public String ServeDesc {
			get { return _serveDesc; }
			set {
				if (value.Length > 60) {
					_serveDesc = value.Substring(0, 60);
				} else {
					_serveDesc = GetAutoTrimmedField(value, 60);
				}
			}
		}

		public String Comment {
			get { return _comment; }
			set {
				if (value.Length > 60) {
					_comment = value.Substring(0, 60);
				} else {
					_comment = GetAutoTrimmedField(value, 60);
				}
			}
		}

		public String ReceiveLastName {
			get { return _receiveLastName; }
			set {
				if (value.Length > 20) {
					_receiveLastName = value.Substring(0, 20);
				} else {
					_receiveLastName = GetAutoTrimmedField(value, 20);
				}
			}
		}

		public String ReceiveFirstName {
			get { return _receiveFirstName; }
			set {
				if (value.Length > 14) {
					_receiveFirstName = value.Substring(0, 14);
				} else {
					_receiveFirstName = GetAutoTrimmedField(value, 14);
				}
			}
		}

		public String ReceiveMiddleName {
			get { return _receiveMiddleName; }
			set {
				if (value.Length > 14) {
					_receiveMiddleName = value.Substring(0, 14);
				} else {
					_receiveMiddleName = GetAutoTrimmedField(value, 14);
				}
			}
		}

		public String ReceiveNameQual {
			get { return _receiveNameQual; }
			set {
				if (value.Length > 4) {
					_receiveNameQual = value.Substring(0, 4);
				} else {
					_receiveNameQual = GetAutoTrimmedField(value, 4);
				}
			}
		}

		public String ReceiveRelation {
			get { return _receiveRelation; }
			set {
				if (value.Length > 20) {
					_receiveRelation = value.Substring(0, 20);
				} else {
					_receiveRelation = GetAutoTrimmedField(value, 20);
				}
			}
		}

		public String AffidavitNum {
			get { return _affidavitNum; }
			set {
				if (value.Length > 3) {
					_affidavitNum = value.Substring(0, 3);
				} else {
					_affidavitNum = GetAutoTrimmedField(value, 3);
				}
			}
		}

		public String AffidavitID {
			get { return _affidavitID; }
			set {
				if (value.Length > 7) {
					_affidavitID = value.Substring(0, 7);
				} else {
					_affidavitID = GetAutoTrimmedField(value, 7);
				}
			}
		}

		public String NumMileOrTrip {
			get { return _numMileOrTrip; }
			set {
				if (value.Length > 4) {
					_numMileOrTrip = value.Substring(0, 4);
				} else {
					_numMileOrTrip = GetAutoTrimmedField(value, 4);
				}
			}
		}

		public String MilageRate {
			get { return _milageRate; }
			set {
				if (value.Length > 5) {
					_milageRate = value.Substring(0, 5);
				} else {
					_milageRate = GetAutoTrimmedField(value, 5);
				}
			}
		}

		public String TotalMilage {
			get { return _totalMilage; }
			set {
				if (value.Length > 6) {
					_totalMilage = value.Substring(0, 6);
				} else {
					_totalMilage = GetAutoTrimmedField(value, 6);
				}
			}
		}

		public String XtraMileYN {
			get { return _xtraMileYN; }
			set {
				if (value.Length > 1) {
					_xtraMileYN = value.Substring(0, 1);
				} else {
					_xtraMileYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		public String StreetNumServed {
			get { return _streetNumServed; }
			set {
				if (value.Length > 6) {
					_streetNumServed = value.Substring(0, 6);
				} else {
					_streetNumServed = GetAutoTrimmedField(value, 6);
				}
			}
		}

		public String StreetNameServed {
			get { return _streetNameServed; }
			set {
				if (value.Length > 25) {
					_streetNameServed = value.Substring(0, 25);
				} else {
					_streetNameServed = GetAutoTrimmedField(value, 25);
				}
			}
		}

		public String StreetSufServed {
			get { return _streetSufServed; }
			set {
				if (value.Length > 4) {
					_streetSufServed = value.Substring(0, 4);
				} else {
					_streetSufServed = GetAutoTrimmedField(value, 4);
				}
			}
		}

		public String StreetAptServed {
			get { return _streetAptServed; }
			set {
				if (value.Length > 5) {
					_streetAptServed = value.Substring(0, 5);
				} else {
					_streetAptServed = GetAutoTrimmedField(value, 5);
				}
			}
		}

		public String JurServed {
			get { return _jurServed; }
			set {
				if (value.Length > 3) {
					_jurServed = value.Substring(0, 3);
				} else {
					_jurServed = GetAutoTrimmedField(value, 3);
				}
			}
		}

		public String LetterNum {
			get { return _letterNum; }
			set {
				if (value.Length > 3) {
					_letterNum = value.Substring(0, 3);
				} else {
					_letterNum = GetAutoTrimmedField(value, 3);
				}
			}
		}

		public String TravelMilage {
			get { return _travelMilage; }
			set {
				if (value.Length > 6) {
					_travelMilage = value.Substring(0, 6);
				} else {
					_travelMilage = GetAutoTrimmedField(value, 6);
				}
			}
		}

		public String ModifiedDate {
			get { return _modifiedDate; }
			set {
				if (value.Length > 8) {
					_modifiedDate = value.Substring(0, 8);
				} else {
					_modifiedDate = GetAutoTrimmedField(value, 8);
				}
			}
		}

		public String ModifiedTime {
			get { return _modifiedTime; }
			set {
				if (value.Length > 4) {
					_modifiedTime = value.Substring(0, 4);
				} else {
					_modifiedTime = GetAutoTrimmedField(value, 4);
				}
			}
		}

		public String ModifiedID {
			get { return _modifiedID; }
			set {
				if (value.Length > 7) {
					_modifiedID = value.Substring(0, 7);
				} else {
					_modifiedID = GetAutoTrimmedField(value, 7);
				}
			}
		}

		public String MethodModifiedDate {
			get { return _methodModifiedDate; }
			set {
				if (value.Length > 8) {
					_methodModifiedDate = value.Substring(0, 8);
				} else {
					_methodModifiedDate = GetAutoTrimmedField(value, 8);
				}
			}
		}

		public String MethodModifiedTime {
			get { return _methodModifiedTime; }
			set {
				if (value.Length > 4) {
					_methodModifiedTime = value.Substring(0, 4);
				} else {
					_methodModifiedTime = GetAutoTrimmedField(value, 4);
				}
			}
		}

		public String MethodModifiedID {
			get { return _methodModifiedID; }
			set {
				if (value.Length > 7) {
					_methodModifiedID = value.Substring(0, 7);
				} else {
					_methodModifiedID = GetAutoTrimmedField(value, 7);
				}
			}
		}

		public String StateMileage {
			get { return _stateMileage; }
			set {
				if (value.Length > 6) {
					_stateMileage = value.Substring(0, 6);
				} else {
					_stateMileage = GetAutoTrimmedField(value, 6);
				}
			}
		}

		public String CreatedDate {
			get { return _createdDate; }
			set {
				if (value.Length > 8) {
					_createdDate = value.Substring(0, 8);
				} else {
					_createdDate = GetAutoTrimmedField(value, 8);
				}
			}
		}

		public String CreatedTime {
			get { return _createdTime; }
			set {
				if (value.Length > 4) {
					_createdTime = value.Substring(0, 4);
				} else {
					_createdTime = GetAutoTrimmedField(value, 4);
				}
			}
		}

		public String CreatedID {
			get { return _createdID; }
			set {
				if (value.Length > 7) {
					_createdID = value.Substring(0, 7);
				} else {
					_createdID = GetAutoTrimmedField(value, 7);
				}
			}
		}

		public String StreetPreDirServed {
			get { return _streetPreDirServed; }
			set {
				if (value.Length > 2) {
					_streetPreDirServed = value.Substring(0, 2);
				} else {
					_streetPreDirServed = GetAutoTrimmedField(value, 2);
				}
			}
		}

		public String StreetPostDirServed {
			get { return _streetPostDirServed; }
			set {
				if (value.Length > 2) {
					_streetPostDirServed = value.Substring(0, 2);
				} else {
					_streetPostDirServed = GetAutoTrimmedField(value, 2);
				}
			}
		}

		public String StreetPreDir {
			get { return _streetPreDir; }
			set {
				if (value.Length > 2) {
					_streetPreDir = value.Substring(0, 2);
				} else {
					_streetPreDir = GetAutoTrimmedField(value, 2);
				}
			}
		}

		public String StreetPostDir {
			get { return _streetPostDir; }
			set {
				if (value.Length > 2) {
					_streetPostDir = value.Substring(0, 2);
				} else {
					_streetPostDir = GetAutoTrimmedField(value, 2);
				}
			}
		}

		/// <summary>
		/// The last field, at offsets 644 to 672; its end equals the fixed record length of 673.
		/// </summary>
		public String Filler {
			get { return _filler; }
			set {
				if (value.Length > 29) {
					_filler = value.Substring(0, 29);
				} else {
					_filler = GetAutoTrimmedField(value, 29);
				}
			}
		}

		// Constructor initializes all values to their defaults.

		public Defend() { }

		/// <summary>
		/// No resources are released; the call only sets the disposed flag, and the instance stays
		/// usable afterward.
		/// </summary>
		public void Dispose() {
			//  Protect against the dispose method being called twice.
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}

		/// <summary>
		/// The disposing argument is not read; the only effect is setting _disposed once.
		/// </summary>
		private void Dispose(Boolean disposing) {
			//  If this object has already been disposed, then return...
			if (_disposed) {
				return;
			}

			_disposed = true;
		}

		/// <summary>
		/// Maps an index to its property name. Any index outside 0 to 65 gives an empty string.
		/// </summary>
		public String tFieldName(Int16 fieldNumber) {
			switch (fieldNumber) {
				case 0:
					return "CivilNum";
				case 1:
					return "Seq";
				case 2:
					return "BorI";
				case 3:
					return "LastName";
				case 4:
					return "FirstName";
				case 5:
					return "MiddleName";
				case 6:
					return "NameQual";
				case 7:
					return "StreetNum";
				case 8:
					return "StreetName";
				case 9:
					return "StreetSuf";
				case 10:
					return "StreetApt";
				case 11:
					return "Jur";
				case 12:
					return "City";
				case 13:
					return "State";
				case 14:
					return "Zip";
				case 15:
					return "HomeTel";
				case 16:
					return "SSN";
				case 17:
					return "DOB";
				case 18:
					return "Age";
				case 19:
					return "Juvenile";
				case 20:
					return "Sex";
				case 21:
					return "Race";
				case 22:
					return "Ethnicity";
				case 23:
					return "ResidentStatus";
				case 24:
					return "ServeDeputyID";
				case 25:
					return "ServeMethod";
				case 26:
					return "ServeDate";
				case 27:
					return "ServeTime";
				case 28:
					return "Employer";
				case 29:
					return "WorkTel";
				case 30:
					return "Business";
				case 31:
					return "ServeDesc";
				case 32:
					return "Comment";
				case 33:
					return "ReceiveLastName";
				case 34:
					return "ReceiveFirstName";
				case 35:
					return "ReceiveMiddleName";
				case 36:
					return "ReceiveNameQual";
				case 37:
					return "ReceiveRelation";
				case 38:
					return "AffidavitNum";
				case 39:
					return "AffidavitID";
				case 40:
					return "NumMileOrTrip";
				case 41:
					return "MilageRate";
				case 42:
					return "TotalMilage";
				case 43:
					return "XtraMileYN";
				case 44:
					return "StreetNumServed";
				case 45:
					return "StreetNameServed";
				case 46:
					return "StreetSufServed";
				case 47:
					return "StreetAptServed";
				case 48:
					return "JurServed";
				case 49:
					return "LetterNum";
				case 50:
					return "TravelMilage";
				case 51:
					return "ModifiedDate";
				case 52:
					return "ModifiedTime";
				case 53:
					return "ModifiedID";
				case 54:
					return "MethodModifiedDate";
				case 55:
					return "MethodModifiedTime";
				case 56:
					return "MethodModifiedID";
				case 57:
					return "StateMileage";
				case 58:
					return "CreatedDate";
				case 59:
					return "CreatedTime";
				case 60:
					return "CreatedID";
				case 61:
					return "StreetPreDirServed";
				case 62:
					return "StreetPostDirServed";
				case 63:
					return "StreetPreDir";
				case 64:
					return "StreetPostDir";
				case 65:
					return "Filler";
				default:
					return String.Empty;
			}
		}

		/// <summary>
		/// The inverse of tFieldName. The match is exact and case-sensitive, and an unknown name or
		/// null gives -1.
		/// </summary>
		public Int16 tFieldByName(String fieldName) {
			var switchExpr = fieldName;
			switch (switchExpr) {
				case "CivilNum":
					return 0;
				case "Seq":
					return 1;
				case "BorI":
					return 2;
				case "LastName":
					return 3;
				case "FirstName":
					return 4;
				case "MiddleName":
					return 5;
				case "NameQual":
					return 6;
				case "StreetNum":
					return 7;
				case "StreetName":
					return 8;
				case "StreetSuf":
					return 9;
				case "StreetApt":
					return 10;
				case "Jur":
					return 11;
				case "City":
					return 12;
				case "State":
					return 13;
				case "Zip":
					return 14;
				case "HomeTel":
					return 15;
				case "SSN":
					return 16;
				case "DOB":
					return 17;
				case "Age":
					return 18;
				case "Juvenile":
					return 19;
				case "Sex":
					return 20;
				case "Race":
					return 21;
				case "Ethnicity":
					return 22;
				case "ResidentStatus":
					return 23;
				case "ServeDeputyID":
					return 24;
				case "ServeMethod":
					return 25;
				case "ServeDate":
					return 26;
				case "ServeTime":
					return 27;
				case "Employer":
					return 28;
				case "WorkTel":
					return 29;
				case "Business":
					return 30;
				case "ServeDesc":
					return 31;
				case "Comment":
					return 32;
				case "ReceiveLastName":
					return 33;
				case "ReceiveFirstName":
					return 34;
				case "ReceiveMiddleName":
					return 35;
				case "ReceiveNameQual":
					return 36;
				case "ReceiveRelation":
					return 37;
				case "AffidavitNum":
					return 38;
				case "AffidavitID":
					return 39;
				case "NumMileOrTrip":
					return 40;
				case "MilageRate":
					return 41;
				case "TotalMilage":
					return 42;
				case "XtraMileYN":
					return 43;
				case "StreetNumServed":
					return 44;
				case "StreetNameServed":
					return 45;
				case "StreetSufServed":
					return 46;
				case "StreetAptServed":
					return 47;
				case "JurServed":
					return 48;
				case "LetterNum":
					return 49;
				case "TravelMilage":
					return 50;
				case "ModifiedDate":
					return 51;
				case "ModifiedTime":
					return 52;
				case "ModifiedID":
					return 53;
				case "MethodModifiedDate":
					return 54;
				case "MethodModifiedTime":
					return 55;
				case "MethodModifiedID":
					return 56;
				case "StateMileage":
					return 57;
				case "CreatedDate":
					return 58;
				case "CreatedTime":
					return 59;
				case "CreatedID":
					return 60;
				case "StreetPreDirServed":
					return 61;
				case "StreetPostDirServed":
					return 62;
				case "StreetPreDir":
					return 63;
				case "StreetPostDir":
					return 64;
				case "Filler":
					return 65;
				default:
					return -1;
			}
		}

		/// <summary>
		/// Returns the 0-based offset of each field within the record. Each entry is the previous
		/// start plus the previous width, for example field 1 at 0 + 20 = 20 and field 2 at 20 + 3
		/// = 23. The buffer code never reads this table, so it has to be kept equal to that running
		/// sum by hand. An unknown index gives 0, the same as field 0.
		/// </summary>
		public Int16 tFieldStartPosition(Int16 fieldNumber) {
			switch (fieldNumber) {
				case 0:
					return 0;
				case 1:
					return 20;
				case 2:
					return 23;
				case 3:
					return 24;
				case 4:
					return 44;
				case 5:
					return 58;
				case 6:
					return 72;
				case 7:
					return 76;
				case 8:
					return 82;
				case 9:
					return 107;
				case 10:
					return 111;
				case 11:
					return 116;
				case 12:
					return 119;
				case 13:
					return 144;
				case 14:
					return 146;
				case 15:
					return 156;
				case 16:
					return 170;
				case 17:
					return 181;
				case 18:
					return 189;
				case 19:
					return 193;
				case 20:
					return 194;
				case 21:
					return 195;
				case 22:
					return 196;
				case 23:
					return 197;
				case 24:
					return 198;
				case 25:
					return 205;
				case 26:
					return 207;
				case 27:
					return 215;
				case 28:
					return 219;
				case 29:
					return 244;
				case 30:
					return 258;
				case 31:
					return 303;
				case 32:
					return 363;
				case 33:
					return 423;
				case 34:
					return 443;
				case 35:
					return 457;
				case 36:
					return 471;
				case 37:
					return 475;
				case 38:
					return 495;
				case 39:
					return 498;
				case 40:
					return 505;
				case 41:
					return 509;
				case 42:
					return 514;
				case 43:
					return 520;
				case 44:
					return 521;
				case 45:
					return 527;
				case 46:
					return 552;
				case 47:
					return 556;
				case 48:
					return 561;
				case 49:
					return 564;
				case 50:
					return 567;
				case 51:
					return 573;
				case 52:
					return 581;
				case 53:
					return 585;
				case 54:
					return 592;
				case 55:
					return 600;
				case 56:
					return 604;
				case 57:
					return 611;
				case 58:
					return 617;
				case 59:
					return 625;
				case 60:
					return 629;
				case 61:
					return 636;
				case 62:
					return 638;
				case 63:
					return 640;
				case 64:
					return 642;
				case 65:
					return 644;
				default:
					return 0;
			}
		}

		/// <summary>
		/// Each width must equal the cut length used in the matching property setter; for example,
		/// index 30 returns 45, and Business cuts at 45. An unknown index gives 0, which would make
		/// GetField take the rest of the record.
		/// </summary>
		public Int16 tFieldLength(Int16 fieldNumber) {
			switch (fieldNumber) {
				case 0:
					return 20;
				case 1:
					return 3;
				case 2:
					return 1;
				case 3:
					return 20;
				case 4:
					return 14;
				case 5:
					return 14;
				case 6:
					return 4;
				case 7:
					return 6;
				case 8:
					return 25;
				case 9:
					return 4;
				case 10:
					return 5;
				case 11:
					return 3;
				case 12:
					return 25;
				case 13:
					return 2;
				case 14:
					return 10;
				case 15:
					return 14;
				case 16:
					return 11;
				case 17:
					return 8;
				case 18:
					return 4;
				case 19:
					return 1;
				case 20:
					return 1;
				case 21:
					return 1;
				case 22:
					return 1;
				case 23:
					return 1;
				case 24:
					return 7;
				case 25:
					return 2;
				case 26:
					return 8;
				case 27:
					return 4;
				case 28:
					return 25;
				case 29:
					return 14;
				case 30:
					return 45;
				case 31:
					return 60;
				case 32:
					return 60;
				case 33:
					return 20;
				case 34:
					return 14;
				case 35:
					return 14;
				case 36:
					return 4;
				case 37:
					return 20;
				case 38:
					return 3;
				case 39:
					return 7;
				case 40:
					return 4;
				case 41:
					return 5;
				case 42:
					return 6;
				case 43:
					return 1;
				case 44:
					return 6;
				case 45:
					return 25;
				case 46:
					return 4;
				case 47:
					return 5;
				case 48:
					return 3;
				case 49:
					return 3;
				case 50:
					return 6;
				case 51:
					return 8;
				case 52:
					return 4;
				case 53:
					return 7;
				case 54:
					return 8;
				case 55:
					return 4;
				case 56:
					return 7;
				case 57:
					return 6;
				case 58:
					return 8;
				case 59:
					return 4;
				case 60:
					return 7;
				case 61:
					return 2;
				case 62:
					return 2;
				case 63:
					return 2;
				case 64:
					return 2;
				case 65:
					return 29;
				default:
					return 0;
			}
		}

		/// <summary>
		/// Returns the stored value, which may be trimmed or padded depending on the mode used when
		/// it was set. An unknown index gives an empty string.
		/// </summary>
		public String tGetFieldValue(Int16 fieldNumber) {
			switch (fieldNumber) {
				case 0:
					return CivilNum;
				case 1:
					return Seq;
				case 2:
					return BorI;
				case 3:
					return LastName;
				case 4:
					return FirstName;
				case 5:
					return MiddleName;
				case 6:
					return NameQual;
				case 7:
					return StreetNum;
				case 8:
					return StreetName;
				case 9:
					return StreetSuf;
				case 10:
					return StreetApt;
				case 11:
					return Jur;
				case 12:
					return City;
				case 13:
					return State;
				case 14:
					return Zip;
				case 15:
					return HomeTel;
				case 16:
					return SSN;
				case 17:
					return DOB;
				case 18:
					return Age;
				case 19:
					return Juvenile;
				case 20:
					return Sex;
				case 21:
					return Race;
				case 22:
					return Ethnicity;
				case 23:
					return ResidentStatus;
				case 24:
					return ServeDeputyID;
				case 25:
					return ServeMethod;
				case 26:
					return ServeDate;
				case 27:
					return ServeTime;
				case 28:
					return Employer;
				case 29:
					return WorkTel;
				case 30:
					return Business;
				case 31:
					return ServeDesc;
				case 32:
					return Comment;
				case 33:
					return ReceiveLastName;
				case 34:
					return ReceiveFirstName;
				case 35:
					return ReceiveMiddleName;
				case 36:
					return ReceiveNameQual;
				case 37:
					return ReceiveRelation;
				case 38:
					return AffidavitNum;
				case 39:
					return AffidavitID;
				case 40:
					return NumMileOrTrip;
				case 41:
					return MilageRate;
				case 42:
					return TotalMilage;
				case 43:
					return XtraMileYN;
				case 44:
					return StreetNumServed;
				case 45:
					return StreetNameServed;
				case 46:
					return StreetSufServed;
				case 47:
					return StreetAptServed;
				case 48:
					return JurServed;
				case 49:
					return LetterNum;
				case 50:
					return TravelMilage;
				case 51:
					return ModifiedDate;
				case 52:
					return ModifiedTime;
				case 53:
					return ModifiedID;
				case 54:
					return MethodModifiedDate;
				case 55:
					return MethodModifiedTime;
				case 56:
					return MethodModifiedID;
				case 57:
					return StateMileage;
				case 58:
					return CreatedDate;
				case 59:
					return CreatedTime;
				case 60:
					return CreatedID;
				case 61:
					return StreetPreDirServed;
				case 62:
					return StreetPostDirServed;
				case 63:
					return StreetPreDir;
				case 64:
					return StreetPostDir;
				case 65:
					return Filler;
				default:
					return String.Empty;
			}
		}

		/// <summary>
		/// Routes the value through the property setter, so it is cut and trimmed or padded. An
		/// unknown index is silently ignored, and a null value throws inside the setter.
		/// </summary>
		public void tSetFieldValue(Int16 fieldNumber, String fieldValue) {
			switch (fieldNumber) {
				case 0:
					CivilNum = fieldValue;
					break;
				case 1:
					Seq = fieldValue;
					break;
				case 2:
					BorI = fieldValue;
					break;
				case 3:
					LastName = fieldValue;
					break;
				case 4:
					FirstName = fieldValue;
					break;
				case 5:
					MiddleName = fieldValue;
					break;
				case 6:
					NameQual = fieldValue;
					break;
				case 7:
					StreetNum = fieldValue;
					break;
				case 8:
					StreetName = fieldValue;
					break;
				case 9:
					StreetSuf = fieldValue;
					break;
				case 10:
					StreetApt = fieldValue;
					break;
				case 11:
					Jur = fieldValue;
					break;
				case 12:
					City = fieldValue;
					break;
				case 13:
					State = fieldValue;
					break;
				case 14:
					Zip = fieldValue;
					break;
				case 15:
					HomeTel = fieldValue;
					break;
				case 16:
					SSN = fieldValue;
					break;
				case 17:
					DOB = fieldValue;
					break;
				case 18:
					Age = fieldValue;
					break;
				case 19:
					Juvenile = fieldValue;
					break;
				case 20:
					Sex = fieldValue;
					break;
				case 21:
					Race = fieldValue;
					break;
				case 22:
					Ethnicity = fieldValue;
					break;
				case 23:
					ResidentStatus = fieldValue;
					break;
				case 24:
					ServeDeputyID = fieldValue;
					break;
				case 25:
					ServeMethod = fieldValue;
					break;
				case 26:
					ServeDate = fieldValue;
					break;
				case 27:
					ServeTime = fieldValue;
					break;
				case 28:
					Employer = fieldValue;
					break;
				case 29:
					WorkTel = fieldValue;
					break;
				case 30:
					Business = fieldValue;
					break;
				case 31:
					ServeDesc = fieldValue;
					break;
				case 32:
					Comment = fieldValue;
					break;
				case 33:
					ReceiveLastName = fieldValue;
					break;
				case 34:
					ReceiveFirstName = fieldValue;
					break;
				case 35:
					ReceiveMiddleName = fieldValue;
					break;
				case 36:
					ReceiveNameQual = fieldValue;
					break;
				case 37:
					ReceiveRelation = fieldValue;
					break;
				case 38:
					AffidavitNum = fieldValue;
					break;
				case 39:
					AffidavitID = fieldValue;
					break;
				case 40:
					NumMileOrTrip = fieldValue;
					break;
				case 41:
					MilageRate = fieldValue;
					break;
				case 42:
					TotalMilage = fieldValue;
					break;
				case 43:
					XtraMileYN = fieldValue;
					break;
				case 44:
					StreetNumServed = fieldValue;
					break;
				case 45:
					StreetNameServed = fieldValue;
					break;
				case 46:
					StreetSufServed = fieldValue;
					break;
				case 47:
					StreetAptServed = fieldValue;
					break;
				case 48:
					JurServed = fieldValue;
					break;
				case 49:
					LetterNum = fieldValue;
					break;
				case 50:
					TravelMilage = fieldValue;
					break;
				case 51:
					ModifiedDate = fieldValue;
					break;
				case 52:
					ModifiedTime = fieldValue;
					break;
				case 53:
					ModifiedID = fieldValue;
					break;
				case 54:
					MethodModifiedDate = fieldValue;
					break;
				case 55:
					MethodModifiedTime = fieldValue;
					break;
				case 56:
					MethodModifiedID = fieldValue;
					break;
				case 57:
					StateMileage = fieldValue;
					break;
				case 58:
					CreatedDate = fieldValue;
					break;
				case 59:
					CreatedTime = fieldValue;
					break;
				case 60:
					CreatedID = fieldValue;
					break;
				case 61:
					StreetPreDirServed = fieldValue;
					break;
				case 62:
					StreetPostDirServed = fieldValue;
					break;
				case 63:
					StreetPreDir = fieldValue;
					break;
				case 64:
					StreetPostDir = fieldValue;
					break;
				case 65:
					Filler = fieldValue;
					break;
			}
		}

		/// <summary>
		/// Sets each field through its setter, so with trimming off each field becomes spaces of
		/// its width; with trimming on, each becomes empty.
		/// </summary>
		public void tClearRec() {
			for (Int16 X = 0; X <= tFieldCount - 1; X++) {
				tSetFieldValue(X, String.Empty);
			}
		}

		/// <summary>
		/// Copies another record's fields by reading its tRecBuffer and parsing it into this
		/// instance. A null source, a different type, or any exception clears this record instead.
		/// </summary>
		public void tClone(Object sourceRecObj) {
			try {
				if (sourceRecObj != null) {
					// Only the simple type names are compared, not namespaces. A same-named type
					// from elsewhere makes GetValue throw, because the property comes from this
					// type, and the catch then clears the record.
					if (sourceRecObj.GetType().Name == GetType().Name) {
						// The text copied from the source is re-parsed under this instance's
						// AutoTrimFields setting, not the source's.
						tRecBuffer = (String)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					} else {
						// Assigning an empty string clears every field, because GetField's first
						// Substring on it throws and every field after that comes back empty.
						tRecBuffer = String.Empty;
					}
				} else {
					tRecBuffer = String.Empty;
				}
			} catch {
				// Any failure, including one from the reflection call, leaves the record cleared
				// instead of half copied.
				tRecBuffer = String.Empty;
			}
		}

		/// <summary>
		/// Callers pass only values no longer than fieldLength. Trim removes spaces at both ends,
		/// so with trimming on, " 12 " becomes "12". With trimming off and a width of 6, it becomes
		/// " 12 " followed by two more spaces.
		/// </summary>
		private String GetAutoTrimmedField(String fieldValue, Int16 fieldLength) {
			if (_autoTrimFields) {
				return fieldValue.Trim();
			} else {
				return fieldValue.PadRight(fieldLength);
			}
		}

		private void PrepAddToRecord() {
			_recordToBuild = String.Empty;
		}

		/// <summary>
		/// A positive length pads the piece before appending it; 0 or less appends the piece
		/// unchanged. Here tRecBuffer always passes 0.
		/// </summary>
		private void AddToRecord(String field, Int16 fieldLength) {
			if (fieldLength > 0) {
				_recordToBuild = _recordToBuild + field.PadRight(fieldLength);
			} else {
				_recordToBuild = _recordToBuild + field;
			}
		}

		/// <summary>
		/// Positions are 1-based, so the first GetField reads from index 0 of the string.
		/// </summary>
		private void PrepGetField(String entireRecord) {
			_recordToSplit = entireRecord;
			_nextStartField = 1;
		}

		/// <summary>
		/// Returns the next fieldLength characters and moves the cursor past them; a length of 0 or
		/// less returns the rest of the record. For a 30-character record, fields 0 to 2 take 20, 3
		/// and 1 characters, leaving the cursor at 25. Field 3 then asks for 20 characters from
		/// index 24, Substring throws, and that field and all later ones come back empty.
		/// </summary>
		private String GetField(Int16 fieldLength) {
			String returnField = String.Empty;

			try {
				// A cursor of -1 means the record is used up, and the call returns an empty string
				// without touching the string.
				if (_nextStartField > 0) {
					if (fieldLength > 0) {
						// This throws if fewer than fieldLength characters remain, or if the
						// record is null; the catch below handles both.
						returnField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField = (Int16)(_nextStartField + fieldLength);
						// For an exact 673-character record, the last field moves the cursor to
						// 674, which is past 673, so the cursor is marked used up.
						if (_nextStartField > _recordToSplit.Length) {
							_nextStartField = -1;
						}
					} else {
						// Takes everything from the cursor to the end and marks the record used
						// up.
						returnField = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			} catch {
				// After a failed cut, the cursor is set to -1, so every later field in the same
				// parse returns empty instead of reading misaligned data.
				_nextStartField = -1;
				return String.Empty;
			}

			return returnField;
		}

		/// <summary>
		/// Pads a short build with spaces up to smallestLength. A build that is already that long
		/// or longer is returned as is, not cut. For example, a 600-character build returns 673
		/// characters, ending in 73 spaces.
		/// </summary>
		private String GetRecord(Int16 smallestLength) {
			String returnRecord = String.Empty;

			if (_recordToBuild.Length < smallestLength) {
				if (smallestLength > 0) {
					// Padding to smallestLength already gives exactly that length, so the
					// Substring leaves the string as it is.
					returnRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				} else {
					returnRecord = _recordToBuild;
				}
			} else {
				returnRecord = _recordToBuild;
			}

			return returnRecord;
		}
	}
}
