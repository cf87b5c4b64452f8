/*
 * Holds one 489-character fixed-width record of 73 text fields and converts between the whole
 * record string and its individual fields. Each field has a number, name, start offset and width
 * kept in parallel switch tables, and a property whose setter cuts values longer than the width
 * and then either trims or right-pads shorter ones, depending on AutoTrimFields. Reading
 * tRecBuffer pads every field to its width and joins them in field-number order. Writing it walks
 * the string with a 1-based cursor, cutting consecutive width-sized slices and passing each back
 * through the matching setter. tClone and the AutoTrimFields setter both work by round-tripping
 * through tRecBuffer, and tClearRec and tSetFieldValue reach the fields only through those same
 * setters.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// Field order is fixed: field number n occupies tFieldLength(n) characters starting at
	/// tFieldStartPosition(n). The five switch methods and the property list must all agree on that
	/// numbering.
	/// </summary>
	[Serializable]
	public class N5_8 : IDisposable, IZalveroCommonObject
	{
		//Record Structure for 5.8 - Fire Resource Report - (Wildland)

		private bool _disposed = false;

		//-----------------------------------------------------
		//Property for Auto Trimming fields
		//-----------------------------------------------------
		private bool _autoTrimFields;
		/// <summary>
		/// When true, setters trim surrounding whitespace from values no longer than the width.
		/// When false, they right-pad such values to the width. The flag starts false, so values
		/// set on a new object are padded.
		/// </summary>
		public bool AutoTrimFields
		{
			get
			{
				return _autoTrimFields;
			}
			set
			{
				// The flag must be stored before the round trip below, because the re-parse calls
				// every setter and each one reads _autoTrimFields. For example, IncidentNum "123"
				// held as 20 characters becomes "123" when switched to true, and is padded back to
				// 20 when switched to false.
				_autoTrimFields = value;

				//Have to re-build record & re-set all fields when this value changes
				this.tRecBuffer = this.tRecBuffer;
			}
		}
		/// <summary>
		/// Drives every field loop as 0 to tFieldCount-1, so it must equal the number of cases in
		/// the switch tables: 73, numbered 0 to 72.
		/// </summary>
		public int tFieldCount
		{
			get
			{
				return _fieldCount;
			}
		}
		/// <summary>
		/// The minimum length that GetRecord pads to. It equals the last field's offset, 327, plus
		/// its width, 162.
		/// </summary>
		public short tFixedRecLen
		{
			get
			{
				return _fixedRecordLength;
			}
		}
		/// <summary>
		/// Whole-record view. Reading serializes the current field values, and writing replaces
		/// every field from the given string, so assigning it to itself re-applies all setters.
		/// </summary>
		public string tRecBuffer
		{
			get
			{
				string _fullRecord = string.Empty;

				// Resets the shared build buffer. Without this, a second read would append onto
				// the previous record.
				PrepAddToRecord();

				//Loop through and pad all the fields to their correct field lengths
				for (short _field = 0; _field <= tFieldCount - 1; _field++)
				{
					//Dynamic Variable Field MUST be added last, or it will corrupt anything put into a 
					//fixed length field after it

					//Need to prevent padding if the field is the dynamic portion
					if (tFieldName(_field) != "VarPortion")
					{
						//Make sure it's correct size
						AddToRecord((tGetFieldValue(_field)).PadRight(tFieldLength(_field)), -1);
					}
					else if (tFieldName(_field) == "VarPortion")
					{
						//Dynamic field can be any size, so just add it in
						AddToRecord(tGetFieldValue(_field), -1);
					}
				}

				//We want the smallest length to be at least the minimum fixed length
				//If smaller, GetRecord will pad it out
				_fullRecord = GetRecord(tFixedRecLen);

				// Every stored value is at most its width because the setters cut longer input, so
				// padding makes each slice exact and the result is 489 characters. For example,
				// DeptState "CA" and DeptFDID "12" contribute "CA12   " to the front.
				return _fullRecord;
			}
			// Fields are taken in number order, each GetField call consuming the next width-sized
			// slice. The cursor position therefore depends on the sum of earlier widths, not on
			// tFieldStartPosition.
			set
			{
				//Split desired record into fields
				PrepGetField(value);

				// If the string runs out partway, the slice that would overrun and every field
				// after it come back empty rather than partial. For example, a 10-character value
				// fills DeptState (2) and DeptFDID (5); IncidentNum and all later fields then get
				// empty input and are reset by their setters, and the last 3 characters are not
				// kept.
				for (short _field = 0; _field <= tFieldCount - 1; _field++)
				{
					// Each slice goes through tSetFieldValue, so the property setter's cut, trim
					// or pad rule is re-applied to data read from a record.
					if (tFieldName(_field) != "VarPortion")
					{
						//Make sure it's correct size
						tSetFieldValue(_field, GetField(tFieldLength(_field)));
					}
					else if (tFieldName(_field) == "VarPortion")
					{
						//Dynamic field can be any size, so just add it in
						tSetFieldValue(_field, GetField(-1));
					}
				}
			}
		}
		/// <summary>
		/// Field 0: 2 characters at offsets 0 to 1, the start of the record.
		/// </summary>
		public String DeptState
		{
			get
			{
				return _deptState;
			}
			set
			{
				// Longer input is cut to its first 2 characters and skips GetAutoTrimmedField, so
				// with trimming on " CA" is stored as " C", not "CA". A null value throws a
				// NullReferenceException at this Length check.
				if (value.Length > 2)
				{
					_deptState = value.Substring(0, 2);
				}
				else
				{
					// Shorter input is trimmed or padded; for example, "C" becomes "C " with
					// AutoTrimFields off and stays "C" with it on.
					_deptState = GetAutoTrimmedField(value, 2);
				}
			}
		}
		/// <summary>
		/// Field 1: 5 characters at offsets 2 to 6.
		/// </summary>
		public String DeptFDID
		{
			get
			{
				return _deptFDID;
			}
			set
			{
				if (value.Length > 5)
				{
					_deptFDID = value.Substring(0, 5);
				}
				else
				{
					_deptFDID = GetAutoTrimmedField(value, 5);
				}
			}
		}
		/// <summary>
		/// Field 2: 20 characters at offsets 7 to 26. With AutoTrimFields off, "ABC" is stored as
		/// "ABC" plus 17 spaces.
		/// </summary>
		public String IncidentNum
		{
			get
			{
				return _incidentNum;
			}
			set
			{
				if (value.Length > 20)
				{
					_incidentNum = value.Substring(0, 20);
				}
				else
				{
					_incidentNum = GetAutoTrimmedField(value, 20);
				}
			}
		}
		/// <summary>
		/// Field 3: 3 characters at offsets 27 to 29.
		/// </summary>
		public String Exposure
		{
			get
			{
				return _exposure;
			}
			set
			{
				if (value.Length > 3)
				{
					_exposure = value.Substring(0, 3);
				}
				else
				{
					_exposure = GetAutoTrimmedField(value, 3);
				}
			}
		}
		/// <summary>
		/// Field 4: 4 characters at offsets 30 to 33. Only length is checked, so any characters are
		/// accepted.
		/// </summary>
		public String Latitude
		{
			get
			{
				return _latitude;
			}
			set
			{
				if (value.Length > 4)
				{
					_latitude = value.Substring(0, 4);
				}
				else
				{
					_latitude = GetAutoTrimmedField(value, 4);
				}
			}
		}
		/// <summary>
		/// Field 5: 3 characters at offsets 34 to 36.
		/// </summary>
		public String LatitudeMin
		{
			get
			{
				return _latitudeMin;
			}
			set
			{
				if (value.Length > 3)
				{
					_latitudeMin = value.Substring(0, 3);
				}
				else
				{
					_latitudeMin = GetAutoTrimmedField(value, 3);
				}
			}
		}
		/// <summary>
		/// Field 6: 5 characters at offsets 37 to 41, one wider than Latitude.
		/// </summary>
		public String Longitude
		{
			get
			{
				return _longitude;
			}
			set
			{
				if (value.Length > 5)
				{
					_longitude = value.Substring(0, 5);
				}
				else
				{
					_longitude = GetAutoTrimmedField(value, 5);
				}
			}
		}
		/// <summary>
		/// Field 7: 3 characters at offsets 42 to 44.
		/// </summary>
		public String LongitudeMin
		{
			get
			{
				return _longitudeMin;
			}
			set
			{
				if (value.Length > 3)
				{
					_longitudeMin = value.Substring(0, 3);
				}
				else
				{
					_longitudeMin = GetAutoTrimmedField(value, 3);
				}
			}
		}
		/// <summary>
		/// Field 8: 3 characters at offsets 45 to 47.
		/// </summary>
		public String Township
		{
			get
			{
				return _township;
			}
			set
			{
				if (value.Length > 3)
				{
					_township = value.Substring(0, 3);
				}
				else
				{
					_township = GetAutoTrimmedField(value, 3);
				}
			}
		}
		/// <summary>
		/// Field 9: 2 characters at offsets 48 to 49.
		/// </summary>
		public String TownQtr
		{
			get
			{
				return _townQtr;
			}
			set
			{
				if (value.Length > 2)
				{
					_townQtr = value.Substring(0, 2);
				}
				else
				{
					_townQtr = GetAutoTrimmedField(value, 2);
				}
			}
		}
		/// <summary>
		/// Field 10: the single character at offset 50. With trimming on, a lone space is stored as
		/// an empty string.
		/// </summary>
		public String NorthOrSouth
		{
			get
			{
				return _northOrSouth;
			}
			set
			{
				if (value.Length > 1)
				{
					_northOrSouth = value.Substring(0, 1);
				}
				else
				{
					_northOrSouth = GetAutoTrimmedField(value, 1);
				}
			}
		}
		/// <summary>
		/// Field 11: 3 characters at offsets 51 to 53.
		/// </summary>
		public String Range
		{
			get
			{
				return _range;
			}
			set
			{
				if (value.Length > 3)
				{
					_range = value.Substring(0, 3);
				}
				else
				{
					_range = GetAutoTrimmedField(value, 3);
				}
			}
		}
		/// <summary>
		/// Field 12: the single character at offset 54. Input such as "East" keeps only "E".
		/// </summary>
		public String EastOrWest
		{
			get
			{
				return _eastOrWest;
			}
			set
			{
				if (value.Length > 1)
				{
					_eastOrWest = value.Substring(0, 1);
				}
				else
				{
					_eastOrWest = GetAutoTrimmedField(value, 1);
				}
			}
		}
		/// <summary>
		/// Field 13: 2 characters at offsets 55 to 56.
		/// </summary>
		public String Section
		{
			get
			{
				return _section;
			}
			set
			{
				if (value.Length > 2)
				{
					_section = value.Substring(0, 2);
				}
				else
				{
					_section = GetAutoTrimmedField(value, 2);
				}
			}
		}
		/// <summary>
		/// Field 14: 4 characters at offsets 57 to 60.
		/// </summary>
		public String Subsection
		{
			get
			{
				return _subsection;
			}
			set
			{
				if (value.Length > 4)
				{
					_subsection = value.Substring(0, 4);
				}
				else
				{
					_subsection = GetAutoTrimmedField(value, 4);
				}
			}
		}
		/// <summary>
		/// Field 15: 2 characters at offsets 61 to 62.
		/// </summary>
		public String Meridian
		{
			get
			{
				return _meridian;
			}
			set
			{
				if (value.Length > 2)
				{
					_meridian = value.Substring(0, 2);
				}
				else
				{
					_meridian = GetAutoTrimmedField(value, 2);
				}
			}
		}
		/// <summary>
		/// Field 16: 2 characters at offsets 63 to 64.
		/// </summary>
		public String AreaType
		{
			get
			{
				return _areaType;
			}
			set
			{
				if (value.Length > 2)
				{
					_areaType = value.Substring(0, 2);
				}
				else
				{
					_areaType = GetAutoTrimmedField(value, 2);
				}
			}
		}
		/// <summary>
		/// Field 17: 2 characters at offsets 65 to 66.
		/// </summary>
		public String Cause
		{
			get
			{
				return _cause;
			}
			set
			{
				if (value.Length > 2)
				{
					_cause = value.Substring(0, 2);
				}
				else
				{
					_cause = GetAutoTrimmedField(value, 2);
				}
			}
		}
		/// <summary>
		/// Field 18: 3 characters at offsets 67 to 69.
		/// </summary>
		public String ContribIgnition1
		{
			get
			{
				return _contribIgnition1;
			}
			set
			{
				if (value.Length > 3)
				{
					_contribIgnition1 = value.Substring(0, 3);
				}
				else
				{
					_contribIgnition1 = GetAutoTrimmedField(value, 3);
				}
			}
		}
		/// <summary>
		/// Field 19: 3 characters at offsets 70 to 72, directly after ContribIgnition1.
		/// </summary>
		public String ContribIgnition2
		{
			get
			{
				return _contribIgnition2;
			}
			set
			{
				if (value.Length > 3)
				{
					_contribIgnition2 = value.Substring(0, 3);
				}
				else
				{
					_contribIgnition2 = GetAutoTrimmedField(value, 3);
				}
			}
		}
		/// <summary>
		/// Field 20: 4 characters at offsets 73 to 76.
		/// </summary>
		public String Suppression1
		{
			get
			{
				return _suppression1;
			}
			set
			{
				if (value.Length > 4)
				{
					_suppression1 = value.Substring(0, 4);
				}
				else
				{
					_suppression1 = GetAutoTrimmedField(value, 4);
				}
			}
		}
		/// <summary>
		/// Field 21: 4 characters at offsets 77 to 80.
		/// </summary>
		public String Suppression2
		{
			get
			{
				return _suppression2;
			}
			set
			{
				if (value.Length > 4)
				{
					_suppression2 = value.Substring(0, 4);
				}
				else
				{
					_suppression2 = GetAutoTrimmedField(value, 4);
				}
			}
		}
		/// <summary>
		/// Field 22: 4 characters at offsets 81 to 84.
		/// </summary>
		public String Suppression3
		{
			get
			{
				return _suppression3;
			}
			set
			{
				if (value.Length > 4)
				{
					_suppression3 = value.Substring(0, 4);
				}
				else
				{
					_suppression3 = GetAutoTrimmedField(value, 4);
				}
			}
		}
		/// <summary>
		/// Field 23: 3 characters at offsets 85 to 87.
		/// </summary>
		public String HeatSource
		{
			get
			{
				return _heatSource;
			}
			set
			{
				if (value.Length > 3)
				{
					_heatSource = value.Substring(0, 3);
				}
				else
				{
					_heatSource = GetAutoTrimmedField(value, 3);
				}
			}
		}
		/// <summary>
		/// Field 24: 3 characters at offsets 88 to 90.
		/// </summary>
		public String MobileType
		{
			get
			{
				return _mobileType;
			}
			set
			{
				if (value.Length > 3)
				{
					_mobileType = value.Substring(0, 3);
				}
				else
				{
					_mobileType = GetAutoTrimmedField(value, 3);
				}
			}
		}
		/// <summary>
		/// Field 25: 4 characters at offsets 91 to 94.
		/// </summary>
		public String Equipment
		{
			get
			{
				return _equipment;
			}
			set
			{
				if (value.Length > 4)
				{
					_equipment = value.Substring(0, 4);
				}
				else
				{
					_equipment = GetAutoTrimmedField(value, 4);
				}
			}
		}
		/// <summary>
		/// Field 26: 6 characters at offsets 95 to 100.
		/// </summary>
		public String NFDRSID
		{
			get
			{
				return _nFDRSID;
			}
			set
			{
				if (value.Length > 6)
				{
					_nFDRSID = value.Substring(0, 6);
				}
				else
				{
					_nFDRSID = GetAutoTrimmedField(value, 6);
				}
			}
		}
		/// <summary>
		/// Field 27: 3 characters at offsets 101 to 103.
		/// </summary>
		public String WeatherType
		{
			get
			{
				return _weatherType;
			}
			set
			{
				if (value.Length > 3)
				{
					_weatherType = value.Substring(0, 3);
				}
				else
				{
					_weatherType = GetAutoTrimmedField(value, 3);
				}
			}
		}
		/// <summary>
		/// Field 28: 2 characters at offsets 104 to 105.
		/// </summary>
		public String WindDirection
		{
			get
			{
				return _windDirection;
			}
			set
			{
				if (value.Length > 2)
				{
					_windDirection = value.Substring(0, 2);
				}
				else
				{
					_windDirection = GetAutoTrimmedField(value, 2);
				}
			}
		}
		/// <summary>
		/// Field 29: 3 characters at offsets 106 to 108. It is held as text, so "5" is stored
		/// left-aligned as "5  " when not trimming.
		/// </summary>
		public String WindSpeed
		{
			get
			{
				return _windSpeed;
			}
			set
			{
				if (value.Length > 3)
				{
					_windSpeed = value.Substring(0, 3);
				}
				else
				{
					_windSpeed = GetAutoTrimmedField(value, 3);
				}
			}
		}
		/// <summary>
		/// Field 30: 3 characters at offsets 109 to 111.
		/// </summary>
		public String AirTemp
		{
			get
			{
				return _airTemp;
			}
			set
			{
				if (value.Length > 3)
				{
					_airTemp = value.Substring(0, 3);
				}
				else
				{
					_airTemp = GetAutoTrimmedField(value, 3);
				}
			}
		}
		/// <summary>
		/// Field 31: 3 characters at offsets 112 to 114.
		/// </summary>
		public String Humidity
		{
			get
			{
				return _humidity;
			}
			set
			{
				if (value.Length > 3)
				{
					_humidity = value.Substring(0, 3);
				}
				else
				{
					_humidity = GetAutoTrimmedField(value, 3);
				}
			}
		}
		/// <summary>
		/// Field 32: 2 characters at offsets 115 to 116.
		/// </summary>
		public String FuelMoisture
		{
			get
			{
				return _fuelMoisture;
			}
			set
			{
				if (value.Length > 2)
				{
					_fuelMoisture = value.Substring(0, 2);
				}
				else
				{
					_fuelMoisture = GetAutoTrimmedField(value, 2);
				}
			}
		}
		/// <summary>
		/// Field 33: 2 characters at offsets 117 to 118.
		/// </summary>
		public String FireDanger
		{
			get
			{
				return _fireDanger;
			}
			set
			{
				if (value.Length > 2)
				{
					_fireDanger = value.Substring(0, 2);
				}
				else
				{
					_fireDanger = GetAutoTrimmedField(value, 2);
				}
			}
		}
		/// <summary>
		/// Field 34: 3 characters at offsets 119 to 121.
		/// </summary>
		public String BuildingsInvolved
		{
			get
			{
				return _buildingsInvolved;
			}
			set
			{
				if (value.Length > 3)
				{
					_buildingsInvolved = value.Substring(0, 3);
				}
				else
				{
					_buildingsInvolved = GetAutoTrimmedField(value, 3);
				}
			}
		}
		/// <summary>
		/// Field 35: 3 characters at offsets 122 to 124.
		/// </summary>
		public String BuildingsThreatened
		{
			get
			{
				return _buildingsThreatened;
			}
			set
			{
				if (value.Length > 3)
				{
					_buildingsThreatened = value.Substring(0, 3);
				}
				else
				{
					_buildingsThreatened = GetAutoTrimmedField(value, 3);
				}
			}
		}
		/// <summary>
		/// Field 36: 10 characters at offsets 125 to 134, followed immediately by TotalAcresDec.
		/// </summary>
		public String TotalAcres
		{
			get
			{
				return _totalAcres;
			}
			set
			{
				if (value.Length > 10)
				{
					_totalAcres = value.Substring(0, 10);
				}
				else
				{
					_totalAcres = GetAutoTrimmedField(value, 10);
				}
			}
		}
		/// <summary>
		/// Field 37: 2 characters at offsets 135 to 136. No separator is written between it and
		/// TotalAcres.
		/// </summary>
		public String TotalAcresDec
		{
			get
			{
				return _totalAcresDec;
			}
			set
			{
				if (value.Length > 2)
				{
					_totalAcresDec = value.Substring(0, 2);
				}
				else
				{
					_totalAcresDec = GetAutoTrimmedField(value, 2);
				}
			}
		}
		/// <summary>
		/// Field 38: 25 characters at offsets 137 to 161.
		/// </summary>
		public String CropBurned1
		{
			get
			{
				return _cropBurned1;
			}
			set
			{
				if (value.Length > 25)
				{
					_cropBurned1 = value.Substring(0, 25);
				}
				else
				{
					_cropBurned1 = GetAutoTrimmedField(value, 25);
				}
			}
		}
		/// <summary>
		/// Field 39: 25 characters at offsets 162 to 186.
		/// </summary>
		public String CropBurned2
		{
			get
			{
				return _cropBurned2;
			}
			set
			{
				if (value.Length > 25)
				{
					_cropBurned2 = value.Substring(0, 25);
				}
				else
				{
					_cropBurned2 = GetAutoTrimmedField(value, 25);
				}
			}
		}
		/// <summary>
		/// Field 40: 25 characters at offsets 187 to 211.
		/// </summary>
		public String CropBurned3
		{
			get
			{
				return _cropBurned3;
			}
			set
			{
				if (value.Length > 25)
				{
					_cropBurned3 = value.Substring(0, 25);
				}
				else
				{
					_cropBurned3 = GetAutoTrimmedField(value, 25);
				}
			}
		}
		/// <summary>
		/// Field 41: 3 characters at offsets 212 to 214. It is the first of ten consecutive
		/// 3-character AcresPerc fields, which end at offset 241.
		/// </summary>
		public String AcresPercUndetermined
		{
			get
			{
				return _acresPercUndetermined;
			}
			set
			{
				if (value.Length > 3)
				{
					_acresPercUndetermined = value.Substring(0, 3);
				}
				else
				{
					_acresPercUndetermined = GetAutoTrimmedField(value, 3);
				}
			}
		}
		/// <summary>
		/// Field 42: 3 characters at offsets 215 to 217.
		/// </summary>
		public String AcresPercTax
		{
			get
			{
				return _acresPercTax;
			}
			set
			{
				if (value.Length > 3)
				{
					_acresPercTax = value.Substring(0, 3);
				}
				else
				{
					_acresPercTax = GetAutoTrimmedField(value, 3);
				}
			}
		}
		/// <summary>
		/// Field 43: 3 characters at offsets 218 to 220.
		/// </summary>
		public String AcresPercNonTax
		{
			get
			{
				return _acresPercNonTax;
			}
			set
			{
				if (value.Length > 3)
				{
					_acresPercNonTax = value.Substring(0, 3);
				}
				else
				{
					_acresPercNonTax = GetAutoTrimmedField(value, 3);
				}
			}
		}
		/// <summary>
		/// Field 44: 3 characters at offsets 221 to 223.
		/// </summary>
		public String AcresPercCity
		{
			get
			{
				return _acresPercCity;
			}
			set
			{
				if (value.Length > 3)
				{
					_acresPercCity = value.Substring(0, 3);
				}
				else
				{
					_acresPercCity = GetAutoTrimmedField(value, 3);
				}
			}
		}
		/// <summary>
		/// Field 45: 3 characters at offsets 224 to 226.
		/// </summary>
		public String AcresPercCounty
		{
			get
			{
				return _acresPercCounty;
			}
			set
			{
				if (value.Length > 3)
				{
					_acresPercCounty = value.Substring(0, 3);
				}
				else
				{
					_acresPercCounty = GetAutoTrimmedField(value, 3);
				}
			}
		}
		/// <summary>
		/// Field 46: 3 characters at offsets 227 to 229.
		/// </summary>
		public String AcresPercState
		{
			get
			{
				return _acresPercState;
			}
			set
			{
				if (value.Length > 3)
				{
					_acresPercState = value.Substring(0, 3);
				}
				else
				{
					_acresPercState = GetAutoTrimmedField(value, 3);
				}
			}
		}
		/// <summary>
		/// Field 47: 3 characters at offsets 230 to 232.
		/// </summary>
		public String AcresPercFederal
		{
			get
			{
				return _acresPercFederal;
			}
			set
			{
				if (value.Length > 3)
				{
					_acresPercFederal = value.Substring(0, 3);
				}
				else
				{
					_acresPercFederal = GetAutoTrimmedField(value, 3);
				}
			}
		}
		/// <summary>
		/// Field 48: 3 characters at offsets 233 to 235.
		/// </summary>
		public String AcresPercForeign
		{
			get
			{
				return _acresPercForeign;
			}
			set
			{
				if (value.Length > 3)
				{
					_acresPercForeign = value.Substring(0, 3);
				}
				else
				{
					_acresPercForeign = GetAutoTrimmedField(value, 3);
				}
			}
		}
		/// <summary>
		/// Field 49: 3 characters at offsets 236 to 238.
		/// </summary>
		public String AcresPercMilitary
		{
			get
			{
				return _acresPercMilitary;
			}
			set
			{
				if (value.Length > 3)
				{
					_acresPercMilitary = value.Substring(0, 3);
				}
				else
				{
					_acresPercMilitary = GetAutoTrimmedField(value, 3);
				}
			}
		}
		/// <summary>
		/// Field 50: 3 characters at offsets 239 to 241, the last of the AcresPerc group.
		/// </summary>
		public String AcresPercOther
		{
			get
			{
				return _acresPercOther;
			}
			set
			{
				if (value.Length > 3)
				{
					_acresPercOther = value.Substring(0, 3);
				}
				else
				{
					_acresPercOther = GetAutoTrimmedField(value, 3);
				}
			}
		}
		/// <summary>
		/// Field 51: 2 characters at offsets 242 to 243.
		/// </summary>
		public String PropManOwner
		{
			get
			{
				return _propManOwner;
			}
			set
			{
				if (value.Length > 2)
				{
					_propManOwner = value.Substring(0, 2);
				}
				else
				{
					_propManOwner = GetAutoTrimmedField(value, 2);
				}
			}
		}
		/// <summary>
		/// Field 52: 5 characters at offsets 244 to 248.
		/// </summary>
		public String FedAgency
		{
			get
			{
				return _fedAgency;
			}
			set
			{
				if (value.Length > 5)
				{
					_fedAgency = value.Substring(0, 5);
				}
				else
				{
					_fedAgency = GetAutoTrimmedField(value, 5);
				}
			}
		}
		/// <summary>
		/// Field 53: 3 characters at offsets 249 to 251.
		/// </summary>
		public String NFDRSFuelModel
		{
			get
			{
				return _nFDRSFuelModel;
			}
			set
			{
				if (value.Length > 3)
				{
					_nFDRSFuelModel = value.Substring(0, 3);
				}
				else
				{
					_nFDRSFuelModel = GetAutoTrimmedField(value, 3);
				}
			}
		}
		/// <summary>
		/// Field 54: 2 characters at offsets 252 to 253.
		/// </summary>
		public String PersonResp
		{
			get
			{
				return _personResp;
			}
			set
			{
				if (value.Length > 2)
				{
					_personResp = value.Substring(0, 2);
				}
				else
				{
					_personResp = GetAutoTrimmedField(value, 2);
				}
			}
		}
		/// <summary>
		/// Field 55: the single character at offset 254.
		/// </summary>
		public String Gender
		{
			get
			{
				return _gender;
			}
			set
			{
				if (value.Length > 1)
				{
					_gender = value.Substring(0, 1);
				}
				else
				{
					_gender = GetAutoTrimmedField(value, 1);
				}
			}
		}
		/// <summary>
		/// Field 56: 3 characters at offsets 255 to 257.
		/// </summary>
		public String Age
		{
			get
			{
				return _age;
			}
			set
			{
				if (value.Length > 3)
				{
					_age = value.Substring(0, 3);
				}
				else
				{
					_age = GetAutoTrimmedField(value, 3);
				}
			}
		}
		/// <summary>
		/// Field 57: 8 characters at offsets 258 to 265. Longer input keeps only its first 8
		/// characters.
		/// </summary>
		public String DOB
		{
			get
			{
				return _dOB;
			}
			set
			{
				if (value.Length > 8)
				{
					_dOB = value.Substring(0, 8);
				}
				else
				{
					_dOB = GetAutoTrimmedField(value, 8);
				}
			}
		}
		/// <summary>
		/// Field 58: 3 characters at offsets 266 to 268.
		/// </summary>
		public String PersonActivity
		{
			get
			{
				return _personActivity;
			}
			set
			{
				if (value.Length > 3)
				{
					_personActivity = value.Substring(0, 3);
				}
				else
				{
					_personActivity = GetAutoTrimmedField(value, 3);
				}
			}
		}
		/// <summary>
		/// Field 59: 2 characters at offsets 269 to 270.
		/// </summary>
		public String ROWHorizDist
		{
			get
			{
				return _rOWHorizDist;
			}
			set
			{
				if (value.Length > 2)
				{
					_rOWHorizDist = value.Substring(0, 2);
				}
				else
				{
					_rOWHorizDist = GetAutoTrimmedField(value, 2);
				}
			}
		}
		/// <summary>
		/// Field 60: 4 characters at offsets 271 to 274.
		/// </summary>
		public String ROWType
		{
			get
			{
				return _rOWType;
			}
			set
			{
				if (value.Length > 4)
				{
					_rOWType = value.Substring(0, 4);
				}
				else
				{
					_rOWType = GetAutoTrimmedField(value, 4);
				}
			}
		}
		/// <summary>
		/// Field 61: 5 characters at offsets 275 to 279.
		/// </summary>
		public String Elevation
		{
			get
			{
				return _elevation;
			}
			set
			{
				if (value.Length > 5)
				{
					_elevation = value.Substring(0, 5);
				}
				else
				{
					_elevation = GetAutoTrimmedField(value, 5);
				}
			}
		}
		/// <summary>
		/// Field 62: 2 characters at offsets 280 to 281.
		/// </summary>
		public String SlopePos
		{
			get
			{
				return _slopePos;
			}
			set
			{
				if (value.Length > 2)
				{
					_slopePos = value.Substring(0, 2);
				}
				else
				{
					_slopePos = GetAutoTrimmedField(value, 2);
				}
			}
		}
		/// <summary>
		/// Field 63: 2 characters at offsets 282 to 283.
		/// </summary>
		public String Aspect
		{
			get
			{
				return _aspect;
			}
			set
			{
				if (value.Length > 2)
				{
					_aspect = value.Substring(0, 2);
				}
				else
				{
					_aspect = GetAutoTrimmedField(value, 2);
				}
			}
		}
		/// <summary>
		/// Field 64: 2 characters at offsets 284 to 285.
		/// </summary>
		public String FlameLen
		{
			get
			{
				return _flameLen;
			}
			set
			{
				if (value.Length > 2)
				{
					_flameLen = value.Substring(0, 2);
				}
				else
				{
					_flameLen = GetAutoTrimmedField(value, 2);
				}
			}
		}
		/// <summary>
		/// Field 65: 3 characters at offsets 286 to 288.
		/// </summary>
		public String RateOfSpread
		{
			get
			{
				return _rateOfSpread;
			}
			set
			{
				if (value.Length > 3)
				{
					_rateOfSpread = value.Substring(0, 3);
				}
				else
				{
					_rateOfSpread = GetAutoTrimmedField(value, 3);
				}
			}
		}
		/// <summary>
		/// Field 66: 8 characters at offsets 289 to 296.
		/// </summary>
		public String CreatedDate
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
					_createdDate = GetAutoTrimmedField(value, 8);
				}
			}
		}
		/// <summary>
		/// Field 67: 4 characters at offsets 297 to 300.
		/// </summary>
		public String CreatedTime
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
					_createdTime = GetAutoTrimmedField(value, 4);
				}
			}
		}
		/// <summary>
		/// Field 68: 7 characters at offsets 301 to 307.
		/// </summary>
		public String CreatedID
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
					_createdID = GetAutoTrimmedField(value, 7);
				}
			}
		}
		/// <summary>
		/// Field 69: 8 characters at offsets 308 to 315.
		/// </summary>
		public String ModifiedDate
		{
			get
			{
				return _modifiedDate;
			}
			set
			{
				if (value.Length > 8)
				{
					_modifiedDate = value.Substring(0, 8);
				}
				else
				{
					_modifiedDate = GetAutoTrimmedField(value, 8);
				}
			}
		}
		/// <summary>
		/// Field 70: 4 characters at offsets 316 to 319.
		/// </summary>
		public String ModifiedTime
		{
			get
			{
				return _modifiedTime;
			}
			set
			{
				if (value.Length > 4)
				{
					_modifiedTime = value.Substring(0, 4);
				}
				else
				{
					_modifiedTime = GetAutoTrimmedField(value, 4);
				}
			}
		}
		/// <summary>
		/// Field 71: 7 characters at offsets 320 to 326.
		/// </summary>
		public String ModifiedID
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
					_modifiedID = GetAutoTrimmedField(value, 7);
				}
			}
		}
		/// <summary>
		/// Field 72, the last: 162 characters at offsets 327 to 488. When a record is assigned,
		/// anything past offset 488 is not kept.
		/// </summary>
		public String Filler
		{
			get
			{
				return _filler;
			}
			set
			{
				if (value.Length > 162)
				{
					_filler = value.Substring(0, 162);
				}
				else
				{
					_filler = GetAutoTrimmedField(value, 162);
				}
			}
		}
		/// <summary>
		/// 489 is the sum of all 73 widths, which is also the end of Filler (327 + 162).
		/// </summary>
		private short _fixedRecordLength = 489;
		/// <summary>
		/// Must match the highest case number plus one in each switch table below.
		/// </summary>
		private int _fieldCount = 73;
		/// <summary>
		/// These start as empty strings without passing through the setters, so a new object holds
		/// "" in every field whatever AutoTrimFields says. That lasts until a value, tClearRec or a
		/// tRecBuffer assignment runs the setters. Reading tRecBuffer still yields 489 spaces.
		/// </summary>
		private String _deptState = String.Empty;
		private String _deptFDID = String.Empty;
		private String _incidentNum = String.Empty;
		private String _exposure = String.Empty;
		private String _latitude = String.Empty;
		private String _latitudeMin = String.Empty;
		private String _longitude = String.Empty;
		private String _longitudeMin = String.Empty;
		private String _township = String.Empty;
		private String _townQtr = String.Empty;
		private String _northOrSouth = String.Empty;
		private String _range = String.Empty;
		private String _eastOrWest = String.Empty;
		private String _section = String.Empty;
		private String _subsection = String.Empty;
		private String _meridian = String.Empty;
		private String _areaType = String.Empty;
		private String _cause = String.Empty;
		private String _contribIgnition1 = String.Empty;
		private String _contribIgnition2 = String.Empty;
		private String _suppression1 = String.Empty;
		private String _suppression2 = String.Empty;
		private String _suppression3 = String.Empty;
		private String _heatSource = String.Empty;
		private String _mobileType = String.Empty;
		private String _equipment = String.Empty;
		private String _nFDRSID = String.Empty;
		private String _weatherType = String.Empty;
		private String _windDirection = String.Empty;
		private String _windSpeed = String.Empty;
		private String _airTemp = String.Empty;
		private String _humidity = String.Empty;
		private String _fuelMoisture = String.Empty;
		private String _fireDanger = String.Empty;
		private String _buildingsInvolved = String.Empty;
		private String _buildingsThreatened = String.Empty;
		private String _totalAcres = String.Empty;
		private String _totalAcresDec = String.Empty;
		private String _cropBurned1 = String.Empty;
		private String _cropBurned2 = String.Empty;
		private String _cropBurned3 = String.Empty;
		private String _acresPercUndetermined = String.Empty;
		private String _acresPercTax = String.Empty;
		private String _acresPercNonTax = String.Empty;
		private String _acresPercCity = String.Empty;
		private String _acresPercCounty = String.Empty;
		private String _acresPercState = String.Empty;
		private String _acresPercFederal = String.Empty;
		private String _acresPercForeign = String.Empty;
		private String _acresPercMilitary = String.Empty;
		private String _acresPercOther = String.Empty;
		private String _propManOwner = String.Empty;
		private String _fedAgency = String.Empty;
		private String _nFDRSFuelModel = String.Empty;
		private String _personResp = String.Empty;
		private String _gender = String.Empty;
		private String _age = String.Empty;
		private String _dOB = String.Empty;
		private String _personActivity = String.Empty;
		private String _rOWHorizDist = String.Empty;
		private String _rOWType = String.Empty;
		private String _elevation = String.Empty;
		private String _slopePos = String.Empty;
		private String _aspect = String.Empty;
		private String _flameLen = String.Empty;
		private String _rateOfSpread = String.Empty;
		private String _createdDate = String.Empty;
		private String _createdTime = String.Empty;
		private String _createdID = String.Empty;
		private String _modifiedDate = String.Empty;
		private String _modifiedTime = String.Empty;
		private String _modifiedID = String.Empty;
		private String _filler = String.Empty;

		/// <summary>
		/// Constructor
		/// </summary>
		public N5_8()
		{
		}
		/// <summary>
		/// Must Dispose of the object when done with it
		/// </summary>
		public void Dispose()
		{
			// Only marks the object disposed; no field is released or cleared, and nothing shown
			// here checks the flag, so later reads and writes still run.
			Dispose(true);
			// Suppresses finalization for this instance; no finalizer is declared in this class.
			GC.SuppressFinalize(this);
		}
		/// <summary>
		/// Actual Disposal
		/// </summary>
		/// <param name="disposing"></param>
		private void Dispose(Boolean disposing)
		{
			// Repeated Dispose calls leave the flag set and do nothing else.
			if (!this._disposed)
			{
				this._disposed = true;
			}
		}
		//-----------------------------------------------------
		#region Method tFieldName
		/// <summary>
		/// Method to return a field name given a field number
		/// </summary>
		/// <param name="fieldNumber"></param>
		/// <returns></returns>
		public String tFieldName(short fieldNumber)
		{
			// Keep this table in the same order as tFieldByName, tFieldStartPosition,
			// tFieldLength, tGetFieldValue and tSetFieldValue. tRecBuffer relies on all of them
			// sharing one numbering, and the names equal the property names.
			switch (fieldNumber)
			{
				case 0:
					return "DeptState";
				case 1:
					return "DeptFDID";
				case 2:
					return "IncidentNum";
				case 3:
					return "Exposure";
				case 4:
					return "Latitude";
				case 5:
					return "LatitudeMin";
				case 6:
					return "Longitude";
				case 7:
					return "LongitudeMin";
				case 8:
					return "Township";
				case 9:
					return "TownQtr";
				case 10:
					return "NorthOrSouth";
				case 11:
					return "Range";
				case 12:
					return "EastOrWest";
				case 13:
					return "Section";
				case 14:
					return "Subsection";
				case 15:
					return "Meridian";
				case 16:
					return "AreaType";
				case 17:
					return "Cause";
				case 18:
					return "ContribIgnition1";
				case 19:
					return "ContribIgnition2";
				case 20:
					return "Suppression1";
				case 21:
					return "Suppression2";
				case 22:
					return "Suppression3";
				case 23:
					return "HeatSource";
				case 24:
					return "MobileType";
				case 25:
					return "Equipment";
				case 26:
					return "NFDRSID";
				case 27:
					return "WeatherType";
				case 28:
					return "WindDirection";
				case 29:
					return "WindSpeed";
				case 30:
					return "AirTemp";
				case 31:
					return "Humidity";
				case 32:
					return "FuelMoisture";
				case 33:
					return "FireDanger";
				case 34:
					return "BuildingsInvolved";
				case 35:
					return "BuildingsThreatened";
				case 36:
					return "TotalAcres";
				case 37:
					return "TotalAcresDec";
				case 38:
					return "CropBurned1";
				case 39:
					return "CropBurned2";
				case 40:
					return "CropBurned3";
				case 41:
					return "AcresPercUndetermined";
				case 42:
					return "AcresPercTax";
				case 43:
					return "AcresPercNonTax";
				case 44:
					return "AcresPercCity";
				case 45:
					return "AcresPercCounty";
				case 46:
					return "AcresPercState";
				case 47:
					return "AcresPercFederal";
				case 48:
					return "AcresPercForeign";
				case 49:
					return "AcresPercMilitary";
				case 50:
					return "AcresPercOther";
				case 51:
					return "PropManOwner";
				case 52:
					return "FedAgency";
				case 53:
					return "NFDRSFuelModel";
				case 54:
					return "PersonResp";
				case 55:
					return "Gender";
				case 56:
					return "Age";
				case 57:
					return "DOB";
				case 58:
					return "PersonActivity";
				case 59:
					return "ROWHorizDist";
				case 60:
					return "ROWType";
				case 61:
					return "Elevation";
				case 62:
					return "SlopePos";
				case 63:
					return "Aspect";
				case 64:
					return "FlameLen";
				case 65:
					return "RateOfSpread";
				case 66:
					return "CreatedDate";
				case 67:
					return "CreatedTime";
				case 68:
					return "CreatedID";
				case 69:
					return "ModifiedDate";
				case 70:
					return "ModifiedTime";
				case 71:
					return "ModifiedID";
				case 72:
					return "Filler";
				default:
					// Out-of-range numbers, including negatives, yield an empty name rather than
					// an exception.
					return String.Empty;
			}
		}
		#endregion
		//-----------------------------------------------------
		#region Method tFieldByName
		/// <summary>
		/// Method to return a field number given a field name
		/// -1 is returned if field can't be found
		/// </summary>
		/// <param name="fieldName"></param>
		/// <returns></returns>
		public short tFieldByName(String fieldName)
		{
			// Matching is an exact, case-sensitive string comparison, so "deptstate" is not found.
			// A null name also reaches the default.
			switch (fieldName)
			{
				case "DeptState":
					return 0;
				case "DeptFDID":
					return 1;
				case "IncidentNum":
					return 2;
				case "Exposure":
					return 3;
				case "Latitude":
					return 4;
				case "LatitudeMin":
					return 5;
				case "Longitude":
					return 6;
				case "LongitudeMin":
					return 7;
				case "Township":
					return 8;
				case "TownQtr":
					return 9;
				case "NorthOrSouth":
					return 10;
				case "Range":
					return 11;
				case "EastOrWest":
					return 12;
				case "Section":
					return 13;
				case "Subsection":
					return 14;
				case "Meridian":
					return 15;
				case "AreaType":
					return 16;
				case "Cause":
					return 17;
				case "ContribIgnition1":
					return 18;
				case "ContribIgnition2":
					return 19;
				case "Suppression1":
					return 20;
				case "Suppression2":
					return 21;
				case "Suppression3":
					return 22;
				case "HeatSource":
					return 23;
				case "MobileType":
					return 24;
				case "Equipment":
					return 25;
				case "NFDRSID":
					return 26;
				case "WeatherType":
					return 27;
				case "WindDirection":
					return 28;
				case "WindSpeed":
					return 29;
				case "AirTemp":
					return 30;
				case "Humidity":
					return 31;
				case "FuelMoisture":
					return 32;
				case "FireDanger":
					return 33;
				case "BuildingsInvolved":
					return 34;
				case "BuildingsThreatened":
					return 35;
				case "TotalAcres":
					return 36;
				case "TotalAcresDec":
					return 37;
				case "CropBurned1":
					return 38;
				case "CropBurned2":
					return 39;
				case "CropBurned3":
					return 40;
				case "AcresPercUndetermined":
					return 41;
				case "AcresPercTax":
					return 42;
				case "AcresPercNonTax":
					return 43;
				case "AcresPercCity":
					return 44;
				case "AcresPercCounty":
					return 45;
				case "AcresPercState":
					return 46;
				case "AcresPercFederal":
					return 47;
				case "AcresPercForeign":
					return 48;
				case "AcresPercMilitary":
					return 49;
				case "AcresPercOther":
					return 50;
				case "PropManOwner":
					return 51;
				case "FedAgency":
					return 52;
				case "NFDRSFuelModel":
					return 53;
				case "PersonResp":
					return 54;
				case "Gender":
					return 55;
				case "Age":
					return 56;
				case "DOB":
					return 57;
				case "PersonActivity":
					return 58;
				case "ROWHorizDist":
					return 59;
				case "ROWType":
					return 60;
				case "Elevation":
					return 61;
				case "SlopePos":
					return 62;
				case "Aspect":
					return 63;
				case "FlameLen":
					return 64;
				case "RateOfSpread":
					return 65;
				case "CreatedDate":
					return 66;
				case "CreatedTime":
					return 67;
				case "CreatedID":
					return 68;
				case "ModifiedDate":
					return 69;
				case "ModifiedTime":
					return 70;
				case "ModifiedID":
					return 71;
				case "Filler":
					return 72;
				default:
					// -1 is the not-found signal. Passing it on to the other lookups gives an
					// empty name, offset 0 and width 0, and tSetFieldValue ignores it.
					return -1;
			}
		}
		#endregion
		//--------------------------------------------------
		#region Method tFieldStartPosition
		/// <summary>
		/// Method to return the STARTING position of a field's data within the total record buffer
		/// </summary>
		/// <param name="fieldNumber"></param>
		/// <returns></returns>
		public short tFieldStartPosition(short fieldNumber)
		{
			// Offsets are 0-based and each equals the previous offset plus the previous width; for
			// example, IncidentNum starts at 7 = 2 + 5. tRecBuffer does not read this table and
			// lays fields out by cumulative width, so any width change must be mirrored here by
			// hand.
			switch (fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 2;
				case 2:
					return 7;
				case 3:
					return 27;
				case 4:
					return 30;
				case 5:
					return 34;
				case 6:
					return 37;
				case 7:
					return 42;
				case 8:
					return 45;
				case 9:
					return 48;
				case 10:
					return 50;
				case 11:
					return 51;
				case 12:
					return 54;
				case 13:
					return 55;
				case 14:
					return 57;
				case 15:
					return 61;
				case 16:
					return 63;
				case 17:
					return 65;
				case 18:
					return 67;
				case 19:
					return 70;
				case 20:
					return 73;
				case 21:
					return 77;
				case 22:
					return 81;
				case 23:
					return 85;
				case 24:
					return 88;
				case 25:
					return 91;
				case 26:
					return 95;
				case 27:
					return 101;
				case 28:
					return 104;
				case 29:
					return 106;
				case 30:
					return 109;
				case 31:
					return 112;
				case 32:
					return 115;
				case 33:
					return 117;
				case 34:
					return 119;
				case 35:
					return 122;
				case 36:
					return 125;
				case 37:
					return 135;
				case 38:
					return 137;
				case 39:
					return 162;
				case 40:
					return 187;
				case 41:
					return 212;
				case 42:
					return 215;
				case 43:
					return 218;
				case 44:
					return 221;
				case 45:
					return 224;
				case 46:
					return 227;
				case 47:
					return 230;
				case 48:
					return 233;
				case 49:
					return 236;
				case 50:
					return 239;
				case 51:
					return 242;
				case 52:
					return 244;
				case 53:
					return 249;
				case 54:
					return 252;
				case 55:
					return 254;
				case 56:
					return 255;
				case 57:
					return 258;
				case 58:
					return 266;
				case 59:
					return 269;
				case 60:
					return 271;
				case 61:
					return 275;
				case 62:
					return 280;
				case 63:
					return 282;
				case 64:
					return 284;
				case 65:
					return 286;
				case 66:
					return 289;
				case 67:
					return 297;
				case 68:
					return 301;
				case 69:
					return 308;
				case 70:
					return 316;
				case 71:
					return 320;
				case 72:
					// The last field starts at 327; 327 + 162 = 489 = tFixedRecLen.
					return 327;
				default:
					// Unknown numbers return 0, the same as field 0, so check the number against
					// tFieldCount before relying on the offset.
					return 0;
			}
		}
		#endregion
		//-------------------------------------------------
		#region Method tFieldLength
		/// <summary>
		/// Method to return the defined length of a field
		/// </summary>
		/// <param name="fieldNumber"></param>
		/// <returns></returns>
		public short tFieldLength(short fieldNumber)
		{
			// Each width must equal the cut limit in the matching property setter, because
			// tRecBuffer pads with these values while the setters cut with their own literals. If
			// the two disagree, a round trip could drop characters or shift every later field.
			switch (fieldNumber)
			{
				case 0:
					return 2;
				case 1:
					return 5;
				case 2:
					return 20;
				case 3:
					return 3;
				case 4:
					return 4;
				case 5:
					return 3;
				case 6:
					return 5;
				case 7:
					return 3;
				case 8:
					return 3;
				case 9:
					return 2;
				case 10:
					return 1;
				case 11:
					return 3;
				case 12:
					return 1;
				case 13:
					return 2;
				case 14:
					return 4;
				case 15:
					return 2;
				case 16:
					return 2;
				case 17:
					return 2;
				case 18:
					return 3;
				case 19:
					return 3;
				case 20:
					return 4;
				case 21:
					return 4;
				case 22:
					return 4;
				case 23:
					return 3;
				case 24:
					return 3;
				case 25:
					return 4;
				case 26:
					return 6;
				case 27:
					return 3;
				case 28:
					return 2;
				case 29:
					return 3;
				case 30:
					return 3;
				case 31:
					return 3;
				case 32:
					return 2;
				case 33:
					return 2;
				case 34:
					return 3;
				case 35:
					return 3;
				case 36:
					return 10;
				case 37:
					return 2;
				case 38:
					return 25;
				case 39:
					return 25;
				case 40:
					return 25;
				case 41:
					return 3;
				case 42:
					return 3;
				case 43:
					return 3;
				case 44:
					return 3;
				case 45:
					return 3;
				case 46:
					return 3;
				case 47:
					return 3;
				case 48:
					return 3;
				case 49:
					return 3;
				case 50:
					return 3;
				case 51:
					return 2;
				case 52:
					return 5;
				case 53:
					return 3;
				case 54:
					return 2;
				case 55:
					return 1;
				case 56:
					return 3;
				case 57:
					return 8;
				case 58:
					return 3;
				case 59:
					return 2;
				case 60:
					return 4;
				case 61:
					return 5;
				case 62:
					return 2;
				case 63:
					return 2;
				case 64:
					return 2;
				case 65:
					return 3;
				case 66:
					return 8;
				case 67:
					return 4;
				case 68:
					return 7;
				case 69:
					return 8;
				case 70:
					return 4;
				case 71:
					return 7;
				case 72:
					// The widest field; it carries the record from offset 327 to its end at 488.
					return 162;
				default:
					// Unknown numbers get width 0. GetField treats a width of 0 or less as taking
					// the rest of the record.
					return 0;
			}
		}
		#endregion
		//-------------------------------------------------
		#region Method tGetFieldValue
		/// <summary>
		/// Method to return the sub-fields value as a string
		/// </summary>
		/// <param name="fieldNumber"></param>
		/// <returns></returns>
		public string tGetFieldValue(short fieldNumber)
		{
			// Returns the value as stored: padded to full width if AutoTrimFields was off when it
			// was set, trimmed otherwise. Callers needing a uniform form should Trim or PadRight
			// the result themselves.
			switch (fieldNumber)
			{
				case 0:
					return this.DeptState;
				case 1:
					return this.DeptFDID;
				case 2:
					return this.IncidentNum;
				case 3:
					return this.Exposure;
				case 4:
					return this.Latitude;
				case 5:
					return this.LatitudeMin;
				case 6:
					return this.Longitude;
				case 7:
					return this.LongitudeMin;
				case 8:
					return this.Township;
				case 9:
					return this.TownQtr;
				case 10:
					return this.NorthOrSouth;
				case 11:
					return this.Range;
				case 12:
					return this.EastOrWest;
				case 13:
					return this.Section;
				case 14:
					return this.Subsection;
				case 15:
					return this.Meridian;
				case 16:
					return this.AreaType;
				case 17:
					return this.Cause;
				case 18:
					return this.ContribIgnition1;
				case 19:
					return this.ContribIgnition2;
				case 20:
					return this.Suppression1;
				case 21:
					return this.Suppression2;
				case 22:
					return this.Suppression3;
				case 23:
					return this.HeatSource;
				case 24:
					return this.MobileType;
				case 25:
					return this.Equipment;
				case 26:
					return this.NFDRSID;
				case 27:
					return this.WeatherType;
				case 28:
					return this.WindDirection;
				case 29:
					return this.WindSpeed;
				case 30:
					return this.AirTemp;
				case 31:
					return this.Humidity;
				case 32:
					return this.FuelMoisture;
				case 33:
					return this.FireDanger;
				case 34:
					return this.BuildingsInvolved;
				case 35:
					return this.BuildingsThreatened;
				case 36:
					return this.TotalAcres;
				case 37:
					return this.TotalAcresDec;
				case 38:
					return this.CropBurned1;
				case 39:
					return this.CropBurned2;
				case 40:
					return this.CropBurned3;
				case 41:
					return this.AcresPercUndetermined;
				case 42:
					return this.AcresPercTax;
				case 43:
					return this.AcresPercNonTax;
				case 44:
					return this.AcresPercCity;
				case 45:
					return this.AcresPercCounty;
				case 46:
					return this.AcresPercState;
				case 47:
					return this.AcresPercFederal;
				case 48:
					return this.AcresPercForeign;
				case 49:
					return this.AcresPercMilitary;
				case 50:
					return this.AcresPercOther;
				case 51:
					return this.PropManOwner;
				case 52:
					return this.FedAgency;
				case 53:
					return this.NFDRSFuelModel;
				case 54:
					return this.PersonResp;
				case 55:
					return this.Gender;
				case 56:
					return this.Age;
				case 57:
					return this.DOB;
				case 58:
					return this.PersonActivity;
				case 59:
					return this.ROWHorizDist;
				case 60:
					return this.ROWType;
				case 61:
					return this.Elevation;
				case 62:
					return this.SlopePos;
				case 63:
					return this.Aspect;
				case 64:
					return this.FlameLen;
				case 65:
					return this.RateOfSpread;
				case 66:
					return this.CreatedDate;
				case 67:
					return this.CreatedTime;
				case 68:
					return this.CreatedID;
				case 69:
					return this.ModifiedDate;
				case 70:
					return this.ModifiedTime;
				case 71:
					return this.ModifiedID;
				case 72:
					return this.Filler;
				default:
					// Unknown numbers read as an empty string.
					return string.Empty;
			}
		}
		#endregion
		//--------------------------------------------------
		#region Method tSetFieldValue
		/// <summary>
		/// Method to set a specified sub-field to a specified value
		/// </summary>
		/// <param name="fieldNumber"></param>
		/// <param name="fieldValue"></param>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			// Assigns through the property setter, so the value is cut and trimmed or padded as if
			// set directly. A null value throws a NullReferenceException from the setter's Length
			// check.
			switch (fieldNumber)
			{
				case 0:
					this.DeptState = fieldValue;
					break;
				case 1:
					this.DeptFDID = fieldValue;
					break;
				case 2:
					this.IncidentNum = fieldValue;
					break;
				case 3:
					this.Exposure = fieldValue;
					break;
				case 4:
					this.Latitude = fieldValue;
					break;
				case 5:
					this.LatitudeMin = fieldValue;
					break;
				case 6:
					this.Longitude = fieldValue;
					break;
				case 7:
					this.LongitudeMin = fieldValue;
					break;
				case 8:
					this.Township = fieldValue;
					break;
				case 9:
					this.TownQtr = fieldValue;
					break;
				case 10:
					this.NorthOrSouth = fieldValue;
					break;
				case 11:
					this.Range = fieldValue;
					break;
				case 12:
					this.EastOrWest = fieldValue;
					break;
				case 13:
					this.Section = fieldValue;
					break;
				case 14:
					this.Subsection = fieldValue;
					break;
				case 15:
					this.Meridian = fieldValue;
					break;
				case 16:
					this.AreaType = fieldValue;
					break;
				case 17:
					this.Cause = fieldValue;
					break;
				case 18:
					this.ContribIgnition1 = fieldValue;
					break;
				case 19:
					this.ContribIgnition2 = fieldValue;
					break;
				case 20:
					this.Suppression1 = fieldValue;
					break;
				case 21:
					this.Suppression2 = fieldValue;
					break;
				case 22:
					this.Suppression3 = fieldValue;
					break;
				case 23:
					this.HeatSource = fieldValue;
					break;
				case 24:
					this.MobileType = fieldValue;
					break;
				case 25:
					this.Equipment = fieldValue;
					break;
				case 26:
					this.NFDRSID = fieldValue;
					break;
				case 27:
					this.WeatherType = fieldValue;
					break;
				case 28:
					this.WindDirection = fieldValue;
					break;
				case 29:
					this.WindSpeed = fieldValue;
					break;
				case 30:
					this.AirTemp = fieldValue;
					break;
				case 31:
					this.Humidity = fieldValue;
					break;
				case 32:
					this.FuelMoisture = fieldValue;
					break;
				case 33:
					this.FireDanger = fieldValue;
					break;
				case 34:
					this.BuildingsInvolved = fieldValue;
					break;
				case 35:
					this.BuildingsThreatened = fieldValue;
					break;
				case 36:
					this.TotalAcres = fieldValue;
					break;
				case 37:
					this.TotalAcresDec = fieldValue;
					break;
				case 38:
					this.CropBurned1 = fieldValue;
					break;
				case 39:
					this.CropBurned2 = fieldValue;
					break;
				case 40:
					this.CropBurned3 = fieldValue;
					break;
				case 41:
					this.AcresPercUndetermined = fieldValue;
					break;
				case 42:
					this.AcresPercTax = fieldValue;
					break;
				case 43:
					this.AcresPercNonTax = fieldValue;
					break;
				case 44:
					this.AcresPercCity = fieldValue;
					break;
				case 45:
					this.AcresPercCounty = fieldValue;
					break;
				case 46:
					this.AcresPercState = fieldValue;
					break;
				case 47:
					this.AcresPercFederal = fieldValue;
					break;
				case 48:
					this.AcresPercForeign = fieldValue;
					break;
				case 49:
					this.AcresPercMilitary = fieldValue;
					break;
				case 50:
					this.AcresPercOther = fieldValue;
					break;
				case 51:
					this.PropManOwner = fieldValue;
					break;
				case 52:
					this.FedAgency = fieldValue;
					break;
				case 53:
					this.NFDRSFuelModel = fieldValue;
					break;
				case 54:
					this.PersonResp = fieldValue;
					break;
				case 55:
					this.Gender = fieldValue;
					break;
				case 56:
					this.Age = fieldValue;
					break;
				case 57:
					this.DOB = fieldValue;
					break;
				case 58:
					this.PersonActivity = fieldValue;
					break;
				case 59:
					this.ROWHorizDist = fieldValue;
					break;
				case 60:
					this.ROWType = fieldValue;
					break;
				case 61:
					this.Elevation = fieldValue;
					break;
				case 62:
					this.SlopePos = fieldValue;
					break;
				case 63:
					this.Aspect = fieldValue;
					break;
				case 64:
					this.FlameLen = fieldValue;
					break;
				case 65:
					this.RateOfSpread = fieldValue;
					break;
				case 66:
					this.CreatedDate = fieldValue;
					break;
				case 67:
					this.CreatedTime = fieldValue;
					break;
				case 68:
					this.CreatedID = fieldValue;
					break;
				case 69:
					this.ModifiedDate = fieldValue;
					break;
				case 70:
					this.ModifiedTime = fieldValue;
					break;
				case 71:
					this.ModifiedID = fieldValue;
					break;
				case 72:
					this.Filler = fieldValue;
					break;
				default:
					// Unknown numbers are ignored, leaving every field unchanged.
					break;
			}
		}
		#endregion
		//-------------------------------------------------
		#region Method tClearRec
		/// <summary>
		/// Method to set all field values to blanks
		/// </summary>
		public void tClearRec()
		{
			// Blank means an empty string with AutoTrimFields on and width-many spaces with it
			// off, since each empty value goes through its setter. The buffer read afterwards is
			// 489 spaces either way.
			for (short _counter = 0; _counter <= tFieldCount - 1; _counter++)
			{
				tSetFieldValue(_counter, String.Empty);
			}
		}
		#endregion
		//-------------------------------------------------
		#region Method tClone
		/// <summary>
		/// Method to copy the field values of one object to this one
		/// The essential way to clone an entire object without using 
		/// the ICloneAble interface or the BinaryFormatter object
		///
		/// The Common Object located on the 0/lowest server should pass in an empty
		/// string so that this one contains a blank record
		/// </summary>
		/// <param name="sourceRecObj"></param>
		public void tClone(object sourceRecObj)
		{
			// Any exception while reading the source or parsing its buffer leaves this object
			// fully cleared, because the catch re-assigns an empty buffer over whatever was partly
			// copied.
			try
			{
				// A null source clears this record.
				if (sourceRecObj != null)
				{
					//Could not find a way to have this work through inheritance and
					//casting.  Just used reflection instead to access the correct
					//record object's tRecBuffer property
					if (sourceRecObj.GetType().Name == this.GetType().Name)
					{
						// Only the simple class name is compared. A different class with the same
						// name passes that check but then throws in GetValue, which the catch
						// turns into a cleared record. The copy is the source's 489-character
						// buffer, re-parsed under this object's own AutoTrimFields; the flag
						// itself is not copied.
						this.tRecBuffer = (String)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					}
					else
					{
						//Used by the Common Object located on the 0/lowest level server, clear the contents
						//of this record object
						this.tRecBuffer = String.Empty;
					}
				}
				else
				{
					// An empty buffer makes the first GetField throw and be caught, so every field
					// receives empty input and is reset by its setter.
					this.tRecBuffer = String.Empty;
				}
			}
			catch
			{
				this.tRecBuffer = String.Empty;
			}
		}
		#endregion
		//-------------------------------------------------
		#region Method GetAutoTrimmedField
		/// <summary>
		/// Method to decide if a field should be Padded or Trimmed to its correct size when setting
		/// a property of this object.  The important thing with trimmed fields is how you use
		/// getters and setters.  Passing a non-Trimmed field in will skip the setter, so the trimmed
		/// value may never be returned.  Instead, pass in the already-trimmed version<br />(ex: put obj.FieldA.Trim())
		/// </summary>
		private String GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			// Callers reach this only with values no longer than the width, having cut longer ones
			// first. Trim removes leading as well as trailing whitespace, so " 12" is stored as
			// "12" and is written left-aligned as "12 " in the record.
			if (_autoTrimFields)
			{
				return fieldValue.Trim();
			}
			else
			{
				// PadRight never shortens, so this returns exactly fieldLength characters only
				// because callers have already capped the length; for example, "7" with width 3
				// becomes "7  ".
				return fieldValue.PadRight(fieldLength);
			}
		}
		#endregion
		//-------------------------------------------------
		#region Many Methods for Building and Retrieving Records of this object
		//-----------------------------------------------------------------------
		//Methods for Advanced Record Buffer handling
		//-----------------------------------------------------------------------
		private string _recordToBuild = String.Empty;
		/// <summary>
		/// Private method to prepare a string for record field adds
		/// </summary>
		private void PrepAddToRecord()
		{
			// Must run before each build's AddToRecord calls, since the buffer lives on the
			// instance and would otherwise still hold the previous record.
			_recordToBuild = String.Empty;
		}
		/// <summary>
		/// Primary routine to build an entire record, field-by-field
		/// </summary>
		/// <param name="field"></param>
		private void AddToRecord(String field, short fieldLength)
		{
			// A positive width pads here; tRecBuffer passes -1 after padding the value itself, so
			// it always takes the plain append. Neither branch truncates.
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
		/// Split state: the record being parsed, and a 1-based cursor to the next unread character,
		/// or -1 once the record is used up or a read has failed.
		/// </summary>
		private String _recordToSplit;
		private short _nextStartField;
		/// <summary>
		/// Private method to prepare a string for record field gets
		/// </summary>
		/// <param name="entireRecord"></param>
		private void PrepGetField(String entireRecord)
		{
			// The cursor starts at 1, not 0, because GetField subtracts 1 when calling Substring.
			// PrepGetField must precede each run of GetField calls.
			_recordToSplit = entireRecord;
			_nextStartField = 1;
		}
		/// <summary>
		/// Primary routine to retrieve the next field within a record
		/// </summary>
		/// <param name="fieldLength"></param>
		/// <returns></returns>
		private String GetField(short fieldLength)
		{
			// Returns empty without moving when the cursor is already -1, so once one read fails
			// or reaches the end, every later call returns empty.
			String _theField = String.Empty;

			try
			{
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						// Throws if fewer than fieldLength characters remain; the catch turns that
						// into an empty field, so a partial tail is never returned.
						_theField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField += fieldLength;
						// With a 489-character record, the Filler read at cursor 328 moves the
						// cursor to 490, past the end, so it becomes -1.
						if (_nextStartField > _recordToSplit.Length)
						{
							_nextStartField = -1;
						}
					}
					else
					{
						// A width of 0 or less takes everything from the cursor to the end and
						// closes the record.
						_theField = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				// Also reached for a null record, since Substring on null throws. The cursor is
				// closed, so later fields come back empty too.
				_nextStartField = -1;
				return String.Empty;
			}
			return _theField;
		}
		/// <summary>
		/// Primary routine to return an entire record after it has been built
		/// with the AddToRecord method
		/// </summary>
		/// <param name="smallestLength">Field Length that is the shortest</param>
		/// <returns></returns>
		private String GetRecord(short smallestLength)
		{
			// Only pads. A record shorter than smallestLength is extended with spaces to exactly
			// that length, and a longer one is returned whole, not cut.
			String _theRecord = String.Empty;
			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					// PadRight gives exactly smallestLength here because the buffer was shorter,
					// so the Substring keeps all of it; for example, 480 characters with a minimum
					// of 489 gain 9 trailing spaces.
					_theRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					_theRecord = _recordToBuild;
				}
			}
			else
			{
				_theRecord = _recordToBuild;
			}
			return _theRecord;
		}
		#endregion
		//-------------------------------------------------
	}
}
