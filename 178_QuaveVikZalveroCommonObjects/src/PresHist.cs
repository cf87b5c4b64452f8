using System;
using QuaveVik.Zalvero.Common.Enumerations;
using System.Reflection;

namespace QuaveVik.Zalvero.Common.Objects
{
	#region Record ZALVERO_PresHist
	
	/// <summary>
	/// Table PresHist definition class.
	/// </summary>
	[Serializable()]
	public class PresHist : IDisposable, IZalveroCommonObject
	{
		// Private variable for defining whether this object has been disposed.
		private bool _disposed;

		// Private variable for defining whether to auto-trim all fields or not.
		private bool _autoTrimFields;
		
		// Default length of record.
		private Int16 _fixedRecordLength = 323;

		// Number of fields.

		private Int32 _fieldCount = 20;
		
		/// <summary>
		/// Returns whether to auto-trim all fields or not. When autotrim is set to true, the field will not be padded with spaces to the specified length.
		/// </summary>
		/// <value>
		/// Boolean indicating whether to auto-trim all fields or not. When autotrim is set to true,
		/// and field values are assigned to fields the field will not be padded with spaces to the specified length.
		/// </value>
		public Boolean AutoTrimFields
		{
			get
			{
				return _autoTrimFields;
			}
			
			// The new mode is stored before the buffer round-trip so that every setter sees it.
			// Reading tRecBuffer pads each field, and writing it back re-trims or re-pads every
			// field under the new mode. With auto-trim on, Trim also removes leading spaces, so
			// those are lost.
			set
			{
				// Set the autotrim value accordingly
				_autoTrimFields = value;

				// Refresh tRecBuffer property to either pad or trim field accordingly.
				tRecBuffer = tRecBuffer;
			
			}
		}

		/// <summary>
		/// Returns the number of fields.
		/// </summary>
		/// <value>
		/// Number of fields in the record.
		/// </value>
		public Int32 tFieldCount
		{
			get
			{
				return _fieldCount;
			}
		}


		/// <summary>
		/// Returns the fixed record length.
		/// </summary>
		/// <value>
		/// Fixed length of the record.
		/// </value>
		public Int16 tFixedRecLen
		{
			get
			{
				return _fixedRecordLength;
			}
		}
		
		/// <summary>
		///  Fixed length record buffer
		/// </summary>
		/// <remarks>
		/// The fixed segment of the record, as a single string (suitable for writing to a binary file, for instance).
		/// If there's any variable-length data, it it *not* included here.
		/// <para>For windows, setting the value of the property will update all the other properties of the current object.</para>
		/// <para>Accessing the property will cause all of the field values to be wrapped into a single string; this is the way the data
		/// is usually passed between processes or written to/read from a disk file.</para>
		/// <para>The record is always padded to its minimum length, if necessary.</para>
		/// <para>As an alternative to using the tRecBuffer property, you may set or get any or all of the individual data fields.</para>
		/// <para>The tClone property enables cloning from an existing record.</para>
		/// <para>Use the tRecBuffer property to get/set the interprocess communications buffer. Used to pass (or get) the entire record as 
		/// a single string. Useful for passing via .NET remoting, writing to a disk file, etc.</para>
		/// </remarks>
		public string tRecBuffer
		{
			get
			{
				// Ensure the check fields are padded if empty as original Access solution only appended check fields if record contained data.
				// Additionally the Access version one only padded fields so a maintenance would only write a portion of the actual
				// record to the database.
				string buildEntireRecord = string.Empty;
				PrepAddToRecord();
                // Each fixed value is padded to its width here because under auto-trim the stored
                // value may be shorter. This keeps every later field at its start position. Values
                // never exceed their width, so nothing is cut.
                for (Int16 count = 0; count <= tFieldCount - 1; count++)
                {
	                if (tFieldName(count) != "VarPortion")
	                {
		                // A length of 0 tells AddToRecord not to pad again; the value is already
		                // at full width.
		                AddToRecord(tGetFieldValue(count).PadRight(tFieldLength(count)), 0);
	                }
	                else if (tFieldName(count) == "VarPortion")
	                {
		                // The variable portion is appended as it stands, with no padding and no
		                // limit.
		                AddToRecord(tGetFieldValue(count), -1);
	                }
                }
				// The result is at least 323 characters. It is longer only when VarPortion holds
				// data.
				return GetRecord(tFixedRecLen);
			}
			set
			{
				// Prepare to split set field values.
				PrepGetField(value);

                // Fields must be read in field-number order, because GetField walks a cursor by
                // each length. Positions come only from the running sum of lengths, not from
                // tFieldStartPosition. Each value then goes through its property setter, which
                // pads or trims it according to AutoTrimFields.
                for (Int16 count = 0; count <= tFieldCount - 1; count++)
                {
	                if (tFieldName(count) != "VarPortion")
	                {
		                tSetFieldValue(count, GetField(tFieldLength(count)));
	                }
	                else if (tFieldName(count) == "VarPortion")
	                {
		                tSetFieldValue(count, GetField(-1));
	                }
                }
			}
		}
		
