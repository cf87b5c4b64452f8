using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	///
	/// <summary>
	/// Class for Truck/Bus/ME type data.
	/// </summary>
	///
	[Serializable()]
	public class TruckBusME : IDisposable, IZalveroCommonObject
	{
		#region properties
		///
		/// <summary>
		/// When autoTrimFields is true string fields will automatically trim when setting the field value.<br />
		/// This property is false by default!
		/// </summary>
		///
		public bool AutoTrimFields
		{
			get
			{
				return _autoTrimFields;
			}
			set
			{
				// The flag must be stored before the round trip below. Each field is then reparsed
				// through its setter under the new mode. Turning trimming on trims every stored
				// value. Turning it off pads every value back to its full width, so "AB" in
				// StreetSuf becomes "AB  ".
				_autoTrimFields = value;
				// Read and write buffer to force auto trim
				this.tRecBuffer = this.tRecBuffer;
			}
		}

		///
		/// <summary>
		/// Number of fields in this record type.
		/// </summary>
		///
		public int tFieldCount
		{
			get
			{
				return _fieldCount;
			}
		}

		///
		/// <summary>
		/// Smallest length of the fixed portion of the record.
		/// </summary>
		///
		public short tFixedRecLen
		{
			get
			{
				return _fixedRecordLength;
			}
		}

		///
		/// <summary>
		/// The <b>tRecBuffer</b> property allows a record to be read from or written to a fixed length string.
		/// </summary>
		///
		public string tRecBuffer
		{
			get
			{
				string tempRecord = string.Empty;

				// The build buffer is reset first, so text from an earlier read is not appended
				// to.
				this.PrepAddToRecord();

				string fieldValue;
				for (short i = 0; i <= this.tFieldCount - 1; i++)
				{
					if (this.tFieldName(i) != "VarPortion")
					{
						fieldValue = this.tGetFieldValue(i);
						// Each setter cuts values to the field width, so PadRight yields exactly
						// tFieldLength characters. This holds even for a field never set, which
						// still holds string.Empty. The fields therefore concatenate to exactly
						// 1000 characters.
						this.AddToRecord(fieldValue.PadRight(this.tFieldLength(i)), -1);
					}
					else
					{
						fieldValue = this.tGetFieldValue(i);
						if (this.tFieldName(i) == "VarPortion")
						{
							this.AddToRecord(fieldValue, -1);
						}
					}
				}
				// With every field at its full width, the built string is already tFixedRecLen
				// long. GetRecord only pads; it never shortens a longer string.
				return this.GetRecord(this.tFixedRecLen);
			}
			set
			{
				// The setter reads fields strictly in field-number order, each taking tFieldLength
				// characters from where the previous one ended. tFieldStartPosition is never
				// consulted here. Its table must therefore stay equal to the running sum of the
				// lengths, or the two views of the layout will disagree.
				this.PrepGetField(value);
				for (short i = 0; i <= this.tFieldCount - 1; i++)
				{
					if (this.tFieldName(i) != "VarPortion")
					{
						this.tSetFieldValue(i, this.GetField(this.tFieldLength(i)));
					}
					else
					{
						if (this.tFieldName(i) == "VarPortion")
						{
							this.tSetFieldValue(i, this.GetField(-1));
						}
					}
				}
			}
		}

		#region Truck_Bus_ME_Field_Properties
		///
		/// <summary>
		/// TIP layout length (2). When AutoTrimFields is false (default setting) setting this property with fewer
		/// characters will automatically right-pad with spaces; when AutoTrimFields is true the value is trimmed.
		/// Attempting to set more characters will result in the value being truncated.
		/// </summary>
		///
		public string DataVersion
		{
			get
			{
				return _dataVersion;
			}
			set
			{
				// A value longer than the field is cut to the field width and is not trimmed, even
				// when AutoTrimFields is true. With trimming on, "  AB" stored here keeps "  ". A
				// null value throws NullReferenceException at value.Length. Every field property
				// below follows the same rule with its own width.
				if (value.Length > 2)
				{
					_dataVersion = value.Substring(0, 2);
				}
				else
				{
					// Values at or under the width are padded or trimmed according to
					// AutoTrimFields. Trimming removes spaces from both ends, so leading spaces in
					// a parsed field are lost when trimming is on.
					_dataVersion = GetAutoTrimmedField(value, 2);
				}
			}
		}

		///
		/// <summary>
		/// TIP layout length (20). When AutoTrimFields is false (default setting) setting this property with fewer
		/// characters will automatically right-pad with spaces; when AutoTrimFields is true the value is trimmed.
		/// Attempting to set more characters will result in the value being truncated.
		/// </summary>
		///
		public string Accidentnum
		{
			get
			{
				return _accidentnum;
			}
			set
			{
				if (value.Length > 20)
				{
					_accidentnum = value.Substring(0, 20);
				}
				else
				{
					_accidentnum = GetAutoTrimmedField(value, 20);
				}
			}
		}

		///
		/// <summary>
		/// TIP layout length (2). When AutoTrimFields is false (default setting) setting this property with fewer
		/// characters will automatically right-pad with spaces; when AutoTrimFields is true the value is trimmed.
		/// Attempting to set more characters will result in the value being truncated.
		/// </summary>
		///
		public string VehNum
		{
			get
			{
				return _vehNum;
			}
			set
			{
				if (value.Length > 2)
				{
					_vehNum = value.Substring(0, 2);
				}
				else
				{
					_vehNum = GetAutoTrimmedField(value, 2);
				}
			}
		}

		///
		/// <summary>
		/// TIP layout length (8). When AutoTrimFields is false (default setting) setting this property with fewer
		/// characters will automatically right-pad with spaces; when AutoTrimFields is true the value is trimmed.
		/// Attempting to set more characters will result in the value being truncated.
		/// </summary>
		///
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
					_modifiedDate = value.Substring(0, 8);
				}
				else
				{
					_modifiedDate = GetAutoTrimmedField(value, 8);
				}
			}
		}

		///
		/// <summary>
		/// TIP layout length (7). When AutoTrimFields is false (default setting) setting this property with fewer
		/// characters will automatically right-pad with spaces; when AutoTrimFields is true the value is trimmed.
		/// Attempting to set more characters will result in the value being truncated.
		/// </summary>
		///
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
					_modifiedID = GetAutoTrimmedField(value, 7);
				}
			}
		}

		///
		/// <summary>
		/// TIP layout length (8). When AutoTrimFields is false (default setting) setting this property with fewer
		/// characters will automatically right-pad with spaces; when AutoTrimFields is true the value is trimmed.
		/// Attempting to set more characters will result in the value being truncated.
		/// </summary>
		///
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
					_createdDate = GetAutoTrimmedField(value, 8);
				}
			}
		}

		///
		/// <summary>
		/// TIP layout length (7). When AutoTrimFields is false (default setting) setting this property with fewer
		/// characters will automatically right-pad with spaces; when AutoTrimFields is true the value is trimmed.
		/// Attempting to set more characters will result in the value being truncated.
		/// </summary>
		///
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
					_createdID = GetAutoTrimmedField(value, 7);
				}
			}
		}

		///
		/// <summary>
		/// TIP layout length (6). When AutoTrimFields is false (default setting) setting this property with fewer
		/// characters will automatically right-pad with spaces; when AutoTrimFields is true the value is trimmed.
		/// Attempting to set more characters will result in the value being truncated.
		/// </summary>
		///
		public string PlacardNumber
		{
			get
			{
				return _placardNumber;
			}
			set
			{
				if (value.Length > 6)
				{
					_placardNumber = value.Substring(0, 6);
				}
				else
				{
					_placardNumber = GetAutoTrimmedField(value, 6);
				}
			}
		}

		///
		/// <summary>
		/// TIP layout length (2). When AutoTrimFields is false (default setting) setting this property with fewer
		/// characters will automatically right-pad with spaces; when AutoTrimFields is true the value is trimmed.
		/// Attempting to set more characters will result in the value being truncated.
		/// </summary>
		///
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
					_streetPreDir = GetAutoTrimmedField(value, 2);
				}
			}
		}

		///
		/// <summary>
		/// TIP layout length (2). When AutoTrimFields is false (default setting) setting this property with fewer
		/// characters will automatically right-pad with spaces; when AutoTrimFields is true the value is trimmed.
		/// Attempting to set more characters will result in the value being truncated.
		/// </summary>
		///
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
					_streetPostDir = GetAutoTrimmedField(value, 2);
				}
			}
		}

		///
		/// <summary>
		/// TIP layout length (11). When AutoTrimFields is false (default setting) setting this property with fewer
		/// characters will automatically right-pad with spaces; when AutoTrimFields is true the value is trimmed.
		/// Attempting to set more characters will result in the value being truncated.
		/// </summary>
		///
		public string Filler
		{
			get
			{
				return _filler;
			}
			set
			{
				if (value.Length > 11)
				{
					_filler = value.Substring(0, 11);
				}
				else
				{
					_filler = GetAutoTrimmedField(value, 11);
				}
			}
		}

		///
		/// <summary>
		/// TIP layout length (7). When AutoTrimFields is false (default setting) setting this property with fewer
		/// characters will automatically right-pad with spaces; when AutoTrimFields is true the value is trimmed.
		/// Attempting to set more characters will result in the value being truncated.
		/// </summary>
		///
		public string CarrierUS_DOT
		{
			get
			{
				return _carrierUS_DOT;
			}
			set
			{
				if (value.Length > 7)
				{
					_carrierUS_DOT = value.Substring(0, 7);
				}
				else
				{
					_carrierUS_DOT = GetAutoTrimmedField(value, 7);
				}
			}
		}

		///
		/// <summary>
		/// TIP layout length (6). When AutoTrimFields is false (default setting) setting this property with fewer
		/// characters will automatically right-pad with spaces; when AutoTrimFields is true the value is trimmed.
		/// Attempting to set more characters will result in the value being truncated.
		/// </summary>
		///
		public string CarrierICC_MC
		{
			get
			{
				return _carrierICC_MC;
			}
			set
			{
				if (value.Length > 6)
				{
					_carrierICC_MC = value.Substring(0, 6);
				}
				else
				{
					_carrierICC_MC = GetAutoTrimmedField(value, 6);
				}
			}
		}

		///
		/// <summary>
		/// TIP layout length (1). When AutoTrimFields is false (default setting) setting this property with fewer
		/// characters will automatically right-pad with spaces; when AutoTrimFields is true the value is trimmed.
		/// Attempting to set more characters will result in the value being truncated.
		/// </summary>
		///
		public string InterStatecarrier
		{
			get
			{
				return _interStatecarrier;
			}
			set
			{
				if (value.Length > 1)
				{
					_interStatecarrier = value.Substring(0, 1);
				}
				else
				{
					_interStatecarrier = GetAutoTrimmedField(value, 1);
				}
			}
		}

		///
		/// <summary>
		/// TIP layout length (40). When AutoTrimFields is false (default setting) setting this property with fewer
		/// characters will automatically right-pad with spaces; when AutoTrimFields is true the value is trimmed.
		/// Attempting to set more characters will result in the value being truncated.
		/// </summary>
		///
		public string CarrierName
		{
			get
			{
				return _carrierName;
			}
			set
			{
				if (value.Length > 40)
				{
					_carrierName = value.Substring(0, 40);
				}
				else
				{
					_carrierName = GetAutoTrimmedField(value, 40);
				}
			}
		}

		///
		/// <summary>
		/// TIP layout length (3). When AutoTrimFields is false (default setting) setting this property with fewer
		/// characters will automatically right-pad with spaces; when AutoTrimFields is true the value is trimmed.
		/// Attempting to set more characters will result in the value being truncated.
		/// </summary>
		///
		public string Jur
		{
			get
			{
				return _jur;
			}
			set
			{
				if (value.Length > 3)
				{
					_jur = value.Substring(0, 3);
				}
				else
				{
					_jur = GetAutoTrimmedField(value, 3);
				}
			}
		}

		///
		/// <summary>
		/// TIP layout length (25). When AutoTrimFields is false (default setting) setting this property with fewer
		/// characters will automatically right-pad with spaces; when AutoTrimFields is true the value is trimmed.
		/// Attempting to set more characters will result in the value being truncated.
		/// </summary>
		///
		public string CITY
		{
			get
			{
				return _cITY;
			}
			set
			{
				if (value.Length > 25)
				{
					_cITY = value.Substring(0, 25);
				}
				else
				{
					_cITY = GetAutoTrimmedField(value, 25);
				}
			}
		}

		///
		/// <summary>
		/// TIP layout length (2). When AutoTrimFields is false (default setting) setting this property with fewer
		/// characters will automatically right-pad with spaces; when AutoTrimFields is true the value is trimmed.
		/// Attempting to set more characters will result in the value being truncated.
		/// </summary>
		///
		public string State
		{
			get
			{
				return _state;
			}
			set
			{
				if (value.Length > 2)
				{
					_state = value.Substring(0, 2);
				}
				else
				{
					_state = GetAutoTrimmedField(value, 2);
				}
			}
		}

		///
		/// <summary>
		/// TIP layout length (10). When AutoTrimFields is false (default setting) setting this property with fewer
		/// characters will automatically right-pad with spaces; when AutoTrimFields is true the value is trimmed.
		/// Attempting to set more characters will result in the value being truncated.
		/// </summary>
		///
		public string ZIP
		{
			get
			{
				return _zIP;
			}
			set
			{
				if (value.Length > 10)
				{
					_zIP = value.Substring(0, 10);
				}
				else
				{
					_zIP = GetAutoTrimmedField(value, 10);
				}
			}
		}

		///
		/// <summary>
		/// TIP layout length (6). When AutoTrimFields is false (default setting) setting this property with fewer
		/// characters will automatically right-pad with spaces; when AutoTrimFields is true the value is trimmed.
		/// Attempting to set more characters will result in the value being truncated.
		/// </summary>
		///
		public string StreetNum
		{
			get
			{
				return _streetNum;
			}
			set
			{
				if (value.Length > 6)
				{
					_streetNum = value.Substring(0, 6);
				}
				else
				{
					_streetNum = GetAutoTrimmedField(value, 6);
				}
			}
		}

		///
		/// <summary>
		/// TIP layout length (25). When AutoTrimFields is false (default setting) setting this property with fewer
		/// characters will automatically right-pad with spaces; when AutoTrimFields is true the value is trimmed.
		/// Attempting to set more characters will result in the value being truncated.
		/// </summary>
		///
		public string StreetName
		{
			get
			{
				return _streetName;
			}
			set
			{
				if (value.Length > 25)
				{
					_streetName = value.Substring(0, 25);
				}
				else
				{
					_streetName = GetAutoTrimmedField(value, 25);
				}
			}
		}

		///
		/// <summary>
		/// TIP layout length (4). When AutoTrimFields is false (default setting) setting this property with fewer
		/// characters will automatically right-pad with spaces; when AutoTrimFields is true the value is trimmed.
		/// Attempting to set more characters will result in the value being truncated.
		/// </summary>
		///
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
					_streetSuf = GetAutoTrimmedField(value, 4);
				}
			}
		}

		///
		/// <summary>
		/// TIP layout length (5). When AutoTrimFields is false (default setting) setting this property with fewer
		/// characters will automatically right-pad with spaces; when AutoTrimFields is true the value is trimmed.
		/// Attempting to set more characters will result in the value being truncated.
		/// </summary>
		///
		public string StreetApt
		{
			get
			{
				return _streetApt;
			}
			set
			{
				if (value.Length > 5)
				{
					_streetApt = value.Substring(0, 5);
				}
				else
				{
					_streetApt = GetAutoTrimmedField(value, 5);
				}
			}
		}

		///
		/// <summary>
		/// TIP layout length (1). When AutoTrimFields is false (default setting) setting this property with fewer
		/// characters will automatically right-pad with spaces; when AutoTrimFields is true the value is trimmed.
		/// Attempting to set more characters will result in the value being truncated.
		/// </summary>
		///
		public string SourceOfCarrierName
		{
			get
			{
				return _sourceOfCarrierName;
			}
			set
			{
				if (value.Length > 1)
				{
					_sourceOfCarrierName = value.Substring(0, 1);
				}
				else
				{
					_sourceOfCarrierName = GetAutoTrimmedField(value, 1);
				}
			}
		}

		///
		/// <summary>
		/// TIP layout length (2). When AutoTrimFields is false (default setting) setting this property with fewer
		/// characters will automatically right-pad with spaces; when AutoTrimFields is true the value is trimmed.
		/// Attempting to set more characters will result in the value being truncated.
		/// </summary>
		///
		public string CommodityCode
		{
			get
			{
				return _commodityCode;
			}
			set
			{
				if (value.Length > 2)
				{
					_commodityCode = value.Substring(0, 2);
				}
				else
				{
					_commodityCode = GetAutoTrimmedField(value, 2);
				}
			}
		}

		///
		/// <summary>
		/// TIP layout length (30). When AutoTrimFields is false (default setting) setting this property with fewer
		/// characters will automatically right-pad with spaces; when AutoTrimFields is true the value is trimmed.
		/// Attempting to set more characters will result in the value being truncated.
		/// </summary>
		///
		public string CommodityName
		{
			get
			{
				return _commodityName;
			}
			set
			{
				if (value.Length > 30)
				{
					_commodityName = value.Substring(0, 30);
				}
				else
				{
					_commodityName = GetAutoTrimmedField(value, 30);
				}
			}
		}

		///
		/// <summary>
		/// TIP layout length (2). When AutoTrimFields is false (default setting) setting this property with fewer
		/// characters will automatically right-pad with spaces; when AutoTrimFields is true the value is trimmed.
		/// Attempting to set more characters will result in the value being truncated.
		/// </summary>
		///
		public string CargoBodyType
		{
			get
			{
				return _cargoBodyType;
			}
			set
			{
				if (value.Length > 2)
				{
					_cargoBodyType = value.Substring(0, 2);
				}
				else
				{
					_cargoBodyType = GetAutoTrimmedField(value, 2);
				}
			}
		}

		///
		/// <summary>
		/// TIP layout length (2). When AutoTrimFields is false (default setting) setting this property with fewer
		/// characters will automatically right-pad with spaces; when AutoTrimFields is true the value is trimmed.
		/// Attempting to set more characters will result in the value being truncated.
		/// </summary>
		///
		public string TrafficWay
		{
			get
			{
				return _trafficWay;
			}
			set
			{
				if (value.Length > 2)
				{
					_trafficWay = value.Substring(0, 2);
				}
				else
				{
					_trafficWay = GetAutoTrimmedField(value, 2);
				}
			}
		}

		///
		/// <summary>
		/// TIP layout length (2). When AutoTrimFields is false (default setting) setting this property with fewer
		/// characters will automatically right-pad with spaces; when AutoTrimFields is true the value is trimmed.
		/// Attempting to set more characters will result in the value being truncated.
		/// </summary>
		///
		public string TrafficAccess
		{
			get
			{
				return _trafficAccess;
			}
			set
			{
				if (value.Length > 2)
				{
					_trafficAccess = value.Substring(0, 2);
				}
				else
				{
					_trafficAccess = GetAutoTrimmedField(value, 2);
				}
			}
		}

		///
		/// <summary>
		/// TIP layout length (6). When AutoTrimFields is false (default setting) setting this property with fewer
		/// characters will automatically right-pad with spaces; when AutoTrimFields is true the value is trimmed.
		/// Attempting to set more characters will result in the value being truncated.
		/// </summary>
		///
		public string GVW_Specification
		{
			get
			{
				return _gVW_Specification;
			}
			set
			{
				if (value.Length > 6)
				{
					_gVW_Specification = value.Substring(0, 6);
				}
				else
				{
					_gVW_Specification = GetAutoTrimmedField(value, 6);
				}
			}
		}

		///
		/// <summary>
		/// TIP layout length (6). When AutoTrimFields is false (default setting) setting this property with fewer
		/// characters will automatically right-pad with spaces; when AutoTrimFields is true the value is trimmed.
		/// Attempting to set more characters will result in the value being truncated.
		/// </summary>
		///
		public string GVW_Registered
		{
			get
			{
				return _gVW_Registered;
			}
			set
			{
				if (value.Length > 6)
				{
					_gVW_Registered = value.Substring(0, 6);
				}
				else
				{
					_gVW_Registered = GetAutoTrimmedField(value, 6);
				}
			}
		}

		///
		/// <summary>
		/// TIP layout length (6). When AutoTrimFields is false (default setting) setting this property with fewer
		/// characters will automatically right-pad with spaces; when AutoTrimFields is true the value is trimmed.
		/// Attempting to set more characters will result in the value being truncated.
		/// </summary>
		///
		public string GVW_Boosted
		{
			get
			{
				return _gVW_Boosted;
			}
			set
			{
				if (value.Length > 6)
				{
					_gVW_Boosted = value.Substring(0, 6);
				}
				else
				{
					_gVW_Boosted = GetAutoTrimmedField(value, 6);
				}
			}
		}

		///
		/// <summary>
		/// TIP layout length (1). When AutoTrimFields is false (default setting) setting this property with fewer
		/// characters will automatically right-pad with spaces; when AutoTrimFields is true the value is trimmed.
		/// Attempting to set more characters will result in the value being truncated.
		/// </summary>
		///
		public string HazmatPlacard
		{
			get
			{
				return _hazmatPlacard;
			}
			set
			{
				if (value.Length > 1)
				{
					_hazmatPlacard = value.Substring(0, 1);
				}
				else
				{
					_hazmatPlacard = GetAutoTrimmedField(value, 1);
				}
			}
		}

		///
		/// <summary>
		/// TIP layout length (4). When AutoTrimFields is false (default setting) setting this property with fewer
		/// characters will automatically right-pad with spaces; when AutoTrimFields is true the value is trimmed.
		/// Attempting to set more characters will result in the value being truncated.
		/// </summary>
		///
		public string PlacardFourDigit
		{
			get
			{
				return _placardFourDigit;
			}
			set
			{
				if (value.Length > 4)
				{
					_placardFourDigit = value.Substring(0, 4);
				}
				else
				{
					_placardFourDigit = GetAutoTrimmedField(value, 4);
				}
			}
		}

		///
		/// <summary>
		/// TIP layout length (30). When AutoTrimFields is false (default setting) setting this property with fewer
		/// characters will automatically right-pad with spaces; when AutoTrimFields is true the value is trimmed.
		/// Attempting to set more characters will result in the value being truncated.
		/// </summary>
		///
		public string PlacardName
		{
			get
			{
				return _placardName;
			}
			set
			{
				if (value.Length > 30)
				{
					_placardName = value.Substring(0, 30);
				}
				else
				{
					_placardName = GetAutoTrimmedField(value, 30);
				}
			}
		}

		///
		/// <summary>
		/// TIP layout length (1). When AutoTrimFields is false (default setting) setting this property with fewer
		/// characters will automatically right-pad with spaces; when AutoTrimFields is true the value is trimmed.
		/// Attempting to set more characters will result in the value being truncated.
		/// </summary>
		///
		public string HazmatReleased
		{
			get
			{
				return _hazmatReleased;
			}
			set
			{
				if (value.Length > 1)
				{
					_hazmatReleased = value.Substring(0, 1);
				}
				else
				{
					_hazmatReleased = GetAutoTrimmedField(value, 1);
				}
			}
		}

		///
		/// <summary>
		/// TIP layout length (2). When AutoTrimFields is false (default setting) setting this property with fewer
		/// characters will automatically right-pad with spaces; when AutoTrimFields is true the value is trimmed.
		/// Attempting to set more characters will result in the value being truncated.
		/// </summary>
		///
		public string HazmatClass
		{
			get
			{
				return _hazmatClass;
			}
			set
			{
				if (value.Length > 2)
				{
					_hazmatClass = value.Substring(0, 2);
				}
				else
				{
					_hazmatClass = GetAutoTrimmedField(value, 2);
				}
			}
		}

		///
		/// <summary>
		/// TIP layout length (2). When AutoTrimFields is false (default setting) setting this property with fewer
		/// characters will automatically right-pad with spaces; when AutoTrimFields is true the value is trimmed.
		/// Attempting to set more characters will result in the value being truncated.
		/// </summary>
		///
		public string FirstEvent
		{
			get
			{
				return _firstEvent;
			}
			set
			{
				if (value.Length > 2)
				{
					_firstEvent = value.Substring(0, 2);
				}
				else
				{
					_firstEvent = GetAutoTrimmedField(value, 2);
				}
			}
		}

		///
		/// <summary>
		/// TIP layout length (2). When AutoTrimFields is false (default setting) setting this property with fewer
		/// characters will automatically right-pad with spaces; when AutoTrimFields is true the value is trimmed.
		/// Attempting to set more characters will result in the value being truncated.
		/// </summary>
		///
		public string SecondEvent
		{
			get
			{
				return _secondEvent;
			}
			set
			{
				if (value.Length > 2)
				{
					_secondEvent = value.Substring(0, 2);
				}
				else
				{
					_secondEvent = GetAutoTrimmedField(value, 2);
				}
			}
		}

		///
		/// <summary>
		/// TIP layout length (2). When AutoTrimFields is false (default setting) setting this property with fewer
		/// characters will automatically right-pad with spaces; when AutoTrimFields is true the value is trimmed.
		/// Attempting to set more characters will result in the value being truncated.
		/// </summary>
		///
		public string ThirdEvent
		{
			get
			{
				return _thirdEvent;
			}
			set
			{
				if (value.Length > 2)
				{
					_thirdEvent = value.Substring(0, 2);
				}
				else
				{
					_thirdEvent = GetAutoTrimmedField(value, 2);
				}
			}
		}

		///
		/// <summary>
		/// TIP layout length (2). When AutoTrimFields is false (default setting) setting this property with fewer
		/// characters will automatically right-pad with spaces; when AutoTrimFields is true the value is trimmed.
		/// Attempting to set more characters will result in the value being truncated.
		/// </summary>
		///
		public string FourthEvent
		{
			get
			{
				return _fourthEvent;
			}
			set
			{
				if (value.Length > 2)
				{
					_fourthEvent = value.Substring(0, 2);
				}
				else
				{
					_fourthEvent = GetAutoTrimmedField(value, 2);
				}
			}
		}

		///
		/// <summary>
		/// TIP layout length (2). When AutoTrimFields is false (default setting) setting this property with fewer
		/// characters will automatically right-pad with spaces; when AutoTrimFields is true the value is trimmed.
		/// Attempting to set more characters will result in the value being truncated.
		/// </summary>
		///
		public string CargoCode
		{
			get
			{
				return _cargoCode;
			}
			set
			{
				if (value.Length > 2)
				{
					_cargoCode = value.Substring(0, 2);
				}
				else
				{
					_cargoCode = GetAutoTrimmedField(value, 2);
				}
			}
		}

		///
		/// <summary>
		/// TIP layout length (3). When AutoTrimFields is false (default setting) setting this property with fewer
		/// characters will automatically right-pad with spaces; when AutoTrimFields is true the value is trimmed.
		/// Attempting to set more characters will result in the value being truncated.
		/// </summary>
		///
		public string LengthOverall
		{
			get
			{
				return _lengthOverall;
			}
			set
			{
				if (value.Length > 3)
				{
					_lengthOverall = value.Substring(0, 3);
				}
				else
				{
					_lengthOverall = GetAutoTrimmedField(value, 3);
				}
			}
		}

		///
		/// <summary>
		/// TIP layout length (3). When AutoTrimFields is false (default setting) setting this property with fewer
		/// characters will automatically right-pad with spaces; when AutoTrimFields is true the value is trimmed.
		/// Attempting to set more characters will result in the value being truncated.
		/// </summary>
		///
		public string TrailerLength
		{
			get
			{
				return _trailerLength;
			}
			set
			{
				if (value.Length > 3)
				{
					_trailerLength = value.Substring(0, 3);
				}
				else
				{
					_trailerLength = GetAutoTrimmedField(value, 3);
				}
			}
		}

		///
		/// <summary>
		/// TIP layout length (2). When AutoTrimFields is false (default setting) setting this property with fewer
		/// characters will automatically right-pad with spaces; when AutoTrimFields is true the value is trimmed.
		/// Attempting to set more characters will result in the value being truncated.
		/// </summary>
		///
		public string HowTransported
		{
			get
			{
				return _howTransported;
			}
			set
			{
				if (value.Length > 2)
				{
					_howTransported = value.Substring(0, 2);
				}
				else
				{
					_howTransported = GetAutoTrimmedField(value, 2);
				}
			}
		}

		///
		/// <summary>
		/// TIP layout length (4). When AutoTrimFields is false (default setting) setting this property with fewer
		/// characters will automatically right-pad with spaces; when AutoTrimFields is true the value is trimmed.
		/// Attempting to set more characters will result in the value being truncated.
		/// </summary>
		///
		public string LengthFrontToRearAxle
		{
			get
			{
				return _lengthFrontToRearAxle;
			}
			set
			{
				if (value.Length > 4)
				{
					_lengthFrontToRearAxle = value.Substring(0, 4);
				}
				else
				{
					_lengthFrontToRearAxle = GetAutoTrimmedField(value, 4);
				}
			}
		}

		///
		/// <summary>
		/// TIP layout length (4). When AutoTrimFields is false (default setting) setting this property with fewer
		/// characters will automatically right-pad with spaces; when AutoTrimFields is true the value is trimmed.
		/// Attempting to set more characters will result in the value being truncated.
		/// </summary>
		///
		public string LengthRDAxleToRMAxle
		{
			get
			{
				return _lengthRDAxleToRMAxle;
			}
			set
			{
				if (value.Length > 4)
				{
					_lengthRDAxleToRMAxle = value.Substring(0, 4);
				}
				else
				{
					_lengthRDAxleToRMAxle = GetAutoTrimmedField(value, 4);
				}
			}
		}

		///
		/// <summary>
		/// TIP layout length (1). When AutoTrimFields is false (default setting) setting this property with fewer
		/// characters will automatically right-pad with spaces; when AutoTrimFields is true the value is trimmed.
		/// Attempting to set more characters will result in the value being truncated.
		/// </summary>
		///
		public string OversizePermitWeight
		{
			get
			{
				return _oversizePermitWeight;
			}
			set
			{
				if (value.Length > 1)
				{
					_oversizePermitWeight = value.Substring(0, 1);
				}
				else
				{
					_oversizePermitWeight = GetAutoTrimmedField(value, 1);
				}
			}
		}

		///
		/// <summary>
		/// TIP layout length (1). When AutoTrimFields is false (default setting) setting this property with fewer
		/// characters will automatically right-pad with spaces; when AutoTrimFields is true the value is trimmed.
		/// Attempting to set more characters will result in the value being truncated.
		/// </summary>
		///
		public string OversizePermitLength
		{
			get
			{
				return _oversizePermitLength;
			}
			set
			{
				if (value.Length > 1)
				{
					_oversizePermitLength = value.Substring(0, 1);
				}
				else
				{
					_oversizePermitLength = GetAutoTrimmedField(value, 1);
				}
			}
		}

		///
		/// <summary>
		/// TIP layout length (1). When AutoTrimFields is false (default setting) setting this property with fewer
		/// characters will automatically right-pad with spaces; when AutoTrimFields is true the value is trimmed.
		/// Attempting to set more characters will result in the value being truncated.
		/// </summary>
		///
		public string OversizePermitHeight
		{
			get
			{
				return _oversizePermitHeight;
			}
			set
			{
				if (value.Length > 1)
				{
					_oversizePermitHeight = value.Substring(0, 1);
				}
				else
				{
					_oversizePermitHeight = GetAutoTrimmedField(value, 1);
				}
			}
		}

		///
		/// <summary>
		/// TIP layout length (1). When AutoTrimFields is false (default setting) setting this property with fewer
		/// characters will automatically right-pad with spaces; when AutoTrimFields is true the value is trimmed.
		/// Attempting to set more characters will result in the value being truncated.
		/// </summary>
		///
		public string OversizePermitWidth
		{
			get
			{
				return _oversizePermitWidth;
			}
			set
			{
				if (value.Length > 1)
				{
					_oversizePermitWidth = value.Substring(0, 1);
				}
				else
				{
					_oversizePermitWidth = GetAutoTrimmedField(value, 1);
				}
			}
		}

		///
		/// <summary>
		/// TIP layout length (4). When AutoTrimFields is false (default setting) setting this property with fewer
		/// characters will automatically right-pad with spaces; when AutoTrimFields is true the value is trimmed.
		/// Attempting to set more characters will result in the value being truncated.
		/// </summary>
		///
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
					_modifiedTime = value.Substring(0, 4);
				}
				else
				{
					_modifiedTime = GetAutoTrimmedField(value, 4);
				}
			}
		}

		///
		/// <summary>
		/// TIP layout length (4). When AutoTrimFields is false (default setting) setting this property with fewer
		/// characters will automatically right-pad with spaces; when AutoTrimFields is true the value is trimmed.
		/// Attempting to set more characters will result in the value being truncated.
		/// </summary>
		///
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
					_createdTime = GetAutoTrimmedField(value, 4);
				}
			}
		}

		///
		/// <summary>
		/// TIP layout length (658). When AutoTrimFields is false (default setting) setting this property with fewer
		/// characters will automatically right-pad with spaces; when AutoTrimFields is true the value is trimmed.
		/// Attempting to set more characters will result in the value being truncated.
		/// </summary>
		///
		public string Filler1
		{
			get
			{
				return _filler1;
			}
			set
			{
				// Filler1 is the last field and fills the record out to 1000 characters (342 +
				// 658).
				if (value.Length > 658)
				{
					_filler1 = value.Substring(0, 658);
				}
				else
				{
					_filler1 = GetAutoTrimmedField(value, 658);
				}
			}
		}

		#endregion
		#endregion

		#region private variables
		private bool _disposed = false;
		private bool _autoTrimFields = false;
		/// <summary>
		/// These hold intermediate state for building and splitting the buffer. They are not part
		/// of the record's fields.
		/// </summary>
		private string _recordToSplit;
		private short _nextStartField;
		private string _recordToBuild;
		#endregion

		#region Truck_Bus_ME_Private_Fields
		/// <summary>
		/// This equals the start of the last field plus its length: 342 + 658 = 1000. Changing any
		/// field length means changing this value and every later start position.
		/// </summary>
		private short _fixedRecordLength = 1000;
		/// <summary>
		/// This must equal the number of cases handled by tFieldName, tFieldLength, tGetFieldValue
		/// and tSetFieldValue (0 to 53). Every loop runs from 0 to tFieldCount - 1.
		/// </summary>
		private int _fieldCount = 54;
		/// <summary>
		/// Fields start as string.Empty, not padded. A value is padded only when its setter runs,
		/// or when the buffer getter pads it.
		/// </summary>
		private string _dataVersion = string.Empty;
		private string _accidentnum = string.Empty;
		private string _vehNum = string.Empty;
		private string _modifiedDate = string.Empty;
		private string _modifiedID = string.Empty;
		private string _createdDate = string.Empty;
		private string _createdID = string.Empty;
		private string _placardNumber = string.Empty;
		private string _streetPreDir = string.Empty;
		private string _streetPostDir = string.Empty;
		private string _filler = string.Empty;
		private string _carrierUS_DOT = string.Empty;
		private string _carrierICC_MC = string.Empty;
		private string _interStatecarrier = string.Empty;
		private string _carrierName = string.Empty;
		private string _jur = string.Empty;
		private string _cITY = string.Empty;
		private string _state = string.Empty;
		private string _zIP = string.Empty;
		private string _streetNum = string.Empty;
		private string _streetName = string.Empty;
		private string _streetSuf = string.Empty;
		private string _streetApt = string.Empty;
		private string _sourceOfCarrierName = string.Empty;
		private string _commodityCode = string.Empty;
		private string _commodityName = string.Empty;
		private string _cargoBodyType = string.Empty;
		private string _trafficWay = string.Empty;
		private string _trafficAccess = string.Empty;
		private string _gVW_Specification = string.Empty;
		private string _gVW_Registered = string.Empty;
		private string _gVW_Boosted = string.Empty;
		private string _hazmatPlacard = string.Empty;
		private string _placardFourDigit = string.Empty;
		private string _placardName = string.Empty;
		private string _hazmatReleased = string.Empty;
		private string _hazmatClass = string.Empty;
		private string _firstEvent = string.Empty;
		private string _secondEvent = string.Empty;
		private string _thirdEvent = string.Empty;
		private string _fourthEvent = string.Empty;
		private string _cargoCode = string.Empty;
		private string _lengthOverall = string.Empty;
		private string _trailerLength = string.Empty;
		private string _howTransported = string.Empty;
		private string _lengthFrontToRearAxle = string.Empty;
		private string _lengthRDAxleToRMAxle = string.Empty;
		private string _oversizePermitWeight = string.Empty;
		private string _oversizePermitLength = string.Empty;
		private string _oversizePermitHeight = string.Empty;
		private string _oversizePermitWidth = string.Empty;
		private string _modifiedTime = string.Empty;
		private string _createdTime = string.Empty;
		private string _filler1 = string.Empty;
		#endregion

		/// <summary>
		/// Create an instance of the TruckBusME class.
		/// </summary>
		public TruckBusME()
		{
		}

		#region interface methods
		/// <summary>
		/// Clean up resources.
		/// </summary>
		public void Dispose()
		{
			// Dispose only sets a flag; it releases no resources. Calling it again does nothing.
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Clean up resource.
		/// </summary>
		/// <param name="disposing">Owner is being disposed.</param>
		private void Dispose(bool disposing)
		{
			if (!this._disposed)
			{
				this._disposed = true;
			}
		}
		/// <summary>
		/// Returns the name of the field corresponding to a specific field number.
		/// </summary>
		/// <param name="fieldNumber">The number of the column to look up.</param>
		/// <returns>Name of the field (column) or empty string if field does not exist.</returns>
		public string tFieldName(short fieldNumber)
		{
			// Names are returned exactly as the property names are spelled, including
			// "Accidentnum", "CITY" and "Jur". tFieldByName must use the same spelling.
			switch (fieldNumber)
			{
				case 0:
					return "DataVersion";
				case 1:
					return "Accidentnum";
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
					return "PlacardNumber";
				case 8:
					return "StreetPreDir";
				case 9:
					return "StreetPostDir";
				case 10:
					return "Filler";
				case 11:
					return "CarrierUS_DOT";
				case 12:
					return "CarrierICC_MC";
				case 13:
					return "InterStatecarrier";
				case 14:
					return "CarrierName";
				case 15:
					return "Jur";
				case 16:
					return "CITY";
				case 17:
					return "State";
				case 18:
					return "ZIP";
				case 19:
					return "StreetNum";
				case 20:
					return "StreetName";
				case 21:
					return "StreetSuf";
				case 22:
					return "StreetApt";
				case 23:
					return "SourceOfCarrierName";
				case 24:
					return "CommodityCode";
				case 25:
					return "CommodityName";
				case 26:
					return "CargoBodyType";
				case 27:
					return "TrafficWay";
				case 28:
					return "TrafficAccess";
				case 29:
					return "GVW_Specification";
				case 30:
					return "GVW_Registered";
				case 31:
					return "GVW_Boosted";
				case 32:
					return "HazmatPlacard";
				case 33:
					return "PlacardFourDigit";
				case 34:
					return "PlacardName";
				case 35:
					return "HazmatReleased";
				case 36:
					return "HazmatClass";
				case 37:
					return "FirstEvent";
				case 38:
					return "SecondEvent";
				case 39:
					return "ThirdEvent";
				case 40:
					return "FourthEvent";
				case 41:
					return "CargoCode";
				case 42:
					return "LengthOverall";
				case 43:
					return "TrailerLength";
				case 44:
					return "HowTransported";
				case 45:
					return "LengthFrontToRearAxle";
				case 46:
					return "LengthRDAxleToRMAxle";
				case 47:
					return "OversizePermitWeight";
				case 48:
					return "OversizePermitLength";
				case 49:
					return "OversizePermitHeight";
				case 50:
					return "OversizePermitWidth";
				case 51:
					return "ModifiedTime";
				case 52:
					return "CreatedTime";
				case 53:
					return "Filler1";
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// Returns the number of the field corresponding to a specific field name.
		/// </summary>
		/// <param name="fieldName">The name of the field to look up.</param>
		/// <returns>Number of the field (column) or -1 if field does not exist.</returns>
		public short tFieldByName(string fieldName)
		{
			// The switch compares strings ordinally and is case sensitive. "City" or "zip" return
			// -1.
			switch (fieldName)
			{
				case "DataVersion":
					return 0;
				case "Accidentnum":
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
				case "PlacardNumber":
					return 7;
				case "StreetPreDir":
					return 8;
				case "StreetPostDir":
					return 9;
				case "Filler":
					return 10;
				case "CarrierUS_DOT":
					return 11;
				case "CarrierICC_MC":
					return 12;
				case "InterStatecarrier":
					return 13;
				case "CarrierName":
					return 14;
				case "Jur":
					return 15;
				case "CITY":
					return 16;
				case "State":
					return 17;
				case "ZIP":
					return 18;
				case "StreetNum":
					return 19;
				case "StreetName":
					return 20;
				case "StreetSuf":
					return 21;
				case "StreetApt":
					return 22;
				case "SourceOfCarrierName":
					return 23;
				case "CommodityCode":
					return 24;
				case "CommodityName":
					return 25;
				case "CargoBodyType":
					return 26;
				case "TrafficWay":
					return 27;
				case "TrafficAccess":
					return 28;
				case "GVW_Specification":
					return 29;
				case "GVW_Registered":
					return 30;
				case "GVW_Boosted":
					return 31;
				case "HazmatPlacard":
					return 32;
				case "PlacardFourDigit":
					return 33;
				case "PlacardName":
					return 34;
				case "HazmatReleased":
					return 35;
				case "HazmatClass":
					return 36;
				case "FirstEvent":
					return 37;
				case "SecondEvent":
					return 38;
				case "ThirdEvent":
					return 39;
				case "FourthEvent":
					return 40;
				case "CargoCode":
					return 41;
				case "LengthOverall":
					return 42;
				case "TrailerLength":
					return 43;
				case "HowTransported":
					return 44;
				case "LengthFrontToRearAxle":
					return 45;
				case "LengthRDAxleToRMAxle":
					return 46;
				case "OversizePermitWeight":
					return 47;
				case "OversizePermitLength":
					return 48;
				case "OversizePermitHeight":
					return 49;
				case "OversizePermitWidth":
					return 50;
				case "ModifiedTime":
					return 51;
				case "CreatedTime":
					return 52;
				case "Filler1":
					return 53;
				default:
					return -1;
			}
		}

		/// <summary>
		/// Returns the fixed length start position for a specific field number.
		/// </summary>
		/// <param name="fieldNumber">Field number.</param>
		/// <returns>The start position for the field number, or 0 is field number doesn't exist.</returns>
		public short tFieldStartPosition(short fieldNumber)
		{
			// Start positions are 0-based offsets. Each equals the previous start plus the
			// previous length. VehNum starts at 22 = 2 + 20, and CarrierName starts at 89 = 88 +
			// 1.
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
					return 60;
				case 9:
					return 62;
				case 10:
					return 64;
				case 11:
					return 75;
				case 12:
					return 82;
				case 13:
					return 88;
				case 14:
					return 89;
				case 15:
					return 129;
				case 16:
					return 132;
				case 17:
					return 157;
				case 18:
					return 159;
				case 19:
					return 169;
				case 20:
					return 175;
				case 21:
					return 200;
				case 22:
					return 204;
				case 23:
					return 209;
				case 24:
					return 210;
				case 25:
					return 212;
				case 26:
					return 242;
				case 27:
					return 244;
				case 28:
					return 246;
				case 29:
					return 248;
				case 30:
					return 254;
				case 31:
					return 260;
				case 32:
					return 266;
				case 33:
					return 267;
				case 34:
					return 271;
				case 35:
					return 301;
				case 36:
					return 302;
				case 37:
					return 304;
				case 38:
					return 306;
				case 39:
					return 308;
				case 40:
					return 310;
				case 41:
					return 312;
				case 42:
					return 314;
				case 43:
					return 317;
				case 44:
					return 320;
				case 45:
					return 322;
				case 46:
					return 326;
				case 47:
					return 330;
				case 48:
					return 331;
				case 49:
					return 332;
				case 50:
					return 333;
				case 51:
					return 334;
				case 52:
					return 338;
				case 53:
					return 342;
				default:
					// An unknown number returns 0, which is also the real start of DataVersion.
					// Check the number against tFieldCount before relying on a 0 result.
					return 0;
			}
		}

		/// <summary>
		/// Returns the fixed length of a specific field number.
		/// </summary>
		/// <param name="fieldNumber">Field number.</param>
		/// <returns>The length for the field number, or 0 is field number doesn't exist.</returns>
		public short tFieldLength(short fieldNumber)
		{
			// This table must match the width each property setter truncates to. A mismatch would
			// let the buffer getter emit a field longer or shorter than the parser expects.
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
					return 6;
				case 8:
					return 2;
				case 9:
					return 2;
				case 10:
					return 11;
				case 11:
					return 7;
				case 12:
					return 6;
				case 13:
					return 1;
				case 14:
					return 40;
				case 15:
					return 3;
				case 16:
					return 25;
				case 17:
					return 2;
				case 18:
					return 10;
				case 19:
					return 6;
				case 20:
					return 25;
				case 21:
					return 4;
				case 22:
					return 5;
				case 23:
					return 1;
				case 24:
					return 2;
				case 25:
					return 30;
				case 26:
					return 2;
				case 27:
					return 2;
				case 28:
					return 2;
				case 29:
					return 6;
				case 30:
					return 6;
				case 31:
					return 6;
				case 32:
					return 1;
				case 33:
					return 4;
				case 34:
					return 30;
				case 35:
					return 1;
				case 36:
					return 2;
				case 37:
					return 2;
				case 38:
					return 2;
				case 39:
					return 2;
				case 40:
					return 2;
				case 41:
					return 2;
				case 42:
					return 3;
				case 43:
					return 3;
				case 44:
					return 2;
				case 45:
					return 4;
				case 46:
					return 4;
				case 47:
					return 1;
				case 48:
					return 1;
				case 49:
					return 1;
				case 50:
					return 1;
				case 51:
					return 4;
				case 52:
					return 4;
				case 53:
					return 658;
				default:
					// A length of 0 for an unknown number makes the buffer setter pass 0 to
					// GetField. GetField then takes all remaining text.
					return 0;
			}
		}

		/// <summary>
		/// Returns the value of a field matching specific field number in the record.
		/// </summary>
		/// <param name="fieldNumber">The number of the field in the record.</param>
		/// <returns>The field value corresponding to the supplied field number, or empty string if field number doesn't exist.</returns>
		public string tGetFieldValue(short fieldNumber)
		{
			// This returns the stored value as padded or trimmed by its setter. A field never set
			// still returns string.Empty.
			switch (fieldNumber)
			{
				case 0:
					return this.DataVersion;
				case 1:
					return this.Accidentnum;
				case 2:
					return this.VehNum;
				case 3:
					return this.ModifiedDate;
				case 4:
					return this.ModifiedID;
				case 5:
					return this.CreatedDate;
				case 6:
					return this.CreatedID;
				case 7:
					return this.PlacardNumber;
				case 8:
					return this.StreetPreDir;
				case 9:
					return this.StreetPostDir;
				case 10:
					return this.Filler;
				case 11:
					return this.CarrierUS_DOT;
				case 12:
					return this.CarrierICC_MC;
				case 13:
					return this.InterStatecarrier;
				case 14:
					return this.CarrierName;
				case 15:
					return this.Jur;
				case 16:
					return this.CITY;
				case 17:
					return this.State;
				case 18:
					return this.ZIP;
				case 19:
					return this.StreetNum;
				case 20:
					return this.StreetName;
				case 21:
					return this.StreetSuf;
				case 22:
					return this.StreetApt;
				case 23:
					return this.SourceOfCarrierName;
				case 24:
					return this.CommodityCode;
				case 25:
					return this.CommodityName;
				case 26:
					return this.CargoBodyType;
				case 27:
					return this.TrafficWay;
				case 28:
					return this.TrafficAccess;
				case 29:
					return this.GVW_Specification;
				case 30:
					return this.GVW_Registered;
				case 31:
					return this.GVW_Boosted;
				case 32:
					return this.HazmatPlacard;
				case 33:
					return this.PlacardFourDigit;
				case 34:
					return this.PlacardName;
				case 35:
					return this.HazmatReleased;
				case 36:
					return this.HazmatClass;
				case 37:
					return this.FirstEvent;
				case 38:
					return this.SecondEvent;
				case 39:
					return this.ThirdEvent;
				case 40:
					return this.FourthEvent;
				case 41:
					return this.CargoCode;
				case 42:
					return this.LengthOverall;
				case 43:
					return this.TrailerLength;
				case 44:
					return this.HowTransported;
				case 45:
					return this.LengthFrontToRearAxle;
				case 46:
					return this.LengthRDAxleToRMAxle;
				case 47:
					return this.OversizePermitWeight;
				case 48:
					return this.OversizePermitLength;
				case 49:
					return this.OversizePermitHeight;
				case 50:
					return this.OversizePermitWidth;
				case 51:
					return this.ModifiedTime;
				case 52:
					return this.CreatedTime;
				case 53:
					return this.Filler1;
				// An out-of-range number yields string.Empty and is not reported.
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// Sets the value of a field matching specific field number in the record.
		/// </summary>
		/// <param name="fieldNumber">The number of the field in the record.</param>
		/// <param name="fieldValue">The field value corresponding to the supplied field number.</param>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			// Each assignment goes through the property setter, so the value is cut to the field
			// width and then padded or trimmed. A number outside 0 to 53 is ignored without any
			// error. A null value throws NullReferenceException from the setter.
			switch (fieldNumber)
			{
				case 0:
					this.DataVersion = fieldValue;
					break;
				case 1:
					this.Accidentnum = fieldValue;
					break;
				case 2:
					this.VehNum = fieldValue;
					break;
				case 3:
					this.ModifiedDate = fieldValue;
					break;
				case 4:
					this.ModifiedID = fieldValue;
					break;
				case 5:
					this.CreatedDate = fieldValue;
					break;
				case 6:
					this.CreatedID = fieldValue;
					break;
				case 7:
					this.PlacardNumber = fieldValue;
					break;
				case 8:
					this.StreetPreDir = fieldValue;
					break;
				case 9:
					this.StreetPostDir = fieldValue;
					break;
				case 10:
					this.Filler = fieldValue;
					break;
				case 11:
					this.CarrierUS_DOT = fieldValue;
					break;
				case 12:
					this.CarrierICC_MC = fieldValue;
					break;
				case 13:
					this.InterStatecarrier = fieldValue;
					break;
				case 14:
					this.CarrierName = fieldValue;
					break;
				case 15:
					this.Jur = fieldValue;
					break;
				case 16:
					this.CITY = fieldValue;
					break;
				case 17:
					this.State = fieldValue;
					break;
				case 18:
					this.ZIP = fieldValue;
					break;
				case 19:
					this.StreetNum = fieldValue;
					break;
				case 20:
					this.StreetName = fieldValue;
					break;
				case 21:
					this.StreetSuf = fieldValue;
					break;
				case 22:
					this.StreetApt = fieldValue;
					break;
				case 23:
					this.SourceOfCarrierName = fieldValue;
					break;
				case 24:
					this.CommodityCode = fieldValue;
					break;
				case 25:
					this.CommodityName = fieldValue;
					break;
				case 26:
					this.CargoBodyType = fieldValue;
					break;
				case 27:
					this.TrafficWay = fieldValue;
					break;
				case 28:
					this.TrafficAccess = fieldValue;
					break;
				case 29:
					this.GVW_Specification = fieldValue;
					break;
				case 30:
					this.GVW_Registered = fieldValue;
					break;
				case 31:
					this.GVW_Boosted = fieldValue;
					break;
				case 32:
					this.HazmatPlacard = fieldValue;
					break;
				case 33:
					this.PlacardFourDigit = fieldValue;
					break;
				case 34:
					this.PlacardName = fieldValue;
					break;
				case 35:
					this.HazmatReleased = fieldValue;
					break;
				case 36:
					this.HazmatClass = fieldValue;
					break;
				case 37:
					this.FirstEvent = fieldValue;
					break;
				case 38:
					this.SecondEvent = fieldValue;
					break;
				case 39:
					this.ThirdEvent = fieldValue;
					break;
				case 40:
					this.FourthEvent = fieldValue;
					break;
				case 41:
					this.CargoCode = fieldValue;
					break;
				case 42:
					this.LengthOverall = fieldValue;
					break;
				case 43:
					this.TrailerLength = fieldValue;
					break;
				case 44:
					this.HowTransported = fieldValue;
					break;
				case 45:
					this.LengthFrontToRearAxle = fieldValue;
					break;
				case 46:
					this.LengthRDAxleToRMAxle = fieldValue;
					break;
				case 47:
					this.OversizePermitWeight = fieldValue;
					break;
				case 48:
					this.OversizePermitLength = fieldValue;
					break;
				case 49:
					this.OversizePermitHeight = fieldValue;
					break;
				case 50:
					this.OversizePermitWidth = fieldValue;
					break;
				case 51:
					this.ModifiedTime = fieldValue;
					break;
				case 52:
					this.CreatedTime = fieldValue;
					break;
				case 53:
					this.Filler1 = fieldValue;
					break;
			}
		}

		/// <summary>
		/// Clears all the fields in the record.
		/// </summary>
		public void tClearRec()
		{
			// Clearing goes through the same setters, so the AutoTrimFields setting decides
			// whether cleared fields hold spaces or empty strings.
			for (short i = 0; i <= this.tFieldCount - 1; i++)
			{
				// With AutoTrimFields false, an empty string is padded to the field width. A
				// cleared record therefore holds spaces, not empty strings; Accidentnum becomes 20
				// spaces. With trimming on, each field holds string.Empty.
				this.tSetFieldValue(i, string.Empty);
			}
		}

		/// <summary>
		/// Uses the <b>tRecBuffer</b> property from the supplied object to set the values of all the fields in this instance.
		/// </summary>
		/// <param name="sourceRecObj">An instance of the object from which to copy field values.</param>
		public void tClone(object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					// If the object type is equal to this object type, then copy
					// the source buffer to this buffer.  This provides a clone.
					if (sourceRecObj.GetType().Name == this.GetType().Name)
					{
						// The types are compared by Name only, not by full name. The tRecBuffer
						// property is taken from this type and invoked on the source. A source of
						// another type with the same Name makes GetValue throw, which lands in the
						// catch below and clears this record.
						this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					}
					else
					{
						// A different type is not an error. It clears the record the same way a
						// null source does.
						this.tRecBuffer = string.Empty;
					}
				}
				else
				{
					// A null source clears the record instead of throwing.
					this.tRecBuffer = string.Empty;
				}
			}
			catch
			{
				// Any failure while copying leaves this record cleared rather than partly copied.
				// An empty buffer makes the first GetField throw, so every field is set from
				// string.Empty.
				this.tRecBuffer = string.Empty;
			}
		}

		/// <summary>
		/// Method applied to field when setting property.
		/// </summary>
		/// <param name="fieldValue">Alphanumeric field value to get.</param>
		/// <param name="fieldLength">Field length (maximum length for field).</param>
		/// <returns>Trimmed field value if AutoTrimFields is true, otherwise fieldValue right-padded to fieldLength.</returns>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			// Callers truncate first, so fieldValue is never longer than fieldLength here.
			// Trimming can make it shorter than the field. Padding makes it exactly fieldLength.
			if (_autoTrimFields)
			{
				return fieldValue.Trim();
			}
			else
			{
				// PadRight only adds spaces and never shortens. This relies on the caller's length
				// check to keep the value within the field.
				return fieldValue.PadRight(fieldLength);
			}
		}

		/// <summary>
		/// Prepare to build the record string.
		/// </summary>
		private void PrepAddToRecord()
		{
			// The build buffer is shared instance state. It is reset at the start of every
			// tRecBuffer read, so two reads never accumulate.
			_recordToBuild = string.Empty;
		}

		/// <summary>
		/// Add a new field to the built up record string.
		/// </summary>
		/// <param name="field">The new field to add.</param>
		/// <param name="fieldLength">Optional length of field, pad to this value, set to -1 to leave field untouched.</param>
		private void AddToRecord(string field, short fieldLength)
		{
			// A length of -1 appends the text as given. The buffer getter pads each field itself
			// before calling with -1.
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
		/// Prepare to split the record into parts.
		/// </summary>
		/// <param name="entireRecord">Whole record represented as single fixed width string.</param>
		private void PrepGetField(string entireRecord)
		{
			// The split state is shared instance state. Only one parse may run at a time on an
			// instance.
			_recordToSplit = entireRecord;
			// The read position is 1-based; GetField subtracts one before calling Substring. The
			// position is a short, which is wide enough for the 1000-character record.
			_nextStartField = 1;
		}

		/// <summary>
		/// Get the next field from the record being split.
		/// </summary>
		/// <param name="fieldLength">Maximum length of field, set to -1 to get all remaining text.</param>
		/// <returns>The field if it was available, otherwise string.Empty.</returns>
		private string GetField(short fieldLength)
		{
			string field = string.Empty;

			try
			{
				// A position of -1 means earlier reading ended or failed. The field stays
				// string.Empty without touching the buffer.
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						// Positions are 1-based here, so one is subtracted for the 0-based
						// Substring. If the record is too short for the whole field, Substring
						// throws. Nothing is returned for that field, even when part of it is
						// present.
						field = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField += fieldLength;

						// The record may end exactly at a field boundary. For a 1000-character
						// buffer, Filler1 moves the position to 1001, which is past the end, so
						// reading stops cleanly. A following call returns string.Empty instead of
						// throwing.
						if (_nextStartField > _recordToSplit.Length)
						{
							_nextStartField = -1; // No more fields to get.
						}
					}
					else
					{
						// A length of zero or less takes all remaining text. Reading then stops,
						// because nothing is left to split.
						field = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1; // No more fields to get.
					}
				}
			}
			catch
			{
				// Once any read fails, _nextStartField stays -1. Every later GetField call then
				// returns string.Empty. A 500-character buffer still fills fields 0 to 52, which
				// end at 342. Filler1 needs positions 342 to 999, so it and anything after it come
				// back empty.
				_nextStartField = -1; // No more fields to get.
				return string.Empty;
			}

			return field;
		}

		/// <summary>
		/// Get the whole record as a string with specified fixed length.
		/// </summary>
		/// <param name="smallestLength">The minimum length of the record string to generate.</param>
		/// <returns>
		/// If length of record equals or exceeds smallestLength then returns the entire record. 
		/// If length of the record is smaller than smallestLength then the record is right padded with
		/// spaces to ensure the smallestLength is respected.
		/// </returns>
		private string GetRecord(short smallestLength)
		{
			string recordString = string.Empty;

			// When the built record is already at least smallestLength, it is returned unchanged,
			// including any extra text.
			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					// PadRight brings the record up to smallestLength; a 990-character build gains
					// 10 trailing spaces.
					recordString = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					recordString = _recordToBuild;
				}
			}
			else
			{
				recordString = _recordToBuild;
			}

			return recordString;
		}
		#endregion
	}
}
