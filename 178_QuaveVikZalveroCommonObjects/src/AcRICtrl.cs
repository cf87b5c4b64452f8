/*
 * Holds one accident record of 31 text fields and converts it to and from a fixed-width string of
 * 193 characters. Each field has a number, a name, a zero-based start and a width, kept in
 * parallel switch tables that tRecBuffer walks in number order. Reading tRecBuffer pads each value
 * to its width and joins the values in a shared build buffer. Writing it slices the string with a
 * one-based cursor and passes each slice through tSetFieldValue into the property setters. Those
 * setters cut values to width and then trim or right-pad shorter ones according to AutoTrimFields,
 * so parsing, cloning and clearing all store fields in the same form.
 */
using System;

/// <summary>
/// AcRICtrl
/// </summary>
/// <remarks>
/// This class represents the Accident RI Control Table.
/// </remarks>
namespace QuaveVik.Zalvero.Common.Objects
{
	#region AcRICtrl
	/// <summary>
	/// Each public string property maps to one slot of the fixed-width layout, and the field-number
	/// tables below must stay in step with the properties and with each other.
	/// </summary>
	[Serializable]
	public class AcRICtrl : IDisposable, IZalveroCommonObject
	{
		#region Member Variables
		/// <summary>
		/// Equals the sum of the 31 field widths in tFieldLength (20 + 5×1 + 3×2 + 6 + … + 99 =
		/// 193), and GetRecord pads the built string up to it.
		/// </summary>
		private short _fixedRecordLength = 193;
		/// <summary>
		/// Number of entries in each switch table, numbered 0 to 30; the loops in tRecBuffer and
		/// tClearRec run over exactly this range.
		/// </summary>
		private int _fieldCount = 31;
		private bool _disposed = false;
		/// <summary>
		/// When true, setters store values trimmed rather than padded, so stored values may be
		/// shorter than the field width.
		/// </summary>
		private bool _autoTrimFields = false;
		/// <summary>
		/// Parse state shared by PrepGetField and GetField: the string being sliced, and a
		/// one-based read cursor where -1 means no further data.
		/// </summary>
		private string _recordToSplit = string.Empty;
		private short _nextStartField = -1;
		/// <summary>
		/// Build buffer shared by PrepAddToRecord, AddToRecord and GetRecord; because it belongs to
		/// the instance, one build or parse must finish before another starts on the same object.
		/// </summary>
		private string _recordToBuild = string.Empty;
		private string _accidentNum = string.Empty;
		private string _constructionWorkersPresent = string.Empty;
		private string _constructionZone = string.Empty;
		private string _contributingCircumstancesEnvironment1 = string.Empty;
		private string _contributingCircumstancesEnvironment2 = string.Empty;
		private string _contributingCircumstancesEnvironment3 = string.Empty;
		private string _contributingCircumstancesRoad1 = string.Empty;
		private string _contributingCircumstancesRoad2 = string.Empty;
		private string _contributingCircumstancesRoad3 = string.Empty;
		private string _exitNumber = string.Empty;
		private string _lightCondition = string.Empty;
		private string _mannerOfImpact = string.Empty;
		private string _parkingLot = string.Empty;
		private string _postedSpeedLimitExceptions = string.Empty;
		private string _postedSpeedLimitValue = string.Empty;
		private string _preCrashTrafficControlsMalfunctioning = string.Empty;
		private string _prohibitPublicRelease = string.Empty;
		private string _rampType = string.Empty;
		private string _roadSurfaceCondition = string.Empty;
		private string _schoolBusRelatedCrash = string.Empty;
		private string _trafficControls = string.Empty;
		private string _typeOfRoadway = string.Empty;
		private string _walkInReport = string.Empty;
		private string _weatherCondition = string.Empty;
		private string _createdDate = string.Empty;
		private string _createdTime = string.Empty;
		private string _createdID = string.Empty;
		private string _modifiedDate = string.Empty;
		private string _modifiedTime = string.Empty;
		private string _modifiedID = string.Empty;
		private string _filler = string.Empty;
		#endregion Member Variables
		#region Constructors
		public AcRICtrl()
		{
		}
		#endregion Constructors
		#region Public Properties

