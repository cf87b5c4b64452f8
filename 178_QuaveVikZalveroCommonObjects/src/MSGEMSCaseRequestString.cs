using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// Summary description for MSGEMSCaseRequestString.
	/// </summary>
	[Serializable()]
	public class MSGEMSCaseRequestString : System.IDisposable, IZalveroCommonObject
	{
		#region RecordBufferFields

		string _ecrID = string.Empty;
		public string ecrID  
		{
			get 
			{
				return _ecrID;  
			}
			set 
			{
				// Longer values are cut to 7 characters with no trimming, even in auto-trim mode.
				// Shorter ones go through GetAutoTrimmedField. A null value throws here.
				if (value.Length > 7)
					_ecrID = value.Substring(0, 7);
				else
					_ecrID = GetAutoTrimmedField(value, 7);
			}
		}

		string _ecrCaseNumber = string.Empty;
		public string ecrCaseNumber  
		{
			get 
			{
				return _ecrCaseNumber;  
			}
			set 
			{
				if (value.Length > 20)
					_ecrCaseNumber = value.Substring(0, 20);
				else
					_ecrCaseNumber = GetAutoTrimmedField(value, 20);
			}
		}

		string _ecrCaseType = string.Empty;
		public string ecrCaseType  
		{
			get 
			{
				return _ecrCaseType;  
			}
			set 
			{
				if (value.Length > 2)
					_ecrCaseType = value.Substring(0, 2);
				else
					_ecrCaseType = GetAutoTrimmedField(value, 2);
			}
		}

		string _ecrViewMode = string.Empty;
		public string ecrViewMode  
		{
			get 
			{
				return _ecrViewMode;  
			}
			set 
			{
				if (value.Length > 1)
					_ecrViewMode = value.Substring(0, 1);
				else
					_ecrViewMode = GetAutoTrimmedField(value, 1);
			}
		}

		#endregion

		/// <summary>
		/// AutoTrimFields = true will automatically trim any values provided for fields when generating tRecBuffer
		///  instead of padding the value to the full width of the field.  The default is false and the full width
		///  of the fields are used as this is necessary for mainframe connectivity messages/transactions.
		/// </summary>
		public bool AutoTrimFields 
		{
			get
			{
				return _autoTrimFields; 
			}
			set
			{
				// The flag must be stored before the round trip below, because every field setter
				// reads it while the record is parsed back.
				_autoTrimFields = value;
				this.tRecBuffer = this.tRecBuffer; // re-run the generation of the buffer to fully pad or trim the fields appropriately as needed
			}
		}

		bool _disposed;
		bool _autoTrimFields;

		/// <summary>
		/// Equals the sum of the field widths: 7 + 20 + 2 + 1 = 30.
		/// </summary>
		short _fixedRecordLength = 30;
		public short tFixedRecLen 
		{
			get 
			{
				return _fixedRecordLength;  
			}
		}

		int _fieldCount = 4;
		/// <summary>
		/// The number of fields that are in this instance.  Inlcudes the 
		///  variable portion if it has any value.
		/// </summary>
		public int tFieldCount 
		{
			get 
			{
				return _fieldCount;  
			}
		}

		public string tRecBuffer 
		{
			get 
			{
				// This will get the record from the individual properties
				string wstrRetVal = string.Empty;
				
				// Each value is padded to its own width again, so positions stay fixed even after
				// auto-trim has shortened the stored values. For example, ecrID "AB" fills offsets
				// 0 to 6 as "AB" plus five spaces.
				PrepAddToRecord();
				for (short i = 0; i <= this.tFieldCount - 1; i++) 
				{
					if (this.tFieldName(i) != "VarPortion") 
					{
						AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), 0);
					} 
					else if (this.tFieldName(i) == "VarPortion") 
					{
						AddToRecord(this.tGetFieldValue(i), 0);
					}
				}
				
				return GetRecord(this.tFixedRecLen); // Except for the last piece
			}

			set 
			{
				// This will set the individual properties from a record string
				PrepGetField(value); // allready included in the set call

				// Fields are read in index order from a single cursor, so this order must match
				// the offsets in tFieldStartPosition. A null or short record leaves the affected
				// fields blank.
				for (short i = 0; i <= this.tFieldCount - 1; i++) 
				{
					if (this.tFieldName(i) != "VarPortion") 
					{
						this.tSetFieldValue(i, GetField(this.tFieldLength(i)));
					} 
					else if (this.tFieldName(i) == "VarPortion") 
					{
						this.tSetFieldValue(i, GetField(0));
					}
				}
			}
		}

		#region Construction

		public MSGEMSCaseRequestString()
		{
		}

		private void Dispose(bool disposing)
		{       
			if(!this._disposed)
			{
				this._disposed = true;
			}
		}

		public void Dispose() 
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		#endregion

		/// <summary>
		/// Returns the name of a field as it's accessed by index number.
		/// </summary>
		public string tFieldName(short fieldNumber) 
		{
			switch (fieldNumber)
			{
				case 0:
					return "ecrID";
				case 1:
					return "ecrCaseNumber";
				case 2:
					return "ecrCaseType";
				case 3:
					return "ecrViewMode";
				default:
					return string.Empty;
			}
		}
        
		/// <summary>
		/// Returns the index number of a field when accessed by name.
		/// </summary>
		public short tFieldByName(string fieldName) 
		{
			switch (fieldName)
			{
				case "ecrID":
					return 0;
				case "ecrCaseNumber":
					return 1;
				case "ecrCaseType":
					return 2;
				case "ecrViewMode":
					return 3;
				default:
					return -1;
			}
		}

		/// <summary>
		/// Returns the starting byte position of a field.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber) 
		{
			// Offsets are zero-based, and each is the previous start plus the previous width, e.g.
			// 7 + 20 = 27. An unknown index returns 0, the same as field 0.
			switch (fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 7;
				case 2:
					return 27;
				case 3:
					return 29;
				default:
					return 0;
			}
		}
        
		/// <summary>
		/// Returns the length in bytes of a field.
		/// </summary>
		public short tFieldLength(short fieldNumber) 
		{
			switch (fieldNumber)
			{
				case 0:
					return 7;
				case 1:
					return 20;
				case 2:
					return 2;
				case 3:
					return 1;
				default:
					return 0;
			}
		}

		/// <summary>
		/// Returns a field's value when accessed by index number.
		/// </summary>
		public string tGetFieldValue(short fieldNumber) 
		{
			switch (fieldNumber)
			{
				case 0:
					return this.ecrID;
				case 1:
					return this.ecrCaseNumber;
				case 2:
					return this.ecrCaseType;
				case 3:
					return this.ecrViewMode;
				default:
					return string.Empty;
			}
		}
        
		/// <summary>
		/// Sets a field's value when accessed by index number.
		/// </summary>
		public void tSetFieldValue(short fieldNumber, string fieldValue) 
		{
			switch (fieldNumber)
			{
				case 0:
					this.ecrID = fieldValue;
					break;
				case 1:
					this.ecrCaseNumber = fieldValue;
					break;
				case 2:
					this.ecrCaseType = fieldValue;
					break;
				case 3:
					this.ecrViewMode = fieldValue;
					break;
				default:
					break;
			}
		}
        
		/// <summary>
		/// Clears all of the fields in the object.
		/// </summary>
		public void tClearRec() 
		{
			// Each field setter runs. Cleared fields therefore hold spaces to full width, or empty
			// strings when AutoTrimFields is on.
			for (short i = 0; i <= (this.tFieldCount - 1); i++) 
			{ 
				this.tSetFieldValue(i, string.Empty);
			}
		}
        
		/// <summary>
		/// Clones the record value of an object that is passed in as a parameter.
		/// </summary>
		/// <param name="sourceRecObj"></param>
		public void tClone(object sourceRecObj) 
		{
			// A null source, a different type or any failure while reading clears this record.
			// Only the short type name is compared, not the namespace.
			try 
			{
				if (sourceRecObj != null)
				{
					if (sourceRecObj.GetType().Name == this.GetType().Name) 
					{
						// Copying through the record string lets this object's own AutoTrimFields
						// decide the padding.
						this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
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

		private string GetAutoTrimmedField(string fieldValue, short fieldLength) 
		{
			// This is only called for values no longer than the width, so padding never cuts text.
			// Trim also removes leading spaces.
			if (this._autoTrimFields) 
			{
				return fieldValue.Trim();
			} 
			else 
			{
				return fieldValue.PadRight(fieldLength);
			}
		}

		#region Build and Parse Utilities
		// Used by tRecBuffer in building record string
		string _recordToBuild = string.Empty;
		
		private void PrepAddToRecord() 
		{
			_recordToBuild = string.Empty;  
		}

		private void AddToRecord(string field, short fieldLength) 
		{
			if (fieldLength > 0) 
			{
				_recordToBuild = _recordToBuild + field.PadRight(fieldLength);  
			} 
			else 
			{
				_recordToBuild = _recordToBuild + field;  
			}
		}
		// End - Used by tRecBuffer in building record string

		// Used by tRecBuffer in parsing record string
		string _recordToSplit = string.Empty;
		short _nextStartField = 1;

		private void PrepGetField(string entireRecord) 
		{
			// The cursor is one-based: 1 is the first character, and -1 makes every later field
			// read as empty.
			_recordToSplit = entireRecord;
			_nextStartField = 1;  // Initialize to beginning of varPortion
		}

		private string GetField(short fieldLength) 
		{
			string wstrRetVal = string.Empty;

			try 
			{
				if (_nextStartField > 0) 
				{
					if (fieldLength > 0) 
					{
						// This throws when fewer than fieldLength characters remain. The catch
						// then stops the cursor, so a partial field is dropped rather than cut.
						// For example, a 20-character record fills ecrID and leaves the other
						// three fields blank.
						wstrRetVal = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField = (short) (_nextStartField + fieldLength);
						// Reaching the end exactly also stops the cursor: a 30-character record
						// leaves it at 31.
						if (_nextStartField > _recordToSplit.Length) 
						{
							_nextStartField = -1;  // These string objects' fixed length record buffers may not be complete due to trailing NULLs within the targeted record
						}
					} 
					else 
					{
						// A length of 0 takes everything from the cursor to the end.
						wstrRetVal = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1; 
					}
				}
			}
			catch 
			{
				_nextStartField = -1;
			
				return string.Empty;
			}

			return wstrRetVal;
		}
		// End - Used by tRecBuffer in parsing record string

		// Used by tRecBuffer in returning the final formatted structure
		private string GetRecord(short smallestLength) 
		{
			string wstrRetVal = string.Empty;

			// Shorter records are space-padded to the fixed length; longer ones are returned
			// whole.
			if (_recordToBuild.Length < smallestLength) 
			{
				if (smallestLength > 0) 
				{
					wstrRetVal = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				} 
				else 
				{
					wstrRetVal = _recordToBuild;
				}
			} 
			else 
			{
				wstrRetVal = _recordToBuild;
			}

			return wstrRetVal;
		}
		#endregion
	}
}
