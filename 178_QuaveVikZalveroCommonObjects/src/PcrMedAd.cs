#pragma warning disable 1591

using QuaveVik.Zalvero.Common.Enumerations;
namespace QuaveVik.Zalvero.Common.Objects {
	/// <summary>
	/// Object created for PcrMedAd.
	/// </summary>
	/// <remarks>
	/// Modification Notes:<br/>
	/// 20150415 Changed pcrNum to 20 characters, increased the fixed record len by 10, made some code changes to the long string clone and get methods and comment section in connection with IR 349237 and 349228.<br/>
	/// Version: V2.0.1 - 20160408<br/>
	/// 20170724 Changed created & modified IDs to 7 chars long <br/>
	/// </remarks>
	[global::System.Serializable]
	public class PcrMedAd : global::System.IDisposable, IZalveroCommonObject {

		/// <summary>
		/// The dispose
		/// </summary>
		private bool _disposed;
		/// <summary>
		/// The automatic trim fields
		/// </summary>
		private bool _autoTrimFields;

		/// <summary>
		/// Initializes a new instance of the <see cref="PcrMedAd"/> class.
		/// </summary>
		public PcrMedAd() {}

		/// <summary>
		/// Dispose is called to release unmanaged resources.
		/// </summary>
		public void Dispose() {
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}

		/// <summary>
		/// If disposing is true, bypasses any automatic garbage collection and destroys and object. Otherwise, does nothing but destroy the object.
		/// </summary>
		/// <param name="disposing">if set to <c>true</c> [disposing].</param>
		private void Dispose(bool disposing) {
			// Disposing only sets this flag. No resources are released and later calls still work.
			if (!_disposed) {
				_disposed = true;
			}
		}

		/// <summary>
		/// The length of the fixed portion of the record
		/// If the Var portion is specified this is the length of the record up to the start of the Var portion of the record.
		/// If the Var portion is not specified it is the entire record length.
		/// </summary>
		private short _fixedRecordLength = 695;

		/// <summary>
		/// The field count
		/// </summary>
		private int _fieldCount = 23;

		private string _pcrNum = string.Empty;
		private string _seq = string.Empty;
		private string _medicationID = string.Empty;
		private string _name = string.Empty;
		private string _givenDate = string.Empty;
		private string _givenTime = string.Empty;
		private string _administeredPriorYN = string.Empty;
		private string _route = string.Empty;
		private string _dosage = string.Empty;
		private string _dosageUnits = string.Empty;
		private string _medicationResponce = string.Empty;
		private string _crewMemberID = string.Empty;
		private string _medicationAuthorization = string.Empty;
		private string _authorizationPhysician = string.Empty;
		private string _createdDate = string.Empty;
		private string _createdTime = string.Empty;
		private string _createdID = string.Empty;
		private string _modifiedDate = string.Empty;
		private string _modifiedTime = string.Empty;
		private string _modifiedID = string.Empty;
		private string _stateCode = string.Empty;
		private string _stateID = string.Empty;
		private string _filler = string.Empty;

		/// <summary>
		/// Gets or sets a value indicating whether [automatic trim fields].
		/// </summary>
		/// <value><c>true</c> if [automatic trim fields]; otherwise, <c>false</c>.</value>
		public bool AutoTrimFields {
			get {
				return _autoTrimFields;
			}
			set {
				_autoTrimFields = value;
				// Reading the buffer and writing it straight back passes every field through its
				// setter again, so switching auto-trim on trims values already stored and
				// switching it off pads them back to full width.
				string record = tRecBuffer;//this trims all the untrimmed fileds and/or adds back padding
				tRecBuffer = record;
			}
		}

		/// <summary>
		/// Gets the number of fields.
		/// </summary>
		/// <value>The number of fields.</value>
		public int tFieldCount {
			get {
				return _fieldCount;
			}
		}

		/// <summary>
		/// Gets the length of the fixed portion of the record.
		/// If the Var portion is specified this is the length of the record up to the start of the Var portion of the record.
		/// If the Var portion is not specified it is the entire record length.
		/// </summary>
		/// <value>The fixed length of the record.</value>
		public short tFixedRecLen {
			get {
				return _fixedRecordLength;
			}
		}