		public bool AutoTrimFields
		{
			get
			{
				return _autoTrimFields;
			}
			set
			{
				// The flag is set first so the round trip below serializes the current values and
				// parses them back through every setter under the new mode. Turning it on trims
				// all stored fields, and turning it off pads them back to full width.
				_autoTrimFields = value;
				tRecBuffer = tRecBuffer;
			}
		}

		public int tFieldCount
		{
			get
			{
				return _fieldCount;
			}
		}

		public short tFixedRecLen
		{
			get
			{
				return _fixedRecordLength;
			}
		}

		/// <summary>
		/// Getter output is at least 193 characters, with each field at the offset given by
		/// tFieldStartPosition; the setter replaces all 31 fields from a string in that same
		/// layout.
		/// </summary>
		public string tRecBuffer
		{
			get
			{
				// Clears the shared build buffer so that a previous build cannot leak into this
				// one.
				PrepAddToRecord();
				for (short i = 0; i <= (tFieldCount - 1); i++)
				{
					// tFieldName returns no field named VarPortion for numbers 0 to 30, so every
					// field here takes the padded branch.
					if (tFieldName(i) != "VarPortion")
					{
						// Padding restores full width to values that auto-trim shortened; for
						// example, AccidentNum "AB" becomes "AB" followed by 18 spaces.
						AddToRecord(tGetFieldValue(i).PadRight(Convert.ToInt32(tFieldLength(i))), -1);
					}
					else if (tFieldName(i) == "VarPortion")
					{
						AddToRecord(tGetFieldValue(i), -1);
					}
				}
				// Pads a short result to 193 characters; the widths already sum to 193, so a
				// longer result is returned unchanged.
				return GetRecord(tFixedRecLen);
			}
			set
			{
				// Resets the cursor to position 1 of the incoming string before the fields are
				// read off in order.
				PrepGetField(value);
				for (short i = 0; i <= (tFieldCount - 1); i++)
				{
					if (tFieldName(i) != "VarPortion")
					{
						// Any characters past position 193 are ignored. A string that ends inside
						// a field makes that field and every later one empty; for example, with 49
						// characters the read of field 18 (start 48, width 2) fails, so fields 18
						// to 30 receive empty values.
						tSetFieldValue(i, GetField(tFieldLength(i)));
					}
					else if (tFieldName(i) == "VarPortion")
					{
						tSetFieldValue(i, GetField(-1));
					}
				}
			}
		}

		public string AccidentNum
		{
			get
			{
				return _accidentNum;
			}
			// A null value throws here because Length is read before any other check.
			set
			{
				// Values over the width keep only their first 20 characters and are not trimmed
				// even when AutoTrimFields is on, so "  X" plus 20 more characters keeps its
				// leading spaces.
				if (value.Length > 20)
				{
					_accidentNum = (value).Substring(0, 20);
				}
				else
				{
					// Values of 20 characters or fewer are either trimmed or right-padded to 20,
					// depending on AutoTrimFields.
					_accidentNum = GetAutoTrimmedField(value, 20);
				}
			}
		}


		public string ConstructionWorkersPresent
		{
			get
			{
				return _constructionWorkersPresent;
			}
			set
			{
				if (value.Length > 1)
				{
					_constructionWorkersPresent = (value).Substring(0, 1);
				}
				else
				{
					_constructionWorkersPresent = GetAutoTrimmedField(value, 1);
				}
			}
		}


		public string ConstructionZone
		{
			get
			{
				return _constructionZone;
			}
			set
			{
				if (value.Length > 1)
				{
					_constructionZone = (value).Substring(0, 1);
				}
				else
				{
					_constructionZone = GetAutoTrimmedField(value, 1);
				}
			}
		}


