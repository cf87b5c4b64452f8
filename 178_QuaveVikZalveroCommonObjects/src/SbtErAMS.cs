using System;
namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// AMS Specific data of the erroring event's record
	/// </summary>
	[Serializable]
	public class SbtErAMS : IDisposable, IZalveroCommonObject
	{
		#region PRIVATE CLASS DATA MEMBERS

		private bool _disposed = false;
		private bool _autoTrimFields = false;
		private string _recordToSplit;
		private short _nextStartField;
		private string _recordToBuild;

		#endregion

		#region OPTIONAL PROPERTIES

		/// <summary>
		/// AUTO TRIMS all string fields returned, and sets AUTO PADS string fields on set.
		/// </summary>
		public bool AutoTrimFields
		{
			set
			{
				// Set the flag before rebuilding. The rebuild below writes the fields out and
				// reads them back through the property setters, which apply the new flag. For
				// example, with trimming turned on, a SubmissionId of "A" padded to 32 characters
				// comes back as "A". With it turned off, it is padded to 32 again.
				_autoTrimFields = value;

				//re-build the current record, to auto trim or auto pad the fields appropriately
				tRecBuffer = tRecBuffer;
			}
			get
			{
				return _autoTrimFields;
			}
		}

		#endregion

		#region TABLE OBJECT PROPERTIES

		private const short _fixedRecordLength = 173;
		private const int _fieldCount = 10;

		/// <summary>
		/// # of fields in the table
		/// </summary>
		public int tFieldCount
		{
			get
			{
				return _fieldCount;
			}
		}

		/// <summary>
		/// Fixed length of the record (everything before any blob fields)
		/// </summary>
		public short tFixedRecLen
		{
			get
			{
				return _fixedRecordLength;
			}
		}

		/// <summary>
		/// Record Buffer of the Data Object (Fixed Record Length + Variable Fields)
		/// </summary>
		public string tRecBuffer
		{
			// Fixed fields are padded to their width, and the setters already cut them to it. So
			// the fixed part is always 173 characters (32+3+8+4+7+8+4+7+100), followed by
			// VarPortion unpadded.
			get
			{
				string buffer = String.Empty;

				this.PrepAddToRecord();

				for (short fieldNumber = 0; fieldNumber <= tFieldCount - 1; fieldNumber++)
				{
					if (tFieldName(fieldNumber) == "VarPortion")
					{
						this.AddToRecord(tGetFieldValue(fieldNumber), -1); //add to record: variable portion
					}
					else if (tFieldName(fieldNumber) != "VarPortion")
					{
						this.AddToRecord(tGetFieldValue(fieldNumber).PadRight(this.tFieldLength(fieldNumber)), -1); //add to record: fixed fields
					}
				}

				// Acts as a floor of 173 characters. A record with a VarPortion tail is returned
				// whole.
				buffer = this.GetRecord(tFixedRecLen);

				return buffer;
			}
			set
			{
				// Fields are read in order from a 1-based cursor. A value that is null or too
				// short for a field gives that field and every later one an empty value. The
				// setters then pad that value to width unless AutoTrimFields is on. A value of
				// exactly 173 characters leaves VarPortion empty.
				PrepGetField(value);

				for (short fieldNumber = 0; fieldNumber <= (tFieldCount - 1); fieldNumber++)
				{
					if (tFieldName(fieldNumber) == "VarPortion")
					{
						tSetFieldValue(fieldNumber, GetField(-1)); //get field: variable portion
					}
					else if (tFieldName(fieldNumber) != "VarPortion")
					{
						tSetFieldValue(fieldNumber, this.GetField(this.tFieldLength(fieldNumber))); //get field: fixed fields
					}
				}
			}
		}
		#endregion

		#region CLASS PROPERTIES

		private string _submissionId = string.Empty;

		/// <summary>
		/// 32 Characters, Fixed Length, Order 1 in Fixed Record 
		/// </summary>
		public string SubmissionId
		{
			get
			{
				return _submissionId;
			}
			set
			{
				// A longer value is cut to the width and kept as it is, with no trimming even when
				// AutoTrimFields is on. A shorter one is trimmed or padded to 32. A null value
				// throws on Length. The same rule holds for every fixed field below.
				if (value.Length > 32)
				{
					_submissionId = value.Substring(0, 32);
				}
				else
				{
					_submissionId = GetAutoTrimmedField(value, 32);
				}
			}
		}
		private string _errorType = string.Empty;

		/// <summary>
		/// 3 Characters, Fixed Length, Order 2 in Fixed Record 
		/// </summary>
		public string ErrorType
		{
			get
			{
				return _errorType;
			}
			set
			{
				if (value.Length > 3)
				{
					_errorType = value.Substring(0, 3);
				}
				else
				{
					_errorType = GetAutoTrimmedField(value, 3);
				}
			}
		}
		private string _createdDate = string.Empty;

		/// <summary>
		/// 8 Characters, Fixed Length, Order 3 in Fixed Record 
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
		private string _createdTime = string.Empty;

		/// <summary>
		/// 4 Characters, Fixed Length, Order 4 in Fixed Record 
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
		private string _createdID = string.Empty;

		/// <summary>
		/// 7 Characters, Fixed Length, Order 5 in Fixed Record 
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
		private string _modifiedDate = string.Empty;

		/// <summary>
		/// 8 Characters, Fixed Length, Order 6 in Fixed Record 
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
		private string _modifiedTime = string.Empty;

		/// <summary>
		/// 4 Characters, Fixed Length, Order 7 in Fixed Record 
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
		private string _modifiedID = string.Empty;

		/// <summary>
		/// 7 Characters, Fixed Length, Order 8 in Fixed Record 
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
		private string _filler = string.Empty;

		/// <summary>
		/// 100 Characters, Fixed Length, Order 9 in Fixed Record 
		/// </summary>
		public string Filler
		{
			get
			{
				return _filler;
			}
			set
			{
				if (value.Length > 100)
				{
					_filler = value.Substring(0, 100);
				}
				else
				{
					_filler = GetAutoTrimmedField(value, 100);
				}
			}
		}
		private string _varPortion = string.Empty;

		/// <summary>
		/// 16211 Characters, BLOB, Order 10 in Variable Record 
		/// </summary>
		public string VarPortion
		{
			get
			{
				return _varPortion;
			}
			set
			{
				// Stored as given, at any length, never trimmed or padded.
				_varPortion = value;
			}
		}
		#endregion


		#region CONSTRUCTOR & DESTRUCTOR

		/// <summary>
		/// SbtErAMS constructor
		/// </summary>
		public SbtErAMS()
		{
		}

		/// <summary>
		/// Clean up internal resources
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this); //removes us from the GC Queue
		}

		/// <summary>
		/// Clean up internal resources
		/// </summary>
		/// <param name="disposing">bool</param>
		private void Dispose(bool disposing)
		{
			// Only sets the flag. The fields hold strings, bools and a short, with nothing further
			// to release.
			if (!_disposed)
			{
				_disposed = true;
			}
		}

		#endregion

		#region TABLE OBJECT METHODS

		/// <summary>
		/// Returns the name of the nth field in the table object
		/// </summary>
		/// <param name="fieldNumber">0-based field number</param>
		/// <returns>string</returns>
		public string tFieldName(short fieldNumber)
		{
			// This order is the order fields are written into and read from the record. Keep
			// tFieldByName, tFieldStartPosition, tFieldLength, tGetFieldValue and tSetFieldValue
			// in step with it.
			switch (fieldNumber)
			{
				case 0:
					return "SubmissionId";
				case 1:
					return "ErrorType";
				case 2:
					return "CreatedDate";
				case 3:
					return "CreatedTime";
				case 4:
					return "CreatedID";
				case 5:
					return "ModifiedDate";
				case 6:
					return "ModifiedTime";
				case 7:
					return "ModifiedID";
				case 8:
					return "Filler";
				case 9:
					return "VarPortion";
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// // Returns the position an object's field occupies in the tables collection
		/// </summary>
		/// <param name="fieldName">string</param>
		/// <returns>short (position, 0-based)</returns>
		public short tFieldByName(string fieldName)
		{
			switch (fieldName)
			{
				case "SubmissionId":
					return 0; //position of SubmissionId
				case "ErrorType":
					return 1; //position of ErrorType
				case "CreatedDate":
					return 2; //position of CreatedDate
				case "CreatedTime":
					return 3; //position of CreatedTime
				case "CreatedID":
					return 4; //position of CreatedID
				case "ModifiedDate":
					return 5; //position of ModifiedDate
				case "ModifiedTime":
					return 6; //position of ModifiedTime
				case "ModifiedID":
					return 7; //position of ModifiedID
				case "Filler":
					return 8; //position of Filler
				case "VarPortion":
					return 9; //position of VarPortion
				default:
					// Names match case-sensitively, and any other name gives -1.
					return -1;
			}
		}

		/// <summary>
		/// Returns the starting position of a field within the fixed record
		/// </summary>
		/// <param name="fieldNumber">0-based position of the field</param>
		/// <returns>short</returns>
		public short tFieldStartPosition(short fieldNumber)
		{
			// Start positions are 0-based, and each equals the sum of the widths before it, e.g.
			// CreatedDate at 35 = 32 + 3. An unknown number returns 0, the same as field 0.
			switch (fieldNumber)
			{
				case 0:
					return 0; //start position of field SubmissionId
				case 1:
					return 32; //start position of field ErrorType
				case 2:
					return 35; //start position of field CreatedDate
				case 3:
					return 43; //start position of field CreatedTime
				case 4:
					return 47; //start position of field CreatedID
				case 5:
					return 54; //start position of field ModifiedDate
				case 6:
					return 62; //start position of field ModifiedTime
				case 7:
					return 66; //start position of field ModifiedID
				case 8:
					return 73; //start position of field Filler
				case 9:
					return 173; //start position of field VarPortion
				default:
					return 0;
			}
		}

		/// <summary>
		/// Returns the length of a field within the record
		/// </summary>
		/// <param name="fieldNumber">Indexed position of the field within the data object</param>
		/// <returns>short</returns>
		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 32; //returns the length of the SubmissionId Property (in bytes);
				case 1:
					return 3; //returns the length of the ErrorType Property (in bytes);
				case 2:
					return 8; //returns the length of the CreatedDate Property (in bytes);
				case 3:
					return 4; //returns the length of the CreatedTime Property (in bytes);
				case 4:
					return 7; //returns the length of the CreatedID Property (in bytes);
				case 5:
					return 8; //returns the length of the ModifiedDate Property (in bytes);
				case 6:
					return 4; //returns the length of the ModifiedTime Property (in bytes);
				case 7:
					return 7; //returns the length of the ModifiedID Property (in bytes);
				case 8:
					return 100; //returns the length of the Filler Property (in bytes);
				case 9:
					// Nothing in this class cuts VarPortion to 16211. tRecBuffer appends it
					// whatever its length.
					return 16211; //returns the length of the VarPortion Property (in bytes);
				default:
					return 0;
			}
		}

		/// <summary>
		/// Returns the value associated with the nth field in the table object
		/// </summary>
		/// <param name="fieldNumber">0-based field number</param>
		/// <returns>string</returns>
		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return SubmissionId;
				case 1:
					return ErrorType;
				case 2:
					return CreatedDate;
				case 3:
					return CreatedTime;
				case 4:
					return CreatedID;
				case 5:
					return ModifiedDate;
				case 6:
					return ModifiedTime;
				case 7:
					return ModifiedID;
				case 8:
					return Filler;
				case 9:
					return VarPortion;
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// Sets the value of a field
		/// </summary>
		/// <param name="fieldNumber">Indexed position of the field within the data object</param>
		/// <param name="fieldValue">Field's value</param>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0:
					SubmissionId = fieldValue;
					break;
				case 1:
					ErrorType = fieldValue;
					break;
				case 2:
					CreatedDate = fieldValue;
					break;
				case 3:
					CreatedTime = fieldValue;
					break;
				case 4:
					CreatedID = fieldValue;
					break;
				case 5:
					ModifiedDate = fieldValue;
					break;
				case 6:
					ModifiedTime = fieldValue;
					break;
				case 7:
					ModifiedID = fieldValue;
					break;
				case 8:
					Filler = fieldValue;
					break;
				case 9:
					VarPortion = fieldValue;
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Resets the table data obejct to its default state
		/// </summary>
		public void tClearRec()
		{
			// Fields go through their setters, so with AutoTrimFields off they end up as
			// full-width spaces rather than empty strings.
			for (short i = 0; i <= tFieldCount; i++)
			{
				tSetFieldValue(i, String.Empty);
			}
		}

		/// <summary>
		/// // Clones a source record object's recordBuffer to this record buffer
		/// </summary>
		/// <param name="sourceRecObj"></param>
		public void tClone(object sourceRecObj)
		{
			// Any failure below, including reading the source's buffer, leaves this record as if
			// parsed from an empty string, with every field blank.
			try
			{
				if (sourceRecObj != null)
				{
					// Only the short type name is compared, not the namespace.
					if (sourceRecObj.GetType().Name == this.GetType().Name)
					{
						// The source rebuilds its buffer from padded fields, so only this object's
						// AutoTrimFields decides whether the copied fields are trimmed.
						tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					}
					else
					{
						tRecBuffer = String.Empty;
					}
				}
				else
				{
					tRecBuffer = String.Empty;
				}
			}
			catch
			{
				tRecBuffer = String.Empty;
			}
		}
		#endregion

		#region RECORD STRING METHODS

		/// <summary>
		/// Auto trims all fields based on the AutoTrimFields Property.  May be used to trim up fields prior to using them.
		/// </summary>
		/// <param name="fieldValue">string: the value of the field to be processed</param>
		/// <param name="fieldLength">short: the length of the field to be processed</param>
		/// <returns>string: the fullwidth, left justified value of the field</returns>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			// Callers pass values no longer than fieldLength. With the flag off, the result is
			// exactly fieldLength characters. With it on, the trimmed value may be shorter than
			// the width.
			if (_autoTrimFields)
			{
				return fieldValue.Trim();
			}
			else
			{
				return fieldValue.PadRight(fieldLength);
			}
		}

		/// <summary>
		/// Clears the record buffer in preparation of building a new record
		/// </summary>
		private void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;
		}

		/// <summary>
		/// Builds a record by appending a field to it (must call PrepAddToRecord first)
		/// </summary>
		/// <param name="@field">Field to be appended to the record</param>
		/// <param name="fieldLength">Length of the field</param>
		private void AddToRecord(string @field, short fieldLength)
		{
			// A fieldLength of 0 or less appends the field as it is. tRecBuffer always passes -1
			// and pads the fixed fields itself.
			if (fieldLength > 0)
			{
				_recordToBuild = _recordToBuild + @field.PadRight(fieldLength);
			}
			else
			{
				_recordToBuild = _recordToBuild + @field;
			}
		}

		/// <summary>
		/// Prepares to break a record into its fields (must be called before GetField)
		/// </summary>
		/// <param name="entireRecord">Whole record to be broken into fields</param>
		private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;
			// The cursor is 1-based and GetField subtracts one. -1 marks the record as used up.
			_nextStartField = 1;
		}

		/// <summary>
		/// Extracts a field from a record
		/// </summary>
		/// <param name="fieldLength">Length of the field to be extracted</param>
		/// <returns>Extracted field</returns>
		private string GetField(short fieldLength)
		{
			string field = String.Empty;

			try
			{
				// Once the cursor is -1, every further call returns an empty string.
				if (_nextStartField > 0)
				{
					if (fieldLength > 0) //working on a regular field
					{
						field = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						// For example, after SubmissionId the cursor moves from 1 to 33.
						_nextStartField = (short)(_nextStartField + fieldLength);

						// Past the end the cursor becomes -1, so a record ending right after a
						// fixed field yields an empty VarPortion.
						if (_nextStartField > _recordToSplit.Length)
						{
							_nextStartField = -1; //no more fields in record
						}
					}
					else // -1 is what's passed if extracting the Variable Portion from the record
					{
						field = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1; //no more fields in record
					}
				}
			}
			catch
			{
				// A field that runs past the end, or a null record, throws in Substring. This
				// field and every later one then come back empty.
				_nextStartField = -1;
				return string.Empty;
			}

			return field;
		}

		/// <summary>
		/// Returns the Record Buffer
		/// </summary>
		/// <param name="smallestLength">Use when the buffer retrieved should have a minimum length</param>
		/// <returns>Record Buffer</returns>
		private string GetRecord(short smallestLength)
		{
			string recordToUse = String.Empty;

			//manipulate the string to conform to the smallest size specified
			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					// The build is shorter here, so the result is exactly smallestLength
					// characters.
					recordToUse = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					recordToUse = _recordToBuild;
				}
			}
			else
			{
				recordToUse = _recordToBuild;
			}

			return recordToUse;
		}

		#endregion
	}
}
