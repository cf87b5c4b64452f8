/*
 * Holds one fixed-width text record of 37 fields and converts between the whole 946-character
 * string and per-field string properties. Each property setter cuts an over-long value to its
 * field width; a shorter value is either space-padded or trimmed, depending on AutoTrimFields.
 * Reading tRecBuffer joins the fields in index order through PrepAddToRecord, AddToRecord and
 * GetRecord. Writing it walks the same order through PrepGetField and GetField, which share the
 * cursor in _nextStartField. The index-keyed switch methods for name, position, length, get and
 * set are the one mapping that both directions and tClearRec rely on, so their tables must stay
 * aligned with each other and with the setters' widths.
 */
using System;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Marked serializable, so the scratch strings and cursor used by tRecBuffer are serialized
    /// along with the field values.
    /// </summary>
    [Serializable()]
    public class VehScrMTString: IZalveroCommonObject, IDisposable
    {
        #region "Private Fields"
        /// <summary>
        /// Set by Dispose(bool) the first time it runs.
        /// </summary>
        private bool _disposed;
        #endregion

        #region "Public Properties"
		/// <summary>
		/// Switches every field between space-padded storage (false) and trimmed storage (true),
		/// and converts the values already stored.
		/// </summary>
		public bool AutoTrimFields {
			get {
				return _autoTrimFields;
			}
			set {
				_autoTrimFields = value;
				// Round-trips the record through the getter and setter so every stored value goes
				// through its setter again under the new mode: turning trimming on strips padding,
				// turning it off pads each value back to its width. The flag is assigned on the
				// line above first, or the values would be reprocessed under the old mode.
				tRecBuffer = tRecBuffer;
			}
		}
		/// <summary>
		/// Number of field indexes, 0 through 36, that the switch tables handle; loops run from 0
		/// to tFieldCount - 1.
		/// </summary>
		public int tFieldCount {
			get {
				return _fieldCount;
			}
		}
		/// <summary>
		/// Minimum length of the string tRecBuffer returns; it equals the Filler start of 399 plus
		/// its width of 547.
		/// </summary>
		public short tFixedRecLen {
			get {
				return _fixedRecordLength;
			}
		}
		public string tRecBuffer {
			get {
				string returnBuffer = string.Empty;
				// Clears the builder first, so each read starts a new string rather than appending
				// to the previous one.
				PrepAddToRecord();
				for (short X = 0; X <= (short)(tFieldCount - 1); X++) {
					// None of the names tFieldName returns is "VarPortion", so each field here
					// takes this branch and is padded to its table width; a field with that name
					// would be appended unpadded.
					if (tFieldName(X) != "VarPortion") {
						// PadRight never shortens, so a value longer than its width would shift
						// every later field; the setters' truncation keeps stored values within
						// width, which keeps each field at its fixed offset.
						AddToRecord(tGetFieldValue(X).PadRight(tFieldLength(X)), -1);
					} else if (tFieldName(X) == "VarPortion") {
						AddToRecord(tGetFieldValue(X), -1);
					}
				}
				// With in-width values the joined string is already exactly 946 characters, the
				// sum of all widths; GetRecord pads it up to that length if it comes out shorter.
				returnBuffer = GetRecord(tFixedRecLen);
				return returnBuffer;
			}
			set {
				// Short input does not throw. For example, with 98 characters Vehicle gets
				// characters 0-94, the 5-character TowedToCode read fails and yields empty, and
				// every later field also gets empty, which each setter then pads or trims. A null
				// value behaves like an empty one.
				PrepGetField(value);
				for (short X = 0; X <= (short)(tFieldCount - 1); X++) {
					if (tFieldName(X) != "VarPortion") {
						// GetField takes the next tFieldLength(X) characters in index order
						// without consulting tFieldStartPosition, so offsets come only from
						// summing widths. The value then goes through the property setter, so
						// AutoTrimFields decides whether its padding is kept.
						tSetFieldValue(X, GetField(tFieldLength(X)));
					} else if (tFieldName(X) == "VarPortion") {
						// Takes everything from the cursor to the end of the input.
						tSetFieldValue(X, GetField(-1));
					}
				}
			}

		}
		/// <summary>
		/// Same pattern for every field property: a value longer than the width (95 here) is cut to
		/// its first 95 characters with no trimming, even when AutoTrimFields is on. A shorter
		/// value is padded to 95 or trimmed by GetAutoTrimmedField. A null value throws at
		/// value.Length.
		/// </summary>
		public string Vehicle {
			get { return _vehicle; }
			set {
				if (value.Length > 95) {
					_vehicle = value.Substring(0, 95);
				} else {
					_vehicle = GetAutoTrimmedField(value, 95);
				}
			}
		}
		public string TowedToCode {
			get { return _towedToCode; }
			set {
				// Example: "  AB12X" (7 characters) becomes "  AB1", keeping its leading spaces;
				// "AB" becomes "AB   " with trimming off, or "AB" with it on.
				if (value.Length > 5) {
					_towedToCode = value.Substring(0, 5);
				} else {
					_towedToCode = GetAutoTrimmedField(value, 5);
				}
			}
		}
		public string TowedToDesc {
			get { return _towedToDesc; }
			set {
				if (value.Length > 30) {
					_towedToDesc = value.Substring(0, 30);
				} else {
					_towedToDesc = GetAutoTrimmedField(value, 30);
				}
			}
		}
		public string TowedByCode {
			get { return _towedByCode; }
			set {
				if (value.Length > 5) {
					_towedByCode = value.Substring(0, 5);
				} else {
					_towedByCode = GetAutoTrimmedField(value, 5);
				}
			}
		}
		public string TowedByDesc {
			get { return _towedByDesc; }
			set {
				if (value.Length > 30) {
					_towedByDesc = value.Substring(0, 30);
				} else {
					_towedByDesc = GetAutoTrimmedField(value, 30);
				}
			}
		}
		public string PropertyDamage {
			get { return _propertyDamage; }
			set {
				if (value.Length > 60) {
					_propertyDamage = value.Substring(0, 60);
				} else {
					_propertyDamage = GetAutoTrimmedField(value, 60);
				}
			}
		}
		public string OwnerName {
			get { return _ownerName; }
			set {
				if (value.Length > 48) {
					_ownerName = value.Substring(0, 48);
				} else {
					_ownerName = GetAutoTrimmedField(value, 48);
				}
			}
		}
		public string OwnerJur {
			get { return _ownerJur; }
			set {
				if (value.Length > 3) {
					_ownerJur = value.Substring(0, 3);
				} else {
					_ownerJur = GetAutoTrimmedField(value, 3);
				}
			}
		}
		public string OwnerCity {
			get { return _ownerCity; }
			set {
				if (value.Length > 25) {
					_ownerCity = value.Substring(0, 25);
				} else {
					_ownerCity = GetAutoTrimmedField(value, 25);
				}
			}
		}
		public string OwnerState {
			get { return _ownerState; }
			set {
				if (value.Length > 2) {
					_ownerState = value.Substring(0, 2);
				} else {
					_ownerState = GetAutoTrimmedField(value, 2);
				}
			}
		}
		public string OwnerZip {
			get { return _ownerZip; }
			set {
				if (value.Length > 10) {
					_ownerZip = value.Substring(0, 10);
				} else {
					_ownerZip = GetAutoTrimmedField(value, 10);
				}
			}
		}
		public string OwnerStreetNum {
			get { return _ownerStreetNum; }
			set {
				if (value.Length > 6) {
					_ownerStreetNum = value.Substring(0, 6);
				} else {
					_ownerStreetNum = GetAutoTrimmedField(value, 6);
				}
			}
		}
		public string OwnerStreetName {
			get { return _ownerStreetName; }
			set {
				if (value.Length > 25) {
					_ownerStreetName = value.Substring(0, 25);
				} else {
					_ownerStreetName = GetAutoTrimmedField(value, 25);
				}
			}
		}
		public string OwnerStreetSuf {
			get { return _ownerStreetSuf; }
			set {
				if (value.Length > 4) {
					_ownerStreetSuf = value.Substring(0, 4);
				} else {
					_ownerStreetSuf = GetAutoTrimmedField(value, 4);
				}
			}
		}
		/// <summary>
		/// This spelling is the one tFieldName returns and tFieldByName accepts, so name lookups
		/// must use it exactly.
		/// </summary>
		public string OwenrStreetApt {
			get { return _owenrStreetApt; }
			set {
				if (value.Length > 5) {
					_owenrStreetApt = value.Substring(0, 5);
				} else {
					_owenrStreetApt = GetAutoTrimmedField(value, 5);
				}
			}
		}
		public string VehicleBodyStyle {
			get { return _vehicleBodyStyle; }
			set {
				if (value.Length > 2) {
					_vehicleBodyStyle = value.Substring(0, 2);
				} else {
					_vehicleBodyStyle = GetAutoTrimmedField(value, 2);
				}
			}
		}
		public string TrailerStyle {
			get { return _trailerStyle; }
			set {
				if (value.Length > 2) {
					_trailerStyle = value.Substring(0, 2);
				} else {
					_trailerStyle = GetAutoTrimmedField(value, 2);
				}
			}
		}
		public string VehicleIntent {
			get { return _vehicleIntent; }
			set {
				if (value.Length > 2) {
					_vehicleIntent = value.Substring(0, 2);
				} else {
					_vehicleIntent = GetAutoTrimmedField(value, 2);
				}
			}
		}
		public string VehicleHeading {
			get { return _vehicleHeading; }
			set {
				if (value.Length > 1) {
					_vehicleHeading = value.Substring(0, 1);
				} else {
					_vehicleHeading = GetAutoTrimmedField(value, 1);
				}
			}
		}
		public string ContributingCirc1 {
			get { return _contributingCirc1; }
			set {
				if (value.Length > 2) {
					_contributingCirc1 = value.Substring(0, 2);
				} else {
					_contributingCirc1 = GetAutoTrimmedField(value, 2);
				}
			}
		}
		public string ContributingCirc2 {
			get { return _contributingCirc2; }
			set {
				if (value.Length > 2) {
					_contributingCirc2 = value.Substring(0, 2);
				} else {
					_contributingCirc2 = GetAutoTrimmedField(value, 2);
				}
			}
		}
		public string ContributingCirc3 {
			get { return _contributingCirc3; }
			set {
				if (value.Length > 2) {
					_contributingCirc3 = value.Substring(0, 2);
				} else {
					_contributingCirc3 = GetAutoTrimmedField(value, 2);
				}
			}
		}
		public string ContributingCirc4 {
			get { return _contributingCirc4; }
			set {
				if (value.Length > 2) {
					_contributingCirc4 = value.Substring(0, 2);
				} else {
					_contributingCirc4 = GetAutoTrimmedField(value, 2);
				}
			}
		}
		public string ContributingCirc5 {
			get { return _contributingCirc5; }
			set {
				if (value.Length > 2) {
					_contributingCirc5 = value.Substring(0, 2);
				} else {
					_contributingCirc5 = GetAutoTrimmedField(value, 2);
				}
			}
		}
		public string FirstHarmful {
			get { return _firstHarmful; }
			set {
				if (value.Length > 2) {
					_firstHarmful = value.Substring(0, 2);
				} else {
					_firstHarmful = GetAutoTrimmedField(value, 2);
				}
			}
		}
		public string MostHarmful {
			get { return _mostHarmful; }
			set {
				if (value.Length > 2) {
					_mostHarmful = value.Substring(0, 2);
				} else {
					_mostHarmful = GetAutoTrimmedField(value, 2);
				}
			}
		}
		public string NoDamage {
			get { return _noDamage; }
			set {
				if (value.Length > 1) {
					_noDamage = value.Substring(0, 1);
				} else {
					_noDamage = GetAutoTrimmedField(value, 1);
				}
			}
		}
		public string Undercarriage {
			get { return _undercarriage; }
			set {
				if (value.Length > 1) {
					_undercarriage = value.Substring(0, 1);
				} else {
					_undercarriage = GetAutoTrimmedField(value, 1);
				}
			}
		}
		public string Over1000 {
			get { return _over1000; }
			set {
				if (value.Length > 1) {
					_over1000 = value.Substring(0, 1);
				} else {
					_over1000 = GetAutoTrimmedField(value, 1);
				}
			}
		}
		public string VehicleDamageSeverity {
			get { return _vehicleDamageSeverity; }
			set {
				if (value.Length > 1) {
					_vehicleDamageSeverity = value.Substring(0, 1);
				} else {
					_vehicleDamageSeverity = GetAutoTrimmedField(value, 1);
				}
			}
		}
		public string FirstPointOfImpact {
			get { return _firstPointOfImpact; }
			set {
				if (value.Length > 3) {
					_firstPointOfImpact = value.Substring(0, 3);
				} else {
					_firstPointOfImpact = GetAutoTrimmedField(value, 3);
				}
			}
		}
		public string TowedDueToDamage {
			get { return _towedDueToDamage; }
			set {
				if (value.Length > 1) {
					_towedDueToDamage = value.Substring(0, 1);
				} else {
					_towedDueToDamage = GetAutoTrimmedField(value, 1);
				}
			}
		}
		public string EstSpeed {
			get { return _estSpeed; }
			set {
				if (value.Length > 4) {
					_estSpeed = value.Substring(0, 4);
				} else {
					_estSpeed = GetAutoTrimmedField(value, 4);
				}
			}
		}
		public string Violation1 {
			get { return _violation1; }
			set {
				if (value.Length > 6) {
					_violation1 = value.Substring(0, 6);
				} else {
					_violation1 = GetAutoTrimmedField(value, 6);
				}
			}
		}
		public string Violation2 {
			get { return _violation2; }
			set {
				if (value.Length > 6) {
					_violation2 = value.Substring(0, 6);
				} else {
					_violation2 = GetAutoTrimmedField(value, 6);
				}
			}
		}
		public string Commercial {
			get { return _commercial; }
			set {
				if (value.Length > 1) {
					_commercial = value.Substring(0, 1);
				} else {
					_commercial = GetAutoTrimmedField(value, 1);
				}
			}
		}
		/// <summary>
		/// Widest field, and the last one: at offset 399 with 547 characters, it ends the record at
		/// 946.
		/// </summary>
		public string Filler {
			get { return _filler; }
			set {
				if (value.Length > 547) {
					_filler = value.Substring(0, 547);
				} else {
					_filler = GetAutoTrimmedField(value, 547);
				}
			}
		}

        #endregion
        #region "Private Fields"
        /// <summary>
        /// Must equal the sum of all 37 widths in tFieldLength; GetRecord pads shorter output up to
        /// this length.
        /// </summary>
        private short _fixedRecordLength = 946;
        /// <summary>
        /// Must match the number of cases in the index switch tables, 0 through 36.
        /// </summary>
        private int _fieldCount = 37;
		/// <summary>
		/// Defaults to false, so values are space-padded to their widths until AutoTrimFields is
		/// set.
		/// </summary>
		private bool _autoTrimFields;
		/// <summary>
		/// Fields start empty rather than padded; until a setter or tClearRec runs, only
		/// tRecBuffer's getter pads them.
		/// </summary>
		private string _vehicle = string.Empty;
		private string _towedToCode = string.Empty;
		private string _towedToDesc = string.Empty;
		private string _towedByCode = string.Empty;
		private string _towedByDesc = string.Empty;
		private string _propertyDamage = string.Empty;
		private string _ownerName = string.Empty;
		private string _ownerJur = string.Empty;
		private string _ownerCity = string.Empty;
		private string _ownerState = string.Empty;
		private string _ownerZip = string.Empty;
		private string _ownerStreetNum = string.Empty;
		private string _ownerStreetName = string.Empty;
		private string _ownerStreetSuf = string.Empty;
		private string _owenrStreetApt = string.Empty;
		private string _vehicleBodyStyle = string.Empty;
		private string _trailerStyle = string.Empty;
		private string _vehicleIntent = string.Empty;
		private string _vehicleHeading = string.Empty;
		private string _contributingCirc1 = string.Empty;
		private string _contributingCirc2 = string.Empty;
		private string _contributingCirc3 = string.Empty;
		private string _contributingCirc4 = string.Empty;
		private string _contributingCirc5 = string.Empty;
		private string _firstHarmful = string.Empty;
		private string _mostHarmful = string.Empty;
		private string _noDamage = string.Empty;
		private string _undercarriage = string.Empty;
		private string _over1000 = string.Empty;
		private string _vehicleDamageSeverity = string.Empty;
		private string _firstPointOfImpact = string.Empty;
		private string _towedDueToDamage = string.Empty;
		private string _estSpeed = string.Empty;
		private string _violation1 = string.Empty;
		private string _violation2 = string.Empty;
		private string _commercial = string.Empty;
		private string _filler = string.Empty;
        //this is used for split
        private string _recordToSplit;
        //this is used for build
        private string _recordToBuild;
        //holds next split fieldstart position
        private short _nextStartField;
        #endregion

        public VehScrMTString()
        {
			
        }

        #region "Public Methods"

		/// <summary>
		/// Only marks the instance as disposed; no member checks the flag, so the object keeps
		/// working afterwards.
		/// </summary>
		public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

		private void Dispose(bool disposing)
		{
			if(!this._disposed) {
				this._disposed = true;
			}
		}

        /// <summary>
        /// Maps an index from 0 to 36 to the name of the property it addresses; tFieldByName is its
        /// inverse. An out-of-range index yields an empty string.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber) {
			case 0: //Vehicle
				return "Vehicle";
			case 1: //TowedToCode
				return "TowedToCode";
			case 2: //TowedToDesc
				return "TowedToDesc";
			case 3: //TowedByCode
				return "TowedByCode";
			case 4: //TowedByDesc
				return "TowedByDesc";
			case 5: //PropertyDamage
				return "PropertyDamage";
			case 6: //OwnerName
				return "OwnerName";
			case 7: //OwnerJur
				return "OwnerJur";
			case 8: //OwnerCity
				return "OwnerCity";
			case 9: //OwnerState
				return "OwnerState";
			case 10: //OwnerZip
				return "OwnerZip";
			case 11: //OwnerStreetNum
				return "OwnerStreetNum";
			case 12: //OwnerStreetName
				return "OwnerStreetName";
			case 13: //OwnerStreetSuf
				return "OwnerStreetSuf";
			case 14: //OwenrStreetApt
				return "OwenrStreetApt";
			case 15: //VehicleBodyStyle
				return "VehicleBodyStyle";
			case 16: //TrailerStyle
				return "TrailerStyle";
			case 17: //VehicleIntent
				return "VehicleIntent";
			case 18: //VehicleHeading
				return "VehicleHeading";
			case 19: //ContributingCirc1
				return "ContributingCirc1";
			case 20: //ContributingCirc2
				return "ContributingCirc2";
			case 21: //ContributingCirc3
				return "ContributingCirc3";
			case 22: //ContributingCirc4
				return "ContributingCirc4";
			case 23: //ContributingCirc5
				return "ContributingCirc5";
			case 24: //FirstHarmful
				return "FirstHarmful";
			case 25: //MostHarmful
				return "MostHarmful";
			case 26: //NoDamage
				return "NoDamage";
			case 27: //Undercarriage
				return "Undercarriage";
			case 28: //Over1000
				return "Over1000";
			case 29: //VehicleDamageSeverity
				return "VehicleDamageSeverity";
			case 30: //FirstPointOfImpact
				return "FirstPointOfImpact";
			case 31: //TowedDueToDamage
				return "TowedDueToDamage";
			case 32: //EstSpeed
				return "EstSpeed";
			case 33: //Violation1
				return "Violation1";
			case 34: //Violation2
				return "Violation2";
			case 35: //Commercial
				return "Commercial";
			case 36: //Filler
				return "Filler";
			default:
				return string.Empty;
            }
        }
        
        /// <summary>
        /// Uses a case-sensitive exact match. An unknown name returns -1, which the index-keyed
        /// methods treat as out of range: get returns empty and set does nothing.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName) {
			case "Vehicle":
				return 0;
			case "TowedToCode":
				return 1;
			case "TowedToDesc":
				return 2;
			case "TowedByCode":
				return 3;
			case "TowedByDesc":
				return 4;
			case "PropertyDamage":
				return 5;
			case "OwnerName":
				return 6;
			case "OwnerJur":
				return 7;
			case "OwnerCity":
				return 8;
			case "OwnerState":
				return 9;
			case "OwnerZip":
				return 10;
			case "OwnerStreetNum":
				return 11;
			case "OwnerStreetName":
				return 12;
			case "OwnerStreetSuf":
				return 13;
			case "OwenrStreetApt":
				return 14;
			case "VehicleBodyStyle":
				return 15;
			case "TrailerStyle":
				return 16;
			case "VehicleIntent":
				return 17;
			case "VehicleHeading":
				return 18;
			case "ContributingCirc1":
				return 19;
			case "ContributingCirc2":
				return 20;
			case "ContributingCirc3":
				return 21;
			case "ContributingCirc4":
				return 22;
			case "ContributingCirc5":
				return 23;
			case "FirstHarmful":
				return 24;
			case "MostHarmful":
				return 25;
			case "NoDamage":
				return 26;
			case "Undercarriage":
				return 27;
			case "Over1000":
				return 28;
			case "VehicleDamageSeverity":
				return 29;
			case "FirstPointOfImpact":
				return 30;
			case "TowedDueToDamage":
				return 31;
			case "EstSpeed":
				return 32;
			case "Violation1":
				return 33;
			case "Violation2":
				return 34;
			case "Commercial":
				return 35;
			case "Filler":
				return 36;
			default:
				return -1;
            }
        }

        /// <summary>
        /// Gives the zero-based offset of each field. Each start equals the previous start plus the
        /// previous width: OwnerName at 225 with width 48 puts OwnerJur at 273. The buffer
        /// conversion does not read this table, so it must be updated by hand when widths change.
        /// An unknown index returns 0, the same as Vehicle.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber) {
			case 0: //Vehicle
				return 0;
			case 1: //TowedToCode
				return 95;
			case 2: //TowedToDesc
				return 100;
			case 3: //TowedByCode
				return 130;
			case 4: //TowedByDesc
				return 135;
			case 5: //PropertyDamage
				return 165;
			case 6: //OwnerName
				return 225;
			case 7: //OwnerJur
				return 273;
			case 8: //OwnerCity
				return 276;
			case 9: //OwnerState
				return 301;
			case 10: //OwnerZip
				return 303;
			case 11: //OwnerStreetNum
				return 313;
			case 12: //OwnerStreetName
				return 319;
			case 13: //OwnerStreetSuf
				return 344;
			case 14: //OwenrStreetApt
				return 348;
			case 15: //VehicleBodyStyle
				return 353;
			case 16: //TrailerStyle
				return 355;
			case 17: //VehicleIntent
				return 357;
			case 18: //VehicleHeading
				return 359;
			case 19: //ContributingCirc1
				return 360;
			case 20: //ContributingCirc2
				return 362;
			case 21: //ContributingCirc3
				return 364;
			case 22: //ContributingCirc4
				return 366;
			case 23: //ContributingCirc5
				return 368;
			case 24: //FirstHarmful
				return 370;
			case 25: //MostHarmful
				return 372;
			case 26: //NoDamage
				return 374;
			case 27: //Undercarriage
				return 375;
			case 28: //Over1000
				return 376;
			case 29: //VehicleDamageSeverity
				return 377;
			case 30: //FirstPointOfImpact
				return 378;
			case 31: //TowedDueToDamage
				return 381;
			case 32: //EstSpeed
				return 382;
			case 33: //Violation1
				return 386;
			case 34: //Violation2
				return 392;
			case 35: //Commercial
				return 398;
			case 36: //Filler
				return 399;
			default:
				return 0;
            }
        }

        /// <summary>
        /// These widths are used both to pad fields when building and to cut them when splitting,
        /// and must match each property setter's limit and add up to _fixedRecordLength. An unknown
        /// index returns 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber) {
			case 0: //Vehicle
				return 95;
			case 1: //TowedToCode
				return 5;
			case 2: //TowedToDesc
				return 30;
			case 3: //TowedByCode
				return 5;
			case 4: //TowedByDesc
				return 30;
			case 5: //PropertyDamage
				return 60;
			case 6: //OwnerName
				return 48;
			case 7: //OwnerJur
				return 3;
			case 8: //OwnerCity
				return 25;
			case 9: //OwnerState
				return 2;
			case 10: //OwnerZip
				return 10;
			case 11: //OwnerStreetNum
				return 6;
			case 12: //OwnerStreetName
				return 25;
			case 13: //OwnerStreetSuf
				return 4;
			case 14: //OwenrStreetApt
				return 5;
			case 15: //VehicleBodyStyle
				return 2;
			case 16: //TrailerStyle
				return 2;
			case 17: //VehicleIntent
				return 2;
			case 18: //VehicleHeading
				return 1;
			case 19: //ContributingCirc1
				return 2;
			case 20: //ContributingCirc2
				return 2;
			case 21: //ContributingCirc3
				return 2;
			case 22: //ContributingCirc4
				return 2;
			case 23: //ContributingCirc5
				return 2;
			case 24: //FirstHarmful
				return 2;
			case 25: //MostHarmful
				return 2;
			case 26: //NoDamage
				return 1;
			case 27: //Undercarriage
				return 1;
			case 28: //Over1000
				return 1;
			case 29: //VehicleDamageSeverity
				return 1;
			case 30: //FirstPointOfImpact
				return 3;
			case 31: //TowedDueToDamage
				return 1;
			case 32: //EstSpeed
				return 4;
			case 33: //Violation1
				return 6;
			case 34: //Violation2
				return 6;
			case 35: //Commercial
				return 1;
			case 36: //Filler
				return 547;
			default:
				return 0;
            }
        }

        /// <summary>
        /// Returns the stored value as is, which is unpadded when AutoTrimFields is on; an unknown
        /// index returns an empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber) {
			case 0: //Vehicle
				return Vehicle;
			case 1: //TowedToCode
				return TowedToCode;
			case 2: //TowedToDesc
				return TowedToDesc;
			case 3: //TowedByCode
				return TowedByCode;
			case 4: //TowedByDesc
				return TowedByDesc;
			case 5: //PropertyDamage
				return PropertyDamage;
			case 6: //OwnerName
				return OwnerName;
			case 7: //OwnerJur
				return OwnerJur;
			case 8: //OwnerCity
				return OwnerCity;
			case 9: //OwnerState
				return OwnerState;
			case 10: //OwnerZip
				return OwnerZip;
			case 11: //OwnerStreetNum
				return OwnerStreetNum;
			case 12: //OwnerStreetName
				return OwnerStreetName;
			case 13: //OwnerStreetSuf
				return OwnerStreetSuf;
			case 14: //OwenrStreetApt
				return OwenrStreetApt;
			case 15: //VehicleBodyStyle
				return VehicleBodyStyle;
			case 16: //TrailerStyle
				return TrailerStyle;
			case 17: //VehicleIntent
				return VehicleIntent;
			case 18: //VehicleHeading
				return VehicleHeading;
			case 19: //ContributingCirc1
				return ContributingCirc1;
			case 20: //ContributingCirc2
				return ContributingCirc2;
			case 21: //ContributingCirc3
				return ContributingCirc3;
			case 22: //ContributingCirc4
				return ContributingCirc4;
			case 23: //ContributingCirc5
				return ContributingCirc5;
			case 24: //FirstHarmful
				return FirstHarmful;
			case 25: //MostHarmful
				return MostHarmful;
			case 26: //NoDamage
				return NoDamage;
			case 27: //Undercarriage
				return Undercarriage;
			case 28: //Over1000
				return Over1000;
			case 29: //VehicleDamageSeverity
				return VehicleDamageSeverity;
			case 30: //FirstPointOfImpact
				return FirstPointOfImpact;
			case 31: //TowedDueToDamage
				return TowedDueToDamage;
			case 32: //EstSpeed
				return EstSpeed;
			case 33: //Violation1
				return Violation1;
			case 34: //Violation2
				return Violation2;
			case 35: //Commercial
				return Commercial;
			case 36: //Filler
				return Filler;
			default:
				return string.Empty;
            }
        }
        
        /// <summary>
        /// Assigns through the property, so the value is truncated, padded or trimmed exactly as in
        /// a direct assignment. An unknown index is ignored; a null value throws from the setter.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber) {
			case 0: //Vehicle
				Vehicle = fieldValue;
				break;
			case 1: //TowedToCode
				TowedToCode = fieldValue;
				break;
			case 2: //TowedToDesc
				TowedToDesc = fieldValue;
				break;
			case 3: //TowedByCode
				TowedByCode = fieldValue;
				break;
			case 4: //TowedByDesc
				TowedByDesc = fieldValue;
				break;
			case 5: //PropertyDamage
				PropertyDamage = fieldValue;
				break;
			case 6: //OwnerName
				OwnerName = fieldValue;
				break;
			case 7: //OwnerJur
				OwnerJur = fieldValue;
				break;
			case 8: //OwnerCity
				OwnerCity = fieldValue;
				break;
			case 9: //OwnerState
				OwnerState = fieldValue;
				break;
			case 10: //OwnerZip
				OwnerZip = fieldValue;
				break;
			case 11: //OwnerStreetNum
				OwnerStreetNum = fieldValue;
				break;
			case 12: //OwnerStreetName
				OwnerStreetName = fieldValue;
				break;
			case 13: //OwnerStreetSuf
				OwnerStreetSuf = fieldValue;
				break;
			case 14: //OwenrStreetApt
				OwenrStreetApt = fieldValue;
				break;
			case 15: //VehicleBodyStyle
				VehicleBodyStyle = fieldValue;
				break;
			case 16: //TrailerStyle
				TrailerStyle = fieldValue;
				break;
			case 17: //VehicleIntent
				VehicleIntent = fieldValue;
				break;
			case 18: //VehicleHeading
				VehicleHeading = fieldValue;
				break;
			case 19: //ContributingCirc1
				ContributingCirc1 = fieldValue;
				break;
			case 20: //ContributingCirc2
				ContributingCirc2 = fieldValue;
				break;
			case 21: //ContributingCirc3
				ContributingCirc3 = fieldValue;
				break;
			case 22: //ContributingCirc4
				ContributingCirc4 = fieldValue;
				break;
			case 23: //ContributingCirc5
				ContributingCirc5 = fieldValue;
				break;
			case 24: //FirstHarmful
				FirstHarmful = fieldValue;
				break;
			case 25: //MostHarmful
				MostHarmful = fieldValue;
				break;
			case 26: //NoDamage
				NoDamage = fieldValue;
				break;
			case 27: //Undercarriage
				Undercarriage = fieldValue;
				break;
			case 28: //Over1000
				Over1000 = fieldValue;
				break;
			case 29: //VehicleDamageSeverity
				VehicleDamageSeverity = fieldValue;
				break;
			case 30: //FirstPointOfImpact
				FirstPointOfImpact = fieldValue;
				break;
			case 31: //TowedDueToDamage
				TowedDueToDamage = fieldValue;
				break;
			case 32: //EstSpeed
				EstSpeed = fieldValue;
				break;
			case 33: //Violation1
				Violation1 = fieldValue;
				break;
			case 34: //Violation2
				Violation2 = fieldValue;
				break;
			case 35: //Commercial
				Commercial = fieldValue;
				break;
			case 36: //Filler
				Filler = fieldValue;
				break;
			default:
				return;
            }
        }
        
        /// <summary>
        /// With trimming off each field becomes its width in spaces; with it on each becomes empty,
        /// because the empty string passes through the setters.
        /// </summary>
        public void tClearRec()
        {
            for (short X = 0; X <= (short)(tFieldCount - 1); X++) {
                tSetFieldValue(X, string.Empty);
            }
        }

		/// <summary>
		/// Copies another record through its serialized buffer rather than field by field, so the
		/// source's values pass through this instance's setters under this instance's
		/// AutoTrimFields.
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			try {
				if (sourceRecObj != null) {
					// Compares only the simple type name. If reading the property through this
					// type's metadata then fails on the source, the catch below clears this
					// record.
					if (sourceRecObj.GetType().Name == this.GetType().Name) {
						tRecBuffer = ((string)(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null)));
					} else {
						// An empty buffer makes every GetField call return empty, so this clears
						// all fields.
						tRecBuffer = string.Empty;
					}
				} else {
					tRecBuffer = string.Empty;
				}
				
			} catch {
				// Any exception during the copy leaves this record cleared rather than partly
				// copied.
				tRecBuffer = string.Empty;
			}
		}

        /// <summary>
        /// Called only with values no longer than fieldLength. Trim strips both leading and
        /// trailing whitespace, so with trimming on, "  7" in a 3-wide field is stored as "7".
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
			if (_autoTrimFields) {
				return fieldValue.Trim();
			} else {
				return fieldValue.PadRight(fieldLength);
			}
        }
        #endregion
        #region "Private Methods"
        /// <summary>
        /// Must run before a sequence of AddToRecord calls; the builder string is instance state,
        /// so two builds cannot interleave.
        /// </summary>
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// A positive length pads the field to that width, which never shortens it; zero or a
        /// negative length, as tRecBuffer passes, appends the text as given.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0) {
                //set it to the size of the field
                _recordToBuild += (field.PadRight(fieldLength));
            } else {
                _recordToBuild += field;
            }
        }
        
        /// <summary>
        /// Sets the cursor to 1 because GetField treats positions as one-based and subtracts one
        /// before each Substring.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next fieldLength characters and advances the cursor, or everything left when
        /// fieldLength is 0 or less. Once the cursor is -1, every call returns empty. Example: a
        /// 946-character record has the cursor at 400 before Filler; Substring(399, 547) reads to
        /// the end and the cursor moves to 947, past the length, so it becomes -1.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string returnString = string.Empty;
            try {
                if (_nextStartField > 0) {
                    if (fieldLength > 0) {
                        //remove one because vb strings start at one
                        returnString = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // A record that ends exactly at a field boundary stops here without an
                        // exception.
                        if (_nextStartField > _recordToSplit.Length) {
                            _nextStartField = -1;
                        }
                    } else {
                        //remove one because vb strings start at one
                        returnString = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }

            } catch {
                // Substring throws when fewer characters remain than requested; the partial field
                // is dropped rather than returned, and all later fields come back empty.
                _nextStartField = -1;
                return string.Empty;
            }
            return returnString;
        }
        
        /// <summary>
        /// Pads the built record with spaces up to smallestLength when it is shorter and never
        /// truncates a longer one; a minimum of zero or less returns it unchanged. For example, a
        /// 940-character build becomes 946 characters with six trailing spaces.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string returnString = string.Empty;
            if (_recordToBuild.Length < smallestLength) {
                //we have to pad the record to bring it up to the min length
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
