/*
 * Holds one fixed-width, 1000-character truck/bus record as 48 string properties and converts it
 * to and from a single buffer string. Each property setter cuts an overlong value to its field
 * width; otherwise it trims the value or right-pads it, depending on AutoTrimFields. Reading
 * tRecBuffer walks fields 0 to 47 in order through tGetFieldValue and tFieldLength, padding each
 * value and appending it to _recordToBuild. Writing tRecBuffer walks the same order, cutting
 * consecutive slices with GetField and passing them to tSetFieldValue. Serializing, parsing,
 * clearing and cloning all go through the number-keyed switch methods, so those methods must agree
 * on field order and widths.
 */
using System;

using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// Use the Client .Net Objects in an application to easily access Public Safety Software.
	/// All ZalveroObjects are based on a fixed length for each field and no leading or trailing delimiters.
	/// AutoTrimFields - The fields in an Zalvero### record automatically expand to their maximum lengths when you read them. 
    ///     For example, a 20 byte field containing the data, "123" would automatically expand to 20 bytes of data on read. 
    ///     For normal operations this is what you want.  However, if you wish to receive the untouched field values back from the 
    ///     Public Safety Software, set AutoTrimFields to false.
	/// tFieldCount - This property returns the number of fields in the current record object.
	/// DataVersion - Two byte alphanumeric data version field. On select queries this field is the only one guaranteed to have a valid value. 
	///     On input, if set to spaces, the server will fill it in with its default value.
	/// AccidentNum - X(20) Primary Key - This field may need a special value depending on the type of call being taken.
	/// VehNum - Two byte alphanumeric Primary Key - This field may need a special value depending on the type of call being taken.
	/// ModifiedDate - X(8) YYYYMMDD, if all zeros, server will set. Read-only, ignored on input.
	/// ModifiedID - X(7) If spaces, the server will set it with information from the SignIn structure. Read-only, ignored on input.
	/// CreatedDate - X(8) YYYYMMDD, if all zeros, server will set. Read-only, ignored on input.
	/// CreatedID - X(7) If spaces, the server will set it with information from the SignIn structure. Read-only, ignored on input.
	/// StreetPreDir - X(2) 
	/// StreetPostDir - X(2) 
	/// Filler - X(17) 
	/// CarrierUS_DOT - X(7) 
	/// CarrierICC_MC - X(6) 
	/// CarrierStateNum - X(20) 
	/// CarrierState - X(2) 
	/// InterstateCarrier - X(1) 
	/// CarrierName - X(40) 
	/// Jur - X(3) 
	/// City - X(25) 
	/// State - X(2) 
	/// Zip - X(10) 
	/// StreetNum - X(6) 
	/// StreetName - X(25) 
	/// StreetSuf - X(4) 
	/// StreetApt - X(5) 
	/// SourceOfCarrierName - X(1) 
	/// ConfigurationType - X(2) 
	/// OtherConfigurationDesc - X(25) 
	/// CargoBodyType - X(1) 
	/// OtherCargoBodyDesc - X(25) 
	/// VehicleGVWR - X(6) 
	/// TrailerGVWR - X(6) 
	/// TotalGVWR - X(6) 
	/// TotalAxles - X(2) 
	/// HazmatPlacard - X(1) 
	/// PlacardFourDigit - X(4) 
	/// PlacardOneDigit - X(1) 
	/// HazmatReleased - X(1) 
	/// FirstEvent - X(2) 
	/// SecondEvent - X(2) 
	/// ThirdEvent - X(2) 
	/// FourthEvent - X(2) 
	/// OtherEventDesc - X(25) 
	/// MSCAPFormDone - X(1) 
	/// MSCAPFormNum - X(20) 
	/// MSCAPInspectionCodeNum - X(20) 
	/// ModifiedTime - X(4) HHMM, if all zeros, server will set. Read-only, ignored on input.
	/// CreatedTime - X(4) HHMM, if all zeros, server will set. Read-only, ignored on input.
	/// Filler1 - X(606) 
	/// tFixedRecLen - This property returns the fixed length of the string for the current record.
	/// </summary> 
	[Serializable]
	public class TruckBusRI : IDisposable, IZalveroCommonObject
	{
		#region internals

		/// <summary>
		/// Set to true by Dispose(bool). No other shown member reads it; the field accessors keep
		/// working after disposal.
		/// </summary>
		bool _disposed;
		/// <summary>
		/// Defaults to false, so unless a caller turns trimming on, every setter right-pads shorter
		/// values to the full field width.
		/// </summary>
		private bool _autoTrimFields;
		/// <summary>
		/// Assigning tRecBuffer to itself first serializes the current values and then parses them
		/// back. That sends every stored field through its setter again under the new mode.
		/// Example: a City stored as "AB" plus 23 spaces becomes "AB" after switching to true, and
		/// switching back pads it to 25 characters again.
		/// </summary>
		public bool AutoTrimFields { get { return _autoTrimFields; } set { _autoTrimFields = value; tRecBuffer = tRecBuffer; } }

		/// <summary>
		/// Returns 48, the count of cases 0..47 in every field-number switch. The loops run from 0
		/// to tFieldCount - 1.
		/// </summary>
		public int tFieldCount { get { return _fieldCount; } }

        /// <summary>
        /// 1000 is the sum of all 48 field widths: Filler1 starts at offset 394 and is 606 wide. A
        /// buffer built from padded fields therefore fills this length exactly.
        /// </summary>
        private short _fixedRecordLength = 1000;
        public short tFixedRecLen { get { return _fixedRecordLength; } }

		public string tRecBuffer
		{
			get
			{
				string rec = string.Empty;
				// Resets the shared _recordToBuild. Without this reset, a second read would append
				// the fields after the previous read's text.
				PrepAddToRecord();
				for (short i = 0; i <= tFieldCount - 1; i++)
				{
					// Each value is right-padded to its field width before it is appended, so it
					// fills its slot exactly. AddToRecord gets -1 here, so it appends without
					// padding again. The setters cap values at their widths, so padding never
					// makes a slot wider than tFieldLength.
					if (tFieldName(i) != "VarPortion")
						AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    else if (tFieldName(i) == "VarPortion")
                        AddToRecord(tGetFieldValue(i), -1);
				}
				// GetRecord only pads a buffer shorter than 1000 characters. Here the 48 padded
				// fields already add up to exactly 1000, so the buffer comes back unchanged.
				return GetRecord(tFixedRecLen);
			}
			set
			{
				// Stores the incoming string and puts the 1-based cursor back to the first
				// character, so parsing always starts at DataVersion.
				PrepGetField(value);
				for (short i = 0; i <= tFieldCount - 1; i++)
				{
					// Fields are cut one after another by width, not by tFieldStartPosition, so
					// this order must match the layout. On input shorter than 1000 characters, the
					// field that would run past the end gets an empty string, and so does every
					// field after it. Example: a 10-character input fills DataVersion from the
					// first 2 characters. AccidentNum's 20-character slice then fails, so fields 1
					// to 47 receive "" (or spaces, if AutoTrimFields is false).
					if (tFieldName(i) != "VarPortion")
						tSetFieldValue(i, GetField(tFieldLength(i)));
					else if (tFieldName(i) == "VarPortion")
						tSetFieldValue(i, GetField(-1));
				}
			}
		}

		#endregion //end region internals

			#region DatasetFields

		/// <summary>
		/// Must equal the number of cases in the field-number switches, because tRecBuffer,
		/// tClearRec and the switches all assume fields 0..47.
		/// </summary>
		private int _fieldCount = 48;

		private string _dataVersion = string.Empty;
		/// <summary>
		/// Every field property follows the same rule. A value longer than the width keeps its
		/// first characters as they are, with no trim or pad. A value of the width or shorter is
		/// trimmed when AutoTrimFields is true, otherwise right-padded with spaces to the width. A
		/// null value throws at value.Length. Example: with trimming off, "A" becomes "A " here.
		/// </summary>
		public string DataVersion
		{
			set { if (value.Length > 2) _dataVersion = value.Substring(0, 2); else _dataVersion = GetAutoTrimmedField(value, 2); }
			get { return _dataVersion; }
        }

		private string _accidentNum = string.Empty;
		public string AccidentNum
		{
			// AccidentNum occupies offsets 2 to 21. An over-length value keeps its first 20
			// characters.
			set { if (value.Length > 20) _accidentNum = value.Substring(0, 20); else _accidentNum = GetAutoTrimmedField(value, 20); }
			get { return _accidentNum; }
        }

		private string _vehNum = string.Empty;
		public string VehNum
		{
			set { if (value.Length > 2) _vehNum = value.Substring(0, 2); else _vehNum = GetAutoTrimmedField(value, 2); }
			get { return _vehNum; }
        }

		private string _modifiedDate = string.Empty;
		public string ModifiedDate
		{
			set { if (value.Length > 8) _modifiedDate = value.Substring(0, 8); else _modifiedDate = GetAutoTrimmedField(value, 8); }
			get { return _modifiedDate; }
        }

		private string _modifiedID = string.Empty;
		public string ModifiedID
		{
			set { if (value.Length > 7) _modifiedID = value.Substring(0, 7); else _modifiedID = GetAutoTrimmedField(value, 7); }
			get { return _modifiedID; }
        }

		private string _createdDate = string.Empty;
		public string CreatedDate
		{
			set { if (value.Length > 8) _createdDate = value.Substring(0, 8); else _createdDate = GetAutoTrimmedField(value, 8); }
			get { return _createdDate; }
        }

		private string _createdID = string.Empty;
		public string CreatedID
		{
			set { if (value.Length > 7) _createdID = value.Substring(0, 7); else _createdID = GetAutoTrimmedField(value, 7); }
			get { return _createdID; }
        }

		private string _streetPreDir = string.Empty;
		public string StreetPreDir
		{
			set { if (value.Length > 2) _streetPreDir = value.Substring(0, 2); else _streetPreDir = GetAutoTrimmedField(value, 2); }
			get { return _streetPreDir; }
        }

		private string _streetPostDir = string.Empty;
		public string StreetPostDir
		{
			set { if (value.Length > 2) _streetPostDir = value.Substring(0, 2); else _streetPostDir = GetAutoTrimmedField(value, 2); }
			get { return _streetPostDir; }
        }

		private string _filler = string.Empty;
		public string Filler
		{
			// Filler is stored like any other field, 17 characters at offset 58, and round-trips
			// through the buffer unchanged.
			set { if (value.Length > 17) _filler = value.Substring(0, 17); else _filler = GetAutoTrimmedField(value, 17); }
			get { return _filler; }
        }

		private string _carrierUS_DOT = string.Empty;
		public string CarrierUS_DOT
		{
			set { if (value.Length > 7) _carrierUS_DOT = value.Substring(0, 7); else _carrierUS_DOT = GetAutoTrimmedField(value, 7); }
			get { return _carrierUS_DOT; }
        }

		private string _carrierICC_MC = string.Empty;
		public string CarrierICC_MC
		{
			set { if (value.Length > 6) _carrierICC_MC = value.Substring(0, 6); else _carrierICC_MC = GetAutoTrimmedField(value, 6); }
			get { return _carrierICC_MC; }
        }

		private string _carrierStateNum = string.Empty;
		public string CarrierStateNum
		{
			set { if (value.Length > 20) _carrierStateNum = value.Substring(0, 20); else _carrierStateNum = GetAutoTrimmedField(value, 20); }
			get { return _carrierStateNum; }
        }

		private string _carrierState = string.Empty;
		public string CarrierState
		{
			set { if (value.Length > 2) _carrierState = value.Substring(0, 2); else _carrierState = GetAutoTrimmedField(value, 2); }
			get { return _carrierState; }
        }

		private string _interstateCarrier = string.Empty;
		public string InterstateCarrier
		{
			set { if (value.Length > 1) _interstateCarrier = value.Substring(0, 1); else _interstateCarrier = GetAutoTrimmedField(value, 1); }
			get { return _interstateCarrier; }
        }

		private string _carrierName = string.Empty;
		public string CarrierName
		{
			// At 40 characters, CarrierName is the widest field before Filler1. Its slot is
			// offsets 111 to 150.
			set { if (value.Length > 40) _carrierName = value.Substring(0, 40); else _carrierName = GetAutoTrimmedField(value, 40); }
			get { return _carrierName; }
        }

		private string _jur = string.Empty;
		public string Jur
		{
			set { if (value.Length > 3) _jur = value.Substring(0, 3); else _jur = GetAutoTrimmedField(value, 3); }
			get { return _jur; }
        }

		private string _city = string.Empty;
		public string City
		{
			set { if (value.Length > 25) _city = value.Substring(0, 25); else _city = GetAutoTrimmedField(value, 25); }
			get { return _city; }
        }

		private string _state = string.Empty;
		public string State
		{
			set { if (value.Length > 2) _state = value.Substring(0, 2); else _state = GetAutoTrimmedField(value, 2); }
			get { return _state; }
        }

		private string _zip = string.Empty;
		public string Zip
		{
			set { if (value.Length > 10) _zip = value.Substring(0, 10); else _zip = GetAutoTrimmedField(value, 10); }
			get { return _zip; }
        }

		private string _streetNum = string.Empty;
		public string StreetNum
		{
			set { if (value.Length > 6) _streetNum = value.Substring(0, 6); else _streetNum = GetAutoTrimmedField(value, 6); }
			get { return _streetNum; }
        }

		private string _streetName = string.Empty;
		public string StreetName
		{
			set { if (value.Length > 25) _streetName = value.Substring(0, 25); else _streetName = GetAutoTrimmedField(value, 25); }
			get { return _streetName; }
        }

		private string _streetSuf = string.Empty;
		public string StreetSuf
		{
			set { if (value.Length > 4) _streetSuf = value.Substring(0, 4); else _streetSuf = GetAutoTrimmedField(value, 4); }
			get { return _streetSuf; }
        }

		private string _streetApt = string.Empty;
		public string StreetApt
		{
			set { if (value.Length > 5) _streetApt = value.Substring(0, 5); else _streetApt = GetAutoTrimmedField(value, 5); }
			get { return _streetApt; }
        }

		private string _sourceOfCarrierName = string.Empty;
		public string SourceOfCarrierName
		{
			set { if (value.Length > 1) _sourceOfCarrierName = value.Substring(0, 1); else _sourceOfCarrierName = GetAutoTrimmedField(value, 1); }
			get { return _sourceOfCarrierName; }
        }

		private string _configurationType = string.Empty;
		public string ConfigurationType
		{
			set { if (value.Length > 2) _configurationType = value.Substring(0, 2); else _configurationType = GetAutoTrimmedField(value, 2); }
			get { return _configurationType; }
        }

		private string _otherConfigurationDesc = string.Empty;
		public string OtherConfigurationDesc
		{
			// A 26-character input is cut to 25 and bypasses trimming, so trailing spaces inside
			// those 25 characters are kept.
			set { if (value.Length > 25) _otherConfigurationDesc = value.Substring(0, 25); else _otherConfigurationDesc = GetAutoTrimmedField(value, 25); }
			get { return _otherConfigurationDesc; }
        }

		private string _cargoBodyType = string.Empty;
		public string CargoBodyType
		{
			set { if (value.Length > 1) _cargoBodyType = value.Substring(0, 1); else _cargoBodyType = GetAutoTrimmedField(value, 1); }
			get { return _cargoBodyType; }
        }

		private string _otherCargoBodyDesc = string.Empty;
		public string OtherCargoBodyDesc
		{
			set { if (value.Length > 25) _otherCargoBodyDesc = value.Substring(0, 25); else _otherCargoBodyDesc = GetAutoTrimmedField(value, 25); }
			get { return _otherCargoBodyDesc; }
        }

		private string _vehicleGVWR = string.Empty;
		public string VehicleGVWR
		{
			set { if (value.Length > 6) _vehicleGVWR = value.Substring(0, 6); else _vehicleGVWR = GetAutoTrimmedField(value, 6); }
			get { return _vehicleGVWR; }
        }

		private string _trailerGVWR = string.Empty;
		public string TrailerGVWR
		{
			set { if (value.Length > 6) _trailerGVWR = value.Substring(0, 6); else _trailerGVWR = GetAutoTrimmedField(value, 6); }
			get { return _trailerGVWR; }
        }

		private string _totalGVWR = string.Empty;
		public string TotalGVWR
		{
			set { if (value.Length > 6) _totalGVWR = value.Substring(0, 6); else _totalGVWR = GetAutoTrimmedField(value, 6); }
			get { return _totalGVWR; }
        }

		private string _totalAxles = string.Empty;
		public string TotalAxles
		{
			set { if (value.Length > 2) _totalAxles = value.Substring(0, 2); else _totalAxles = GetAutoTrimmedField(value, 2); }
			get { return _totalAxles; }
        }

		private string _hazmatPlacard = string.Empty;
		public string HazmatPlacard
		{
			set { if (value.Length > 1) _hazmatPlacard = value.Substring(0, 1); else _hazmatPlacard = GetAutoTrimmedField(value, 1); }
			get { return _hazmatPlacard; }
        }

		private string _placardFourDigit = string.Empty;
		public string PlacardFourDigit
		{
			set { if (value.Length > 4) _placardFourDigit = value.Substring(0, 4); else _placardFourDigit = GetAutoTrimmedField(value, 4); }
			get { return _placardFourDigit; }
        }

		private string _placardOneDigit = string.Empty;
		public string PlacardOneDigit
		{
			set { if (value.Length > 1) _placardOneDigit = value.Substring(0, 1); else _placardOneDigit = GetAutoTrimmedField(value, 1); }
			get { return _placardOneDigit; }
        }

		private string _hazmatReleased = string.Empty;
		public string HazmatReleased
		{
			set { if (value.Length > 1) _hazmatReleased = value.Substring(0, 1); else _hazmatReleased = GetAutoTrimmedField(value, 1); }
			get { return _hazmatReleased; }
        }

		private string _firstEvent = string.Empty;
		public string FirstEvent
		{
			set { if (value.Length > 2) _firstEvent = value.Substring(0, 2); else _firstEvent = GetAutoTrimmedField(value, 2); }
			get { return _firstEvent; }
        }

		private string _secondEvent = string.Empty;
		public string SecondEvent
		{
			set { if (value.Length > 2) _secondEvent = value.Substring(0, 2); else _secondEvent = GetAutoTrimmedField(value, 2); }
			get { return _secondEvent; }
        }

		private string _thirdEvent = string.Empty;
		public string ThirdEvent
		{
			set { if (value.Length > 2) _thirdEvent = value.Substring(0, 2); else _thirdEvent = GetAutoTrimmedField(value, 2); }
			get { return _thirdEvent; }
        }

		private string _fourthEvent = string.Empty;
		public string FourthEvent
		{
			set { if (value.Length > 2) _fourthEvent = value.Substring(0, 2); else _fourthEvent = GetAutoTrimmedField(value, 2); }
			get { return _fourthEvent; }
        }

		private string _otherEventDesc = string.Empty;
		public string OtherEventDesc
		{
			set { if (value.Length > 25) _otherEventDesc = value.Substring(0, 25); else _otherEventDesc = GetAutoTrimmedField(value, 25); }
			get { return _otherEventDesc; }
        }

		private string _mSCAPFormDone = string.Empty;
		public string MSCAPFormDone
		{
			set { if (value.Length > 1) _mSCAPFormDone = value.Substring(0, 1); else _mSCAPFormDone = GetAutoTrimmedField(value, 1); }
			get { return _mSCAPFormDone; }
        }

		private string _mSCAPFormNum = string.Empty;
		public string MSCAPFormNum
		{
			set { if (value.Length > 20) _mSCAPFormNum = value.Substring(0, 20); else _mSCAPFormNum = GetAutoTrimmedField(value, 20); }
			get { return _mSCAPFormNum; }
        }

		private string _mSCAPInspectionCodeNum = string.Empty;
		public string MSCAPInspectionCodeNum
		{
			set { if (value.Length > 20) _mSCAPInspectionCodeNum = value.Substring(0, 20); else _mSCAPInspectionCodeNum = GetAutoTrimmedField(value, 20); }
			get { return _mSCAPInspectionCodeNum; }
        }

		private string _modifiedTime = string.Empty;
		public string ModifiedTime
		{
			set { if (value.Length > 4) _modifiedTime = value.Substring(0, 4); else _modifiedTime = GetAutoTrimmedField(value, 4); }
			get { return _modifiedTime; }
        }

		private string _createdTime = string.Empty;
		public string CreatedTime
		{
			set { if (value.Length > 4) _createdTime = value.Substring(0, 4); else _createdTime = GetAutoTrimmedField(value, 4); }
			get { return _createdTime; }
        }

		private string _filler1 = string.Empty;
		public string Filler1
		{
			// At 606 characters, Filler1 is the last slot (offsets 394 to 999) and fills the
			// record up to its 1000-character length.
			set { if (value.Length > 606) _filler1 = value.Substring(0, 606); else _filler1 = GetAutoTrimmedField(value, 606); }
			get { return _filler1; }
		}

		#endregion //end region DatasetFields
		#region BasicMethods
		/// <summary>
		/// Fields start as string.Empty, not padded. Reading tRecBuffer on a new instance still
		/// yields 1000 spaces, because the getter pads each field.
		/// </summary>
		public TruckBusRI()
		{
		}
		
		/// <summary>
		/// Goes through Dispose(true), which only marks the instance as disposed. None of the shown
		/// fields hold a resource that needs releasing.
		/// </summary>
		public void Dispose()
		{
			// Dispose of unmanaged resources.
			Dispose(true);
			// Suppress finalization.
			GC.SuppressFinalize(this);
		}
		
		/// <summary>
		/// The disposing argument does not change the outcome. The flag ends up true whether or not
		/// it was already set, so repeated calls leave the same state.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if (!_disposed)
			{
			}
			_disposed = true;
		}
		#endregion //end region BasicMethods
		#region FieldsMethods
		/// <summary>
		/// Maps a field number to its property name. Numbers outside 0..47 give an empty string.
		/// For every valid field it is the inverse of tFieldByName.
		/// </summary>
		public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return "DataVersion";
				case 1:
					return "AccidentNum";
				case 2:
					return "VehNum";
				case 3:
					return "ModifiedDate";
				case 4:
					return "ModifiedID";
				case 5:
					return "CreatedDate";
				case 6:
					return "CreatedID";
				case 7:
					return "StreetPreDir";
				case 8:
					return "StreetPostDir";
				case 9:
					return "Filler";
				case 10:
					return "CarrierUS_DOT";
				case 11:
					return "CarrierICC_MC";
				case 12:
					return "CarrierStateNum";
				case 13:
					return "CarrierState";
				case 14:
					return "InterstateCarrier";
				case 15:
					return "CarrierName";
				case 16:
					return "Jur";
				case 17:
					return "City";
				case 18:
					return "State";
				case 19:
					return "Zip";
				case 20:
					return "StreetNum";
				case 21:
					return "StreetName";
				case 22:
					return "StreetSuf";
				case 23:
					return "StreetApt";
				case 24:
					return "SourceOfCarrierName";
				case 25:
					return "ConfigurationType";
				case 26:
					return "OtherConfigurationDesc";
				case 27:
					return "CargoBodyType";
				case 28:
					return "OtherCargoBodyDesc";
				case 29:
					return "VehicleGVWR";
				case 30:
					return "TrailerGVWR";
				case 31:
					return "TotalGVWR";
				case 32:
					return "TotalAxles";
				case 33:
					return "HazmatPlacard";
				case 34:
					return "PlacardFourDigit";
				case 35:
					return "PlacardOneDigit";
				case 36:
					return "HazmatReleased";
				case 37:
					return "FirstEvent";
				case 38:
					return "SecondEvent";
				case 39:
					return "ThirdEvent";
				case 40:
					return "FourthEvent";
				case 41:
					return "OtherEventDesc";
				case 42:
					return "MSCAPFormDone";
				case 43:
					return "MSCAPFormNum";
				case 44:
					return "MSCAPInspectionCodeNum";
				case 45:
					return "ModifiedTime";
				case 46:
					return "CreatedTime";
				case 47:
					return "Filler1";
				default:
					return string.Empty;
			}
		}
		
		/// <summary>
		/// The match is exact and case-sensitive. An unknown name returns -1. The other
		/// field-number methods treat -1 as out of range and return "", 0 or do nothing.
		/// </summary>
		public short tFieldByName(string fieldName)
		{
			switch (fieldName)
			{
				case "DataVersion":
					return 0;
				case "AccidentNum":
					return 1;
				case "VehNum":
					return 2;
				case "ModifiedDate":
					return 3;
				case "ModifiedID":
					return 4;
				case "CreatedDate":
					return 5;
				case "CreatedID":
					return 6;
				case "StreetPreDir":
					return 7;
				case "StreetPostDir":
					return 8;
				case "Filler":
					return 9;
				case "CarrierUS_DOT":
					return 10;
				case "CarrierICC_MC":
					return 11;
				case "CarrierStateNum":
					return 12;
				case "CarrierState":
					return 13;
				case "InterstateCarrier":
					return 14;
				case "CarrierName":
					return 15;
				case "Jur":
					return 16;
				case "City":
					return 17;
				case "State":
					return 18;
				case "Zip":
					return 19;
				case "StreetNum":
					return 20;
				case "StreetName":
					return 21;
				case "StreetSuf":
					return 22;
				case "StreetApt":
					return 23;
				case "SourceOfCarrierName":
					return 24;
				case "ConfigurationType":
					return 25;
				case "OtherConfigurationDesc":
					return 26;
				case "CargoBodyType":
					return 27;
				case "OtherCargoBodyDesc":
					return 28;
				case "VehicleGVWR":
					return 29;
				case "TrailerGVWR":
					return 30;
				case "TotalGVWR":
					return 31;
				case "TotalAxles":
					return 32;
				case "HazmatPlacard":
					return 33;
				case "PlacardFourDigit":
					return 34;
				case "PlacardOneDigit":
					return 35;
				case "HazmatReleased":
					return 36;
				case "FirstEvent":
					return 37;
				case "SecondEvent":
					return 38;
				case "ThirdEvent":
					return 39;
				case "FourthEvent":
					return 40;
				case "OtherEventDesc":
					return 41;
				case "MSCAPFormDone":
					return 42;
				case "MSCAPFormNum":
					return 43;
				case "MSCAPInspectionCodeNum":
					return 44;
				case "ModifiedTime":
					return 45;
				case "CreatedTime":
					return 46;
				case "Filler1":
					return 47;
				default:
					return -1;
			}
		}
		
		/// <summary>
		/// Offsets are 0-based, and each start equals the previous start plus the previous width.
		/// Example: CarrierName starts at 111, which is InterstateCarrier's 110 plus its width of
		/// 1. An out-of-range number returns 0, the same value as field 0, so callers must validate
		/// the number first. Building and parsing the buffer do not call this method; they rely on
		/// the sequential field order.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 2;
				case 2:
					return 22;
				case 3:
					return 24;
				case 4:
					return 32;
				case 5:
					return 39;
				case 6:
					return 47;
				case 7:
					return 54;
				case 8:
					return 56;
				case 9:
					return 58;
				case 10:
					return 75;
				case 11:
					return 82;
				case 12:
					return 88;
				case 13:
					return 108;
				case 14:
					return 110;
				case 15:
					return 111;
				case 16:
					return 151;
				case 17:
					return 154;
				case 18:
					return 179;
				case 19:
					return 181;
				case 20:
					return 191;
				case 21:
					return 197;
				case 22:
					return 222;
				case 23:
					return 226;
				case 24:
					return 231;
				case 25:
					return 232;
				case 26:
					return 234;
				case 27:
					return 259;
				case 28:
					return 260;
				case 29:
					return 285;
				case 30:
					return 291;
				case 31:
					return 297;
				case 32:
					return 303;
				case 33:
					return 305;
				case 34:
					return 306;
				case 35:
					return 310;
				case 36:
					return 311;
				case 37:
					return 312;
				case 38:
					return 314;
				case 39:
					return 316;
				case 40:
					return 318;
				case 41:
					return 320;
				case 42:
					return 345;
				case 43:
					return 346;
				case 44:
					return 366;
				case 45:
					return 386;
				case 46:
					return 390;
				case 47:
					return 394;
				default:
					return 0;
			}
		}
		
		/// <summary>
		/// These widths must match the limits in the property setters, since tRecBuffer pads and
		/// slices by these values. An out-of-range number gives 0.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 2;
				case 1:
					return 20;
				case 2:
					return 2;
				case 3:
					return 8;
				case 4:
					return 7;
				case 5:
					return 8;
				case 6:
					return 7;
				case 7:
					return 2;
				case 8:
					return 2;
				case 9:
					return 17;
				case 10:
					return 7;
				case 11:
					return 6;
				case 12:
					return 20;
				case 13:
					return 2;
				case 14:
					return 1;
				case 15:
					return 40;
				case 16:
					return 3;
				case 17:
					return 25;
				case 18:
					return 2;
				case 19:
					return 10;
				case 20:
					return 6;
				case 21:
					return 25;
				case 22:
					return 4;
				case 23:
					return 5;
				case 24:
					return 1;
				case 25:
					return 2;
				case 26:
					return 25;
				case 27:
					return 1;
				case 28:
					return 25;
				case 29:
					return 6;
				case 30:
					return 6;
				case 31:
					return 6;
				case 32:
					return 2;
				case 33:
					return 1;
				case 34:
					return 4;
				case 35:
					return 1;
				case 36:
					return 1;
				case 37:
					return 2;
				case 38:
					return 2;
				case 39:
					return 2;
				case 40:
					return 2;
				case 41:
					return 25;
				case 42:
					return 1;
				case 43:
					return 20;
				case 44:
					return 20;
				case 45:
					return 4;
				case 46:
					return 4;
				case 47:
					return 606;
				default:
					return 0;
			}
		}
		
		/// <summary>
		/// Returns the stored value. When trimming is on, that value may be shorter than the field
		/// width; otherwise it is padded. Numbers outside 0..47 give "".
		/// </summary>
		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return DataVersion;
				case 1:
					return AccidentNum;
				case 2:
					return VehNum;
				case 3:
					return ModifiedDate;
				case 4:
					return ModifiedID;
				case 5:
					return CreatedDate;
				case 6:
					return CreatedID;
				case 7:
					return StreetPreDir;
				case 8:
					return StreetPostDir;
				case 9:
					return Filler;
				case 10:
					return CarrierUS_DOT;
				case 11:
					return CarrierICC_MC;
				case 12:
					return CarrierStateNum;
				case 13:
					return CarrierState;
				case 14:
					return InterstateCarrier;
				case 15:
					return CarrierName;
				case 16:
					return Jur;
				case 17:
					return City;
				case 18:
					return State;
				case 19:
					return Zip;
				case 20:
					return StreetNum;
				case 21:
					return StreetName;
				case 22:
					return StreetSuf;
				case 23:
					return StreetApt;
				case 24:
					return SourceOfCarrierName;
				case 25:
					return ConfigurationType;
				case 26:
					return OtherConfigurationDesc;
				case 27:
					return CargoBodyType;
				case 28:
					return OtherCargoBodyDesc;
				case 29:
					return VehicleGVWR;
				case 30:
					return TrailerGVWR;
				case 31:
					return TotalGVWR;
				case 32:
					return TotalAxles;
				case 33:
					return HazmatPlacard;
				case 34:
					return PlacardFourDigit;
				case 35:
					return PlacardOneDigit;
				case 36:
					return HazmatReleased;
				case 37:
					return FirstEvent;
				case 38:
					return SecondEvent;
				case 39:
					return ThirdEvent;
				case 40:
					return FourthEvent;
				case 41:
					return OtherEventDesc;
				case 42:
					return MSCAPFormDone;
				case 43:
					return MSCAPFormNum;
				case 44:
					return MSCAPInspectionCodeNum;
				case 45:
					return ModifiedTime;
				case 46:
					return CreatedTime;
				case 47:
					return Filler1;
				default:
					return string.Empty;
			}
		}
		
		/// <summary>
		/// Assigns through the property setters, so truncation, trimming and padding all apply.
		/// Numbers outside 0..47 fall through the switch and change nothing.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0:
					DataVersion = fieldValue;
					break;
				case 1:
					AccidentNum = fieldValue;
					break;
				case 2:
					VehNum = fieldValue;
					break;
				case 3:
					ModifiedDate = fieldValue;
					break;
				case 4:
					ModifiedID = fieldValue;
					break;
				case 5:
					CreatedDate = fieldValue;
					break;
				case 6:
					CreatedID = fieldValue;
					break;
				case 7:
					StreetPreDir = fieldValue;
					break;
				case 8:
					StreetPostDir = fieldValue;
					break;
				case 9:
					Filler = fieldValue;
					break;
				case 10:
					CarrierUS_DOT = fieldValue;
					break;
				case 11:
					CarrierICC_MC = fieldValue;
					break;
				case 12:
					CarrierStateNum = fieldValue;
					break;
				case 13:
					CarrierState = fieldValue;
					break;
				case 14:
					InterstateCarrier = fieldValue;
					break;
				case 15:
					CarrierName = fieldValue;
					break;
				case 16:
					Jur = fieldValue;
					break;
				case 17:
					City = fieldValue;
					break;
				case 18:
					State = fieldValue;
					break;
				case 19:
					Zip = fieldValue;
					break;
				case 20:
					StreetNum = fieldValue;
					break;
				case 21:
					StreetName = fieldValue;
					break;
				case 22:
					StreetSuf = fieldValue;
					break;
				case 23:
					StreetApt = fieldValue;
					break;
				case 24:
					SourceOfCarrierName = fieldValue;
					break;
				case 25:
					ConfigurationType = fieldValue;
					break;
				case 26:
					OtherConfigurationDesc = fieldValue;
					break;
				case 27:
					CargoBodyType = fieldValue;
					break;
				case 28:
					OtherCargoBodyDesc = fieldValue;
					break;
				case 29:
					VehicleGVWR = fieldValue;
					break;
				case 30:
					TrailerGVWR = fieldValue;
					break;
				case 31:
					TotalGVWR = fieldValue;
					break;
				case 32:
					TotalAxles = fieldValue;
					break;
				case 33:
					HazmatPlacard = fieldValue;
					break;
				case 34:
					PlacardFourDigit = fieldValue;
					break;
				case 35:
					PlacardOneDigit = fieldValue;
					break;
				case 36:
					HazmatReleased = fieldValue;
					break;
				case 37:
					FirstEvent = fieldValue;
					break;
				case 38:
					SecondEvent = fieldValue;
					break;
				case 39:
					ThirdEvent = fieldValue;
					break;
				case 40:
					FourthEvent = fieldValue;
					break;
				case 41:
					OtherEventDesc = fieldValue;
					break;
				case 42:
					MSCAPFormDone = fieldValue;
					break;
				case 43:
					MSCAPFormNum = fieldValue;
					break;
				case 44:
					MSCAPInspectionCodeNum = fieldValue;
					break;
				case 45:
					ModifiedTime = fieldValue;
					break;
				case 46:
					CreatedTime = fieldValue;
					break;
				case 47:
					Filler1 = fieldValue;
					break;
			}
		}

		/// <summary>
		/// Each setter receives "", so afterwards the fields hold empty strings when AutoTrimFields
		/// is true, or spaces of each field's width when it is false.
		/// </summary>
		public void tClearRec()
		{
			for (short x = 0; x <= tFieldCount - 1; x++)
				tSetFieldValue(x, string.Empty);
		}

		/// <summary>
		/// Copies by round-tripping the source's serialized buffer, so the source's values are
		/// reparsed under this object's AutoTrimFields setting. The record is cleared instead, by
		/// parsing an empty buffer, when the source is null, has a different type name, or any step
		/// throws.
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					// Only the simple type Name is compared. A same-named class from another
					// namespace passes this check, but then PropertyInfo.GetValue throws for an
					// object of the wrong type. The catch block handles that by clearing the
					// record.
					if (sourceRecObj.GetType().Name == this.GetType().Name)
					{
						//Get the source data object record buffer and assign it to this object buffer
						this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					}
					else
						this.tRecBuffer = string.Empty;
				}
				else
					this.tRecBuffer = string.Empty;
			}
			catch
			{
				// Parsing an empty string makes GetField fail on the first field, so every field
				// ends up empty (or all spaces when trimming is off).
				this.tRecBuffer = string.Empty;
			}
		}
		
		#endregion //end region FieldsMethods
		#region HelperMethods
		/// <summary>
		/// Trim removes both leading and trailing whitespace, so leading spaces inside a field are
		/// lost when trimming is on. fieldLength matters only for padding.
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			if (_autoTrimFields)
				return fieldValue.Trim();
			else
				return fieldValue.PadRight(fieldLength);
		}

		/// <summary>
		/// Holds the record while tRecBuffer's getter assembles it. PrepAddToRecord resets it,
		/// AddToRecord appends to it, and GetRecord reads it.
		/// </summary>
		string _recordToBuild;

		private void PrepAddToRecord()
		{
			// Without this reset, each read of tRecBuffer would append to the text from the
			// previous read.
			_recordToBuild = string.Empty;
		}

		/// <summary>
		/// A positive length pads the field before appending. Zero or a negative length appends it
		/// as-is. Neither path truncates, so an over-long field would make the record longer.
		/// </summary>
		private void AddToRecord(string field, short fieldLength)
		{
			if (fieldLength > 0)
				_recordToBuild = _recordToBuild + field.PadRight(fieldLength);
			else
				_recordToBuild = _recordToBuild + field;
		}

		/// <summary>
		/// Holds the string being parsed by tRecBuffer's setter. PrepGetField sets it.
		/// </summary>
		string _recordToSplit;
		/// <summary>
		/// Holds the 1-based position of the next unread character, or -1 once the record is
		/// exhausted or a slice has failed.
		/// </summary>
		short _nextStartField;

		private void PrepGetField(string entireRecord)
		{
			//NOTE: SEE FUNC GetField
			_recordToSplit = entireRecord;
			// The cursor is 1-based because GetField subtracts 1 before calling Substring.
			_nextStartField = 1;
		}

		/// <summary>
		/// Returns the next slice and advances the cursor. Once the cursor is -1, every later call
		/// returns "" without touching the string. Example: with a full 1000-character record, the
		/// cursor stands at 395 before Filler1 and moves to 1001 after it. Since 1001 exceeds the
		/// length, the cursor becomes -1.
		/// </summary>
		private string GetField(short fieldLength)
		{
			string tempField = string.Empty;
			try
			{
				//NOTE: _nextStartField IS SET TO 1 BY PrepGetField.
				if (_nextStartField > 0)
				{
					//GRAB A FIELD FROM THE RECORD
					if (fieldLength > 0)
					{
						// Substring throws if fewer than fieldLength characters remain. The catch
						// turns that into "" and ends parsing, so a partial trailing field is
						// dropped rather than returned short.
						tempField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						// Example: with a 22-character record, AccidentNum advances the cursor
						// from 3 to 23. That exceeds the length, so the cursor becomes -1, and the
						// remaining fields come back empty without any exception.
						_nextStartField += fieldLength;
						//THE STRING BEING SUBSTRING'd IS NOT 0 BASED :(
						//SO WE CHECK _nextStartField AGAINST Length TO SEE IF
						//WE ARE AT THE END
						if (_nextStartField > _recordToSplit.Length)
							_nextStartField = -1;
					}
						//NO FIELDLENGTH WAS GIVEN - WANTS WHATEVER IS LEFT OF RECORD.
						//I HOPE THIS RECORD ONLY HAS ONE [REST-OF-LINE] TYPE FIELD.
					else
					{
						// A zero or negative length takes everything from the cursor to the end of
						// the string, and then marks the record as exhausted.
						tempField = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				// This catch also covers a null record, where Substring throws on the null string.
				// Every field then parses as empty.
				_nextStartField = -1;
				return string.Empty;
			}
			return tempField;
		}

		/// <summary>
		/// A buffer shorter than smallestLength is padded to exactly that length; the Substring
		/// after PadRight returns the padded string unchanged. A buffer of that length or longer is
		/// returned as-is, not cut. When smallestLength is zero or negative, the buffer is also
		/// returned unchanged.
		/// </summary>
		private string GetRecord(short smallestLength)
		{
			string tempRec = string.Empty;
			if (_recordToBuild.Length < smallestLength)
			{
				//WE HAD A FIXED RECORD LENGTH.
				//OUR RECORD IS TOO SMALL, SO PAD IT TO THE SPECIFIED LENGTH.
				if (smallestLength > 0)
					tempRec = (_recordToBuild.PadRight(smallestLength)).Substring(0, smallestLength);
					//ALL INPUT FIELD LENGTHS WERE FIXED. OUR RECORD IS COMPLETE.
				else
					tempRec = _recordToBuild;
			}
			else
			//WE HAD A 1000 BYTE. RETURN WHATEVER WE HAVE, EVEN IF IT'S NOT
			//1000 BYTES.
				tempRec = _recordToBuild;
			return tempRec;
		}
		#endregion //end region HelperMethods
	} //end class definition
} //end namespace
