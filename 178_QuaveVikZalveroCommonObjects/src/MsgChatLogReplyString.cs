using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// Fixed-width reply record of clStartDate, clEndDate and clID, 8 + 8 + 7 = 23 characters,
	/// followed by a VarPortion of any length.
	/// </summary>
	[Serializable]
	public class MsgChatLogReplyString : IDisposable, IZalveroCommonObject
	{
		private bool		_disposed;
		private bool		_autoTrimFields;
		private string		_recordToSplit;
		private short		_nextStartField;
		private string		_recordToBuild;
		/// <summary>
		/// Must equal the sum of the fixed widths, 23, which is also where tFieldStartPosition puts
		/// VarPortion.
		/// </summary>
		private short   _fixedRecordLength = 23;
		private int     _fieldCount = 4;
		private string  _clStartDate = string.Empty;
		private string  _clEndDate = string.Empty;
		private string  _clID = string.Empty;
		private string  _varPortion = string.Empty;

		/// <summary>Indicates whether the class will attempt to trim the fields before assigning to properties or adding to a string.</summary>
		public bool AutoTrimFields
		{
			get { return _autoTrimFields; }
			set
			{ 
				// The flag is set before the round trip so every field is re-read in the new mode.
				// Turning trimming on strips each field's padding, and turning it off pads each
				// field back to its width.
				_autoTrimFields = value;
				tRecBuffer = tRecBuffer;  // Resets fields
			}
		}

		/// <summary>The number of fields in the record.</summary>
		public int tFieldCount
		{ get { return _fieldCount; } }

	
		/// <summary>The fixed portion of the record's length.</summary>
		public short tFixedRecLen
		{ get { return _fixedRecordLength; } }

		/// <summary>The entire portion of the record as a string buffer.</summary>
		public string tRecBuffer
		{
			get
			{
				// Start from an empty buffer so that repeated reads do not accumulate.
				PrepAddToRecord();

				for (Int16 i = 0; i <= tFieldCount - 1 ; i++)
				{
					if (tFieldName(i) != "VarPortion")
					{
						// Padding here gives a trimmed field its full width again. Setters already
						// cut values to the width, so a field never runs longer.
						AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
					}
					else if (tFieldName(i) == "VarPortion")
					{
						// VarPortion goes last and unpadded, so the record is 23 characters plus
						// the length of VarPortion.
						AddToRecord(tGetFieldValue(i), -1);
					}
				}

				return GetRecord(tFixedRecLen);
			}
			set
			{	
				// A record that ends inside a field leaves that field and every later one blank
				// rather than partial, and a null record blanks them all. E.g. 20 characters fill
				// both dates, but clID needs positions 16 to 22, so clID and VarPortion come back
				// blank.
				PrepGetField(value);

				for (Int16 i = 0; i <= tFieldCount - 1 ; i++)
				{
					if (tFieldName(i) != "VarPortion")
					{
						tSetFieldValue(i, GetField(tFieldLength(i)));
					}
					else if (tFieldName(i) == "VarPortion")
					{
						// VarPortion takes everything after position 23, and is empty for a record
						// of exactly 23 characters.
						tSetFieldValue(i, GetField(-1));
					}
				}
			}
		}



		/// <summary>
		/// clStartDate
		/// </summary>
		public string clStartDate 
		{
			get { return _clStartDate; }
			set 
			{
				// Over-long values keep their first 8 characters untrimmed, even with
				// AutoTrimFields on, so "ABCDEFGHI" becomes "ABCDEFGH". Shorter ones are trimmed
				// or padded to 8. A null value throws here.
				if (value.Length > 8)
					_clStartDate = value.Substring(0, 8);
				else
					_clStartDate = GetAutoTrimmedField(value, 8);
			}
		}
		/// <summary>
		/// clEndDate
		/// </summary>
		public string clEndDate 
		{
			get { return _clEndDate; }
			set 
			{
				if (value.Length > 8)
					_clEndDate = value.Substring(0, 8);
				else
					_clEndDate = GetAutoTrimmedField(value, 8);
			}
		}
		/// <summary>
		/// clID
		/// </summary>
		public string clID 
		{
			get { return _clID; }
			set 
			{
				if (value.Length > 7)
					_clID = value.Substring(0, 7);
				else
					_clID = GetAutoTrimmedField(value, 7);
			}
		}
		/// <summary>
		/// Variable Portion
		/// </summary>
		public string VarPortion 
		{
			get { return _varPortion; }
			// Stored as given, with no truncation, padding or trimming.
			set { _varPortion = value; }
		}


		/// <summary>
		/// Class constructor
		/// </summary>
		public MsgChatLogReplyString()
		{
		}

		/// <summary>
		/// Cleans up resources
		/// </summary>
		/// <remarks>Call this when finished using the object</remarks>
		public void Dispose()
		{
			// Only the flag is set; no field is released or cleared.
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Clean up resources
		/// </summary>
		/// <param name="disposing">Indicates how dispose was called</param>
		private void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				_disposed = true;
			}
		}

	
		/// <summary>
		/// Get field name from its number
		/// </summary>
		/// <param name="fieldNumber">Field number</param>
		/// <returns></returns>
		public string tFieldName(Int16 fieldNumber)
		{
			switch(fieldNumber)
			{ 
				case 0:
					return "clStartDate";
				case 1:
					return "clEndDate";
				case 2:
					return "clID";
				case 3:
					return "VarPortion";
				default:
					return string.Empty;
			}
		}


		/// <summary>
		/// Get field number from its name.
		/// </summary>
		/// <param name="fieldName">Field name</param>
		/// <returns></returns>
		public Int16 tFieldByName(string fieldName)
		{
			// An unknown name gives -1, just as tFieldName gives an empty string for an unknown
			// number.
			switch (fieldName)  // Case sensitive comparison
			{ 
				case "clStartDate":
					return 0;
				case "clEndDate":
					return 1;
				case "clID":
					return 2;
				case "VarPortion":
					return 3;
				default:
					return -1;
			}

		}


		/// <summary>
		/// Get a field's start position by its number
		/// </summary>
		/// <param name="fieldNumber">Field Number</param>
		/// <returns></returns>
		public Int16 tFieldStartPosition(Int16 fieldNumber)
		{
			// Positions are 0-based, while GetField counts from 1.
			switch (fieldNumber)
			{ 
				case 0:
					return 0;
				case 1:
					return 8;
				case 2:
					return 16;
				case 3:
					return 23;
				default:
					return 0;
			}

		}


		/// <summary>
		/// Gets the length of a field by its field number.
		/// </summary>
		/// <param name="fieldNumber">The field number.</param>
		/// <returns>The length of the field.</returns>
		public Int16 tFieldLength(Int16 fieldNumber)
		{
			switch (fieldNumber)
			{ 
				case 0:
					return 8;
				case 1:
					return 8;
				case 2:
					return 7;
				case 3:
					// The fixed part plus this length is 23 + 16361 = 16384. tRecBuffer handles
					// VarPortion as the remainder rather than by this length.
					return 16361;
				default:
					return 0;
			}

		}


		/// <summary>
		/// Gets a field's value from its field number.
		/// </summary>
		/// <param name="fieldNumber">The field number.</param>
		/// <returns>The field's value.</returns>
		public string tGetFieldValue(Int16 fieldNumber)
		{
			switch (fieldNumber)
			{ 
				case 0:
					return clStartDate;
				case 1:
					return clEndDate;
				case 2:
					return clID;
				case 3:
					return VarPortion;
				default:
					return string.Empty;
			}
		}


		/// <summary>
		/// Sets the value of a field based on its field number.
		/// </summary>
		/// <param name="fieldNumber">The field number.</param>
		/// <param name="fieldValue">The field's value.</param>
		public void tSetFieldValue(Int16 fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{ 
				case 0:
					clStartDate = fieldValue;
					break;
				case 1:
					clEndDate = fieldValue;
					break;
				case 2:
					clID = fieldValue;
					break;
				case 3:
					VarPortion = fieldValue;
					break;
			}

		}


		/// <summary>
		/// Clears all fields.
		/// </summary>
		public void tClearRec()
		{
			for (Int16 i = 0; i <= tFieldCount ; i++)
			{
				tSetFieldValue(i, string.Empty);
			}

		}


		/// <summary>Clone this object from the passed object.</summary>
		/// <param name="sourceRecObj">Source object.</param>
		public void tClone(object sourceRecObj)
		{
			try
			{
				if (sourceRecObj != null)
				{
					// Types are matched by simple name only. A same-named class from another
					// namespace passes, but reading tRecBuffer from it then throws and the catch
					// blanks this record.
					if (sourceRecObj.GetType().Name == this.GetType().Name)
					{
						tRecBuffer = (string)(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
					}
					else
					{
						// An empty buffer blanks every field, padded to width unless
						// AutoTrimFields is on.
						tRecBuffer = string.Empty;
					}
				}
				else
				{
					tRecBuffer = string.Empty;
				}
			}
			catch
			{
				tRecBuffer = string.Empty;
			}
		}


		#region Misc Functions

		/// <summary>
		/// Returns the trimmed field if autotrimming is on, otherwise returns the value left justified in the field length.
		/// </summary>
		/// <param name="fieldValue">The field value.</param>
		/// <param name="fieldLength">Length of the field.</param>
		/// <returns>The trimmed value.</returns>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			
    	// Values reach here only when no longer than fieldLength. Trimming keeps the value at its
    	// own length; otherwise it is padded to fieldLength.
    	return _autoTrimFields ? fieldValue.Trim() : fieldValue.PadRight(fieldLength);
		}

		
		/// <summary>
		/// Sets up record for adding fields.  Clears out the record's buffer.
		/// </summary>
		private void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;
		}


		/// <summary>
		/// Adds to the record being built.
		/// </summary>
		/// <param name="field">The field to add.</param>
		/// <param name="fieldLength">Length of the field.</param>
		private void AddToRecord(string field, short fieldLength)
		{
			// Callers here pass -1, so padding is done before the call and the field is appended
			// as given.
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
		/// Prepares to get fields from passed string.
		/// </summary>
		/// <param name="entireRecord">The string being sliced."</param>
		private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;
			// The cursor is 1-based, and zero or less means no further field can be read.
			_nextStartField = 1;
		}


		/// <summary>
		/// Gets the field from the record being sliced.
		/// </summary>
		/// <param name="fieldLength">Length of the field." </param>
		/// <returns>The next field's value</returns>
		private string GetField(short fieldLength)
		{
			string s = string.Empty;
			try
			{
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						// Substring throws when the record ends before this field does, and the
						// catch turns that into an empty field.
						s = _recordToSplit.Substring(_nextStartField-1, fieldLength);
						_nextStartField += fieldLength;
						// Stepping past the end stops all later reads.
						if (_nextStartField > _recordToSplit.Length)
							_nextStartField = -1;
					}
					else
					{
						s = _recordToSplit.Substring(_nextStartField-1);
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				// After a failure every remaining field, VarPortion included, reads as empty.
				_nextStartField = -1;  // Signal an error occurred.
				return string.Empty;
			}

			return s;
		}


		/// <summary>
		/// Gets the record.
		/// </summary>
		/// <param name="smallestLength">The smallest final record length.</param>
		/// <returns>The final record buffer.</returns>
		private string GetRecord(short smallestLength)
		{
			string returnString = string.Empty;

			// The fixed fields already add up to 23, so padding applies only if the widths sum to
			// less than tFixedRecLen. A longer record, from VarPortion, is returned whole.
			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
					returnString = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				else
					returnString = _recordToBuild;
			}
			else
				returnString = _recordToBuild;

			return returnString;
		}
		#endregion  // Misc Functions


	}
}
