/*
 * Maps one fixed-width text record onto string properties and back again. The 37 fixed fields fill
 * 510 characters in order, and a final field, VarPortion, holds whatever text follows them. Switch
 * tables indexed by field number give each field's name, start offset, length and property.
 * Reading tRecBuffer pads each field to its length and joins them. Writing tRecBuffer walks the
 * text with a cursor and sends each slice through tSetFieldValue into the property setters, which
 * truncate, pad or trim the value; private fields hold this build and split state between the
 * steps.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// Field numbers 0 to 37 are the one key shared by tFieldName, tFieldByName,
	/// tFieldStartPosition, tFieldLength, tGetFieldValue and tSetFieldValue. Adding or moving a
	/// field means editing every one of those switches, the count and length fields, and the
	/// field's property.
	/// </summary>
	[Serializable()]
	public class AcCondMT : IDisposable, QuaveVik.Zalvero.Common.Objects.IZalveroCommonObject
	{
		//Record Length = 510, Field Count = 38

		//Record Length
		private Int16 _fixedRecordLength = 510;
		/// <summary>
		/// tRecBuffer's getter passes this to GetRecord as the minimum output length. It equals
		/// Filler's start plus its length, 121 + 389 = 510.
		/// </summary>
		public Int16 tFixedRecLen
		{
			//record length
			get { return _fixedRecordLength; }
		}

		/// <summary>
		/// This count includes VarPortion, and the buffer loops run from 0 to count - 1.
		/// </summary>
		private Int32 _fieldCount = 38;
		public Int32 tFieldCount
		{
			//field count
			get { return _fieldCount; }
		}

		private bool _disposed = false;

		/// <summary>
		/// False by default, so values shorter than their field are stored right-padded with spaces
		/// rather than trimmed.
		/// </summary>
		private bool _autoTrimFields = false;

		/// <summary>
		/// Dispose(true) only sets the disposed flag, so calling Dispose more than once has no
		/// further effect.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		private void Dispose(bool disposing)
		{
			if ((!this._disposed))
			{
			}
			this._disposed = true;
		}

		/// <summary>
		/// Unknown numbers give an empty string. tRecBuffer compares these names with "VarPortion"
		/// to decide which field is split open-ended, so renaming case 37 changes how the buffer is
		/// built and parsed.
		/// </summary>
		public string tFieldName(Int16 fieldNumber)
		{
			switch (fieldNumber)
			{
				//field name
				case 0: return "AccidentNum";
				case 1: return "CollisionType";
				case 2: return "WeatherConditions";
				case 3: return "LightConditions";
				case 4: return "RoadSurfaceConditions";
				case 5: return "OtherDamageType";
				case 6: return "OtherDamageOwnership";
				case 7: return "OtherDamageSeverity";
				case 8: return "ClassOfTrafficway";
				case 9: return "GradeHorizontal";
				case 10: return "RelationToRoadway";
				case 11: return "RelationToJunction";
				case 12: return "ConstructionMaint";
				case 13: return "SiteStudy";
				case 14: return "SpeedLimitUnit";
				case 15: return "TrafficControls";
				case 16: return "Bikeway";
				case 17: return "Reservation";
				case 18: return "HitRun";
				case 19: return "Agency";
				case 20: return "IdNum";
				case 21: return "SeqNo";
				case 22: return "CityCode";
				case 23: return "CountyCode";
				case 24: return "SpeedLimit";
				case 25: return "Latitude";
				case 26: return "Longitude";
				case 27: return "Range";
				case 28: return "Township";
				case 29: return "Section";
				case 30: return "Distance";
				case 31: return "OfCity";
				case 32: return "Direction";
				case 33: return "LocationCode";
				case 34: return "ArrivedDate";
				case 35: return "ArrivedTime";
				case 36: return "Filler";
				case 37: return "VarPortion";
			}

			return string.Empty;
		}

		/// <summary>
		/// This is the inverse of tFieldName. The match is exact and case-sensitive, and an unknown
		/// name returns -1.
		/// </summary>
		public Int16 tFieldByName(String fieldName)
		{
			switch (fieldName)
			{
				//field number by field name
				case "AccidentNum": return 0;
				case "CollisionType": return 1;
				case "WeatherConditions": return 2;
				case "LightConditions": return 3;
				case "RoadSurfaceConditions": return 4;
				case "OtherDamageType": return 5;
				case "OtherDamageOwnership": return 6;
				case "OtherDamageSeverity": return 7;
				case "ClassOfTrafficway": return 8;
				case "GradeHorizontal": return 9;
				case "RelationToRoadway": return 10;
				case "RelationToJunction": return 11;
				case "ConstructionMaint": return 12;
				case "SiteStudy": return 13;
				case "SpeedLimitUnit": return 14;
				case "TrafficControls": return 15;
				case "Bikeway": return 16;
				case "Reservation": return 17;
				case "HitRun": return 18;
				case "Agency": return 19;
				case "IdNum": return 20;
				case "SeqNo": return 21;
				case "CityCode": return 22;
				case "CountyCode": return 23;
				case "SpeedLimit": return 24;
				case "Latitude": return 25;
				case "Longitude": return 26;
				case "Range": return 27;
				case "Township": return 28;
				case "Section": return 29;
				case "Distance": return 30;
				case "OfCity": return 31;
				case "Direction": return 32;
				case "LocationCode": return 33;
				case "ArrivedDate": return 34;
				case "ArrivedTime": return 35;
				case "Filler": return 36;
				case "VarPortion": return 37;
			}

			return -1;
		}

		/// <summary>
		/// Offsets are zero-based and each one is the previous start plus the previous length, for
		/// example field 1 at 0 + 20 = 20. An unknown number returns 0, which cannot be told apart
		/// from field 0, and the buffer code reads no value from this table.
		/// </summary>
		public Int16 tFieldStartPosition(Int16 fieldNumber)
		{
			switch (fieldNumber)
			{
				//Field start position
				case 0: return 0;
				case 1: return 20;
				case 2: return 21;
				case 3: return 23;
				case 4: return 24;
				case 5: return 25;
				case 6: return 27;
				case 7: return 28;
				case 8: return 29;
				case 9: return 30;
				case 10: return 31;
				case 11: return 32;
				case 12: return 33;
				case 13: return 34;
				case 14: return 35;
				case 15: return 36;
				case 16: return 38;
				case 17: return 39;
				case 18: return 40;
				case 19: return 41;
				case 20: return 44;
				case 21: return 48;
				case 22: return 50;
				case 23: return 53;
				case 24: return 55;
				case 25: return 58;
				case 26: return 68;
				case 27: return 78;
				case 28: return 81;
				case 29: return 84;
				case 30: return 86;
				case 31: return 90;
				case 32: return 93;
				case 33: return 94;
				case 34: return 109;
				case 35: return 117;
				case 36: return 121;
				// VarPortion starts right where the 510 fixed characters end.
				case 37: return 510;
			}

			return 0;
		}
		//Field Length
		public Int16 tFieldLength(Int16 fieldNumber)
		{
			// These lengths drive both the padding when the buffer is built and the slice sizes
			// when it is split. An unknown number returns 0.
			switch (fieldNumber)
			{
				//field length
				case 0: return 20;
				case 1: return 1;
				case 2: return 2;
				case 3: return 1;
				case 4: return 1;
				case 5: return 2;
				case 6: return 1;
				case 7: return 1;
				case 8: return 1;
				case 9: return 1;
				case 10: return 1;
				case 11: return 1;
				case 12: return 1;
				case 13: return 1;
				case 14: return 1;
				case 15: return 2;
				case 16: return 1;
				case 17: return 1;
				case 18: return 1;
				case 19: return 3;
				case 20: return 4;
				case 21: return 2;
				case 22: return 3;
				case 23: return 2;
				case 24: return 3;
				case 25: return 10;
				case 26: return 10;
				case 27: return 3;
				case 28: return 3;
				case 29: return 2;
				case 30: return 4;
				case 31: return 3;
				case 32: return 1;
				case 33: return 15;
				case 34: return 8;
				case 35: return 4;
				case 36: return 389;
				// tRecBuffer never uses this value, because VarPortion is appended and read
				// open-ended.
				case 37: return 15874;
			}
			return 0;
		}

		/// <summary>
		/// Returns the stored value, which is padded or trimmed according to AutoTrimFields when it
		/// was set. An unknown number returns an empty string.
		/// </summary>
		public string tGetFieldValue(Int16 fieldNumber)
		{
			switch (fieldNumber)
			{
				//Get Field Value
				case 0: return AccidentNum;
				case 1: return CollisionType;
				case 2: return WeatherConditions;
				case 3: return LightConditions;
				case 4: return RoadSurfaceConditions;
				case 5: return OtherDamageType;
				case 6: return OtherDamageOwnership;
				case 7: return OtherDamageSeverity;
				case 8: return ClassOfTrafficway;
				case 9: return GradeHorizontal;
				case 10: return RelationToRoadway;
				case 11: return RelationToJunction;
				case 12: return ConstructionMaint;
				case 13: return SiteStudy;
				case 14: return SpeedLimitUnit;
				case 15: return TrafficControls;
				case 16: return Bikeway;
				case 17: return Reservation;
				case 18: return HitRun;
				case 19: return Agency;
				case 20: return IdNum;
				case 21: return SeqNo;
				case 22: return CityCode;
				case 23: return CountyCode;
				case 24: return SpeedLimit;
				case 25: return Latitude;
				case 26: return Longitude;
				case 27: return Range;
				case 28: return Township;
				case 29: return Section;
				case 30: return Distance;
				case 31: return OfCity;
				case 32: return Direction;
				case 33: return LocationCode;
				case 34: return ArrivedDate;
				case 35: return ArrivedTime;
				case 36: return Filler;
				case 37: return VarPortion;
			}

			return string.Empty;
		}


		/// <summary>
		/// Assignment goes through the property setters, so truncation and padding or trimming
		/// apply here as well. An unknown number is silently ignored, and a null value throws in
		/// every fixed-width setter because each one reads value.Length.
		/// </summary>
		public void tSetFieldValue(Int16 fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				//Set Field Value
				case 0:
					AccidentNum = fieldValue;
					break;
				case 1:
					CollisionType = fieldValue;
					break;
				case 2:
					WeatherConditions = fieldValue;
					break;
				case 3:
					LightConditions = fieldValue;
					break;
				case 4:
					RoadSurfaceConditions = fieldValue;
					break;
				case 5:
					OtherDamageType = fieldValue;
					break;
				case 6:
					OtherDamageOwnership = fieldValue;
					break;
				case 7:
					OtherDamageSeverity = fieldValue;
					break;
				case 8:
					ClassOfTrafficway = fieldValue;
					break;
				case 9:
					GradeHorizontal = fieldValue;
					break;
				case 10:
					RelationToRoadway = fieldValue;
					break;
				case 11:
					RelationToJunction = fieldValue;
					break;
				case 12:
					ConstructionMaint = fieldValue;
					break;
				case 13:
					SiteStudy = fieldValue;
					break;
				case 14:
					SpeedLimitUnit = fieldValue;
					break;
				case 15:
					TrafficControls = fieldValue;
					break;
				case 16:
					Bikeway = fieldValue;
					break;
				case 17:
					Reservation = fieldValue;
					break;
				case 18:
					HitRun = fieldValue;
					break;
				case 19:
					Agency = fieldValue;
					break;
				case 20:
					IdNum = fieldValue;
					break;
				case 21:
					SeqNo = fieldValue;
					break;
				case 22:
					CityCode = fieldValue;
					break;
				case 23:
					CountyCode = fieldValue;
					break;
				case 24:
					SpeedLimit = fieldValue;
					break;
				case 25:
					Latitude = fieldValue;
					break;
				case 26:
					Longitude = fieldValue;
					break;
				case 27:
					Range = fieldValue;
					break;
				case 28:
					Township = fieldValue;
					break;
				case 29:
					Section = fieldValue;
					break;
				case 30:
					Distance = fieldValue;
					break;
				case 31:
					OfCity = fieldValue;
					break;
				case 32:
					Direction = fieldValue;
					break;
				case 33:
					LocationCode = fieldValue;
					break;
				case 34:
					ArrivedDate = fieldValue;
					break;
				case 35:
					ArrivedTime = fieldValue;
					break;
				case 36:
					Filler = fieldValue;
					break;
				case 37:
					VarPortion = fieldValue;
					break;
			}
		}

		//clear rec
		public void tClearRec()
		{
			// Each field receives an empty string. With auto-trim off the fixed fields become
			// spaces of their full length, with it on they become empty, and VarPortion becomes
			// empty either way. Index 38 matches no case in tSetFieldValue.
			for (Int16 indx = 0; indx <= tFieldCount; indx++)
			{
				this.tSetFieldValue(indx, string.Empty);
			}
		}

		//clone
		public void tClone(object sourceRecObj)
		{
			try
			{
				if (!((sourceRecObj == null)))
				{
					// Only the simple type names are compared.
					if ((sourceRecObj.GetType().Name == this.GetType().Name))
					{
						// The copy goes through the source's built buffer and is then parsed here,
						// so this instance's AutoTrimFields setting, not the source's, decides
						// whether the copied values are padded or trimmed.
						this.tRecBuffer = (string)(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
					}
					else
					{
						// A null source or a source of another type resets this record instead of
						// leaving it as it was. Parsing an empty buffer empties every field, and
						// the setters then pad or trim those values.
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
				// Any exception from the reflection read leads to the same reset as a mismatched
				// source.
				this.tRecBuffer = string.Empty;
			}
		}

		public bool AutoTrimFields
		{
			get { return _autoTrimFields; }
			set
			{
				this._autoTrimFields = value;
				// Building the buffer and parsing it straight back sends every stored value
				// through the setters again. For example, Agency held as "AB" under auto-trim
				// becomes "AB " once the flag is cleared.
				this.tRecBuffer = this.tRecBuffer;
				//update all fields based on new setting
			}
		}

		/// <summary>
		/// Setters reach this only for values no longer than the field. Trim removes leading spaces
		/// as well as trailing ones, so " 5" becomes "5", while with the flag off "5" in a 3-wide
		/// field becomes "5  ".
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, Int16 fieldLength)
		{
			if (this._autoTrimFields)
			{
				return fieldValue.Trim();
			}
			else
			{
				return fieldValue.PadRight(fieldLength);
			}
		}

		//field declarations
		private string _accidentNum = string.Empty;
		private string _collisionType = string.Empty;
		private string _weatherConditions = string.Empty;
		private string _lightConditions = string.Empty;
		private string _roadSurfaceConditions = string.Empty;
		private string _otherDamageType = string.Empty;
		private string _otherDamageOwnership = string.Empty;
		private string _otherDamageSeverity = string.Empty;
		private string _classOfTrafficway = string.Empty;
		private string _gradeHorizontal = string.Empty;
		private string _relationToRoadway = string.Empty;
		private string _relationToJunction = string.Empty;
		private string _constructionMaint = string.Empty;
		private string _siteStudy = string.Empty;
		private string _speedLimitUnit = string.Empty;
		private string _trafficControls = string.Empty;
		private string _bikeway = string.Empty;
		private string _reservation = string.Empty;
		private string _hitRun = string.Empty;
		private string _agency = string.Empty;
		private string _idNum = string.Empty;
		private string _seqNo = string.Empty;
		private string _cityCode = string.Empty;
		private string _countyCode = string.Empty;
		private string _speedLimit = string.Empty;
		private string _latitude = string.Empty;
		private string _longitude = string.Empty;
		private string _range = string.Empty;
		private string _township = string.Empty;
		private string _section = string.Empty;
		private string _distance = string.Empty;
		private string _ofCity = string.Empty;
		private string _direction = string.Empty;
		private string _locationCode = string.Empty;
		private string _arrivedDate = string.Empty;
		private string _arrivedTime = string.Empty;
		private string _filler = string.Empty;
		private string _varPortion = string.Empty;

		/// <summary>
		/// Every fixed-field setter follows this pattern. A value longer than the field is cut to
		/// its first characters without trimming even when auto-trim is on, a shorter value goes
		/// through GetAutoTrimmedField, and null throws.
		/// </summary>
		public string AccidentNum
		{
			get { return _accidentNum; }
			set
			{
				if (value.Length > 20)
				{
					this._accidentNum = value.Substring(0, 20);
				}
				else
				{
					this._accidentNum = GetAutoTrimmedField(value, 20);
				}
			}
		}
		public string CollisionType
		{
			get { return _collisionType; }
			set
			{
				if (value.Length > 1)
				{
					this._collisionType = value.Substring(0, 1);
				}
				else
				{
					this._collisionType = GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string WeatherConditions
		{
			get { return _weatherConditions; }
			set
			{
				if (value.Length > 2)
				{
					this._weatherConditions = value.Substring(0, 2);
				}
				else
				{
					this._weatherConditions = GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string LightConditions
		{
			get { return _lightConditions; }
			set
			{
				if (value.Length > 1)
				{
					this._lightConditions = value.Substring(0, 1);
				}
				else
				{
					this._lightConditions = GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string RoadSurfaceConditions
		{
			get { return _roadSurfaceConditions; }
			set
			{
				if (value.Length > 1)
				{
					this._roadSurfaceConditions = value.Substring(0, 1);
				}
				else
				{
					this._roadSurfaceConditions = GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string OtherDamageType
		{
			get { return _otherDamageType; }
			set
			{
				if (value.Length > 2)
				{
					this._otherDamageType = value.Substring(0, 2);
				}
				else
				{
					this._otherDamageType = GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string OtherDamageOwnership
		{
			get { return _otherDamageOwnership; }
			set
			{
				if (value.Length > 1)
				{
					this._otherDamageOwnership = value.Substring(0, 1);
				}
				else
				{
					this._otherDamageOwnership = GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string OtherDamageSeverity
		{
			get { return _otherDamageSeverity; }
			set
			{
				if (value.Length > 1)
				{
					this._otherDamageSeverity = value.Substring(0, 1);
				}
				else
				{
					this._otherDamageSeverity = GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string ClassOfTrafficway
		{
			get { return _classOfTrafficway; }
			set
			{
				if (value.Length > 1)
				{
					this._classOfTrafficway = value.Substring(0, 1);
				}
				else
				{
					this._classOfTrafficway = GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string GradeHorizontal
		{
			get { return _gradeHorizontal; }
			set
			{
				if (value.Length > 1)
				{
					this._gradeHorizontal = value.Substring(0, 1);
				}
				else
				{
					this._gradeHorizontal = GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string RelationToRoadway
		{
			get { return _relationToRoadway; }
			set
			{
				if (value.Length > 1)
				{
					this._relationToRoadway = value.Substring(0, 1);
				}
				else
				{
					this._relationToRoadway = GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string RelationToJunction
		{
			get { return _relationToJunction; }
			set
			{
				if (value.Length > 1)
				{
					this._relationToJunction = value.Substring(0, 1);
				}
				else
				{
					this._relationToJunction = GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string ConstructionMaint
		{
			get { return _constructionMaint; }
			set
			{
				if (value.Length > 1)
				{
					this._constructionMaint = value.Substring(0, 1);
				}
				else
				{
					this._constructionMaint = GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string SiteStudy
		{
			get { return _siteStudy; }
			set
			{
				if (value.Length > 1)
				{
					this._siteStudy = value.Substring(0, 1);
				}
				else
				{
					this._siteStudy = GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string SpeedLimitUnit
		{
			get { return _speedLimitUnit; }
			set
			{
				if (value.Length > 1)
				{
					this._speedLimitUnit = value.Substring(0, 1);
				}
				else
				{
					this._speedLimitUnit = GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string TrafficControls
		{
			get { return _trafficControls; }
			set
			{
				if (value.Length > 2)
				{
					this._trafficControls = value.Substring(0, 2);
				}
				else
				{
					this._trafficControls = GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string Bikeway
		{
			get { return _bikeway; }
			set
			{
				if (value.Length > 1)
				{
					this._bikeway = value.Substring(0, 1);
				}
				else
				{
					this._bikeway = GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string Reservation
		{
			get { return _reservation; }
			set
			{
				if (value.Length > 1)
				{
					this._reservation = value.Substring(0, 1);
				}
				else
				{
					this._reservation = GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string HitRun
		{
			get { return _hitRun; }
			set
			{
				if (value.Length > 1)
				{
					this._hitRun = value.Substring(0, 1);
				}
				else
				{
					this._hitRun = GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string Agency
		{
			get { return _agency; }
			set
			{
				// For example, "ABCD" is stored as "ABC". "AB" is stored as "AB " with auto-trim
				// off or "AB" with it on, and " AB " keeps its leading space because its length of
				// 4 takes the truncation branch.
				if (value.Length > 3)
				{
					this._agency = value.Substring(0, 3);
				}
				else
				{
					this._agency = GetAutoTrimmedField(value, 3);
				}
			}
		}

		public string IdNum
		{
			get { return _idNum; }
			set
			{
				if (value.Length > 4)
				{
					this._idNum = value.Substring(0, 4);
				}
				else
				{
					this._idNum = GetAutoTrimmedField(value, 4);
				}
			}
		}

		public string SeqNo
		{
			get { return _seqNo; }
			set
			{
				if (value.Length > 2)
				{
					this._seqNo = value.Substring(0, 2);
				}
				else
				{
					this._seqNo = GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string CityCode
		{
			get { return _cityCode; }
			set
			{
				if (value.Length > 3)
				{
					this._cityCode = value.Substring(0, 3);
				}
				else
				{
					this._cityCode = GetAutoTrimmedField(value, 3);
				}
			}
		}

		public string CountyCode
		{
			get { return _countyCode; }
			set
			{
				if (value.Length > 2)
				{
					this._countyCode = value.Substring(0, 2);
				}
				else
				{
					this._countyCode = GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string SpeedLimit
		{
			get { return _speedLimit; }
			set
			{
				if (value.Length > 3)
				{
					this._speedLimit = value.Substring(0, 3);
				}
				else
				{
					this._speedLimit = GetAutoTrimmedField(value, 3);
				}
			}
		}

		public string Latitude
		{
			get { return _latitude; }
			set
			{
				if (value.Length > 10)
				{
					this._latitude = value.Substring(0, 10);
				}
				else
				{
					this._latitude = GetAutoTrimmedField(value, 10);
				}
			}
		}

		public string Longitude
		{
			get { return _longitude; }
			set
			{
				if (value.Length > 10)
				{
					this._longitude = value.Substring(0, 10);
				}
				else
				{
					this._longitude = GetAutoTrimmedField(value, 10);
				}
			}
		}

		public string Range
		{
			get { return _range; }
			set
			{
				if (value.Length > 3)
				{
					this._range = value.Substring(0, 3);
				}
				else
				{
					this._range = GetAutoTrimmedField(value, 3);
				}
			}
		}

		public string Township
		{
			get { return _township; }
			set
			{
				if (value.Length > 3)
				{
					this._township = value.Substring(0, 3);
				}
				else
				{
					this._township = GetAutoTrimmedField(value, 3);
				}
			}
		}

		public string Section
		{
			get { return _section; }
			set
			{
				if (value.Length > 2)
				{
					this._section = value.Substring(0, 2);
				}
				else
				{
					this._section = GetAutoTrimmedField(value, 2);
				}
			}
		}

		public string Distance
		{
			get { return _distance; }
			set
			{
				if (value.Length > 4)
				{
					this._distance = value.Substring(0, 4);
				}
				else
				{
					this._distance = GetAutoTrimmedField(value, 4);
				}
			}
		}

		public string OfCity
		{
			get { return _ofCity; }
			set
			{
				if (value.Length > 3)
				{
					this._ofCity = value.Substring(0, 3);
				}
				else
				{
					this._ofCity = GetAutoTrimmedField(value, 3);
				}
			}
		}

		public string Direction
		{
			get { return _direction; }
			set
			{
				if (value.Length > 1)
				{
					this._direction = value.Substring(0, 1);
				}
				else
				{
					this._direction = GetAutoTrimmedField(value, 1);
				}
			}
		}

		public string LocationCode
		{
			get { return _locationCode; }
			set
			{
				if (value.Length > 15)
				{
					this._locationCode = value.Substring(0, 15);
				}
				else
				{
					this._locationCode = GetAutoTrimmedField(value, 15);
				}
			}
		}

		public string ArrivedDate
		{
			get { return _arrivedDate; }
			set
			{
				if (value.Length > 8)
				{
					this._arrivedDate = value.Substring(0, 8);
				}
				else
				{
					this._arrivedDate = GetAutoTrimmedField(value, 8);
				}
			}
		}

		public string ArrivedTime
		{
			get { return _arrivedTime; }
			set
			{
				if (value.Length > 4)
				{
					this._arrivedTime = value.Substring(0, 4);
				}
				else
				{
					this._arrivedTime = GetAutoTrimmedField(value, 4);
				}
			}
		}

		public string Filler
		{
			get { return _filler; }
			set
			{
				// Filler fills the fixed part out to 510 characters, so its value sits between the
				// ArrivedTime slot and any VarPortion text.
				if (value.Length > 389)
				{
					this._filler = value.Substring(0, 389);
				}
				else
				{
					this._filler = GetAutoTrimmedField(value, 389);
				}
			}
		}

		public string VarPortion
		{
			get { return _varPortion; }
			// There is no length limit, padding or trimming here, and a null value is accepted.
			set { this._varPortion = value; }
		}

		//Record Buffer
		public string tRecBuffer
		{
			// Each fixed field is padded to its length before it is appended, so trimmed values
			// get their width back. The fixed part is therefore 510 characters and the result is
			// 510 plus the length of VarPortion, for example 513 characters when VarPortion is
			// "XYZ".
			get
			{
				string nullString;
				nullString = string.Empty;
				PrepAddToRecord();
				for (Int16 indx = 0; indx <= this.tFieldCount - 1; indx++)
				{
					if ((this.tFieldName(indx) != "VarPortion"))
					{
						// The padding is done here, so AddToRecord receives -1 and only
						// concatenates.
						AddToRecord(this.tGetFieldValue(indx).PadRight(this.tFieldLength(indx)), -1);
					}
					else if ((this.tFieldName(indx) == "VarPortion"))
					{
						AddToRecord(this.tGetFieldValue(indx), -1);
					}
				}
				// Padding to 510 takes effect only when the built text is shorter, and longer text
				// is returned whole so that VarPortion is kept.
				return GetRecord(this.tFixedRecLen);
			}
			set
			{
				// The fields must be read in field-number order, because each GetField call
				// continues from where the previous slice ended rather than using the start-offset
				// table.
				PrepGetField(value);
				for (Int16 indx = 0; indx <= this.tFieldCount - 1; indx++)
				{
					if ((this.tFieldName(indx) != "VarPortion"))
					{
						this.tSetFieldValue(indx, GetField(this.tFieldLength(indx)));
					}
					else if ((this.tFieldName(indx) == "VarPortion"))
					{
						// VarPortion takes every character after the fixed part. A record of
						// exactly 510 characters gives an empty VarPortion because the cursor has
						// already passed the end, while a 515-character record gives characters
						// 510 to 514.
						this.tSetFieldValue(indx, GetField(-1));
					}
				}
			}
		}

		/// <summary>
		/// The getter resets this scratch text and then appends to it, so one build must finish
		/// before another begins on the same instance.
		/// </summary>
		private string _recordToBuild;
		private void PrepAddToRecord()
		{
			this._recordToBuild = string.Empty;
		}

		/// <summary>
		/// A positive length pads the field before it is appended, and zero or a negative length
		/// appends the field unchanged.
		/// </summary>
		private void AddToRecord(string field, Int16 fieldLength)
		{
			if ((fieldLength > 0))
			{
				this._recordToBuild = this._recordToBuild + field.PadRight(fieldLength);
			}
			else
			{
				this._recordToBuild = this._recordToBuild + field;
			}
		}

		private string _recordToSplit;
		/// <summary>
		/// This is a one-based read cursor, and -1 means the record is used up, after which every
		/// GetField call returns an empty string.
		/// </summary>
		private Int16 _nextStartField;
		private void PrepGetField(string entireRecord)
		{
			this._recordToSplit = entireRecord;
			this._nextStartField = 1;
		}

		/// <summary>
		/// A positive length cuts that many characters at the cursor and moves the cursor forward
		/// by the same amount. Zero or a negative length takes the rest of the record and marks it
		/// used up.
		/// </summary>
		private string GetField(Int16 fieldLength)
		{
			string field = string.Empty;
			if ((this._nextStartField > 0))
			{
				try
				{
					if ((fieldLength > 0))
					{
						field = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
						this._nextStartField = (short)(this._nextStartField + fieldLength);
						// Reaching past the last character ends the split. For example, a
						// 510-character record leaves the cursor at 511 after Filler, so it is set
						// to -1.
						if ((this._nextStartField > this._recordToSplit.Length))
						{
							this._nextStartField = -1;
						}
					}
					else
					{
						field = this._recordToSplit.Substring(this._nextStartField - 1);
						this._nextStartField = -1;
					}
				}
				catch
				{
					// A slice that runs past the end throws, so that field is left empty instead
					// of partly filled and every later field is empty too. For example, in a
					// 22-character record field 2 needs positions 21 and 22 and gets nothing.
					this._nextStartField = -1;
					field = string.Empty;
				}
			}
			return field;
		}

		/// <summary>
		/// Text shorter than smallestLength is right-padded to exactly that length. Longer text, or
		/// any text when the length is not positive, is returned unchanged.
		/// </summary>
		private string GetRecord(Int16 smallestLength)
		{
			string record = string.Empty;
			if ((this._recordToBuild.Length < smallestLength))
			{
				if (smallestLength > 0)
				{
					record = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					record = this._recordToBuild;
				}
			}
			else
			{
				record = this._recordToBuild;
			}
			return record;
		}

	}
}