		public string ContributingCircumstancesEnvironment1
		{
			get
			{
				return _contributingCircumstancesEnvironment1;
			}
			set
			{
				if (value.Length > 1)
				{
					_contributingCircumstancesEnvironment1 = (value).Substring(0, 1);
				}
				else
				{
					_contributingCircumstancesEnvironment1 = GetAutoTrimmedField(value, 1);
				}
			}
		}


		public string ContributingCircumstancesEnvironment2
		{
			get
			{
				return _contributingCircumstancesEnvironment2;
			}
			set
			{
				if (value.Length > 1)
				{
					_contributingCircumstancesEnvironment2 = (value).Substring(0, 1);
				}
				else
				{
					_contributingCircumstancesEnvironment2 = GetAutoTrimmedField(value, 1);
				}
			}
		}


		public string ContributingCircumstancesEnvironment3
		{
			get
			{
				return _contributingCircumstancesEnvironment3;
			}
			set
			{
				if (value.Length > 1)
				{
					_contributingCircumstancesEnvironment3 = (value).Substring(0, 1);
				}
				else
				{
					_contributingCircumstancesEnvironment3 = GetAutoTrimmedField(value, 1);
				}
			}
		}


		public string ContributingCircumstancesRoad1
		{
			get
			{
				return _contributingCircumstancesRoad1;
			}
			set
			{
				if (value.Length > 2)
				{
					_contributingCircumstancesRoad1 = (value).Substring(0, 2);
				}
				else
				{
					_contributingCircumstancesRoad1 = GetAutoTrimmedField(value, 2);
				}
			}
		}


		public string ContributingCircumstancesRoad2
		{
			get
			{
				return _contributingCircumstancesRoad2;
			}
			set
			{
				if (value.Length > 2)
				{
					_contributingCircumstancesRoad2 = (value).Substring(0, 2);
				}
				else
				{
					_contributingCircumstancesRoad2 = GetAutoTrimmedField(value, 2);
				}
			}
		}


		public string ContributingCircumstancesRoad3
		{
			get
			{
				return _contributingCircumstancesRoad3;
			}
			set
			{
				if (value.Length > 2)
				{
					_contributingCircumstancesRoad3 = (value).Substring(0, 2);
				}
				else
				{
					_contributingCircumstancesRoad3 = GetAutoTrimmedField(value, 2);
				}
			}
		}


		public string ExitNumber
		{
			get
			{
				return _exitNumber;
			}
			// The same cut-then-trim-or-pad rule as AccidentNum, with a width of 6 that matches
			// tFieldLength(9).
			set
			{
				if (value.Length > 6)
				{
					_exitNumber = (value).Substring(0, 6);
				}
				else
				{
					_exitNumber = GetAutoTrimmedField(value, 6);
				}
			}
		}


		public string LightCondition
		{
			get
			{
				return _lightCondition;
			}
			set
			{
				if (value.Length > 1)
				{
					_lightCondition = (value).Substring(0, 1);
				}
				else
				{
					_lightCondition = GetAutoTrimmedField(value, 1);
				}
			}
		}


		public string MannerOfImpact
		{
			get
			{
				return _mannerOfImpact;
			}
			set
			{
				if (value.Length > 2)
				{
					_mannerOfImpact = (value).Substring(0, 2);
				}
				else
				{
					_mannerOfImpact = GetAutoTrimmedField(value, 2);
				}
			}
		}


		public string ParkingLot
		{
			get
			{
				return _parkingLot;
			}
			set
			{
				if (value.Length > 1)
				{
					_parkingLot = (value).Substring(0, 1);
				}
				else
				{
					_parkingLot = GetAutoTrimmedField(value, 1);
				}
			}
		}


		public string PostedSpeedLimitExceptions
		{
			get
			{
				return _postedSpeedLimitExceptions;
			}
			set
			{
				if (value.Length > 1)
				{
					_postedSpeedLimitExceptions = (value).Substring(0, 1);
				}
				else
				{
					_postedSpeedLimitExceptions = GetAutoTrimmedField(value, 1);
				}
			}
		}


