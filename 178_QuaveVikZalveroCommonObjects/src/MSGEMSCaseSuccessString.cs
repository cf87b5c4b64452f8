using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	/// <summary>
	/// Summary description for MSGEMSCaseSuccessString.
	/// </summary>
	[Serializable()]
	public class MSGEMSCaseSuccessString : System.IDisposable, IZalveroCommonObject
	{
		#region RecordBufferFields

		string _ecsID = string.Empty;
		public string ecsID  
		{
			get 
			{
				return _ecsID;  
			}
			set 
			{
				// Longer values are cut to 7 characters with no trimming, even in auto-trim mode.
				// Shorter ones go through GetAutoTrimmedField. A null value throws here.
				if (value.Length > 7)
					_ecsID = value.Substring(0, 7);
				else
					_ecsID = GetAutoTrimmedField(value, 7);
			}
		}

		string _ecsCaseNumber = string.Empty;
		public string ecsCaseNumber  
		{
			get 
			{
				return _ecsCaseNumber;  
			}
			set 
			{
				if (value.Length > 20)
					_ecsCaseNumber = value.Substring(0, 20);
				else
					_ecsCaseNumber = GetAutoTrimmedField(value, 20);
			}
		}

		string _ecsCaseType = string.Empty;
		public string ecsCaseType  
		{
			get 
			{
				return _ecsCaseType;  
			}
			set 
			{
				if (value.Length > 2)
					_ecsCaseType = value.Substring(0, 2);
				else
					_ecsCaseType = GetAutoTrimmedField(value, 2);
			}
		}

		string _ecsViewMode = string.Empty;
		public string ecsViewMode  
		{
			get 
			{
				return _ecsViewMode;  
			}
			set 
			{
				if (value.Length > 1)
					_ecsViewMode = value.Substring(0, 1);
				else
					_ecsViewMode = GetAutoTrimmedField(value, 1);
			}
		}

		string _ecsOrigCaseNum = string.Empty;
		public string ecsOrigCaseNum  
		{
			get 
			{
				return _ecsOrigCaseNum;  
			}
			set 
			{
				if (value.Length > 20)
					_ecsOrigCaseNum = value.Substring(0, 20);
				else
					_ecsOrigCaseNum = GetAutoTrimmedField(value, 20);
			}
		}

		string _ecsKeepEditFlag = string.Empty;
		public string ecsKeepEditFlag  
		{
			get 
			{
				return _ecsKeepEditFlag;  
			}
			set 
			{
				if (value.Length > 1)
					_ecsKeepEditFlag = value.Substring(0, 1);
				else
					_ecsKeepEditFlag = GetAutoTrimmedField(value, 1);
			}
		}

		string _varPortion = string.Empty;
		public string VarPortion  
		{
			get 
			{
				return _varPortion;  
			}
			set 
			{
				// VarPortion is stored as given, with no width limit, trimming or padding. A null
				// value adds nothing when the record is built.
				_varPortion = value;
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
				// reads it. VarPortion comes back unchanged.
				_autoTrimFields = value;
				this.tRecBuffer = this.tRecBuffer; // re-run the generation of the buffer to fully pad or trim the fields appropriately as needed
			}
		}

		bool _disposed;
		bool _autoTrimFields;

		/// <summary>
		/// Equals the sum of the fixed widths, 7 + 20 + 2 + 1 + 20 + 1 = 51, which is also the
		/// offset where VarPortion starts.
		/// </summary>
		short _fixedRecordLength = 51;
		public short tFixedRecLen 
		{
			get 
			{
				return _fixedRecordLength;  
			}
		}

		/// <summary>
		/// This is a fixed count that includes VarPortion as index 6, whether or not it holds text.
		/// </summary>
		int _fieldCount = 7;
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
				
				PrepAddToRecord();
				// Fixed fields are padded to their widths again so that VarPortion always starts
				// at offset 51. VarPortion itself is appended as-is.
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
				// tFieldStartPosition. A null or short record leaves the affected fields blank.
				for (short i = 0; i <= this.tFieldCount - 1; i++) 
				{
					if (this.tFieldName(i) != "VarPortion") 
					{
						this.tSetFieldValue(i, GetField(this.tFieldLength(i)));
					} 
					else if (this.tFieldName(i) == "VarPortion") 
					{
						// VarPortion takes everything after offset 51. A record of exactly 51
						// characters leaves it empty, because the cursor has already stopped.
						this.tSetFieldValue(i, GetField(0));
					}
				}
			}
		}

		#region Construction

		public MSGEMSCaseSuccessString()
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
					return "ecsID";
				case 1:
					return "ecsCaseNumber";
				case 2:
					return "ecsCaseType";
				case 3:
					return "ecsViewMode";
				case 4:
					return "ecsOrigCaseNum";
				case 5:
					return "ecsKeepEditFlag";
				case 6:
					return "VarPortion";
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
				case "ecsID":
					return 0;
				case "ecsCaseNumber":
					return 1;
				case "ecsCaseType":
					return 2;
				case "ecsViewMode":
					return 3;
				case "ecsOrigCaseNum":
					return 4;
				case "ecsKeepEditFlag":
					return 5;
				case "VarPortion":
					return 6;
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
			// 30 + 20 = 50. An unknown index returns 0, the same as field 0.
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
				case 4:
					return 30;
				case 5:
					return 50;
				case 6:
					return 51;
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
				case 4:
					return 20;
				case 5:
					return 1;
				case 6:
					// Neither building nor parsing uses this width; VarPortion is read and written
					// whole.
					return 16333;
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
					return this.ecsID;
				case 1:
					return this.ecsCaseNumber;
				case 2:
					return this.ecsCaseType;
				case 3:
					return this.ecsViewMode;
				case 4:
					return this.ecsOrigCaseNum;
				case 5:
					return this.ecsKeepEditFlag;
				case 6:
					return this.VarPortion;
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
					this.ecsID = fieldValue;
					break;
				case 1:
					this.ecsCaseNumber = fieldValue;
					break;
				case 2:
					this.ecsCaseType = fieldValue;
					break;
				case 3:
					this.ecsViewMode = fieldValue;
					break;
				case 4:
					this.ecsOrigCaseNum = fieldValue;
					break;
				case 5:
					this.ecsKeepEditFlag = fieldValue;
					break;
				case 6:
					this.VarPortion = fieldValue;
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
			for (short i = 0; i <= this.tFieldCount; i++) 
			{ 
				// Fixed fields become spaces to full width, or empty strings with AutoTrimFields
				// on. VarPortion becomes an empty string.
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
			// Only the short type name is compared.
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
						// For example, a 40-character record fills the first four fields (30
						// characters) and leaves ecsOrigCaseNum, ecsKeepEditFlag and VarPortion
						// blank.
						wstrRetVal = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField = (short) (_nextStartField + fieldLength);
						if (_nextStartField > _recordToSplit.Length) 
						{
							_nextStartField = -1;  // These string objects' fixed length record buffers may not be complete due to trailing NULLs within the targeted record
						}
					} 
					else 
					{
						// A length of 0, used only for VarPortion, takes everything from the
						// cursor to the end.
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