		/// <summary>
		/// Gets or sets the entire record.
		/// </summary>
		/// <value>The entire record.</value>
		public string tRecBuffer {
			get {
				this.PrepAddToRecord();

				// Fields are written in field-number order. Each is padded to its own width, so
				// the widths from tFieldLength must add up to 695, and tFieldStartPosition must
				// stay their running sums, or fields shift against their offsets.
				for (short i = 0; i <= (tFieldCount - 1); i++) {
					// No field number maps to "VarPortion", so every field here takes the padded
					// fixed-width path.
					if (tFieldName(i) != "VarPortion") {
						// The extra padding is a no-op when the setters have already padded the
						// value, but with auto-trim on it restores the full width.
						AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
					} else if (tFieldName(i) == "VarPortion") {
						AddToRecord(tGetFieldValue(i), -1);
					}
				}
				// Setters already clip each value to its width, so the built string is normally
				// exactly 695 characters. GetRecord only pads a shorter result and never cuts a
				// longer one.
				return GetRecord(tFixedRecLen);
			}
			set {
				// Positions here are 1-based: the first field is read at position 1, which is
				// Substring index 0. tFieldStartPosition gives 0-based offsets, so field 3 starts
				// at offset 35 and is read at position 36.
				this.PrepGetField(value);

				for (short i = 0; i <= (tFieldCount - 1); i++) {
					if (tFieldName(i) != "VarPortion") {
						// If the record ends partway through a field, that field comes back empty
						// rather than partial, and so does every field after it. A null or empty
						// record leaves every field empty, padded to width unless auto-trim is on.
						tSetFieldValue(i, GetField(tFieldLength(i)));
					} else if (tFieldName(i) == "VarPortion") {
						tSetFieldValue(i, GetField(-1));
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets the PCR number (20 characters).
		/// </summary>
		public string pcrNum {
			get {
				return _pcrNum;
			}
			set {
				// An over-long value is cut to the first 20 characters and returns early, so it
				// skips trimming. With auto-trim on, trailing spaces inside those 20 characters
				// are kept. A null value throws here. The same rule holds for every field setter
				// below.
				if (value.Length > 20) {
					_pcrNum = value.Substring(0, 20);
					return;
				}
				// With auto-trim off, a short value is stored right-padded, so "ABC" becomes "ABC"
				// followed by 17 spaces. With auto-trim on, it is stored with leading and trailing
				// whitespace removed.
				_pcrNum = GetAutoTrimmedField(value, 20);
			}
		}

		/// <summary>
		/// Gets or sets the sequence (5 characters).
		/// </summary>
		public string seq {
			get {
				return _seq;
			}
			set {
				if (value.Length > 5) {
					_seq = value.Substring(0, 5);
					return;
				}
				_seq = GetAutoTrimmedField(value, 5);
			}
		}

		/// <summary>
		/// Gets or sets the medication ID (10 characters).
		/// </summary>
		public string medicationID {
			get {
				return _medicationID;
			}
			set {
				if (value.Length > 10) {
					_medicationID = value.Substring(0, 10);
					return;
				}
				_medicationID = GetAutoTrimmedField(value, 10);
			}
		}

		/// <summary>
		/// Gets or sets the name (50 characters).
		/// </summary>
		public string name {
			get {
				return _name;
			}
			set {
				if (value.Length > 50) {
					_name = value.Substring(0, 50);
					return;
				}
				_name = GetAutoTrimmedField(value, 50);
			}
		}

		/// <summary>
		/// Gets or sets the given date (8 characters).
		/// </summary>
		public string givenDate {
			get {
				return _givenDate;
			}
			set {
				if (value.Length > 8) {
					_givenDate = value.Substring(0, 8);
					return;
				}
				_givenDate = GetAutoTrimmedField(value, 8);
			}
		}

		/// <summary>
		/// Gets or sets the given time (4 characters).
		/// </summary>
		public string givenTime {
			get {
				return _givenTime;
			}
			set {
				if (value.Length > 4) {
					_givenTime = value.Substring(0, 4);
					return;
				}
				_givenTime = GetAutoTrimmedField(value, 4);
			}
		}

		/// <summary>
		/// Gets or sets the administered prior flag (1 character).
		/// </summary>
		public string administeredPriorYN {
			get {
				return _administeredPriorYN;
			}
			set {
				if (value.Length > 1) {
					_administeredPriorYN = value.Substring(0, 1);
					return;
				}
				_administeredPriorYN = GetAutoTrimmedField(value, 1);
			}
		}

		/// <summary>
		/// Gets or sets the route (5 characters).
		/// </summary>
		public string route {
			get {
				return _route;
			}
			set {
				if (value.Length > 5) {
					_route = value.Substring(0, 5);
					return;
				}
				_route = GetAutoTrimmedField(value, 5);
			}
		}

		/// <summary>
		/// Gets or sets the dosage (12 characters).
		/// </summary>
		public string dosage {
			get {
				return _dosage;
			}
			set {
				if (value.Length > 12) {
					_dosage = value.Substring(0, 12);
					return;
				}
				_dosage = GetAutoTrimmedField(value, 12);
			}
		}

		/// <summary>
		/// Gets or sets the dosage units (5 characters).
		/// </summary>
		public string dosageUnits {
			get {
				return _dosageUnits;
			}
			set {
				if (value.Length > 5) {
					_dosageUnits = value.Substring(0, 5);
					return;
				}
				_dosageUnits = GetAutoTrimmedField(value, 5);
			}
		}

		/// <summary>
		/// Gets or sets the medication response (5 characters).
		/// </summary>
		public string medicationResponce {
			get {
				return _medicationResponce;
			}
			set {
				if (value.Length > 5) {
					_medicationResponce = value.Substring(0, 5);
					return;
				}
				_medicationResponce = GetAutoTrimmedField(value, 5);
			}
		}

		/// <summary>
		/// Gets or sets the crew member ID (7 characters).
		/// </summary>
		public string crewMemberID {
			get {
				return _crewMemberID;
			}
			set {
				if (value.Length > 7) {
					_crewMemberID = value.Substring(0, 7);
					return;
				}
				_crewMemberID = GetAutoTrimmedField(value, 7);
			}
		}

		/// <summary>
		/// Gets or sets the medication authorization (5 characters).
		/// </summary>
		public string medicationAuthorization {
			get {
				return _medicationAuthorization;
			}
			set {
				if (value.Length > 5) {
					_medicationAuthorization = value.Substring(0, 5);
					return;
				}
				_medicationAuthorization = GetAutoTrimmedField(value, 5);
			}
		}

		/// <summary>
		/// Gets or sets the authorization physician (20 characters).
		/// </summary>
		public string authorizationPhysician {
			get {
				return _authorizationPhysician;
			}
			set {
				if (value.Length > 20) {
					_authorizationPhysician = value.Substring(0, 20);
					return;
				}
				_authorizationPhysician = GetAutoTrimmedField(value, 20);
			}
		}

		/// <summary>
		/// Gets or sets the created date (8 characters).
		/// </summary>
		public string CreatedDate {
			get {
				return _createdDate;
			}
			set {
				if (value.Length > 8) {
					_createdDate = value.Substring(0, 8);
					return;
				}
				_createdDate = GetAutoTrimmedField(value, 8);
			}
		}

		/// <summary>
		/// Gets or sets the created time (4 characters).
		/// </summary>
		public string CreatedTime {
			get {
				return _createdTime;
			}
			set {
				if (value.Length > 4) {
					_createdTime = value.Substring(0, 4);
					return;
				}
				_createdTime = GetAutoTrimmedField(value, 4);
			}
		}

		/// <summary>
		/// Gets or sets the created ID (7 characters).
		/// </summary>
		public string CreatedID {
			get {
				return _createdID;
			}
			set {
				if (value.Length > 7) {
					_createdID = value.Substring(0, 7);
					return;
				}
				_createdID = GetAutoTrimmedField(value, 7);
			}
		}

		/// <summary>
		/// Gets or sets the modified date (8 characters).
		/// </summary>
		public string modifiedDate {
			get {
				return _modifiedDate;
			}
			set {
				if (value.Length > 8) {
					_modifiedDate = value.Substring(0, 8);
					return;
				}
				_modifiedDate = GetAutoTrimmedField(value, 8);
			}
		}

		/// <summary>
		/// Gets or sets the modified time (4 characters).
		/// </summary>
		public string modifiedTime {
			get {
				return _modifiedTime;
			}
			set {
				if (value.Length > 4) {
					_modifiedTime = value.Substring(0, 4);
					return;
				}
				_modifiedTime = GetAutoTrimmedField(value, 4);
			}
		}

		/// <summary>
		/// Gets or sets the modified ID (7 characters).
		/// </summary>
		public string modifiedID {
			get {
				return _modifiedID;
			}
			set {
				if (value.Length > 7) {
					_modifiedID = value.Substring(0, 7);
					return;
				}
				_modifiedID = GetAutoTrimmedField(value, 7);
			}
		}

		/// <summary>
		/// Gets or sets the state code (5 characters).
		/// </summary>
		public string StateCode {
			get {
				return _stateCode;
			}
			set {
				if (value.Length > 5) {
					_stateCode = value.Substring(0, 5);
					return;
				}
				_stateCode = GetAutoTrimmedField(value, 5);
			}
		}

		/// <summary>
		/// Gets or sets the state ID (15 characters).
		/// </summary>
		public string StateID {
			get {
				return _stateID;
			}
			set {
				if (value.Length > 15) {
					_stateID = value.Substring(0, 15);
					return;
				}
				_stateID = GetAutoTrimmedField(value, 15);
			}
		}

		/// <summary>
		/// Gets or sets the filler (480 characters).
		/// </summary>
		public string filler {
			get {
				return _filler;
			}
			set {
				if (value.Length > 480) {
					_filler = value.Substring(0, 480);
					return;
				}
				_filler = GetAutoTrimmedField(value, 480);
			}
		}

		/// <summary>
		/// Gets the name of the field.
		/// </summary>
		/// <param name="fieldNumber">The field number.</param>
		/// <returns></returns>
		public string tFieldName(short fieldNumber) {
			switch (fieldNumber) {
				case 0:
					return "pcrNum";
				case 1:
					return "seq";
				case 2:
					return "medicationID";
				case 3:
					return "name";
				case 4:
					return "givenDate";
				case 5:
					return "givenTime";
				case 6:
					return "administeredPriorYN";
				case 7:
					return "route";
				case 8:
					return "dosage";
				case 9:
					return "dosageUnits";
				case 10:
					return "medicationResponce";
				case 11:
					return "crewMemberID";
				case 12:
					return "medicationAuthorization";
				case 13:
					return "authorizationPhysician";
				case 14:
					return "CreatedDate";
				case 15:
					return "CreatedTime";
				case 16:
					return "CreatedID";
				case 17:
					return "modifiedDate";
				case 18:
					return "modifiedTime";
				case 19:
					return "modifiedID";
				case 20:
					return "StateCode";
				case 21:
					return "StateID";
				case 22:
					return "filler";
				default:
					// Numbers outside 0 to 22 give an empty name. tFieldByName gives -1 for an
					// unknown name, and the start and length tables give 0.
					return string.Empty;
			}
		}

		/// <summary>
		/// Gets the field number y name.
		/// </summary>
		/// <param name="fieldName">Name of the field.</param>
		/// <returns>The field number of the field with the specified name; otherwise -1</returns>
		public short tFieldByName(string fieldName) {
			switch (fieldName) {
				case "pcrNum":
					return 0;
				case "seq":
					return 1;
				case "medicationID":
					return 2;
				case "name":
					return 3;
				case "givenDate":
					return 4;
				case "givenTime":
					return 5;
				case "administeredPriorYN":
					return 6;
				case "route":
					return 7;
				case "dosage":
					return 8;
				case "dosageUnits":
					return 9;
				case "medicationResponce":
					return 10;
				case "crewMemberID":
					return 11;
				case "medicationAuthorization":
					return 12;
				case "authorizationPhysician":
					return 13;
				case "CreatedDate":
					return 14;
				case "CreatedTime":
					return 15;
				case "CreatedID":
					return 16;
				case "modifiedDate":
					return 17;
				case "modifiedTime":
					return 18;
				case "modifiedID":
					return 19;
				case "StateCode":
					return 20;
				case "StateID":
					return 21;
				case "filler":
					return 22;
				default:
					return -1;
			}
		}

		/// <summary>
		/// Gets the start position of the field.
		/// </summary>
		/// <param name="fieldNumber">The field number.</param>
		/// <returns></returns>
		public short tFieldStartPosition(short fieldNumber) {
			switch (fieldNumber) {
				case 0:
					return 0;
				case 1:
					return 20;
				case 2:
					return 25;
				case 3:
					return 35;
				case 4:
					return 85;
				case 5:
					return 93;
				case 6:
					return 97;
				case 7:
					return 98;
				case 8:
					return 103;
				case 9:
					return 115;
				case 10:
					return 120;
				case 11:
					return 125;
				case 12:
					return 132;
				case 13:
					return 137;
				case 14:
					return 157;
				case 15:
					return 165;
				case 16:
					return 169;
				case 17:
					return 176;
				case 18:
					return 184;
				case 19:
					return 188;
				case 20:
					return 195;
				case 21:
					return 200;
				case 22:
					// Filler starts at offset 215 and runs for 480 characters, which ends at 695,
					// the fixed record length.
					return 215;
				default:
					return 0;
			}
		}

		/// <summary>
		/// Gets the length of the field.
		/// </summary>
		/// <param name="fieldNumber">The field number.</param>
		/// <returns></returns>
		public short tFieldLength(short fieldNumber) {
			switch (fieldNumber) {
				case 0:
					return 20;
				case 1:
					return 5;
				case 2:
					return 10;
				case 3:
					return 50;
				case 4:
					return 8;
				case 5:
					return 4;
				case 6:
					return 1;
				case 7:
					return 5;
				case 8:
					return 12;
				case 9:
					return 5;
				case 10:
					return 5;
				case 11:
					return 7;
				case 12:
					return 5;
				case 13:
					return 20;
				case 14:
					return 8;
				case 15:
					return 4;
				case 16:
					return 7;
				case 17:
					return 8;
				case 18:
					return 4;
				case 19:
					return 7;
				case 20:
					return 5;
				case 21:
					return 15;
				case 22:
					// The lengths sum to 695: 215 characters of named fields plus 480 of filler.
					return 480;
				default:
					return 0;
			}
		}

		/// <summary>
		/// Gets the value of the field.
		/// </summary>
		/// <param name="fieldNumber">The field number.</param>
		/// <returns></returns>
		public string tGetFieldValue(short fieldNumber) {
			switch (fieldNumber) {
				case 0:
					return pcrNum;
				case 1:
					return seq;
				case 2:
					return medicationID;
				case 3:
					return name;
				case 4:
					return givenDate;
				case 5:
					return givenTime;
				case 6:
					return administeredPriorYN;
				case 7:
					return route;
				case 8:
					return dosage;
				case 9:
					return dosageUnits;
				case 10:
					return medicationResponce;
				case 11:
					return crewMemberID;
				case 12:
					return medicationAuthorization;
				case 13:
					return authorizationPhysician;
				case 14:
					return CreatedDate;
				case 15:
					return CreatedTime;
				case 16:
					return CreatedID;
				case 17:
					return modifiedDate;
				case 18:
					return modifiedTime;
				case 19:
					return modifiedID;
				case 20:
					return StateCode;
				case 21:
					return StateID;
				case 22:
					return filler;
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// Sets the value of the field.
		/// </summary>
		/// <param name="fieldNumber">The field number.</param>
		/// <param name="fieldValue">The field value.</param>
		public void tSetFieldValue(short fieldNumber, string fieldValue) {
			// Numbers outside 0 to 22 are ignored and nothing is changed.
			switch (fieldNumber) {
				case 0:
					pcrNum = fieldValue;
					return;
				case 1:
					seq = fieldValue;
					return;
				case 2:
					medicationID = fieldValue;
					return;
				case 3:
					name = fieldValue;
					return;
				case 4:
					givenDate = fieldValue;
					return;
				case 5:
					givenTime = fieldValue;
					return;
				case 6:
					administeredPriorYN = fieldValue;
					return;
				case 7:
					route = fieldValue;
					return;
				case 8:
					dosage = fieldValue;
					return;
				case 9:
					dosageUnits = fieldValue;
					return;
				case 10:
					medicationResponce = fieldValue;
					return;
				case 11:
					crewMemberID = fieldValue;
					return;
				case 12:
					medicationAuthorization = fieldValue;
					return;
				case 13:
					authorizationPhysician = fieldValue;
					return;
				case 14:
					CreatedDate = fieldValue;
					return;
				case 15:
					CreatedTime = fieldValue;
					return;
				case 16:
					CreatedID = fieldValue;
					return;
				case 17:
					modifiedDate = fieldValue;
					return;
				case 18:
					modifiedTime = fieldValue;
					return;
				case 19:
					modifiedID = fieldValue;
					return;
				case 20:
					StateCode = fieldValue;
					return;
				case 21:
					StateID = fieldValue;
					return;
				case 22:
					filler = fieldValue;
					return;
			}
		}

		/// <summary>
		/// Clears all the fields of the record.
		/// </summary>
		public void tClearRec() {
			// Clearing goes through the setters, so with auto-trim off each field ends up as
			// spaces at its full width, not as an empty string.
			for (short i = 0; i <= (tFieldCount - 1); i++) {
				tSetFieldValue(i, string.Empty);
			}
		}

		/// <summary>
		/// Clones a buffer from the specified source record object.
		/// </summary>
		/// <param name="sourceRecObj">The source record object.</param>
		public void tClone(object sourceRecObj) {
			try {
				if (sourceRecObj != null) {
					// Only the simple type name is compared, not the namespace. The source is read
					// through its tRecBuffer property by reflection.
					if (sourceRecObj.GetType().Name == GetType().Name) {
						tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					} else {
						// A source of a different type, or a null source, clears this record in
						// the same way.
						tRecBuffer = string.Empty;
					}
				} else {
					tRecBuffer = string.Empty;
				}
			} catch {
				tRecBuffer = string.Empty;
			}
		}

		/// <summary>
		/// Automatics the trim field if bAutoTrim is true, otherwise pads the specified field if necessary
		/// </summary>
		/// <param name="fieldValue">Value of the field.</param>
		/// <param name="fieldLength">Length of the field.</param>
		/// <returns></returns>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength) {
			// Trim removes leading as well as trailing whitespace, so a value that is all spaces
			// becomes an empty string.
			if (_autoTrimFields) {
				return fieldValue.Trim();
			}
			// PadRight never shortens, so callers clip over-long values before calling this.
			return fieldValue.PadRight(fieldLength);
		}

		/// <summary>
		/// The record to build variable.
		/// </summary>
		private string _recordToBuild;
		/// <summary>
		/// Preps the add to record.
		/// </summary>
		private void PrepAddToRecord() {
			// The build state is kept in a field and reset at the start of every buffer read, so
			// one build must finish before the next one begins.
			_recordToBuild = string.Empty;
		}

		/// <summary>
		/// Adds to record.
		/// </summary>
		/// <param name="field">The field.</param>
		/// <param name="fieldLength">Length of the field.</param>
		private void AddToRecord(string field, short fieldLength) {
			if (fieldLength > 0) {
				// tRecBuffer always passes -1 here and pads each value itself before the call.
				_recordToBuild += field.PadRight(fieldLength);
			} else {
				_recordToBuild += field;
			}
		}

		/// <summary>
		/// The record to split variable.
		/// </summary>
		private string _recordToSplit;
		/// <summary>
		/// The next start field
		/// </summary>
		private short _nextStartField;

		/// <summary>
		/// Preps to get a field.
		/// </summary>
		/// <param name="entireRecord">The entire record.</param>
		private void PrepGetField(string entireRecord) {
			_recordToSplit = entireRecord;
			// The split state is kept in fields, so reading and writing a buffer on the same
			// instance from two threads at once would mix positions.
			_nextStartField = 1;
		}

		/// <summary>
		/// Gets the field.
		/// </summary>
		/// <param name="fieldLength">Length of the field.</param>
		/// <returns></returns>
		private string GetField(short fieldLength) {
			string result = string.Empty;

			try {
				// Once the position is -1, every later call returns an empty string without
				// touching the record.
				if (_nextStartField > 0) {
					if (fieldLength > 0) {
						// The position only advances after a successful read. If Substring throws
						// because too few characters remain, the catch marks the split as
						// finished.
						result = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField += fieldLength;
						// Reaching the exact end of the record also finishes the split. The last
						// field, filler, starts at position 216 and is 480 long, so the next
						// position 696 is past the 695 characters of a full record.
						if (_nextStartField > _recordToSplit.Length) {
							_nextStartField = -1;
						}
					} else {
						// A length of zero or less reads everything left in the record, from the
						// current position to the end.
						result = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			} catch {
				// This also covers a null record, so a failed read leaves this field and all later
				// fields empty instead of throwing to the caller.
				_nextStartField = -1;
				return string.Empty;
			}
			return result;
		}

		/// <summary>
		/// Gets the record.
		/// </summary>
		/// <param name="smallestLength">The smallest length.</param>
		/// <returns></returns>
		private string GetRecord(short smallestLength) {
			string result = string.Empty;

			// A zero or negative minimum leaves the built string unchanged. A longer built string
			// is returned uncut.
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
	}
}