		public string PostedSpeedLimitValue
		{
			get
			{
				return _postedSpeedLimitValue;
			}
			set
			{
				if (value.Length > 3)
				{
					_postedSpeedLimitValue = (value).Substring(0, 3);
				}
				else
				{
					_postedSpeedLimitValue = GetAutoTrimmedField(value, 3);
				}
			}
		}


		public string PreCrashTrafficControlsMalfunctioning
		{
			get
			{
				return _preCrashTrafficControlsMalfunctioning;
			}
			set
			{
				if (value.Length > 1)
				{
					_preCrashTrafficControlsMalfunctioning = (value).Substring(0, 1);
				}
				else
				{
					_preCrashTrafficControlsMalfunctioning = GetAutoTrimmedField(value, 1);
				}
			}
		}


		public string ProhibitPublicRelease
		{
			get
			{
				return _prohibitPublicRelease;
			}
			set
			{
				if (value.Length > 1)
				{
					_prohibitPublicRelease = (value).Substring(0, 1);
				}
				else
				{
					_prohibitPublicRelease = GetAutoTrimmedField(value, 1);
				}
			}
		}


		public string RampType
		{
			get
			{
				return _rampType;
			}
			set
			{
				if (value.Length > 1)
				{
					_rampType = (value).Substring(0, 1);
				}
				else
				{
					_rampType = GetAutoTrimmedField(value, 1);
				}
			}
		}


		public string RoadSurfaceCondition
		{
			get
			{
				return _roadSurfaceCondition;
			}
			set
			{
				if (value.Length > 2)
				{
					_roadSurfaceCondition = (value).Substring(0, 2);
				}
				else
				{
					_roadSurfaceCondition = GetAutoTrimmedField(value, 2);
				}
			}
		}


		public string SchoolBusRelatedCrash
		{
			get
			{
				return _schoolBusRelatedCrash;
			}
			set
			{
				if (value.Length > 1)
				{
					_schoolBusRelatedCrash = (value).Substring(0, 1);
				}
				else
				{
					_schoolBusRelatedCrash = GetAutoTrimmedField(value, 1);
				}
			}
		}


		public string TrafficControls
		{
			get
			{
				return _trafficControls;
			}
			set
			{
				if (value.Length > 2)
				{
					_trafficControls = (value).Substring(0, 2);
				}
				else
				{
					_trafficControls = GetAutoTrimmedField(value, 2);
				}
			}
		}


		public string TypeOfRoadway
		{
			get
			{
				return _typeOfRoadway;
			}
			set
			{
				if (value.Length > 1)
				{
					_typeOfRoadway = (value).Substring(0, 1);
				}
				else
				{
					_typeOfRoadway = GetAutoTrimmedField(value, 1);
				}
			}
		}


		public string WalkInReport
		{
			get
			{
				return _walkInReport;
			}
			set
			{
				if (value.Length > 1)
				{
					_walkInReport = (value).Substring(0, 1);
				}
				else
				{
					_walkInReport = GetAutoTrimmedField(value, 1);
				}
			}
		}


		public string WeatherCondition
		{
			get
			{
				return _weatherCondition;
			}
			set
			{
				if (value.Length > 1)
				{
					_weatherCondition = (value).Substring(0, 1);
				}
				else
				{
					_weatherCondition = GetAutoTrimmedField(value, 1);
				}
			}
		}


		public string CreatedDate
		{
			get
			{
				return _createdDate;
			}
			set
			{
				// Width 8 matches tFieldLength(24); the setter only checks the length and does not
				// check the date's format.
				if (value.Length > 8)
				{
					_createdDate = (value).Substring(0, 8);
				}
				else
				{
					_createdDate = GetAutoTrimmedField(value, 8);
				}
			}
		}


