using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// Provides specific properties, functions and subroutines for a CallChangeLog object
	/// as well as general properties, functions and subroutines for all
	/// record-based objects in the Mobile/CAD architecture.
	/// </summary>
	[Serializable()]
	public class CallChangeLog: IDisposable, IZalveroCommonObject
	{
		private bool _disposed = false;
		private bool _autoTrimFields = false;


		/// <summary>
		/// Gets/sets the value indicating whether fields will be automatically trimmed
		/// when setting field values and padded with spaces when getting the full record.
		/// </summary>
		/// <value><c>true</c> - fields will be automatically trimmed</value>
		/// <value><c>false</c> - fields will not be automatically trimmed</value>
		public bool AutoTrimFields
		{
			get { return _autoTrimFields; }
			set
			{
				// The flag must change before the round trip below, which rebuilds the padded
				// record and feeds it back through each setter under the new mode.
				_autoTrimFields = value;

				//
				// Pad/trim the already existing field values to comply with
				// the new nature of dealing with string fields.
				//
				this.tRecBuffer = this.tRecBuffer;
			}
		}


		/// <summary>
		/// Gets the count of the fields within the object.
		/// </summary>
		public int tFieldCount
		{ get { return _fieldCount; } }
		/// <summary>
		/// Must match the number of cases in the field switches, because the record loops run field
		/// numbers 0 to 8.
		/// </summary>
		private int _fieldCount = 9;

		/// <summary>
		/// Gets the fixed record length of the CallChangeLog.
		/// </summary>
		public short tFixedRecLen
		{ get { return _fixedRecordLength; } }
		/// <summary>
		/// Equals the sum of the field lengths: 15 + 7 + 8 + 4 + 2 + 2 + 100 + 100 + 18 = 256. A
		/// changed width must also change this value, tFieldStartPosition, tFieldLength and the
		/// matching setter.
		/// </summary>
		private short _fixedRecordLength = 256;


		//
		// CallChangeLog's field-stepping variables.
		//
		private string _recordToSplit = null;			// The entire record to be split into the object's individual fields.
		/// <summary>
		/// One-based, unlike tFieldStartPosition. A value of -1 closes the split, so every later
		/// GetField returns an empty string.
		/// </summary>
		private short _nextStartField = 0;				// The starting position within _recordToSplit of the next field.
		private string _recordToBuild = null;			// The entire record built from the object's individual fields.


		///<summary>
		///Gets/sets the entire record in one combined too-long string.
		///</summary>
		public string tRecBuffer
		{
			get
			{
				//
				// Assume no variable-length-records and build a long record from
				// all of the object's individual fields.  If an object has a
				// variable-length-portion, the individual field comprising
				// that portion needs to be appended.
				//
				PrepAddToRecord();
				for (short lcv = 0; (lcv <= (this.tFieldCount - 1)); lcv++)
				{
					if (this.tFieldName(lcv) != "VarPortion")
					{
						// Padding each value to its width keeps later fields at their fixed
						// offsets even when values are stored trimmed. An OldValue of "A" is
						// written as "A" plus 99 spaces.
						AddToRecord(this.tGetFieldValue(lcv).PadRight(this.tFieldLength(lcv)), -1);
					}
					else if (this.tFieldName(lcv) == "VarPortion")
					{
						// Appended unpadded, as the variable-length tail of the record.
						AddToRecord(this.tGetFieldValue(lcv), -1);
					}
				}

				// Pads a short record up to 256 characters but never cuts a longer one.
				return GetRecord(this.tFixedRecLen);
			}
			set
			{
				// Splitting is sequential, so fields must be read in field-number order.
				PrepGetField(value);

				for (short lcv = 0; (lcv <= (this.tFieldCount - 1)); lcv++)
				{
					if (this.tFieldName(lcv) != "VarPortion")
					{
						// A record too short for a field leaves that field and all later ones
						// empty. For a 140-character record, OldValue reads fully, but
						// Substring(138, 100) for NewValue fails, so NewValue and Filler are
						// cleared. A null record clears every field.
						this.tSetFieldValue(lcv, this.GetField(this.tFieldLength(lcv)));
					}
					else if (this.tFieldName(lcv) == "VarPortion") // variable-length-portion (String)
					{
						this.tSetFieldValue(lcv, this.GetField(-1));
					}
				}
			}
		}


		//
		// Fields of the CallChangeLog, fixed
		// and variable-length.
		//
		private string _callNum = string.Empty;
		private string _changeID = string.Empty;
		private string _changeDate = string.Empty;
		private string _changeTime = string.Empty;
		private string _changeSec = string.Empty;
		private string _changeType = string.Empty;
		private string _oldValue = string.Empty;
		private string _newValue = string.Empty;
		private string _filler = string.Empty;


		#region Fields

		/// <summary>
		/// Gets/sets the value of the CallNum field.
		/// </summary>
		public string CallNum
		{
			get
			{
				return _callNum;
			}
			set
			{
				// The value must not be null. A longer value keeps its first 15 characters, spaces
				// included, whatever AutoTrimFields says.
				if (value.Length > 15)
				{
					_callNum = value.Substring(0, 15);
				}
				else
				{
					_callNum = GetAutoTrimmedField(value, 15);
				}
			}
		}



		/// <summary>
		/// Gets/sets the value of the ChangeID field.
		/// </summary>
		public string ChangeID
		{
			get
			{
				return _changeID;
			}
			set
			{
				if (value.Length > 7)
				{
					_changeID = value.Substring(0, 7);
				}
				else
				{
					_changeID = GetAutoTrimmedField(value, 7);
				}
			}
		}



		/// <summary>
		/// Gets/sets the value of the ChangeDate field.
		/// </summary>
		public string ChangeDate
		{
			get
			{
				return _changeDate;
			}
			set
			{
				if (value.Length > 8)
				{
					_changeDate = value.Substring(0, 8);
				}
				else
				{
					_changeDate = GetAutoTrimmedField(value, 8);
				}
			}
		}



		/// <summary>
		/// Gets/sets the value of the ChangeTime field.
		/// </summary>
		public string ChangeTime
		{
			get
			{
				return _changeTime;
			}
			set
			{
				if (value.Length > 4)
				{
					_changeTime = value.Substring(0, 4);
				}
				else
				{
					_changeTime = GetAutoTrimmedField(value, 4);
				}
			}
		}



		/// <summary>
		/// Gets/sets the value of the ChangeSec field.
		/// </summary>
		public string ChangeSec
		{
			get
			{
				return _changeSec;
			}
			set
			{
				if (value.Length > 2)
				{
					_changeSec = value.Substring(0, 2);
				}
				else
				{
					_changeSec = GetAutoTrimmedField(value, 2);
				}
			}
		}



		/// <summary>
		/// Gets/sets the value of the ChangeType field.
		/// </summary>
		public string ChangeType
		{
			get
			{
				return _changeType;
			}
			set
			{
				if (value.Length > 2)
				{
					_changeType = value.Substring(0, 2);
				}
				else
				{
					_changeType = GetAutoTrimmedField(value, 2);
				}
			}
		}



		/// <summary>
		/// Gets/sets the value of the OldValue field.
		/// </summary>
		public string OldValue
		{
			get
			{
				return _oldValue;
			}
			set
			{
				// Anything past 100 characters is dropped without error.
				if (value.Length > 100)
				{
					_oldValue = value.Substring(0, 100);
				}
				else
				{
					_oldValue = GetAutoTrimmedField(value, 100);
				}
			}
		}



		/// <summary>
		/// Gets/sets the value of the NewValue field.
		/// </summary>
		public string NewValue
		{
			get
			{
				return _newValue;
			}
			set
			{
				if (value.Length > 100)
				{
					_newValue = value.Substring(0, 100);
				}
				else
				{
					_newValue = GetAutoTrimmedField(value, 100);
				}
			}
		}



		/// <summary>
		/// Gets/sets the value of the Filler field.
		/// </summary>
		public string Filler
		{
			get
			{
				return _filler;
			}
			set
			{
				if (value.Length > 18)
				{
					_filler = value.Substring(0, 18);
				}
				else
				{
					_filler = GetAutoTrimmedField(value, 18);
				}
			}
		}
		#endregion



		/// <summary>
		/// Used to create an instance of the CallChangeLog.
		/// </summary>
		public CallChangeLog()
		{
		}


		#region Everything Else
		/// <summary>
		/// Frees up memory used by the CallChangeLog resources.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}


		/// <summary>
		/// Used to release the resources and memory held by the CallChangeLog.
		/// </summary>
		/// <param name="disposing">
		/// <c>true</c> releases both the managed and unmanaged resources of this instance
		/// <c>false</c> releases only unmanaged resources of this instance
		/// </param>
		private void Dispose(bool disposing)
		{
			// Only marks the instance, so a second Dispose call does nothing more.
			if (!_disposed)
			{
				// Indicate that the instance has been disposed.
				_disposed = true;
			}
		}


		#region General Interface Elements

		/// <summary>
		/// Gets the name of the field having the fieldNumber specified.
		/// </summary>
		public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return "CallNum";
				case 1:
					return "ChangeID";
				case 2:
					return "ChangeDate";
				case 3:
					return "ChangeTime";
				case 4:
					return "ChangeSec";
				case 5:
					return "ChangeType";
				case 6:
					return "OldValue";
				case 7:
					return "NewValue";
				case 8:
					return "Filler";
				default:
					return string.Empty;
			}
		}


		/// <summary>
		/// Gets the position of the field within all the object's fields
		/// based on the name specified.
		/// </summary>
		public short tFieldByName(string fieldName)
		{
			switch (fieldName)
			{
				// Case-sensitive, and any name not listed returns -1.
				case "CallNum":
					return 0;
				case "ChangeID":
					return 1;
				case "ChangeDate":
					return 2;
				case "ChangeTime":
					return 3;
				case "ChangeSec":
					return 4;
				case "ChangeType":
					return 5;
				case "OldValue":
					return 6;
				case "NewValue":
					return 7;
				case "Filler":
					return 8;
				default:
					return -1;
			}
		}


		/// <summary>
		/// Gets the starting position within the entire record for
		/// the field position specified.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			// Zero-based offsets, each being the previous start plus the previous length: OldValue
			// at 38 takes 100, so NewValue starts at 138. An unknown number also returns 0, the
			// same as CallNum.
			switch (fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 15;
				case 2:
					return 22;
				case 3:
					return 30;
				case 4:
					return 34;
				case 5:
					return 36;
				case 6:
					return 38;
				case 7:
					return 138;
				case 8:
					return 238;
				default:
					return 0;
			}
		}



		/// <summary>
		/// Gets the length of the field having the fieldNumber specified.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			// An unknown number returns 0, and GetField given 0 takes the whole remainder of the
			// record.
			switch (fieldNumber)
			{
				case 0:
					return 15;
				case 1:
					return 7;
				case 2:
					return 8;
				case 3:
					return 4;
				case 4:
					return 2;
				case 5:
					return 2;
				case 6:
					return 100;
				case 7:
					return 100;
				case 8:
					return 18;
				default:
					return 0;
			}
		}



		/// <summary>
		/// Gets the value in the field having the fieldNumber specified.
		/// </summary>
		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{
				case 0:
					return this.CallNum;
				case 1:
					return this.ChangeID;
				case 2:
					return this.ChangeDate;
				case 3:
					return this.ChangeTime;
				case 4:
					return this.ChangeSec;
				case 5:
					return this.ChangeType;
				case 6:
					return this.OldValue;
				case 7:
					return this.NewValue;
				case 8:
					return this.Filler;
				default:
					return string.Empty;
			}
		}


		/// <summary>
		/// Sets the value in the field having the fieldNumber specified.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			// Unknown field numbers are ignored without error.
			switch (fieldNumber)
			{
				case 0:
					this.CallNum = fieldValue;
					break;
				case 1:
					this.ChangeID = fieldValue;
					break;
				case 2:
					this.ChangeDate = fieldValue;
					break;
				case 3:
					this.ChangeTime = fieldValue;
					break;
				case 4:
					this.ChangeSec = fieldValue;
					break;
				case 5:
					this.ChangeType = fieldValue;
					break;
				case 6:
					this.OldValue = fieldValue;
					break;
				case 7:
					this.NewValue = fieldValue;
					break;
				case 8:
					this.Filler = fieldValue;
					break;
			}
		}


		/// <summary>
		/// Clears all the field values of the CallChangeLog.
		/// </summary>
		public void tClearRec()
		{
			// With AutoTrimFields off, each field becomes spaces of its full width; with it on,
			// each becomes an empty string.
			for (short lcv = 0; lcv <= (this.tFieldCount - 1); lcv++)
			{
				tSetFieldValue(lcv, string.Empty);
			}
		}


		/// <summary>
		/// Used to clone the data from one CallChangeLog record to another.
		/// </summary>
		/// <param name="sourceRecObj">the source CallChangeLog object</param>
		public void tClone(object sourceRecObj)
		{
			// Every failure path (a null source, another type or an exception) assigns an empty
			// record, clearing all fields.
			try
			{
				if (sourceRecObj != null)
				{						
					// Only the simple type names are compared. A same-named type from another
					// namespace makes the reflective read throw, and the catch clears the record.
					if (sourceRecObj.GetType().Name == GetType().Name)
					{
						this.tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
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
				this.tRecBuffer = string.Empty;
			}
		}
		#endregion


		/// <summary>
		/// Pads or trims the specified field, based on the AutoTrimFields property value,
		/// when setting the value of a field by name.
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			if (_autoTrimFields)
			{
				// Trim removes leading and trailing whitespace, so values are written back
				// left-aligned.
				return fieldValue.Trim();
			}
			else
			{
				// PadRight never shortens, so the setters cut long values before calling here.
				return fieldValue.PadRight(fieldLength);
			}
		}



		#region General Interface Support Functions

		/// <summary>
		/// Initializes the state of the CallChangeLog to be ready for
		/// building the record through the AddToRecord function.
		/// </summary>
		private void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;
		}


		/// <summary>
		/// Moves the next field into the record.
		/// </summary>
		/// <param name="field">the field to add to the record</param>
		/// <param name="fieldLength">the field's size</param>
		private void AddToRecord(string field, short fieldLength)
		{
			if (fieldLength > 0)
			{
				_recordToBuild += field.PadRight(fieldLength);
			}
			else
			{
				// tRecBuffer always passes -1 after padding the value itself, so this branch does
				// the appending.
				_recordToBuild += field;
			}
		}

		
		/// <summary>
		/// Assigns _recordToSplit and initializes _nextStartField to its
		/// default settings for getting fields of the record.
		/// </summary>
		/// <param name="entireRecord">the entire record</param>
		private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;
			// Starts at 1 because GetField subtracts one before each Substring and treats 0 or
			// below as stop.
			_nextStartField = 1;
		}


		/// <summary>
		/// Use to get a field of the record being split when
		/// the field's length is non-zero.
		/// </summary>
		/// <param name="fieldLength">the field's length</param>
		private string GetField(short fieldLength)
		{
			string RetVal = string.Empty;
			bool OK = true;

			try
			{
				// Once the position is -1, every remaining field comes back empty.
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						RetVal = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField += fieldLength;
						// On a 256-character record the position reaches 257 after Filler, which
						// closes the split.
						if (_nextStartField > _recordToSplit.Length)
						{
							_nextStartField = -1;
						}
					}
					else
					{
						// A length of 0 or less takes the rest of the record.
						RetVal = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				// Any Substring failure, including a null or short record, ends the split.
				OK = false;
			}

			if (!(OK))
			{
				_nextStartField = -1;
				return string.Empty;
			}
			return RetVal;
		}


		/// <summary>
		/// Gets the built record after verifying that it is not shorter
		/// than the length provided.
		/// </summary>
		/// <param name="smallestLength">
		/// the minimum length that the record can be... if equal to 0,
		/// the result will be untouched as the length is unimportant
		/// </param>
		private string GetRecord(short smallestLength)
		{
			string RetVal = string.Empty;

			if (_recordToBuild.Length < smallestLength)
			{
				// PadRight already yields exactly smallestLength characters, so the Substring
				// leaves it unchanged. A smallestLength of 0 or less returns the record as built.
				if (smallestLength > 0)
				{
					//
					// Pad too-short record with spaces until its size is large enough.
					//
					RetVal = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					//
					// The length is unimportant, so the record
					// is returned as it is.
					//
					RetVal = _recordToBuild;
				}
			}
			else
			{
				//
				// The record is long enough and is returned as it is.
				//
				RetVal = _recordToBuild;
			}

			return RetVal;
		}
		#endregion
		#endregion
	}
}
