using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// Fixed-width header of three fields, TDAC 11, Reference 10 and StateUserID 30, 51 characters
	/// in all. The index switches below must stay in step with each other, with _fieldCount and
	/// with _fixedRecordLength.
	/// </summary>
	[Serializable]
	public class IdMsgHeaderString : IDisposable, IZalveroCommonObject
	{
		private bool _disposed = false;
		private bool	_autoTrimFields  = false;	

		private string _recordToSplit;
		private short _nextStartField		= -1;
		private string _recordToBuild;

		/// <summary>
		/// 11 + 10 + 30 = 51, the sum of the field widths.
		/// </summary>
		private short _fixedRecordLength = 51;
		private int _fieldCount = 3;
		
		/// <summary>
		/// Automatically trim leading and trailing spaces in the values put into the string object's properties.
		/// </summary>
		public bool AutoTrimFields 
		{
			get 
			{ 
				return _autoTrimFields; 
			}
			set 
			{ 
				// Set before the re-parse below, so the round trip uses the new mode.
				_autoTrimFields = value;
				// Rebuilds and re-splits the line so that stored values are re-trimmed or
				// re-padded under the new mode.
				this.tRecBuffer = this.tRecBuffer;
			}
		}

		/// <summary>
		/// Gets the total number of fields.
		/// </summary>
		/// <value>Total number of fields.</value>
		public int tFieldCount 
		{
			get 
			{ 
				return _fieldCount; 
			}
		}

		/// <summary>
		/// Gets the fixed portion of the record  length.
		/// </summary>
		/// <value>Fixed portion of the record length.</value>
		public short tFixedRecLen 
		{
			get 
			{ 
				return _fixedRecordLength; 
			}
		}

		/// <summary>
		/// Container that represents all the fields in the object into the contiguous data portion.
		/// </summary>
		/// <remarks>The individual fields of the object can also be set by setting each individual property.</remarks>
		public string tRecBuffer
		{
			get
			{
				PrepAddToRecord();

				for (short fieldCounter = 0; fieldCounter <= tFieldCount-1; fieldCounter++)
				{
					// No field here is named VarPortion. All three are padded to their widths, so
					// the built line is exactly 51 characters.
					if (this.tFieldName(fieldCounter) != "VarPortion")
					{
						AddToRecord(this.tGetFieldValue(fieldCounter).PadRight(this.tFieldLength(fieldCounter)),-1);
					}
					else if (this.tFieldName(fieldCounter)=="VarPortion")
					{
						AddToRecord(this.tGetFieldValue(fieldCounter),-1);
					}
				}
				// Pads a shorter build to 51 characters. A longer one is returned unchanged.
				return GetRecord(this.tFixedRecLen);
			}
			set
			{
				PrepGetField(value);
				for (short fieldCounter = 0; fieldCounter <= this.tFieldCount-1; fieldCounter++)
				{
					if (this.tFieldName(fieldCounter)!="VarPortion")
					{
						// If the line is shorter than 51, the field crossing its end comes back
						// empty, and so do all later fields. Anything past 51 is ignored. A null
						// or empty line empties all three fields.
						this.tSetFieldValue(fieldCounter, GetField(this.tFieldLength(fieldCounter)));
					}
					else if (this.tFieldName(fieldCounter)=="VarPortion")
					{
						this.tSetFieldValue(fieldCounter, GetField(-1));
					}
				}
			}
		}

		/// <summary>
		/// TDAC
		/// </summary>
		/// <remarks>Description: The user or computer login ID
		/// Field Length: 11</remarks>
		private string _tDAC = string.Empty;
		public string TDAC 
		{
			get 
			{ 
				return _tDAC;
			}
			set 
			{
				// Longer values are cut to 11 characters without trimming, even with
				// AutoTrimFields on. A null value throws on value.Length. Reference and
				// StateUserID follow the same rule with widths 10 and 30.
				if (value.Length > 11)
				{
					_tDAC = value.Substring(0,11);
				}
				else
				{
					_tDAC = GetAutoTrimmedField(value, 11);
				}
			}
		}

		/// <summary>
		/// Reference
		/// </summary>
		/// <remarks>Description: Entity, Transaction-Key, or KeyedRecNo
		/// Field Length: 10</remarks>
		private string _reference = string.Empty;
		public string Reference 
		{
			get 
			{ 
				return _reference;
			}
			set 
			{
				if (value.Length > 10)
				{
					_reference = value.Substring(0,10);
				}
				else
				{
					_reference = GetAutoTrimmedField(value, 10);
				}
			}
		}

		/// <summary>
		/// StateUserID
		/// </summary>
		/// <remarks>Description: Not used by the state, but a field is used for tracking where the call was input.  (The value  will be the windows Machine User Name)
		/// Field Length: 30</remarks>
		private string _stateUserID = string.Empty;
		public string StateUserID 
		{
			get 
			{ 
				return _stateUserID;
			}
			set 
			{
				if (value.Length > 30)
				{
					_stateUserID = value.Substring(0,30);
				}
				else
				{
					_stateUserID = GetAutoTrimmedField(value, 30);
				}
			}
		}


		#region "Constructors"

		/// <summary>
		/// Default constructor
		/// </summary>
		public IdMsgHeaderString()
		{
		}
	
		#endregion


		#region "Methods"

		/// <summary>
		/// Implements IDisposable
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Dispose the object upon destruction.
		/// </summary>
		/// <param name="disposing">Boolean flag requesting disposal.</param>
		private void Dispose(bool disposing)
		{
			if(!this._disposed)
			{
				this._disposed = true;
			}
		}


		/// <summary>
		/// Get the name of the field.
		/// </summary>
		/// <param name="fieldNumber">The ordinal position of the indexed item.</param>
		/// <returns>string name of field or empty string if fieldnumber is out of bounds.</returns>
		public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return "TDAC";
				case 1:
					return "Reference";
				case 2:
					return "StateUserID";
				default:
					return string.Empty;
			}	
		}

		
		/// <summary>
        /// Get the current ordinal position that the named field exists in the collection
		/// </summary>
		/// <param name="fieldName">The name of the field to lookup.</param>
		/// <returns>short value or -1 if field name not found</returns>
		public short tFieldByName(string fieldName)
		{
			switch (fieldName)
			{
				case "TDAC":
					return 0;
				case "Reference":
					return 1;
				case "StateUserID":
					return 2;
				default:
					return -1;
			}
		}


		/// <summary>
		/// Get the start position of the field in the record.
		/// </summary>
		/// <param name="fieldNumber">The ordinal collection index of the indexed item.</param>
		/// <returns>short start position value</returns>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch (fieldNumber)
			{
				// Offsets are 0-based: Reference starts at 0 + 11 = 11, and StateUserID at 11 + 10
				// = 21. An unknown index returns 0.
				case 0:
					return 0;
				case 1:
					return 11;
				case 2:
					return 21;
				default:
					return 0;
			}
		}

		
		/// <summary>
		/// Get the length of specific field in this object (excluding the trim chars and the Internal Seq Num).
		/// </summary>
		/// <param name="fieldNumber">The ordinal collection index of requested field.</param>
		/// <returns>short length value</returns>
		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return 11;
				case 1:
					return 10;
				case 2:
					return 30;
				default:
					return 0;
			}
		}

		
		/// <summary>
		/// Get specified field value from this record.
		/// </summary>
		/// <param name="fieldNumber">The ordinal collection index of requested field.</param>
		/// <returns>string field value</returns>
		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return this.TDAC;
				case 1:
					return this.Reference;
				case 2:
					return this.StateUserID;
				default:
					return string.Empty;
			}
		}


		/// <summary>
		/// Set specified field value for this record.
		/// </summary>
		/// <param name="fieldNumber">The ordinal collection index of requested field.</param>
		/// <param name="fieldValue">string field value</param>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0:
					this.TDAC = fieldValue;
					break;
				case 1:
					this.Reference = fieldValue;
					break;
				case 2:
					this.StateUserID = fieldValue;
					break;
			}
		}

		
		/// <summary>
		/// Clear this object.
		/// </summary>
		public void tClearRec()
		{
			// With AutoTrimFields off, cleared fields hold spaces to their full width.
			for (short iFieldNum = 0; iFieldNum <= this.tFieldCount-1; iFieldNum++)
				this.tSetFieldValue(iFieldNum, string.Empty);
		}


		/// <summary>
		/// Clone this object with the values found in a similar record type.
		/// </summary>
		/// <param name="sourceRecObj">object to clone this record object from.</param>
		public void tClone(object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					// Matched by simple type name only. A same-named type from elsewhere makes
					// GetValue throw, and the catch clears this record.
					if (sourceRecObj.GetType().Name == this.GetType().Name)
					{
						this.tRecBuffer = (string)(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
					}
					else
					{
						// A null source, a mismatch and any failure all clear the record by
						// splitting an empty line.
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
				this.tRecBuffer = string.Empty;
			}
		}
		
	
		/// <summary>
		/// Gets an auto-trimmed field
		/// </summary>
		/// <param name="fieldValue">The contents of the field.</param>
		/// <param name="fieldLength">The declared field length.</param>
		/// <returns>auto-trimmed field</returns>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			// With trimming off, "AB" for the 10-wide Reference is stored as "AB" plus 8 spaces.
			// With it on, the value is stored trimmed, leading spaces included, and is padded only
			// when the line is built.
			if (this._autoTrimFields)
				return fieldValue.Trim();
			else 
				return fieldValue.PadRight(fieldLength);
		}


		/// <summary>
		/// Initialize the add (to) record operation.
		/// </summary>
		private void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;
		}	


		/// <summary>
		/// Add each field to the record buffer.
		/// </summary>
		/// <param name="field">The field to add to the record buffer.</param>
		/// <param name="fieldLength">The length of the field to add to the buffer.</param>
		private void AddToRecord(string field, short fieldLength)
		{
			if (fieldLength > 0)
				_recordToBuild += field.PadRight(fieldLength);
			else
				_recordToBuild += field;
		}


		/// <summary>
		/// Initializes the Get Field after buffer assignment.
		/// </summary>
		/// <param name="entireRecord">The buffer to be deconstructed.</param>
		private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;
			// Position is 1-based, and -1 marks a finished or failed walk.
			_nextStartField = 1;
		}	


		/// <summary>
		/// Split the data into fields (after PrepGetField was called to set the next starting point).
		/// </summary>
		/// <param name="fieldLength">The length of the field requested.</param>
		/// <returns>string with field value or string.Empty if length or location are invalid</returns>
		private string GetField(short fieldLength)
		{
			string outValue = string.Empty;

			try
			{
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						// Throws when the line is too short for this field. The catch ends the
						// walk, and the field comes back empty.
						outValue = _recordToSplit.Substring(_nextStartField-1, fieldLength);
						_nextStartField += fieldLength;

						// Ending exactly at 51 also ends the walk, so later calls return empty.
						if (_nextStartField > _recordToSplit.Length)
							_nextStartField = -1;
					}
					else
					{	// this is the user Data portion that does not have a pre-defined length
						outValue = _recordToSplit.Substring(_nextStartField-1);
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				_nextStartField = -1;
				return string.Empty;
			}
			return outValue;
		}


        /// <summary>
        /// Do the conversion from the cs to string types
        /// </summary>
        /// <param name="smallestLength">Length of the smallest field beginning the next object field byte location. .</param>
        /// <returns>string trimmed to field length boundary</returns>
		private string GetRecord(short smallestLength)
		{
			string outValue = string.Empty;
			
			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
					outValue = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				else
					outValue = _recordToBuild;
			}
			else
				outValue = _recordToBuild;

			return outValue;
		}

		#endregion

	} //	end of IdMsgHeaderString


} //end of namespace QuaveVik.Zalvero.Common.Objects