		public string CreatedTime
		{
			get
			{
				return _createdTime;
			}
			set
			{
				if (value.Length > 4)
				{
					_createdTime = (value).Substring(0, 4);
				}
				else
				{
					_createdTime = GetAutoTrimmedField(value, 4);
				}
			}
		}


		public string CreatedID
		{
			get
			{
				return _createdID;
			}
			set
			{
				if (value.Length > 7)
				{
					_createdID = (value).Substring(0, 7);
				}
				else
				{
					_createdID = GetAutoTrimmedField(value, 7);
				}
			}
		}


		public string ModifiedDate
		{
			get
			{
				return _modifiedDate;
			}
			set
			{
				if (value.Length > 8)
				{
					_modifiedDate = (value).Substring(0, 8);
				}
				else
				{
					_modifiedDate = GetAutoTrimmedField(value, 8);
				}
			}
		}


		public string ModifiedTime
		{
			get
			{
				return _modifiedTime;
			}
			set
			{
				if (value.Length > 4)
				{
					_modifiedTime = (value).Substring(0, 4);
				}
				else
				{
					_modifiedTime = GetAutoTrimmedField(value, 4);
				}
			}
		}


		public string ModifiedID
		{
			get
			{
				return _modifiedID;
			}
			set
			{
				if (value.Length > 7)
				{
					_modifiedID = (value).Substring(0, 7);
				}
				else
				{
					_modifiedID = GetAutoTrimmedField(value, 7);
				}
			}
		}


		public string Filler
		{
			get
			{
				return _filler;
			}
			set
			{
				// The widest field at 99 characters; it fills positions 94 to 192, the end of the
				// 193-character record.
				if (value.Length > 99)
				{
					_filler = (value).Substring(0, 99);
				}
				else
				{
					_filler = GetAutoTrimmedField(value, 99);
				}
			}
		}


