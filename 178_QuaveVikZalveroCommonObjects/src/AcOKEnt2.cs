/*
 * Maps a 386-character fixed-width text record of 35 string fields onto named properties and back
 * again. Reading tRecBuffer joins the fields in field-number order, each padded to its length.
 * Assigning tRecBuffer walks a one-based cursor along the string and passes each slice to
 * tSetFieldValue, and so to the property setters. Those setters cap the length, then trim or pad
 * according to AutoTrimFields. The number-keyed methods (name, start, length, get, set) let
 * callers treat the record by field index 0 through 34. Building and splitting keep their progress
 * in instance fields, not locals, so one conversion must finish before another starts on the same
 * instance.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// Every field is a string, short, int or bool, so serializing an instance captures all field
	/// values plus the trim mode and scratch state.
	/// </summary>
	[Serializable()]
	public class AcOKEnt2 : IDisposable, IZalveroCommonObject
	{

		#region class constructors and destructors.
		/// <summary>
		/// Nothing runs here: backing fields start as empty strings through their initializers and
		/// AutoTrimFields starts false, so a new instance gives 386 spaces from tRecBuffer even
		/// though each property reads back as "".
		/// </summary>
		public AcOKEnt2()
		{
		}
		#endregion

		#region class IDisposable implementation.
		/// <summary>
		/// The only work is setting the disposed flag; the class holds nothing but strings and
		/// value fields.
		/// </summary>
		public void Dispose() 
		{
			Dispose(true);
			GC.SuppressFinalize(this); 
		}
		/// <summary>
		/// A second call finds _disposed already true and changes nothing.
		/// </summary>
		private void Dispose(bool disposing) 
		{
			if (!this._disposed) 
			{
				this._disposed = true;
			}
		} 
		#endregion
		#region IZalveroCommonObject implementation.
		/// <summary>
		/// Numbers 0 through 34 map to names that match the property names, in record order; any
		/// other number yields an empty string. This table and tFieldByName must stay exact
		/// inverses, and tRecBuffer consults this name on every field it builds or splits.
		/// </summary>
		public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber) {
			case 0:
				return "AccidentNum";
			case 1:
				return "EntityNum";
			case 2:
				return "AirBagDeployed";
			case 3:
				return "BAC";
			case 4:
				return "ChemicalTest";
			case 5:
				return "Ejected";
			case 6:
				return "Extricated";
			case 7:
				return "InjurySeverity";
			case 8:
				return "InjuryType1";
			case 9:
				return "InjuryType2";
			case 10:
				return "InjuryType3";
			case 11:
				return "InjuryType4";
			case 12:
				return "InjuryType5";
			case 13:
				return "LicenseClass";
			case 14:
				return "LicenseEndorsement1";
			case 15:
				return "LicenseEndorsement2";
			case 16:
				return "LicenseEndorsement3";
			case 17:
				return "LicenseRestriction1";
			case 18:
				return "LicenseRestriction2";
			case 19:
				return "LicenseRestriction3";
			case 20:
				return "PhysicalCondition";
			case 21:
				return "PropertyType";
			case 22:
				return "ProtectionSystem";
			case 23:
				return "SeatPosition";
			case 24:
				return "TransportedBy";
			case 25:
				return "TransportedTo";
			case 26:
				return "Violation1";
			case 27:
				return "Violation2";
			case 28:
				return "CreatedDate";
			case 29:
				return "CreatedTime";
			case 30:
				return "CreatedID";
			case 31:
				return "ModifiedDate";
			case 32:
				return "ModifiedTime";
			case 33:
				return "ModifiedID";
			case 34:
				return "Filler";
			}
			return string.Empty;
		}

		/// <summary>
		/// Matching is ordinal and case-sensitive, so "BAC" gives 3 while "bac" or any unknown name
		/// gives -1.
		/// </summary>
		public short tFieldByName(string fieldName)
		{
			switch (fieldName) {
			case "AccidentNum":
				return 0;
			case "EntityNum":
				return 1;
			case "AirBagDeployed":
				return 2;
			case "BAC":
				return 3;
			case "ChemicalTest":
				return 4;
			case "Ejected":
				return 5;
			case "Extricated":
				return 6;
			case "InjurySeverity":
				return 7;
			case "InjuryType1":
				return 8;
			case "InjuryType2":
				return 9;
			case "InjuryType3":
				return 10;
			case "InjuryType4":
				return 11;
			case "InjuryType5":
				return 12;
			case "LicenseClass":
				return 13;
			case "LicenseEndorsement1":
				return 14;
			case "LicenseEndorsement2":
				return 15;
			case "LicenseEndorsement3":
				return 16;
			case "LicenseRestriction1":
				return 17;
			case "LicenseRestriction2":
				return 18;
			case "LicenseRestriction3":
				return 19;
			case "PhysicalCondition":
				return 20;
			case "PropertyType":
				return 21;
			case "ProtectionSystem":
				return 22;
			case "SeatPosition":
				return 23;
			case "TransportedBy":
				return 24;
			case "TransportedTo":
				return 25;
			case "Violation1":
				return 26;
			case "Violation2":
				return 27;
			case "CreatedDate":
				return 28;
			case "CreatedTime":
				return 29;
			case "CreatedID":
				return 30;
			case "ModifiedDate":
				return 31;
			case "ModifiedTime":
				return 32;
			case "ModifiedID":
				return 33;
			case "Filler":
				return 34;
			}
			return -1;
		}

		/// <summary>
		/// Offsets are zero-based and each equals the previous start plus the previous length. For
		/// example, field 21 starts at 44 and has length 50, so field 22 starts at 94. The last
		/// field ends at 286 + 100 = 386, which equals tFixedRecLen. An unknown number returns 0,
		/// the same as field 0, so 0 cannot signal a bad number. tRecBuffer does not read this
		/// table; it lays fields out by concatenation, so these offsets must agree with
		/// tFieldLength.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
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
				return 26;
			case 5:
				return 27;
			case 6:
				return 28;
			case 7:
				return 29;
			case 8:
				return 30;
			case 9:
				return 31;
			case 10:
				return 32;
			case 11:
				return 33;
			case 12:
				return 34;
			case 13:
				return 35;
			case 14:
				return 36;
			case 15:
				return 37;
			case 16:
				return 38;
			case 17:
				return 39;
			case 18:
				return 40;
			case 19:
				return 41;
			case 20:
				return 42;
			case 21:
				return 44;
			case 22:
				return 94;
			case 23:
				return 96;
			case 24:
				return 98;
			case 25:
				return 148;
			case 26:
				return 198;
			case 27:
				return 223;
			case 28:
				return 248;
			case 29:
				return 256;
			case 30:
				return 260;
			case 31:
				return 267;
			case 32:
				return 275;
			case 33:
				return 279;
			case 34:
				return 286;
			}
			return 0;
		}

		/// <summary>
		/// The lengths sum to 386. When tRecBuffer is assigned, these lengths alone move the
		/// cursor, so changing one shifts every later field. An unknown number returns 0.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber) {
			case 0:
				return 20;
			case 1:
				return 3;
			case 2:
				return 1;
			case 3:
				return 2;
			case 4:
				return 1;
			case 5:
				return 1;
			case 6:
				return 1;
			case 7:
				return 1;
			case 8:
				return 1;
			case 9:
				return 1;
			case 10:
				return 1;
			case 11:
				return 1;
			case 12:
				return 1;
			case 13:
				return 1;
			case 14:
				return 1;
			case 15:
				return 1;
			case 16:
				return 1;
			case 17:
				return 1;
			case 18:
				return 1;
			case 19:
				return 1;
			case 20:
				return 2;
			case 21:
				return 50;
			case 22:
				return 2;
			case 23:
				return 2;
			case 24:
				return 50;
			case 25:
				return 50;
			case 26:
				return 25;
			case 27:
				return 25;
			case 28:
				return 8;
			case 29:
				return 4;
			case 30:
				return 7;
			case 31:
				return 8;
			case 32:
				return 4;
			case 33:
				return 7;
			case 34:
				return 100;
			}
			return 0;
		}

		/// <summary>
		/// Returns the stored property value, which may be trimmed or padded depending on the mode
		/// when it was set; an unknown number yields an empty string rather than throwing.
		/// </summary>
		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber) {
			case 0:
				return AccidentNum;
			case 1:
				return EntityNum;
			case 2:
				return AirBagDeployed;
			case 3:
				return BAC;
			case 4:
				return ChemicalTest;
			case 5:
				return Ejected;
			case 6:
				return Extricated;
			case 7:
				return InjurySeverity;
			case 8:
				return InjuryType1;
			case 9:
				return InjuryType2;
			case 10:
				return InjuryType3;
			case 11:
				return InjuryType4;
			case 12:
				return InjuryType5;
			case 13:
				return LicenseClass;
			case 14:
				return LicenseEndorsement1;
			case 15:
				return LicenseEndorsement2;
			case 16:
				return LicenseEndorsement3;
			case 17:
				return LicenseRestriction1;
			case 18:
				return LicenseRestriction2;
			case 19:
				return LicenseRestriction3;
			case 20:
				return PhysicalCondition;
			case 21:
				return PropertyType;
			case 22:
				return ProtectionSystem;
			case 23:
				return SeatPosition;
			case 24:
				return TransportedBy;
			case 25:
				return TransportedTo;
			case 26:
				return Violation1;
			case 27:
				return Violation2;
			case 28:
				return CreatedDate;
			case 29:
				return CreatedTime;
			case 30:
				return CreatedID;
			case 31:
				return ModifiedDate;
			case 32:
				return ModifiedTime;
			case 33:
				return ModifiedID;
			case 34:
				return Filler;
			}
			return string.Empty;
		}

		/// <summary>
		/// The assignment goes through the property setter, so length capping and trim or pad
		/// apply. An unknown number is ignored and nothing changes.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber) {
			case 0:
				AccidentNum = fieldValue;
				break;
			case 1:
				EntityNum = fieldValue;
				break;
			case 2:
				AirBagDeployed = fieldValue;
				break;
			case 3:
				BAC = fieldValue;
				break;
			case 4:
				ChemicalTest = fieldValue;
				break;
			case 5:
				Ejected = fieldValue;
				break;
			case 6:
				Extricated = fieldValue;
				break;
			case 7:
				InjurySeverity = fieldValue;
				break;
			case 8:
				InjuryType1 = fieldValue;
				break;
			case 9:
				InjuryType2 = fieldValue;
				break;
			case 10:
				InjuryType3 = fieldValue;
				break;
			case 11:
				InjuryType4 = fieldValue;
				break;
			case 12:
				InjuryType5 = fieldValue;
				break;
			case 13:
				LicenseClass = fieldValue;
				break;
			case 14:
				LicenseEndorsement1 = fieldValue;
				break;
			case 15:
				LicenseEndorsement2 = fieldValue;
				break;
			case 16:
				LicenseEndorsement3 = fieldValue;
				break;
			case 17:
				LicenseRestriction1 = fieldValue;
				break;
			case 18:
				LicenseRestriction2 = fieldValue;
				break;
			case 19:
				LicenseRestriction3 = fieldValue;
				break;
			case 20:
				PhysicalCondition = fieldValue;
				break;
			case 21:
				PropertyType = fieldValue;
				break;
			case 22:
				ProtectionSystem = fieldValue;
				break;
			case 23:
				SeatPosition = fieldValue;
				break;
			case 24:
				TransportedBy = fieldValue;
				break;
			case 25:
				TransportedTo = fieldValue;
				break;
			case 26:
				Violation1 = fieldValue;
				break;
			case 27:
				Violation2 = fieldValue;
				break;
			case 28:
				CreatedDate = fieldValue;
				break;
			case 29:
				CreatedTime = fieldValue;
				break;
			case 30:
				CreatedID = fieldValue;
				break;
			case 31:
				ModifiedDate = fieldValue;
				break;
			case 32:
				ModifiedTime = fieldValue;
				break;
			case 33:
				ModifiedID = fieldValue;
				break;
			case 34:
				Filler = fieldValue;
				break;
			}
		}

		/// <summary>
		/// With AutoTrimFields off, each field becomes spaces of its own length, so AccidentNum
		/// becomes 20 spaces. With it on, each field becomes "". Either way tRecBuffer then yields
		/// 386 spaces.
		/// </summary>
		public void tClearRec()
		{
			for (short i = 0; i <= tFieldCount - 1; i++)
				tSetFieldValue(i, string.Empty);
		}

		/// <summary>
		/// Copies by reading the source's record string and parsing it here, so values arrive
		/// through this instance's setters and its own AutoTrimFields mode. Only the simple type
		/// names are compared, so a same-named class in another namespace also passes if it exposes
		/// a public tRecBuffer.
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			try {
				if (sourceRecObj != null) {
					if (sourceRecObj.GetType().Name == GetType().Name)
						tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					else
						tRecBuffer = string.Empty;
				} else {
					tRecBuffer = string.Empty;
				}
			} catch {
				// A null source, a different type name, or any exception (such as a missing
				// tRecBuffer property) ends here. Parsing an empty string fails on the first
				// slice, so every field receives "".
				tRecBuffer = string.Empty;
			}
		}

		#endregion

	
		#region Supplementary methods

		/// <summary>
		/// PadRight never shortens a string, so callers cut over-long values first. For length 3,
		/// "7" becomes "7  " with auto-trim off and stays "7" with it on; " 7 " becomes "7" with it
		/// on.
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			if (_autoTrimFields) {
				return fieldValue.Trim();
			} else {
				return fieldValue.PadRight(fieldLength);
			}
		}
		/// <summary>
		/// Must run before any AddToRecord call, or the new record would be appended to the text of
		/// the previous build.
		/// </summary>
		private void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;
		}

		/// <summary>
		/// A positive length pads the field before appending it. Zero or a negative length appends
		/// the field unchanged; tRecBuffer passes -1 because it has already padded each value.
		/// </summary>
		private void AddToRecord(string field, short fieldLength)
		{
			if (fieldLength > 0) {
				_recordToBuild += field.PadRight(fieldLength);
			} else {
				_recordToBuild += field;
			}
		}

		/// <summary>
		/// The cursor is one-based: 1 means the first character and -1 means no input remains. Must
		/// run before the first GetField of a parse.
		/// </summary>
		private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;
			_nextStartField = 1;
		}

		/// <summary>
		/// Returns the next slice of the given length and advances the cursor past it; a
		/// non-positive length takes everything left. In a 386-character record, the first call
		/// reads indices 0–19 and moves the cursor to 21. The last call reads 100 characters from
		/// cursor 287 and leaves the cursor at 387, which then becomes -1.
		/// </summary>
		private string GetField(short fieldLength)
		{
			string retVal = string.Empty;

			try {
				if (_nextStartField > 0) {
					if (fieldLength > 0) {
						retVal = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField += fieldLength;
						// Once the cursor has passed the end, later calls skip the outer test and
						// return "" without touching the string.
						if (_nextStartField > _recordToSplit.Length) {
							_nextStartField = -1;
						}
					} else {
						retVal = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				} 
			} catch {
				// Substring throws when a slice runs past the end or the record is null. With a
				// 300-character record, field 34 asks for 100 characters at index 286 and gets ""
				// instead of the 14 characters present. That field and every later one come back
				// empty.
				_nextStartField = -1;
				return string.Empty;
			}
			return retVal;
		}

		/// <summary>
		/// Short records are right-padded up to smallestLength; longer ones are returned whole and
		/// never truncated. A non-positive smallestLength returns the built text unchanged.
		/// </summary>
		private string GetRecord(short smallestLength)
		{
			string retVal = string.Empty;
			if (_recordToBuild.Length < smallestLength) {
				if (smallestLength > 0) {
					retVal = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				} else {
					retVal = _recordToBuild;
				}
			} else {
				retVal = _recordToBuild;
			}
			return retVal;
		}

		#endregion

		#region Class private declarations.

		/// <summary>
		/// Must equal the sum of all field lengths; GetRecord pads the built record up to this
		/// size.
		/// </summary>
		private short _fixedRecordLength = 386;
		/// <summary>
		/// Bounds every field loop, so it must match the number of cases in each switch table.
		/// </summary>
		private int _fieldCount = 35;
		/// <summary>
		/// Defaults to false, which means padding mode: setters pad each value to its field length.
		/// </summary>
		private bool _autoTrimFields;
		/// <summary>
		/// Holds the string being parsed during a tRecBuffer assignment.
		/// </summary>
		private string _recordToSplit;
		/// <summary>
		/// One-based read position into _recordToSplit; -1 marks that input is exhausted.
		/// </summary>
		private short _nextStartField;
		/// <summary>
		/// Accumulates the record while the tRecBuffer getter runs.
		/// </summary>
		private string _recordToBuild;
		private bool _disposed;
		/// <summary>
		/// Initializers bypass the setters, so these start as "" rather than padded, even in
		/// padding mode.
		/// </summary>
		private string _accidentNum = string.Empty;

		private string _entityNum = string.Empty;

		private string _airBagDeployed = string.Empty;

		private string _bAC = string.Empty;

		private string _chemicalTest = string.Empty;

		private string _ejected = string.Empty;

		private string _extricated = string.Empty;

		private string _injurySeverity = string.Empty;

		private string _injuryType1 = string.Empty;

		private string _injuryType2 = string.Empty;

		private string _injuryType3 = string.Empty;

		private string _injuryType4 = string.Empty;

		private string _injuryType5 = string.Empty;

		private string _licenseClass = string.Empty;

		private string _licenseEndorsement1 = string.Empty;

		private string _licenseEndorsement2 = string.Empty;

		private string _licenseEndorsement3 = string.Empty;

		private string _licenseRestriction1 = string.Empty;

		private string _licenseRestriction2 = string.Empty;

		private string _licenseRestriction3 = string.Empty;

		private string _physicalCondition = string.Empty;

		private string _propertyType = string.Empty;

		private string _protectionSystem = string.Empty;

		private string _seatPosition = string.Empty;

		private string _transportedBy = string.Empty;

		private string _transportedTo = string.Empty;

		private string _violation1 = string.Empty;

		private string _violation2 = string.Empty;

		private string _createdDate = string.Empty;

		private string _createdTime = string.Empty;

		private string _createdID = string.Empty;

		private string _modifiedDate = string.Empty;

		private string _modifiedTime = string.Empty;

		private string _modifiedID = string.Empty;

		private string _filler = string.Empty;

		#endregion

		#region Class public definitions.

		/// <summary>
		/// The setter re-parses the current record so stored values follow the new mode. Turning it
		/// on changes "7  " to "7", and turning it off pads that back to "7  ".
		/// </summary>
		public bool AutoTrimFields
		{
			get { return _autoTrimFields; }
			set { 
				_autoTrimFields = value;
				// Force the record to be recalculated and refreshed.
				this.tRecBuffer = this.tRecBuffer;
			}
		}

		public int tFieldCount
		{
			get { return _fieldCount; }
		}

		public short tFixedRecLen
		{
			get { return _fixedRecordLength; }
		}

		/// <summary>
		/// Serializes and parses the whole record. Round-tripping through this property is how
		/// AutoTrimFields and tClone push values back through the setters.
		/// </summary>
		public string tRecBuffer
		{
			get { 
				PrepAddToRecord();

				// Fields are appended in field-number order, and that order alone defines the
				// layout, so reordering the tables moves data within the record.
				for (short i = 0; i <= tFieldCount-1; i++){
					if (tFieldName(i) != "VarPortion"){
						// Padding here makes trimmed values take their full width, so auto-trim
						// mode yields the same record string as padding mode.
						AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
					}
					else if (tFieldName(i) == "VarPortion"){
						AddToRecord(tGetFieldValue(i), -1);
					}
				}
				// Each value is capped by its setter and padded here, so the joined text already
				// has 386 characters when it reaches GetRecord.
				return GetRecord(this.tFixedRecLen); 
			}
			set {
				// Resets the cursor to the first character; without this, parsing would continue
				// from wherever the previous parse stopped.
				PrepGetField(value);
				for (short i = 0; i <= tFieldCount-1; i++){
					if (tFieldName(i) != "VarPortion"){
						// Each slice passes through its property setter. For EntityNum, the slice
						// "12 " is stored as "12" with auto-trim on and as "12 " with it off.
						tSetFieldValue(i, GetField(tFieldLength(i)));
					}
					else if (tFieldName(i) == "VarPortion"){
						tSetFieldValue(i, GetField(-1));
					}
				}
			}
		}

		/// <summary>
		/// 	MAX LENGTH - 20
		/// </summary>
		public string AccidentNum{
			get { return _accidentNum; }
			set {

				// A value over 20 characters is cut to 20 and stored without trimming, so leading
				// spaces survive even in auto-trim mode. A null value throws at the Length check,
				// in this setter and in every other one.
				if (value.Length > 20){
					_accidentNum = value.Substring(0, 20);
					return;
				}

				// Values of 20 characters or fewer are trimmed or padded to 20 according to
				// AutoTrimFields.
				_accidentNum = GetAutoTrimmedField(value, 20);
			}
		}
		/// <summary>
		/// 	MAX LENGTH - 3
		/// </summary>
		public string EntityNum{
			get { return _entityNum; }
			set {

				if (value.Length > 3){
					_entityNum = value.Substring(0, 3);
					return;
				}

				_entityNum = GetAutoTrimmedField(value, 3);
			}
		}
		/// <summary>
		/// 	MAX LENGTH - 1
		/// </summary>
		public string AirBagDeployed{
			get { return _airBagDeployed; }
			set {

				if (value.Length > 1){
					_airBagDeployed = value.Substring(0, 1);
					return;
				}

				_airBagDeployed = GetAutoTrimmedField(value, 1);
			}
		}
		/// <summary>
		/// 	MAX LENGTH - 2
		/// </summary>
		public string BAC{
			get { return _bAC; }
			set {

				if (value.Length > 2){
					_bAC = value.Substring(0, 2);
					return;
				}

				_bAC = GetAutoTrimmedField(value, 2);
			}
		}
		/// <summary>
		/// 	MAX LENGTH - 1
		/// </summary>
		public string ChemicalTest{
			get { return _chemicalTest; }
			set {

				if (value.Length > 1){
					_chemicalTest = value.Substring(0, 1);
					return;
				}

				_chemicalTest = GetAutoTrimmedField(value, 1);
			}
		}
		/// <summary>
		/// 	MAX LENGTH - 1
		/// </summary>
		public string Ejected{
			get { return _ejected; }
			set {

				if (value.Length > 1){
					_ejected = value.Substring(0, 1);
					return;
				}

				_ejected = GetAutoTrimmedField(value, 1);
			}
		}
		/// <summary>
		/// 	MAX LENGTH - 1
		/// </summary>
		public string Extricated{
			get { return _extricated; }
			set {

				if (value.Length > 1){
					_extricated = value.Substring(0, 1);
					return;
				}

				_extricated = GetAutoTrimmedField(value, 1);
			}
		}
		/// <summary>
		/// 	MAX LENGTH - 1
		/// </summary>
		public string InjurySeverity{
			get { return _injurySeverity; }
			set {

				if (value.Length > 1){
					_injurySeverity = value.Substring(0, 1);
					return;
				}

				_injurySeverity = GetAutoTrimmedField(value, 1);
			}
		}
		/// <summary>
		/// 	MAX LENGTH - 1
		/// </summary>
		public string InjuryType1{
			get { return _injuryType1; }
			set {

				if (value.Length > 1){
					_injuryType1 = value.Substring(0, 1);
					return;
				}

				_injuryType1 = GetAutoTrimmedField(value, 1);
			}
		}
		/// <summary>
		/// 	MAX LENGTH - 1
		/// </summary>
		public string InjuryType2{
			get { return _injuryType2; }
			set {

				if (value.Length > 1){
					_injuryType2 = value.Substring(0, 1);
					return;
				}

				_injuryType2 = GetAutoTrimmedField(value, 1);
			}
		}
		/// <summary>
		/// 	MAX LENGTH - 1
		/// </summary>
		public string InjuryType3{
			get { return _injuryType3; }
			set {

				if (value.Length > 1){
					_injuryType3 = value.Substring(0, 1);
					return;
				}

				_injuryType3 = GetAutoTrimmedField(value, 1);
			}
		}
		/// <summary>
		/// 	MAX LENGTH - 1
		/// </summary>
		public string InjuryType4{
			get { return _injuryType4; }
			set {

				if (value.Length > 1){
					_injuryType4 = value.Substring(0, 1);
					return;
				}

				_injuryType4 = GetAutoTrimmedField(value, 1);
			}
		}
		/// <summary>
		/// 	MAX LENGTH - 1
		/// </summary>
		public string InjuryType5{
			get { return _injuryType5; }
			set {

				if (value.Length > 1){
					_injuryType5 = value.Substring(0, 1);
					return;
				}

				_injuryType5 = GetAutoTrimmedField(value, 1);
			}
		}
		/// <summary>
		/// 	MAX LENGTH - 1
		/// </summary>
		public string LicenseClass{
			get { return _licenseClass; }
			set {

				if (value.Length > 1){
					_licenseClass = value.Substring(0, 1);
					return;
				}

				_licenseClass = GetAutoTrimmedField(value, 1);
			}
		}
		/// <summary>
		/// 	MAX LENGTH - 1
		/// </summary>
		public string LicenseEndorsement1{
			get { return _licenseEndorsement1; }
			set {

				if (value.Length > 1){
					_licenseEndorsement1 = value.Substring(0, 1);
					return;
				}

				_licenseEndorsement1 = GetAutoTrimmedField(value, 1);
			}
		}
		/// <summary>
		/// 	MAX LENGTH - 1
		/// </summary>
		public string LicenseEndorsement2{
			get { return _licenseEndorsement2; }
			set {

				if (value.Length > 1){
					_licenseEndorsement2 = value.Substring(0, 1);
					return;
				}

				_licenseEndorsement2 = GetAutoTrimmedField(value, 1);
			}
		}
		/// <summary>
		/// 	MAX LENGTH - 1
		/// </summary>
		public string LicenseEndorsement3{
			get { return _licenseEndorsement3; }
			set {

				if (value.Length > 1){
					_licenseEndorsement3 = value.Substring(0, 1);
					return;
				}

				_licenseEndorsement3 = GetAutoTrimmedField(value, 1);
			}
		}
		/// <summary>
		/// 	MAX LENGTH - 1
		/// </summary>
		public string LicenseRestriction1{
			get { return _licenseRestriction1; }
			set {

				if (value.Length > 1){
					_licenseRestriction1 = value.Substring(0, 1);
					return;
				}

				_licenseRestriction1 = GetAutoTrimmedField(value, 1);
			}
		}
		/// <summary>
		/// 	MAX LENGTH - 1
		/// </summary>
		public string LicenseRestriction2{
			get { return _licenseRestriction2; }
			set {

				if (value.Length > 1){
					_licenseRestriction2 = value.Substring(0, 1);
					return;
				}

				_licenseRestriction2 = GetAutoTrimmedField(value, 1);
			}
		}
		/// <summary>
		/// 	MAX LENGTH - 1
		/// </summary>
		public string LicenseRestriction3{
			get { return _licenseRestriction3; }
			set {

				if (value.Length > 1){
					_licenseRestriction3 = value.Substring(0, 1);
					return;
				}

				_licenseRestriction3 = GetAutoTrimmedField(value, 1);
			}
		}
		/// <summary>
		/// 	MAX LENGTH - 2
		/// </summary>
		public string PhysicalCondition{
			get { return _physicalCondition; }
			set {

				if (value.Length > 2){
					_physicalCondition = value.Substring(0, 2);
					return;
				}

				_physicalCondition = GetAutoTrimmedField(value, 2);
			}
		}
		/// <summary>
		/// 	MAX LENGTH - 50
		/// </summary>
		public string PropertyType{
			get { return _propertyType; }
			set {

				// This field occupies offsets 44–93 of the record, the first of the 50-character
				// fields.
				if (value.Length > 50){
					_propertyType = value.Substring(0, 50);
					return;
				}

				_propertyType = GetAutoTrimmedField(value, 50);
			}
		}
		/// <summary>
		/// 	MAX LENGTH - 2
		/// </summary>
		public string ProtectionSystem{
			get { return _protectionSystem; }
			set {

				if (value.Length > 2){
					_protectionSystem = value.Substring(0, 2);
					return;
				}

				_protectionSystem = GetAutoTrimmedField(value, 2);
			}
		}
		/// <summary>
		/// 	MAX LENGTH - 2
		/// </summary>
		public string SeatPosition{
			get { return _seatPosition; }
			set {

				if (value.Length > 2){
					_seatPosition = value.Substring(0, 2);
					return;
				}

				_seatPosition = GetAutoTrimmedField(value, 2);
			}
		}
		/// <summary>
		/// 	MAX LENGTH - 50
		/// </summary>
		public string TransportedBy{
			get { return _transportedBy; }
			set {

				if (value.Length > 50){
					_transportedBy = value.Substring(0, 50);
					return;
				}

				_transportedBy = GetAutoTrimmedField(value, 50);
			}
		}
		/// <summary>
		/// 	MAX LENGTH - 50
		/// </summary>
		public string TransportedTo{
			get { return _transportedTo; }
			set {

				if (value.Length > 50){
					_transportedTo = value.Substring(0, 50);
					return;
				}

				_transportedTo = GetAutoTrimmedField(value, 50);
			}
		}
		/// <summary>
		/// 	MAX LENGTH - 25
		/// </summary>
		public string Violation1{
			get { return _violation1; }
			set {

				// Violation1 and Violation2 each take 25 characters, at offsets 198–222 and
				// 223–247.
				if (value.Length > 25){
					_violation1 = value.Substring(0, 25);
					return;
				}

				_violation1 = GetAutoTrimmedField(value, 25);
			}
		}
		/// <summary>
		/// 	MAX LENGTH - 25
		/// </summary>
		public string Violation2{
			get { return _violation2; }
			set {

				if (value.Length > 25){
					_violation2 = value.Substring(0, 25);
					return;
				}

				_violation2 = GetAutoTrimmedField(value, 25);
			}
		}
		/// <summary>
		/// 	MAX LENGTH - 8
		/// </summary>
		public string CreatedDate{
			get { return _createdDate; }
			set {

				// CreatedDate sits at offsets 248–255; the created and modified groups each take
				// 19 characters (8 + 4 + 7).
				if (value.Length > 8){
					_createdDate = value.Substring(0, 8);
					return;
				}

				_createdDate = GetAutoTrimmedField(value, 8);
			}
		}
		/// <summary>
		/// 	MAX LENGTH - 4
		/// </summary>
		public string CreatedTime{
			get { return _createdTime; }
			set {

				if (value.Length > 4){
					_createdTime = value.Substring(0, 4);
					return;
				}

				_createdTime = GetAutoTrimmedField(value, 4);
			}
		}
		/// <summary>
		/// 	MAX LENGTH - 7
		/// </summary>
		public string CreatedID{
			get { return _createdID; }
			set {

				if (value.Length > 7){
					_createdID = value.Substring(0, 7);
					return;
				}

				_createdID = GetAutoTrimmedField(value, 7);
			}
		}
		/// <summary>
		/// 	MAX LENGTH - 8
		/// </summary>
		public string ModifiedDate{
			get { return _modifiedDate; }
			set {

				if (value.Length > 8){
					_modifiedDate = value.Substring(0, 8);
					return;
				}

				_modifiedDate = GetAutoTrimmedField(value, 8);
			}
		}
		/// <summary>
		/// 	MAX LENGTH - 4
		/// </summary>
		public string ModifiedTime{
			get { return _modifiedTime; }
			set {

				if (value.Length > 4){
					_modifiedTime = value.Substring(0, 4);
					return;
				}

				_modifiedTime = GetAutoTrimmedField(value, 4);
			}
		}
		/// <summary>
		/// 	MAX LENGTH - 7
		/// </summary>
		public string ModifiedID{
			get { return _modifiedID; }
			set {

				if (value.Length > 7){
					_modifiedID = value.Substring(0, 7);
					return;
				}

				_modifiedID = GetAutoTrimmedField(value, 7);
			}
		}
		/// <summary>
		/// 	MAX LENGTH - 100
		/// </summary>
		public string Filler{
			get { return _filler; }
			set {

				// As the last field, Filler fills offsets 286–385, so its end marks the full
				// record length of 386.
				if (value.Length > 100){
					_filler = value.Substring(0, 100);
					return;
				}

				_filler = GetAutoTrimmedField(value, 100);
			}
		}
		#endregion
	    
	}
}
