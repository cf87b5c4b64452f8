using System;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.Objects { 

	/// <summary>
	/// Meta-data for the Crash class.
	/// </summary>
	[Serializable]
	public partial class Crash { 
		
		/// <summary>
		/// Record lengths.
		/// </summary>
		public short tFixedRecLen {

			// This fixed length is the minimum that the record getter pads to, and it equals the
			// sum of all the field widths.
			get {
				return _fixedRecordLength;
			}

		}

		/// <summary>
		/// Count of fields.
		/// </summary>
		public int tFieldCount {

			get {
				// This count must equal the number of cases in the field switches, because the
				// record loops run from 0 to this count minus 1.
				return _fieldCount;
			}

		}

		/// <summary>
		/// Gets or sets whether fields are to be automatically trimmed as they are set.
		/// </summary>
		public bool AutoTrimFields {
			get {
				return _autoTrimFields;
			}
			set {
				// The flag must be stored before the round trip below, because re-splitting the
				// record passes every field back through its setter, which reads the new mode.
				// With trimming on, a CaseNum of "AB" followed by 18 spaces becomes "AB". With
				// trimming off it goes back to 20 characters. Leading spaces are lost as well when
				// trimming is turned on.
				_autoTrimFields = value;
				// Need to normalize all the field values.
				tRecBuffer = tRecBuffer;
			}
		}

		/// <summary>
		/// Trims a field based on the AutoTrimField property value.
		/// </summary>
		/// <param name="fieldValue">Value of the field.</param>
		/// <param name="fieldLength">Length of the field.</param>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength) {

			if (_autoTrimFields) {
				// Trim removes spaces at both ends, so a value's leading blanks are lost in
				// trimming mode.
				return fieldValue.Trim();
			} else {
				// Padding only lengthens the value. Callers handle values longer than the field
				// themselves before calling this method.
				return fieldValue.PadRight(fieldLength);
			}

		}

		/// <summary>
		/// Gets or sets the whole record as one fixed-length string.
		/// </summary>
		public string tRecBuffer {

			get {

				PrepAddToRecord();

				for (short i = 0; i <= tFieldCount - 1; i++) {

					if (tFieldName(i) != "VarPortion") {
						// PadRight only lengthens a value and never shortens it. The layout stays
						// exact only because every setter caps its value at the field width.
						// Trimmed values are padded back to their width here, so the built record
						// has the same length whichever trimming mode is in use.
						AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
					} else {
						// The variable portion is taken as it stands.
						AddToRecord(tGetFieldValue(i), -1);
					}

				}

				// Every field has been padded to its width, so the built string is already 583
				// characters and this call normally returns it unchanged.
				return GetRecord(tFixedRecLen);

			}
			set {

				// The record must be staged first, because GetField reads from the stored string
				// and its cursor instead of from the value passed in.
				PrepGetField(value);

				for (short i = 0; i <= tFieldCount - 1; i++) {

					if (tFieldName(i) != "VarPortion") {
						// The record is read strictly in field-number order, using only the
						// lengths. The start positions are never consulted here, so tFieldLength
						// alone decides where each field falls. A null or empty value clears every
						// field. Depending on AutoTrimFields, each field becomes spaces of its
						// width or an empty string.
						tSetFieldValue(i, GetField(tFieldLength(i)));
					} else {
						// The variable portion takes the rest of the record.
						tSetFieldValue(i, GetField(-1));
					}

				}

			}

		}

		/// <summary>
		/// Provides access to the individual fields in the class.
		/// </summary>
		public string tFieldName(short fieldNumber) {
         
			// The numbers here must match those in tFieldByName, tFieldLength,
			// tFieldStartPosition, tGetFieldValue and tSetFieldValue. The record loops step
			// through fields 0 to 50 in this order.
			switch (fieldNumber) {
            
				case 0:
					return "CaseNum";
				case 1:
					return "CrashDate";
				case 2:
					return "CrashTime";
				case 3:
					return "Troop";
				case 4:
					return "Barracks";
				case 5:
					return "ReportedDate";
				case 6:
					return "ReportedTime";
				case 7:
					return "ArrivedDate";
				case 8:
					return "ArrivedTime";
				case 9:
					return "ApprovalDate";
				case 10:
					return "ApprovalTime";
				case 11:
					return "CreatedDate";
				case 12:
					return "CreatedTime";
				case 13:
					return "CreatedID";
				case 14:
					return "ModifiedDate";
				case 15:
					return "ModifiedTime";
				case 16:
					return "ModifiedID";
				case 17:
					return "Filler__Analysis_Fields";
				case 18:
					return "OUIinvolvedYN";
				case 19:
					return "MeasurementsYN";
				case 20:
					return "PhotosTakenYN";
				case 21:
					return "InvestigationYN";
				case 22:
					return "StateReportYN";
				case 23:
					return "Filler__MMUCC_Case_Fields";
				case 24:
					return "StateCrashCaseID";
				case 25:
					return "StateFormVersion";
				case 26:
					return "StateFormRevisionDate";
				case 27:
					return "InformationSourceTypeCode";
				case 28:
					return "ReportingAgencyORIID";
				case 29:
					return "Filler__MMUCC_Code_Fields";
				case 30:
					return "FirstHarmfulEventCode";
				case 31:
					return "FirstHarmfulEventLocCode";
				case 32:
					return "MannerCode";
				case 33:
					return "WeatherConditionCode1";
				case 34:
					return "WeatherConditionCode2";
				case 35:
					return "LightConditionCode1";
				case 36:
					return "LightConditionCode2";
				case 37:
					return "RoadSurfaceConditionCode";
				case 38:
					return "EnvirContribCircCode1";
				case 39:
					return "EnvirContribCircCode2";
				case 40:
					return "EnvirContribCircCode3";
				case 41:
					return "RoadContribCircCode1";
				case 42:
					return "RoadContribCircCode2";
				case 43:
					return "RoadContribCircCode3";
				case 44:
					return "JunctionRelationCode";
				case 45:
					return "SchoolBusRelatedCode";
				case 46:
					return "WorkZoneIndicationCode";
				case 47:
					return "WorkZoneCrashLocCode";
				case 48:
					return "WorkZoneTypeCode";
				case 49:
					return "WorkZoneWorkersPresCode";
				case 50:
					return "Filler";
				default:
					// Any number outside 0 to 50 gives an empty name.
					return string.Empty;
			}
		}

		/// <summary>
		/// 0-based number of a field based on its name.
		/// </summary>
		public short tFieldByName(string fieldName) {
         
			switch (fieldName) {
            
				case "CaseNum":
					return 0;
				case "CrashDate":
					return 1;
				case "CrashTime":
					return 2;
				case "Troop":
					return 3;
				case "Barracks":
					return 4;
				case "ReportedDate":
					return 5;
				case "ReportedTime":
					return 6;
				case "ArrivedDate":
					return 7;
				case "ArrivedTime":
					return 8;
				case "ApprovalDate":
					return 9;
				case "ApprovalTime":
					return 10;
				case "CreatedDate":
					return 11;
				case "CreatedTime":
					return 12;
				case "CreatedID":
					return 13;
				case "ModifiedDate":
					return 14;
				case "ModifiedTime":
					return 15;
				case "ModifiedID":
					return 16;
				case "Filler__Analysis_Fields":
					return 17;
				case "OUIinvolvedYN":
					return 18;
				case "MeasurementsYN":
					return 19;
				case "PhotosTakenYN":
					return 20;
				case "InvestigationYN":
					return 21;
				case "StateReportYN":
					return 22;
				case "Filler__MMUCC_Case_Fields":
					return 23;
				case "StateCrashCaseID":
					return 24;
				case "StateFormVersion":
					return 25;
				case "StateFormRevisionDate":
					return 26;
				case "InformationSourceTypeCode":
					return 27;
				case "ReportingAgencyORIID":
					return 28;
				case "Filler__MMUCC_Code_Fields":
					return 29;
				case "FirstHarmfulEventCode":
					return 30;
				case "FirstHarmfulEventLocCode":
					return 31;
				case "MannerCode":
					return 32;
				case "WeatherConditionCode1":
					return 33;
				case "WeatherConditionCode2":
					return 34;
				case "LightConditionCode1":
					return 35;
				case "LightConditionCode2":
					return 36;
				case "RoadSurfaceConditionCode":
					return 37;
				case "EnvirContribCircCode1":
					return 38;
				case "EnvirContribCircCode2":
					return 39;
				case "EnvirContribCircCode3":
					return 40;
				case "RoadContribCircCode1":
					return 41;
				case "RoadContribCircCode2":
					return 42;
				case "RoadContribCircCode3":
					return 43;
				case "JunctionRelationCode":
					return 44;
				case "SchoolBusRelatedCode":
					return 45;
				case "WorkZoneIndicationCode":
					return 46;
				case "WorkZoneCrashLocCode":
					return 47;
				case "WorkZoneTypeCode":
					return 48;
				case "WorkZoneWorkersPresCode":
					return 49;
				case "Filler":
					return 50;
				default:
					// The match is case-sensitive, so a name in the wrong case gives -1. A null
					// name also falls through to here. Passing -1 on to tGetFieldValue returns an
					// empty string, and passing it to tSetFieldValue changes nothing.
					return -1;
			}
		}

		/// <summary>
		/// 0-based position in the record of the start of a field based on its number.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber) {
         
			switch (fieldNumber) {
            
				// Each start is the previous start plus the previous length. CrashDate starts at
				// 20 because CaseNum fills 0 to 19, and Troop starts at 32 because 28 plus
				// CrashTime's 4 gives 32. The last field, Filler, starts at 395, and 395 plus its
				// 188 characters gives the record length of 583.
				case 0:
					return 0;
				case 1:
					return 20;
				case 2:
					return 28;
				case 3:
					return 32;
				case 4:
					return 35;
				case 5:
					return 38;
				case 6:
					return 46;
				case 7:
					return 50;
				case 8:
					return 58;
				case 9:
					return 62;
				case 10:
					return 70;
				case 11:
					return 74;
				case 12:
					return 82;
				case 13:
					return 86;
				case 14:
					return 93;
				case 15:
					return 101;
				case 16:
					return 105;
				case 17:
					return 112;
				case 18:
					return 152;
				case 19:
					return 153;
				case 20:
					return 154;
				case 21:
					return 155;
				case 22:
					return 156;
				case 23:
					return 157;
				case 24:
					return 163;
				case 25:
					return 195;
				case 26:
					return 215;
				case 27:
					return 223;
				case 28:
					return 226;
				case 29:
					return 235;
				case 30:
					return 275;
				case 31:
					return 281;
				case 32:
					return 287;
				case 33:
					return 293;
				case 34:
					return 299;
				case 35:
					return 305;
				case 36:
					return 311;
				case 37:
					return 317;
				case 38:
					return 323;
				case 39:
					return 329;
				case 40:
					return 335;
				case 41:
					return 341;
				case 42:
					return 347;
				case 43:
					return 353;
				case 44:
					return 359;
				case 45:
					return 365;
				case 46:
					return 371;
				case 47:
					return 377;
				case 48:
					return 383;
				case 49:
					return 389;
				case 50:
					return 395;
				default:
					// An unknown number reports position 0, which is also CaseNum's true start, so
					// the result cannot tell a bad number from field 0.
					return 0;
			}
		}

		/// <summary>
		/// Length of a field.
		/// </summary>
		public short tFieldLength(short fieldNumber) {
         
			switch (fieldNumber) {
            
				// The 51 widths must add up to 583, the fixed record length, and must follow the
				// same numbering as tFieldName, tGetFieldValue and tSetFieldValue.
				case 0:
					return 20;
            
				case 1:
					return 8;
            
				case 2:
					return 4;
            
				case 3:
					return 3;
            
				case 4:
					return 3;
            
				case 5:
					return 8;
            
				case 6:
					return 4;
            
				case 7:
					return 8;
            
				case 8:
					return 4;
            
				case 9:
					return 8;
            
				case 10:
					return 4;
            
				case 11:
					return 8;
            
				case 12:
					return 4;
            
				case 13:
					return 7;
            
				case 14:
					return 8;
            
				case 15:
					return 4;
            
				case 16:
					return 7;
            
				case 17:
					return 40;
            
				case 18:
					return 1;
            
				case 19:
					return 1;
            
				case 20:
					return 1;
            
				case 21:
					return 1;
            
				case 22:
					return 1;
            
				case 23:
					return 6;
            
				case 24:
					return 32;
            
				case 25:
					return 20;
            
				case 26:
					return 8;
            
				case 27:
					return 3;
            
				case 28:
					return 9;
            
				case 29:
					return 40;
            
				case 30:
					return 6;
            
				case 31:
					return 6;
            
				case 32:
					return 6;
            
				case 33:
					return 6;
            
				case 34:
					return 6;
            
				case 35:
					return 6;
            
				case 36:
					return 6;
            
				case 37:
					return 6;
            
				case 38:
					return 6;
            
				case 39:
					return 6;
            
				case 40:
					return 6;
            
				case 41:
					return 6;
            
				case 42:
					return 6;
            
				case 43:
					return 6;
            
				case 44:
					return 6;
            
				case 45:
					return 6;
            
				case 46:
					return 6;
            
				case 47:
					return 6;
            
				case 48:
					return 6;
            
				case 49:
					return 6;
            
				case 50:
					return 188;
            
				default:
					// An unknown number gives a width of 0.
					return 0;
			}
		}

		/// <summary>
		/// Gets the field's value using the field's number.
		/// </summary>
		/// <param name="fieldNumber">0-based number of the field.</param>
		public string tGetFieldValue(short fieldNumber) {

			// The value comes back as stored, so in trimming mode it can be shorter than the field
			// width. An unknown number gives an empty string.
			switch(fieldNumber) {

				case 0:
					return CaseNum;
				case 1:
					return CrashDate;
				case 2:
					return CrashTime;
				case 3:
					return Troop;
				case 4:
					return Barracks;
				case 5:
					return ReportedDate;
				case 6:
					return ReportedTime;
				case 7:
					return ArrivedDate;
				case 8:
					return ArrivedTime;
				case 9:
					return ApprovalDate;
				case 10:
					return ApprovalTime;
				case 11:
					return CreatedDate;
				case 12:
					return CreatedTime;
				case 13:
					return CreatedID;
				case 14:
					return ModifiedDate;
				case 15:
					return ModifiedTime;
				case 16:
					return ModifiedID;
				case 17:
					return Filler__Analysis_Fields;
				case 18:
					return OUIinvolvedYN;
				case 19:
					return MeasurementsYN;
				case 20:
					return PhotosTakenYN;
				case 21:
					return InvestigationYN;
				case 22:
					return StateReportYN;
				case 23:
					return Filler__MMUCC_Case_Fields;
				case 24:
					return StateCrashCaseID;
				case 25:
					return StateFormVersion;
				case 26:
					return StateFormRevisionDate;
				case 27:
					return InformationSourceTypeCode;
				case 28:
					return ReportingAgencyORIID;
				case 29:
					return Filler__MMUCC_Code_Fields;
				case 30:
					return FirstHarmfulEventCode;
				case 31:
					return FirstHarmfulEventLocCode;
				case 32:
					return MannerCode;
				case 33:
					return WeatherConditionCode1;
				case 34:
					return WeatherConditionCode2;
				case 35:
					return LightConditionCode1;
				case 36:
					return LightConditionCode2;
				case 37:
					return RoadSurfaceConditionCode;
				case 38:
					return EnvirContribCircCode1;
				case 39:
					return EnvirContribCircCode2;
				case 40:
					return EnvirContribCircCode3;
				case 41:
					return RoadContribCircCode1;
				case 42:
					return RoadContribCircCode2;
				case 43:
					return RoadContribCircCode3;
				case 44:
					return JunctionRelationCode;
				case 45:
					return SchoolBusRelatedCode;
				case 46:
					return WorkZoneIndicationCode;
				case 47:
					return WorkZoneCrashLocCode;
				case 48:
					return WorkZoneTypeCode;
				case 49:
					return WorkZoneWorkersPresCode;
				case 50:
					return Filler;
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// Sets the value of a field using the field's number.
		/// </summary>
		/// <param name="fieldNumber">0-based number of the field.</param>
		/// <param name="fieldValue">Value to which the field's value is to be set.</param>
		public void tSetFieldValue(short fieldNumber, string @fieldValue) {

			// A number outside 0 to 50 matches no case and is ignored. A null value throws inside
			// the property setter.
			switch(fieldNumber) {

				case 0:
					CaseNum = fieldValue;
					break;
				case 1:
					CrashDate = fieldValue;
					break;
				case 2:
					CrashTime = fieldValue;
					break;
				case 3:
					Troop = fieldValue;
					break;
				case 4:
					Barracks = fieldValue;
					break;
				case 5:
					ReportedDate = fieldValue;
					break;
				case 6:
					ReportedTime = fieldValue;
					break;
				case 7:
					ArrivedDate = fieldValue;
					break;
				case 8:
					ArrivedTime = fieldValue;
					break;
				case 9:
					ApprovalDate = fieldValue;
					break;
				case 10:
					ApprovalTime = fieldValue;
					break;
				case 11:
					CreatedDate = fieldValue;
					break;
				case 12:
					CreatedTime = fieldValue;
					break;
				case 13:
					CreatedID = fieldValue;
					break;
				case 14:
					ModifiedDate = fieldValue;
					break;
				case 15:
					ModifiedTime = fieldValue;
					break;
				case 16:
					ModifiedID = fieldValue;
					break;
				case 17:
					Filler__Analysis_Fields = fieldValue;
					break;
				case 18:
					OUIinvolvedYN = fieldValue;
					break;
				case 19:
					MeasurementsYN = fieldValue;
					break;
				case 20:
					PhotosTakenYN = fieldValue;
					break;
				case 21:
					InvestigationYN = fieldValue;
					break;
				case 22:
					StateReportYN = fieldValue;
					break;
				case 23:
					Filler__MMUCC_Case_Fields = fieldValue;
					break;
				case 24:
					StateCrashCaseID = fieldValue;
					break;
				case 25:
					StateFormVersion = fieldValue;
					break;
				case 26:
					StateFormRevisionDate = fieldValue;
					break;
				case 27:
					InformationSourceTypeCode = fieldValue;
					break;
				case 28:
					ReportingAgencyORIID = fieldValue;
					break;
				case 29:
					Filler__MMUCC_Code_Fields = fieldValue;
					break;
				case 30:
					FirstHarmfulEventCode = fieldValue;
					break;
				case 31:
					FirstHarmfulEventLocCode = fieldValue;
					break;
				case 32:
					MannerCode = fieldValue;
					break;
				case 33:
					WeatherConditionCode1 = fieldValue;
					break;
				case 34:
					WeatherConditionCode2 = fieldValue;
					break;
				case 35:
					LightConditionCode1 = fieldValue;
					break;
				case 36:
					LightConditionCode2 = fieldValue;
					break;
				case 37:
					RoadSurfaceConditionCode = fieldValue;
					break;
				case 38:
					EnvirContribCircCode1 = fieldValue;
					break;
				case 39:
					EnvirContribCircCode2 = fieldValue;
					break;
				case 40:
					EnvirContribCircCode3 = fieldValue;
					break;
				case 41:
					RoadContribCircCode1 = fieldValue;
					break;
				case 42:
					RoadContribCircCode2 = fieldValue;
					break;
				case 43:
					RoadContribCircCode3 = fieldValue;
					break;
				case 44:
					JunctionRelationCode = fieldValue;
					break;
				case 45:
					SchoolBusRelatedCode = fieldValue;
					break;
				case 46:
					WorkZoneIndicationCode = fieldValue;
					break;
				case 47:
					WorkZoneCrashLocCode = fieldValue;
					break;
				case 48:
					WorkZoneTypeCode = fieldValue;
					break;
				case 49:
					WorkZoneWorkersPresCode = fieldValue;
					break;
				case 50:
					Filler = fieldValue;
					break;
			}
		}

		/// <summary>
		/// Clears all fields.
		/// </summary>
		public void tClearRec() {
         
			for (short i = 0; i <= tFieldCount - 1; i++) {
				// Clearing goes through each setter. The fields become spaces of their width when
				// AutoTrimFields is off, or empty strings when it is on.
				tSetFieldValue(i, string.Empty);
			}

		}

		/// <summary>
		/// For placing the record in other data objects.
		/// </summary>
		/// <param name="sourceRecObj">A data object that has a tRecBuffer property.</param>
		public void tClone(object sourceRecObj) {
         
			try {
            
				if (sourceRecObj != null) {
               
					// Only the short type name is compared, so the namespace plays no part in this
					// check.
					if (sourceRecObj.GetType().Name == this.GetType().Name) {

						// The property is looked up on this type and invoked on the source object.
						// A source whose type has the same short name but lives in another
						// namespace makes GetValue throw, and that lands in the catch below. The
						// copy passes through the record string, so the source's values are
						// re-split under this object's AutoTrimFields setting.
						tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);

					} else {
						tRecBuffer = string.Empty;
					}

				} else {
					tRecBuffer = string.Empty;
				}

			} catch {
				// Any failure during the copy clears this record instead of leaving its earlier
				// values in place. The same happens for a null source or a source of another type.
				tRecBuffer = string.Empty;
			}
		}
      
	}
   
	/// <summary>
	/// Properties and methods for the Crash class.
	/// </summary>
	public partial class Crash : IDisposable, IZalveroCommonObject {
		/// <summary>
		/// Standard Dispose pattern.
		/// </summary>
		private bool _disposed = false;

		#region Data Object Fields - Start

		/// <summary>
		/// Trimming is off by default, so values set through the properties are padded to their
		/// field width. Fields that have never been set keep their empty initial value until the
		/// record is rebuilt or cleared.
		/// </summary>
		private bool _autoTrimFields = false;

		/// <summary>
		/// Record lengths
		/// </summary>
		private short _fixedRecordLength = 583;

		/// <summary>
		/// Count of fields.
		/// </summary>
		private int _fieldCount = 51;

		public string CaseNum {
			get {
				return _caseNum;
			}
			set {
				// attempt to "fix" value if invalid
				if ((value).Length > 20) {
					// Values longer than the field are cut to their first 20 characters and are
					// never trimmed, even with AutoTrimFields on. Values of 20 characters or fewer
					// are trimmed or padded. A null value throws at the Length check above, so
					// callers must pass at least an empty string.
					_caseNum = (value).Substring(0, 20);
				} else {
					_caseNum = GetAutoTrimmedField(value, 20);
				}
			}
		}

		public string CrashDate {
			get {
				return _crashDate;
			}
			set {
				// attempt to "fix" value if invalid
				if ((value).Length > 8) {
					_crashDate = (value).Substring(0, 8);
				} else {
					_crashDate = GetAutoTrimmedField(value, 8);
				}
			}
		}

		public string CrashTime {
			get {
				return _crashTime;
			}
			set {
				// attempt to "fix" value if invalid
				if ((value).Length > 4) {
					_crashTime = (value).Substring(0, 4);
				} else {
					_crashTime = GetAutoTrimmedField(value, 4);
				}
			}
		}

		public string Troop {
			get {
				return _troop;
			}
			set {
				// attempt to "fix" value if invalid
				if ((value).Length > 3) {
					_troop = (value).Substring(0, 3);
				} else {
					_troop = GetAutoTrimmedField(value, 3);
				}
			}
		}

		public string Barracks {
			get {
				return _barracks;
			}
			set {
				// attempt to "fix" value if invalid
				if ((value).Length > 3) {
					_barracks = (value).Substring(0, 3);
				} else {
					_barracks = GetAutoTrimmedField(value, 3);
				}
			}
		}

		public string ReportedDate {
			get {
				return _reportedDate;
			}
			set {
				// attempt to "fix" value if invalid
				if ((value).Length > 8) {
					_reportedDate = (value).Substring(0, 8);
				} else {
					_reportedDate = GetAutoTrimmedField(value, 8);
				}
			}
		}

		public string ReportedTime {
			get {
				return _reportedTime;
			}
			set {
				// attempt to "fix" value if invalid
				if ((value).Length > 4) {
					_reportedTime = (value).Substring(0, 4);
				} else {
					_reportedTime = GetAutoTrimmedField(value, 4);
				}
			}
		}

		public string ArrivedDate {
			get {
				return _arrivedDate;
			}
			set {
				// attempt to "fix" value if invalid
				if ((value).Length > 8) {
					_arrivedDate = (value).Substring(0, 8);
				} else {
					_arrivedDate = GetAutoTrimmedField(value, 8);
				}
			}
		}

		public string ArrivedTime {
			get {
				return _arrivedTime;
			}
			set {
				// attempt to "fix" value if invalid
				if ((value).Length > 4) {
					_arrivedTime = (value).Substring(0, 4);
				} else {
					_arrivedTime = GetAutoTrimmedField(value, 4);
				}
			}
		}

		public string ApprovalDate {
			get {
				return _approvalDate;
			}
			set {
				// attempt to "fix" value if invalid
				if ((value).Length > 8) {
					_approvalDate = (value).Substring(0, 8);
				} else {
					_approvalDate = GetAutoTrimmedField(value, 8);
				}
			}
		}

		public string ApprovalTime {
			get {
				return _approvalTime;
			}
			set {
				// attempt to "fix" value if invalid
				if ((value).Length > 4) {
					_approvalTime = (value).Substring(0, 4);
				} else {
					_approvalTime = GetAutoTrimmedField(value, 4);
				}
			}
		}

		public string CreatedDate {
			get {
				return _createdDate;
			}
			set {
				// attempt to "fix" value if invalid
				if ((value).Length > 8) {
					_createdDate = (value).Substring(0, 8);
				} else {
					_createdDate = GetAutoTrimmedField(value, 8);
				}
			}
		}

		public string CreatedTime {
			get {
				return _createdTime;
			}
			set {
				// attempt to "fix" value if invalid
				if ((value).Length > 4) {
					_createdTime = (value).Substring(0, 4);
				} else {
					_createdTime = GetAutoTrimmedField(value, 4);
				}
			}
		}

		public string CreatedID {
			get {
				return _createdID;
			}
			set {
				// attempt to "fix" value if invalid
				if ((value).Length > 7) {
					_createdID = (value).Substring(0, 7);
				} else {
					_createdID = GetAutoTrimmedField(value, 7);
				}
			}
		}

		public string ModifiedDate {
			get {
				return _modifiedDate;
			}
			set {
				// attempt to "fix" value if invalid
				if ((value).Length > 8) {
					_modifiedDate = (value).Substring(0, 8);
				} else {
					_modifiedDate = GetAutoTrimmedField(value, 8);
				}
			}
		}

		public string ModifiedTime {
			get {
				return _modifiedTime;
			}
			set {
				// attempt to "fix" value if invalid
				if ((value).Length > 4) {
					_modifiedTime = (value).Substring(0, 4);
				} else {
					_modifiedTime = GetAutoTrimmedField(value, 4);
				}
			}
		}

		public string ModifiedID {
			get {
				return _modifiedID;
			}
			set {
				// attempt to "fix" value if invalid
				if ((value).Length > 7) {
					_modifiedID = (value).Substring(0, 7);
				} else {
					_modifiedID = GetAutoTrimmedField(value, 7);
				}
			}
		}

		public string Filler__Analysis_Fields {
			get {
				return _filler__Analysis_Fields;
			}
			set {
				// attempt to "fix" value if invalid
				if ((value).Length > 40) {
					_filler__Analysis_Fields = (value).Substring(0, 40);
				} else {
					_filler__Analysis_Fields = GetAutoTrimmedField(value, 40);
				}
			}
		}

		public string OUIinvolvedYN {
			get {
				return _oUIinvolvedYN;
			}
			set {
				// attempt to "fix" value if invalid
				if ((value).Length > 1) {
					_oUIinvolvedYN = (value).Substring(0, 1);
				} else {
					_oUIinvolvedYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string MeasurementsYN {
			get {
				return _measurementsYN;
			}
			set {
				// attempt to "fix" value if invalid
				if ((value).Length > 1) {
					_measurementsYN = (value).Substring(0, 1);
				} else {
					_measurementsYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string PhotosTakenYN {
			get {
				return _photosTakenYN;
			}
			set {
				// attempt to "fix" value if invalid
				if ((value).Length > 1) {
					_photosTakenYN = (value).Substring(0, 1);
				} else {
					_photosTakenYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string InvestigationYN {
			get {
				return _investigationYN;
			}
			set {
				// attempt to "fix" value if invalid
				if ((value).Length > 1) {
					_investigationYN = (value).Substring(0, 1);
				} else {
					_investigationYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string StateReportYN {
			get {
				return _stateReportYN;
			}
			set {
				// attempt to "fix" value if invalid
				if ((value).Length > 1) {
					_stateReportYN = (value).Substring(0, 1);
				} else {
					_stateReportYN = GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string Filler__MMUCC_Case_Fields {
			get {
				return _filler__MMUCC_Case_Fields;
			}
			set {
				// attempt to "fix" value if invalid
				if ((value).Length > 6) {
					_filler__MMUCC_Case_Fields = (value).Substring(0, 6);
				} else {
					_filler__MMUCC_Case_Fields = GetAutoTrimmedField(value, 6);
				}
			}
		}

		public string StateCrashCaseID {
			get {
				return _stateCrashCaseID;
			}
			set {
				// attempt to "fix" value if invalid
				if ((value).Length > 32) {
					_stateCrashCaseID = (value).Substring(0, 32);
				} else {
					_stateCrashCaseID = GetAutoTrimmedField(value, 32);
				}
			}
		}

		public string StateFormVersion {
			get {
				return _stateFormVersion;
			}
			set {
				// attempt to "fix" value if invalid
				if ((value).Length > 20) {
					_stateFormVersion = (value).Substring(0, 20);
				} else {
					_stateFormVersion = GetAutoTrimmedField(value, 20);
				}
			}
		}

		public string StateFormRevisionDate {
			get {
				return _stateFormRevisionDate;
			}
			set {
				// attempt to "fix" value if invalid
				if ((value).Length > 8) {
					_stateFormRevisionDate = (value).Substring(0, 8);
				} else {
					_stateFormRevisionDate = GetAutoTrimmedField(value, 8);
				}
			}
		}

		public string InformationSourceTypeCode {
			get {
				return _informationSourceTypeCode;
			}
			set {
				// attempt to "fix" value if invalid
				if ((value).Length > 3) {
					_informationSourceTypeCode = (value).Substring(0, 3);
				} else {
					_informationSourceTypeCode = GetAutoTrimmedField(value, 3);
				}
			}
		}

		public string ReportingAgencyORIID {
			get {
				return _reportingAgencyORIID;
			}
			set {
				// attempt to "fix" value if invalid
				if ((value).Length > 9) {
					_reportingAgencyORIID = (value).Substring(0, 9);
				} else {
					_reportingAgencyORIID = GetAutoTrimmedField(value, 9);
				}
			}
		}

		public string Filler__MMUCC_Code_Fields {
			get {
				return _filler__MMUCC_Code_Fields;
			}
			set {
				// attempt to "fix" value if invalid
				if ((value).Length > 40) {
					_filler__MMUCC_Code_Fields = (value).Substring(0, 40);
				} else {
					_filler__MMUCC_Code_Fields = GetAutoTrimmedField(value, 40);
				}
			}
		}

		public string FirstHarmfulEventCode {
			get {
				return _firstHarmfulEventCode;
			}
			set {
				// attempt to "fix" value if invalid
				if ((value).Length > 6) {
					_firstHarmfulEventCode = (value).Substring(0, 6);
				} else {
					_firstHarmfulEventCode = GetAutoTrimmedField(value, 6);
				}
			}
		}

		public string FirstHarmfulEventLocCode {
			get {
				return _firstHarmfulEventLocCode;
			}
			set {
				// attempt to "fix" value if invalid
				if ((value).Length > 6) {
					_firstHarmfulEventLocCode = (value).Substring(0, 6);
				} else {
					_firstHarmfulEventLocCode = GetAutoTrimmedField(value, 6);
				}
			}
		}

		public string MannerCode {
			get {
				return _mannerCode;
			}
			set {
				// attempt to "fix" value if invalid
				if ((value).Length > 6) {
					_mannerCode = (value).Substring(0, 6);
				} else {
					_mannerCode = GetAutoTrimmedField(value, 6);
				}
			}
		}

		public string WeatherConditionCode1 {
			get {
				return _weatherConditionCode1;
			}
			set {
				// attempt to "fix" value if invalid
				if ((value).Length > 6) {
					_weatherConditionCode1 = (value).Substring(0, 6);
				} else {
					_weatherConditionCode1 = GetAutoTrimmedField(value, 6);
				}
			}
		}

		public string WeatherConditionCode2 {
			get {
				return _weatherConditionCode2;
			}
			set {
				// attempt to "fix" value if invalid
				if ((value).Length > 6) {
					_weatherConditionCode2 = (value).Substring(0, 6);
				} else {
					_weatherConditionCode2 = GetAutoTrimmedField(value, 6);
				}
			}
		}

		public string LightConditionCode1 {
			get {
				return _lightConditionCode1;
			}
			set {
				// attempt to "fix" value if invalid
				if ((value).Length > 6) {
					_lightConditionCode1 = (value).Substring(0, 6);
				} else {
					_lightConditionCode1 = GetAutoTrimmedField(value, 6);
				}
			}
		}

		public string LightConditionCode2 {
			get {
				return _lightConditionCode2;
			}
			set {
				// attempt to "fix" value if invalid
				if ((value).Length > 6) {
					_lightConditionCode2 = (value).Substring(0, 6);
				} else {
					_lightConditionCode2 = GetAutoTrimmedField(value, 6);
				}
			}
		}

		public string RoadSurfaceConditionCode {
			get {
				return _roadSurfaceConditionCode;
			}
			set {
				// attempt to "fix" value if invalid
				if ((value).Length > 6) {
					_roadSurfaceConditionCode = (value).Substring(0, 6);
				} else {
					_roadSurfaceConditionCode = GetAutoTrimmedField(value, 6);
				}
			}
		}

		public string EnvirContribCircCode1 {
			get {
				return _envirContribCircCode1;
			}
			set {
				// attempt to "fix" value if invalid
				if ((value).Length > 6) {
					_envirContribCircCode1 = (value).Substring(0, 6);
				} else {
					_envirContribCircCode1 = GetAutoTrimmedField(value, 6);
				}
			}
		}

		public string EnvirContribCircCode2 {
			get {
				return _envirContribCircCode2;
			}
			set {
				// attempt to "fix" value if invalid
				if ((value).Length > 6) {
					_envirContribCircCode2 = (value).Substring(0, 6);
				} else {
					_envirContribCircCode2 = GetAutoTrimmedField(value, 6);
				}
			}
		}

		public string EnvirContribCircCode3 {
			get {
				return _envirContribCircCode3;
			}
			set {
				// attempt to "fix" value if invalid
				if ((value).Length > 6) {
					_envirContribCircCode3 = (value).Substring(0, 6);
				} else {
					_envirContribCircCode3 = GetAutoTrimmedField(value, 6);
				}
			}
		}

		public string RoadContribCircCode1 {
			get {
				return _roadContribCircCode1;
			}
			set {
				// attempt to "fix" value if invalid
				if ((value).Length > 6) {
					_roadContribCircCode1 = (value).Substring(0, 6);
				} else {
					_roadContribCircCode1 = GetAutoTrimmedField(value, 6);
				}
			}
		}

		public string RoadContribCircCode2 {
			get {
				return _roadContribCircCode2;
			}
			set {
				// attempt to "fix" value if invalid
				if ((value).Length > 6) {
					_roadContribCircCode2 = (value).Substring(0, 6);
				} else {
					_roadContribCircCode2 = GetAutoTrimmedField(value, 6);
				}
			}
		}

		public string RoadContribCircCode3 {
			get {
				return _roadContribCircCode3;
			}
			set {
				// attempt to "fix" value if invalid
				if ((value).Length > 6) {
					_roadContribCircCode3 = (value).Substring(0, 6);
				} else {
					_roadContribCircCode3 = GetAutoTrimmedField(value, 6);
				}
			}
		}

		public string JunctionRelationCode {
			get {
				return _junctionRelationCode;
			}
			set {
				// attempt to "fix" value if invalid
				if ((value).Length > 6) {
					_junctionRelationCode = (value).Substring(0, 6);
				} else {
					_junctionRelationCode = GetAutoTrimmedField(value, 6);
				}
			}
		}

		public string SchoolBusRelatedCode {
			get {
				return _schoolBusRelatedCode;
			}
			set {
				// attempt to "fix" value if invalid
				if ((value).Length > 6) {
					_schoolBusRelatedCode = (value).Substring(0, 6);
				} else {
					_schoolBusRelatedCode = GetAutoTrimmedField(value, 6);
				}
			}
		}

		public string WorkZoneIndicationCode {
			get {
				return _workZoneIndicationCode;
			}
			set {
				// attempt to "fix" value if invalid
				if ((value).Length > 6) {
					_workZoneIndicationCode = (value).Substring(0, 6);
				} else {
					_workZoneIndicationCode = GetAutoTrimmedField(value, 6);
				}
			}
		}

		public string WorkZoneCrashLocCode {
			get {
				return _workZoneCrashLocCode;
			}
			set {
				// attempt to "fix" value if invalid
				if ((value).Length > 6) {
					_workZoneCrashLocCode = (value).Substring(0, 6);
				} else {
					_workZoneCrashLocCode = GetAutoTrimmedField(value, 6);
				}
			}
		}

		public string WorkZoneTypeCode {
			get {
				return _workZoneTypeCode;
			}
			set {
				// attempt to "fix" value if invalid
				if ((value).Length > 6) {
					_workZoneTypeCode = (value).Substring(0, 6);
				} else {
					_workZoneTypeCode = GetAutoTrimmedField(value, 6);
				}
			}
		}

		public string WorkZoneWorkersPresCode {
			get {
				return _workZoneWorkersPresCode;
			}
			set {
				// attempt to "fix" value if invalid
				if ((value).Length > 6) {
					_workZoneWorkersPresCode = (value).Substring(0, 6);
				} else {
					_workZoneWorkersPresCode = GetAutoTrimmedField(value, 6);
				}
			}
		}

		public string Filler {
			get {
				return _filler;
			}
			set {
				// attempt to "fix" value if invalid
				if ((value).Length > 188) {
					// Filler is the last field and its 188 characters end the record at 583.
					// Changing this width also requires changing tFieldLength, tFieldStartPosition
					// and the fixed record length together.
					_filler = (value).Substring(0, 188);
				} else {
					_filler = GetAutoTrimmedField(value, 188);
				}
			}
		}
      
		#endregion

		#region Data Object Fields - End

		/// <summary>
		/// Default value was not specified for CaseNum, so using Empty, 0, false or System.DateTime.MinValue.
		/// </summary>
		private string _caseNum = string.Empty;
      
		/// <summary>
		/// Default value was not specified for CrashDate, so using Empty, 0, false or System.DateTime.MinValue.
		/// </summary>
		private string _crashDate = string.Empty;
      
		/// <summary>
		/// Default value was not specified for CrashTime, so using Empty, 0, false or System.DateTime.MinValue.
		/// </summary>
		private string _crashTime = string.Empty;
      
		/// <summary>
		/// Default value was not specified for Troop, so using Empty, 0, false or System.DateTime.MinValue.
		/// </summary>
		private string _troop = string.Empty;
      
		/// <summary>
		/// Default value was not specified for Barracks, so using Empty, 0, false or System.DateTime.MinValue.
		/// </summary>
		private string _barracks = string.Empty;
      
		/// <summary>
		/// Default value was not specified for ReportedDate, so using Empty, 0, false or System.DateTime.MinValue.
		/// </summary>
		private string _reportedDate = string.Empty;
      
		/// <summary>
		/// Default value was not specified for ReportedTime, so using Empty, 0, false or System.DateTime.MinValue.
		/// </summary>
		private string _reportedTime = string.Empty;
      
		/// <summary>
		/// Default value was not specified for ArrivedDate, so using Empty, 0, false or System.DateTime.MinValue.
		/// </summary>
		private string _arrivedDate = string.Empty;
      
		/// <summary>
		/// Default value was not specified for ArrivedTime, so using Empty, 0, false or System.DateTime.MinValue.
		/// </summary>
		private string _arrivedTime = string.Empty;
      
		/// <summary>
		/// Default value was not specified for ApprovalDate, so using Empty, 0, false or System.DateTime.MinValue.
		/// </summary>
		private string _approvalDate = string.Empty;
      
		/// <summary>
		/// Default value was not specified for ApprovalTime, so using Empty, 0, false or System.DateTime.MinValue.
		/// </summary>
		private string _approvalTime = string.Empty;
      
		/// <summary>
		/// Default value was not specified for CreatedDate, so using Empty, 0, false or System.DateTime.MinValue.
		/// </summary>
		private string _createdDate = string.Empty;
      
		/// <summary>
		/// Default value was not specified for CreatedTime, so using Empty, 0, false or System.DateTime.MinValue.
		/// </summary>
		private string _createdTime = string.Empty;
      
		/// <summary>
		/// Default value was not specified for CreatedID, so using Empty, 0, false or System.DateTime.MinValue.
		/// </summary>
		private string _createdID = string.Empty;
      
		/// <summary>
		/// Default value was not specified for ModifiedDate, so using Empty, 0, false or System.DateTime.MinValue.
		/// </summary>
		private string _modifiedDate = string.Empty;
      
		/// <summary>
		/// Default value was not specified for ModifiedTime, so using Empty, 0, false or System.DateTime.MinValue.
		/// </summary>
		private string _modifiedTime = string.Empty;
      
		/// <summary>
		/// Default value was not specified for ModifiedID, so using Empty, 0, false or System.DateTime.MinValue.
		/// </summary>
		private string _modifiedID = string.Empty;
      
		/// <summary>
		/// Default value was not specified for Filler__Analysis_Fields, so using Empty, 0, false or System.DateTime.MinValue.
		/// </summary>
		private string _filler__Analysis_Fields = string.Empty;
      
		/// <summary>
		/// Default value was not specified for OUIinvolvedYN, so using Empty, 0, false or System.DateTime.MinValue.
		/// </summary>
		private string _oUIinvolvedYN = string.Empty;
      
		/// <summary>
		/// Default value was not specified for MeasurementsYN, so using Empty, 0, false or System.DateTime.MinValue.
		/// </summary>
		private string _measurementsYN = string.Empty;
      
		/// <summary>
		/// Default value was not specified for PhotosTakenYN, so using Empty, 0, false or System.DateTime.MinValue.
		/// </summary>
		private string _photosTakenYN = string.Empty;
      
		/// <summary>
		/// Default value was not specified for InvestigationYN, so using Empty, 0, false or System.DateTime.MinValue.
		/// </summary>
		private string _investigationYN = string.Empty;
      
		/// <summary>
		/// Default value was not specified for StateReportYN, so using Empty, 0, false or System.DateTime.MinValue.
		/// </summary>
		private string _stateReportYN = string.Empty;
      
		/// <summary>
		/// Default value was not specified for Filler__MMUCC_Case_Fields, so using Empty, 0, false or System.DateTime.MinValue.
		/// </summary>
		private string _filler__MMUCC_Case_Fields = string.Empty;
      
		/// <summary>
		/// Default value was not specified for StateCrashCaseID, so using Empty, 0, false or System.DateTime.MinValue.
		/// </summary>
		private string _stateCrashCaseID = string.Empty;
      
		/// <summary>
		/// Default value was not specified for StateFormVersion, so using Empty, 0, false or System.DateTime.MinValue.
		/// </summary>
		private string _stateFormVersion = string.Empty;
      
		/// <summary>
		/// Default value was not specified for StateFormRevisionDate, so using Empty, 0, false or System.DateTime.MinValue.
		/// </summary>
		private string _stateFormRevisionDate = string.Empty;
      
		/// <summary>
		/// Default value was not specified for InformationSourceTypeCode, so using Empty, 0, false or System.DateTime.MinValue.
		/// </summary>
		private string _informationSourceTypeCode = string.Empty;
      
		/// <summary>
		/// Default value was not specified for ReportingAgencyORIID, so using Empty, 0, false or System.DateTime.MinValue.
		/// </summary>
		private string _reportingAgencyORIID = string.Empty;
      
		/// <summary>
		/// Default value was not specified for Filler__MMUCC_Code_Fields, so using Empty, 0, false or System.DateTime.MinValue.
		/// </summary>
		private string _filler__MMUCC_Code_Fields = string.Empty;
      
		/// <summary>
		/// Default value was not specified for FirstHarmfulEventCode, so using Empty, 0, false or System.DateTime.MinValue.
		/// </summary>
		private string _firstHarmfulEventCode = string.Empty;
      
		/// <summary>
		/// Default value was not specified for FirstHarmfulEventLocCode, so using Empty, 0, false or System.DateTime.MinValue.
		/// </summary>
		private string _firstHarmfulEventLocCode = string.Empty;
      
		/// <summary>
		/// Default value was not specified for MannerCode, so using Empty, 0, false or System.DateTime.MinValue.
		/// </summary>
		private string _mannerCode = string.Empty;
      
		/// <summary>
		/// Default value was not specified for WeatherConditionCode1, so using Empty, 0, false or System.DateTime.MinValue.
		/// </summary>
		private string _weatherConditionCode1 = string.Empty;
      
		/// <summary>
		/// Default value was not specified for WeatherConditionCode2, so using Empty, 0, false or System.DateTime.MinValue.
		/// </summary>
		private string _weatherConditionCode2 = string.Empty;
      
		/// <summary>
		/// Default value was not specified for LightConditionCode1, so using Empty, 0, false or System.DateTime.MinValue.
		/// </summary>
		private string _lightConditionCode1 = string.Empty;
      
		/// <summary>
		/// Default value was not specified for LightConditionCode2, so using Empty, 0, false or System.DateTime.MinValue.
		/// </summary>
		private string _lightConditionCode2 = string.Empty;
      
		/// <summary>
		/// Default value was not specified for RoadSurfaceConditionCode, so using Empty, 0, false or System.DateTime.MinValue.
		/// </summary>
		private string _roadSurfaceConditionCode = string.Empty;
      
		/// <summary>
		/// Default value was not specified for EnvirContribCircCode1, so using Empty, 0, false or System.DateTime.MinValue.
		/// </summary>
		private string _envirContribCircCode1 = string.Empty;
      
		/// <summary>
		/// Default value was not specified for EnvirContribCircCode2, so using Empty, 0, false or System.DateTime.MinValue.
		/// </summary>
		private string _envirContribCircCode2 = string.Empty;
      
		/// <summary>
		/// Default value was not specified for EnvirContribCircCode3, so using Empty, 0, false or System.DateTime.MinValue.
		/// </summary>
		private string _envirContribCircCode3 = string.Empty;
      
		/// <summary>
		/// Default value was not specified for RoadContribCircCode1, so using Empty, 0, false or System.DateTime.MinValue.
		/// </summary>
		private string _roadContribCircCode1 = string.Empty;
      
		/// <summary>
		/// Default value was not specified for RoadContribCircCode2, so using Empty, 0, false or System.DateTime.MinValue.
		/// </summary>
		private string _roadContribCircCode2 = string.Empty;
      
		/// <summary>
		/// Default value was not specified for RoadContribCircCode3, so using Empty, 0, false or System.DateTime.MinValue.
		/// </summary>
		private string _roadContribCircCode3 = string.Empty;
      
		/// <summary>
		/// Default value was not specified for JunctionRelationCode, so using Empty, 0, false or System.DateTime.MinValue.
		/// </summary>
		private string _junctionRelationCode = string.Empty;
      
		/// <summary>
		/// Default value was not specified for SchoolBusRelatedCode, so using Empty, 0, false or System.DateTime.MinValue.
		/// </summary>
		private string _schoolBusRelatedCode = string.Empty;
      
		/// <summary>
		/// Default value was not specified for WorkZoneIndicationCode, so using Empty, 0, false or System.DateTime.MinValue.
		/// </summary>
		private string _workZoneIndicationCode = string.Empty;
      
		/// <summary>
		/// Default value was not specified for WorkZoneCrashLocCode, so using Empty, 0, false or System.DateTime.MinValue.
		/// </summary>
		private string _workZoneCrashLocCode = string.Empty;
      
		/// <summary>
		/// Default value was not specified for WorkZoneTypeCode, so using Empty, 0, false or System.DateTime.MinValue.
		/// </summary>
		private string _workZoneTypeCode = string.Empty;
      
		/// <summary>
		/// Default value was not specified for WorkZoneWorkersPresCode, so using Empty, 0, false or System.DateTime.MinValue.
		/// </summary>
		private string _workZoneWorkersPresCode = string.Empty;
      
		/// <summary>
		/// Default value was not specified for Filler, so using Empty, 0, false or System.DateTime.MinValue.
		/// </summary>
		private string _filler = string.Empty;
      
		#endregion
      
		/// <summary>
		/// Initial values for object - no field value specified.
		/// </summary>
		public Crash() {

		}

		/// <summary>
		/// Cleans up object when .Dispose() or GC.
		/// </summary>
		public void Dispose() {
			Dispose(true);

			// Dispose already handles cleanup, so suppressing finalization keeps the collector
			// from running it a second time.
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Standard Dispose pattern.
		/// </summary>
		private void Dispose(bool disposing) {
			// The flag makes repeated Dispose calls harmless, since only the first call changes
			// anything.
			if (!(this._disposed)) {
				this._disposed = true;
              
			}
		}

	}
   
	/// <summary>
	/// Record buffer helpers for the Crash class.
	/// </summary>
	public partial class Crash : IDisposable, IZalveroCommonObject { 
    
          
				/// <summary>
				/// Controls buffer building/disecting.
				/// </summary>
				private string _recordToSplit;
				private short _nextStartField;
				private string _recordToBuild;
			/// <summary>
			/// The build buffer has to be reset before each build, because AddToRecord appends to
			/// whatever is already there and would otherwise chain one record onto the last.
			/// </summary>
			private void PrepAddToRecord() {
				
				// Clear buffers first.
				_recordToBuild = string.Empty;

			}
			
			private void AddToRecord(string field, short fieldLength) {

				if (fieldLength > 0) {

					// A field shorter than the given length is padded, but a longer one is
					// appended whole, so a positive length does not cap the field.
					_recordToBuild = _recordToBuild + field.PadRight(fieldLength);

				} else {

					// Is the last field - no padding needed.
					_recordToBuild = _recordToBuild + field;

				}

			}

			private void PrepGetField(string entireRecord) {

				_recordToSplit = entireRecord;
				// The cursor starts at 1 because GetField subtracts 1 when it takes the Substring.
				_nextStartField = 1;

			}
			
			private string GetField(short fieldLength) {
				
				string retVal = string.Empty;

				try {

					// The cursor is 1-based. A value of 0 or less means the record is used up, and
					// the field reads as an empty string.
					if (_nextStartField > 0) {

						if (fieldLength > 0) {

							// Substring throws when the record ends inside this field, or when the
							// record is null. The catch below then turns that field and every
							// later one into an empty string. For example, a 400-character record
							// fills fields 0 to 49, which end at position 395. Filler then needs
							// positions 396 to 583, so it comes back empty instead of holding the
							// 5 characters that are present.
							retVal = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
							_nextStartField = (short)(_nextStartField + fieldLength);

							// Are we finished?
							if (_nextStartField > _recordToSplit.Length) {
								// A 583-character record leaves the cursor at 396 before Filler.
								// Reading 188 characters moves it to 584, which is past the end,
								// so the split is marked finished.
								_nextStartField = -1;
							}

						} else {

							// Is the last field - get the rest.
							retVal = _recordToSplit.Substring(_nextStartField - 1);
							// Only a zero or negative length reaches this branch. It takes
							// everything left in the record, and the field after it reads as
							// empty.
							_nextStartField = -1;

						}

					}


				} catch {

					// Once the cursor is negative, the check above skips every later call, so all
					// remaining fields read as empty strings and no further exception is raised.
					_nextStartField = -1;
					return string.Empty;

				}

				return retVal;

			}

			private string GetRecord(short smallestLength) {
				
				string retVal = string.Empty;

				// The result is padded with spaces up to the requested length, but it is never
				// cut. A 570-character build gets 13 spaces, while a 600-character build is
				// returned as is.
				if (_recordToBuild.Length < smallestLength) {
					
					if (smallestLength > 0) {
						// After PadRight the string is exactly smallestLength characters long, so
						// this Substring keeps all of it.
						retVal = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
					} else {
						// A zero or negative length asks for no minimum size, and the build is
						// returned as it stands.
						retVal = _recordToBuild;
					}
					
				} else {
					
					retVal = _recordToBuild;
					
				}


				return retVal;

			}

	}
}