		//--------------------------------------------------------------
		// Private variables:
		private string _presNum = string.Empty;
		private string _sSN = string.Empty;
		private string _modifiedID = string.Empty;
        private string _startDate = string.Empty;
        private string _stopDate = string.Empty;
		private string _troop = string.Empty;
		private string _barracks = string.Empty;
		private string _drug = string.Empty;
		private string _dosage = string.Empty;
		private string _comments = string.Empty;
		private string _active = string.Empty;
        private string _startTime = string.Empty;
		private string _jailNum = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
		private string _createdID = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
		private string _filler = string.Empty;
		private string _varPortion = string.Empty;

		// Private members used to support RecordArray class.
		private string _recordToSplit;
		private Int16 _nextStartField;
		private string _recordToBuild;

		/// <summary>
		/// Defines the Prescription Number
		/// </summary>
		public string PresNum
		{
			get
			{
				return _presNum;
			}
			set
			{
				// All fixed-field setters follow this pattern. A value longer than the width is
				// cut to it without trimming, even under auto-trim, so a 65-character Drug keeps
				// its first 60 characters as they are. A null value throws on Length.
				if (value.Length > 4)
				{
					_presNum = value.Substring(0, 4);
				}
				else
				{
					_presNum = GetAutoTrimmedField(value, 4);
				}
			}
		}

		/// <summary>
		/// Defines the Offender Number
		/// </summary>
		public string SSN
		{
			get
			{
				return _sSN;
			}
			set
			{
				if (value.Length > 11)
				{
					_sSN = value.Substring(0, 11);
				}
				else
				{
					_sSN = GetAutoTrimmedField(value, 11);
				}
			}
		}
		
		/// <summary>
		/// Defines the operator who modified this record
		/// </summary>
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
			