		#endregion Public Properties
		#region Public Methods
		/// <summary>
		/// Runs the disposal path once and tells the garbage collector that no finalizer call is
		/// needed.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		/// <summary>
		/// Only sets the flag, and calling it again does nothing more; no other member of the class
		/// reads the flag.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				// Dispose of unmanaged resources and external references.
				// ** THERE ARE NONE FOR THIS LEL OBJECT!! **
				_disposed = true;
			}
		}

		/// <summary>
		/// Maps a field number to its property name; numbers outside 0 to 30 give an empty string.
		/// </summary>
		public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return "AccidentNum";
				case 1:
					return "ConstructionWorkersPresent";
				case 2:
					return "ConstructionZone";
				case 3:
					return "ContributingCircumstancesEnvironment1";
				case 4:
					return "ContributingCircumstancesEnvironment2";
				case 5:
					return "ContributingCircumstancesEnvironment3";
				case 6:
					return "ContributingCircumstancesRoad1";
				case 7:
					return "ContributingCircumstancesRoad2";
				case 8:
					return "ContributingCircumstancesRoad3";
				case 9:
					return "ExitNumber";
				case 10:
					return "LightCondition";
				case 11:
					return "MannerOfImpact";
				case 12:
					return "ParkingLot";
				case 13:
					return "PostedSpeedLimitExceptions";
				case 14:
					return "PostedSpeedLimitValue";
				case 15:
					return "PreCrashTrafficControlsMalfunctioning";
				case 16:
					return "ProhibitPublicRelease";
				case 17:
					return "RampType";
				case 18:
					return "RoadSurfaceCondition";
				case 19:
					return "SchoolBusRelatedCrash";
				case 20:
					return "TrafficControls";
				case 21:
					return "TypeOfRoadway";
				case 22:
					return "WalkInReport";
				case 23:
					return "WeatherCondition";
				case 24:
					return "CreatedDate";
				case 25:
					return "CreatedTime";
				case 26:
					return "CreatedID";
				case 27:
					return "ModifiedDate";
				case 28:
					return "ModifiedTime";
				case 29:
					return "ModifiedID";
				case 30:
					return "Filler";
				default:
					return string.Empty;
			}
		}
		/// <summary>
		/// Inverse of tFieldName and case-sensitive; any unknown name gives -1.
		/// </summary>
		public short tFieldByName(string fieldName)
		{
			switch (fieldName)
			{
				case "AccidentNum":
					return 0;
				case "ConstructionWorkersPresent":
					return 1;
				case "ConstructionZone":
					return 2;
				case "ContributingCircumstancesEnvironment1":
					return 3;
				case "ContributingCircumstancesEnvironment2":
					return 4;
				case "ContributingCircumstancesEnvironment3":
					return 5;
				case "ContributingCircumstancesRoad1":
					return 6;
				case "ContributingCircumstancesRoad2":
					return 7;
				case "ContributingCircumstancesRoad3":
					return 8;
				case "ExitNumber":
					return 9;
				case "LightCondition":
					return 10;
				case "MannerOfImpact":
					return 11;
				case "ParkingLot":
					return 12;
				case "PostedSpeedLimitExceptions":
					return 13;
				case "PostedSpeedLimitValue":
					return 14;
				case "PreCrashTrafficControlsMalfunctioning":
					return 15;
				case "ProhibitPublicRelease":
					return 16;
				case "RampType":
					return 17;
				case "RoadSurfaceCondition":
					return 18;
				case "SchoolBusRelatedCrash":
					return 19;
				case "TrafficControls":
					return 20;
				case "TypeOfRoadway":
					return 21;
				case "WalkInReport":
					return 22;
				case "WeatherCondition":
					return 23;
				case "CreatedDate":
					return 24;
				case "CreatedTime":
					return 25;
				case "CreatedID":
					return 26;
				case "ModifiedDate":
					return 27;
				case "ModifiedTime":
					return 28;
				case "ModifiedID":
					return 29;
				case "Filler":
					return 30;
				default:
					return -1;
			}
		}
		/// <summary>
		/// Each start is the running total of the widths before it; for example, ExitNumber (9)
		/// starts at 20 + 5×1 + 3×2 = 31. Unknown numbers give 0, the same value as field 0.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 20;
				case 2:
					return 21;
				case 3:
					return 22;
				case 4:
					return 23;
				case 5:
					return 24;
				case 6:
					return 25;
				case 7:
					return 27;
				case 8:
					return 29;
				case 9:
					return 31;
				case 10:
					return 37;
				case 11:
					return 38;
				case 12:
					return 40;
				case 13:
					return 41;
				case 14:
					return 42;
				case 15:
					return 45;
				case 16:
					return 46;
				case 17:
					return 47;
				case 18:
					return 48;
				case 19:
					return 50;
				case 20:
					return 51;
				case 21:
					return 53;
				case 22:
					return 54;
				case 23:
					return 55;
				case 24:
					return 56;
				case 25:
					return 64;
				case 26:
					return 68;
				case 27:
					return 75;
				case 28:
					return 83;
				case 29:
					return 87;
				case 30:
					return 94;
				default:
					return 0;
			}
		}
		/// <summary>
		/// Widths that tRecBuffer uses both to pad when building and to slice when parsing; unknown
		/// numbers give 0.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 20;
				case 1:
					return 1;
				case 2:
					return 1;
				case 3:
					return 1;
				case 4:
					return 1;
				case 5:
					return 1;
				case 6:
					return 2;
				case 7:
					return 2;
				case 8:
					return 2;
				case 9:
					return 6;
				case 10:
					return 1;
				case 11:
					return 2;
				case 12:
					return 1;
				case 13:
					return 1;
				case 14:
					return 3;
				case 15:
					return 1;
				case 16:
					return 1;
				case 17:
					return 1;
				case 18:
					return 2;
				case 19:
					return 1;
				case 20:
					return 2;
				case 21:
					return 1;
				case 22:
					return 1;
				case 23:
					return 1;
				case 24:
					return 8;
				case 25:
					return 4;
				case 26:
					return 7;
				case 27:
					return 8;
				case 28:
					return 4;
				case 29:
					return 7;
				case 30:
					return 99;
				default:
					return 0;
			}
		}
		/// <summary>
		/// Reads through the public getters, so a value comes back padded or trimmed according to
		/// how it was last set.
		/// </summary>
		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return AccidentNum;
				case 1:
					return ConstructionWorkersPresent;
				case 2:
					return ConstructionZone;
				case 3:
					return ContributingCircumstancesEnvironment1;
				case 4:
					return ContributingCircumstancesEnvironment2;
				case 5:
					return ContributingCircumstancesEnvironment3;
				case 6:
					return ContributingCircumstancesRoad1;
				case 7:
					return ContributingCircumstancesRoad2;
				case 8:
					return ContributingCircumstancesRoad3;
				case 9:
					return ExitNumber;
				case 10:
					return LightCondition;
				case 11:
					return MannerOfImpact;
				case 12:
					return ParkingLot;
				case 13:
					return PostedSpeedLimitExceptions;
				case 14:
					return PostedSpeedLimitValue;
				case 15:
					return PreCrashTrafficControlsMalfunctioning;
				case 16:
					return ProhibitPublicRelease;
				case 17:
					return RampType;
				case 18:
					return RoadSurfaceCondition;
				case 19:
					return SchoolBusRelatedCrash;
				case 20:
					return TrafficControls;
				case 21:
					return TypeOfRoadway;
				case 22:
					return WalkInReport;
				case 23:
					return WeatherCondition;
				case 24:
					return CreatedDate;
				case 25:
					return CreatedTime;
				case 26:
					return CreatedID;
				case 27:
					return ModifiedDate;
				case 28:
					return ModifiedTime;
				case 29:
					return ModifiedID;
				case 30:
					return Filler;
				default:
					return string.Empty;
			}
		}
		/// <summary>
		/// Writes go through the property setters, so truncation and auto-trim apply. Unknown field
		/// numbers are ignored without error.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0:
					AccidentNum = fieldValue;
					break;
				case 1:
					ConstructionWorkersPresent = fieldValue;
					break;
				case 2:
					ConstructionZone = fieldValue;
					break;
				case 3:
					ContributingCircumstancesEnvironment1 = fieldValue;
					break;
				case 4:
					ContributingCircumstancesEnvironment2 = fieldValue;
					break;
				case 5:
					ContributingCircumstancesEnvironment3 = fieldValue;
					break;
				case 6:
					ContributingCircumstancesRoad1 = fieldValue;
					break;
				case 7:
					ContributingCircumstancesRoad2 = fieldValue;
					break;
				case 8:
					ContributingCircumstancesRoad3 = fieldValue;
					break;
				case 9:
					ExitNumber = fieldValue;
					break;
				case 10:
					LightCondition = fieldValue;
					break;
				case 11:
					MannerOfImpact = fieldValue;
					break;
				case 12:
					ParkingLot = fieldValue;
					break;
				case 13:
					PostedSpeedLimitExceptions = fieldValue;
					break;
				case 14:
					PostedSpeedLimitValue = fieldValue;
					break;
				case 15:
					PreCrashTrafficControlsMalfunctioning = fieldValue;
					break;
				case 16:
					ProhibitPublicRelease = fieldValue;
					break;
				case 17:
					RampType = fieldValue;
					break;
				case 18:
					RoadSurfaceCondition = fieldValue;
					break;
				case 19:
					SchoolBusRelatedCrash = fieldValue;
					break;
				case 20:
					TrafficControls = fieldValue;
					break;
				case 21:
					TypeOfRoadway = fieldValue;
					break;
				case 22:
					WalkInReport = fieldValue;
					break;
				case 23:
					WeatherCondition = fieldValue;
					break;
				case 24:
					CreatedDate = fieldValue;
					break;
				case 25:
					CreatedTime = fieldValue;
					break;
				case 26:
					CreatedID = fieldValue;
					break;
				case 27:
					ModifiedDate = fieldValue;
					break;
				case 28:
					ModifiedTime = fieldValue;
					break;
				case 29:
					ModifiedID = fieldValue;
					break;
				case 30:
					Filler = fieldValue;
					break;
			}
		}
		/// <summary>
		/// Each field ends up as spaces of its full width when auto-trim is off, or as an empty
		/// string when it is on.
		/// </summary>
		public void tClearRec()
		{
			for (short i = 0; i <= (tFieldCount - 1); i++)
			{
				tSetFieldValue(i, string.Empty);
			}
		}
		/// <summary>
		/// Copies another record by rebuilding it as a fixed-width string and parsing that string
		/// into this object, so this object's own AutoTrimFields setting applies to the copied
		/// values.
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					// Compares only the simple type names, so a same-named type from another
					// namespace passes this check and is then read by reflection.
					if (sourceRecObj.GetType().Name == this.GetType().Name)
					{
						// Reads the source's tRecBuffer property by reflection through this type's
						// PropertyInfo; if the source lacks the property or reflection fails, the
						// catch below clears the record.
						tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					}
					else
					{
						//UNSUPPORTED VERSION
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
				// Parsing an empty string makes every field read fail, so each field is blanked
				// according to the auto-trim mode.
				tRecBuffer = string.Empty;
			}
		}
		#endregion Public Methods
		#region Private Methods

		/// <summary>
		/// Only called with values that already fit the width. Trim removes spaces on both sides,
		/// while PadRight only adds spaces on the right.
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			if (_autoTrimFields)
			{
				return fieldValue.Trim();
			}
			else
			{
				return fieldValue.PadRight(fieldLength);
			}
		}

		private void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;
		}
		/// <summary>
		/// A positive length pads the field (PadRight does not truncate); zero or a negative length
		/// appends it unchanged, which is how tRecBuffer calls it with -1.
		/// </summary>
		private void AddToRecord(string field, System.Int16 fieldLength)
		{
			if (fieldLength > 0)
			{
				_recordToBuild += field.PadRight(fieldLength);
			}
			else
			{
				_recordToBuild += field;
			}
		}
		/// <summary>
		/// The cursor is one-based, so GetField subtracts 1 before slicing.
		/// </summary>
		private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;
			_nextStartField = 1;
		}

		/// <summary>
		/// Returns the next slice and advances the cursor. Once the cursor is -1, every later call
		/// returns an empty string.
		/// </summary>
		private string GetField(System.Int16 fieldLength)
		{
			string theField = string.Empty;
			try
			{
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						// Throws if fewer than fieldLength characters remain; the catch then stops
						// the cursor and returns an empty string, so a partial field is never
						// returned.
						theField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField += fieldLength;
						// On a 193-character string, reading the last field moves the cursor to
						// 194, which marks the input as exhausted.
						if (_nextStartField > _recordToSplit.Length)
						{
							_nextStartField = -1;
						}
					}
					else
					{
						// A zero or negative length takes everything left in the string and ends
						// the parse.
						theField = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				// Any failure, including a null record string, stops all later reads from this
				// record.
				_nextStartField = -1;
				return string.Empty;
			}
			return theField;
		}

		/// <summary>
		/// Returns the built string padded to at least smallestLength; it never truncates.
		/// </summary>
		private string GetRecord(System.Int16 smallestLength)
		{
			string theFinalRecord = string.Empty;
			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					// After PadRight the string is exactly smallestLength characters long, so the
					// Substring call only confirms that length.
					theFinalRecord = (_recordToBuild.PadRight(smallestLength)).Substring(0, smallestLength);
				}
				else
				{
					theFinalRecord = _recordToBuild;
				}
			}
			else
			{
				theFinalRecord = _recordToBuild;
			}
			return theFinalRecord;
		}
		#endregion Private Methods
	}
	#endregion AcRICtrl
}
