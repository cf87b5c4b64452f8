using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// Provides specific properties, functions and subroutines for a Call object
	/// as well as general properties, functions and subroutines for all
	/// record-based objects in the Mobile/CAD architecture.
	/// </summary>
	[Serializable()]
	public class Call: IDisposable, IZalveroCommonObject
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
				// The flag must change before the round trip below. Reading tRecBuffer pads every
				// field to its width, and writing it back sends each value through the setters,
				// which then trim or pad under the new mode.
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
		/// Must match the number of cases in tFieldName, tFieldLength, tGetFieldValue and
		/// tSetFieldValue, because the record loops run field numbers 0 to 9.
		/// </summary>
		private int _fieldCount = 10;

		/// <summary>
		/// Gets the fixed record length of the Call.
		/// </summary>
		public short tFixedRecLen
		{ get { return _fixedRecordLength; } }
		/// <summary>
		/// Equals the sum of the field lengths. Seven 4-character fields (28), plus CallDate 8,
		/// LockedBy 4 and Filler 96, give 136. A changed width must also change this value,
		/// tFieldStartPosition, tFieldLength and the matching setter.
		/// </summary>
		private short _fixedRecordLength = 136;


		//
		// Call's field-stepping variables.
		//
		private string _recordToSplit = null;			// The entire record to be split into the object's individual fields.
		/// <summary>
		/// One-based, unlike tFieldStartPosition. A value of -1 means the split has run past the
		/// end or failed, and every later GetField returns an empty string.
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
						// offsets even when AutoTrimFields stores trimmed values. A CallID of "12"
						// is written as "12" plus two spaces; -1 tells AddToRecord not to pad
						// again.
						AddToRecord(this.tGetFieldValue(lcv).PadRight(this.tFieldLength(lcv)), -1);
					}
					else if (this.tFieldName(lcv) == "VarPortion")
					{
						// Appended unpadded, so this portion can run to any length as the record
						// tail.
						AddToRecord(this.tGetFieldValue(lcv), -1);
					}
				}

				// Pads a short record up to 136 characters but never cuts a longer one.
				return GetRecord(this.tFixedRecLen);
			}
			set
			{
				// Splitting is sequential: each GetField call consumes the next slice, so fields
				// must be read in field-number order.
				PrepGetField(value);

				for (short lcv = 0; (lcv <= (this.tFieldCount - 1)); lcv++)
				{
					if (this.tFieldName(lcv) != "VarPortion")
					{
						// A record too short for a field leaves that field and all later ones
						// empty rather than partial. For a 30-character record, Substring(28, 8)
						// for CallDate fails, so CallDate, LockedBy and Filler are all cleared. A
						// null record clears every field the same way.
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
		// Fields of the Call, fixed
		// and variable-length.
		//
		private string _callID = string.Empty;
		private string _customerID = string.Empty;
		private string _contactID = string.Empty;
		private string _startTime = string.Empty;
		private string _endTime = string.Empty;
		private string _issueListID = string.Empty;
		private string _employeeID = string.Empty;
		private string _callDate = string.Empty;
		private string _lockedBy = string.Empty;
		private string _filler = string.Empty;


		#region Fields

		/// <summary>
		/// Gets/sets the value of the CallID field.
		/// </summary>
		public string CallID
		{
			get
			{
				return _callID;
			}
			set
			{
				// The value must not be null, since its Length is read first. A longer value is
				// cut to 4 characters without going through GetAutoTrimmedField, so it keeps its
				// spaces even when AutoTrimFields is true: "AB CD" becomes "AB C".
				if (value.Length > 4)
				{
					_callID = value.Substring(0, 4);
				}
				else
				{
					_callID = GetAutoTrimmedField(value, 4);
				}
			}
		}



		/// <summary>
		/// Gets/sets the value of the CustomerID field.
		/// </summary>
		public string CustomerID
		{
			get
			{
				return _customerID;
			}
			set
			{
				if (value.Length > 4)
				{
					_customerID = value.Substring(0, 4);
				}
				else
				{
					_customerID = GetAutoTrimmedField(value, 4);
				}
			}
		}



		/// <summary>
		/// Gets/sets the value of the ContactID field.
		/// </summary>
		public string ContactID
		{
			get
			{
				return _contactID;
			}
			set
			{
				if (value.Length > 4)
				{
					_contactID = value.Substring(0, 4);
				}
				else
				{
					_contactID = GetAutoTrimmedField(value, 4);
				}
			}
		}



		/// <summary>
		/// Gets/sets the value of the StartTime field.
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
		/// Gets/sets the value of the EndTime field.
		/// </summary>
		public string EndTime
		{
			get
			{
				return _endTime;
			}
			set
			{
				if (value.Length > 4)
				{
					_endTime = value.Substring(0, 4);
				}
				else
				{
					_endTime = GetAutoTrimmedField(value, 4);
				}
			}
		}



		/// <summary>
		/// Gets/sets the value of the IssueListID field.
		/// </summary>
		public string IssueListID
		{
			get
			{
				return _issueListID;
			}
			set
			{
				if (value.Length > 4)
				{
					_issueListID = value.Substring(0, 4);
				}
				else
				{
					_issueListID = GetAutoTrimmedField(value, 4);
				}
			}
		}



		/// <summary>
		/// Gets/sets the value of the EmployeeID field.
		/// </summary>
		public string EmployeeID
		{
			get
			{
				return _employeeID;
			}
			set
			{
				if (value.Length > 4)
				{
					_employeeID = value.Substring(0, 4);
				}
				else
				{
					_employeeID = GetAutoTrimmedField(value, 4);
				}
			}
		}



		/// <summary>
		/// Gets/sets the value of the CallDate field.
		/// </summary>
		public string CallDate
		{
			get
			{
				return _callDate;
			}
			set
			{
				// Same rule as CallID with an 8-character width.
				if (value.Length > 8)
				{
					_callDate = value.Substring(0, 8);
				}
				else
				{
					_callDate = GetAutoTrimmedField(value, 8);
				}
			}
		}



		/// <summary>
		/// Gets/sets the value of the LockedBy field.
		/// </summary>
		public string LockedBy
		{
			get
			{
				return _lockedBy;
			}
			set
			{
				if (value.Length > 4)
				{
					_lockedBy = value.Substring(0, 4);
				}
				else
				{
					_lockedBy = GetAutoTrimmedField(value, 4);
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
				// Same rule as CallID with a 96-character width.
				if (value.Length > 96)
				{
					_filler = value.Substring(0, 96);
				}
				else
				{
					_filler = GetAutoTrimmedField(value, 96);
				}
			}
		}
		#endregion



		/// <summary>
		/// Used to create an instance of the Call.
		/// </summary>
		public Call()
		{
		}


		#region Everything Else
		/// <summary>
		/// Frees up memory used by the Call resources.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}


		/// <summary>
		/// Used to release the resources and memory held by the Call.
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
					return "CallID";
				case 1:
					return "CustomerID";
				case 2:
					return "ContactID";
				case 3:
					return "StartTime";
				case 4:
					return "EndTime";
				case 5:
					return "IssueListID";
				case 6:
					return "EmployeeID";
				case 7:
					return "CallDate";
				case 8:
					return "LockedBy";
				case 9:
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
			// Names must match tFieldName exactly. The switch is case-sensitive and returns -1 for
			// any other name.
			switch (fieldName)
			{
				case "CallID":
					return 0;
				case "CustomerID":
					return 1;
				case "ContactID":
					return 2;
				case "StartTime":
					return 3;
				case "EndTime":
					return 4;
				case "IssueListID":
					return 5;
				case "EmployeeID":
					return 6;
				case "CallDate":
					return 7;
				case "LockedBy":
					return 8;
				case "Filler":
					return 9;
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
			// Zero-based offsets, each being the previous start plus the previous length: CallDate
			// at 28 takes 8, so LockedBy starts at 36. An unknown number also returns 0, the same
			// as CallID.
			switch (fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 4;
				case 2:
					return 8;
				case 3:
					return 12;
				case 4:
					return 16;
				case 5:
					return 20;
				case 6:
					return 24;
				case 7:
					return 28;
				case 8:
					return 36;
				case 9:
					return 40;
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
					return 4;
				case 1:
					return 4;
				case 2:
					return 4;
				case 3:
					return 4;
				case 4:
					return 4;
				case 5:
					return 4;
				case 6:
					return 4;
				case 7:
					return 8;
				case 8:
					return 4;
				case 9:
					return 96;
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
					return this.CallID;
				case 1:
					return this.CustomerID;
				case 2:
					return this.ContactID;
				case 3:
					return this.StartTime;
				case 4:
					return this.EndTime;
				case 5:
					return this.IssueListID;
				case 6:
					return this.EmployeeID;
				case 7:
					return this.CallDate;
				case 8:
					return this.LockedBy;
				case 9:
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
					this.CallID = fieldValue;
					break;
				case 1:
					this.CustomerID = fieldValue;
					break;
				case 2:
					this.ContactID = fieldValue;
					break;
				case 3:
					this.StartTime = fieldValue;
					break;
				case 4:
					this.EndTime = fieldValue;
					break;
				case 5:
					this.IssueListID = fieldValue;
					break;
				case 6:
					this.EmployeeID = fieldValue;
					break;
				case 7:
					this.CallDate = fieldValue;
					break;
				case 8:
					this.LockedBy = fieldValue;
					break;
				case 9:
					this.Filler = fieldValue;
					break;
			}
		}


		/// <summary>
		/// Clears all the field values of the Call.
		/// </summary>
		public void tClearRec()
		{
			// Clearing goes through the setters. With AutoTrimFields off, each field becomes
			// spaces of its full width; with it on, each becomes an empty string.
			for (short lcv = 0; lcv <= (this.tFieldCount - 1); lcv++)
			{
				tSetFieldValue(lcv, string.Empty);
			}
		}


		/// <summary>
		/// Used to clone the data from one Call record to another.
		/// </summary>
		/// <param name="sourceRecObj">the source Call object</param>
		public void tClone(object sourceRecObj)
		{
			// Every failure path (a null source, another type or an exception) assigns an empty
			// record, which clears all fields, so the target never keeps its old values.
			try
			{
				if (sourceRecObj != null)
				{						
					// Only the simple type names are compared. A source of the same name in
					// another namespace passes here, but reading tRecBuffer through this type's
					// PropertyInfo then throws, and the catch clears the record.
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
				// Trim removes leading as well as trailing whitespace, so " 12" is stored as "12"
				// and written back left-aligned.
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
		/// Initializes the state of the Call to be ready for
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
				// tRecBuffer always passes -1 and pads the value itself, so this branch does the
				// appending.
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
			// Starts at 1, not 0, because GetField subtracts one before each Substring and treats
			// 0 or below as stop.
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
						// On a 136-character record the position reaches 137 after Filler, which
						// is past the end, so the split is closed.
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
