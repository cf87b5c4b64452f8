using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// Fixed-width record of seven fields totalling 40 characters, followed by a VarPortion of any
	/// length. Each field starts at the sum of the widths before it, e.g. ciTime at 7 + 7 + 1 + 1 =
	/// 16.
	/// </summary>
	[Serializable]
	public class MSGChatInitString : IDisposable, IZalveroCommonObject
	{
		private bool		_disposed;
		private bool		_autoTrimFields;
		private string		_recordToSplit;
		private short		_nextStartField;
		private string		_recordToBuild;
		/// <summary>
		/// Must equal the sum of the fixed widths, 7 + 7 + 1 + 1 + 4 + 10 + 10 = 40, which is also
		/// where tFieldStartPosition puts VarPortion.
		/// </summary>
		private short   _fixedRecordLength = 40;
		private int     _fieldCount = 8;
		private string  _ciIDFrom = string.Empty;
		private string  _ciIDTo = string.Empty;
		private string  _ciChatConfCF = string.Empty;
		private string  _ciStatus = string.Empty;
		private string  _ciTime = string.Empty;
		private string  _ciWinHandleFrom = string.Empty;
		private string  _ciWinHandleTo = string.Empty;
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
						// VarPortion goes last and unpadded, so the record is 40 characters plus
						// the length of VarPortion.
						AddToRecord(tGetFieldValue(i), -1);
					}
				}

				return GetRecord(tFixedRecLen);
			}
			set
			{	
				// A record that ends inside a field leaves that field and every later one blank
				// rather than partial, and a null record blanks them all. E.g. 25 characters fill
				// the first five fields, but ciWinHandleFrom needs positions 20 to 29, so it and
				// the rest come back blank.
				PrepGetField(value);

				for (Int16 i = 0; i <= tFieldCount - 1 ; i++)
				{
					if (tFieldName(i) != "VarPortion")
					{
						tSetFieldValue(i, GetField(tFieldLength(i)));
					}
					else if (tFieldName(i) == "VarPortion")
					{
						// VarPortion takes everything after position 40, and is empty for a record
						// of exactly 40 characters.
						tSetFieldValue(i, GetField(-1));
					}
				}
			}
		}



		/// <summary>
		/// ciIDFrom
		/// </summary>
		public string ciIDFrom 
		{
			get { return _ciIDFrom; }
			set 
			{
				// Over-long values keep their first 7 characters untrimmed, even with
				// AutoTrimFields on. Shorter ones are trimmed, or padded to 7 ("ABC" becomes "ABC"
				// plus four spaces). A null value throws here.
				if (value.Length > 7)
					_ciIDFrom = value.Substring(0, 7);
				else
					_ciIDFrom = GetAutoTrimmedField(value, 7);
			}
		}
		/// <summary>
		/// ciIDTo
		/// </summary>
		public string ciIDTo 
		{
			get { return _ciIDTo; }
			set 
			{
				if (value.Length > 7)
					_ciIDTo = value.Substring(0, 7);
				else
					_ciIDTo = GetAutoTrimmedField(value, 7);
			}
		}
		/// <summary>
		/// ciChatConfCF
		/// </summary>
		public string ciChatConfCF 
		{
			get { return _ciChatConfCF; }
			set 
			{
				if (value.Length > 1)
					_ciChatConfCF = value.Substring(0, 1);
				else
					_ciChatConfCF = GetAutoTrimmedField(value, 1);
			}
		}
		/// <summary>
		/// ciStatus
		/// </summary>
		public string ciStatus 
		{
			get { return _ciStatus; }
			set 
			{
				if (value.Length > 1)
					_ciStatus = value.Substring(0, 1);
				else
					_ciStatus = GetAutoTrimmedField(value, 1);
			}
		}
		/// <summary>
		/// ciTime
		/// </summary>
		public string ciTime 
		{
			get { return _ciTime; }
			set 
			{
				if (value.Length > 4)
					_ciTime = value.Substring(0, 4);
				else
					_ciTime = GetAutoTrimmedField(value, 4);
			}
		}
		/// <summary>
		/// ciWinHandleFrom
		/// </summary>
		public string ciWinHandleFrom 
		{
			get { return _ciWinHandleFrom; }
			set 
			{
				if (value.Length > 10)
					_ciWinHandleFrom = value.Substring(0, 10);
				else
					_ciWinHandleFrom = GetAutoTrimmedField(value, 10);
			}
		}
		/// <summary>
		/// ciWinHandleTo
		/// </summary>
		public string ciWinHandleTo 
		{
			get { return _ciWinHandleTo; }
			set 
			{
				if (value.Length > 10)
					_ciWinHandleTo = value.Substring(0, 10);
				else
					_ciWinHandleTo = GetAutoTrimmedField(value, 10);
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
		public MSGChatInitString()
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
					return "ciIDFrom";
				case 1:
					return "ciIDTo";
				case 2:
					return "ciChatConfCF";
				case 3:
					return "ciStatus";
				case 4:
					return "ciTime";
				case 5:
					return "ciWinHandleFrom";
				case 6:
					return "ciWinHandleTo";
				case 7:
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
				case "ciIDFrom":
					return 0;
				case "ciIDTo":
					return 1;
				case "ciChatConfCF":
					return 2;
				case "ciStatus":
					return 3;
				case "ciTime":
					return 4;
				case "ciWinHandleFrom":
					return 5;
				case "ciWinHandleTo":
					return 6;
				case "VarPortion":
					return 7;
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
					return 7;
				case 2:
					return 14;
				case 3:
					return 15;
				case 4:
					return 16;
				case 5:
					return 20;
				case 6:
					return 30;
				case 7:
					return 40;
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
					return 7;
				case 1:
					return 7;
				case 2:
					return 1;
				case 3:
					return 1;
				case 4:
					return 4;
				case 5:
					return 10;
				case 6:
					return 10;
				case 7:
					// The fixed part plus this length is 40 + 16344 = 16384. tRecBuffer handles
					// VarPortion as the remainder rather than by this length.
					return 16344;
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
					return ciIDFrom;
				case 1:
					return ciIDTo;
				case 2:
					return ciChatConfCF;
				case 3:
					return ciStatus;
				case 4:
					return ciTime;
				case 5:
					return ciWinHandleFrom;
				case 6:
					return ciWinHandleTo;
				case 7:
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
					ciIDFrom = fieldValue;
					break;
				case 1:
					ciIDTo = fieldValue;
					break;
				case 2:
					ciChatConfCF = fieldValue;
					break;
				case 3:
					ciStatus = fieldValue;
					break;
				case 4:
					ciTime = fieldValue;
					break;
				case 5:
					ciWinHandleFrom = fieldValue;
					break;
				case 6:
					ciWinHandleTo = fieldValue;
					break;
				case 7:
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

			// The fixed fields already add up to 40, so padding applies only if the widths sum to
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