        /// <summary>
        /// Defines the Starting Date
        /// </summary>
        public string StartDate
        {
            get
            {
                return _startDate;
            }
            set
            {
                if (value.Length > 8)
                {
	                _startDate = value.Substring(0, 8);
                }
                else
                {
                    _startDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>
        /// Defines the ending date 
        /// </summary>
        public string StopDate
        {
            get
            {
                return _stopDate;
            }
            set
            {
                if (value.Length > 8)
                {
	                _stopDate = value.Substring(0, 8);
                }
                else
                {
                    _stopDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
			
		/// <summary>
		/// Defines the Officer Line Number
		/// </summary>
		public string Troop
		{
			get
			{
				return _troop;
			}
			set
			{
				if (value.Length > 3)
				{
                    _troop = value.Substring(0, 3);
				}
				else
				{
                    _troop = GetAutoTrimmedField(value, 3);
				}
			}
		}	
			
		/// <summary>
		/// Defines the Unit
		/// </summary>
		public string Barracks
		{
			get
			{
				return _barracks;
			}
			set
			{
				if (value.Length > 3)
				{
					_barracks = value.Substring(0, 3);
				}
				else
				{
					_barracks = GetAutoTrimmedField(value, 3);
				}
			}
		}

		/// <summary>
		/// Defines the Drug desc
		/// </summary>
		public string Drug
		{
			get
			{
				return _drug;
			}
			set
			{
				if (value.Length > 60)
				{
					_drug = value.Substring(0, 60);
				}
				else
				{
					_drug = GetAutoTrimmedField(value, 60);
				}
			}
		}	

		/// <summary>
		/// Defines the Dosage
		/// </summary>
		public string Dosage
		{
			get
			{
				return _dosage;
			}
			set
			{
				if (value.Length > 60)
				{
					_dosage = value.Substring(0, 60);
				}
				else
				{
					_dosage = GetAutoTrimmedField(value, 60);
				}
			}
		}	
			
		/// <summary>
		/// Defines the Comments
		/// </summary>
		public string Comments
		{
			get
			{
				return _comments;
			}
			set
			{
				if (value.Length > 60)
				{
					_comments = value.Substring(0, 60);
				}
				else
				{
					_comments = GetAutoTrimmedField(value, 60);
				}
			}
		}

		/// <summary>
		/// Defines the Active Status
		/// </summary>
		public string Active
		{
			get
			{
				return _active;
			}
			set
			{
				if (value.Length > 1)
				{
					_active = value.Substring(0, 1);
				}
				else
				{
					_active = GetAutoTrimmedField(value, 1);
				}
			}
		}	
			
		/// <summary>
		/// Defines the Starting Time
		/// </summary>
		public string StartTime
		{
			get
			{
				return _startTime;
			}
			set
			{
				if (value.Length > 4)
				{
					_startTime = value.Substring(0, 4);
				}
				else
				{
					_startTime = GetAutoTrimmedField(value, 4);
				}
			}
		}

		/// <summary>
		/// Defines the State Jail Number
		/// </summary>
		public string JailNum
		{
			get
			{
				return _jailNum;
			}
			set
			{
				if (value.Length > 20)
				{
					_jailNum = value.Substring(0, 20);
				}
				else
				{
					_jailNum = GetAutoTrimmedField(value, 20);
				}
			}
		}	
			
        /// <summary>
        /// Defines the record created Date
        /// </summary>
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
	        
        /// <summary>
        /// Defines the record created Time
        /// </summary>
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
	        
		/// <summary>
		/// Defines the operator who created the record
		/// </summary>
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

        /// <summary>
        /// Defines the record modified Date
        /// </summary>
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
	        
        /// <summary>
        /// Defines the record modified Time
        /// </summary>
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
	        
		/// <summary>
		/// Defines an unused field
		/// </summary>
		public string Filler
		{
			get
			{
				return _filler;
			}
			set
			{
				if (value.Length > 43)
				{
					_filler = value.Substring(0, 43);
				}
				else
				{
					_filler = GetAutoTrimmedField(value, 43);
				}
			}
		}		
			
		/// <summary>
		/// Defines the Variable Data
		/// </summary>
		public string VarPortion
		{
			get
			{
				return _varPortion;
			}
			set
			{
				// Unlike the fixed fields, there is no length limit or padding here. A null value
				// is accepted and adds nothing to the buffer.
				_varPortion = value;
			}
		}
		
		// Constructor
		public PresHist()
		{
		}

		#region IDisposable Implementation
		
		/// <summary>
		/// Clears the object.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Clears the object.
		/// </summary>
		/// <param name="disposing">
		/// A boolean value indicating whether the Dispose method is called
		/// by developer.
		/// </param>
		private void Dispose(bool disposing)
		{
			// This only records that disposal happened. Field values are left as they are.
			if (!_disposed)
			{
				_disposed = true;
			}
		}

		#endregion

		#region Implementation of IZalveroCommonObject

		///<summary>
		/// Returns the name of the fields by field id.
		/// </summary>
		///
		/// <param name="fieldNumber">Short with the zero based field number to retrieve.</param>
		///
		/// <returns>A string with field name.</returns>
		///
		/// <remarks>Use this function to retrieve the name of a field in the current record by field number.</remarks>
		///
		public string tFieldName(Int16 fieldNumber)
		{
			switch (fieldNumber) 
			{
				case 0:
					return "PresNum";
				case 1:
					return "SSN";
				case 2:
					return "ModifiedID";
				case 3:
					return "StartDate";
				case 4:
					return "StopDate";
				case 5:
					return "Troop";
				case 6:
					return "Barracks";
				case 7:
					return "Drug";
				case 8:
					return "Dosage";
				case 9:
					return "Comments";
				case 10:
					return "Active";
				case 11:
					return "StartTime";
				case 12:
					return "JailNum";
				case 13:
					return "CreatedDate";
				case 14:
					return "CreatedTime";
				case 15:
					return "CreatedID";
				case 16:
					return "ModifiedDate";
				case 17:
					return "ModifiedTime";
				case 18:
					return "Filler";
				case 19:
					return "VarPortion";
				default:
					return String.Empty;
			}
		}

        ///<summary>
        /// Returns the field number for a named field
        /// </summary>
        ///
        /// <param name="fieldName">Name of the field to find.</param>
        ///
        /// <returns>Int16 - the field number.  -1 if not found.</returns>
        ///
        /// <remarks>Use this function to retrieve the field number in the current record for a named field</remarks>
        ///
		public Int16 tFieldByName(string fieldName)
		{
			// Matching is exact and case-sensitive. A null name falls through to -1.
			switch (fieldName) 
			{
				case "PresNum":
					return 0;
				case "SSN":
					return 1;
				case "ModifiedID":
					return 2;
				case "StartDate":
					return 3;
				case "StopDate":
					return 4;
				case "Troop":
					return 5;
				case "Barracks":
					return 6;
				case "Drug":
					return 7;
				case "Dosage":
					return 8;
				case "Comments":
					return 9;
				case "Active":
					return 10;
				case "StartTime":
					return 11;
				case "JailNum":
					return 12;
				case "CreatedDate":
					return 13;
				case "CreatedTime":
					return 14;
				case "CreatedID":
					return 15;
				case "ModifiedDate":
					return 16;
				case "ModifiedTime":
					return 17;
				case "Filler":
					return 18;
				case "VarPortion":
					return 19;
				default:
					return -1;
			}
		}

        ///<summary>
        /// Returns the starting position of a field by field id.
        /// </summary>
        ///
        /// <param name="fieldNumber">Short with the zero based field number to retrieve.</param>
        ///
        /// <returns>Int16 with the zero based starting position of the field number specified.</returns>
        ///
        /// <remarks>Use this function to retrieve the position of a field in the current record by field number.</remarks>
        ///
		public Int16 tFieldStartPosition(Int16 fieldNumber)
		{
			switch (fieldNumber) 
			{
				// Each start is the previous start plus the previous length, for example 0 + 4 = 4
				// for SSN and 4 + 11 = 15 for ModifiedID. Changing a width means updating the
				// later starts, the matching tFieldLength entry, the property's limit and
				// _fixedRecordLength together.
				case 0:
                    return 0;
				case 1:
                    return 4;
				case 2:
                    return 15;
				case 3:
                    return 22;
				case 4:
                    return 30;
				case 5:
                    return 38;
				case 6:
                    return 41;
				case 7:
                    return 44;
				case 8:
                    return 104;
				case 9:
                    return 164;
				case 10:
                    return 224;
				case 11:
                    return 225;
				case 12:
                    return 229;
				case 13:
                    return 249;
				case 14:
                    return 257;
				case 15:
                    return 261;
				case 16:
                    return 268;
				case 17:
                    return 276;
				case 18:
                    return 280;
				case 19:
                    // This equals the fixed record length: the 19 fixed widths sum to 323.
                    return 323;
				default:
					// An unknown field number gives 0, the same as field 0's start.
					return 0;
			}
		}
		
		///<summary>
		/// Returns the field length by field id.
		/// </summary>
		///
		/// <param name="fieldNumber">Short with the zero based field number to retrieve.</param>
		///
		/// <returns>Int16 with the field length of the field number specified.</returns>
		///
		/// <remarks>Use this function to retrieve the length of a field in the current record by field number.</remarks>
		///
		public Int16 tFieldLength(Int16 fieldNumber)
		{
			switch (fieldNumber) 
			{
				case 0:
					return 4;
				case 1:
					return 11;
				case 2:
					return 7;
				case 3:
					return 8;
				case 4:
					return 8;
				case 5:
					return 3;
				case 6:
					return 3;
				case 7:
					return 60;
				case 8:
					return 60;
				case 9:
					return 60;
				case 10:
					return 1;
				case 11:
					return 4;
				case 12:
					return 20;
				case 13:
					return 8;
				case 14:
					return 4;
				case 15:
					return 7;
				case 16:
					return 8;
				case 17:
					return 4;
				case 18:
					return 43;
				case 19:
					// tRecBuffer does not use this length. VarPortion is read as the remainder of
					// the buffer and written unpadded.
					return 16061;
				default:
					return 0;
			}
		}
		
		///<summary>
		/// Returns a field by field id.
		/// </summary>
		///
		/// <param name="fieldNumber">Short with the zero based field number to retrieve.</param>
		///
		/// <returns>A string with value for the field requested.</returns>
		///
		/// <remarks>Use this function to retrieve the value of a field in the current record by field number.</remarks>
		///
		public string tGetFieldValue(Int16 fieldNumber)
		{
			switch (fieldNumber) 
			{
				case 0:
					return PresNum;
				case 1:
					return SSN;
				case 2:
					return ModifiedID;
				case 3:
					return StartDate;
				case 4:
					return StopDate;
				case 5:
					return Troop;
				case 6:
					return Barracks;
				case 7:
					return Drug;
				case 8:
					return Dosage;
				case 9:
					return Comments;
				case 10:
					return Active;
				case 11:
					return StartTime;
				case 12:
					return JailNum;
				case 13:
					return CreatedDate;
				case 14:
					return CreatedTime;
				case 15:
					return CreatedID;
				case 16:
					return ModifiedDate;
				case 17:
					return ModifiedTime;
				case 18:
					return Filler;
				case 19:
					return VarPortion;
				default:
					return String.Empty;
			}
		}
		
		///<summary>
		/// Sets a field by field id.
		/// </summary>
		///
		/// <param name="fieldNumber">Int16 with the zero based field number set.</param>
		/// <param name="fieldValue">A string with the string to assign to the field</param>
		///
		/// <remarks>Use this function to set the value of a field in the current record by field number.</remarks>
		///
		public void tSetFieldValue(Int16 fieldNumber, string fieldValue)
		{
			switch (fieldNumber) 
			{
				case 0:
					PresNum = fieldValue;
					break;
				case 1:
					SSN = fieldValue;
					break;
				case 2:
					ModifiedID = fieldValue;
					break;
				case 3:
					StartDate = fieldValue;
					break;
				case 4:
					StopDate = fieldValue;
					break;
				case 5:
					Troop = fieldValue;
					break;
				case 6:
					Barracks = fieldValue;
					break;
				case 7:
					Drug = fieldValue;
					break;
				case 8:
					Dosage = fieldValue;
					break;
				case 9:
					Comments = fieldValue;
					break;
				case 10:
					Active = fieldValue;
					break;
				case 11:
					StartTime = fieldValue;
					break;
				case 12:
					JailNum = fieldValue;
					break;
				case 13:
					CreatedDate = fieldValue;
					break;
				case 14:
					CreatedTime = fieldValue;
					break;
				case 15:
					CreatedID = fieldValue;
					break;
				case 16:
					ModifiedDate = fieldValue;
					break;
				case 17:
					ModifiedTime = fieldValue;
					break;
				case 18:
					Filler = fieldValue;
					break;
				case 19:
					VarPortion = fieldValue;
					break;
			}
		}
		
		///<summary>
		/// Clears all fields in the record.
		/// </summary>
		///
		/// <remarks>Use this function to assign all fields to empty strings.</remarks>
		///
		public void tClearRec()
		{
			// Use the fieldcount search to clear relevant data
			for (Int16 fieldCount = 0; fieldCount <= this.tFieldCount; fieldCount++) 
			{
				// Going through tSetFieldValue means the setters apply. A cleared fixed field is
				// all spaces at its width unless auto-trim is on.
				tSetFieldValue(fieldCount, String.Empty);
			}
		}

        /// <summary>
        /// Copies the values from the specified object into the current object (the properties
        /// are set).  If the sourceRecObj is not the same type, the current object is reset to empty.
        /// </summary>
        /// <param name="sourceRecObj">An Object representing the object whose values will be used
        /// to set the current object. 
        /// </param>
        /// <remarks>Use this function to clone one record to another.</remarks>
        public void tClone(object sourceRecObj)
        {
			   try
				        {
				            if (sourceRecObj != null)
				            {
                                    // Only the simple type name is compared, not the namespace.
                                    // The buffer is then read through this type's tRecBuffer
                                    // property, so any failure lands in the catch.
                                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                                    {
						            this.tRecBuffer = (String)this.GetType().GetProperty("tRecBuffer")
											     .GetValue(sourceRecObj, null);
				            }
				            else
				            {
						            this.tRecBuffer = String.Empty;
				            }
				        }
				            else
				            {
				                 // Setting an empty buffer makes the first GetField fail, so every
				                 // field is set to empty. Without auto-trim each fixed field then
				                 // holds spaces to its width, for example PresNum becomes "    ".
				                 this.tRecBuffer = String.Empty;
				            }
				        } catch {
                    // Any error leaves this object in the same state as a null source.
                    this.tRecBuffer = String.Empty;
				        }
        }

		#endregion
		
		#region Helper functions used by class

		///<summary>
		/// Depending on the value of the AutoTrim property this function will either Trim the string or PadRight spaces at the end.
		/// </summary>
		///
		/// <param name="fieldValue">String with the string to auto-trim or pad.</param>
		/// <param name="fieldLength">Int16 with the length to pad.</param>
		///
		/// <returns>A string that is either trimmed or padded with spaces</returns>
		///
		/// <remarks>Use this function to automatically pad or trim a field based on AutoTrim boolean value, set it to true to enable auto-trimming.</remarks>
		///
		private string GetAutoTrimmedField(string fieldValue, Int16 fieldLength)
		{
			// This is only reached when the value fits the width, so padding yields exactly
			// fieldLength characters. For example, "AB" at width 4 becomes "AB  ", or "AB" under
			// auto-trim.
			if (_autoTrimFields)
			{
				return fieldValue.Trim();
			}
			else
			{
				return fieldValue.PadRight(fieldLength);
			}
		}


		///<summary>
		/// Prepares the record for the field buildup when getting the entire record in its fixed length form
		/// </summary>
		///
		/// <remarks>This function simply clears the recordToBuild property to empty, you do not need to call it since tRecBuffer will automatically call it.</remarks>
		///
		private void PrepAddToRecord()
		{
			// This must run before each build, because AddToRecord only appends.
			_recordToBuild = String.Empty;
		}

		///<summary>
		/// Adds field to the record.
		/// </summary>
		///
		/// <param name="field">A string containing the field value.</param>
		/// <param name="fieldLength">An Int16 containing the field length.</param>
		///
		/// <remarks>This function is used by the tRecBuffer property to add fields into a record and 
		/// it also pads the field with spaces to the specified length.</remarks>
		///
		private void AddToRecord(string field, Int16 fieldLength)
		{
			// Zero or negative means append unchanged. tRecBuffer passes 0 for pre-padded fields
			// and -1 for VarPortion.
			if (fieldLength > 0)
			{
				_recordToBuild += field.PadRight(fieldLength);
			}
			else
			{
				_recordToBuild += field;
			}
		}

		///<summary>
		/// Prepares the class to get a named field by its length.
		/// </summary>
		///
		/// <param name="entireRecord">A string containing the entire data line with the fields.</param>
		///
		/// <remarks>Use this function to prepare for the retrieval of a specified field in the data line.</remarks>
		///
		private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;
			// Starting at 1 marks the cursor as live. Zero or below means the line is exhausted
			// and further fields come back empty.
			_nextStartField = 1;
		}
		
		///<summary>
		/// Retrieves a named field by its length.
		/// </summary>
		///
		/// <param name="fieldLength">Int16 with the length to retrieve.</param>
		///
		/// <returns>A string only containing the characters of the field requested.</returns>
		///
		/// <remarks>
		/// Use this function to retrieve a specified field in the data line.
		/// </remarks>
		///
		private string GetField(Int16 fieldLength)
		{
			string fieldContents = String.Empty;
			try
			{
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						// The cursor is one-based, so one is subtracted for Substring. Fields are
						// taken in call order. For a 323-character buffer, PresNum is 0..3 and SSN
						// is 4..14, and after Filler the cursor reaches 324.
						fieldContents = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField = (Int16) (_nextStartField + fieldLength);
						if (_nextStartField > _recordToSplit.Length)
						{
							// If the fixed fields exactly fill the buffer, the cursor passes the
							// end. A later call then returns empty, so VarPortion is empty rather
							// than failing.
							_nextStartField = -1;
						}
					}
					else
					{	// Get entire remaining portion of line 
						// With no length, the rest of the line is returned whatever its size.
						// VarPortion relies on this, so its nominal length is never used for
						// splitting.
						fieldContents = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				// If the record is too short for the requested field, Substring throws. That field
				// and every later one then come back empty, including a field that was partly
				// present. For example, a 100-character buffer still yields Dosage's first 60, but
				// Drug (chars 44..103) and everything after it are empty.
				_nextStartField = -1;
				return String.Empty;
			}
			return fieldContents;
		}

		///<summary>
		/// Returns the packed record as a string.
		/// </summary>
		/// <param name="smallestLength">An Int16 containing the number of leading data characters to return.</param>
		///
		/// <remarks>Use this function to retrieve the entire record in its fixed length record format.</remarks>
		///
		private string GetRecord(Int16 smallestLength)
		{
			string recordToReturn = String.Empty;
			// A shorter build is padded with spaces to the minimum. A longer one, which carries
			// variable data, is returned whole.
			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					recordToReturn = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{	// Return whatever we have
					recordToReturn = _recordToBuild;
				}
			}
			else
			{       // Just return whatever we have
				recordToReturn = _recordToBuild;
			}
			return recordToReturn;
		}
		#endregion


	}
	#endregion
}
