/*
 * Converts between one fixed-width record string of 982 characters and 40 separate string fields,
 * each held in its own property. Reading tRecBuffer pads every field to its width and joins them
 * in field order. Assigning tRecBuffer walks a cursor through the string, cuts consecutive slices
 * and passes each one through that field's property setter, which truncates, trims or pads it.
 * Field numbers 0 to 39 key five parallel switch tables for name, start, length, get and set.
 * Those tables must agree with each other and with tFieldCount and tFixedRecLen. The build and
 * parse steps keep their work in instance fields, so each buffer operation must start with its
 * Prep call.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// The purpose of this object is strictly for transfering discrete information to a single mobile.
	/// 
	/// If you have AutoTrimFields enabled, all leading and trailing spaces are trimmed off of your
	/// assigned values. The benefit of disabling it is that you retain your leading and trailing
	/// spaces.
	/// 
	/// On Zalvero View - Mobile Interface Record Structure:
	/// Most mobile communication records for Zalvero View are simple undelimited strings that are a combination of
	/// fixed and variable length fields. A record structure is essentially a template. It predetermines
	/// the type and number of fields that will be sent by specifying the order and length of fixed length
	/// fields and the order of variable length fields. Fixed length fields are formatted fields that do not
	/// compress unused space. Variable length fields compress out unused space.
	/// </summary>
	[Serializable()]
	public class VehScrCTString :
		IDisposable, IZalveroCommonObject
	{
		private bool _disposed = false;
		/// <summary>
		/// False by default, so setters store short values padded with spaces to full width; when
		/// true, they store them trimmed.
		/// </summary>
		private bool _autoTrimFields = false;
		public bool AutoTrimFields
		{
			get { return _autoTrimFields; }
			set
			{
				_autoTrimFields = value;
				// Rebuilds the record from the current values and parses it back, so every stored
				// value passes through its setter again under the new setting. Turning trimming on
				// strips the padding already stored, and turning it off pads trimmed values back
				// out.
				tRecBuffer = tRecBuffer; // for variable-length field reparsing
			}
		}
		
		/// <summary>
		/// Equals the start of the last field plus its length, 362 + 620, so a full record built
		/// from the tables fills exactly this width.
		/// </summary>
		private const short _fixedRecordLength = 982;
		/// <summary>
		/// The switch tables below number the fields 0 to 39; the loops run fieldNumber from 0 to
		/// this value minus one.
		/// </summary>
		private const int _fieldCount = 40;
		
		/// <summary>
		/// Input string for the parse started by PrepGetField; GetField reads from it.
		/// </summary>
		private string _recordToSplit;
		/// <summary>
		/// One-based position of the next character GetField will read; -1 means the record is used
		/// up and later fields come back empty.
		/// </summary>
		private short _nextStartField;
		
		/// <summary>
		/// Output string that AddToRecord appends to; PrepAddToRecord empties it and GetRecord
		/// returns it.
		/// </summary>
		private string _recordToBuild;
		
		/// <summary>
		/// These start as empty strings rather than padded values, because no setter has run yet;
		/// the tRecBuffer getter pads them to width anyway.
		/// </summary>
		private string _vehicle = string.Empty;
		private string _towedToCode = string.Empty;
		private string _towedToDesc = string.Empty;
		private string _towedByCode = string.Empty;
		private string _towedByDesc = string.Empty;
		private string _direction = string.Empty;
		private string _route = string.Empty;
		private string _vehType = string.Empty;
		private string _damage = string.Empty;
		private string _towedDueToDamage = string.Empty;
		private string _bodyType = string.Empty;
		private string _objStruck1 = string.Empty;
		private string _objLoc1 = string.Empty;
		private string _objStruck2 = string.Empty;
		private string _objLoc2 = string.Empty;
		private string _maneuverPrefix = string.Empty;
		private string _maneuverSuffix = string.Empty;
		private string _properLicenseClass = string.Empty;
		private string _enforcementActionTaken = string.Empty;
		private string _statuteOrOrdinanceNum = string.Empty;
		private string _subjectofAction = string.Empty;
		private string _carrierName = string.Empty;
		private string _carrierAddress = string.Empty;
		private string _trailerType = string.Empty;
		private string _axles = string.Empty;
		private string _nameSourcePDV = string.Empty;
		private string _defectiveEquipment = string.Empty;
		private string _grossRatingNum = string.Empty;
		private string _usdotIccmc = string.Empty;
		private string _dotNum = string.Empty;
		private string _event1 = string.Empty;
		private string _event2 = string.Empty;
		private string _event3 = string.Empty;
		private string _event4 = string.Empty;
		private string _hazCargoReleased = string.Empty;
		private string _placardRequired = string.Empty;
		private string _displayed = string.Empty;
		private string _hazmatNum1 = string.Empty;
		private string _hazmatNum = string.Empty;
		private string _filler = string.Empty;
		
		public VehScrCTString()
			: base()
		{
		}
		
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		
		/// <summary>
		/// No resources are held; the flag only records that Dispose ran, and later calls change
		/// nothing.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if (!(_disposed))
			{
				_disposed = true;
			}
		}
		
		/// <summary>
		/// Bound for the field loops in tRecBuffer and tClearRec; it must match the highest case
		/// number in the switch tables plus one.
		/// </summary>
		public int tFieldCount
		{
			get { return _fieldCount; }
		}
		
		public short tFixedRecLen
		{
			get { return _fixedRecordLength; }
		}
		
		public string tRecBuffer
		{
			// Builds the record in field order. Each stored value is at most its field width, so
			// padding makes each slice exactly tFieldLength long and puts it at its
			// tFieldStartPosition.
			get
			{
				PrepAddToRecord();
				for (short fieldNumber = 0; fieldNumber <= tFieldCount - 1; fieldNumber++)
				{
					// No name returned by tFieldName for 0 to 39 equals this text, so each field
					// here takes the padded branch.
					if (tFieldName(fieldNumber) != "VarPortion")
						AddToRecord(tGetFieldValue(fieldNumber).PadRight(tFieldLength(fieldNumber)), -1);
					else
						AddToRecord(tGetFieldValue(fieldNumber), -1);
				}
				// The joined fields already total 982 characters, so GetRecord returns them
				// unchanged; it pads only shorter output.
				return GetRecord(tFixedRecLen);
			}
			set
			{
				// Parses the assigned string from its first character, slicing fields in table
				// order with no separators. Null or too-short input leaves the remaining fields
				// empty, because GetField then returns empty strings and each setter stores them.
				PrepGetField(value);
				for (short fieldNumber = 0; fieldNumber <= tFieldCount - 1; fieldNumber++)
				{
					// The slice length comes from tFieldLength, so the order of the cases there
					// decides where each field is read from.
					if (tFieldName(fieldNumber) != "VarPortion")
						tSetFieldValue(fieldNumber, GetField(tFieldLength(fieldNumber)));
					else
						tSetFieldValue(fieldNumber, GetField(-1));
				}
			}
		}
		
		public string Vehicle
		{
			get { return _vehicle; }
			set
			{
				// Longer values are cut to 95 characters without trimming. Shorter values go
				// through GetAutoTrimmedField. A null value throws at the Length check.
				if (value.Length > 95)
					_vehicle = value.Substring(0, 95);
				else
					_vehicle = GetAutoTrimmedField(value, 95);
			}
		}
		
		public string TowedToCode
		{
			get { return _towedToCode; }
			set
			{
				// Truncation ignores AutoTrimFields. With trimming on, "  AB12" has six
				// characters, so it is cut to "  AB1" and keeps its leading spaces, while "  AB"
				// is stored as "AB".
				if (value.Length > 5)
					_towedToCode = value.Substring(0, 5);
				else
					_towedToCode = GetAutoTrimmedField(value, 5);
			}
		}
		
		public string TowedToDesc
		{
			get { return _towedToDesc; }
			set
			{
				if (value.Length > 30)
					_towedToDesc = value.Substring(0, 30);
				else
					_towedToDesc = GetAutoTrimmedField(value, 30);
			}
		}
		
		public string TowedByCode
		{
			get { return _towedByCode; }
			set
			{
				if (value.Length > 5)
					_towedByCode = value.Substring(0, 5);
				else
					_towedByCode = GetAutoTrimmedField(value, 5);
			}
		}
		
		public string TowedByDesc
		{
			get { return _towedByDesc; }
			set
			{
				if (value.Length > 30)
					_towedByDesc = value.Substring(0, 30);
				else
					_towedByDesc = GetAutoTrimmedField(value, 30);
			}
		}
		
		public string Direction
		{
			get { return _direction; }
			set
			{
				// With trimming off, an empty string is stored as one space; with trimming on, " "
				// is stored as an empty string.
				if (value.Length > 1)
					_direction = value.Substring(0, 1);
				else
					_direction = GetAutoTrimmedField(value, 1);
			}
		}
		
		public string Route
		{
			get { return _route; }
			set
			{
				if (value.Length > 25)
					_route = value.Substring(0, 25);
				else
					_route = GetAutoTrimmedField(value, 25);
			}
		}
		
		public string VehType
		{
			get { return _vehType; }
			set
			{
				if (value.Length > 2)
					_vehType = value.Substring(0, 2);
				else
					_vehType = GetAutoTrimmedField(value, 2);
			}
		}
		
		public string Damage
		{
			get { return _damage; }
			set
			{
				if (value.Length > 35)
					_damage = value.Substring(0, 35);
				else
					_damage = GetAutoTrimmedField(value, 35);
			}
		}
		
		public string TowedDueToDamage
		{
			get { return _towedDueToDamage; }
			set
			{
				if (value.Length > 1)
					_towedDueToDamage = value.Substring(0, 1);
				else
					_towedDueToDamage = GetAutoTrimmedField(value, 1);
			}
		}
		
		public string BodyType
		{
			get { return _bodyType; }
			set
			{
				if (value.Length > 7)
					_bodyType = value.Substring(0, 7);
				else
					_bodyType = GetAutoTrimmedField(value, 7);
			}
		}
		
		public string ObjStruck1
		{
			get { return _objStruck1; }
			set
			{
				if (value.Length > 2)
					_objStruck1 = value.Substring(0, 2);
				else
					_objStruck1 = GetAutoTrimmedField(value, 2);
			}
		}
		
		public string ObjLoc1
		{
			get { return _objLoc1; }
			set
			{
				if (value.Length > 1)
					_objLoc1 = value.Substring(0, 1);
				else
					_objLoc1 = GetAutoTrimmedField(value, 1);
			}
		}
		
		public string ObjStruck2
		{
			get { return _objStruck2; }
			set
			{
				if (value.Length > 2)
					_objStruck2 = value.Substring(0, 2);
				else
					_objStruck2 = GetAutoTrimmedField(value, 2);
			}
		}
		
		public string ObjLoc2
		{
			get { return _objLoc2; }
			set
			{
				if (value.Length > 1)
					_objLoc2 = value.Substring(0, 1);
				else
					_objLoc2 = GetAutoTrimmedField(value, 1);
			}
		}
		
		public string ManeuverPrefix
		{
			get { return _maneuverPrefix; }
			set
			{
				if (value.Length > 1)
					_maneuverPrefix = value.Substring(0, 1);
				else
					_maneuverPrefix = GetAutoTrimmedField(value, 1);
			}
		}
		
		public string ManeuverSuffix
		{
			get { return _maneuverSuffix; }
			set
			{
				if (value.Length > 2)
					_maneuverSuffix = value.Substring(0, 2);
				else
					_maneuverSuffix = GetAutoTrimmedField(value, 2);
			}
		}
		
		public string ProperLicenseClass
		{
			get { return _properLicenseClass; }
			set
			{
				if (value.Length > 1)
					_properLicenseClass = value.Substring(0, 1);
				else
					_properLicenseClass = GetAutoTrimmedField(value, 1);
			}
		}
		
		public string EnforcementActionTaken
		{
			get { return _enforcementActionTaken; }
			set
			{
				if (value.Length > 1)
					_enforcementActionTaken = value.Substring(0, 1);
				else
					_enforcementActionTaken = GetAutoTrimmedField(value, 1);
			}
		}
		
		public string StatuteOrOrdinanceNum
		{
			get { return _statuteOrOrdinanceNum; }
			set
			{
				if (value.Length > 20)
					_statuteOrOrdinanceNum = value.Substring(0, 20);
				else
					_statuteOrOrdinanceNum = GetAutoTrimmedField(value, 20);
			}
		}
		
		public string SubjectofAction
		{
			get { return _subjectofAction; }
			set
			{
				if (value.Length > 1)
					_subjectofAction = value.Substring(0, 1);
				else
					_subjectofAction = GetAutoTrimmedField(value, 1);
			}
		}
		
		public string CarrierName
		{
			get { return _carrierName; }
			set
			{
				if (value.Length > 30)
					_carrierName = value.Substring(0, 30);
				else
					_carrierName = GetAutoTrimmedField(value, 30);
			}
		}
		
		public string CarrierAddress
		{
			get { return _carrierAddress; }
			set
			{
				if (value.Length > 30)
					_carrierAddress = value.Substring(0, 30);
				else
					_carrierAddress = GetAutoTrimmedField(value, 30);
			}
		}
		
		public string TrailerType
		{
			get { return _trailerType; }
			set
			{
				if (value.Length > 1)
					_trailerType = value.Substring(0, 1);
				else
					_trailerType = GetAutoTrimmedField(value, 1);
			}
		}
		
		public string Axles
		{
			get { return _axles; }
			set
			{
				if (value.Length > 2)
					_axles = value.Substring(0, 2);
				else
					_axles = GetAutoTrimmedField(value, 2);
			}
		}
		
		public string NameSourcePDV
		{
			get { return _nameSourcePDV; }
			set
			{
				if (value.Length > 1)
					_nameSourcePDV = value.Substring(0, 1);
				else
					_nameSourcePDV = GetAutoTrimmedField(value, 1);
			}
		}
		
		public string DefectiveEquipment
		{
			get { return _defectiveEquipment; }
			set
			{
				if (value.Length > 1)
					_defectiveEquipment = value.Substring(0, 1);
				else
					_defectiveEquipment = GetAutoTrimmedField(value, 1);
			}
		}
		
		public string GrossRatingNum
		{
			get { return _grossRatingNum; }
			set
			{
				if (value.Length > 5)
					_grossRatingNum = value.Substring(0, 5);
				else
					_grossRatingNum = GetAutoTrimmedField(value, 5);
			}
		}
		
		public string UsdotIccmc
		{
			get { return _usdotIccmc; }
			set
			{
				if (value.Length > 1)
					_usdotIccmc = value.Substring(0, 1);
				else
					_usdotIccmc = GetAutoTrimmedField(value, 1);
			}
		}
		
		public string DotNum
		{
			get { return _dotNum; }
			set
			{
				if (value.Length > 7)
					_dotNum = value.Substring(0, 7);
				else
					_dotNum = GetAutoTrimmedField(value, 7);
			}
		}
		
		public string Event1
		{
			get { return _event1; }
			set
			{
				if (value.Length > 2)
					_event1 = value.Substring(0, 2);
				else
					_event1 = GetAutoTrimmedField(value, 2);
			}
		}
		
		public string Event2
		{
			get { return _event2; }
			set
			{
				if (value.Length > 2)
					_event2 = value.Substring(0, 2);
				else
					_event2 = GetAutoTrimmedField(value, 2);
			}
		}
		
		public string Event3
		{
			get { return _event3; }
			set
			{
				if (value.Length > 2)
					_event3 = value.Substring(0, 2);
				else
					_event3 = GetAutoTrimmedField(value, 2);
			}
		}
		
		public string Event4
		{
			get { return _event4; }
			set
			{
				if (value.Length > 2)
					_event4 = value.Substring(0, 2);
				else
					_event4 = GetAutoTrimmedField(value, 2);
			}
		}
		
		public string HazCargoReleased
		{
			get { return _hazCargoReleased; }
			set
			{
				if (value.Length > 1)
					_hazCargoReleased = value.Substring(0, 1);
				else
					_hazCargoReleased = GetAutoTrimmedField(value, 1);
			}
		}
		
		public string PlacardRequired
		{
			get { return _placardRequired; }
			set
			{
				if (value.Length > 1)
					_placardRequired = value.Substring(0, 1);
				else
					_placardRequired = GetAutoTrimmedField(value, 1);
			}
		}
		
		public string Displayed
		{
			get { return _displayed; }
			set
			{
				if (value.Length > 1)
					_displayed = value.Substring(0, 1);
				else
					_displayed = GetAutoTrimmedField(value, 1);
			}
		}
		
		public string HazmatNum1
		{
			get { return _hazmatNum1; }
			set
			{
				if (value.Length > 4)
					_hazmatNum1 = value.Substring(0, 4);
				else
					_hazmatNum1 = GetAutoTrimmedField(value, 4);
			}
		}
		
		public string HazmatNum
		{
			get { return _hazmatNum; }
			set
			{
				if (value.Length > 1)
					_hazmatNum = value.Substring(0, 1);
				else
					_hazmatNum = GetAutoTrimmedField(value, 1);
			}
		}
		
		public string Filler
		{
			get { return _filler; }
			set
			{
				// Takes the rest of the record after field 38, from position 362 to 981.
				if (value.Length > 620)
					_filler = value.Substring(0, 620);
				else
					_filler = GetAutoTrimmedField(value, 620);
			}
		}
		
		/// <summary>
		/// Maps a field number to the property name it reads and writes. Numbers outside 0 to 39
		/// return an empty string.
		/// </summary>
		public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return "Vehicle";
				case 1:
					return "TowedToCode";
				case 2:
					return "TowedToDesc";
				case 3:
					return "TowedByCode";
				case 4:
					return "TowedByDesc";
				case 5:
					return "Direction";
				case 6:
					return "Route";
				case 7:
					return "VehType";
				case 8:
					return "Damage";
				case 9:
					return "TowedDueToDamage";
				case 10:
					return "BodyType";
				case 11:
					return "ObjStruck1";
				case 12:
					return "ObjLoc1";
				case 13:
					return "ObjStruck2";
				case 14:
					return "ObjLoc2";
				case 15:
					return "ManeuverPrefix";
				case 16:
					return "ManeuverSuffix";
				case 17:
					return "ProperLicenseClass";
				case 18:
					return "EnforcementActionTaken";
				case 19:
					return "StatuteOrOrdinanceNum";
				case 20:
					return "SubjectofAction";
				case 21:
					return "CarrierName";
				case 22:
					return "CarrierAddress";
				case 23:
					return "TrailerType";
				case 24:
					return "Axles";
				case 25:
					return "NameSourcePDV";
				case 26:
					return "DefectiveEquipment";
				case 27:
					return "GrossRatingNum";
				case 28:
					return "UsdotIccmc";
				case 29:
					return "DotNum";
				case 30:
					return "Event1";
				case 31:
					return "Event2";
				case 32:
					return "Event3";
				case 33:
					return "Event4";
				case 34:
					return "HazCargoReleased";
				case 35:
					return "PlacardRequired";
				case 36:
					return "Displayed";
				case 37:
					return "HazmatNum1";
				case 38:
					return "HazmatNum";
				case 39:
					return "Filler";
				default:
					return string.Empty;
			}
		}
		
		/// <summary>
		/// Inverse of tFieldName. The match is exact and case-sensitive; unknown names and null
		/// return -1.
		/// </summary>
		public short tFieldByName(string fieldName)
		{
			switch (fieldName)
			{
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
				case "Direction":
					return 5;
				case "Route":
					return 6;
				case "VehType":
					return 7;
				case "Damage":
					return 8;
				case "TowedDueToDamage":
					return 9;
				case "BodyType":
					return 10;
				case "ObjStruck1":
					return 11;
				case "ObjLoc1":
					return 12;
				case "ObjStruck2":
					return 13;
				case "ObjLoc2":
					return 14;
				case "ManeuverPrefix":
					return 15;
				case "ManeuverSuffix":
					return 16;
				case "ProperLicenseClass":
					return 17;
				case "EnforcementActionTaken":
					return 18;
				case "StatuteOrOrdinanceNum":
					return 19;
				case "SubjectofAction":
					return 20;
				case "CarrierName":
					return 21;
				case "CarrierAddress":
					return 22;
				case "TrailerType":
					return 23;
				case "Axles":
					return 24;
				case "NameSourcePDV":
					return 25;
				case "DefectiveEquipment":
					return 26;
				case "GrossRatingNum":
					return 27;
				case "UsdotIccmc":
					return 28;
				case "DotNum":
					return 29;
				case "Event1":
					return 30;
				case "Event2":
					return 31;
				case "Event3":
					return 32;
				case "Event4":
					return 33;
				case "HazCargoReleased":
					return 34;
				case "PlacardRequired":
					return 35;
				case "Displayed":
					return 36;
				case "HazmatNum1":
					return 37;
				case "HazmatNum":
					return 38;
				case "Filler":
					return 39;
				default:
					return -1;
			}
		}
		
		/// <summary>
		/// Zero-based offset of each field in the record. Each value is the previous start plus the
		/// previous length, e.g. field 2 starts at 95 + 5 = 100.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 95;
				case 2:
					return 100;
				case 3:
					return 130;
				case 4:
					return 135;
				case 5:
					return 165;
				case 6:
					return 166;
				case 7:
					return 191;
				case 8:
					return 193;
				case 9:
					return 228;
				case 10:
					return 229;
				case 11:
					return 236;
				case 12:
					return 238;
				case 13:
					return 239;
				case 14:
					return 241;
				case 15:
					return 242;
				case 16:
					return 243;
				case 17:
					return 245;
				case 18:
					return 246;
				case 19:
					return 247;
				case 20:
					return 267;
				case 21:
					return 268;
				case 22:
					return 298;
				case 23:
					return 328;
				case 24:
					return 329;
				case 25:
					return 331;
				case 26:
					return 332;
				case 27:
					return 333;
				case 28:
					return 338;
				case 29:
					return 339;
				case 30:
					return 346;
				case 31:
					return 348;
				case 32:
					return 350;
				case 33:
					return 352;
				case 34:
					return 354;
				case 35:
					return 355;
				case 36:
					return 356;
				case 37:
					return 357;
				case 38:
					return 361;
				case 39:
					return 362;
				default:
					// Out-of-range numbers also return 0, the same as field 0, so a caller cannot
					// tell them apart by this result.
					return 0;
			}
		}
		
		/// <summary>
		/// Width of each field, matching the limit its property setter truncates to; an unknown
		/// number gives 0.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 95;
				case 1:
					return 5;
				case 2:
					return 30;
				case 3:
					return 5;
				case 4:
					return 30;
				case 5:
					return 1;
				case 6:
					return 25;
				case 7:
					return 2;
				case 8:
					return 35;
				case 9:
					return 1;
				case 10:
					return 7;
				case 11:
					return 2;
				case 12:
					return 1;
				case 13:
					return 2;
				case 14:
					return 1;
				case 15:
					return 1;
				case 16:
					return 2;
				case 17:
					return 1;
				case 18:
					return 1;
				case 19:
					return 20;
				case 20:
					return 1;
				case 21:
					return 30;
				case 22:
					return 30;
				case 23:
					return 1;
				case 24:
					return 2;
				case 25:
					return 1;
				case 26:
					return 1;
				case 27:
					return 5;
				case 28:
					return 1;
				case 29:
					return 7;
				case 30:
					return 2;
				case 31:
					return 2;
				case 32:
					return 2;
				case 33:
					return 2;
				case 34:
					return 1;
				case 35:
					return 1;
				case 36:
					return 1;
				case 37:
					return 4;
				case 38:
					return 1;
				case 39:
					return 620;
				default:
					return 0;
			}
		}
		
		/// <summary>
		/// Returns the stored value, which may be trimmed or shorter than the field width. Unknown
		/// numbers return an empty string.
		/// </summary>
		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return Vehicle;
				case 1:
					return TowedToCode;
				case 2:
					return TowedToDesc;
				case 3:
					return TowedByCode;
				case 4:
					return TowedByDesc;
				case 5:
					return Direction;
				case 6:
					return Route;
				case 7:
					return VehType;
				case 8:
					return Damage;
				case 9:
					return TowedDueToDamage;
				case 10:
					return BodyType;
				case 11:
					return ObjStruck1;
				case 12:
					return ObjLoc1;
				case 13:
					return ObjStruck2;
				case 14:
					return ObjLoc2;
				case 15:
					return ManeuverPrefix;
				case 16:
					return ManeuverSuffix;
				case 17:
					return ProperLicenseClass;
				case 18:
					return EnforcementActionTaken;
				case 19:
					return StatuteOrOrdinanceNum;
				case 20:
					return SubjectofAction;
				case 21:
					return CarrierName;
				case 22:
					return CarrierAddress;
				case 23:
					return TrailerType;
				case 24:
					return Axles;
				case 25:
					return NameSourcePDV;
				case 26:
					return DefectiveEquipment;
				case 27:
					return GrossRatingNum;
				case 28:
					return UsdotIccmc;
				case 29:
					return DotNum;
				case 30:
					return Event1;
				case 31:
					return Event2;
				case 32:
					return Event3;
				case 33:
					return Event4;
				case 34:
					return HazCargoReleased;
				case 35:
					return PlacardRequired;
				case 36:
					return Displayed;
				case 37:
					return HazmatNum1;
				case 38:
					return HazmatNum;
				case 39:
					return Filler;
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// Routes a value through the matching property setter, so truncation and the trim or pad
		/// rule apply. Unknown numbers are ignored.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0:
					Vehicle = fieldValue; break;
				case 1:
					TowedToCode = fieldValue; break;
				case 2:
					TowedToDesc = fieldValue; break;
				case 3:
					TowedByCode = fieldValue; break;
				case 4:
					TowedByDesc = fieldValue; break;
				case 5:
					Direction = fieldValue; break;
				case 6:
					Route = fieldValue; break;
				case 7:
					VehType = fieldValue; break;
				case 8:
					Damage = fieldValue; break;
				case 9:
					TowedDueToDamage = fieldValue; break;
				case 10:
					BodyType = fieldValue; break;
				case 11:
					ObjStruck1 = fieldValue; break;
				case 12:
					ObjLoc1 = fieldValue; break;
				case 13:
					ObjStruck2 = fieldValue; break;
				case 14:
					ObjLoc2 = fieldValue; break;
				case 15:
					ManeuverPrefix = fieldValue; break;
				case 16:
					ManeuverSuffix = fieldValue; break;
				case 17:
					ProperLicenseClass = fieldValue; break;
				case 18:
					EnforcementActionTaken = fieldValue; break;
				case 19:
					StatuteOrOrdinanceNum = fieldValue; break;
				case 20:
					SubjectofAction = fieldValue; break;
				case 21:
					CarrierName = fieldValue; break;
				case 22:
					CarrierAddress = fieldValue; break;
				case 23:
					TrailerType = fieldValue; break;
				case 24:
					Axles = fieldValue; break;
				case 25:
					NameSourcePDV = fieldValue; break;
				case 26:
					DefectiveEquipment = fieldValue; break;
				case 27:
					GrossRatingNum = fieldValue; break;
				case 28:
					UsdotIccmc = fieldValue; break;
				case 29:
					DotNum = fieldValue; break;
				case 30:
					Event1 = fieldValue; break;
				case 31:
					Event2 = fieldValue; break;
				case 32:
					Event3 = fieldValue; break;
				case 33:
					Event4 = fieldValue; break;
				case 34:
					HazCargoReleased = fieldValue; break;
				case 35:
					PlacardRequired = fieldValue; break;
				case 36:
					Displayed = fieldValue; break;
				case 37:
					HazmatNum1 = fieldValue; break;
				case 38:
					HazmatNum = fieldValue; break;
				case 39:
					Filler = fieldValue; break;
			}
		}
		
		/// <summary>
		/// Each field ends up as an empty string when trimming is on, or as spaces of its full
		/// width when it is off.
		/// </summary>
		public void tClearRec()
		{
			for(short fieldNumber = 0; fieldNumber <= tFieldCount - 1; fieldNumber++)
				tSetFieldValue(fieldNumber, string.Empty);
		}
		
		/// <summary>
		/// Copies another record of this class by reading its full buffer and parsing it into this
		/// instance. Null, a different class or any exception clears every field instead.
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					// Only the short type name is compared, so the namespace plays no part in this
					// check.
					if (sourceRecObj.GetType().Name == this.GetType().Name)
					{
						// This time around the AutoTrimFields settings don't really matter.
						tRecBuffer = (string) this.GetType().GetProperty("tRecBuffer").
							GetValue(sourceRecObj, null);
					}
					else
					{
						// Parsing an empty buffer gives every field an empty value, which clears
						// the record.
						tRecBuffer = string.Empty;
					}
				}
				else
				{
					tRecBuffer = string.Empty;
				}
			}
			catch
			{
				// Any exception from the reflection read or the parse also clears the record
				// instead of propagating.
				tRecBuffer = string.Empty;
			}
		}
		
		/// <summary>
		/// Trims both ends when trimming is on, otherwise pads to width, e.g. "AB" with width 5
		/// becomes "AB   ". Callers have already cut values longer than fieldLength.
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			if (_autoTrimFields) return fieldValue.Trim();
			else return fieldValue.PadRight(fieldLength);
		}


		/// <summary>
		/// Must run before the AddToRecord calls, or a new record would be appended to the previous
		/// one.
		/// </summary>
		private void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;
		}

		/// <summary>
		/// A positive length pads the piece to that width. Zero or a negative value, as the
		/// tRecBuffer getter passes, appends it as given.
		/// </summary>
		private void AddToRecord(string field, short fieldLength)
		{
			if (fieldLength > 0)
				_recordToBuild += field.PadRight(fieldLength);
			else
				_recordToBuild += field;
		}


		/// <summary>
		/// Resets the one-based cursor to the first character; it must run before the GetField
		/// calls of a parse.
		/// </summary>
		private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;
			_nextStartField = 1;
		}

		/// <summary>
		/// Returns the next slice and advances the cursor. A positive length reads exactly that
		/// many characters; zero or less takes everything that remains.
		/// </summary>
		private string GetField(short fieldLength)
		{
			string thisField = string.Empty;
			try
			{
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						// The cursor is one-based and Substring is zero-based, hence the minus
						// one. If fewer than fieldLength characters remain, Substring throws and
						// the catch returns an empty string, so a partial trailing field is
						// dropped.
						thisField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField = (short) (_nextStartField + fieldLength);
						// For a 100-character record, field 1 reads characters 95 to 99 and moves
						// the cursor to 101. Because 101 is past the end, the cursor becomes -1
						// and fields 2 to 39 come back empty.
						if (_nextStartField > _recordToSplit.Length)
							_nextStartField = -1;
					}
					else
					{
						thisField = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				// Covers null input and slices past the end; this stops the parse for every later
				// field.
				_nextStartField = -1;
				return string.Empty;
			}
			return thisField;
		}

		/// <summary>
		/// Ensures the result is at least smallestLength characters long by padding with spaces.
		/// Longer records are returned without truncation.
		/// </summary>
		private string GetRecord(short smallestLength)
		{
			string recordToReturn = string.Empty;
			// When padding happens, the Substring keeps exactly smallestLength characters; the
			// branch for a non-positive length returns the build unchanged.
			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
					recordToReturn = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				else
					recordToReturn = _recordToBuild;
			}
			else
				recordToReturn = _recordToBuild;
			return recordToReturn;
		}
	}
}
