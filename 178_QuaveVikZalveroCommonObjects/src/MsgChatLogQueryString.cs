using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// Fixed-width query record of eleven fields totalling 103 characters, followed by a VarPortion
	/// of any length. Each field starts at the sum of the widths before it, e.g. clSearchText at 8
	/// + 4 + 8 + 4 + 7 = 31 and clNumHits at 31 + 50 = 81.
	/// </summary>
	[Serializable]
	public class MsgChatLogQueryString : IDisposable, IZalveroCommonObject
	{
		private bool		_disposed;
		private bool		_autoTrimFields;
		private string		_recordToSplit;
		private short		_nextStartField;
		private string		_recordToBuild;
		/// <summary>
		/// Must equal 8 + 4 + 8 + 4 + 7 + 50 + 3 + 7 + 10 + 1 + 1 = 103, which is also where
		/// tFieldStartPosition puts VarPortion.
		/// </summary>
		private short   _fixedRecordLength = 103;
		private int     _fieldCount = 12;
		private string  _clStartDate = string.Empty;
		private string  _clStartTime = string.Empty;
		private string  _clEndDate = string.Empty;
		private string  _clEndTime = string.Empty;
		private string  _clID = string.Empty;
		private string  _clSearchText = string.Empty;
		private string  _clNumHits = string.Empty;
		private string  _clUnitID = string.Empty;
		private string  _clMsgSvrID = string.Empty;
		private string  _clChatType = string.Empty;
		private string  _clSortAscYN = string.Empty;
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
						// cut values to the width, so a field never runs longer and every later
						// field keeps its position.
						AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
					}
					else if (tFieldName(i) == "VarPortion")
					{
						// VarPortion goes last and unpadded, so the record is 103 characters plus
						// the length of VarPortion.
						AddToRecord(tGetFieldValue(i), -1);
					}
				}

				return GetRecord(tFixedRecLen);
			}
			set
			{	
				// A record that ends inside a field leaves that field and every later one blank
				// rather than partial, and a null record blanks them all. E.g. 90 characters fill
				// fields through clNumHits, which ends at 84, but clUnitID needs positions 84 to
				// 90, so it and the rest come back blank.
				PrepGetField(value);

				for (Int16 i = 0; i <= tFieldCount - 1 ; i++)
				{
					if (tFieldName(i) != "VarPortion")
					{
						tSetFieldValue(i, GetField(tFieldLength(i)));
					}
					else if (tFieldName(i) == "VarPortion")
					{
						// VarPortion takes everything after position 103, and is empty for a
						// record of exactly 103 characters.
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
				// AutoTrimFields on. Shorter ones are trimmed or padded to 8. A null value throws
				// here, and the other fields follow the same rule at their own widths.
				if (value.Length > 8)
					_clStartDate = value.Substring(0, 8);
				else
					_clStartDate = GetAutoTrimmedField(value, 8);
			}
		}
		/// <summary>
		/// clStartTime
		/// </summary>
		public string clStartTime 
		{
			get { return _clStartTime; }
			set 
			{
				if (value.Length > 4)
					_clStartTime = value.Substring(0, 4);
				else
					_clStartTime = GetAutoTrimmedField(value, 4);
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
		/// clEndTime
		/// </summary>
		public string clEndTime 
		{
			get { return _clEndTime; }
			set 
			{
				if (value.Length > 4)
					_clEndTime = value.Substring(0, 4);
				else
					_clEndTime = GetAutoTrimmedField(value, 4);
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
		/// clSearchText
		/// </summary>
		public string clSearchText 
		{
			get { return _clSearchText; }
			set 
			{
				// Text longer than 50 characters keeps its first 50 untrimmed. With trimming off,
				// "fire" is stored as "fire" plus 46 spaces.
				if (value.Length > 50)
					_clSearchText = value.Substring(0, 50);
				else
					_clSearchText = GetAutoTrimmedField(value, 50);
			}
		}
		/// <summary>
		/// clNumHits
		/// </summary>
		public string clNumHits 
		{
			get { return _clNumHits; }
			set 
			{
				// The count is held as text, so "5" becomes "5" plus two spaces with trimming off,
				// and "1000" is cut to "100".
				if (value.Length > 3)
					_clNumHits = value.Substring(0, 3);
				else
					_clNumHits = GetAutoTrimmedField(value, 3);
			}
		}
		/// <summary>
		/// clUnitID
		/// </summary>
		public string clUnitID 
		{
			get { return _clUnitID; }
			set 
			{
				if (value.Length > 7)
					_clUnitID = value.Substring(0, 7);
				else
					_clUnitID = GetAutoTrimmedField(value, 7);
			}
		}
		/// <summary>
		/// clMsgSvrID
		/// </summary>
		public string clMsgSvrID 
		{
			get { return _clMsgSvrID; }
			set 
			{
				if (value.Length > 10)
					_clMsgSvrID = value.Substring(0, 10);
				else
					_clMsgSvrID = GetAutoTrimmedField(value, 10);
			}
		}
		/// <summary>
		/// clChatType
		/// </summary>
		public string clChatType 
		{
			get { return _clChatType; }
			set 
			{
				if (value.Length > 1)
					_clChatType = value.Substring(0, 1);
				else
					_clChatType = GetAutoTrimmedField(value, 1);
			}
		}
		/// <summary>
		/// clSortAscYN
		/// </summary>
		public string clSortAscYN 
		{
			get { return _clSortAscYN; }
			set 
			{
				if (value.Length > 1)
					_clSortAscYN = value.Substring(0, 1);
				else
					_clSortAscYN = GetAutoTrimmedField(value, 1);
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
		public MsgChatLogQueryString()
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
					return "clStartTime";
				case 2:
					return "clEndDate";
				case 3:
					return "clEndTime";
				case 4:
					return "clID";
				case 5:
					return "clSearchText";
				case 6:
					return "clNumHits";
				case 7:
					return "clUnitID";
				case 8:
					return "clMsgSvrID";
				case 9:
					return "clChatType";
				case 10:
					return "clSortAscYN";
				case 11:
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
				case "clStartTime":
					return 1;
				case "clEndDate":
					return 2;
				case "clEndTime":
					return 3;
				case "clID":
					return 4;
				case "clSearchText":
					return 5;
				case "clNumHits":
					return 6;
				case "clUnitID":
					return 7;
				case "clMsgSvrID":
					return 8;
				case "clChatType":
					return 9;
				case "clSortAscYN":
					return 10;
				case "VarPortion":
					return 11;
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
					return 12;
				case 3:
					return 20;
				case 4:
					return 24;
				case 5:
					return 31;
				case 6:
					return 81;
				case 7:
					return 84;
				case 8:
					return 91;
				case 9:
					return 101;
				case 10:
					return 102;
				case 11:
					return 103;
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
					return 4;
				case 2:
					return 8;
				case 3:
					return 4;
				case 4:
					return 7;
				case 5:
					return 50;
				case 6:
					return 3;
				case 7:
					return 7;
				case 8:
					return 10;
				case 9:
					return 1;
				case 10:
					return 1;
				case 11:
					// The fixed part plus this length is 103 + 16281 = 16384. tRecBuffer handles
					// VarPortion as the remainder rather than by this length.
					return 16281;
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
					return clStartTime;
				case 2:
					return clEndDate;
				case 3:
					return clEndTime;
				case 4:
					return clID;
				case 5:
					return clSearchText;
				case 6:
					return clNumHits;
				case 7:
					return clUnitID;
				case 8:
					return clMsgSvrID;
				case 9:
					return clChatType;
				case 10:
					return clSortAscYN;
				case 11:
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
					clStartTime = fieldValue;
					break;
				case 2:
					clEndDate = fieldValue;
					break;
				case 3:
					clEndTime = fieldValue;
					break;
				case 4:
					clID = fieldValue;
					break;
				case 5:
					clSearchText = fieldValue;
					break;
				case 6:
					clNumHits = fieldValue;
					break;
				case 7:
					clUnitID = fieldValue;
					break;
				case 8:
					clMsgSvrID = fieldValue;
					break;
				case 9:
					clChatType = fieldValue;
					break;
				case 10:
					clSortAscYN = fieldValue;
					break;
				case 11:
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

			// The fixed fields already add up to 103, so padding applies only if the widths sum to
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
