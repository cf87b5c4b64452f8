/*
 * Holds the 72 text fields of an accident control record and converts between them and one
 * 654-character fixed-width string. Each property setter caps its value at that field's width,
 * then pads or trims it according to AutoTrimFields. The tRecBuffer setter slices an incoming
 * string in field-index order by the widths from tFieldLength and pushes each slice through
 * tSetFieldValue into the properties. The getter walks the same order through tGetFieldValue, pads
 * each value to its width and concatenates the results. The index tables (name, number, start,
 * length, get, set) must agree on one field order, because parsing uses only order and widths,
 * never the start positions.
 */
using System;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// Control Portion (Accident)
	/// </summary>
	[Serializable]
	public class ACtrl : IDisposable, IZalveroCommonObject
	{
		/// <summary>
		/// Equals the sum of all 72 widths, which is also Filler's start 603 plus its width 51. The
		/// tRecBuffer getter pads a shorter build up to this length.
		/// </summary>
		private short _fixedRecordLength = 654;
		/// <summary>
		/// Both tRecBuffer loops and tClearRec run indexes 0 to 71 from this count, so it must
		/// match the cases in the switch tables.
		/// </summary>
		private int _fieldCount = 72;
		
		#region Fields
		/// <summary>
		/// Backing fields start as empty strings rather than padded ones, so a new instance holds
		/// no spaces until a setter runs; the tRecBuffer getter still pads them to width.
		/// </summary>
		private string _accidentNum = String.Empty;
		private string _callNum = String.Empty;
		private string _arrestNum = String.Empty;
		private string _incidentNum = String.Empty;
		private string _primaryCitation = String.Empty;
		private string _accModifiedDate = String.Empty;
		private string _exportDate = String.Empty;
		private string _accidentDate = String.Empty;
		private string _accidentTime = String.Empty;
		private string _reportDate = String.Empty;
		private string _officerID = String.Empty;
		private string _oUIinvolved = String.Empty;
		private string _measurements = String.Empty;
		private string _photos = String.Empty;
		private string _investigation = String.Empty;
		private string _intersection = String.Empty;
		private string _jur = String.Empty;
		private string _city = String.Empty;
		private string _state = String.Empty;
		private string _zip = String.Empty;
		private string _location = String.Empty;
		private string _streetNum = String.Empty;
		private string _streetName = String.Empty;
		private string _streetSuf = String.Empty;
		private string _streetApt = String.Empty;
		private string _intersectStreetNum = String.Empty;
		private string _intersectStreetName = String.Empty;
		private string _intersectStreetSuf = String.Empty;
		private string _intersectStreetApt = String.Empty;
		private string _zone = String.Empty;
		private string _onRampFromTo = String.Empty;
		private string _routeNum = String.Empty;
		private string _routeDirection = String.Empty;
		private string _distance = String.Empty;
		private string _measure = String.Empty;
		private string _direction = String.Empty;
		private string _fromNearestLandmark = String.Empty;
		private string _fromNearestMileMarker = String.Empty;
		private string _numofLanes = String.Empty;
		private string _atRotary = String.Empty;
		private string _approvingID = String.Empty;
		private string _approvalDate = String.Empty;
		private string _siteNum = String.Empty;
		private string _troop = String.Empty;
		private string _barracks = String.Empty;
		private string _formVersion = String.Empty;
		private string _stateReportYN = String.Empty;
		private string _isDirty = String.Empty;
		private string _latitude = String.Empty;
		private string _longitude = String.Empty;
		private string _hasBeenSaved = String.Empty;
		private string _betweenNode1 = String.Empty;
		private string _betweenNode2 = String.Empty;
		private string _toNode = String.Empty;
		private string _assistingID = String.Empty;
		private string _accModifiedTime = String.Empty;
		private string _intersectRouteNum = String.Empty;
		private string _intersectRouteDir = String.Empty;
		private string _modifiedDate = String.Empty;
		private string _modifiedTime = String.Empty;
		private string _modifiedID = String.Empty;
		private string _createdDate = String.Empty;
		private string _createdTime = String.Empty;
		private string _createdID = String.Empty;
		private string _exportedID = String.Empty;
		private string _initialExportDate = String.Empty;
		private string _streetPreDir = String.Empty;
		private string _streetPostDir = String.Empty;
		private string _intersectStreetPreDir = String.Empty;
		private string _intersectStreetPostDir = String.Empty;
		private string _routeNumEx = String.Empty;
		private string _filler = String.Empty;
		#endregion
	

		#region AutoTrimFields
		/// <summary>
		/// Changing the mode also rewrites every value already stored, so the change applies to
		/// existing data and not only to later assignments.
		/// </summary>
		public bool AutoTrimFields
		{
			set
			{
				_autoTrimFields = value;
				// Round trip: the getter serializes the current values to a padded 654-character
				// record, and the setter re-slices it through every property setter under the new
				// mode. Turning trimming on trims each stored value; turning it off pads each one
				// back to its width.
				this.tRecBuffer = this.tRecBuffer;
			}
			get
			{
				return _autoTrimFields;
			}
		}
		/// <summary>
		/// False by default, so setters store values padded with spaces to full field width.
		/// </summary>
		private bool _autoTrimFields = false;
		#endregion

		#region Standard Functions
		/// <summary>
		/// All fields start empty and AutoTrimFields starts false; nothing else is set up here.
		/// </summary>
		public ACtrl() : base()
		{
		}

		/// <summary>
		/// Parse cursor shared by PrepGetField and GetField. _nextStartField is a 1-based position
		/// into _recordToSplit, and -1 means the record is used up, so every later field reads as
		/// empty.
		/// </summary>
		private string _recordToSplit;
		private short _nextStartField;

		/// <summary>
		/// Accumulator filled by PrepAddToRecord and AddToRecord and read by GetRecord during one
		/// tRecBuffer get.
		/// </summary>
		private string _recordToBuild;

		/// <summary>
		/// Set once by Dispose; no other member in this class reads it.
		/// </summary>
		private bool _disposed = false;

		/// <summary>
		/// Only marks the instance as disposed; the object holds no unmanaged resources here.
		/// SuppressFinalize is harmless because no finalizer is declared.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Repeated calls leave the flag true and do nothing else; the disposing argument is not
		/// consulted.
		/// </summary>
		private void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				_disposed = true;
			}
		}
		#endregion

		#region Standard Properties
		/// <summary>
		/// Indexes run from 0 to this count minus 1 in every loop over fields.
		/// </summary>
		public int tFieldCount
		{
			get { return _fieldCount; }
		}

		/// <summary>
		/// Passed to GetRecord as the minimum output length.
		/// </summary>
		public short tFixedRecLen
		{
			get { return _fixedRecordLength; }
		}

		/// <summary>
		/// Setting parses a record into the properties; getting builds a record from them. Both
		/// walk fields in index order, so a value parsed and then read back comes out at the same
		/// offsets.
		/// </summary>
		public string tRecBuffer
		{
			set
			{
				// Resets the cursor to position 1 of the new string, so each assignment parses
				// from the start.
				PrepGetField(value);
				// Fields are read strictly in sequence: each GetField call continues where the
				// previous one stopped.
				for (short counter = 0; counter <= this.tFieldCount - 1; counter++)
				{
					if (this.tFieldName(counter) != "VarPortion")
					{
						// Each fixed-width field takes exactly tFieldLength characters. Once the
						// string runs out, the remaining fields receive empty strings, which the
						// setters then pad or leave empty according to AutoTrimFields.
						tSetFieldValue(counter, GetField(this.tFieldLength(counter)));
					}
					else if (this.tFieldName(counter) == "VarPortion")
					{
						// A field named VarPortion would take every remaining character, since
						// GetField treats a non-positive length as read to end.
						tSetFieldValue(counter, GetField(-1));
					}
				}
			}
			get
			{
				string fieldValue = String.Empty;
			
				// Clears any record left from a previous get before appending.
				PrepAddToRecord();
				for (short counter = 0; counter <= this.tFieldCount - 1; counter++)
				{
					if (this.tFieldName(counter) != "VarPortion")
					{
						// Padding here pads empty initial values and trimmed values, so each field
						// fills its slot. Setters keep every value at or below its width, so each
						// padded piece is exactly the field width.
						fieldValue = this.tGetFieldValue(counter).PadRight(this.tFieldLength(counter));
						// The -1 length makes AddToRecord append the already-padded text
						// unchanged.
						AddToRecord(fieldValue, -1);
					}
					else if (this.tFieldName(counter) == "VarPortion")
					{
						fieldValue = this.tGetFieldValue(counter);
						AddToRecord(fieldValue, -1);
					}
				}

				// The fixed-width pieces add up to 654 characters, so GetRecord returns the build
				// unchanged. A shorter build would be padded to 654, and a longer one would not be
				// cut.
				return GetRecord(this.tFixedRecLen);

			}
		}
		#endregion

		#region Class Properties
		/// <summary>
		/// Width 20 at offsets 0–19. Like every property below, a value no longer than the width
		/// goes through GetAutoTrimmedField, and a longer one is cut to its first characters
		/// without trimming or padding. A null value throws at value.Length.
		/// </summary>
		public string AccidentNum
		{
			set
			{
				if (value.Length <= 20)
				{
					// For example, "A1" is stored as "A1" plus 18 spaces when AutoTrimFields is
					// false, and as "A1" when it is true.
					_accidentNum= GetAutoTrimmedField(value, 20);
				}
				else
				{
					// For example, a 23-character value keeps characters 0–19 and drops the last
					// 3, even with AutoTrimFields on, so leading spaces in it survive.
					_accidentNum = value.Substring(0, 20);
				}
			}
			get { return _accidentNum; }
		}

		/// <summary>
		/// Width 15 at offsets 20–34.
		/// </summary>
		public string CallNum
		{
			set
			{
				if (value.Length <= 15)
				{
					_callNum= GetAutoTrimmedField(value, 15);
				}
				else
				{
					_callNum = value.Substring(0, 15);
				}
			}
			get { return _callNum; }
		}

		/// <summary>
		/// Width 20 at offsets 35–54.
		/// </summary>
		public string ArrestNum
		{
			set
			{
				if (value.Length <= 20)
				{
					_arrestNum= GetAutoTrimmedField(value, 20);
				}
				else
				{
					_arrestNum = value.Substring(0, 20);
				}
			}
			get { return _arrestNum; }
		}

		/// <summary>
		/// Width 20 at offsets 55–74.
		/// </summary>
		public string IncidentNum
		{
			set
			{
				if (value.Length <= 20)
				{
					_incidentNum= GetAutoTrimmedField(value, 20);
				}
				else
				{
					_incidentNum = value.Substring(0, 20);
				}
			}
			get { return _incidentNum; }
		}

		/// <summary>
		/// Width 20 at offsets 75–94.
		/// </summary>
		public string PrimaryCitation
		{
			set
			{
				if (value.Length <= 20)
				{
					_primaryCitation= GetAutoTrimmedField(value, 20);
				}
				else
				{
					_primaryCitation = value.Substring(0, 20);
				}
			}
			get { return _primaryCitation; }
		}

		/// <summary>
		/// Width 8 at offsets 95–102.
		/// </summary>
		public string AccModifiedDate
		{
			set
			{
				if (value.Length <= 8)
				{
					_accModifiedDate= GetAutoTrimmedField(value, 8);
				}
				else
				{
					_accModifiedDate = value.Substring(0, 8);
				}
			}
			get { return _accModifiedDate; }
		}

		/// <summary>
		/// Width 8 at offsets 103–110.
		/// </summary>
		public string ExportDate
		{
			set
			{
				if (value.Length <= 8)
				{
					_exportDate= GetAutoTrimmedField(value, 8);
				}
				else
				{
					_exportDate = value.Substring(0, 8);
				}
			}
			get { return _exportDate; }
		}

		/// <summary>
		/// Width 8 at offsets 111–118.
		/// </summary>
		public string AccidentDate
		{
			set
			{
				if (value.Length <= 8)
				{
					_accidentDate= GetAutoTrimmedField(value, 8);
				}
				else
				{
					_accidentDate = value.Substring(0, 8);
				}
			}
			get { return _accidentDate; }
		}

		/// <summary>
		/// Width 4 at offsets 119–122.
		/// </summary>
		public string AccidentTime
		{
			set
			{
				if (value.Length <= 4)
				{
					_accidentTime= GetAutoTrimmedField(value, 4);
				}
				else
				{
					_accidentTime = value.Substring(0, 4);
				}
			}
			get { return _accidentTime; }
		}

		/// <summary>
		/// Width 8 at offsets 123–130.
		/// </summary>
		public string ReportDate
		{
			set
			{
				if (value.Length <= 8)
				{
					_reportDate= GetAutoTrimmedField(value, 8);
				}
				else
				{
					_reportDate = value.Substring(0, 8);
				}
			}
			get { return _reportDate; }
		}

		/// <summary>
		/// Width 7 at offsets 131–137.
		/// </summary>
		public string OfficerID
		{
			set
			{
				if (value.Length <= 7)
				{
					_officerID= GetAutoTrimmedField(value, 7);
				}
				else
				{
					_officerID = value.Substring(0, 7);
				}
			}
			get { return _officerID; }
		}

		/// <summary>
		/// Single character at offset 138. An empty value becomes one space in pad mode, or stays
		/// empty with trimming on.
		/// </summary>
		public string OUIinvolved
		{
			set
			{
				if (value.Length <= 1)
				{
					_oUIinvolved= GetAutoTrimmedField(value, 1);
				}
				else
				{
					_oUIinvolved = value.Substring(0, 1);
				}
			}
			get { return _oUIinvolved; }
		}

		/// <summary>
		/// Single character at offset 139.
		/// </summary>
		public string Measurements
		{
			set
			{
				if (value.Length <= 1)
				{
					_measurements= GetAutoTrimmedField(value, 1);
				}
				else
				{
					_measurements = value.Substring(0, 1);
				}
			}
			get { return _measurements; }
		}

		/// <summary>
		/// Single character at offset 140.
		/// </summary>
		public string Photos
		{
			set
			{
				if (value.Length <= 1)
				{
					_photos= GetAutoTrimmedField(value, 1);
				}
				else
				{
					_photos = value.Substring(0, 1);
				}
			}
			get { return _photos; }
		}

		/// <summary>
		/// Single character at offset 141.
		/// </summary>
		public string Investigation
		{
			set
			{
				if (value.Length <= 1)
				{
					_investigation= GetAutoTrimmedField(value, 1);
				}
				else
				{
					_investigation = value.Substring(0, 1);
				}
			}
			get { return _investigation; }
		}

		/// <summary>
		/// Single character at offset 142.
		/// </summary>
		public string Intersection
		{
			set
			{
				if (value.Length <= 1)
				{
					_intersection= GetAutoTrimmedField(value, 1);
				}
				else
				{
					_intersection = value.Substring(0, 1);
				}
			}
			get { return _intersection; }
		}

		/// <summary>
		/// Width 3 at offsets 143–145.
		/// </summary>
		public string Jur
		{
			set
			{
				if (value.Length <= 3)
				{
					_jur= GetAutoTrimmedField(value, 3);
				}
				else
				{
					_jur = value.Substring(0, 3);
				}
			}
			get { return _jur; }
		}

		/// <summary>
		/// Width 25 at offsets 146–170; its start equals Jur's start 143 plus Jur's width 3, as
		/// each start must.
		/// </summary>
		public string City
		{
			set
			{
				if (value.Length <= 25)
				{
					_city= GetAutoTrimmedField(value, 25);
				}
				else
				{
					_city = value.Substring(0, 25);
				}
			}
			get { return _city; }
		}

		/// <summary>
		/// Width 2 at offsets 171–172.
		/// </summary>
		public string State
		{
			set
			{
				if (value.Length <= 2)
				{
					_state= GetAutoTrimmedField(value, 2);
				}
				else
				{
					_state = value.Substring(0, 2);
				}
			}
			get { return _state; }
		}

		/// <summary>
		/// Width 10 at offsets 173–182.
		/// </summary>
		public string Zip
		{
			set
			{
				if (value.Length <= 10)
				{
					_zip= GetAutoTrimmedField(value, 10);
				}
				else
				{
					_zip = value.Substring(0, 10);
				}
			}
			get { return _zip; }
		}

		/// <summary>
		/// Width 45 at offsets 183–227, the widest field next to FromNearestLandmark and Filler.
		/// </summary>
		public string Location
		{
			set
			{
				if (value.Length <= 45)
				{
					_location= GetAutoTrimmedField(value, 45);
				}
				else
				{
					_location = value.Substring(0, 45);
				}
			}
			get { return _location; }
		}

		/// <summary>
		/// Width 6 at offsets 228–233.
		/// </summary>
		public string StreetNum
		{
			set
			{
				if (value.Length <= 6)
				{
					// For example, " 12 " (length 4) becomes " 12 " plus 2 spaces in pad mode, or
					// "12" with trimming, because Trim removes leading spaces too.
					_streetNum= GetAutoTrimmedField(value, 6);
				}
				else
				{
					_streetNum = value.Substring(0, 6);
				}
			}
			get { return _streetNum; }
		}

		/// <summary>
		/// Width 25 at offsets 234–258.
		/// </summary>
		public string StreetName
		{
			set
			{
				if (value.Length <= 25)
				{
					_streetName= GetAutoTrimmedField(value, 25);
				}
				else
				{
					_streetName = value.Substring(0, 25);
				}
			}
			get { return _streetName; }
		}

		/// <summary>
		/// Width 4 at offsets 259–262.
		/// </summary>
		public string StreetSuf
		{
			set
			{
				if (value.Length <= 4)
				{
					_streetSuf= GetAutoTrimmedField(value, 4);
				}
				else
				{
					_streetSuf = value.Substring(0, 4);
				}
			}
			get { return _streetSuf; }
		}

		/// <summary>
		/// Width 5 at offsets 263–267.
		/// </summary>
		public string StreetApt
		{
			set
			{
				if (value.Length <= 5)
				{
					_streetApt= GetAutoTrimmedField(value, 5);
				}
				else
				{
					_streetApt = value.Substring(0, 5);
				}
			}
			get { return _streetApt; }
		}

		/// <summary>
		/// Width 6 at offsets 268–273.
		/// </summary>
		public string IntersectStreetNum
		{
			set
			{
				if (value.Length <= 6)
				{
					_intersectStreetNum= GetAutoTrimmedField(value, 6);
				}
				else
				{
					_intersectStreetNum = value.Substring(0, 6);
				}
			}
			get { return _intersectStreetNum; }
		}

		/// <summary>
		/// Width 25 at offsets 274–298.
		/// </summary>
		public string IntersectStreetName
		{
			set
			{
				if (value.Length <= 25)
				{
					_intersectStreetName= GetAutoTrimmedField(value, 25);
				}
				else
				{
					_intersectStreetName = value.Substring(0, 25);
				}
			}
			get { return _intersectStreetName; }
		}

		/// <summary>
		/// Width 4 at offsets 299–302.
		/// </summary>
		public string IntersectStreetSuf
		{
			set
			{
				if (value.Length <= 4)
				{
					_intersectStreetSuf= GetAutoTrimmedField(value, 4);
				}
				else
				{
					_intersectStreetSuf = value.Substring(0, 4);
				}
			}
			get { return _intersectStreetSuf; }
		}

		/// <summary>
		/// Width 5 at offsets 303–307.
		/// </summary>
		public string IntersectStreetApt
		{
			set
			{
				if (value.Length <= 5)
				{
					_intersectStreetApt= GetAutoTrimmedField(value, 5);
				}
				else
				{
					_intersectStreetApt = value.Substring(0, 5);
				}
			}
			get { return _intersectStreetApt; }
		}

		/// <summary>
		/// Width 6 at offsets 308–313.
		/// </summary>
		public string Zone
		{
			set
			{
				if (value.Length <= 6)
				{
					_zone= GetAutoTrimmedField(value, 6);
				}
				else
				{
					_zone = value.Substring(0, 6);
				}
			}
			get { return _zone; }
		}

		/// <summary>
		/// Single character at offset 314.
		/// </summary>
		public string OnRampFromTo
		{
			set
			{
				if (value.Length <= 1)
				{
					_onRampFromTo= GetAutoTrimmedField(value, 1);
				}
				else
				{
					_onRampFromTo = value.Substring(0, 1);
				}
			}
			get { return _onRampFromTo; }
		}

		/// <summary>
		/// Width 5 at offsets 315–319.
		/// </summary>
		public string RouteNum
		{
			set
			{
				if (value.Length <= 5)
				{
					_routeNum= GetAutoTrimmedField(value, 5);
				}
				else
				{
					_routeNum = value.Substring(0, 5);
				}
			}
			get { return _routeNum; }
		}

		/// <summary>
		/// Single character at offset 320.
		/// </summary>
		public string RouteDirection
		{
			set
			{
				if (value.Length <= 1)
				{
					_routeDirection= GetAutoTrimmedField(value, 1);
				}
				else
				{
					_routeDirection = value.Substring(0, 1);
				}
			}
			get { return _routeDirection; }
		}

		/// <summary>
		/// Width 6 at offsets 321–326; it is stored as text, with no numeric check.
		/// </summary>
		public string Distance
		{
			set
			{
				if (value.Length <= 6)
				{
					_distance= GetAutoTrimmedField(value, 6);
				}
				else
				{
					_distance = value.Substring(0, 6);
				}
			}
			get { return _distance; }
		}

		/// <summary>
		/// Width 2 at offsets 327–328.
		/// </summary>
		public string Measure
		{
			set
			{
				if (value.Length <= 2)
				{
					_measure= GetAutoTrimmedField(value, 2);
				}
				else
				{
					_measure = value.Substring(0, 2);
				}
			}
			get { return _measure; }
		}

		/// <summary>
		/// Single character at offset 329.
		/// </summary>
		public string Direction
		{
			set
			{
				if (value.Length <= 1)
				{
					_direction= GetAutoTrimmedField(value, 1);
				}
				else
				{
					_direction = value.Substring(0, 1);
				}
			}
			get { return _direction; }
		}

		/// <summary>
		/// Width 45 at offsets 330–374.
		/// </summary>
		public string FromNearestLandmark
		{
			set
			{
				if (value.Length <= 45)
				{
					_fromNearestLandmark= GetAutoTrimmedField(value, 45);
				}
				else
				{
					_fromNearestLandmark = value.Substring(0, 45);
				}
			}
			get { return _fromNearestLandmark; }
		}

		/// <summary>
		/// Width 12 at offsets 375–386.
		/// </summary>
		public string FromNearestMileMarker
		{
			set
			{
				if (value.Length <= 12)
				{
					_fromNearestMileMarker= GetAutoTrimmedField(value, 12);
				}
				else
				{
					_fromNearestMileMarker = value.Substring(0, 12);
				}
			}
			get { return _fromNearestMileMarker; }
		}

		/// <summary>
		/// Width 2 at offsets 387–388, stored as text.
		/// </summary>
		public string NumofLanes
		{
			set
			{
				if (value.Length <= 2)
				{
					_numofLanes= GetAutoTrimmedField(value, 2);
				}
				else
				{
					_numofLanes = value.Substring(0, 2);
				}
			}
			get { return _numofLanes; }
		}

		/// <summary>
		/// Single character at offset 389.
		/// </summary>
		public string AtRotary
		{
			set
			{
				if (value.Length <= 1)
				{
					_atRotary= GetAutoTrimmedField(value, 1);
				}
				else
				{
					_atRotary = value.Substring(0, 1);
				}
			}
			get { return _atRotary; }
		}

		/// <summary>
		/// Width 7 at offsets 390–396.
		/// </summary>
		public string ApprovingID
		{
			set
			{
				if (value.Length <= 7)
				{
					_approvingID= GetAutoTrimmedField(value, 7);
				}
				else
				{
					_approvingID = value.Substring(0, 7);
				}
			}
			get { return _approvingID; }
		}

		/// <summary>
		/// Width 8 at offsets 397–404.
		/// </summary>
		public string ApprovalDate
		{
			set
			{
				if (value.Length <= 8)
				{
					_approvalDate= GetAutoTrimmedField(value, 8);
				}
				else
				{
					_approvalDate = value.Substring(0, 8);
				}
			}
			get { return _approvalDate; }
		}

		/// <summary>
		/// Width 10 at offsets 405–414.
		/// </summary>
		public string SiteNum
		{
			set
			{
				if (value.Length <= 10)
				{
					_siteNum= GetAutoTrimmedField(value, 10);
				}
				else
				{
					_siteNum = value.Substring(0, 10);
				}
			}
			get { return _siteNum; }
		}

		/// <summary>
		/// Width 3 at offsets 415–417.
		/// </summary>
		public string Troop
		{
			set
			{
				if (value.Length <= 3)
				{
					_troop= GetAutoTrimmedField(value, 3);
				}
				else
				{
					_troop = value.Substring(0, 3);
				}
			}
			get { return _troop; }
		}

		/// <summary>
		/// Width 3 at offsets 418–420.
		/// </summary>
		public string Barracks
		{
			set
			{
				if (value.Length <= 3)
				{
					_barracks= GetAutoTrimmedField(value, 3);
				}
				else
				{
					_barracks = value.Substring(0, 3);
				}
			}
			get { return _barracks; }
		}

		/// <summary>
		/// Single character at offset 421.
		/// </summary>
		public string FormVersion
		{
			set
			{
				if (value.Length <= 1)
				{
					_formVersion= GetAutoTrimmedField(value, 1);
				}
				else
				{
					_formVersion = value.Substring(0, 1);
				}
			}
			get { return _formVersion; }
		}

		/// <summary>
		/// Single character at offset 422.
		/// </summary>
		public string StateReportYN
		{
			set
			{
				if (value.Length <= 1)
				{
					_stateReportYN= GetAutoTrimmedField(value, 1);
				}
				else
				{
					_stateReportYN = value.Substring(0, 1);
				}
			}
			get { return _stateReportYN; }
		}

		/// <summary>
		/// Single character at offset 423, held as a string and not a bool.
		/// </summary>
		public string IsDirty
		{
			set
			{
				if (value.Length <= 1)
				{
					_isDirty= GetAutoTrimmedField(value, 1);
				}
				else
				{
					_isDirty = value.Substring(0, 1);
				}
			}
			get { return _isDirty; }
		}

		/// <summary>
		/// Width 20 at offsets 424–443, stored as text, so no numeric parsing or rounding happens
		/// here.
		/// </summary>
		public string Latitude
		{
			set
			{
				if (value.Length <= 20)
				{
					_latitude= GetAutoTrimmedField(value, 20);
				}
				else
				{
					_latitude = value.Substring(0, 20);
				}
			}
			get { return _latitude; }
		}

		/// <summary>
		/// Width 20 at offsets 444–463.
		/// </summary>
		public string Longitude
		{
			set
			{
				if (value.Length <= 20)
				{
					_longitude= GetAutoTrimmedField(value, 20);
				}
				else
				{
					_longitude = value.Substring(0, 20);
				}
			}
			get { return _longitude; }
		}

		/// <summary>
		/// Single character at offset 464, held as a string.
		/// </summary>
		public string HasBeenSaved
		{
			set
			{
				if (value.Length <= 1)
				{
					_hasBeenSaved= GetAutoTrimmedField(value, 1);
				}
				else
				{
					_hasBeenSaved = value.Substring(0, 1);
				}
			}
			get { return _hasBeenSaved; }
		}

		/// <summary>
		/// Width 10 at offsets 465–474.
		/// </summary>
		public string BetweenNode1
		{
			set
			{
				if (value.Length <= 10)
				{
					_betweenNode1= GetAutoTrimmedField(value, 10);
				}
				else
				{
					_betweenNode1 = value.Substring(0, 10);
				}
			}
			get { return _betweenNode1; }
		}

		/// <summary>
		/// Width 10 at offsets 475–484.
		/// </summary>
		public string BetweenNode2
		{
			set
			{
				if (value.Length <= 10)
				{
					_betweenNode2= GetAutoTrimmedField(value, 10);
				}
				else
				{
					_betweenNode2 = value.Substring(0, 10);
				}
			}
			get { return _betweenNode2; }
		}

		/// <summary>
		/// Width 10 at offsets 485–494.
		/// </summary>
		public string ToNode
		{
			set
			{
				if (value.Length <= 10)
				{
					_toNode= GetAutoTrimmedField(value, 10);
				}
				else
				{
					_toNode = value.Substring(0, 10);
				}
			}
			get { return _toNode; }
		}

		/// <summary>
		/// Width 7 at offsets 495–501.
		/// </summary>
		public string AssistingID
		{
			set
			{
				if (value.Length <= 7)
				{
					_assistingID= GetAutoTrimmedField(value, 7);
				}
				else
				{
					_assistingID = value.Substring(0, 7);
				}
			}
			get { return _assistingID; }
		}

		/// <summary>
		/// Width 4 at offsets 502–505.
		/// </summary>
		public string AccModifiedTime
		{
			set
			{
				if (value.Length <= 4)
				{
					_accModifiedTime= GetAutoTrimmedField(value, 4);
				}
				else
				{
					_accModifiedTime = value.Substring(0, 4);
				}
			}
			get { return _accModifiedTime; }
		}

		/// <summary>
		/// Width 5 at offsets 506–510.
		/// </summary>
		public string IntersectRouteNum
		{
			set
			{
				if (value.Length <= 5)
				{
					_intersectRouteNum= GetAutoTrimmedField(value, 5);
				}
				else
				{
					_intersectRouteNum = value.Substring(0, 5);
				}
			}
			get { return _intersectRouteNum; }
		}

		/// <summary>
		/// Single character at offset 511.
		/// </summary>
		public string IntersectRouteDir
		{
			set
			{
				if (value.Length <= 1)
				{
					_intersectRouteDir= GetAutoTrimmedField(value, 1);
				}
				else
				{
					_intersectRouteDir = value.Substring(0, 1);
				}
			}
			get { return _intersectRouteDir; }
		}

		/// <summary>
		/// Width 8 at offsets 512–519.
		/// </summary>
		public string ModifiedDate
		{
			set
			{
				if (value.Length <= 8)
				{
					_modifiedDate= GetAutoTrimmedField(value, 8);
				}
				else
				{
					_modifiedDate = value.Substring(0, 8);
				}
			}
			get { return _modifiedDate; }
		}

		/// <summary>
		/// Width 4 at offsets 520–523.
		/// </summary>
		public string ModifiedTime
		{
			set
			{
				if (value.Length <= 4)
				{
					_modifiedTime= GetAutoTrimmedField(value, 4);
				}
				else
				{
					_modifiedTime = value.Substring(0, 4);
				}
			}
			get { return _modifiedTime; }
		}

		/// <summary>
		/// Width 7 at offsets 524–530.
		/// </summary>
		public string ModifiedID
		{
			set
			{
				if (value.Length <= 7)
				{
					_modifiedID= GetAutoTrimmedField(value, 7);
				}
				else
				{
					_modifiedID = value.Substring(0, 7);
				}
			}
			get { return _modifiedID; }
		}

		/// <summary>
		/// Width 8 at offsets 531–538.
		/// </summary>
		public string CreatedDate
		{
			set
			{
				if (value.Length <= 8)
				{
					_createdDate= GetAutoTrimmedField(value, 8);
				}
				else
				{
					_createdDate = value.Substring(0, 8);
				}
			}
			get { return _createdDate; }
		}

		/// <summary>
		/// Width 4 at offsets 539–542.
		/// </summary>
		public string CreatedTime
		{
			set
			{
				if (value.Length <= 4)
				{
					_createdTime= GetAutoTrimmedField(value, 4);
				}
				else
				{
					_createdTime = value.Substring(0, 4);
				}
			}
			get { return _createdTime; }
		}

		/// <summary>
		/// Width 7 at offsets 543–549.
		/// </summary>
		public string CreatedID
		{
			set
			{
				if (value.Length <= 7)
				{
					_createdID= GetAutoTrimmedField(value, 7);
				}
				else
				{
					_createdID = value.Substring(0, 7);
				}
			}
			get { return _createdID; }
		}

		/// <summary>
		/// Width 7 at offsets 550–556.
		/// </summary>
		public string ExportedID
		{
			set
			{
				if (value.Length <= 7)
				{
					_exportedID= GetAutoTrimmedField(value, 7);
				}
				else
				{
					_exportedID = value.Substring(0, 7);
				}
			}
			get { return _exportedID; }
		}

		/// <summary>
		/// Width 8 at offsets 557–564.
		/// </summary>
		public string InitialExportDate
		{
			set
			{
				if (value.Length <= 8)
				{
					_initialExportDate= GetAutoTrimmedField(value, 8);
				}
				else
				{
					_initialExportDate = value.Substring(0, 8);
				}
			}
			get { return _initialExportDate; }
		}

		/// <summary>
		/// Width 2 at offsets 565–566.
		/// </summary>
		public string StreetPreDir
		{
			set
			{
				if (value.Length <= 2)
				{
					_streetPreDir= GetAutoTrimmedField(value, 2);
				}
				else
				{
					_streetPreDir = value.Substring(0, 2);
				}
			}
			get { return _streetPreDir; }
		}

		/// <summary>
		/// Width 2 at offsets 567–568.
		/// </summary>
		public string StreetPostDir
		{
			set
			{
				if (value.Length <= 2)
				{
					_streetPostDir= GetAutoTrimmedField(value, 2);
				}
				else
				{
					_streetPostDir = value.Substring(0, 2);
				}
			}
			get { return _streetPostDir; }
		}

		/// <summary>
		/// Width 2 at offsets 569–570.
		/// </summary>
		public string IntersectStreetPreDir
		{
			set
			{
				if (value.Length <= 2)
				{
					_intersectStreetPreDir= GetAutoTrimmedField(value, 2);
				}
				else
				{
					_intersectStreetPreDir = value.Substring(0, 2);
				}
			}
			get { return _intersectStreetPreDir; }
		}

		/// <summary>
		/// Width 2 at offsets 571–572.
		/// </summary>
		public string IntersectStreetPostDir
		{
			set
			{
				if (value.Length <= 2)
				{
					_intersectStreetPostDir= GetAutoTrimmedField(value, 2);
				}
				else
				{
					_intersectStreetPostDir = value.Substring(0, 2);
				}
			}
			get { return _intersectStreetPostDir; }
		}

		/// <summary>
		/// Width 30 at offsets 573–602.
		/// </summary>
		public string RouteNumEx
		{
			set
			{
				if (value.Length <= 30)
				{
					_routeNumEx= GetAutoTrimmedField(value, 30);
				}
				else
				{
					_routeNumEx = value.Substring(0, 30);
				}
			}
			get { return _routeNumEx; }
		}

		/// <summary>
		/// Last field, width 51 at offsets 603–653, so it ends exactly at the 654-character record
		/// length.
		/// </summary>
		public string Filler
		{
			set
			{
				if (value.Length <= 51)
				{
					_filler= GetAutoTrimmedField(value, 51);
				}
				else
				{
					_filler = value.Substring(0, 51);
				}
			}
			get { return _filler; }
		}
		#endregion

		#region Standard Methods
		/// <summary>
		/// Maps an index to the property name; the order here must match every other switch table,
		/// since tRecBuffer parses by index.
		/// </summary>
		public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return "AccidentNum";
 				case 1:
					return "CallNum";
 				case 2:
					return "ArrestNum";
 				case 3:
					return "IncidentNum";
 				case 4:
					return "PrimaryCitation";
 				case 5:
					return "AccModifiedDate";
 				case 6:
					return "ExportDate";
 				case 7:
					return "AccidentDate";
 				case 8:
					return "AccidentTime";
 				case 9:
					return "ReportDate";
 				case 10:
					return "OfficerID";
 				case 11:
					return "OUIinvolved";
 				case 12:
					return "Measurements";
 				case 13:
					return "Photos";
 				case 14:
					return "Investigation";
 				case 15:
					return "Intersection";
 				case 16:
					return "Jur";
 				case 17:
					return "City";
 				case 18:
					return "State";
 				case 19:
					return "Zip";
 				case 20:
					return "Location";
 				case 21:
					return "StreetNum";
 				case 22:
					return "StreetName";
 				case 23:
					return "StreetSuf";
 				case 24:
					return "StreetApt";
 				case 25:
					return "IntersectStreetNum";
 				case 26:
					return "IntersectStreetName";
 				case 27:
					return "IntersectStreetSuf";
 				case 28:
					return "IntersectStreetApt";
 				case 29:
					return "Zone";
 				case 30:
					return "OnRampFromTo";
 				case 31:
					return "RouteNum";
 				case 32:
					return "RouteDirection";
 				case 33:
					return "Distance";
 				case 34:
					return "Measure";
 				case 35:
					return "Direction";
 				case 36:
					return "FromNearestLandmark";
 				case 37:
					return "FromNearestMileMarker";
 				case 38:
					return "NumofLanes";
 				case 39:
					return "AtRotary";
 				case 40:
					return "ApprovingID";
 				case 41:
					return "ApprovalDate";
 				case 42:
					return "SiteNum";
 				case 43:
					return "Troop";
 				case 44:
					return "Barracks";
 				case 45:
					return "FormVersion";
 				case 46:
					return "StateReportYN";
 				case 47:
					return "IsDirty";
 				case 48:
					return "Latitude";
 				case 49:
					return "Longitude";
 				case 50:
					return "HasBeenSaved";
 				case 51:
					return "BetweenNode1";
 				case 52:
					return "BetweenNode2";
 				case 53:
					return "ToNode";
 				case 54:
					return "AssistingID";
 				case 55:
					return "AccModifiedTime";
 				case 56:
					return "IntersectRouteNum";
 				case 57:
					return "IntersectRouteDir";
 				case 58:
					return "ModifiedDate";
 				case 59:
					return "ModifiedTime";
 				case 60:
					return "ModifiedID";
 				case 61:
					return "CreatedDate";
 				case 62:
					return "CreatedTime";
 				case 63:
					return "CreatedID";
 				case 64:
					return "ExportedID";
 				case 65:
					return "InitialExportDate";
 				case 66:
					return "StreetPreDir";
 				case 67:
					return "StreetPostDir";
 				case 68:
					return "IntersectStreetPreDir";
 				case 69:
					return "IntersectStreetPostDir";
 				case 70:
					return "RouteNumEx";
 				case 71:
					return "Filler";
			// Any index outside 0–71 gives an empty name, which the tRecBuffer loops treat as a
			// fixed-width field.
			default:
				return String.Empty;
			}
		}

		/// <summary>
		/// Inverse of tFieldName. The string switch is an exact, case-sensitive match, so "city"
		/// does not find City.
		/// </summary>
		public short tFieldByName(string fieldName)
		{
			switch(fieldName)
			{
				case "AccidentNum":
					return 0;
				case "CallNum":
					return 1;
				case "ArrestNum":
					return 2;
				case "IncidentNum":
					return 3;
				case "PrimaryCitation":
					return 4;
				case "AccModifiedDate":
					return 5;
				case "ExportDate":
					return 6;
				case "AccidentDate":
					return 7;
				case "AccidentTime":
					return 8;
				case "ReportDate":
					return 9;
				case "OfficerID":
					return 10;
				case "OUIinvolved":
					return 11;
				case "Measurements":
					return 12;
				case "Photos":
					return 13;
				case "Investigation":
					return 14;
				case "Intersection":
					return 15;
				case "Jur":
					return 16;
				case "City":
					return 17;
				case "State":
					return 18;
				case "Zip":
					return 19;
				case "Location":
					return 20;
				case "StreetNum":
					return 21;
				case "StreetName":
					return 22;
				case "StreetSuf":
					return 23;
				case "StreetApt":
					return 24;
				case "IntersectStreetNum":
					return 25;
				case "IntersectStreetName":
					return 26;
				case "IntersectStreetSuf":
					return 27;
				case "IntersectStreetApt":
					return 28;
				case "Zone":
					return 29;
				case "OnRampFromTo":
					return 30;
				case "RouteNum":
					return 31;
				case "RouteDirection":
					return 32;
				case "Distance":
					return 33;
				case "Measure":
					return 34;
				case "Direction":
					return 35;
				case "FromNearestLandmark":
					return 36;
				case "FromNearestMileMarker":
					return 37;
				case "NumofLanes":
					return 38;
				case "AtRotary":
					return 39;
				case "ApprovingID":
					return 40;
				case "ApprovalDate":
					return 41;
				case "SiteNum":
					return 42;
				case "Troop":
					return 43;
				case "Barracks":
					return 44;
				case "FormVersion":
					return 45;
				case "StateReportYN":
					return 46;
				case "IsDirty":
					return 47;
				case "Latitude":
					return 48;
				case "Longitude":
					return 49;
				case "HasBeenSaved":
					return 50;
				case "BetweenNode1":
					return 51;
				case "BetweenNode2":
					return 52;
				case "ToNode":
					return 53;
				case "AssistingID":
					return 54;
				case "AccModifiedTime":
					return 55;
				case "IntersectRouteNum":
					return 56;
				case "IntersectRouteDir":
					return 57;
				case "ModifiedDate":
					return 58;
				case "ModifiedTime":
					return 59;
				case "ModifiedID":
					return 60;
				case "CreatedDate":
					return 61;
				case "CreatedTime":
					return 62;
				case "CreatedID":
					return 63;
				case "ExportedID":
					return 64;
				case "InitialExportDate":
					return 65;
				case "StreetPreDir":
					return 66;
				case "StreetPostDir":
					return 67;
				case "IntersectStreetPreDir":
					return 68;
				case "IntersectStreetPostDir":
					return 69;
				case "RouteNumEx":
					return 70;
				case "Filler":
					return 71;
				// Unknown names give -1, an index that every other table treats as out of range.
				default:
					return -1;
			}
		}

		/// <summary>
		/// Zero-based offsets of each field. Each entry must equal the previous start plus the
		/// previous width, for example 20 = 0 + 20 for CallNum. Parsing does not read these, so a
		/// change here alone would not move any data.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch(fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 20;
				case 2:
					return 35;
				case 3:
					return 55;
				case 4:
					return 75;
				case 5:
					return 95;
				case 6:
					return 103;
				case 7:
					return 111;
				case 8:
					return 119;
				case 9:
					return 123;
				case 10:
					return 131;
				case 11:
					return 138;
				case 12:
					return 139;
				case 13:
					return 140;
				case 14:
					return 141;
				case 15:
					return 142;
				case 16:
					return 143;
				case 17:
					return 146;
				case 18:
					return 171;
				case 19:
					return 173;
				case 20:
					return 183;
				case 21:
					return 228;
				case 22:
					return 234;
				case 23:
					return 259;
				case 24:
					return 263;
				case 25:
					return 268;
				case 26:
					return 274;
				case 27:
					return 299;
				case 28:
					return 303;
				case 29:
					return 308;
				case 30:
					return 314;
				case 31:
					return 315;
				case 32:
					return 320;
				case 33:
					return 321;
				case 34:
					return 327;
				case 35:
					return 329;
				case 36:
					return 330;
				case 37:
					return 375;
				case 38:
					return 387;
				case 39:
					return 389;
				case 40:
					return 390;
				case 41:
					return 397;
				case 42:
					return 405;
				case 43:
					return 415;
				case 44:
					return 418;
				case 45:
					return 421;
				case 46:
					return 422;
				case 47:
					return 423;
				case 48:
					return 424;
				case 49:
					return 444;
				case 50:
					return 464;
				case 51:
					return 465;
				case 52:
					return 475;
				case 53:
					return 485;
				case 54:
					return 495;
				case 55:
					return 502;
				case 56:
					return 506;
				case 57:
					return 511;
				case 58:
					return 512;
				case 59:
					return 520;
				case 60:
					return 524;
				case 61:
					return 531;
				case 62:
					return 539;
				case 63:
					return 543;
				case 64:
					return 550;
				case 65:
					return 557;
				case 66:
					return 565;
				case 67:
					return 567;
				case 68:
					return 569;
				case 69:
					return 571;
				case 70:
					return 573;
				case 71:
					return 603;
				// Out-of-range indexes return 0, the same as field 0, so callers cannot tell them
				// apart by this value.
				default:
					return 0;
			}
		}

		/// <summary>
		/// Widths used to slice records in tRecBuffer and to pad values when building them. They
		/// must match the limits inside each property setter and sum to 654.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			switch(fieldNumber)
			{
				case 0:
					return 20;
				case 1:
					return 15;
				case 2:
					return 20;
				case 3:
					return 20;
				case 4:
					return 20;
				case 5:
					return 8;
				case 6:
					return 8;
				case 7:
					return 8;
				case 8:
					return 4;
				case 9:
					return 8;
				case 10:
					return 7;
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
					return 3;
				case 17:
					return 25;
				case 18:
					return 2;
				case 19:
					return 10;
				case 20:
					return 45;
				case 21:
					return 6;
				case 22:
					return 25;
				case 23:
					return 4;
				case 24:
					return 5;
				case 25:
					return 6;
				case 26:
					return 25;
				case 27:
					return 4;
				case 28:
					return 5;
				case 29:
					return 6;
				case 30:
					return 1;
				case 31:
					return 5;
				case 32:
					return 1;
				case 33:
					return 6;
				case 34:
					return 2;
				case 35:
					return 1;
				case 36:
					return 45;
				case 37:
					return 12;
				case 38:
					return 2;
				case 39:
					return 1;
				case 40:
					return 7;
				case 41:
					return 8;
				case 42:
					return 10;
				case 43:
					return 3;
				case 44:
					return 3;
				case 45:
					return 1;
				case 46:
					return 1;
				case 47:
					return 1;
				case 48:
					return 20;
				case 49:
					return 20;
				case 50:
					return 1;
				case 51:
					return 10;
				case 52:
					return 10;
				case 53:
					return 10;
				case 54:
					return 7;
				case 55:
					return 4;
				case 56:
					return 5;
				case 57:
					return 1;
				case 58:
					return 8;
				case 59:
					return 4;
				case 60:
					return 7;
				case 61:
					return 8;
				case 62:
					return 4;
				case 63:
					return 7;
				case 64:
					return 7;
				case 65:
					return 8;
				case 66:
					return 2;
				case 67:
					return 2;
				case 68:
					return 2;
				case 69:
					return 2;
				case 70:
					return 30;
				case 71:
					return 51;
				// Out-of-range indexes have width 0.
				default:
					return 0;
			}
		}

		/// <summary>
		/// Returns the stored value, which is padded or trimmed according to the AutoTrimFields
		/// mode at the time it was set.
		/// </summary>
		public string tGetFieldValue(short fieldNumber)
		{
			switch(fieldNumber)
			{
				case 0:
					return this.AccidentNum;
				case 1:
					return this.CallNum;
				case 2:
					return this.ArrestNum;
				case 3:
					return this.IncidentNum;
				case 4:
					return this.PrimaryCitation;
				case 5:
					return this.AccModifiedDate;
				case 6:
					return this.ExportDate;
				case 7:
					return this.AccidentDate;
				case 8:
					return this.AccidentTime;
				case 9:
					return this.ReportDate;
				case 10:
					return this.OfficerID;
				case 11:
					return this.OUIinvolved;
				case 12:
					return this.Measurements;
				case 13:
					return this.Photos;
				case 14:
					return this.Investigation;
				case 15:
					return this.Intersection;
				case 16:
					return this.Jur;
				case 17:
					return this.City;
				case 18:
					return this.State;
				case 19:
					return this.Zip;
				case 20:
					return this.Location;
				case 21:
					return this.StreetNum;
				case 22:
					return this.StreetName;
				case 23:
					return this.StreetSuf;
				case 24:
					return this.StreetApt;
				case 25:
					return this.IntersectStreetNum;
				case 26:
					return this.IntersectStreetName;
				case 27:
					return this.IntersectStreetSuf;
				case 28:
					return this.IntersectStreetApt;
				case 29:
					return this.Zone;
				case 30:
					return this.OnRampFromTo;
				case 31:
					return this.RouteNum;
				case 32:
					return this.RouteDirection;
				case 33:
					return this.Distance;
				case 34:
					return this.Measure;
				case 35:
					return this.Direction;
				case 36:
					return this.FromNearestLandmark;
				case 37:
					return this.FromNearestMileMarker;
				case 38:
					return this.NumofLanes;
				case 39:
					return this.AtRotary;
				case 40:
					return this.ApprovingID;
				case 41:
					return this.ApprovalDate;
				case 42:
					return this.SiteNum;
				case 43:
					return this.Troop;
				case 44:
					return this.Barracks;
				case 45:
					return this.FormVersion;
				case 46:
					return this.StateReportYN;
				case 47:
					return this.IsDirty;
				case 48:
					return this.Latitude;
				case 49:
					return this.Longitude;
				case 50:
					return this.HasBeenSaved;
				case 51:
					return this.BetweenNode1;
				case 52:
					return this.BetweenNode2;
				case 53:
					return this.ToNode;
				case 54:
					return this.AssistingID;
				case 55:
					return this.AccModifiedTime;
				case 56:
					return this.IntersectRouteNum;
				case 57:
					return this.IntersectRouteDir;
				case 58:
					return this.ModifiedDate;
				case 59:
					return this.ModifiedTime;
				case 60:
					return this.ModifiedID;
				case 61:
					return this.CreatedDate;
				case 62:
					return this.CreatedTime;
				case 63:
					return this.CreatedID;
				case 64:
					return this.ExportedID;
				case 65:
					return this.InitialExportDate;
				case 66:
					return this.StreetPreDir;
				case 67:
					return this.StreetPostDir;
				case 68:
					return this.IntersectStreetPreDir;
				case 69:
					return this.IntersectStreetPostDir;
				case 70:
					return this.RouteNumEx;
				case 71:
					return this.Filler;
				// Out-of-range indexes read as empty.
				default:
					return String.Empty;
			}
		}

		/// <summary>
		/// Routes through the property setters, so width limits and trimming apply exactly as for
		/// direct assignment.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch(fieldNumber)
			{
				case 0:
					this.AccidentNum = fieldValue;
					break;
				case 1:
					this.CallNum = fieldValue;
					break;
				case 2:
					this.ArrestNum = fieldValue;
					break;
				case 3:
					this.IncidentNum = fieldValue;
					break;
				case 4:
					this.PrimaryCitation = fieldValue;
					break;
				case 5:
					this.AccModifiedDate = fieldValue;
					break;
				case 6:
					this.ExportDate = fieldValue;
					break;
				case 7:
					this.AccidentDate = fieldValue;
					break;
				case 8:
					this.AccidentTime = fieldValue;
					break;
				case 9:
					this.ReportDate = fieldValue;
					break;
				case 10:
					this.OfficerID = fieldValue;
					break;
				case 11:
					this.OUIinvolved = fieldValue;
					break;
				case 12:
					this.Measurements = fieldValue;
					break;
				case 13:
					this.Photos = fieldValue;
					break;
				case 14:
					this.Investigation = fieldValue;
					break;
				case 15:
					this.Intersection = fieldValue;
					break;
				case 16:
					this.Jur = fieldValue;
					break;
				case 17:
					this.City = fieldValue;
					break;
				case 18:
					this.State = fieldValue;
					break;
				case 19:
					this.Zip = fieldValue;
					break;
				case 20:
					this.Location = fieldValue;
					break;
				case 21:
					this.StreetNum = fieldValue;
					break;
				case 22:
					this.StreetName = fieldValue;
					break;
				case 23:
					this.StreetSuf = fieldValue;
					break;
				case 24:
					this.StreetApt = fieldValue;
					break;
				case 25:
					this.IntersectStreetNum = fieldValue;
					break;
				case 26:
					this.IntersectStreetName = fieldValue;
					break;
				case 27:
					this.IntersectStreetSuf = fieldValue;
					break;
				case 28:
					this.IntersectStreetApt = fieldValue;
					break;
				case 29:
					this.Zone = fieldValue;
					break;
				case 30:
					this.OnRampFromTo = fieldValue;
					break;
				case 31:
					this.RouteNum = fieldValue;
					break;
				case 32:
					this.RouteDirection = fieldValue;
					break;
				case 33:
					this.Distance = fieldValue;
					break;
				case 34:
					this.Measure = fieldValue;
					break;
				case 35:
					this.Direction = fieldValue;
					break;
				case 36:
					this.FromNearestLandmark = fieldValue;
					break;
				case 37:
					this.FromNearestMileMarker = fieldValue;
					break;
				case 38:
					this.NumofLanes = fieldValue;
					break;
				case 39:
					this.AtRotary = fieldValue;
					break;
				case 40:
					this.ApprovingID = fieldValue;
					break;
				case 41:
					this.ApprovalDate = fieldValue;
					break;
				case 42:
					this.SiteNum = fieldValue;
					break;
				case 43:
					this.Troop = fieldValue;
					break;
				case 44:
					this.Barracks = fieldValue;
					break;
				case 45:
					this.FormVersion = fieldValue;
					break;
				case 46:
					this.StateReportYN = fieldValue;
					break;
				case 47:
					this.IsDirty = fieldValue;
					break;
				case 48:
					this.Latitude = fieldValue;
					break;
				case 49:
					this.Longitude = fieldValue;
					break;
				case 50:
					this.HasBeenSaved = fieldValue;
					break;
				case 51:
					this.BetweenNode1 = fieldValue;
					break;
				case 52:
					this.BetweenNode2 = fieldValue;
					break;
				case 53:
					this.ToNode = fieldValue;
					break;
				case 54:
					this.AssistingID = fieldValue;
					break;
				case 55:
					this.AccModifiedTime = fieldValue;
					break;
				case 56:
					this.IntersectRouteNum = fieldValue;
					break;
				case 57:
					this.IntersectRouteDir = fieldValue;
					break;
				case 58:
					this.ModifiedDate = fieldValue;
					break;
				case 59:
					this.ModifiedTime = fieldValue;
					break;
				case 60:
					this.ModifiedID = fieldValue;
					break;
				case 61:
					this.CreatedDate = fieldValue;
					break;
				case 62:
					this.CreatedTime = fieldValue;
					break;
				case 63:
					this.CreatedID = fieldValue;
					break;
				case 64:
					this.ExportedID = fieldValue;
					break;
				case 65:
					this.InitialExportDate = fieldValue;
					break;
				case 66:
					this.StreetPreDir = fieldValue;
					break;
				case 67:
					this.StreetPostDir = fieldValue;
					break;
				case 68:
					this.IntersectStreetPreDir = fieldValue;
					break;
				case 69:
					this.IntersectStreetPostDir = fieldValue;
					break;
				case 70:
					this.RouteNumEx = fieldValue;
					break;
				case 71:
					this.Filler = fieldValue;
					break;
			}
		}

		/// <summary>
		/// Resets every field through its setter instead of assigning empty strings, so with
		/// AutoTrimFields false each field becomes spaces of its full width.
		/// </summary>
		public void tClearRec()
		{
			for (short counter = 0; counter <= this.tFieldCount - 1; counter++)
			{
				this.tSetFieldValue(counter, String.Empty);
			}
		}

		/// <summary>
		/// Copies another instance by reading its serialized record and parsing it here. The copy
		/// takes this instance's AutoTrimFields mode, not the source's.
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					// Compares only the simple type name, without namespace. A different class
					// with the same name passes this check, but its property read then throws into
					// the catch below.
					if (sourceRecObj.GetType().Name == this.GetType().Name)
					{
						// Reflects this type's tRecBuffer property against the source, so the
						// source goes through its own getter and yields a 654-character record.
						this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					}
					else
					{
						// Non-matching types clear this record, the same as a null source.
						this.tRecBuffer = String.Empty;
					}
				}
				else
				{
					this.tRecBuffer = String.Empty;
				}
			}
			catch
			{
				// Any failure also leaves the record cleared rather than partly copied.
				this.tRecBuffer = String.Empty;
			}
		}
		#endregion

		#region Field and Record Methods
		//These should only be used by properties when setting the Fields value
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			// Callers reach this only when the value already fits the width, so the padded result
			// is exactly fieldLength long.
			if (this._autoTrimFields == true)
			{
				// Trim removes leading as well as trailing whitespace, so "  7 " becomes "7".
				return fieldValue.Trim();
			}
			else
			{
				// For example, "AB" with length 4 becomes "AB" plus 2 spaces.
				return fieldValue.PadRight(fieldLength);
			}
		}

		/// <summary>
		/// Must run before the first AddToRecord of a build; otherwise text from the previous build
		/// would remain at the front.
		/// </summary>
		private void PrepAddToRecord()
		{
			this._recordToBuild = String.Empty;
		}

		/// <summary>
		/// A positive length pads the piece to that width; zero or negative appends it as given,
		/// which is how the tRecBuffer getter uses it.
		/// </summary>
		private void AddToRecord(string field, short fieldLength)
		{
			if (fieldLength > 0)
			{
				// PadRight does not shorten, so a longer piece is appended in full.
				this._recordToBuild += field.PadRight(fieldLength);
			}
			else
			{
				this._recordToBuild += field;
			}
		}

		/// <summary>
		/// Must run before the first GetField so the cursor starts at position 1 of the new record.
		/// </summary>
		private void PrepGetField(string entireRecord)
		{
			this._recordToSplit = entireRecord; 
			// One-based: GetField subtracts 1 when calling Substring.
			this._nextStartField = 1;
		}

		/// <summary>
		/// Reads the next slice and advances the cursor; a non-positive length takes the rest of
		/// the record.
		/// </summary>
		private string GetField(short fieldLength)
		{
			string returnField = String.Empty;

			try
			{
				// Once the cursor is -1, every call returns an empty string without touching the
				// record.
				if (this._nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						// Takes the whole slice or nothing: with a 100-character record, fields
						// 0–4 fit (the cursor reaches 96), but field 5 asks for offsets 95–102, so
						// Substring throws and the partial 5 characters are dropped.
						returnField = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
						this._nextStartField += fieldLength;
						// After the last field of a 654-character record the cursor reaches 655,
						// which is past the end, so it is marked exhausted.
						if (this._nextStartField > this._recordToSplit.Length)
						{
							this._nextStartField = -1;
						}
					}
					else
					{
						// Everything from the cursor to the end of the string goes into this one
						// field.
						returnField = this._recordToSplit.Substring(this._nextStartField -1);
						this._nextStartField = -1;
					}
				}
			}
			catch
			{
				// A null record or one that runs out lands here; marking the cursor exhausted
				// makes every remaining field empty, not an error.
				this._nextStartField = -1;
				return String.Empty;
			}

			return returnField;
		}

		/// <summary>
		/// Returns the built record padded to at least smallestLength. Records that are already
		/// long enough, or a non-positive length, return the build as is.
		/// </summary>
		private string GetRecord(short smallestLength)
		{
			string returnRecord = String.Empty;

			// A build of 654 or more characters skips padding entirely, so it is never truncated.
			if (this._recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					// After PadRight the length already equals smallestLength, so the Substring
					// keeps the whole string.
					returnRecord = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					returnRecord = this._recordToBuild;
				}
			}
			else
			{
				// Longer builds pass through at full length.
				returnRecord = this._recordToBuild;
			}

			return returnRecord;
		}
		#endregion
		
	} // class ACtrl
} // namespace QuaveVik.Zalvero.Common.Objects
