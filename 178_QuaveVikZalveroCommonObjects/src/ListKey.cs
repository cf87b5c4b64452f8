using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Record structure that enables access to the fields of a serialized string with the structure of the ListKey Table.
    /// </summary>
	[Serializable]
	public class ListKey : IDisposable, IZalveroCommonObject
	{
		/// <summary>
		/// Flag that gets set to true during execution of the Dispose method
		/// </summary>
		private bool     _disposed				= false;
		/// <summary>
		/// Flag set to true when the field values should be trimmed instead of padded
		/// </summary>
		private bool     _autoTrimFields		= false;
		/// <summary>
		/// Temporary location for the tRecBuffer to get split into next fields
		/// </summary>
		private string   _recordToSplit			= string.Empty;
		/// <summary>
		/// Tracks the next field to provide from the tRecBuffer
		/// </summary>
		private short    _nextStartField		= 0;
		/// <summary>
		/// Temporary location to build the tRecBuffer from
		/// </summary>
		private string   _recordToBuild			= string.Empty;

		/// <summary>
		/// Fixed record length plus the total of all the variable field lengths.
		/// </summary>
		private short    _fixedRecordLength		= 73;

		/// <summary>
		/// Number of fields in this object
		/// </summary>
		private int      _fieldCount			= 12;


		/// <summary>
		/// Each field holds what its setter stored. It is never longer than its width, and exactly
		/// its width while AutoTrimFields is false. Until a field is first set it stays empty, so a
		/// getter can return "" even though tRecBuffer writes that field as spaces.
		/// </summary>
		private string   _iD					= string.Empty;
		private string   _seq					= string.Empty;
		private string   _contactNum			= string.Empty;
		private string   _list					= string.Empty;
		private string   _dateAdded				= string.Empty;
		private string   _createdDate			= string.Empty;
		private string   _createdTime			= string.Empty;
		private string   _createdID				= string.Empty;
		private string   _modifiedDate			= string.Empty;
		private string   _modifiedTime			= string.Empty;
		private string   _modifiedID			= string.Empty;
		private string   _filler				= string.Empty;
    
    /// <summary>
    /// List key
    /// </summary>
		#region Constructor(s)

		public ListKey()
		{
		}

		/// <summary>
		/// Dispose of this instance of the ListKey class.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Controls the resources associated with this instance of the ListKey class gets cleaned up.
		/// </summary>
		/// <param name="disposing"></param>
		private void Dispose(bool disposing)
		{
			if (!this._disposed)
			{
				// Disposal only raises this flag. The fields and tRecBuffer stay readable and
				// writable afterwards.
				this._disposed = true;
			}
		}
		#endregion Constructor(s)

		#region Field Properties

		/// <summary>
		/// ID field, 7 characters.
		/// </summary>
		public string ID
		{
			get
			{
				return this._iD;
			}
			set
			{
				// A null value throws here. A value longer than 7 is cut to its first 7 characters
				// without trimming, even when AutoTrimFields is true. A shorter value is trimmed
				// or padded, so "AB" becomes "AB     " or "AB".
				if (value.Length > 7)
				{
					this._iD = value.Substring(0, 7);
				}
				else
				{
					this._iD = this.GetAutoTrimmedField(value, 7);
				}
			}
		}

		/// <summary>
		/// Seq field, 2 characters.
		/// </summary>
		public string Seq
		{
			get
			{
				return this._seq;
			}
			set
			{
				if (value.Length > 2)
				{
					this._seq = value.Substring(0, 2);
				}
				else
				{
					this._seq = this.GetAutoTrimmedField(value, 2);
				}
			}
		}

		/// <summary>
		/// ContactNum field, 4 characters.
		/// </summary>
		public string ContactNum
		{
			get
			{
				return this._contactNum;
			}
			set
			{
				if (value.Length > 4)
				{
					this._contactNum = value.Substring(0, 4);
				}
				else
				{
					this._contactNum = this.GetAutoTrimmedField(value, 4);
				}
			}
		}

		/// <summary>
		/// List field, 8 characters.
		/// </summary>
		public string List
		{
			get
			{
				return this._list;
			}
			set
			{
				if (value.Length > 8)
				{
					this._list = value.Substring(0, 8);
				}
				else
				{
					this._list = this.GetAutoTrimmedField(value, 8);
				}
			}
		}

		/// <summary>
		/// DateAdded field, 8 characters.
		/// </summary>
		public string DateAdded
		{
			get
			{
				return this._dateAdded;
			}
			set
			{
				if (value.Length > 8)
				{
					this._dateAdded = value.Substring(0, 8);
				}
				else
				{
					this._dateAdded = this.GetAutoTrimmedField(value, 8);
				}
			}
		}

		/// <summary>
		/// CreatedDate field, 8 characters.
		/// </summary>
		public string CreatedDate
		{
			get
			{
				return this._createdDate;
			}
			set
			{
				if (value.Length > 8)
				{
					this._createdDate = value.Substring(0, 8);
				}
				else
				{
					this._createdDate = this.GetAutoTrimmedField(value, 8);
				}
			}
		}

		/// <summary>
		/// CreatedTime field, 4 characters.
		/// </summary>
		public string CreatedTime
		{
			get
			{
				return this._createdTime;
			}
			set
			{
				if (value.Length > 4)
				{
					this._createdTime = value.Substring(0, 4);
				}
				else
				{
					this._createdTime = this.GetAutoTrimmedField(value, 4);
				}
			}
		}

		/// <summary>
		/// CreatedID field, 7 characters.
		/// </summary>
		public string CreatedID
		{
			get
			{
				return this._createdID;
			}
			set
			{
				if (value.Length > 7)
				{
					this._createdID = value.Substring(0, 7);
				}
				else
				{
					this._createdID = this.GetAutoTrimmedField(value, 7);
				}
			}
		}

		/// <summary>
		/// ModifiedDate field, 8 characters.
		/// </summary>
		public string ModifiedDate
		{
			get
			{
				return this._modifiedDate;
			}
			set
			{
				if (value.Length > 8)
				{
					this._modifiedDate = value.Substring(0, 8);
				}
				else
				{
					this._modifiedDate = this.GetAutoTrimmedField(value, 8);
				}
			}
		}

		/// <summary>
		/// ModifiedTime field, 4 characters.
		/// </summary>
		public string ModifiedTime
		{
			get
			{
				return this._modifiedTime;
			}
			set
			{
				if (value.Length > 4)
				{
					this._modifiedTime = value.Substring(0, 4);
				}
				else
				{
					this._modifiedTime = this.GetAutoTrimmedField(value, 4);
				}
			}
		}

		/// <summary>
		/// ModifiedID field, 7 characters.
		/// </summary>
		public string ModifiedID
		{
			get
			{
				return this._modifiedID;
			}
			set
			{
				if (value.Length > 7)
				{
					this._modifiedID = value.Substring(0, 7);
				}
				else
				{
					this._modifiedID = this.GetAutoTrimmedField(value, 7);
				}
			}
		}

		/// <summary>
		/// Filler field, 6 characters.
		/// </summary>
		public string Filler
		{
			get
			{
				return this._filler;
			}
			set
			{
				if (value.Length > 6)
				{
					this._filler = value.Substring(0, 6);
				}
				else
				{
					this._filler = this.GetAutoTrimmedField(value, 6);
				}
			}
		}
		#endregion Field Properties

		#region Public Interface Reflection Methods

		/// <summary>
		/// Gets the field name that matches the passed field number.  Returns an empty string for invalid input.
		/// </summary>
		public string tFieldName(short fieldNumber)
		{
			// The index order here must match tFieldLength, tGetFieldValue and tSetFieldValue,
			// because tRecBuffer lays fields out purely by index.
			switch (fieldNumber)
			{
				case 0: return "ID";
				case 1: return "Seq";
				case 2: return "ContactNum";
				case 3: return "List";
				case 4: return "DateAdded";
				case 5: return "CreatedDate";
				case 6: return "CreatedTime";
				case 7: return "CreatedID";
				case 8: return "ModifiedDate";
				case 9: return "ModifiedTime";
				case 10: return "ModifiedID";
				case 11: return "Filler";
				default: return string.Empty;
			}
		}

		/// <summary>
		/// Returns the field number that matches the passed field name.  Returns -1 for invalid input.
		/// </summary>
		public short tFieldByName(string fieldName)
		{
			// Matching is exact and case-sensitive, so "id" returns -1.
			switch (fieldName)
			{
				case "ID": return 0;
				case "Seq": return 1;
				case "ContactNum": return 2;
				case "List": return 3;
				case "DateAdded": return 4;
				case "CreatedDate": return 5;
				case "CreatedTime": return 6;
				case "CreatedID": return 7;
				case "ModifiedDate": return 8;
				case "ModifiedTime": return 9;
				case "ModifiedID": return 10;
				case "Filler": return 11;
				default: return -1;
			}
		}

		/// <summary>
		/// Gets the start position of the field that matches the passed field number.  Returns zero for invalid input.
		/// Field numbers are 0-based not 1-based.  First field is field zero.  Last field is the field less than the output of tfieldCount.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			// Each start is the previous start plus the previous length, counted from 0. For
			// example, Seq starts at 0 + 7 = 7 and Filler at 60 + 7 = 67. tRecBuffer never reads
			// these positions, so changing a width means updating them by hand.
			switch (fieldNumber)
			{
				case 0: return 0;
				case 1: return 7;
				case 2: return 9;
				case 3: return 13;
				case 4: return 21;
				case 5: return 29;
				case 6: return 37;
				case 7: return 41;
				case 8: return 48;
				case 9: return 56;
				case 10: return 60;
				case 11: return 67;
				default: return 0;
			}
		}

		/// <summary>
		/// Gets the fixed length of the field that matches the passed field number.  Zero for a variable length field.  Returns zero for invalid input.
		/// Field numbers are 0-based not 1-based.  First field is field zero.  Last field is the field less than the output of tfieldCount.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{
				// The widths must add up to _fixedRecordLength: 7+2+4+8+8+8+4+7+8+4+7+6 = 73. Each
				// width must also equal the limit written into the matching property setter.
				case 0: return 7;
				case 1: return 2;
				case 2: return 4;
				case 3: return 8;
				case 4: return 8;
				case 5: return 8;
				case 6: return 4;
				case 7: return 7;
				case 8: return 8;
				case 9: return 4;
				case 10: return 7;
				case 11: return 6;
				default: return 0;
			}
		}

		/// <summary>
		/// Gets the contents of the field that matches the passed field number.  Returns an empty string for invalid input.
		/// Field numbers are 0-based not 1-based.  First field is field zero.  Last field is the field less than the output of tfieldCount.
		/// </summary>
		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0: return this.ID;
				case 1: return this.Seq;
				case 2: return this.ContactNum;
				case 3: return this.List;
				case 4: return this.DateAdded;
				case 5: return this.CreatedDate;
				case 6: return this.CreatedTime;
				case 7: return this.CreatedID;
				case 8: return this.ModifiedDate;
				case 9: return this.ModifiedTime;
				case 10: return this.ModifiedID;
				case 11: return this.Filler;
				default: return string.Empty;
			}
		}

		/// <summary>
		/// Sets the contents of the field that matches the passed field number.  Invalid input is ignored.
		/// Field numbers are 0-based not 1-based.  First field is field zero.  Last field is the field less than the output of tfieldCount.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{
				case 0: this.ID = fieldValue; break;
				case 1: this.Seq = fieldValue; break;
				case 2: this.ContactNum = fieldValue; break;
				case 3: this.List = fieldValue; break;
				case 4: this.DateAdded = fieldValue; break;
				case 5: this.CreatedDate = fieldValue; break;
				case 6: this.CreatedTime = fieldValue; break;
				case 7: this.CreatedID = fieldValue; break;
				case 8: this.ModifiedDate = fieldValue; break;
				case 9: this.ModifiedTime = fieldValue; break;
				case 10: this.ModifiedID = fieldValue; break;
				case 11: this.Filler = fieldValue; break;
			}
		}
		#endregion Public Interface Reflection Methods

		#region Inherited Interface Support Methods

		/// <summary>
		/// By setting this property to true, the extra padding included in the tRecBuffer property will be removed automatically.  Default is false.
		/// </summary>
		public bool AutoTrimFields
		{
			get
			{
				return this._autoTrimFields;
			}
			set
			{
				this._autoTrimFields = value;

				// The flag is set first, and then the buffer is read and written back. This sends
				// every stored value through its setter again: turning trimming on strips existing
				// padding, and turning it off pads values back to full width.
				string buffer = this.tRecBuffer;
				this.tRecBuffer = buffer;
			}
		}

		/// <summary>
		/// Get the number of fields in this record.
		/// </summary>
		public int tFieldCount
		{
			get
			{
				// The loops in tRecBuffer and tClearRec run from 0 to this count minus one, so it
				// must equal the number of cases in the index switches.
				return this._fieldCount;
			}
		} //get tFieldCount()

		/// <summary>
		/// Get the overall fixed record length for this record.
		/// </summary>
		public short tFixedRecLen
		{
			get
			{
				return _fixedRecordLength;
			}
		} //get tFixedRecLen()

		/// <summary>
		/// Gets or Sets the contents of this record as one big fixed length string.
		/// </summary>
		public string tRecBuffer
		{
			get
			{
				string buffer = string.Empty;

				this.PrepAddToRecord();

				// Fields are appended in index order. Their offsets come only from that order and
				// the widths.
				for (short current = 0;
						 current <= this.tFieldCount - 1;
						 current++)
				{
					if (this.tFieldName(current) != "VarPortion")
					{
						// Padding happens here so that trimmed values still fill their width. The
						// -1 makes AddToRecord append the string unchanged.
						this.AddToRecord(this.tGetFieldValue(current).PadRight(this.tFieldLength(current)),-1
						);
					}
					else if (this.tFieldName(current) == "VarPortion")
					{
						this.AddToRecord(this.tGetFieldValue(current),-1);
					}
				}

				// Every piece already has its full width, so the result is exactly 73 characters.
				buffer = this.GetRecord(this.tFixedRecLen);

				return buffer;
			} //get 

			set
			{
				// The read cursor restarts at the first character on every assignment.
				this.PrepGetField(value);

				for (short current = 0;
						 current <= this.tFieldCount - 1;
						 current++)
				{
					if (this.tFieldName(current) != "VarPortion")
					{
						// A short input fills the fields it fully covers. The field that runs past
						// its end, and every later field, is set to empty and then padded or
						// trimmed. With a 10-character record, ID and Seq are read and ContactNum
						// onward are blank. Characters beyond 73 are ignored.
						this.tSetFieldValue(current, this.GetField(this.tFieldLength(current)));
					}
					else if (this.tFieldName(current) == "VarPortion")
					{
						this.tSetFieldValue(current, this.GetField(-1));
					}
				}
			} //set 
		} //tRecBuffer

		/// <summary>
		/// Removes any data and clears all fields to an empty state.  Equivalent of tRecBuffer = "";
		/// </summary>
		public void tClearRec()
		{
			for (short current = 0;
					 current <= this.tFieldCount - 1;
					 current++)
			{
				// Each setter pads the empty string, so while AutoTrimFields is false every field
				// becomes spaces of its width rather than "".
				this.tSetFieldValue(current, string.Empty);
			}
		}

		/// <summary>
		/// Clones the record without referencing the original object.
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			try
			{
				// If there is an object to clone and it is the same class...
				if (sourceRecObj != null)
				{
					// Only the simple type name is compared, not the namespace. The source is
					// copied through its tRecBuffer string, so this record's own AutoTrimFields
					// setting decides trimming.
					if (sourceRecObj.GetType().Name == this.GetType().Name)
					{
						// the tRecBuffer is invoked this way to
						// take advantage of late binding and support
						// casting ListKey to something else before
						// we clone it.  That way, we can still be
						// tolerant of certain cast schemes between
						// objects that are otherwise
						// compatible.
						tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
					}
					else
					{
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
				// Any exception while reading the source leaves this record cleared. One example
				// is a source of a different type that has the same name.
				this.tRecBuffer = string.Empty;
			}
		}

		/// <summary>
		/// Prepares the specified field for inclusion in the tRecBuffer property.
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			// Trim the field if the flag is set...
			if (this._autoTrimFields)
			{
				// Trim removes leading as well as trailing whitespace, so " A" is stored as "A".
				return fieldValue.Trim();
			}

			// Otherwise, get it fully padded out as it really is...
			return fieldValue.PadRight(fieldLength);
		}

		/// <summary>
		/// Prepares for appending the next field to the tRecBuffer
		/// </summary>
		private void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;
		}

		/// <summary>
		/// When the fieldLength is zero, no padding happens.
		/// </summary>
		private void AddToRecord(string field, short fieldLength)
		{
			if (fieldLength > 0)
			{
				this._recordToBuild += field.PadRight(fieldLength);
			}
			else
			{
				this._recordToBuild += field;
			}
		}

		/// <summary>
		/// Prepares for extracting the next field from the tRecBuffer.  Must be called before GetField()
		/// </summary>
		private void PrepGetField(string entireRecord)
		{
			this._recordToSplit		= entireRecord;
			// The cursor is 1-based, and GetField subtracts one before calling Substring. A value
			// of zero or less means nothing more can be read.
			this._nextStartField	= 1;
		}

		/// <summary>
		/// Gets the next field from the tRecBuffer.  A fieldLength less than 1 returns the rest of the record.
		/// </summary>
		private string GetField(short fieldLength)
		{
			string result = string.Empty;

			try
			{
				if (this._nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						result = this._recordToSplit.Substring(this._nextStartField-1,fieldLength);
						this._nextStartField += fieldLength;

						// Once the cursor passes the end, later calls return empty without calling
						// Substring.
						if (this._nextStartField > this._recordToSplit.Length)
						{
							this._nextStartField = -1;
						}
					}
					else
					{
						result = this._recordToSplit.Substring(this._nextStartField-1);
						this._nextStartField = -1;
					}
				}
			}
			catch
			{
				// Substring throws when the requested field runs past the end or the record is
				// null. The cursor is then disabled, so every remaining field reads as empty.
				// Assigning null to tRecBuffer therefore clears the record.
				this._nextStartField = -1;
				return string.Empty;
			}

			return result;
		}

		/// <summary>
		/// For smallestLength values less than 1, no minimum padded length is set
		/// </summary>
		private string GetRecord(short smallestLength)
		{
			string result = string.Empty;

			// A record at least this long is returned whole, not cut to smallestLength.
			if (this._recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					result = this._recordToBuild.PadRight(smallestLength).Substring(0,smallestLength);
				}
				else
				{
					result = this._recordToBuild;
				}
			}
			else
			{
				result = this._recordToBuild;
			}

			return result;
		}
		#endregion Inherited Interface Support Methods

	} //ListKey

}
