/*
 * Converts between one fixed-width text record of 151 characters and 22 named string fields.
 * Parallel switch tables give each field number its name, start position, width and value
 * accessors. The tRecBuffer setter walks field numbers in order and cuts consecutive slices
 * through a shared cursor. Its getter pads each value to its width and joins the values into a
 * separate accumulator. Every field write goes through a property setter that truncates to the
 * width and then pads or trims, depending on AutoTrimFields. tClone copies another instance by
 * round-tripping its buffer.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	[Serializable()]
    public class CitLocCondString : IDisposable, IZalveroCommonObject
    {
        #region Private Fields

        /// <summary>
        /// Only Dispose(bool) reads or writes this flag; nothing else in the class checks it.
        /// </summary>
        private bool _disposed = false;

        /// <summary>
        /// Backing value for AutoTrimFields. GetAutoTrimmedField reads it on every field write, so
        /// it affects only values set after it changes.
        /// </summary>
        private bool _autoTrimFields = false;
 
        /// <summary>
        /// Record being cut into fields. PrepGetField sets it, and GetField reads it slice by
        /// slice.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// One-based read position in _recordToSplit, or -1 once the record is used up or a slice
        /// fails. After that, GetField returns only empty strings.
        /// </summary>
        private short _nextStartField = 0;

        /// <summary>
        /// Accumulator that the tRecBuffer getter fills: PrepAddToRecord clears it, AddToRecord
        /// appends to it and GetRecord reads it.
        /// </summary>
        private string _recordToBuild;
		
        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets whether the values of new fields set are to be automatically trimmed of their whitespace.
		/// Default value is false.
		/// <remarks>
		/// When false, the values of the fields set are padded with whitespace to match their declared length.
		/// When true, the values of the fields set are returned as is and not padded with any whitespace.
		/// The spaces are not trimmed from the set tRecBuffer property.
		/// </remarks>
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
                // Reads the current record and writes it back, so every field passes through its
                // setter again under the new mode. For example, City "Austin" padded to 25 becomes
                // "Austin" when trimming is turned on, and turning it off pads it back to 25.
                tRecBuffer = tRecBuffer;
            }
        }

        /// <summary>
		/// Gets the number of fields.
		/// <remarks>
		/// Conditional fields are counted as occupying a single field.
		/// </remarks>
        /// </summary>
		public Int32 tFieldCount
        {
            get
            {
                return _fieldCount;
            }
        }

		/// <summary>
		/// Gets the fixed portion of the record length.
		/// </summary>
		public Int16 tFixedRecLen
		{
			get
			{
				return _fixedRecordLength;
			}
		}
		
		/// <summary>
		/// Gets or sets all of the fields as a single string.
		/// <remarks>
		/// Individual fields are concatenated left-to-right, including the conditional ones.
		/// </remarks>
		/// </summary>
		public string tRecBuffer
		{
			get
			{
				PrepAddToRecord();
				
				// Field numbers 0 to 21 in order define the layout of the record, so the tables
				// below must agree with this sequence.
				for (short i = 0; i <= tFieldCount - 1; i++)
				{
					// No name in tFieldName is VarPortion, so each field here takes the
					// fixed-width branch.
					if (tFieldName(i) != "VarPortion")
					{
						// Padding here restores the full width of values stored trimmed. Setters
						// already cap length, so each slot is exactly its width.
						AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
					}
					else if (tFieldName(i) == "VarPortion")
					{
						AddToRecord(tGetFieldValue(i), -1);
					}
				}
				
				// Pads a shorter result to 151 and leaves a longer one as it is. With every slot
				// padded, the result is exactly 151 characters.
				return GetRecord(tFixedRecLen);
			}
			set
			{
				// Resets the cursor to the start of the new value. Without this, parsing would
				// continue from where the previous assignment stopped.
				PrepGetField(value);
						
				for (short i = 0; i <= tFieldCount - 1; i++)
				{
					if (tFieldName(i) != "VarPortion")
					{
						// Takes the next slice of exactly the field's width. If the input runs out
						// partway through this field, GetField returns empty for it and for every
						// later field, so those fields become blank.
						tSetFieldValue(i, GetField(tFieldLength(i)));
					}
					else if (tFieldName(i) == "VarPortion")
					{
						tSetFieldValue(i, GetField(-1));
					}
				}
			}
		}	

        #endregion
	
		#region Public Fields

		/// <summary>
		/// Every field property follows this pattern. Input longer than the width is cut to it, for
		/// example "202401011230" becomes "20240101", without trimming. Shorter or exact-length
		/// input is padded or trimmed by GetAutoTrimmedField. A null value throws at value.Length.
		/// </summary>
		public string CourtDate
		{
			get { return _courtDate; }	
			set
			{
				if (value.Length > 8)
				{
					_courtDate = value.Substring(0, 8);
				}
				else
				{
					// Input of exactly 8 characters lands here, not in the truncation branch, so
					// slices from the record buffer are always trimmed or padded.
					_courtDate = GetAutoTrimmedField(value, 8);
				}
			}
 		}

		public string CourtTime
		{
			get { return _courtTime; }	
			set
			{
				if (value.Length > 4)
				{
					_courtTime = value.Substring(0, 4);
				}
				else
				{
					_courtTime = GetAutoTrimmedField(value, 4);
				}
			}
 		}

		public string CourtStatus
		{
			get { return _courtStatus; }	
			set
			{
				if (value.Length > 10)
				{
					_courtStatus = value.Substring(0, 10);
				}
				else
				{
					_courtStatus = GetAutoTrimmedField(value, 10);
				}
			}
 		}

		public string ViolationDate
		{
			get { return _violationDate; }	
			set
			{
				if (value.Length > 8)
				{
					_violationDate = value.Substring(0, 8);
				}
				else
				{
					_violationDate = GetAutoTrimmedField(value, 8);
				}
			}
 		}

		public string City
		{
			get { return _city; }	
			set
			{
				if (value.Length > 25)
				{
					_city = value.Substring(0, 25);
				}
				else
				{
					_city = GetAutoTrimmedField(value, 25);
				}
			}
 		}

		public string State
		{
			get { return _state; }	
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

		public string StreetName
		{
			get { return _streetName; }	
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

		public string StreetSuf
		{
			get { return _streetSuf; }	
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

		public string RoadConditions
		{
			get { return _roadConditions; }	
			set
			{
				if (value.Length > 1)
				{
					_roadConditions = value.Substring(0, 1);
				}
				else
				{
					_roadConditions = GetAutoTrimmedField(value, 1);
				}
			}
 		}

		public string NumberOfLanes
		{
			get { return _numberOfLanes; }	
			set
			{
				if (value.Length > 2)
				{
					_numberOfLanes = value.Substring(0, 2);
				}
				else
				{
					_numberOfLanes = GetAutoTrimmedField(value, 2);
				}
			}
 		}

		public string Divided
		{
			get { return _divided; }	
			set
			{
				if (value.Length > 1)
				{
					_divided = value.Substring(0, 1);
				}
				else
				{
					_divided = GetAutoTrimmedField(value, 1);
				}
			}
 		}

		public string Traffic
		{
			get { return _traffic; }	
			set
			{
				if (value.Length > 1)
				{
					_traffic = value.Substring(0, 1);
				}
				else
				{
					_traffic = GetAutoTrimmedField(value, 1);
				}
			}
 		}

		public string SchoolZone
		{
			get { return _schoolZone; }	
			set
			{
				if (value.Length > 1)
				{
					_schoolZone = value.Substring(0, 1);
				}
				else
				{
					_schoolZone = GetAutoTrimmedField(value, 1);
				}
			}
 		}

		public string ConstructionZone
		{
			get { return _constructionZone; }	
			set
			{
				if (value.Length > 1)
				{
					_constructionZone = value.Substring(0, 1);
				}
				else
				{
					_constructionZone = GetAutoTrimmedField(value, 1);
				}
			}
 		}

		public string WeatherVisibility
		{
			get { return _weatherVisibility; }	
			set
			{
				if (value.Length > 1)
				{
					_weatherVisibility = value.Substring(0, 1);
				}
				else
				{
					_weatherVisibility = GetAutoTrimmedField(value, 1);
				}
			}
 		}

		public string PostedSpeedLimit
		{
			get { return _postedSpeedLimit; }	
			set
			{
				if (value.Length > 3)
				{
					_postedSpeedLimit = value.Substring(0, 3);
				}
				else
				{
					_postedSpeedLimit = GetAutoTrimmedField(value, 3);
				}
			}
 		}

		public string MeasuredBy
		{
			get { return _measuredBy; }	
			set
			{
				if (value.Length > 1)
				{
					_measuredBy = value.Substring(0, 1);
				}
				else
				{
					_measuredBy = GetAutoTrimmedField(value, 1);
				}
			}
 		}

		public string InMPHZone
		{
			get { return _inMPHZone; }	
			set
			{
				if (value.Length > 3)
				{
					_inMPHZone = value.Substring(0, 3);
				}
				else
				{
					_inMPHZone = GetAutoTrimmedField(value, 3);
				}
			}
 		}

		public string CourtCode
		{
			get { return _courtCode; }	
			set
			{
				if (value.Length > 10)
				{
					_courtCode = value.Substring(0, 10);
				}
				else
				{
					_courtCode = GetAutoTrimmedField(value, 10);
				}
			}
 		}

		public string StreetPreDir
		{
			get { return _streetPreDir; }	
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

		public string StreetPostDir
		{
			get { return _streetPostDir; }	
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

		/// <summary>
		/// Width 36, starting at 115, ends the record at 151.
		/// </summary>
		public string Filler
		{
			get { return _filler; }	
			set
			{
				if (value.Length > 36)
				{
					_filler = value.Substring(0, 36);
				}
				else
				{
					_filler = GetAutoTrimmedField(value, 36);
				}
			}
 		}

		#endregion

		#region Private Fields

		/// <summary>
		/// Sum of all widths in tFieldLength: 8+4+10+8+25+2+25+4+1+2+1+1+1+1+1+3+1+3+10+2+2+36 =
		/// 151.
		/// </summary>
		private Int16 _fixedRecordLength = 151;

		/// <summary>
		/// Must equal the number of cases in the field tables, because loops use it as the upper
		/// bound for field numbers.
		/// </summary>
		private Int32 _fieldCount = 22;

		private string _courtDate = String.Empty;

		private string _courtTime = String.Empty;

		private string _courtStatus = String.Empty;

		private string _violationDate = String.Empty;

		private string _city = String.Empty;

		private string _state = String.Empty;

		private string _streetName = String.Empty;

		private string _streetSuf = String.Empty;

		private string _roadConditions = String.Empty;

		private string _numberOfLanes = String.Empty;

		private string _divided = String.Empty;

		private string _traffic = String.Empty;

		private string _schoolZone = String.Empty;

		private string _constructionZone = String.Empty;

		private string _weatherVisibility = String.Empty;

		private string _postedSpeedLimit = String.Empty;

		private string _measuredBy = String.Empty;

		private string _inMPHZone = String.Empty;

		private string _courtCode = String.Empty;

		private string _streetPreDir = String.Empty;

		private string _streetPostDir = String.Empty;

		private string _filler = String.Empty;

        #endregion

		#region Constructors/Destructors

		/// <summary>
		/// Fields start as String.Empty rather than padded, so tGetFieldValue returns "" until a
		/// value is set. tRecBuffer still yields 151 spaces.
		/// </summary>
		public CitLocCondString()
		{
		}

		#endregion

		#region IDisposable Members
  
		/// <summary>
		/// Disposal only sets the flag; no resource is released and the object stays usable
		/// afterwards.
		/// </summary>
		public void Dispose()
		{
		    Dispose(true);
		    GC.SuppressFinalize(this);
		}
		
		/// <summary>
		/// Repeated calls are harmless because the flag is only set the first time.
		/// </summary>
		private void Dispose(bool disposing)
		{
		    if (!(this._disposed))
		    {
	            _disposed = true;
		    }
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Gets the field name for a given field number.
		/// </summary>
		/// <param name="fieldNumber">Field number to reference.</param>
		public string tFieldName(Int16 fieldNumber)
		{
			// Numbers outside 0 to 21 return an empty string.
			switch (fieldNumber)
			{
				case 0:
				  return "CourtDate";
				case 1:
				  return "CourtTime";
				case 2:
				  return "CourtStatus";
				case 3:
				  return "ViolationDate";
				case 4:
				  return "City";
				case 5:
				  return "State";
				case 6:
				  return "StreetName";
				case 7:
				  return "StreetSuf";
				case 8:
				  return "RoadConditions";
				case 9:
				  return "NumberOfLanes";
				case 10:
				  return "Divided";
				case 11:
				  return "Traffic";
				case 12:
				  return "SchoolZone";
				case 13:
				  return "ConstructionZone";
				case 14:
				  return "WeatherVisibility";
				case 15:
				  return "PostedSpeedLimit";
				case 16:
				  return "MeasuredBy";
				case 17:
				  return "InMPHZone";
				case 18:
				  return "CourtCode";
				case 19:
				  return "StreetPreDir";
				case 20:
				  return "StreetPostDir";
				case 21:
				  return "Filler";
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// Gets the field number for a given field name.
		/// </summary>
		/// <param name="fieldName">Field name to reference.</param>
		public Int16 tFieldByName(string fieldName)
		{
			// Inverse of tFieldName. An unknown or differently cased name returns -1, which the
			// other lookups treat as out of range: empty name, length 0 and value "".
			switch (fieldName)
			{
				case "CourtDate":
				  return 0;
				case "CourtTime":
				  return 1;
				case "CourtStatus":
				  return 2;
				case "ViolationDate":
				  return 3;
				case "City":
				  return 4;
				case "State":
				  return 5;
				case "StreetName":
				  return 6;
				case "StreetSuf":
				  return 7;
				case "RoadConditions":
				  return 8;
				case "NumberOfLanes":
				  return 9;
				case "Divided":
				  return 10;
				case "Traffic":
				  return 11;
				case "SchoolZone":
				  return 12;
				case "ConstructionZone":
				  return 13;
				case "WeatherVisibility":
				  return 14;
				case "PostedSpeedLimit":
				  return 15;
				case "MeasuredBy":
				  return 16;
				case "InMPHZone":
				  return 17;
				case "CourtCode":
				  return 18;
				case "StreetPreDir":
				  return 19;
				case "StreetPostDir":
				  return 20;
				case "Filler":
				  return 21;
				default:
					return -1;
			}
		}

		/// <summary>
		/// Gets the starting position for a given field number.
		/// </summary>
		/// <param name="fieldNumber">Field number to reference.</param>
		public Int16 tFieldStartPosition(Int16 fieldNumber)
		{
			// Zero-based offsets, each equal to the previous start plus the previous width, for
			// example 30 + 25 = 55 for State. tRecBuffer does not read this table; it uses a
			// running cursor, so a change to a width must be mirrored here by hand.
			switch (fieldNumber)
			{
				case 0:
				  return 0;
				case 1:
				  return 8;
				case 2:
				  return 12;
				case 3:
				  return 22;
				case 4:
				  return 30;
				case 5:
				  return 55;
				case 6:
				  return 57;
				case 7:
				  return 82;
				case 8:
				  return 86;
				case 9:
				  return 87;
				case 10:
				  return 89;
				case 11:
				  return 90;
				case 12:
				  return 91;
				case 13:
				  return 92;
				case 14:
				  return 93;
				case 15:
				  return 94;
				case 16:
				  return 97;
				case 17:
				  return 98;
				case 18:
				  return 101;
				case 19:
				  return 111;
				case 20:
				  return 113;
				case 21:
				  return 115;
				default:
					return 0;
			}
		}

		/// <summary>
		/// Gets the length for a given field number.
		/// </summary>
		/// <param name="fieldNumber">Field number to reference.</param>
		public Int16 tFieldLength(Int16 fieldNumber)
		{
			// These widths both size the slices GetField cuts and set the padding in the
			// tRecBuffer getter. Out-of-range numbers return 0.
			switch (fieldNumber)
			{
				case 0:
				  return 8;
				case 1:
				  return 4;
				case 2:
				  return 10;
				case 3:
				  return 8;
				case 4:
				  return 25;
				case 5:
				  return 2;
				case 6:
				  return 25;
				case 7:
				  return 4;
				case 8:
				  return 1;
				case 9:
				  return 2;
				case 10:
				  return 1;
				case 11:
				  return 1;
				case 12:
				  return 1;
				case 13:
				  return 1;
				case 14:
				  return 1;
				case 15:
				  return 3;
				case 16:
				  return 1;
				case 17:
				  return 3;
				case 18:
				  return 10;
				case 19:
				  return 2;
				case 20:
				  return 2;
				case 21:
				  return 36;
				default:
					return 0;
			}
		}

		/// <summary>
		/// Gets a field value.
		/// </summary>
		/// <param name="fieldNumber">Field number to reference.</param>
		public string tGetFieldValue(Int16 fieldNumber)
		{
			// Returns the stored value, which is padded or trimmed according to the AutoTrimFields
			// setting at the time it was written.
			switch (fieldNumber)
			{
				case 0:
				  return CourtDate;
				case 1:
				  return CourtTime;
				case 2:
				  return CourtStatus;
				case 3:
				  return ViolationDate;
				case 4:
				  return City;
				case 5:
				  return State;
				case 6:
				  return StreetName;
				case 7:
				  return StreetSuf;
				case 8:
				  return RoadConditions;
				case 9:
				  return NumberOfLanes;
				case 10:
				  return Divided;
				case 11:
				  return Traffic;
				case 12:
				  return SchoolZone;
				case 13:
				  return ConstructionZone;
				case 14:
				  return WeatherVisibility;
				case 15:
				  return PostedSpeedLimit;
				case 16:
				  return MeasuredBy;
				case 17:
				  return InMPHZone;
				case 18:
				  return CourtCode;
				case 19:
				  return StreetPreDir;
				case 20:
				  return StreetPostDir;
				case 21:
				  return Filler;
				default:
					return string.Empty;
			}
		}
		
		/// <summary>
		/// Sets a field value.
		/// </summary>
		/// <param name="fieldNumber">Field number to reference.</param>
		/// <param name="fieldValue">Value to assign.</param>
		public void tSetFieldValue(Int16 fieldNumber, string fieldValue)
		{
			// Writes through the property setters, so truncation and padding apply. An unknown
			// number is silently ignored, and a null value throws inside the setter.
			switch (fieldNumber)
			{
				case 0:
				  CourtDate = fieldValue;
				  break;
				case 1:
				  CourtTime = fieldValue;
				  break;
				case 2:
				  CourtStatus = fieldValue;
				  break;
				case 3:
				  ViolationDate = fieldValue;
				  break;
				case 4:
				  City = fieldValue;
				  break;
				case 5:
				  State = fieldValue;
				  break;
				case 6:
				  StreetName = fieldValue;
				  break;
				case 7:
				  StreetSuf = fieldValue;
				  break;
				case 8:
				  RoadConditions = fieldValue;
				  break;
				case 9:
				  NumberOfLanes = fieldValue;
				  break;
				case 10:
				  Divided = fieldValue;
				  break;
				case 11:
				  Traffic = fieldValue;
				  break;
				case 12:
				  SchoolZone = fieldValue;
				  break;
				case 13:
				  ConstructionZone = fieldValue;
				  break;
				case 14:
				  WeatherVisibility = fieldValue;
				  break;
				case 15:
				  PostedSpeedLimit = fieldValue;
				  break;
				case 16:
				  MeasuredBy = fieldValue;
				  break;
				case 17:
				  InMPHZone = fieldValue;
				  break;
				case 18:
				  CourtCode = fieldValue;
				  break;
				case 19:
				  StreetPreDir = fieldValue;
				  break;
				case 20:
				  StreetPostDir = fieldValue;
				  break;
				case 21:
				  Filler = fieldValue;
				  break;
			}
		}

		/// <summary>
		/// Sets all of the fields to their string equivalent of NULL.
		/// </summary>
		public void tClearRec()
		{
			// Each field ends up as spaces of its width, or as "" when AutoTrimFields is true.
			for (Int16 i = 0; i <= tFieldCount - 1; i++)
			{
				tSetFieldValue(i, string.Empty);
			}
		}

        /// <summary>
        /// Copies the fields from the source object (may be null) to this instance.
        /// </summary>
        /// <param name="sourceRecObj">Source object from which to copy fields (may be null).</param>
        /// <remarks>
        /// Any fields that cannot be read from the source object are reset to their null values.
        /// If the source object is null or is a different type, this instance is reset to its null state.
        /// </remarks>
        public void tClone(object sourceRecObj)
        {

            try
            {
                if (sourceRecObj != null)
                {
                    // Only the simple type names are compared. The property is then read through
                    // this type's own metadata, so a source that metadata does not accept throws
                    // and lands in the catch.
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        // Copying the whole buffer re-parses the source under this instance's
                        // AutoTrimFields, rather than copying the source's stored padding.
                        tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                        return;
                    }
                }
                // Assigning an empty string makes the first slice fail, so every field resets to
                // blank.
                tRecBuffer = String.Empty;
            }
            catch
            {
                // Any exception during the copy leaves this instance cleared rather than partly
                // copied.
                tRecBuffer = String.Empty;
            }
        }


        #endregion
		
        #region Private Trim Methods
        /// <summary>
        /// Trim removes both leading and trailing spaces, so "  AB" is stored as "AB" and is
        /// left-aligned in its slot when the record is rebuilt.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, Int16 fieldLength)
        {
            if (_autoTrimFields)
            {
                return fieldValue.Trim();
            }
            // Pads on the right only, for example "AB" at width 4 becomes "AB  ". A longer value
            // never reaches here from the property setters.
            return fieldValue.PadRight(fieldLength);
        }
        #endregion

		#region Private Record Methods

        private void PrepAddToRecord()
        {
            // Must run before a sequence of AddToRecord calls, since AddToRecord only appends.
            _recordToBuild = string.Empty;
        }

        private void AddToRecord(string field, Int16 fieldLength)
        {
            // A width of zero or less appends the text as given. The tRecBuffer getter always
            // passes -1 and does its own padding.
            if (fieldLength > 0)
            {
                _recordToBuild = _recordToBuild + field.PadRight(fieldLength);
            }
            else
            {
                _recordToBuild = _recordToBuild + field;
            }
        }

        private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;
			// The cursor is one-based, so GetField subtracts 1 before calling Substring.
			_nextStartField = 1;		// 1-indexed
		}


		private string GetField(Int16 fieldLength)
		{
			string output = string.Empty;
			try
			{
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						output = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						// For example, after CourtDate the cursor moves from 1 to 9, so the
						// CourtTime slice starts at index 8.
						_nextStartField = (short)(_nextStartField + fieldLength);
						// Once the cursor passes the end, it is set to -1, so later calls return
						// empty. For a 151-character record, the cursor reaches 152 after Filler.
						if (_nextStartField > _recordToSplit.Length)
						{
							_nextStartField = -1;
						}
					}
					else
					{
						// A width of zero or less takes everything from the cursor to the end.
						output = _recordToSplit.Substring(_nextStartField - 1);		// Remainder	
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				// Reached when a slice overruns the record or the record is null. With 100
				// characters, field 17 needs indexes 98 to 100 and fails, so it is dropped rather
				// than cut short.
				_nextStartField = -1;
				return string.Empty;
			}
			return output;
		}

		private string GetRecord(Int16 smallestLength)
		{
			string output = string.Empty;
			// Output is only ever padded up to smallestLength, never cut down. A value of zero or
			// less returns the accumulated text unchanged.
			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					output = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					output = _recordToBuild;
				}
			}
			else
			{
				output = _recordToBuild;
			}
			return output;
		}
       #endregion

    }
}
