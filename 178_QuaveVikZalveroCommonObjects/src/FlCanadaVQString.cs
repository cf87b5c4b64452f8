using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// Vehicle query record: seven fields packed into one 47-character string. The widths 4, 9, 2,
	/// 10, 20, 1 and 1 add up to exactly 47, so the width table, the start table, the setters and
	/// _fixedRecordLength have to change together.
	/// </summary>
	[ Serializable() ]
	public class FlCanadaVqString: System.IDisposable, IZalveroCommonObject
	{
		// private variables
		private const short _fixedRecordLength = 47;
		private const int _fieldCount = 7;
		private bool _disposed;
		private string _msgKey = string.Empty;
		private string _senderOri = string.Empty;
		private string _destination = string.Empty;
		private string _licPlateNumber = string.Empty;
		private string _vin = string.Empty;
		private string _reason = string.Empty;
		private string _personPropertyInSight = string.Empty;
		private bool _autoTrimFields = false;
		private string _recordToSplit;
		private short _nextStartField;
		private string _recordToBuild;
		
		
		// Auto Trim fields methods
		public bool AutoTrimFields
		{
			// The flag is stored before the buffer is round-tripped so that every value is re-set
			// under the new mode. Switching trimming on strips the padding, and switching it off
			// pads each value back to its width.
			set
			{
				// Set the value
				_autoTrimFields = value;
				
				// Refresh the buffer
				this.tRecBuffer = this.tRecBuffer;
			}
			get
			{
				// Get the value
				return _autoTrimFields;
			}
		}
		
		
		// FixedLength record methods
		public int tFieldCount
		{
			get
			{
				return _fieldCount;
			}
		}

		public short tFixedRecLen
		{
			get
			{
				return _fixedRecordLength;
			}
		}

		public string tRecBuffer
		{
			get
			{
				// This function builds a complete string from the object properties

				// Initialize a record
				PrepAddToRecord();

				// For all fields in the record
				for (short i = 0; i <= tFieldCount -1; i++)
				{
					// Add the field into the buffer
					if (tFieldName(i) != "VarPortion")
					{
						// Add this unbounded field into the record
						AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
					}
					else if (tFieldName(i) == "VarPortion")
					{
						// Add the last field in its entirety
						AddToRecord(tGetFieldValue(i), -1);
					}
				}

				// Return the record built, at least as long as the expected record
				return GetRecord(tFixedRecLen);
			}
			set
			{
				// This function assigns the appropriate data from the string buffer passed

				// Initialize the string splitting
				PrepGetField(value);
				
				// For all fields in the record
				for (short i = 0; i <= tFieldCount - 1; i++)
				{
					// Get the field
					if (tFieldName(i) != "VarPortion")
					{
						// Parsed values pass through the property setters, so with AutoTrimFields
						// on they come back trimmed. A buffer that ends inside a field loses that
						// field and every later one. For example, a 30-character buffer fills the
						// fields up to LicPlateNumber, but Vin needs offsets 25 to 44, so Vin,
						// Reason and PersonPropertyInSight come back empty. Characters after the
						// 47th are ignored.
						tSetFieldValue(i, GetField(tFieldLength(i)));
					}
					else if (tFieldName(i) == "VarPortion")
					{
						// Get the remainder of the string
						tSetFieldValue(i, GetField(-1));
					}
				}
			}
		}


		// Field properties
		public string MsgKey
		{
			get
			{
				return _msgKey;
			}
			// The value must not be null, because its Length is read first. Up to 4 characters it
			// is trimmed or padded to 4 according to the trim mode. A longer value is cut to 4 and
			// kept as cut, even with trimming on.
			set
			{
				// Cut values longer than the field
				if (value.Length > 4)
				{
					_msgKey = value.Substring(0, 4);
					return;
				}
				_msgKey = GetAutoTrimmedField(value, 4);
			}
		}

		public string SenderOri
		{
			get
			{
				return _senderOri;
			}
			set
			{
				// Cut values longer than the field
				if (value.Length > 9)
				{
					_senderOri = value.Substring(0, 9);
					return;
				}
				_senderOri = GetAutoTrimmedField(value, 9);
			}
		}

		public string Destination
		{
			get
			{
				return _destination;
			}
			set
			{
				// Cut values longer than the field
				if (value.Length > 2)
				{
					_destination = value.Substring(0, 2);
					return;
				}
				_destination = GetAutoTrimmedField(value, 2);
			}
		}

		public string LicPlateNumber
		{
			get
			{
				return _licPlateNumber;
			}
			set
			{
				// Cut values longer than the field
				if (value.Length > 10)
				{
					_licPlateNumber = value.Substring(0, 10);
					return;
				}
				_licPlateNumber = GetAutoTrimmedField(value, 10);
			}
		}

		public string Vin
		{
			get
			{
				return _vin;
			}
			// Same rule as MsgKey with width 20, which must match tFieldLength(4).
			set
			{
				// Cut values longer than the field
				if (value.Length > 20)
				{
					_vin = value.Substring(0, 20);
					return;
				}
				_vin = GetAutoTrimmedField(value, 20);
			}
		}

		public string Reason
		{
			get
			{
				return _reason;
			}
			set
			{
				// Cut values longer than the field
				if (value.Length > 1)
				{
					_reason = value.Substring(0, 1);
					return;
				}
				_reason = GetAutoTrimmedField(value, 1);
			}
		}

		public string PersonPropertyInSight
		{
			get
			{
				return _personPropertyInSight;
			}
			set
			{
				// Cut values longer than the field
				if (value.Length > 1)
				{
					_personPropertyInSight = value.Substring(0, 1);
					return;
				}
				_personPropertyInSight = GetAutoTrimmedField(value, 1);
			}
		}


		// Name:		Dispose
		// Purpose:		This method ensures that unmanaged resources are properly disposed of
		// Precondition:	None
		// Postcondition:	None
		public void Dispose()
		{
			// Tell the garbage collector not to call the object's Finalyzer
			// Passing True disposes managed and unmanaged resources
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		

		// Name:		Dispose(disposing)
		// Purpose:		Marks the instance as disposed.
		// Precondition:	None
		// Postcondition:	If disposing equals true, the method has been called directly or
		// 			indirectly by a user's code. Managed and unmanaged resources
		// 			can both be disposed. If disposing equals false, the method
		// 			has been called by the runtime from inside the Finalyzer and
		// 			you should not reference other objects. Only Unmanaged
		// 			resources can be disposed.
		private void Dispose(bool disposing)
		{
			// If you need thread safety, use a lock around these
			// operations, as well as in your methods that use the resource.
			if (!_disposed)
			{
				// Indicate that the instance has been disposed.
				_disposed = true;
			}
		}


		public string tFieldName(short fieldNumber)
		{
			// This function allows the programmer to specify a number and gets the appropriate property name

			switch (fieldNumber)
			{
				case 0:
					return "MsgKey";
				case 1:
					return "SenderOri";
				case 2:
					return "Destination";
				case 3:
					return "LicPlateNumber";
				case 4:
					return "Vin";
				case 5:
					return "Reason";
				case 6:
					return "PersonPropertyInSight";
				default:
					return string.Empty;
			}

		}

		/// <summary>
		/// The match is case-sensitive. Any other name, null included, gives -1.
		/// </summary>
		public short tFieldByName(string fieldName)
		{

			// This function allows the programmer to specify a property name and gets the appropriate number

			switch (fieldName)
			{
				case "MsgKey":
					return 0;
				case "SenderOri":
					return 1;
				case "Destination":
					return 2;
				case "LicPlateNumber":
					return 3;
				case "Vin":
					return 4;
				case "Reason":
					return 5;
				case "PersonPropertyInSight":
					return 6;
				default:
					return -1;
			}

		}
		/// <summary>
		/// These are zero-based offsets, each the sum of the widths before it: Vin starts at 25 = 4
		/// + 9 + 2 + 10. Parsing does not read this table; it steps a one-based cursor by
		/// tFieldLength.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{

			// This function returns ths starting position of the specified field

			switch (fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 4;
				case 2:
					return 13;
				case 3:
					return 15;
				case 4:
					return 25;
				case 5:
					return 45;
				case 6:
					return 46;
				default:
					return 0;
			}

		}

		public short tFieldLength(short fieldNumber)
		{

			// This function returns the length of a specified field.  For any variable portions of the
			// length, the base length is returned.

			switch (fieldNumber)
			{
				case 0:
					return 4;
				case 1:
					return 9;
				case 2:
					return 2;
				case 3:
					return 10;
				case 4:
					return 20;
				case 5:
					return 1;
				case 6:
					return 1;
				default:
					return 0;
			}
		}

		
		public string tGetFieldValue(short fieldNumber)
		{

			// This function allows the programmer to specify a field number and returns that specific value

			switch (fieldNumber)
			{
				case 0:
					return this.MsgKey;
				case 1:
					return this.SenderOri;
				case 2:
					return this.Destination;
				case 3:
					return this.LicPlateNumber;
				case 4:
					return this.Vin;
				case 5:
					return this.Reason;
				case 6:
					return this.PersonPropertyInSight;
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// Numbers outside 0 to 6 are ignored without error. A null value throws from the property
		/// setter.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{

			// This function allows the programmer to specify a field number,  then set its value

			switch (fieldNumber)
			{
				case 0:
					this.MsgKey = fieldValue;
					break;
				case 1:
					this.SenderOri = fieldValue;
					break;
				case 2:
					this.Destination = fieldValue;
					break;
				case 3:
					this.LicPlateNumber = fieldValue;
					break;
				case 4:
					this.Vin = fieldValue;
					break;
				case 5:
					this.Reason = fieldValue;
					break;
				case 6:
					this.PersonPropertyInSight = fieldValue;
					break;
			}
		}

		/// <summary>
		/// With AutoTrimFields off, each field becomes blanks of its full width, so Vin becomes 20
		/// spaces. With it on, each field becomes empty.
		/// </summary>
		public void tClearRec()
		{
			// Sets all record values to Initialized values (Not Nulls)
			for (short i = 0; i <= this.tFieldCount - 1; i ++)
			{
				// Clear this record
				this.tSetFieldValue(i, string.Empty);
			}
		}

		/// <summary>
		/// The copy goes through the source's 47-character buffer, so values are re-stored under
		/// this instance's trim mode. Only the short type name is compared. A same-named type from
		/// another namespace makes GetValue throw, and the catch clears the record.
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			// Clones a record if possible
			if (sourceRecObj == null)
			{
				// Nothing to clone, clear the record
				this.tRecBuffer = string.Empty;
				return;
			}

			// Try to decipher the record passed
			try
			{
				// Check that the type is the same
				if (sourceRecObj.GetType().Name == this.GetType().Name)
				{
					// They both are this record type, assign the record properly
					this.tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
				}
				else
				{
					// Not of record type - Clear record automatically
					this.tRecBuffer = string.Empty;
				}
			}
			catch
			{
				// Not of record type - Clear record automatically
				this.tRecBuffer = string.Empty;
			}
		}
		
		
		// AutoTrim methods
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			// Get a field the way it was initially requested
			if (_autoTrimFields == true)
			{
				// Return the field Auto Trimmed
				return fieldValue.Trim();
			}
			else
			{
				// Return the field so that the field length is exactly the value passed
				return fieldValue.PadRight(fieldLength);
			}
		}


		// Build Record methods
		private void PrepAddToRecord()
		{
			// This function initializes the record buffer string
			_recordToBuild = string.Empty;
		}
		private void AddToRecord(string field, short fieldLength)
		{
			// This function adds a field to the record buffer being built
			
			// Are we adding a field to the record that may be longer than specified?
			if (fieldLength > 0)
			{
				// No - Pad to record length
				_recordToBuild += field.PadRight(fieldLength);
			}
			else
			{
				// Yes - Use the entire data member passed
				_recordToBuild += field;
			}
		}

		
		// Get Record methods
		private void PrepGetField(string entireRecord)
		{
			// This function prepares the string for splitting
			
			// Get the record to split
			_recordToSplit = entireRecord;
			// Prepare the next value to split, Start at the first character
			_nextStartField = 1;
		}
		/// <summary>
		/// The cursor is one-based, hence the -1 in Substring. A cursor of -1 ends the split, and
		/// every later call returns empty. On a 47-character buffer it reaches 48 after the last
		/// field and is set to -1. Any exception, a null record included, lands in the catch, so
		/// setting tRecBuffer to null or an empty string clears every field.
		/// </summary>
		private string GetField(short fieldLength)
		{
			// This function extracts a single field from a fixed length record buffer.  
			// A length of zero or less means "Get the remainder of the string"
			
			string fieldToReturn = string.Empty;
			
			// Wrap in try-catch
			try
			{
				// Hurdle any -1's, they are preset indicators to stop processing...
				if (_nextStartField > 0)
				{
					// If the field length passed in (the chunk length) is greater than zero
					if (fieldLength > 0)
					{
						// Take the chunk of the requested length
						fieldToReturn = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						
						// Point our cursor at the start of the next substring
						_nextStartField = (short)(_nextStartField + fieldLength);
						// Make sure the next position is still in the record...
						if(_nextStartField > _recordToSplit.Length)
						{
							// Not in record, test this in later processing steps...
							_nextStartField = -1;
						}
					}
					else
					{
						// Get the rest of whatever is left in the string
						fieldToReturn = _recordToSplit.Substring(_nextStartField - 1);
						
						// There is nothing to get after this, send the indicator
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				// Send the indicator that there are no more pieces to distribute at the next GET request
				_nextStartField = -1;
				return string.Empty;
			}

			// Send the chunk back to the requestor
			return fieldToReturn;
		}
		/// <summary>
		/// A shorter build is padded up to smallestLength, and a longer one is returned uncut.
		/// Every field is padded to its width, so the build is already exactly 47.
		/// </summary>
		private string GetRecord(short smallestLength)
		{

			// This function returns a built string that is no smaller than the value specified
			string resultRecord = string.Empty;
			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					// Return the record built, at least as long as the expected record
					resultRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					// Return the record as is, even if its smaller
					resultRecord = _recordToBuild;
				}
			}
			else
			{
				// Return the record as is, even if its larger
				resultRecord = _recordToBuild;
			}
			return resultRecord;
		}

	}
}
