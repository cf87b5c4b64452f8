/*
 * Maps a fixed-width text record of 323 characters onto 52 string properties and back again. Each
 * property setter cuts its value to the field's width, then either trims it or right-pads it,
 * depending on AutoTrimFields. Reading tRecBuffer walks the fields in index order through
 * tGetFieldValue, pads each one to tFieldLength and joins them. Writing tRecBuffer slices the
 * incoming string in the same order with a one-based cursor and passes each slice to
 * tSetFieldValue. The index-based members must stay in step, because the build and parse loops
 * rely on index n meaning the same field in every one of them.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// Each field width is written in several places that must agree: the cut-off in the property
	/// setter, tFieldLength, tFieldStartPosition and, through their sum, _fixedRecordLength.
	/// Changing one width means changing all of them and shifting every later offset.
	/// </summary>
	[Serializable]
	public class AcMACtrl: IDisposable, IZalveroCommonObject
	{
		/// <summary>
		/// Set by the first Dispose call so that later calls return early. Dispose releases nothing
		/// else.
		/// </summary>
		private bool _disposed;

		/// <summary>
		/// Equals the last field's offset plus its width, 271 + 52. The tRecBuffer getter pads any
		/// shorter build up to this length.
		/// </summary>
		private const short _fixedRecordLength = 323;
		/// <summary>
		/// Matches the case range 0 to 51 in every index-based method. Loops run n from 0 to this
		/// value minus one.
		/// </summary>
		private const int _fieldCount = 52;

		/// <summary>
		/// Backing values in record order. They start empty rather than padded, so a fresh instance
		/// reads back through tRecBuffer as 323 spaces. Once a value is set through its property,
		/// it holds at most its field's width.
		/// </summary>
		private string _accidentNum = string.Empty;
		private string _speedLimit = string.Empty;
		private string _route = string.Empty;
		private string _routeDir = string.Empty;
		private string _iRoute = string.Empty;
		private string _iRouteDir = string.Empty;
		private string _i2Route = string.Empty;
		private string _i2RouteDir = string.Empty;
		private string _i2StreetNum = string.Empty;
		private string _i2StreetName = string.Empty;
		private string _i2StreetSuf = string.Empty;
		private string _i2StreetApt = string.Empty;
		private string _feetFromMMOrExit = string.Empty;
		private string _dirFromMMOrExit = string.Empty;
		private string _mileMarker = string.Empty;
		private string _exitNumber = string.Empty;
		private string _feetFromInt = string.Empty;
		private string _dirFromDistInt = string.Empty;
		private string _distIntRoute = string.Empty;
		private string _distIntStreetNum = string.Empty;
		private string _distIntStreetName = string.Empty;
		private string _distIntStreetSuf = string.Empty;
		private string _distIntStreetApt = string.Empty;
		private string _feetFromLandmark = string.Empty;
		private string _dirFromLandmark = string.Empty;
		private string _landmark = string.Empty;
		private string _lightCond = string.Empty;
		private string _weatherCond1 = string.Empty;
		private string _weatherCond2 = string.Empty;
		private string _trafCtrlDevType = string.Empty;
		private string _trafCtrlDevFunc = string.Empty;
		private string _roadSurface = string.Empty;
		private string _intersectionType = string.Empty;
		private string _trafficway = string.Empty;
		private string _schoolBus = string.Empty;
		private string _workZone = string.Empty;
		private string _mannerOfCollision = string.Empty;
		private string _harmfulEventLoc = string.Empty;
		private string _harmfulEvent = string.Empty;
		private string _locationType = string.Empty;
		private string _createdDate = string.Empty;
		private string _createdTime = string.Empty;
		private string _createdID = string.Empty;
		private string _modifiedDate = string.Empty;
		private string _modifiedTime = string.Empty;
		private string _modifiedID = string.Empty;
		private string _i2StreetPreDir = string.Empty;
		private string _i2StreetPostDir = string.Empty;
		private string _distIntStreetPreDir = string.Empty;
		private string _distIntStreetPostDir = string.Empty;
		private string _roadContribCirc = string.Empty;
		private string _filler = string.Empty;

		/// <summary>
		/// Read by GetAutoTrimmedField only at the moment a value is set. Values already stored
		/// keep their old form until the AutoTrimFields setter re-parses them.
		/// </summary>
		private bool _autoTrimFields;

// ####################################################################
#region Constructor / Dispose

		public AcMACtrl()
		{
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		private void Dispose(bool disposing)
		{
			if (_disposed) {
				return;
			}
			_disposed = true;
		}

#endregion

// ####################################################################
#region Properties

		public bool AutoTrimFields
		{
			get { return _autoTrimFields; }
			set
			{
				_autoTrimFields = value;
				// Round-trips the whole record through the getter and setter so that every stored
				// field is rewritten under the new mode, which is why the flag is assigned first.
				// For example, Route holding "AB" plus three spaces becomes "AB" when trimming is
				// switched on, and "AB" becomes "AB" plus three spaces when trimming is switched
				// off.
				tRecBuffer = tRecBuffer;
			}
		}

		public int tFieldCount { get { return _fieldCount; } }
		/// <summary>
		/// The minimum length GetRecord pads the built record up to.
		/// </summary>
		public short tFixedRecLen { get { return _fixedRecordLength; } }
		
		public string tRecBuffer //Get/Set all record fields using one tRecBuffer
		{ //*******************************get**********************************
			// Builds the record by appending each field, padded to its tFieldLength, in index
			// order. Every setter keeps a value no longer than its width, so each piece is exactly
			// that wide and lands at the offset listed in tFieldStartPosition.
			get
			{
				// Clears the shared build buffer. Without this, the pieces would be appended after
				// the previous build.
				PrepAddToRecord();
				// The order of the appends is the record layout. Reordering the cases in
				// tGetFieldValue or tFieldLength would shift every later field.
				for (short n = 0; n <= (tFieldCount - 1); n++) {
					if (tFieldName(n) != "VarPortion") {
						// The -1 tells AddToRecord not to pad again, because the PadRight here has
						// already produced the width.
						AddToRecord(tGetFieldValue(n).PadRight(tFieldLength(n)), -1);
					} else if (tFieldName(n) == "VarPortion") {
						AddToRecord(tGetFieldValue(n), -1);
					}
				}
				
				// Pads a short build up to 323 characters. A build that already has that length is
				// returned unchanged.
				return GetRecord(tFixedRecLen);
			}
			//*******************************set**********************************
			set
			{
				// Resets the one-based parse cursor to the start of value. A null or short value
				// is not rejected here; GetField turns any missing part into empty fields.
				PrepGetField(value);
				for (short n = 0; n <= (tFieldCount - 1); n++) {
					if (tFieldName(n) != "VarPortion") {
						// Slices are taken by width in index order, so tFieldStartPosition is not
						// consulted, and characters past offset 322 are never read. Each slice
						// passes through the property setter, which trims or keeps it according to
						// AutoTrimFields. Example with a 100-character value: fields 0 to 15 fill
						// offsets 0 to 97. Field 16 would need offsets 98 to 101, so GetField
						// returns empty for it and every later field is empty too.
						tSetFieldValue(n, GetField(tFieldLength(n)));
					} else if (tFieldName(n) == "VarPortion") {
						tSetFieldValue(n, GetField(-1));
					}
				}
			}
		}

		/// <summary>
		/// Field 0, offsets 0 to 19. As in every property below, a value longer than the width is
		/// cut with Substring, while a value that fits goes through GetAutoTrimmedField. A null
		/// value throws when its Length is read.
		/// </summary>
		public string AccidentNum
		{ //*******************************get**********************************
			get
			{
				return _accidentNum;
			}
			//*******************************set**********************************
			set
			{
				// A cut value skips GetAutoTrimmedField, so it is neither trimmed nor padded even
				// when AutoTrimFields is on.
				if (value.Length > 20) {
					_accidentNum = value.Substring(0, 20);
				} else {
					_accidentNum = GetAutoTrimmedField(value, 20);
				}
			}
		}

		/// <summary>
		/// Field 1, offsets 20 and 21.
		/// </summary>
		public string SpeedLimit
		{ //*******************************get**********************************
			get
			{
				return _speedLimit;
			}
			//*******************************set**********************************
			set
			{
				// Example with AutoTrimFields on: " 5 mph" is cut to " 5", and the leading space
				// survives because Trim is applied only to values that already fit.
				if (value.Length > 2) {
					_speedLimit = value.Substring(0, 2);
				} else {
					_speedLimit = GetAutoTrimmedField(value, 2);
				}
			}
		}

		/// <summary>
		/// Field 2, offsets 22 to 26.
		/// </summary>
		public string Route
		{ //*******************************get**********************************
			get
			{
				return _route;
			}
			//*******************************set**********************************
			set
			{
				if (value.Length > 5) {
					_route = value.Substring(0, 5);
				} else {
					_route = GetAutoTrimmedField(value, 5);
				}
			}
		}

		public string RouteDir
		{ //*******************************get**********************************
			get
			{
				return _routeDir;
			}
			//*******************************set**********************************
			set
			{
				if (value.Length > 2) {
					_routeDir = value.Substring(0, 2);
				} else {
					_routeDir = GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string IRoute
		{ //*******************************get**********************************
			get
			{
				return _iRoute;
			}
			//*******************************set**********************************
			set
			{
				if (value.Length > 5) {
					_iRoute = value.Substring(0, 5);
				} else {
					_iRoute = GetAutoTrimmedField(value, 5);
				}
			}
		}

		public string IRouteDir
		{ //*******************************get**********************************
			get
			{
				return _iRouteDir;
			}
			//*******************************set**********************************
			set
			{
				if (value.Length > 2) {
					_iRouteDir = value.Substring(0, 2);
				} else {
					_iRouteDir = GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string I2Route
		{ //*******************************get**********************************
			get
			{
				return _i2Route;
			}
			//*******************************set**********************************
			set
			{
				if (value.Length > 5) {
					_i2Route = value.Substring(0, 5);
				} else {
					_i2Route = GetAutoTrimmedField(value, 5);
				}
			}
		}

		public string I2RouteDir
		{ //*******************************get**********************************
			get
			{
				return _i2RouteDir;
			}
			//*******************************set**********************************
			set
			{
				if (value.Length > 2) {
					_i2RouteDir = value.Substring(0, 2);
				} else {
					_i2RouteDir = GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string I2StreetNum
		{ //*******************************get**********************************
			get
			{
				return _i2StreetNum;
			}
			//*******************************set**********************************
			set
			{
				if (value.Length > 6) {
					_i2StreetNum = value.Substring(0, 6);
				} else {
					_i2StreetNum = GetAutoTrimmedField(value, 6);
				}
			}
		}

		/// <summary>
		/// Field 9, offsets 49 to 73.
		/// </summary>
		public string I2StreetName
		{ //*******************************get**********************************
			get
			{
				return _i2StreetName;
			}
			//*******************************set**********************************
			set
			{
				if (value.Length > 25) {
					_i2StreetName = value.Substring(0, 25);
				} else {
					_i2StreetName = GetAutoTrimmedField(value, 25);
				}
			}
		}

		public string I2StreetSuf
		{ //*******************************get**********************************
			get
			{
				return _i2StreetSuf;
			}
			//*******************************set**********************************
			set
			{
				if (value.Length > 4) {
					_i2StreetSuf = value.Substring(0, 4);
				} else {
					_i2StreetSuf = GetAutoTrimmedField(value, 4);
				}
			}
		}

		public string I2StreetApt
		{ //*******************************get**********************************
			get
			{
				return _i2StreetApt;
			}
			//*******************************set**********************************
			set
			{
				if (value.Length > 5) {
					_i2StreetApt = value.Substring(0, 5);
				} else {
					_i2StreetApt = GetAutoTrimmedField(value, 5);
				}
			}
		}

		public string FeetFromMMOrExit
		{ //*******************************get**********************************
			get
			{
				return _feetFromMMOrExit;
			}
			//*******************************set**********************************
			set
			{
				if (value.Length > 4) {
					_feetFromMMOrExit = value.Substring(0, 4);
				} else {
					_feetFromMMOrExit = GetAutoTrimmedField(value, 4);
				}
			}
		}

		/// <summary>
		/// Field 13, a single character at offset 87.
		/// </summary>
		public string DirFromMMOrExit
		{ //*******************************get**********************************
			get
			{
				return _dirFromMMOrExit;
			}
			//*******************************set**********************************
			set
			{
				if (value.Length > 1) {
					_dirFromMMOrExit = value.Substring(0, 1);
				} else {
					_dirFromMMOrExit = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Field 14, offsets 88 to 92.
		/// </summary>
		public string MileMarker
		{ //*******************************get**********************************
			get
			{
				return _mileMarker;
			}
			//*******************************set**********************************
			set
			{
				if (value.Length > 5) {
					_mileMarker = value.Substring(0, 5);
				} else {
					_mileMarker = GetAutoTrimmedField(value, 5);
				}
			}
		}

		public string ExitNumber
		{ //*******************************get**********************************
			get
			{
				return _exitNumber;
			}
			//*******************************set**********************************
			set
			{
				if (value.Length > 5) {
					_exitNumber = value.Substring(0, 5);
				} else {
					_exitNumber = GetAutoTrimmedField(value, 5);
				}
			}
		}

		public string FeetFromInt
		{ //*******************************get**********************************
			get
			{
				return _feetFromInt;
			}
			//*******************************set**********************************
			set
			{
				if (value.Length > 4) {
					_feetFromInt = value.Substring(0, 4);
				} else {
					_feetFromInt = GetAutoTrimmedField(value, 4);
				}
			}
		}

		public string DirFromDistInt
		{ //*******************************get**********************************
			get
			{
				return _dirFromDistInt;
			}
			//*******************************set**********************************
			set
			{
				if (value.Length > 1) {
					_dirFromDistInt = value.Substring(0, 1);
				} else {
					_dirFromDistInt = GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string DistIntRoute
		{ //*******************************get**********************************
			get
			{
				return _distIntRoute;
			}
			//*******************************set**********************************
			set
			{
				if (value.Length > 4) {
					_distIntRoute = value.Substring(0, 4);
				} else {
					_distIntRoute = GetAutoTrimmedField(value, 4);
				}
			}
		}

		public string DistIntStreetNum
		{ //*******************************get**********************************
			get
			{
				return _distIntStreetNum;
			}
			//*******************************set**********************************
			set
			{
				if (value.Length > 6) {
					_distIntStreetNum = value.Substring(0, 6);
				} else {
					_distIntStreetNum = GetAutoTrimmedField(value, 6);
				}
			}
		}

		/// <summary>
		/// Field 20, offsets 113 to 137.
		/// </summary>
		public string DistIntStreetName
		{ //*******************************get**********************************
			get
			{
				return _distIntStreetName;
			}
			//*******************************set**********************************
			set
			{
				if (value.Length > 25) {
					_distIntStreetName = value.Substring(0, 25);
				} else {
					_distIntStreetName = GetAutoTrimmedField(value, 25);
				}
			}
		}

		public string DistIntStreetSuf
		{ //*******************************get**********************************
			get
			{
				return _distIntStreetSuf;
			}
			//*******************************set**********************************
			set
			{
				if (value.Length > 4) {
					_distIntStreetSuf = value.Substring(0, 4);
				} else {
					_distIntStreetSuf = GetAutoTrimmedField(value, 4);
				}
			}
		}

		public string DistIntStreetApt
		{ //*******************************get**********************************
			get
			{
				return _distIntStreetApt;
			}
			//*******************************set**********************************
			set
			{
				if (value.Length > 5) {
					_distIntStreetApt = value.Substring(0, 5);
				} else {
					_distIntStreetApt = GetAutoTrimmedField(value, 5);
				}
			}
		}

		public string FeetFromLandmark
		{ //*******************************get**********************************
			get
			{
				return _feetFromLandmark;
			}
			//*******************************set**********************************
			set
			{
				if (value.Length > 4) {
					_feetFromLandmark = value.Substring(0, 4);
				} else {
					_feetFromLandmark = GetAutoTrimmedField(value, 4);
				}
			}
		}

		public string DirFromLandmark
		{ //*******************************get**********************************
			get
			{
				return _dirFromLandmark;
			}
			//*******************************set**********************************
			set
			{
				if (value.Length > 1) {
					_dirFromLandmark = value.Substring(0, 1);
				} else {
					_dirFromLandmark = GetAutoTrimmedField(value, 1);
				}
			}
		}

		/// <summary>
		/// Field 25, offsets 152 to 196. At 45 characters it is the widest field before Filler.
		/// </summary>
		public string Landmark
		{ //*******************************get**********************************
			get
			{
				return _landmark;
			}
			//*******************************set**********************************
			set
			{
				if (value.Length > 45) {
					_landmark = value.Substring(0, 45);
				} else {
					_landmark = GetAutoTrimmedField(value, 45);
				}
			}
		}

		public string LightCond
		{ //*******************************get**********************************
			get
			{
				return _lightCond;
			}
			//*******************************set**********************************
			set
			{
				if (value.Length > 2) {
					_lightCond = value.Substring(0, 2);
				} else {
					_lightCond = GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string WeatherCond1
		{ //*******************************get**********************************
			get
			{
				return _weatherCond1;
			}
			//*******************************set**********************************
			set
			{
				if (value.Length > 2) {
					_weatherCond1 = value.Substring(0, 2);
				} else {
					_weatherCond1 = GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string WeatherCond2
		{ //*******************************get**********************************
			get
			{
				return _weatherCond2;
			}
			//*******************************set**********************************
			set
			{
				if (value.Length > 2) {
					_weatherCond2 = value.Substring(0, 2);
				} else {
					_weatherCond2 = GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string TrafCtrlDevType
		{ //*******************************get**********************************
			get
			{
				return _trafCtrlDevType;
			}
			//*******************************set**********************************
			set
			{
				if (value.Length > 2) {
					_trafCtrlDevType = value.Substring(0, 2);
				} else {
					_trafCtrlDevType = GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string TrafCtrlDevFunc
		{ //*******************************get**********************************
			get
			{
				return _trafCtrlDevFunc;
			}
			//*******************************set**********************************
			set
			{
				if (value.Length > 2) {
					_trafCtrlDevFunc = value.Substring(0, 2);
				} else {
					_trafCtrlDevFunc = GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string RoadSurface
		{ //*******************************get**********************************
			get
			{
				return _roadSurface;
			}
			//*******************************set**********************************
			set
			{
				if (value.Length > 2) {
					_roadSurface = value.Substring(0, 2);
				} else {
					_roadSurface = GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string IntersectionType
		{ //*******************************get**********************************
			get
			{
				return _intersectionType;
			}
			//*******************************set**********************************
			set
			{
				if (value.Length > 2) {
					_intersectionType = value.Substring(0, 2);
				} else {
					_intersectionType = GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string Trafficway
		{ //*******************************get**********************************
			get
			{
				return _trafficway;
			}
			//*******************************set**********************************
			set
			{
				if (value.Length > 2) {
					_trafficway = value.Substring(0, 2);
				} else {
					_trafficway = GetAutoTrimmedField(value, 2);
				}
			}
		}

		/// <summary>
		/// Field 34, a single character at offset 213.
		/// </summary>
		public string SchoolBus
		{ //*******************************get**********************************
			get
			{
				return _schoolBus;
			}
			//*******************************set**********************************
			set
			{
				if (value.Length > 1) {
					_schoolBus = value.Substring(0, 1);
				} else {
					_schoolBus = GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string WorkZone
		{ //*******************************get**********************************
			get
			{
				return _workZone;
			}
			//*******************************set**********************************
			set
			{
				if (value.Length > 1) {
					_workZone = value.Substring(0, 1);
				} else {
					_workZone = GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string MannerOfCollision
		{ //*******************************get**********************************
			get
			{
				return _mannerOfCollision;
			}
			//*******************************set**********************************
			set
			{
				if (value.Length > 2) {
					_mannerOfCollision = value.Substring(0, 2);
				} else {
					_mannerOfCollision = GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string HarmfulEventLoc
		{ //*******************************get**********************************
			get
			{
				return _harmfulEventLoc;
			}
			//*******************************set**********************************
			set
			{
				if (value.Length > 2) {
					_harmfulEventLoc = value.Substring(0, 2);
				} else {
					_harmfulEventLoc = GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string HarmfulEvent
		{ //*******************************get**********************************
			get
			{
				return _harmfulEvent;
			}
			//*******************************set**********************************
			set
			{
				if (value.Length > 2) {
					_harmfulEvent = value.Substring(0, 2);
				} else {
					_harmfulEvent = GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string LocationType
		{ //*******************************get**********************************
			get
			{
				return _locationType;
			}
			//*******************************set**********************************
			set
			{
				if (value.Length > 2) {
					_locationType = value.Substring(0, 2);
				} else {
					_locationType = GetAutoTrimmedField(value, 2);
				}
			}
		}

		/// <summary>
		/// Field 40, offsets 223 to 230. The value is kept as text; nothing here checks its format.
		/// </summary>
		public string CreatedDate
		{ //*******************************get**********************************
			get
			{
				return _createdDate;
			}
			//*******************************set**********************************
			set
			{
				if (value.Length > 8) {
					_createdDate = value.Substring(0, 8);
				} else {
					_createdDate = GetAutoTrimmedField(value, 8);
				}
			}
		}

		/// <summary>
		/// Field 41, offsets 231 to 234.
		/// </summary>
		public string CreatedTime
		{ //*******************************get**********************************
			get
			{
				return _createdTime;
			}
			//*******************************set**********************************
			set
			{
				if (value.Length > 4) {
					_createdTime = value.Substring(0, 4);
				} else {
					_createdTime = GetAutoTrimmedField(value, 4);
				}
			}
		}

		/// <summary>
		/// Field 42, offsets 235 to 241.
		/// </summary>
		public string CreatedID
		{ //*******************************get**********************************
			get
			{
				return _createdID;
			}
			//*******************************set**********************************
			set
			{
				if (value.Length > 7) {
					_createdID = value.Substring(0, 7);
				} else {
					_createdID = GetAutoTrimmedField(value, 7);
				}
			}
		}

		/// <summary>
		/// Field 43, offsets 242 to 249.
		/// </summary>
		public string ModifiedDate
		{ //*******************************get**********************************
			get
			{
				return _modifiedDate;
			}
			//*******************************set**********************************
			set
			{
				if (value.Length > 8) {
					_modifiedDate = value.Substring(0, 8);
				} else {
					_modifiedDate = GetAutoTrimmedField(value, 8);
				}
			}
		}

		public string ModifiedTime
		{ //*******************************get**********************************
			get
			{
				return _modifiedTime;
			}
			//*******************************set**********************************
			set
			{
				if (value.Length > 4) {
					_modifiedTime = value.Substring(0, 4);
				} else {
					_modifiedTime = GetAutoTrimmedField(value, 4);
				}
			}
		}

		public string ModifiedID
		{ //*******************************get**********************************
			get
			{
				return _modifiedID;
			}
			//*******************************set**********************************
			set
			{
				if (value.Length > 7) {
					_modifiedID = value.Substring(0, 7);
				} else {
					_modifiedID = GetAutoTrimmedField(value, 7);
				}
			}
		}

		/// <summary>
		/// Field 46, offsets 261 and 262. In record order it follows ModifiedID.
		/// </summary>
		public string I2StreetPreDir
		{ //*******************************get**********************************
			get
			{
				return _i2StreetPreDir;
			}
			//*******************************set**********************************
			set
			{
				if (value.Length > 2) {
					_i2StreetPreDir = value.Substring(0, 2);
				} else {
					_i2StreetPreDir = GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string I2StreetPostDir
		{ //*******************************get**********************************
			get
			{
				return _i2StreetPostDir;
			}
			//*******************************set**********************************
			set
			{
				if (value.Length > 2) {
					_i2StreetPostDir = value.Substring(0, 2);
				} else {
					_i2StreetPostDir = GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string DistIntStreetPreDir
		{ //*******************************get**********************************
			get
			{
				return _distIntStreetPreDir;
			}
			//*******************************set**********************************
			set
			{
				if (value.Length > 2) {
					_distIntStreetPreDir = value.Substring(0, 2);
				} else {
					_distIntStreetPreDir = GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string DistIntStreetPostDir
		{ //*******************************get**********************************
			get
			{
				return _distIntStreetPostDir;
			}
			//*******************************set**********************************
			set
			{
				if (value.Length > 2) {
					_distIntStreetPostDir = value.Substring(0, 2);
				} else {
					_distIntStreetPostDir = GetAutoTrimmedField(value, 2);
				}
			}
		}

		/// <summary>
		/// Field 50, offsets 269 and 270.
		/// </summary>
		public string RoadContribCirc
		{ //*******************************get**********************************
			get
			{
				return _roadContribCirc;
			}
			//*******************************set**********************************
			set
			{
				if (value.Length > 2) {
					_roadContribCirc = value.Substring(0, 2);
				} else {
					_roadContribCirc = GetAutoTrimmedField(value, 2);
				}
			}
		}

		/// <summary>
		/// Field 51, offsets 271 to 322. It ends the record, so its end equals _fixedRecordLength.
		/// </summary>
		public string Filler
		{ //*******************************get**********************************
			get
			{
				return _filler;
			}
			//*******************************set**********************************
			set
			{
				if (value.Length > 52) {
					_filler = value.Substring(0, 52);
				} else {
					_filler = GetAutoTrimmedField(value, 52);
				}
			}
		}
#endregion

// ####################################################################
#region Methods

		public string tFieldName(short fieldNumber)
		{
			// Index-to-name table whose names equal the property names; tFieldByName is its
			// inverse. An index outside 0 to 51 gives an empty string.
			switch (fieldNumber) {
				case 0: return "AccidentNum";
				case 1: return "SpeedLimit";
				case 2: return "Route";
				case 3: return "RouteDir";
				case 4: return "IRoute";
				case 5: return "IRouteDir";
				case 6: return "I2Route";
				case 7: return "I2RouteDir";
				case 8: return "I2StreetNum";
				case 9: return "I2StreetName";
				case 10: return "I2StreetSuf";
				case 11: return "I2StreetApt";
				case 12: return "FeetFromMMOrExit";
				case 13: return "DirFromMMOrExit";
				case 14: return "MileMarker";
				case 15: return "ExitNumber";
				case 16: return "FeetFromInt";
				case 17: return "DirFromDistInt";
				case 18: return "DistIntRoute";
				case 19: return "DistIntStreetNum";
				case 20: return "DistIntStreetName";
				case 21: return "DistIntStreetSuf";
				case 22: return "DistIntStreetApt";
				case 23: return "FeetFromLandmark";
				case 24: return "DirFromLandmark";
				case 25: return "Landmark";
				case 26: return "LightCond";
				case 27: return "WeatherCond1";
				case 28: return "WeatherCond2";
				case 29: return "TrafCtrlDevType";
				case 30: return "TrafCtrlDevFunc";
				case 31: return "RoadSurface";
				case 32: return "IntersectionType";
				case 33: return "Trafficway";
				case 34: return "SchoolBus";
				case 35: return "WorkZone";
				case 36: return "MannerOfCollision";
				case 37: return "HarmfulEventLoc";
				case 38: return "HarmfulEvent";
				case 39: return "LocationType";
				case 40: return "CreatedDate";
				case 41: return "CreatedTime";
				case 42: return "CreatedID";
				case 43: return "ModifiedDate";
				case 44: return "ModifiedTime";
				case 45: return "ModifiedID";
				case 46: return "I2StreetPreDir";
				case 47: return "I2StreetPostDir";
				case 48: return "DistIntStreetPreDir";
				case 49: return "DistIntStreetPostDir";
				case 50: return "RoadContribCirc";
				case 51: return "Filler";
				default: return string.Empty;
			}
		}

		public short tFieldByName(string fieldName)
		{
			// Exact, case-sensitive match on the name, so any other string, such as "route",
			// yields -1.
			switch (fieldName) {
				case "AccidentNum": return 0;
				case "SpeedLimit": return 1;
				case "Route": return 2;
				case "RouteDir": return 3;
				case "IRoute": return 4;
				case "IRouteDir": return 5;
				case "I2Route": return 6;
				case "I2RouteDir": return 7;
				case "I2StreetNum": return 8;
				case "I2StreetName": return 9;
				case "I2StreetSuf": return 10;
				case "I2StreetApt": return 11;
				case "FeetFromMMOrExit": return 12;
				case "DirFromMMOrExit": return 13;
				case "MileMarker": return 14;
				case "ExitNumber": return 15;
				case "FeetFromInt": return 16;
				case "DirFromDistInt": return 17;
				case "DistIntRoute": return 18;
				case "DistIntStreetNum": return 19;
				case "DistIntStreetName": return 20;
				case "DistIntStreetSuf": return 21;
				case "DistIntStreetApt": return 22;
				case "FeetFromLandmark": return 23;
				case "DirFromLandmark": return 24;
				case "Landmark": return 25;
				case "LightCond": return 26;
				case "WeatherCond1": return 27;
				case "WeatherCond2": return 28;
				case "TrafCtrlDevType": return 29;
				case "TrafCtrlDevFunc": return 30;
				case "RoadSurface": return 31;
				case "IntersectionType": return 32;
				case "Trafficway": return 33;
				case "SchoolBus": return 34;
				case "WorkZone": return 35;
				case "MannerOfCollision": return 36;
				case "HarmfulEventLoc": return 37;
				case "HarmfulEvent": return 38;
				case "LocationType": return 39;
				case "CreatedDate": return 40;
				case "CreatedTime": return 41;
				case "CreatedID": return 42;
				case "ModifiedDate": return 43;
				case "ModifiedTime": return 44;
				case "ModifiedID": return 45;
				case "I2StreetPreDir": return 46;
				case "I2StreetPostDir": return 47;
				case "DistIntStreetPreDir": return 48;
				case "DistIntStreetPostDir": return 49;
				case "RoadContribCirc": return 50;
				case "Filler": return 51;
				default: return -1;
			}
		}

		public short tFieldStartPosition(short fieldNumber)
		{
			// Zero-based offsets, each equal to the previous offset plus the previous width; for
			// example, field 2 starts at 20 + 2 = 22. An unknown index returns 0, the same value
			// as field 0's offset.
			switch (fieldNumber) {
				case 0: return 0;
				case 1: return 20;
				case 2: return 22;
				case 3: return 27;
				case 4: return 29;
				case 5: return 34;
				case 6: return 36;
				case 7: return 41;
				case 8: return 43;
				case 9: return 49;
				case 10: return 74;
				case 11: return 78;
				case 12: return 83;
				case 13: return 87;
				case 14: return 88;
				case 15: return 93;
				case 16: return 98;
				case 17: return 102;
				case 18: return 103;
				case 19: return 107;
				case 20: return 113;
				case 21: return 138;
				case 22: return 142;
				case 23: return 147;
				case 24: return 151;
				case 25: return 152;
				case 26: return 197;
				case 27: return 199;
				case 28: return 201;
				case 29: return 203;
				case 30: return 205;
				case 31: return 207;
				case 32: return 209;
				case 33: return 211;
				case 34: return 213;
				case 35: return 214;
				case 36: return 215;
				case 37: return 217;
				case 38: return 219;
				case 39: return 221;
				case 40: return 223;
				case 41: return 231;
				case 42: return 235;
				case 43: return 242;
				case 44: return 250;
				case 45: return 254;
				case 46: return 261;
				case 47: return 263;
				case 48: return 265;
				case 49: return 267;
				case 50: return 269;
				case 51: return 271;
				default: return 0;
			}
		}

		public short tFieldLength(short fieldNumber)
		{
			// These widths must match the cut-off in each property setter and add up to 323,
			// because the parser reads exactly this many characters for each field. An unknown
			// index returns 0.
			switch (fieldNumber) {
				case 0: return 20;
				case 1: return 2;
				case 2: return 5;
				case 3: return 2;
				case 4: return 5;
				case 5: return 2;
				case 6: return 5;
				case 7: return 2;
				case 8: return 6;
				case 9: return 25;
				case 10: return 4;
				case 11: return 5;
				case 12: return 4;
				case 13: return 1;
				case 14: return 5;
				case 15: return 5;
				case 16: return 4;
				case 17: return 1;
				case 18: return 4;
				case 19: return 6;
				case 20: return 25;
				case 21: return 4;
				case 22: return 5;
				case 23: return 4;
				case 24: return 1;
				case 25: return 45;
				case 26: return 2;
				case 27: return 2;
				case 28: return 2;
				case 29: return 2;
				case 30: return 2;
				case 31: return 2;
				case 32: return 2;
				case 33: return 2;
				case 34: return 1;
				case 35: return 1;
				case 36: return 2;
				case 37: return 2;
				case 38: return 2;
				case 39: return 2;
				case 40: return 8;
				case 41: return 4;
				case 42: return 7;
				case 43: return 8;
				case 44: return 4;
				case 45: return 7;
				case 46: return 2;
				case 47: return 2;
				case 48: return 2;
				case 49: return 2;
				case 50: return 2;
				case 51: return 52;
				default: return 0;
			}
		}

		public string tGetFieldValue(short fieldNumber)
		{
			// Returns the stored value, which is shorter than the width when AutoTrimFields is on.
			// Callers that need the fixed form pad it themselves, as the tRecBuffer getter does.
			switch (fieldNumber) {
				case 0: return AccidentNum;
				case 1: return SpeedLimit;
				case 2: return Route;
				case 3: return RouteDir;
				case 4: return IRoute;
				case 5: return IRouteDir;
				case 6: return I2Route;
				case 7: return I2RouteDir;
				case 8: return I2StreetNum;
				case 9: return I2StreetName;
				case 10: return I2StreetSuf;
				case 11: return I2StreetApt;
				case 12: return FeetFromMMOrExit;
				case 13: return DirFromMMOrExit;
				case 14: return MileMarker;
				case 15: return ExitNumber;
				case 16: return FeetFromInt;
				case 17: return DirFromDistInt;
				case 18: return DistIntRoute;
				case 19: return DistIntStreetNum;
				case 20: return DistIntStreetName;
				case 21: return DistIntStreetSuf;
				case 22: return DistIntStreetApt;
				case 23: return FeetFromLandmark;
				case 24: return DirFromLandmark;
				case 25: return Landmark;
				case 26: return LightCond;
				case 27: return WeatherCond1;
				case 28: return WeatherCond2;
				case 29: return TrafCtrlDevType;
				case 30: return TrafCtrlDevFunc;
				case 31: return RoadSurface;
				case 32: return IntersectionType;
				case 33: return Trafficway;
				case 34: return SchoolBus;
				case 35: return WorkZone;
				case 36: return MannerOfCollision;
				case 37: return HarmfulEventLoc;
				case 38: return HarmfulEvent;
				case 39: return LocationType;
				case 40: return CreatedDate;
				case 41: return CreatedTime;
				case 42: return CreatedID;
				case 43: return ModifiedDate;
				case 44: return ModifiedTime;
				case 45: return ModifiedID;
				case 46: return I2StreetPreDir;
				case 47: return I2StreetPostDir;
				case 48: return DistIntStreetPreDir;
				case 49: return DistIntStreetPostDir;
				case 50: return RoadContribCirc;
				case 51: return Filler;
				default: return string.Empty;
			}
		}

		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			// Routes each value through its property setter so that cutting, trimming and padding
			// apply. An index outside 0 to 51 matches no case and is ignored.
			switch (fieldNumber) {
			case 0: AccidentNum = fieldValue; break;
			case 1: SpeedLimit = fieldValue; break;
			case 2: Route = fieldValue; break;
			case 3: RouteDir = fieldValue; break;
			case 4: IRoute = fieldValue; break;
			case 5: IRouteDir = fieldValue; break;
			case 6: I2Route = fieldValue; break;
			case 7: I2RouteDir = fieldValue; break;
			case 8: I2StreetNum = fieldValue; break;
			case 9: I2StreetName = fieldValue; break;
			case 10: I2StreetSuf = fieldValue; break;
			case 11: I2StreetApt = fieldValue; break;
			case 12: FeetFromMMOrExit = fieldValue; break;
			case 13: DirFromMMOrExit = fieldValue; break;
			case 14: MileMarker = fieldValue; break;
			case 15: ExitNumber = fieldValue; break;
			case 16: FeetFromInt = fieldValue; break;
			case 17: DirFromDistInt = fieldValue; break;
			case 18: DistIntRoute = fieldValue; break;
			case 19: DistIntStreetNum = fieldValue; break;
			case 20: DistIntStreetName = fieldValue; break;
			case 21: DistIntStreetSuf = fieldValue; break;
			case 22: DistIntStreetApt = fieldValue; break;
			case 23: FeetFromLandmark = fieldValue; break;
			case 24: DirFromLandmark = fieldValue; break;
			case 25: Landmark = fieldValue; break;
			case 26: LightCond = fieldValue; break;
			case 27: WeatherCond1 = fieldValue; break;
			case 28: WeatherCond2 = fieldValue; break;
			case 29: TrafCtrlDevType = fieldValue; break;
			case 30: TrafCtrlDevFunc = fieldValue; break;
			case 31: RoadSurface = fieldValue; break;
			case 32: IntersectionType = fieldValue; break;
			case 33: Trafficway = fieldValue; break;
			case 34: SchoolBus = fieldValue; break;
			case 35: WorkZone = fieldValue; break;
			case 36: MannerOfCollision = fieldValue; break;
			case 37: HarmfulEventLoc = fieldValue; break;
			case 38: HarmfulEvent = fieldValue; break;
			case 39: LocationType = fieldValue; break;
			case 40: CreatedDate = fieldValue; break;
			case 41: CreatedTime = fieldValue; break;
			case 42: CreatedID = fieldValue; break;
			case 43: ModifiedDate = fieldValue; break;
			case 44: ModifiedTime = fieldValue; break;
			case 45: ModifiedID = fieldValue; break;
			case 46: I2StreetPreDir = fieldValue; break;
			case 47: I2StreetPostDir = fieldValue; break;
			case 48: DistIntStreetPreDir = fieldValue; break;
			case 49: DistIntStreetPostDir = fieldValue; break;
			case 50: RoadContribCirc = fieldValue; break;
			case 51: Filler = fieldValue; break;
			}
		}

		public void tClearRec()
		{
			// Each field becomes empty when AutoTrimFields is on, or all spaces of its width when
			// it is off. Either way, tRecBuffer then reads as 323 spaces.
			for (short n = 0; n <= (tFieldCount - 1); n++) {
				tSetFieldValue(n, string.Empty);
			}
		}

		public void tClone(object sourceRecObj)
		{
			string tRecBufferPropertyName = "tRecBuffer";

			try {
				if (sourceRecObj != null) {
					// Compares only the simple type names, so a type with the same name from
					// another namespace passes this test. The property is then looked up on this
					// type, and GetValue on an object of a different type throws; the catch turns
					// that into a cleared record.
					if (sourceRecObj.GetType().Name == this.GetType().Name) {
						// Copies through the text form, so the copy's fields are re-cut and then
						// trimmed or padded under this instance's own AutoTrimFields, not the
						// source's.
						this.tRecBuffer = (string) GetType().GetProperty(tRecBufferPropertyName).GetValue(sourceRecObj, null);
					} else {
						// Null or mismatched sources clear this record, because an empty buffer
						// parses to all-empty fields.
						this.tRecBuffer = string.Empty;
					}
				} else {
					this.tRecBuffer = string.Empty;
				}
			} catch {
				// Any exception during the copy, including one thrown by a getter, also clears the
				// record.
				this.tRecBuffer = string.Empty;
			}
		}

		/// <summary>
		/// Called only with values no longer than fieldLength. Trim removes leading as well as
		/// trailing whitespace, so " 55" set into Route is stored as "55". With trimming off, "5"
		/// becomes "5" followed by four spaces.
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			if (_autoTrimFields) {
				return fieldValue.Trim();
			} else {
				return fieldValue.PadRight(fieldLength);
			}
		}

		#region Build Methods

		/// <summary>
		/// Build buffer for the tRecBuffer getter. It is null until PrepAddToRecord runs, so that
		/// reset must come before the AddToRecord calls and the GetRecord read.
		/// </summary>
		string _recordToBuild;

		private void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;
		}

		/// <summary>
		/// A positive fieldLength pads the piece; zero or a negative value appends it as given,
		/// which is how the getter passes pieces it has already padded. PadRight never shortens, so
		/// an over-long piece would still be appended whole.
		/// </summary>
		private void AddToRecord(string field, short fieldLength)
		{
			if (fieldLength > 0) {
				_recordToBuild += field.PadRight(fieldLength);
			} else {
				_recordToBuild += field;
			}
		}

		#endregion

		#region Parse Methods

		/// <summary>
		/// Parse state for the tRecBuffer setter: the text being split, plus a one-based cursor
		/// into it, where -1 means the text is used up. PrepGetField must set both before any
		/// GetField call.
		/// </summary>
		string _recordToSplit;
		short _nextStartField;

		private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;
			// The cursor is one-based so that 0 and -1 can mark the end; GetField subtracts one
			// before calling Substring.
			_nextStartField = 1;
		}

		/// <summary>
		/// Returns the next fieldLength characters and advances the cursor, or, for a length of
		/// zero or less, everything that is left. Once the cursor is -1, every call returns an
		/// empty string.
		/// </summary>
		private string GetField(short fieldLength)
		{
			string returnString = string.Empty;

			try {
				if (_nextStartField > 0) {
					if (fieldLength > 0) {
						// Throws if fewer than fieldLength characters remain or the text is null.
						// The catch then ends the parse, so a field that is only partly present
						// comes back empty instead of short.
						returnString = _recordToSplit.Substring((_nextStartField - 1), fieldLength);
						_nextStartField = (short) (_nextStartField + fieldLength);
						// Example: on a 323-character record, Filler starts at cursor 272, and
						// after it the cursor is 272 + 52 = 324. That is past the length, so the
						// cursor becomes -1.
						if (_nextStartField > _recordToSplit.Length) {
							_nextStartField = -1;
						}
					} else {
						// The rest-of-text case also ends the parse, so any field after it comes
						// back empty.
						returnString = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			} catch {
				_nextStartField = -1;
				return string.Empty;
			}
			return returnString;
		}

		/// <summary>
		/// Pads a shorter build with spaces up to smallestLength; a build at or over that length is
		/// returned as is, so nothing is cut. When every stored value fits its width, as the
		/// setters keep it, the getter's build is already exactly 323 characters.
		/// </summary>
		private string GetRecord(short smallestLength)
		{
			string returnString = string.Empty;

			if (_recordToBuild.Length < smallestLength) {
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

#endregion

	}
}
