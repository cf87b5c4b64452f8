using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// Business object for new member table AC_OH_CTRL.
	/// </summary>
	/// <remarks>
	/// See <see cref="IZalveroCommonObject"/> for more details.
	/// </remarks>
	[Serializable] 
	public class AcOhCtrl : IDisposable, IZalveroCommonObject
	{
		/// <summary>
		/// Only Dispose(bool) reads this flag, so other members keep working after disposal.
		/// </summary>
		private bool _disposed;

		/// <summary>
		/// The length of the AC_OH_CTRL record when built using the <see cref="tRecBuffer"/> property.
		/// </summary>
		private short _fixedRecordLength = 200;

		/// <summary>
		/// The number of fields in the AC_OH_CTRL record.
		/// </summary>
		private int _fieldCount = 34;

		#region Private Reserved Variables
		/// <summary>
		/// Field values in record order. Each holds at most its field width. They start as empty
		/// strings until first set; building the record pads them anyway.
		/// </summary>
		private string _caseNumber = string.Empty;
		private string _crashSeverity = string.Empty;
		private string _privateProperty = string.Empty;
		private string _hitSkip = string.Empty;
		private string _unitError = string.Empty;
		private string _dayOfWeek = string.Empty;
		private string _cityVillageTownship = string.Empty;
		private string _county = string.Empty;
		private string _locationPrefix = string.Empty;
		private string _locationType = string.Empty;
		private string _localInfo = string.Empty;
		private string _refPrefix = string.Empty;
		private string _refPoint = string.Empty;
		private string _localCode = string.Empty;
		private string _typeOfIntersection = string.Empty;
		private string _occurence = string.Empty;
		private string _roadContour = string.Empty;
		private string _roadConditions = string.Empty;
		private string _supplement = string.Empty;
		private string _localReport = string.Empty;
		private string _mannerOfCollision = string.Empty;
		private string _weather = string.Empty;
		private string _lightConditions = string.Empty;
		private string _schoolBusRelated = string.Empty;
		private string _workZoneRelated = string.Empty;
		private string _typeOfWorkZone = string.Empty;
		private string _locationOfWorkZoneCrash = string.Empty;
		private string _workersPresent = string.Empty;
		private string _otherTime = string.Empty;
		private string _totalMin = string.Empty;
		private string _reportFiled = string.Empty;
		private string _reportTakenBy = string.Empty;
		private string _reportTakenAt = string.Empty;
		private string _free = string.Empty;
		#endregion

		/// <summary>
		/// Constructor.
		/// </summary>
		public AcOhCtrl()
		{
		}

		/// <summary>
		/// The public dispose method.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
        
		/// <summary>
		/// The class holds no disposable members, so disposing only records the flag.
		/// </summary>
		private void Dispose(bool disposing) 
		{
			if(!_disposed)
				_disposed = true;
		}

		/// <summary>
		/// If set to true, the fields are inspected for trailing spaces and automatically trimmed.
		/// </summary>
		/// <remarks>
		/// This property is read/write.<para>AutoTrimFields is set to False by default.</para>
		/// </remarks>
		/// <value>A Boolean value indicating whether or not to automatically check for and trim trailing spaces.</value>
		public Boolean AutoTrimFields 
		{
			get { return _autoTrimFields; }
			set
			{
				// The flag must be stored before the round trip below, or the re-parse would apply
				// the old mode.
				_autoTrimFields = value;
				// This rebuilds the record and parses it back, so every stored value runs through
				// its setter again. Switching the flag on trims existing values, and switching it
				// off pads them back to full field width.
				tRecBuffer = tRecBuffer;

			}
		}
		private Boolean _autoTrimFields;

		/// <summary>
		/// Gets the field name of the specified field number.
		/// </summary>
		/// <param name="fieldNumber">The field number (as shown in member table field maintenance).</param>
		/// <returns>A string value indicating the field name as found in the database.</returns>
		public string tFieldName(short fieldNumber) 
		{
			// Field numbers run from 0 to 33 and must agree with tFieldByName,
			// tFieldStartPosition, tFieldLength, tGetFieldValue and tSetFieldValue. Any other
			// number gives an empty string.
			switch(fieldNumber)
			{
				case 0: 
					return "CaseNumber";
				case 1: 
					return "CrashSeverity";
				case 2: 
					return "PrivateProperty";
				case 3: 
					return "HitSkip";
				case 4: 
					return "UnitError";
				case 5: 
					return "DayOfWeek";
				case 6: 
					return "CityVillageTownship";
				case 7: 
					return "County";
				case 8: 
					return "LocationPrefix";
				case 9: 
					return "LocationType";
				case 10: 
					return "LocalInfo";
				case 11: 
					return "RefPrefix";
				case 12: 
					return "RefPoint";
				case 13: 
					return "LocalCode";
				case 14: 
					return "TypeOfIntersection";
				case 15: 
					return "Occurence";
				case 16: 
					return "RoadContour";
				case 17: 
					return "RoadConditions";
				case 18: 
					return "Supplement";
				case 19: 
					return "LocalReport";
				case 20: 
					return "MannerOfCollision";
				case 21: 
					return "Weather";
				case 22: 
					return "LightConditions";
				case 23: 
					return "SchoolBusRelated";
				case 24: 
					return "WorkZoneRelated";
				case 25: 
					return "TypeOfWorkZone";
				case 26: 
					return "LocationOfWorkZoneCrash";
				case 27: 
					return "WorkersPresent";
				case 28: 
					return "OtherTime";
				case 29: 
					return "TotalMin";
				case 30: 
					return "ReportFiled";
				case 31: 
					return "ReportTakenBy";
				case 32: 
					return "ReportTakenAt";
				case 33: 
					return "Free";
				default: 
					return string.Empty;
			}
		}

		/// <summary>
		/// Searches for a field number using a known field name.
		/// </summary>
		/// <param name="fieldName">A string indicating the field name to search for.</param>
		/// <returns>A short value containing the field number.</returns>
		public short tFieldByName(string fieldName) 
		{
			// Matching is exact and case-sensitive. An unknown name, or null, gives -1; passed on
			// to the other lookups, -1 yields 0 or an empty string.
			switch(fieldName) 
			{
				case "CaseNumber": 
					return 0;
				case "CrashSeverity": 
					return 1;
				case "PrivateProperty": 
					return 2;
				case "HitSkip": 
					return 3;
				case "UnitError": 
					return 4;
				case "DayOfWeek": 
					return 5;
				case "CityVillageTownship": 
					return 6;
				case "County": 
					return 7;
				case "LocationPrefix": 
					return 8;
				case "LocationType": 
					return 9;
				case "LocalInfo": 
					return 10;
				case "RefPrefix": 
					return 11;
				case "RefPoint": 
					return 12;
				case "LocalCode": 
					return 13;
				case "TypeOfIntersection": 
					return 14;
				case "Occurence": 
					return 15;
				case "RoadContour": 
					return 16;
				case "RoadConditions": 
					return 17;
				case "Supplement": 
					return 18;
				case "LocalReport": 
					return 19;
				case "MannerOfCollision": 
					return 20;
				case "Weather": 
					return 21;
				case "LightConditions": 
					return 22;
				case "SchoolBusRelated": 
					return 23;
				case "WorkZoneRelated": 
					return 24;
				case "TypeOfWorkZone": 
					return 25;
				case "LocationOfWorkZoneCrash": 
					return 26;
				case "WorkersPresent": 
					return 27;
				case "OtherTime": 
					return 28;
				case "TotalMin": 
					return 29;
				case "ReportFiled": 
					return 30;
				case "ReportTakenBy": 
					return 31;
				case "ReportTakenAt": 
					return 32;
				case "Free": 
					return 33;
				default: 
					return -1;
			}
		}

		/// <summary>
		/// Gets the start position of an individual field within the record.
		/// </summary>
		/// <param name="fieldNumber">The field number for which to get the starting postion.</param>
		/// <returns>A short value containing the starting location of the field in the record.</returns>
		public short tFieldStartPosition(short fieldNumber) 
		{
			// Positions are zero-based and contiguous: each start is the previous start plus its
			// length. For example, field 10 starts at 32 with length 20, so field 11 starts at 52,
			// and field 33 starts at 110 and runs to 199. An unknown number also returns 0, the
			// same as field 0.
			switch(fieldNumber) 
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
					return 27;
				case 7: 
					return 28;
				case 8: 
					return 30;
				case 9: 
					return 31;
				case 10: 
					return 32;
				case 11: 
					return 52;
				case 12: 
					return 53;
				case 13: 
					return 55;
				case 14: 
					return 56;
				case 15: 
					return 58;
				case 16: 
					return 60;
				case 17: 
					return 61;
				case 18: 
					return 63;
				case 19: 
					return 73;
				case 20: 
					return 83;
				case 21: 
					return 84;
				case 22: 
					return 86;
				case 23: 
					return 87;
				case 24: 
					return 88;
				case 25: 
					return 89;
				case 26: 
					return 90;
				case 27: 
					return 91;
				case 28: 
					return 92;
				case 29: 
					return 96;
				case 30: 
					return 100;
				case 31: 
					return 108;
				case 32: 
					return 109;
				case 33: 
					return 110;
				default: 
					return 0;
			}
		}

		/// <summary>
		/// Gets the length of a field.
		/// </summary>
		/// <param name="fieldNumber">The field number for which to get the field length.</param>
		/// <returns>A short value containing the length of the field in characters.</returns>
		public short tFieldLength(short fieldNumber) 
		{
			// The lengths add up to 200, the fixed record length. Changing a width means changing
			// the later start positions, that property's truncation limit and _fixedRecordLength
			// together. An unknown number returns 0.
			switch(fieldNumber) 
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
					return 3;
				case 6: 
					return 1;
				case 7: 
					return 2;
				case 8: 
					return 1;
				case 9: 
					return 1;
				case 10: 
					return 20;
				case 11: 
					return 1;
				case 12: 
					return 2;
				case 13: 
					return 1;
				case 14: 
					return 2;
				case 15: 
					return 2;
				case 16: 
					return 1;
				case 17: 
					return 2;
				case 18: 
					return 10;
				case 19: 
					return 10;
				case 20: 
					return 1;
				case 21: 
					return 2;
				case 22: 
					return 1;
				case 23: 
					return 1;
				case 24: 
					return 1;
				case 25: 
					return 1;
				case 26: 
					return 1;
				case 27: 
					return 1;
				case 28: 
					return 4;
				case 29: 
					return 4;
				case 30: 
					return 8;
				case 31: 
					return 1;
				case 32: 
					return 1;
				case 33: 
					return 90;
				default: 
					return 0;
			}
		}
		
		/// <summary>
		/// Gets the fixed record length of the entire record.
		/// </summary>
		/// <remarks>
		/// This property is read-only.
		/// </remarks>
		public short tFixedRecLen 
		{
			get { return _fixedRecordLength; }
		}

		/// <summary>
		/// Gets the field count for this object.
		/// </summary>
		/// <remarks>
		/// This property is read-only.
		/// </remarks>
		public int tFieldCount 
		{
			get { return _fieldCount; }
		}

		/// <summary>
		/// Gets the entire record value for this object.
		/// </summary>
		/// <value>A string value containing the entire record for this record object.</value>
		/// <remarks>
		/// This property is read/write.
		/// <para>Use this property to quickly populate the entire object from a complete record string.</para>
		/// <para>Conversely, to generate a complete record string representing this object,
		/// get this property instead of setting it.</para>
		/// </remarks>
		public string tRecBuffer
		{
			get
			{
				PrepAddToRecord();
				// Fields are appended in number order. A field's place in the output comes only
				// from this order and the widths before it, not from tFieldStartPosition.
				for (Int16 iCount = 0; iCount <= tFieldCount - 1; iCount++)
				{
					if (tFieldName(iCount) != "VarPortion")
					{
						// Padding restores full width to trimmed or short values; for example, a
						// CaseNumber of "12345" becomes 5 characters plus 15 spaces. Setters never
						// keep more than the width, so each slice is exact.
						AddToRecord(tGetFieldValue(iCount).PadRight(tFieldLength(iCount)), -1);
					}
					else if (tFieldName(iCount) == "VarPortion")
					{
						AddToRecord(tGetFieldValue(iCount), -1);
					}
				}
				// This pads a short result to 200 but never cuts a longer one. With the widths in
				// tFieldLength, the built string is exactly 200 characters.
				return GetRecord(this.tFixedRecLen);
			}
			set
			{
				// Parsing is positional. Fields a shorter record cannot fully cover are left
				// empty, and characters past position 200 are ignored. A null record clears every
				// field, because the first read fails inside GetField and ends parsing.
				PrepGetField(value);
				for (Int16 iCount = 0; iCount <= tFieldCount - 1; iCount++)
				{
					if (tFieldName(iCount) != "VarPortion")
					{
						// Each value goes through its property setter, so AutoTrimFields decides
						// whether it is stored trimmed or padded.
						tSetFieldValue(iCount, GetField(tFieldLength(iCount)));
					}
					else if (tFieldName(iCount) == "VarPortion")
					{
						tSetFieldValue(iCount, GetField(-1));
					}
				}
			}
		}

		/// <summary>
		/// CASE_NUMBER.
		/// </summary>
		/// <remarks>
		/// This property is read/write. (length = 20).
		/// </remarks>
		public string CaseNumber
		{
			get { return _caseNumber; }
			set
			{
				// Over-long values are cut to the field width and stored as cut, without trimming
				// even when AutoTrimFields is on. Shorter values go through GetAutoTrimmedField. A
				// null value throws NullReferenceException here. Every field property below
				// follows the same rule with its own width.
				if (value.Length > 20)
				{
					_caseNumber = value.Substring(0, 20);
					return; 
				}
				_caseNumber = GetAutoTrimmedField(value, 20);
			}
		}

		/// <summary>
		/// CRASH_SEVERITY.
		/// </summary>
		/// <remarks>
		/// This property is read/write. (length = 1).
		/// </remarks>
		public string CrashSeverity
		{
			get { return _crashSeverity; }
			set
			{
				if (value.Length > 1)
				{
					_crashSeverity = value.Substring(0, 1);
					return; 
				}
				_crashSeverity = GetAutoTrimmedField(value, 1);
			}
		}

		/// <summary>
		/// PRIVATE_PROPERTY.
		/// </summary>
		/// <remarks>
		/// This property is read/write. (length = 1).
		/// </remarks>
		public string PrivateProperty
		{
			get { return _privateProperty; }
			set
			{
				if (value.Length > 1)
				{
					_privateProperty = value.Substring(0, 1);
					return; 
				}
				_privateProperty = GetAutoTrimmedField(value, 1);
			}
		}

		/// <summary>
		/// HIT_SKIP.
		/// </summary>
		/// <remarks>
		/// This property is read/write. (length = 1).
		/// </remarks>
		public string HitSkip
		{
			get { return _hitSkip; }
			set
			{
				if (value.Length > 1)
				{
					_hitSkip = value.Substring(0, 1);
					return; 
				}
				_hitSkip = GetAutoTrimmedField(value, 1);
			}
		}

		/// <summary>
		/// UNIT_ERROR.
		/// </summary>
		/// <remarks>
		/// This property is read/write. (length = 1).
		/// </remarks>
		public string UnitError
		{
			get { return _unitError; }
			set
			{
				if (value.Length > 1)
				{
					_unitError = value.Substring(0, 1);
					return; 
				}
				_unitError = GetAutoTrimmedField(value, 1);
			}
		}

		/// <summary>
		/// DAY_OF_WEEK.
		/// </summary>
		/// <remarks>
		/// This property is read/write. (length = 3).
		/// </remarks>
		public string DayOfWeek
		{
			get { return _dayOfWeek; }
			set
			{
				if (value.Length > 3)
				{
					_dayOfWeek = value.Substring(0, 3);
					return; 
				}
				_dayOfWeek = GetAutoTrimmedField(value, 3);
			}
		}

		/// <summary>
		/// CITY_VILLAGE_TOWNSHIP.
		/// </summary>
		/// <remarks>
		/// This property is read/write. (length = 1).
		/// </remarks>
		public string CityVillageTownship
		{
			get { return _cityVillageTownship; }
			set
			{
				if (value.Length > 1)
				{
					_cityVillageTownship = value.Substring(0, 1);
					return; 
				}
				_cityVillageTownship = GetAutoTrimmedField(value, 1);
			}
		}

		/// <summary>
		/// COUNTY.
		/// </summary>
		/// <remarks>
		/// This property is read/write. (length = 2).
		/// </remarks>
		public string County
		{
			get { return _county; }
			set
			{
				if (value.Length > 2)
				{
					_county = value.Substring(0, 2);
					return; 
				}
				_county = GetAutoTrimmedField(value, 2);
			}
		}

		/// <summary>
		/// LOCATION_PREFIX.
		/// </summary>
		/// <remarks>
		/// This property is read/write. (length = 1).
		/// </remarks>
		public string LocationPrefix
		{
			get { return _locationPrefix; }
			set
			{
				if (value.Length > 1)
				{
					_locationPrefix = value.Substring(0, 1);
					return; 
				}
				_locationPrefix = GetAutoTrimmedField(value, 1);
			}
		}

		/// <summary>
		/// LOCATION_TYPE.
		/// </summary>
		/// <remarks>
		/// This property is read/write. (length = 1).
		/// </remarks>
		public string LocationType
		{
			get { return _locationType; }
			set
			{
				if (value.Length > 1)
				{
					_locationType = value.Substring(0, 1);
					return; 
				}
				_locationType = GetAutoTrimmedField(value, 1);
			}
		}

		/// <summary>
		/// LOCAL_INFO.
		/// </summary>
		/// <remarks>
		/// This property is read/write. (length = 20).
		/// </remarks>
		public string LocalInfo
		{
			get { return _localInfo; }
			set
			{
				if (value.Length > 20)
				{
					_localInfo = value.Substring(0, 20);
					return; 
				}
				_localInfo = GetAutoTrimmedField(value, 20);
			}
		}

		/// <summary>
		/// REF_PREFIX.
		/// </summary>
		/// <remarks>
		/// This property is read/write. (length = 1).
		/// </remarks>
		public string RefPrefix
		{
			get { return _refPrefix; }
			set
			{
				if (value.Length > 1)
				{
					_refPrefix = value.Substring(0, 1);
					return; 
				}
				_refPrefix = GetAutoTrimmedField(value, 1);
			}
		}

		/// <summary>
		/// REF_POINT.
		/// </summary>
		/// <remarks>
		/// This property is read/write. (length = 2).
		/// </remarks>
		public string RefPoint
		{
			get { return _refPoint; }
			set
			{
				if (value.Length > 2)
				{
					_refPoint = value.Substring(0, 2);
					return; 
				}
				_refPoint = GetAutoTrimmedField(value, 2);
			}
		}

		/// <summary>
		/// LOCAL_CODE.
		/// </summary>
		/// <remarks>
		/// This property is read/write. (length = 1).
		/// </remarks>
		public string LocalCode
		{
			get { return _localCode; }
			set
			{
				if (value.Length > 1)
				{
					_localCode = value.Substring(0, 1);
					return; 
				}
				_localCode = GetAutoTrimmedField(value, 1);
			}
		}

		/// <summary>
		/// TYPE_OF_INTERSECTION.
		/// </summary>
		/// <remarks>
		/// This property is read/write. (length = 2).
		/// </remarks>
		public string TypeOfIntersection
		{
			get { return _typeOfIntersection; }
			set
			{
				if (value.Length > 2)
				{
					_typeOfIntersection = value.Substring(0, 2);
					return; 
				}
				_typeOfIntersection = GetAutoTrimmedField(value, 2);
			}
		}

		/// <summary>
		/// OCCURENCE.
		/// </summary>
		/// <remarks>
		/// This property is read/write. (length = 2).
		/// </remarks>
		public string Occurence
		{
			get { return _occurence; }
			set
			{
				if (value.Length > 2)
				{
					_occurence = value.Substring(0, 2);
					return; 
				}
				_occurence = GetAutoTrimmedField(value, 2);
			}
		}

		/// <summary>
		/// ROAD_CONTOUR.
		/// </summary>
		/// <remarks>
		/// This property is read/write. (length = 1).
		/// </remarks>
		public string RoadContour
		{
			get { return _roadContour; }
			set
			{
				if (value.Length > 1)
				{
					_roadContour = value.Substring(0, 1);
					return; 
				}
				_roadContour = GetAutoTrimmedField(value, 1);
			}
		}

		/// <summary>
		/// ROAD_CONDITIONS.
		/// </summary>
		/// <remarks>
		/// This property is read/write. (length = 2).
		/// </remarks>
		public string RoadConditions
		{
			get { return _roadConditions; }
			set
			{
				if (value.Length > 2)
				{
					_roadConditions = value.Substring(0, 2);
					return; 
				}
				_roadConditions = GetAutoTrimmedField(value, 2);
			}
		}

		/// <summary>
		/// SUPPLEMENT.
		/// </summary>
		/// <remarks>
		/// This property is read/write. (length = 10).
		/// </remarks>
		public string Supplement
		{
			get { return _supplement; }
			set
			{
				if (value.Length > 10)
				{
					_supplement = value.Substring(0, 10);
					return; 
				}
				_supplement = GetAutoTrimmedField(value, 10);
			}
		}

		/// <summary>
		/// LOCAL_REPORT.
		/// </summary>
		/// <remarks>
		/// This property is read/write. (length = 10).
		/// </remarks>
		public string LocalReport
		{
			get { return _localReport; }
			set
			{
				if (value.Length > 10)
				{
					_localReport = value.Substring(0, 10);
					return; 
				}
				_localReport = GetAutoTrimmedField(value, 10);
			}
		}

		/// <summary>
		/// MANNER_OF_COLLISION.
		/// </summary>
		/// <remarks>
		/// This property is read/write. (length = 1).
		/// </remarks>
		public string MannerOfCollision
		{
			get { return _mannerOfCollision; }
			set
			{
				if (value.Length > 1)
				{
					_mannerOfCollision = value.Substring(0, 1);
					return; 
				}
				_mannerOfCollision = GetAutoTrimmedField(value, 1);
			}
		}

		/// <summary>
		/// WEATHER.
		/// </summary>
		/// <remarks>
		/// This property is read/write. (length = 2).
		/// </remarks>
		public string Weather
		{
			get { return _weather; }
			set
			{
				if (value.Length > 2)
				{
					_weather = value.Substring(0, 2);
					return; 
				}
				_weather = GetAutoTrimmedField(value, 2);
			}
		}

		/// <summary>
		/// LIGHT_CONDITIONS.
		/// </summary>
		/// <remarks>
		/// This property is read/write. (length = 1).
		/// </remarks>
		public string LightConditions
		{
			get { return _lightConditions; }
			set
			{
				if (value.Length > 1)
				{
					_lightConditions = value.Substring(0, 1);
					return; 
				}
				_lightConditions = GetAutoTrimmedField(value, 1);
			}
		}

		/// <summary>
		/// SCHOOL_BUS_RELATED.
		/// </summary>
		/// <remarks>
		/// This property is read/write. (length = 1).
		/// </remarks>
		public string SchoolBusRelated
		{
			get { return _schoolBusRelated; }
			set
			{
				if (value.Length > 1)
				{
					_schoolBusRelated = value.Substring(0, 1);
					return; 
				}
				_schoolBusRelated = GetAutoTrimmedField(value, 1);
			}
		}

		/// <summary>
		/// WORK_ZONE_RELATED.
		/// </summary>
		/// <remarks>
		/// This property is read/write. (length = 1).
		/// </remarks>
		public string WorkZoneRelated
		{
			get { return _workZoneRelated; }
			set
			{
				if (value.Length > 1)
				{
					_workZoneRelated = value.Substring(0, 1);
					return; 
				}
				_workZoneRelated = GetAutoTrimmedField(value, 1);
			}
		}

		/// <summary>
		/// TYPE_OF_WORK_ZONE.
		/// </summary>
		/// <remarks>
		/// This property is read/write. (length = 1).
		/// </remarks>
		public string TypeOfWorkZone
		{
			get { return _typeOfWorkZone; }
			set
			{
				if (value.Length > 1)
				{
					_typeOfWorkZone = value.Substring(0, 1);
					return; 
				}
				_typeOfWorkZone = GetAutoTrimmedField(value, 1);
			}
		}

		/// <summary>
		/// LOCATION_OF_WORK_ZONE_CRASH.
		/// </summary>
		/// <remarks>
		/// This property is read/write. (length = 1).
		/// </remarks>
		public string LocationOfWorkZoneCrash
		{
			get { return _locationOfWorkZoneCrash; }
			set
			{
				if (value.Length > 1)
				{
					_locationOfWorkZoneCrash = value.Substring(0, 1);
					return; 
				}
				_locationOfWorkZoneCrash = GetAutoTrimmedField(value, 1);
			}
		}

		/// <summary>
		/// WORKERS_PRESENT.
		/// </summary>
		/// <remarks>
		/// This property is read/write. (length = 1).
		/// </remarks>
		public string WorkersPresent
		{
			get { return _workersPresent; }
			set
			{
				if (value.Length > 1)
				{
					_workersPresent = value.Substring(0, 1);
					return; 
				}
				_workersPresent = GetAutoTrimmedField(value, 1);
			}
		}

		/// <summary>
		/// OTHER_TIME.
		/// </summary>
		/// <remarks>
		/// This property is read/write. (length = 4).
		/// </remarks>
		public string OtherTime
		{
			get { return _otherTime; }
			set
			{
				if (value.Length > 4)
				{
					_otherTime = value.Substring(0, 4);
					return; 
				}
				_otherTime = GetAutoTrimmedField(value, 4);
			}
		}

		/// <summary>
		/// TOTAL_MIN.
		/// </summary>
		/// <remarks>
		/// This property is read/write. (length = 4).
		/// </remarks>
		public string TotalMin
		{
			get { return _totalMin; }
			set
			{
				if (value.Length > 4)
				{
					_totalMin = value.Substring(0, 4);
					return; 
				}
				_totalMin = GetAutoTrimmedField(value, 4);
			}
		}

		/// <summary>
		/// REPORT_FILED.
		/// </summary>
		/// <remarks>
		/// This property is read/write. (length = 8).
		/// </remarks>
		public string ReportFiled
		{
			get { return _reportFiled; }
			set
			{
				if (value.Length > 8)
				{
					_reportFiled = value.Substring(0, 8);
					return; 
				}
				_reportFiled = GetAutoTrimmedField(value, 8);
			}
		}

		/// <summary>
		/// REPORT_TAKEN_BY.
		/// </summary>
		/// <remarks>
		/// This property is read/write. (length = 1).
		/// </remarks>
		public string ReportTakenBy
		{
			get { return _reportTakenBy; }
			set
			{
				if (value.Length > 1)
				{
					_reportTakenBy = value.Substring(0, 1);
					return; 
				}
				_reportTakenBy = GetAutoTrimmedField(value, 1);
			}
		}

		/// <summary>
		/// REPORT_TAKEN_AT.
		/// </summary>
		/// <remarks>
		/// This property is read/write. (length = 1).
		/// </remarks>
		public string ReportTakenAt
		{
			get { return _reportTakenAt; }
			set
			{
				if (value.Length > 1)
				{
					_reportTakenAt = value.Substring(0, 1);
					return; 
				}
				_reportTakenAt = GetAutoTrimmedField(value, 1);
			}
		}

		/// <summary>
		/// FREE.
		/// </summary>
		/// <remarks>
		/// This property is read/write. (length = 90).
		/// </remarks>
		public string Free
		{
			get { return _free; }
			set
			{
				if (value.Length > 90)
				{
					_free = value.Substring(0, 90);
					return; 
				}
				_free = GetAutoTrimmedField(value, 90);
			}
		}

		/// <summary>
		/// Gets the field value for the specified field number.
		/// </summary>
		/// <param name="fieldNumber">The field number for which to retrieve the value.</param>
		/// <returns>A string value containing the value of the specified field.</returns>
		public string tGetFieldValue(short fieldNumber)
		{
			// Unknown numbers return an empty string, which looks the same as an empty field when
			// AutoTrimFields is on.
			switch(fieldNumber)
			{
				case 0:
					return CaseNumber;
				case 1:
					return CrashSeverity;
				case 2:
					return PrivateProperty;
				case 3:
					return HitSkip;
				case 4:
					return UnitError;
				case 5:
					return DayOfWeek;
				case 6:
					return CityVillageTownship;
				case 7:
					return County;
				case 8:
					return LocationPrefix;
				case 9:
					return LocationType;
				case 10:
					return LocalInfo;
				case 11:
					return RefPrefix;
				case 12:
					return RefPoint;
				case 13:
					return LocalCode;
				case 14:
					return TypeOfIntersection;
				case 15:
					return Occurence;
				case 16:
					return RoadContour;
				case 17:
					return RoadConditions;
				case 18:
					return Supplement;
				case 19:
					return LocalReport;
				case 20:
					return MannerOfCollision;
				case 21:
					return Weather;
				case 22:
					return LightConditions;
				case 23:
					return SchoolBusRelated;
				case 24:
					return WorkZoneRelated;
				case 25:
					return TypeOfWorkZone;
				case 26:
					return LocationOfWorkZoneCrash;
				case 27:
					return WorkersPresent;
				case 28:
					return OtherTime;
				case 29:
					return TotalMin;
				case 30:
					return ReportFiled;
				case 31:
					return ReportTakenBy;
				case 32:
					return ReportTakenAt;
				case 33:
					return Free;
				default:
					return string.Empty;
			}
		}
        
		/// <summary>
		/// Sets the field value for the specified field number.
		/// </summary>
		/// <param name="fieldNumber">The field number for which to set the value.</param>
		/// <param name="fieldValue">A string value containing the value for the specified field.</param>
		public void tSetFieldValue(short fieldNumber, string fieldValue) 
		{
			// Unknown numbers are ignored without error. A null fieldValue throws from the
			// property setter.
			switch(fieldNumber)
			{
				case 0:
					CaseNumber = fieldValue;
					break;
				case 1:
					CrashSeverity = fieldValue;
					break;
				case 2:
					PrivateProperty = fieldValue;
					break;
				case 3:
					HitSkip = fieldValue;
					break;
				case 4:
					UnitError = fieldValue;
					break;
				case 5:
					DayOfWeek = fieldValue;
					break;
				case 6:
					CityVillageTownship = fieldValue;
					break;
				case 7:
					County = fieldValue;
					break;
				case 8:
					LocationPrefix = fieldValue;
					break;
				case 9:
					LocationType = fieldValue;
					break;
				case 10:
					LocalInfo = fieldValue;
					break;
				case 11:
					RefPrefix = fieldValue;
					break;
				case 12:
					RefPoint = fieldValue;
					break;
				case 13:
					LocalCode = fieldValue;
					break;
				case 14:
					TypeOfIntersection = fieldValue;
					break;
				case 15:
					Occurence = fieldValue;
					break;
				case 16:
					RoadContour = fieldValue;
					break;
				case 17:
					RoadConditions = fieldValue;
					break;
				case 18:
					Supplement = fieldValue;
					break;
				case 19:
					LocalReport = fieldValue;
					break;
				case 20:
					MannerOfCollision = fieldValue;
					break;
				case 21:
					Weather = fieldValue;
					break;
				case 22:
					LightConditions = fieldValue;
					break;
				case 23:
					SchoolBusRelated = fieldValue;
					break;
				case 24:
					WorkZoneRelated = fieldValue;
					break;
				case 25:
					TypeOfWorkZone = fieldValue;
					break;
				case 26:
					LocationOfWorkZoneCrash = fieldValue;
					break;
				case 27:
					WorkersPresent = fieldValue;
					break;
				case 28:
					OtherTime = fieldValue;
					break;
				case 29:
					TotalMin = fieldValue;
					break;
				case 30:
					ReportFiled = fieldValue;
					break;
				case 31:
					ReportTakenBy = fieldValue;
					break;
				case 32:
					ReportTakenAt = fieldValue;
					break;
				case 33:
					Free = fieldValue;
					break;
			}
		}

		/// <summary>
		/// Clears all the fields (sets to empty string) for this object.
		/// </summary>
		public void tClearRec()  
		{
			// The empty value still goes through each setter. With AutoTrimFields on, fields end
			// up as empty strings; with it off, as spaces of their full width.
			for (short iCount = 0; iCount <= tFieldCount - 1; iCount++) 
			{
				tSetFieldValue(iCount, string.Empty);
			}
		}

		/// <summary>
		/// Populates this instance using the source object.
		/// </summary>
		/// <param name="sourceRecObj">Containing the original values for this object.</param>
		public void tClone(object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					// Only the simple type name is compared, so a type of the same name from
					// another namespace passes this check. Reading this type's tRecBuffer property
					// from such an object throws, and the catch then clears this record.
					if (sourceRecObj.GetType().Name == this.GetType().Name)
					{
						// The copy goes through the record string, so values are stored under this
						// instance's AutoTrimFields setting, not the source's.
						this.tRecBuffer = (String)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					}
					else
					{
						// Assigning an empty record clears every field, since the first read from
						// it fails and ends parsing.
						this.tRecBuffer = string.Empty;
					}
				}
				else
				{
					this.tRecBuffer = string.Empty;					
				}
            }
			catch
			{
				// Any failure clears the record rather than leaving the prior values in place.
				this.tRecBuffer = string.Empty;
			}
		}

		/// <summary>
		/// Trim removes leading as well as trailing white space. Without auto-trim the value is
		/// padded to the field width, e.g. "AB" at width 3 becomes "AB ". Callers pass only values
		/// no longer than that width.
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			if (_autoTrimFields) 
				return fieldValue.Trim();
			else
				return fieldValue.PadRight(fieldLength);
		}

		/// <summary>
		/// Building and parsing keep their cursor and buffers in these instance fields. One
		/// instance must therefore not be read and written through tRecBuffer from two threads at
		/// once.
		/// </summary>
		private String _recordToSplit;
		private Int16 _nextStartField;
		private String _recordToBuild;

		private void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;
		}
		private void AddToRecord(String field, Int16 fieldLength)
		{
			if (fieldLength > 0)
			{
				_recordToBuild = _recordToBuild + field.PadRight(fieldLength);
			}
			else
			{
				_recordToBuild = _recordToBuild + field;
			}
		}
		private void PrepGetField(String entireRecord)
		{
			_recordToSplit = entireRecord;
			// The cursor is one-based. Zero or below means the record is exhausted, and later
			// reads return empty strings.
			_nextStartField = 1;
		}

		private string GetField(Int16 fieldLength)
		{
			string sField = string.Empty;
			try 
			{
				if (_nextStartField > 0)
				{
					// A positive length reads a fixed slice; zero or a negative length reads the
					// rest of the record.
					if (fieldLength > 0)
					{
						// If the slice runs past the end of the record, Substring throws and the
						// catch ends parsing. A field that is only partly present therefore comes
						// back empty rather than partial. For example, with a 150-character
						// record, field 33 needs indexes 110 to 199 and is lost entirely.
						sField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField = (short)(_nextStartField + fieldLength);
						// Once the cursor passes the last character, it is marked done. With a
						// 200-character record this happens after field 33, when the cursor
						// reaches 201.
						if (_nextStartField > _recordToSplit.Length)
						{
							_nextStartField = -1;
						}
					}
					else
					{
						sField = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				// This also covers a null record, so parsing never throws to the caller.
				_nextStartField = -1;
				return string.Empty;
			}
			return sField;
        }        
        
		private String GetRecord(Int16 smallestLength)
		{
			String sRecord = string.Empty;
			// A built record longer than smallestLength is returned whole, and a zero or negative
			// smallestLength returns the record as built.
			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					sRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					sRecord = _recordToBuild;
				}
			}
			else
			{
				sRecord = _recordToBuild;
			}
			return sRecord;
		}
	}
}
