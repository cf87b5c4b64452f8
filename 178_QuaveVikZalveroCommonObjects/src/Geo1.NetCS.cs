/*
 * Holds one fixed-width 1430-character record of 39 text fields as properties, and converts
 * between those properties and a single string through tRecBuffer. Each property setter cuts
 * overlong input to the field's width and then either trims it or right-pads it, depending on
 * AutoTrimFields. Reading tRecBuffer walks field numbers 0 to 38 in order, pads each value to its
 * width from tFieldLength and joins them in a shared build buffer. Assigning tRecBuffer moves a
 * 1-based cursor across the string, slices each field by the same widths and feeds each slice to
 * the setters. The index tables for names, lengths and value get/set must agree in order, because
 * the record layout comes only from field order and widths. tClone and tClearRec reuse these same
 * paths to copy or blank a record.
 */
using System;
using System.Reflection;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <SUMMARY> 
	/// Geo1.  Address File
	/// </SUMMARY>

	[Serializable]

	public class Geo1 : IDisposable, IZalveroCommonObject
	{
		/// <summary>
		/// Set once by Dispose(bool); a second Dispose call finds it already true and does nothing
		/// more.
		/// </summary>
		private bool _disposed;



		/// <summary>
		/// Switching the mode also rewrites every stored value under the new rule, so fields never
		/// mix trimmed and padded forms. With the flag on, StreetPreDir " W" is stored as "W" and
		/// comes back in tRecBuffer as "W ", because the getter re-pads on the right.
		/// </summary>
		public bool AutoTrimFields
		{
			get
			{
				return _autoTrimFields;
			}
			set
			{
				_autoTrimFields = value;
				// Reading tRecBuffer packs the current values into one string, and assigning it
				// back re-parses them through the setters. The flag must be written first, because
				// GetAutoTrimmedField reads it during that re-parse. Each parsed slice has its
				// full width, so with trimming off every value comes back at full width, and with
				// it on the spaces at both ends are stripped.
				var _with1 = this;
				_with1.tRecBuffer = _with1.tRecBuffer;
			}
		}

		/// <summary>
		/// Exclusive upper bound for every index loop here; field numbers run from 0 to 38.
		/// </summary>
		public int tFieldCount
		{
			get
			{
				return _fieldCount;
			}
		}
		/// <summary>
		/// Minimum length of a built record; GetRecord pads shorter output up to it but does not
		/// cut longer output.
		/// </summary>
		public short tFixedRecLen
		{
			get
			{
				return _fixedRecordLength;
			}
		}
		/// <summary>
		/// Serializes all fields in field-number order into one fixed-width string. Each field's
		/// position comes only from this order and tFieldLength, not from tFieldStartPosition.
		/// </summary>
		public string tRecBuffer
		{
			get
			{
				// _recordToBuild is shared instance state, so it must be cleared before each
				// build, or the previous record would be prefixed to this one.
				PrepAddToRecord();
				var _with2 = this;
				for (short pCtr = 0; pCtr <= _with2.tFieldCount - 1; pCtr++)
				{
					if (_with2.tFieldName(pCtr) != "VarPortion")
					{
						// PadRight only widens, so trimmed or empty values are filled with spaces.
						// The setters already keep values within the width, so each field takes
						// exactly tFieldLength characters. Passing -1 makes AddToRecord append the
						// piece without padding it again.
						AddToRecord(_with2.tGetFieldValue(pCtr).PadRight(_with2.tFieldLength(pCtr)), -1);
					}
					else if (_with2.tFieldName(pCtr) == "VarPortion")
					{
						AddToRecord(_with2.tGetFieldValue(pCtr), -1);
					}
				}

				// With every field at full width the joined string is 1430 characters; GetRecord
				// pads it up to 1430 if it is shorter.
				return GetRecord(_with2.tFixedRecLen);
			}
			// Splits a record string back into fields by walking it left to right with
			// tFieldLength widths. Each slice goes through the matching property setter, so
			// truncation and the AutoTrimFields rule apply on the way in.
			set
			{

				// Resets the shared cursor to the first character; without this, a second
				// assignment would continue from where the last one stopped, or from -1.
				PrepGetField(value);
				var _with3 = this;
				for (short pCtr = 0; pCtr <= _with3.tFieldCount - 1; pCtr++)
				{
					if (_with3.tFieldName(pCtr) != "VarPortion")
					{
						// Example: after Jurisdiction the cursor stands at 4, so GetField(25)
						// returns indexes 3 to 27 and moves the cursor to 29. If the string ends
						// early, the field that crosses the end and all later fields get an empty
						// string, which the setter then pads or keeps empty. Characters beyond
						// 1430 are ignored.
						_with3.tSetFieldValue(pCtr, GetField(_with3.tFieldLength(pCtr)));
					}
					else if (_with3.tFieldName(pCtr) == "VarPortion")
					{
						_with3.tSetFieldValue(pCtr, GetField(-1));
					}
				}

			}
		}




		//----------------------------
		//NORMAL RECORD FIELDS
		//----------------------------


		/// <SUMMARY>
		/// Length = 3
		/// Start  = 0
		/// ALL JURISDICTIONS UNLESS OTHERWISE NOTED IN "RECORD LAYOUT" FILE
		/// </SUMMARY>

		private short _fixedRecordLength = 1430;
		/// <summary>
		/// Bounds all index loops. The 39 widths in tFieldLength sum to the 1430 of
		/// _fixedRecordLength, since Filler starts at 930 and is 500 wide. Adding a field means
		/// changing both counts and every index table together.
		/// </summary>
		private int _fieldCount = 39;

		private string _jurisdiction = string.Empty;
		/// <summary>
		/// Every field property follows this pattern: the setter keeps at most the field width and
		/// otherwise hands the value to GetAutoTrimmedField. A null value throws on value.Length.
		/// </summary>
		public string Jurisdiction
		{
			get
			{
				return _jurisdiction;
			}
			set
			{
				// Overlong input is cut to 3 characters and stored as is, not trimmed even when
				// AutoTrimFields is on: "ABCD" becomes "ABC", while "AB" becomes "AB " or "AB"
				// depending on the mode.
				if (value.Length > 3)
				{
					_jurisdiction = value.Substring(0, 3);
				}
				else
				{
					_jurisdiction = this.GetAutoTrimmedField(value, 3);
				}

			}
		}

		/// <SUMMARY>
		/// Length = 25
		/// Start  = 3
		/// </SUMMARY>
		private string _streetName = string.Empty;
		public string StreetName
		{
			get
			{
				return _streetName;
			}
			set
			{
				// A 30-character name keeps only its first 25 characters; leading spaces in such a
				// value survive, because the trim branch is not taken.
				if (value.Length > 25)
				{
					_streetName = value.Substring(0, 25);
				}
				else
				{
					_streetName = this.GetAutoTrimmedField(value, 25);
				}

			}
		}

		/// <SUMMARY>
		/// Length = 4
		/// Start  = 28
		/// </SUMMARY>
		private string _streetSuf = string.Empty;
		public string StreetSuf
		{
			get
			{
				return _streetSuf;
			}
			set
			{
				if (value.Length > 4)
				{
					_streetSuf = value.Substring(0, 4);
				}
				else
				{
					_streetSuf = this.GetAutoTrimmedField(value, 4);
				}

			}
		}

		/// <SUMMARY>
		/// Length = 1
		/// Start  = 32
		/// Domain = "H" Highway,  "I" Interstate,  "L" Level 5,  "M" Level 5,  "N" Level 5,  " " Normal Road
		/// </SUMMARY>
		private string _service = string.Empty;
		public string Service
		{
			get
			{
				return _service;
			}
			set
			{
				// Single-character field: "HX" is stored as "H"; an empty string becomes one space
				// with trimming off and stays empty with it on.
				if (value.Length > 1)
				{
					_service = value.Substring(0, 1);
				}
				else
				{
					_service = this.GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <SUMMARY>
		/// Length = 6
		/// Start  = 33
		/// </SUMMARY>
		private string _zoneorDistrict = string.Empty;
		public string ZoneorDistrict
		{
			get
			{
				return _zoneorDistrict;
			}
			set
			{
				if (value.Length > 6)
				{
					_zoneorDistrict = value.Substring(0, 6);
				}
				else
				{
					_zoneorDistrict = this.GetAutoTrimmedField(value, 6);
				}

			}
		}

		/// <SUMMARY>
		/// Length = 5
		/// Start  = 39
		/// </SUMMARY>
		private string _soundex = string.Empty;
		public string Soundex
		{
			get
			{
				return _soundex;
			}
			set
			{
				if (value.Length > 5)
				{
					_soundex = value.Substring(0, 5);
				}
				else
				{
					_soundex = this.GetAutoTrimmedField(value, 5);
				}

			}
		}

		/// <SUMMARY>
		/// Length = 6
		/// Start  = 44
		/// DISPLAY USES ZERO-FILLED FIELDS
		/// </SUMMARY>
		private string _evenFrom = string.Empty;
		public string EvenFrom
		{
			get
			{
				return _evenFrom;
			}
			set
			{
				// Numbers are held as text, with no digit or zero-fill check here. "12" is stored
				// as "12    " or "12", and tRecBuffer places it left-aligned in its six characters
				// either way.
				if (value.Length > 6)
				{
					_evenFrom = value.Substring(0, 6);
				}
				else
				{
					_evenFrom = this.GetAutoTrimmedField(value, 6);
				}

			}
		}

		/// <SUMMARY>
		/// Length = 6
		/// Start  = 50
		/// DISPLAY USES ZERO-FILLED FIELDS
		/// </SUMMARY>
		private string _evenTo = string.Empty;
		public string EvenTo
		{
			get
			{
				return _evenTo;
			}
			set
			{
				if (value.Length > 6)
				{
					_evenTo = value.Substring(0, 6);
				}
				else
				{
					_evenTo = this.GetAutoTrimmedField(value, 6);
				}

			}
		}

		/// <SUMMARY>
		/// Length = 6
		/// Start  = 56
		/// DISPLAY USES ZERO-FILLED FIELDS
		/// </SUMMARY>
		private string _oddFrom = string.Empty;
		public string OddFrom
		{
			get
			{
				return _oddFrom;
			}
			set
			{
				if (value.Length > 6)
				{
					_oddFrom = value.Substring(0, 6);
				}
				else
				{
					_oddFrom = this.GetAutoTrimmedField(value, 6);
				}

			}
		}

		/// <SUMMARY>
		/// Length = 6
		/// Start  = 62
		/// DISPLAY USES ZERO-FILLED FIELDS
		/// </SUMMARY>
		private string _oddTo = string.Empty;
		public string OddTo
		{
			get
			{
				return _oddTo;
			}
			set
			{
				if (value.Length > 6)
				{
					_oddTo = value.Substring(0, 6);
				}
				else
				{
					_oddTo = this.GetAutoTrimmedField(value, 6);
				}

			}
		}

		/// <SUMMARY>
		/// Length = 360
		/// Start  = 68
		/// </SUMMARY>
		private string _directions = string.Empty;
		public string Directions
		{
			get
			{
				return _directions;
			}
			set
			{
				// One of the two 360-character fields: Directions covers offsets 68 to 427 and
				// General 428 to 787. Longer text is cut at 360 without notice.
				if (value.Length > 360)
				{
					_directions = value.Substring(0, 360);
				}
				else
				{
					_directions = this.GetAutoTrimmedField(value, 360);
				}

			}
		}

		/// <SUMMARY>
		/// Length = 360
		/// Start  = 428
		/// </SUMMARY>
		private string _general = string.Empty;
		public string General
		{
			get
			{
				return _general;
			}
			set
			{
				if (value.Length > 360)
				{
					_general = value.Substring(0, 360);
				}
				else
				{
					_general = this.GetAutoTrimmedField(value, 360);
				}

			}
		}

		/// <SUMMARY>
		/// Length = 6
		/// Start  = 788
		/// </SUMMARY>
		private string _equalsZoneDist = string.Empty;
		public string EqualsZoneDist
		{
			get
			{
				return _equalsZoneDist;
			}
			set
			{
				if (value.Length > 6)
				{
					_equalsZoneDist = value.Substring(0, 6);
				}
				else
				{
					_equalsZoneDist = this.GetAutoTrimmedField(value, 6);
				}

			}
		}

		/// <SUMMARY>
		/// Length = 6
		/// Start  = 794
		/// </SUMMARY>
		private string _station = string.Empty;
		public string Station
		{
			get
			{
				return _station;
			}
			set
			{
				if (value.Length > 6)
				{
					_station = value.Substring(0, 6);
				}
				else
				{
					_station = this.GetAutoTrimmedField(value, 6);
				}

			}
		}

		/// <SUMMARY>
		/// Length = 6
		/// Start  = 800
		/// </SUMMARY>
		private string _patrolZone1 = string.Empty;
		public string PatrolZone1
		{
			get
			{
				return _patrolZone1;
			}
			set
			{
				if (value.Length > 6)
				{
					_patrolZone1 = value.Substring(0, 6);
				}
				else
				{
					_patrolZone1 = this.GetAutoTrimmedField(value, 6);
				}

			}
		}

		/// <SUMMARY>
		/// Length = 6
		/// Start  = 806
		/// </SUMMARY>
		private string _patrolZone2 = string.Empty;
		public string PatrolZone2
		{
			get
			{
				return _patrolZone2;
			}
			set
			{
				if (value.Length > 6)
				{
					_patrolZone2 = value.Substring(0, 6);
				}
				else
				{
					_patrolZone2 = this.GetAutoTrimmedField(value, 6);
				}

			}
		}

		/// <SUMMARY>
		/// Length = 6
		/// Start  = 812
		/// </SUMMARY>
		private string _patrolZone3 = string.Empty;
		public string PatrolZone3
		{
			get
			{
				return _patrolZone3;
			}
			set
			{
				if (value.Length > 6)
				{
					_patrolZone3 = value.Substring(0, 6);
				}
				else
				{
					_patrolZone3 = this.GetAutoTrimmedField(value, 6);
				}

			}
		}

		/// <SUMMARY>
		/// Length = 6
		/// Start  = 818
		/// </SUMMARY>
		private string _sRA = string.Empty;
		public string SRA
		{
			get
			{
				return _sRA;
			}
			set
			{
				if (value.Length > 6)
				{
					_sRA = value.Substring(0, 6);
				}
				else
				{
					_sRA = this.GetAutoTrimmedField(value, 6);
				}

			}
		}

		/// <SUMMARY>
		/// Length = 4
		/// Start  = 824
		/// DISPLAY USES LEFT JUSTIFIED FIELDS
		/// </SUMMARY>
		private string _censusPrefix = string.Empty;
		public string CensusPrefix
		{
			get
			{
				return _censusPrefix;
			}
			set
			{
				if (value.Length > 4)
				{
					_censusPrefix = value.Substring(0, 4);
				}
				else
				{
					_censusPrefix = this.GetAutoTrimmedField(value, 4);
				}

			}
		}

		/// <SUMMARY>
		/// Length = 2
		/// Start  = 828
		/// DISPLAY USES LEFT JUSTIFIED FIELDS
		/// </SUMMARY>
		private string _censusSufix = string.Empty;
		public string CensusSufix
		{
			get
			{
				return _censusSufix;
			}
			set
			{
				if (value.Length > 2)
				{
					_censusSufix = value.Substring(0, 2);
				}
				else
				{
					_censusSufix = this.GetAutoTrimmedField(value, 2);
				}
			}
		}

		/// <SUMMARY>
		/// Length = 1
		/// Start  = 830
		/// EXTERNAL INTERFACE FIELD - NOT USED BY ZALVERO
		/// CAD should not adjust actual location of address if "N" for "#", "-", "A", "N" or "P" ranged address
		/// "#" - SIDELINE DISPLAY INTERPOLATION TO NEXT STREET
		/// "-" - SIDELINE DISPLAY INTERPOLATION TO BROKEN INTER-ADDRESS
		/// "A" = DATABASE ANOMALY TO BE SENT TO MAPPING - DO NOT INTERPOLATE ADDRESS
		/// "N" = NORMAL USE FIELD
		/// "P" OR "S"= POINT ON EVEN OR ODD SIDELINE - IF NOT EXPLICITLY RENUMBERED ON EVEN SIDE, THEN USE ODD
		/// "C" = TREAT DIRECTIONALS INITIAL COMMERCIAL (UNITS) ADDRESSES
		/// "I" = TREAT DIRECTIONALS INITIAL INTERSECTION LOCATION
		/// "S" = TREAT DIRECTIONALS INITIAL START LOCATION AS CURVE
		/// "L" = ADDRESS CODED IN DIRECTIONS/GENERAL (DOES NOT HAVE THE ADDRESS RANGES/GRIDS PRIMED - ONLY THE NON DIRECTION CODED STREET RANGES/GRIDS PRIMED)
		/// </SUMMARY>
		private string _aorI = string.Empty;
		public string AorI
		{
			get
			{
				return _aorI;
			}
			set
			{
				// Only the first character is kept; the setter does not check it against the
				// listed codes, so any character is accepted.
				if (value.Length > 1)
				{
					_aorI = value.Substring(0, 1);
				}
				else
				{
					_aorI = this.GetAutoTrimmedField(value, 1);
				}

			}
		}

		/// <SUMMARY>
		/// Length = 6
		/// Start  = 831
		/// RMS USE ONLY - NOT USED BY ZALVERO
		/// </SUMMARY>
		private string _patrolZone4 = string.Empty;
		public string PatrolZone4
		{
			get
			{
				return _patrolZone4;
			}
			set
			{
				if (value.Length > 6)
				{
					_patrolZone4 = value.Substring(0, 6);
				}
				else
				{
					_patrolZone4 = this.GetAutoTrimmedField(value, 6);
				}

			}
		}

		/// <SUMMARY>
		/// Length = 6
		/// Start  = 837
		/// RMS USE ONLY - NOT USED BY ZALVERO
		/// </SUMMARY>
		private string _patrolZone5 = string.Empty;
		public string PatrolZone5
		{
			get
			{
				return _patrolZone5;
			}
			set
			{
				if (value.Length > 6)
				{
					_patrolZone5 = value.Substring(0, 6);
				}
				else
				{
					_patrolZone5 = this.GetAutoTrimmedField(value, 6);
				}

			}
		}

		/// <SUMMARY>
		/// Length = 6
		/// Start  = 843
		/// RMS USE ONLY - NOT USED BY ZALVERO
		/// </SUMMARY>
		private string _patrolZone6 = string.Empty;
		public string PatrolZone6
		{
			get
			{
				return _patrolZone6;
			}
			set
			{
				if (value.Length > 6)
				{
					_patrolZone6 = value.Substring(0, 6);
				}
				else
				{
					_patrolZone6 = this.GetAutoTrimmedField(value, 6);
				}

			}
		}

		/// <SUMMARY>
		/// Length = 8
		/// Start  = 849
		/// </SUMMARY>
		private string _modifiedDate = string.Empty;
		public string ModifiedDate
		{
			get
			{
				return _modifiedDate;
			}
			set
			{
				// Stored as 8 characters of text, with no date parsing or validation.
				if (value.Length > 8)
				{
					_modifiedDate = value.Substring(0, 8);
				}
				else
				{
					_modifiedDate = this.GetAutoTrimmedField(value, 8);
				}

			}
		}

		/// <SUMMARY>
		/// Length = 4
		/// Start  = 857
		/// Does not maintain milliseconds.
		/// </SUMMARY>
		private string _modifiedTime = string.Empty;
		public string ModifiedTime
		{
			get
			{
				return _modifiedTime;
			}
			set
			{
				// Kept as 4 characters of text; no time parsing happens here.
				if (value.Length > 4)
				{
					_modifiedTime = value.Substring(0, 4);
				}
				else
				{
					_modifiedTime = this.GetAutoTrimmedField(value, 4);
				}

			}
		}

		/// <SUMMARY>
		/// Length = 7
		/// Start  = 861
		/// </SUMMARY>
		private string _modifiedID = string.Empty;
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
					_modifiedID = value.Substring(0, 7);
				}
				else
				{
					_modifiedID = this.GetAutoTrimmedField(value, 7);
				}

			}
		}

		/// <SUMMARY>
		/// Length = 3
		/// Start  = 868
		/// </SUMMARY>
		private string _modifiedInSystem = string.Empty;
		public string ModifiedInSystem
		{
			get
			{
				return _modifiedInSystem;
			}
			set
			{
				if (value.Length > 3)
				{
					_modifiedInSystem = value.Substring(0, 3);
				}
				else
				{
					_modifiedInSystem = this.GetAutoTrimmedField(value, 3);
				}

			}
		}

		/// <SUMMARY>
		/// Length = 8
		/// Start  = 871
		/// </SUMMARY>
		private string _createdDate = string.Empty;
		public string CreatedDate
		{
			get
			{
				return _createdDate;
			}
			set
			{
				if (value.Length > 8)
				{
					_createdDate = value.Substring(0, 8);
				}
				else
				{
					_createdDate = this.GetAutoTrimmedField(value, 8);
				}

			}
		}

		/// <SUMMARY>
		/// Length = 4
		/// Start  = 879
		/// Does not maintain milliseconds.
		/// </SUMMARY>
		private string _createdTime = string.Empty;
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
					_createdTime = value.Substring(0, 4);
				}
				else
				{
					_createdTime = this.GetAutoTrimmedField(value, 4);
				}

			}
		}

		/// <SUMMARY>
		/// Length = 7
		/// Start  = 883
		/// </SUMMARY>
		private string _createdID = string.Empty;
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
					_createdID = value.Substring(0, 7);
				}
				else
				{
					_createdID = this.GetAutoTrimmedField(value, 7);
				}

			}
		}

		/// <SUMMARY>
		/// Length = 3
		/// Start  = 890
		/// </SUMMARY>
		private string _createdInSystem = string.Empty;
		public string CreatedInSystem
		{
			get
			{
				return _createdInSystem;
			}
			set
			{
				if (value.Length > 3)
				{
					_createdInSystem = value.Substring(0, 3);
				}
				else
				{
					_createdInSystem = this.GetAutoTrimmedField(value, 3);
				}

			}
		}

		/// <SUMMARY>
		/// Length = 2
		/// Start  = 893
		/// </SUMMARY>
		private string _streetPreDir = string.Empty;
		public string StreetPreDir
		{
			get
			{
				return _streetPreDir;
			}
			set
			{
				if (value.Length > 2)
				{
					_streetPreDir = value.Substring(0, 2);
				}
				else
				{
					_streetPreDir = this.GetAutoTrimmedField(value, 2);
				}

			}
		}

		/// <SUMMARY>
		/// Length = 2
		/// Start  = 895
		/// </SUMMARY>
		private string _streetPostDir = string.Empty;
		public string StreetPostDir
		{
			get
			{
				return _streetPostDir;
			}
			set
			{
				if (value.Length > 2)
				{
					_streetPostDir = value.Substring(0, 2);
				}
				else
				{
					_streetPostDir = this.GetAutoTrimmedField(value, 2);
				}

			}
		}

		/// <SUMMARY>
		/// Length = 2
		/// Start  = 897
		/// </SUMMARY>
		private string _parsedStreetPreDir = string.Empty;
		public string ParsedStreetPreDir
		{
			get
			{
				return _parsedStreetPreDir;
			}
			set
			{
				if (value.Length > 2)
				{
					_parsedStreetPreDir = value.Substring(0, 2);
				}
				else
				{
					_parsedStreetPreDir = this.GetAutoTrimmedField(value, 2);
				}

			}
		}

		/// <SUMMARY>
		/// The parsed portions of the StreetName are to be used by input and
		/// display code which need to parse the StreetName into its components.
		/// The StreetPreDir, StreetPostDir and ParsedStreetxxxx portions of the
		/// StreetName are NEVER to be used for any other purpose.
		/// 
		/// Ex.  "123 W Blahblah ST NW"
		/// StreetPreDir             " W"
		/// StreetPostDir            " NW"
		/// ParsedStreetPreDir       " W"
		/// ParsedStreetName         "Blahblah"
		/// ParsedStreetSuffix       " ST"
		/// ParsedStreetPostDir      " NW"
		/// StreetName               "Blahblah ST"
		/// </SUMMARY>
		/// Length = 25
		/// Start  = 899
		private string _parsedStreetName = string.Empty;
		public string ParsedStreetName
		{
			get
			{
				return _parsedStreetName;
			}
			set
			{
				// Stored on its own like the other parsed parts; nothing in this class derives it
				// from StreetName or keeps the two in step.
				if (value.Length > 25)
				{
					_parsedStreetName = value.Substring(0, 25);
				}
				else
				{
					_parsedStreetName = this.GetAutoTrimmedField(value, 25);
				}

			}
		}

		/// <SUMMARY>
		/// Length = 4
		/// Start  = 924
		/// </SUMMARY>
		private string _parsedStreetSuffix = string.Empty;
		public string ParsedStreetSuffix
		{
			get
			{
				return _parsedStreetSuffix;
			}
			set
			{
				if (value.Length > 4)
				{
					_parsedStreetSuffix = value.Substring(0, 4);
				}
				else
				{
					_parsedStreetSuffix = this.GetAutoTrimmedField(value, 4);
				}

			}
		}

		/// <SUMMARY>
		/// Length = 2
		/// Start  = 928
		/// </SUMMARY>
		private string _parsedStreetPostDir = string.Empty;
		public string ParsedStreetPostDir
		{
			get
			{
				return _parsedStreetPostDir;
			}
			set
			{
				if (value.Length > 2)
				{
					_parsedStreetPostDir = value.Substring(0, 2);
				}
				else
				{
					_parsedStreetPostDir = this.GetAutoTrimmedField(value, 2);
				}

			}
		}

		/// <SUMMARY>
		/// Length = 500
		/// Start  = 930
		/// </SUMMARY>
		private string _filler = string.Empty;
		public string Filler
		{
			get
			{
				return _filler;
			}
			set
			{
				// Last field: 500 characters from offset 930, so it ends exactly at 1430 and
				// completes a full record.
				if (value.Length > 500)
				{
					_filler = value.Substring(0, 500);
				}
				else
				{
					_filler = this.GetAutoTrimmedField(value, 500);
				}

			}
		}


		/// <summary>
		/// Defaults to false, so until it is changed every setter right-pads its value to the field
		/// width.
		/// </summary>
		private bool _autoTrimFields;




		/// <summary>
		/// All fields start as unpadded empty strings, yet tRecBuffer gives 1430 spaces for a new
		/// instance, because the getter pads each field.
		/// </summary>
		public Geo1() : base()
		{

		}

		/// <summary>
		/// Disposal only records that it happened; the instance holds no other resources to
		/// release, and calling it twice is harmless.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		private void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				_disposed = true;
			}
		}

		/// <summary>
		/// Maps a field number to its property name; numbers outside 0 to 38 give an empty string.
		/// The order here must match tFieldByName, tFieldLength, tGetFieldValue and tSetFieldValue.
		/// </summary>
		public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return "Jurisdiction";
				case 1:
					return "StreetName";
				case 2:
					return "StreetSuf";
				case 3:
					return "Service";
				case 4:
					return "ZoneorDistrict";
				case 5:
					return "Soundex";
				case 6:
					return "EvenFrom";
				case 7:
					return "EvenTo";
				case 8:
					return "OddFrom";
				case 9:
					return "OddTo";
				case 10:
					return "Directions";
				case 11:
					return "General";
				case 12:
					return "EqualsZoneDist";
				case 13:
					return "Station";
				case 14:
					return "PatrolZone1";
				case 15:
					return "PatrolZone2";
				case 16:
					return "PatrolZone3";
				case 17:
					return "SRA";
				case 18:
					return "CensusPrefix";
				case 19:
					return "CensusSufix";
				case 20:
					return "AorI";
				case 21:
					return "PatrolZone4";
				case 22:
					return "PatrolZone5";
				case 23:
					return "PatrolZone6";
				case 24:
					return "ModifiedDate";
				case 25:
					return "ModifiedTime";
				case 26:
					return "ModifiedID";
				case 27:
					return "ModifiedInSystem";
				case 28:
					return "CreatedDate";
				case 29:
					return "CreatedTime";
				case 30:
					return "CreatedID";
				case 31:
					return "CreatedInSystem";
				case 32:
					return "StreetPreDir";
				case 33:
					return "StreetPostDir";
				case 34:
					return "ParsedStreetPreDir";
				case 35:
					return "ParsedStreetName";
				case 36:
					return "ParsedStreetSuffix";
				case 37:
					return "ParsedStreetPostDir";
				case 38:
					return "Filler";
				default:
					return string.Empty;
			}

		}

		/// <summary>
		/// Reverse of tFieldName using exact, case-sensitive matching, so "streetname" or any
		/// unknown name returns -1.
		/// </summary>
		public short tFieldByName(string fieldName)
		{

			switch (fieldName)
			{
				case "Jurisdiction":
					return 0;
				case "StreetName":
					return 1;
				case "StreetSuf":
					return 2;
				case "Service":
					return 3;
				case "ZoneorDistrict":
					return 4;
				case "Soundex":
					return 5;
				case "EvenFrom":
					return 6;
				case "EvenTo":
					return 7;
				case "OddFrom":
					return 8;
				case "OddTo":
					return 9;
				case "Directions":
					return 10;
				case "General":
					return 11;
				case "EqualsZoneDist":
					return 12;
				case "Station":
					return 13;
				case "PatrolZone1":
					return 14;
				case "PatrolZone2":
					return 15;
				case "PatrolZone3":
					return 16;
				case "SRA":
					return 17;
				case "CensusPrefix":
					return 18;
				case "CensusSufix":
					return 19;
				case "AorI":
					return 20;
				case "PatrolZone4":
					return 21;
				case "PatrolZone5":
					return 22;
				case "PatrolZone6":
					return 23;
				case "ModifiedDate":
					return 24;
				case "ModifiedTime":
					return 25;
				case "ModifiedID":
					return 26;
				case "ModifiedInSystem":
					return 27;
				case "CreatedDate":
					return 28;
				case "CreatedTime":
					return 29;
				case "CreatedID":
					return 30;
				case "CreatedInSystem":
					return 31;
				case "StreetPreDir":
					return 32;
				case "StreetPostDir":
					return 33;
				case "ParsedStreetPreDir":
					return 34;
				case "ParsedStreetName":
					return 35;
				case "ParsedStreetSuffix":
					return 36;
				case "ParsedStreetPostDir":
					return 37;
				case "Filler":
					return 38;
				default:
					return -1;
			}
		}

		/// <summary>
		/// Each start equals the previous start plus the previous width: StreetSuf starts at 28
		/// because StreetName begins at 3 and is 25 wide.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 3;
				case 2:
					return 28;
				case 3:
					return 32;
				case 4:
					return 33;
				case 5:
					return 39;
				case 6:
					return 44;
				case 7:
					return 50;
				case 8:
					return 56;
				case 9:
					return 62;
				case 10:
					return 68;
				case 11:
					return 428;
				case 12:
					return 788;
				case 13:
					return 794;
				case 14:
					return 800;
				case 15:
					return 806;
				case 16:
					return 812;
				case 17:
					return 818;
				case 18:
					return 824;
				case 19:
					return 828;
				case 20:
					return 830;
				case 21:
					return 831;
				case 22:
					return 837;
				case 23:
					return 843;
				case 24:
					return 849;
				case 25:
					return 857;
				case 26:
					return 861;
				case 27:
					return 868;
				case 28:
					return 871;
				case 29:
					return 879;
				case 30:
					return 883;
				case 31:
					return 890;
				case 32:
					return 893;
				case 33:
					return 895;
				case 34:
					return 897;
				case 35:
					return 899;
				case 36:
					return 924;
				case 37:
					return 928;
				case 38:
					return 930;

			}

			// Numbers outside 0 to 38 return 0, which is also Jurisdiction's start.
			return 0;

		}

		/// <summary>
		/// These widths drive both building and parsing of tRecBuffer, so changing one shifts every
		/// later field in the record. Unknown numbers return 0.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 3;
				case 1:
					return 25;
				case 2:
					return 4;
				case 3:
					return 1;
				case 4:
					return 6;
				case 5:
					return 5;
				case 6:
					return 6;
				case 7:
					return 6;
				case 8:
					return 6;
				case 9:
					return 6;
				case 10:
					return 360;
				case 11:
					return 360;
				case 12:
					return 6;
				case 13:
					return 6;
				case 14:
					return 6;
				case 15:
					return 6;
				case 16:
					return 6;
				case 17:
					return 6;
				case 18:
					return 4;
				case 19:
					return 2;
				case 20:
					return 1;
				case 21:
					return 6;
				case 22:
					return 6;
				case 23:
					return 6;
				case 24:
					return 8;
				case 25:
					return 4;
				case 26:
					return 7;
				case 27:
					return 3;
				case 28:
					return 8;
				case 29:
					return 4;
				case 30:
					return 7;
				case 31:
					return 3;
				case 32:
					return 2;
				case 33:
					return 2;
				case 34:
					return 2;
				case 35:
					return 25;
				case 36:
					return 4;
				case 37:
					return 2;
				case 38:
					return 500;
			}

			return 0;
		}

		/// <summary>
		/// Returns the stored value as held, padded or trimmed according to the mode in force when
		/// it was set; unknown numbers give an empty string.
		/// </summary>
		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return Jurisdiction;
				case 1:
					return StreetName;
				case 2:
					return StreetSuf;
				case 3:
					return Service;
				case 4:
					return ZoneorDistrict;
				case 5:
					return Soundex;
				case 6:
					return EvenFrom;
				case 7:
					return EvenTo;
				case 8:
					return OddFrom;
				case 9:
					return OddTo;
				case 10:
					return Directions;
				case 11:
					return General;
				case 12:
					return EqualsZoneDist;
				case 13:
					return Station;
				case 14:
					return PatrolZone1;
				case 15:
					return PatrolZone2;
				case 16:
					return PatrolZone3;
				case 17:
					return SRA;
				case 18:
					return CensusPrefix;
				case 19:
					return CensusSufix;
				case 20:
					return AorI;
				case 21:
					return PatrolZone4;
				case 22:
					return PatrolZone5;
				case 23:
					return PatrolZone6;
				case 24:
					return ModifiedDate;
				case 25:
					return ModifiedTime;
				case 26:
					return ModifiedID;
				case 27:
					return ModifiedInSystem;
				case 28:
					return CreatedDate;
				case 29:
					return CreatedTime;
				case 30:
					return CreatedID;
				case 31:
					return CreatedInSystem;
				case 32:
					return StreetPreDir;
				case 33:
					return StreetPostDir;
				case 34:
					return ParsedStreetPreDir;
				case 35:
					return ParsedStreetName;
				case 36:
					return ParsedStreetSuffix;
				case 37:
					return ParsedStreetPostDir;
				case 38:
					return Filler;
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// Routes through the property setters, so truncation and trimming apply; a number outside
		/// 0 to 38 matches no case and is ignored.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0:
					Jurisdiction = fieldValue;
					break;
				case 1:
					StreetName = fieldValue;
					break;
				case 2:
					StreetSuf = fieldValue;
					break;
				case 3:
					Service = fieldValue;
					break;
				case 4:
					ZoneorDistrict = fieldValue;
					break;
				case 5:
					Soundex = fieldValue;
					break;
				case 6:
					EvenFrom = fieldValue;
					break;
				case 7:
					EvenTo = fieldValue;
					break;
				case 8:
					OddFrom = fieldValue;
					break;
				case 9:
					OddTo = fieldValue;
					break;
				case 10:
					Directions = fieldValue;
					break;
				case 11:
					General = fieldValue;
					break;
				case 12:
					EqualsZoneDist = fieldValue;
					break;
				case 13:
					Station = fieldValue;
					break;
				case 14:
					PatrolZone1 = fieldValue;
					break;
				case 15:
					PatrolZone2 = fieldValue;
					break;
				case 16:
					PatrolZone3 = fieldValue;
					break;
				case 17:
					SRA = fieldValue;
					break;
				case 18:
					CensusPrefix = fieldValue;
					break;
				case 19:
					CensusSufix = fieldValue;
					break;
				case 20:
					AorI = fieldValue;
					break;
				case 21:
					PatrolZone4 = fieldValue;
					break;
				case 22:
					PatrolZone5 = fieldValue;
					break;
				case 23:
					PatrolZone6 = fieldValue;
					break;
				case 24:
					ModifiedDate = fieldValue;
					break;
				case 25:
					ModifiedTime = fieldValue;
					break;
				case 26:
					ModifiedID = fieldValue;
					break;
				case 27:
					ModifiedInSystem = fieldValue;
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
					CreatedInSystem = fieldValue;
					break;
				case 32:
					StreetPreDir = fieldValue;
					break;
				case 33:
					StreetPostDir = fieldValue;
					break;
				case 34:
					ParsedStreetPreDir = fieldValue;
					break;
				case 35:
					ParsedStreetName = fieldValue;
					break;
				case 36:
					ParsedStreetSuffix = fieldValue;
					break;
				case 37:
					ParsedStreetPostDir = fieldValue;
					break;
				case 38:
					Filler = fieldValue;
					break;
			}
		}

		/// <summary>
		/// Empties every field through the setters, leaving each one all spaces when AutoTrimFields
		/// is off or empty when it is on; tRecBuffer reads as 1430 spaces either way.
		/// </summary>
		public void tClearRec()
		{
			for (short pCtr = 0; pCtr <= tFieldCount - 1; pCtr++)
			{
				tSetFieldValue(pCtr, string.Empty);
			}
		}

		/// <summary>
		/// Copies another record by serializing it and parsing the result into this one, so the
		/// copy takes this instance's AutoTrimFields mode, not the source's. A null input, a
		/// different type or any error during the copy blanks this record instead.
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			try
			{

				if (sourceRecObj != null)
				{
					// Only the simple type name is compared, without its namespace.
					if (sourceRecObj.GetType().Name == this.GetType().Name)
					{
						// The tRecBuffer property found on this type is invoked on the source
						// object; if that object is not of a compatible type, the reflection call
						// throws and the catch below blanks the record.
						tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					}
					else
					{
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

				// Assigning an empty string clears every field, since the first GetField call
				// fails on it and all later calls return empty.
				tRecBuffer = string.Empty;

			}
		}

		/// <summary>
		/// With trimming on, spaces are removed from both ends, so a value can end up shorter than
		/// its field; with it off, the value is right-padded to exactly fieldLength. Callers reach
		/// this only with values already within the width.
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




		//-------------------------------------------
		//ZALVERO OBJECT COMMON AND PRIVATE FUNCTIONS
		//-------------------------------------------
		private string _recordToSplit;
		/// <summary>
		/// 1-based position of the next unread character in _recordToSplit; -1 means the string is
		/// used up, and every later GetField call returns empty.
		/// </summary>
		private short _nextStartField;
		/// <summary>
		/// Collects the record during a tRecBuffer read; PrepAddToRecord, AddToRecord and GetRecord
		/// all work on this one field.
		/// </summary>
		private string _recordToBuild;

		private void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;
		}

		/// <summary>
		/// A positive fieldLength pads the piece to that width; zero or -1 appends it unchanged,
		/// which tRecBuffer relies on because it pads beforehand.
		/// </summary>
		private void AddToRecord(string field, short fieldLength)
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
		/// Must run before the first GetField of a parse; the cursor is 1-based, so it starts at 1
		/// rather than 0.
		/// </summary>
		private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;
			_nextStartField = 1;
		}

		/// <summary>
		/// Returns the next fieldLength characters and advances the cursor, or the whole remainder
		/// when fieldLength is zero or less. Once the cursor is -1 it returns an empty string
		/// without touching the record.
		/// </summary>
		private string GetField(short fieldLength)
		{

			string result = string.Empty;


			try
			{
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						// Example: cursor 29 and length 4 read indexes 28 to 31 and move the
						// cursor to 33. Substring throws if fewer than fieldLength characters
						// remain, and the catch turns that into an empty result.
						result = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField = (short)(_nextStartField + fieldLength);

						// A field that ends exactly at the last character puts the cursor one past
						// the length and marks the record used up: in a 1430-character record,
						// Filler moves it to 1431, which gives -1.
						if (_nextStartField > _recordToSplit.Length)
						{
							_nextStartField = -1;
						}
					}
					else
					{
						// A remainder read consumes the rest of the record, so no field can follow
						// it.
						result = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				// Also covers a null record, since Substring on null throws; every later field
				// then comes back empty.
				_nextStartField = -1;
				return string.Empty;
			}

			return result;

		}

		/// <summary>
		/// Pads the built record to at least smallestLength; a longer record is returned whole and
		/// never cut. Example: a 1000-character build with 1430 becomes 1430 characters ending in
		/// 430 spaces.
		/// </summary>
		private string GetRecord(short smallestLength)
		{

			string result = string.Empty;


			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					// PadRight already gives exactly smallestLength characters, so the Substring
					// keeps the whole padded string.
					result = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					result = _recordToBuild;
				}
			}
			else
			{
				result = _recordToBuild;
			}

			return result;

		}


	}

}
