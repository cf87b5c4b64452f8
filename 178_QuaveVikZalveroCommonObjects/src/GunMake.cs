using System;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
    #region GunMake
	
	/// <summary>
	/// Part of the common library, GunMakeRecord class contains methods and properties to facilitate 
	/// programatic access to ZALVERO's GUNMAKE data objects.
	/// </summary>
	/// <remarks>Intended to be used in conjunction with ZALVERO Forced Data Translation feature, review the Help files for specifics.</remarks>
	[Serializable]
	public class GunMake : IDisposable, IZalveroCommonObject
	{
		#region Public Properties
		
		/// <summary>
		/// Set or get a value indicating whether or not to trim each field when setting or getting values.
		/// </summary>
		/// <remarks>The default value for this property is False. Changing the value causes the tRecBuffer to be updated (trimmed or padded).</remarks>
		public bool AutoTrimFields
		{
			get
			{
				return _autoTrimFields;
			}
			set
			{
				_autoTrimFields = value;
				// Run the record through its own getter and setter so every stored field is
				// re-stored under the new flag: trimmed when true, padded back to its width when
				// false. The flag must be set before this line or the values are re-stored under
				// the old rule.
				tRecBuffer = tRecBuffer;
			}
		}
		
		/// <summary>
		/// Returns the total number of fields defined in the current object.
		/// </summary>
		public int tFieldCount 
		{
			get {return _fieldCount;}
		}

		/// <summary>
		/// Returns the fixed length portion of the entire record.
		/// </summary>
		/// <returns></returns>
		/// <remarks>When fixed length is greater than zero and a part of the unused filler field it indicates this object has a dynamically sized portion.</remarks>
		public short tFixedRecLen 
		{
			get {return _fixedRecordLength;}
		}
		
		/// <summary>
		/// Set or get the current object as a single record, where each field left aligns and pads to the right based on field length.
		/// </summary>
		/// <remarks>The length of the record indicates the length of the fixed portion of the object. Zero indicates FixedObject.</remarks>
		public string tRecBuffer 
		{
			get
			{
				PrepAddToRecord();
										
				for(short _i =0; _i <= tFieldCount-1; _i++)
				{
					if (tFieldName(_i) != "VarPortion")
					{
						// Pad here and pass -1 so AddToRecord adds nothing more. The setters cap
						// each value at its field width, so every field lands at the offset
						// tFieldStartPosition gives, even when AutoTrimFields stored it trimmed.
						AddToRecord(tGetFieldValue(_i).PadRight(tFieldLength(_i)), -1); 
					}
					else if (tFieldName(_i) == "VarPortion")
					{
						// A field named VarPortion is appended as stored, with no padding, after
						// the fixed fields.
						AddToRecord(tGetFieldValue(_i), -1);  
					}
				}
				
				// The padded fixed fields already add up to the fixed length:
				// 4+3+2+60+60+1+8+4+7+100 = 249. GetRecord therefore returns what was built, and
				// text after the fixed part is kept whole.
				return GetRecord(tFixedRecLen);
			}
			
			set
			{
				// Fields are read in order from one cursor, so field numbers, lengths and start
				// positions must stay in step. A null or short line does not throw: GetField
				// returns empty for every field it cannot fill whole.
				PrepGetField( value);
									
				for(short _i = 0; _i <= tFieldCount-1; _i++)
				{
					if (tFieldName(_i) != "VarPortion")
					{
						// Each value goes through its property setter, so it is padded or trimmed
						// according to AutoTrimFields.
						tSetFieldValue(_i, GetField(tFieldLength(_i))); 
					}
					else if (tFieldName(_i) == "VarPortion")
					{
						// With -1 the rest of the line goes to this field, however long it is.
						tSetFieldValue(_i, GetField(-1)); 
					}
        }
			}
		}
    
    /// <summary>
		/// UINT32,K,16
    /// </summary>
    public string GunID
    {
      get { return _gunID; }
      set 
      {
        // value must not be null, because Length is read first. Text longer than the field is cut
        // to the first 4 characters and skips GetAutoTrimmedField, so it is not trimmed even when
        // AutoTrimFields is on.
        if (value.Length > 4)
        {
          _gunID = value.Substring(0, 4);
        }
        else
        {
          // GetAutoTrimmedField trims both ends when AutoTrimFields is on. Otherwise it pads to 4,
          // so with the flag off a stored value is always exactly the field width.
          _gunID = GetAutoTrimmedField(value, 4); 
        }
      }
    }
      
    /// <summary>
		/// UID,C,3
    /// </summary>
    public string GunCode
    {
      get { return _gunCode; }
      set 
      {
        if (value.Length > 3)
        {
          _gunCode = value.Substring(0, 3);
        }
        else
        {
          _gunCode = GetAutoTrimmedField(value, 3); 
        }
      }
    }
      
    /// <summary>
		/// UID,C,2
    /// </summary>
    public string GunOrigin
    {
      get { return _gunOrigin; }
      set 
      {
        if (value.Length > 2)
        {
          _gunOrigin = value.Substring(0, 2);
        }
        else
        {
          _gunOrigin = GetAutoTrimmedField(value, 2); 
        }
      }
    }
      
    /// <summary>
		/// UID,C,60
    /// </summary>
    public string GunName
    {
      get { return _gunName; }
      set 
      {
        if (value.Length > 60)
        {
          _gunName = value.Substring(0, 60);
        }
        else
        {
          _gunName = GetAutoTrimmedField(value, 60); 
        }
      }
    }
      
    /// <summary>
		/// UID,C,60
    /// </summary>
    public string GunDesc
    {
      get { return _gunDesc; }
      set 
      {
        if (value.Length > 60)
        {
          _gunDesc = value.Substring(0, 60);
        }
        else
        {
          _gunDesc = GetAutoTrimmedField(value, 60); 
        }
      }
    }
      
    /// <summary>
		/// UID,C,1
    /// </summary>
    public string AorI
    {
      get { return _aorI; }
      set 
      {
        if (value.Length > 1)
        {
          _aorI = value.Substring(0, 1);
        }
        else
        {
          _aorI = GetAutoTrimmedField(value, 1); 
        }
      }
    }
      
    /// <summary>
		/// UINT32,K,8
    /// </summary>
    public string ModifiedDate
    {
      get { return _modifiedDate; }
      set 
      {
        if (value.Length > 8)
        {
          _modifiedDate = value.Substring(0, 8);
        }
        else
        {
          _modifiedDate = GetAutoTrimmedField(value, 8); 
        }
      }
    }
      
    /// <summary>
		/// Date,K,4
    /// </summary>
    public string ModifiedTime
    {
      get { return _modifiedTime; }
      set 
      {
        if (value.Length > 4)
        {
          _modifiedTime = value.Substring(0, 4);
        }
        else
        {
          _modifiedTime = GetAutoTrimmedField(value, 4); 
        }
      }
    }
      
    /// <summary>
		/// CHAR,C,7?
    /// </summary>
    public string ModifiedID
    {
      get { return _modifiedID; }
      set 
      {
        if (value.Length > 7)
        {
          _modifiedID = value.Substring(0, 7);
        }
        else
        {
          _modifiedID = GetAutoTrimmedField(value, 7); 
        }
      }
    }
      
    /// <summary>
		/// Time to zero terminated byte ? - unused filler
    /// </summary>
    public string Filler
    {
      get { return _filler; }
      set 
      {
        if (value.Length > 100)
        {
          _filler = value.Substring(0, 100);
        }
        else
        {
          _filler = GetAutoTrimmedField(value, 100); 
        }
      }
    }
      
		
		
		#endregion
				
		#region Public Methods
		
		/// <summary>
		/// Cleans up resources used by the object.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			
			// This object will be cleaned up by the Dispose method.
			GC.SuppressFinalize(this);
		}
		
		/// <summary>
		/// Get the fieldName for the field by passing a fieldNumber.
		/// </summary>
		/// <param name="fieldNumber">The number of the field you want the name for.</param>
		/// <returns>String containing name of field</returns>
		public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{			
				
				case 0:
					return "GunID";
				

				case 1:
					return "GunCode";
				

				case 2:
					return "GunOrigin";
				

				case 3:
					return "GunName";
				

				case 4:
					return "GunDesc";
				

				case 5:
					return "AorI";
				

				case 6:
					return "ModifiedDate";
				

				case 7:
					return "ModifiedTime";
				

				case 8:
					return "ModifiedID";
				

				case 9:
					return "Filler";
				

				default:
					return string.Empty;			
			}
		}
		
		/// <summary>
		/// Get the fieldNumber for the field by passing the fieldName
		/// </summary>
		/// <param name="fieldName">The name of the field you want the number for.</param>
		/// <returns>Int16 containing the number of the field or -1 if fail.</returns>
		public short tFieldByName(String fieldName)
		{
			switch (fieldName)
			{			
				
				case "GunID":
					return 0;
				

				case "GunCode":
					return 1;
				

				case "GunOrigin":
					return 2;
				

				case "GunName":
					return 3;
				

				case "GunDesc":
					return 4;
				

				case "AorI":
					return 5;
				

				case "ModifiedDate":
					return 6;
				

				case "ModifiedTime":
					return 7;
				

				case "ModifiedID":
					return 8;
				

				case "Filler":
					return 9;
				

				default:
					return -1;			
			}           
		}
		
		/// <summary>
		/// Get the start position for a field by passing the field number.
		/// </summary>
		/// <param name="fieldNumber">The number of the field to get start position for.</param>
		/// <returns>Int16 containing the start position of the field or 0 if fail.</returns>
		public short tFieldStartPosition(short fieldNumber)
		{
			// Each start is the previous start plus the previous length. For example, GunName
			// starts at 9 = 0 + 4 + 3 + 2. Changing a length means shifting every start after it.
			switch (fieldNumber)
			{			
				
				case 0:
					return 0;
				

				case 1:
					return 4;
				

				case 2:
					return 7;
				

				case 3:
					return 9;
				

				case 4:
					return 69;
				

				case 5:
					return 129;
				

				case 6:
					return 130;
				

				case 7:
					return 138;
				

				case 8:
					return 142;
				

				case 9:
					return 149;
				

				default:
					return 0;
			}
		}

		/// <summary>
		/// Get the field length by passing the field number.
		/// </summary>
		/// <param name="fieldNumber">The number of the field you want the length for.</param>
		/// <returns>Int16 containing the length of the field</returns>
		public short tFieldLength(short fieldNumber)
		{
			// These widths drive both the build and the split of tRecBuffer, and the property
			// setters use the same numbers. Change them together.
			switch (fieldNumber)
			{			
				
				case 0:
					 return 4;
					

				case 1:
					 return 3;
					

				case 2:
					 return 2;
					

				case 3:
					 return 60;
					

				case 4:
					 return 60;
					

				case 5:
					 return 1;
					

				case 6:
					 return 8;
					

				case 7:
					 return 4;
					

				case 8:
					 return 7;
					

				case 9:
					 return 100;
					

				default:
					 return 0;
					
			}
		}
				
		/// <summary>
		/// Get the value of the field by passing the field number as an argument.
		/// </summary> 
		/// <param name="fieldNumber">The number of the field you want the value for.</param>
		/// <returns>The value of the field at the specified field number.</returns>
		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{			
				
				case 0:
					return GunID;
				

				case 1:
					return GunCode;
				

				case 2:
					return GunOrigin;
				

				case 3:
					return GunName;
				

				case 4:
					return GunDesc;
				

				case 5:
					return AorI;
				

				case 6:
					return ModifiedDate;
				

				case 7:
					return ModifiedTime;
				

				case 8:
					return ModifiedID;
				

				case 9:
					return Filler;
				

				default:
					return string.Empty;			
			}
		}

		/// <summary>
		/// Set the value of the field at the specified field number to the specified fieldValue.
		/// </summary>
		/// <param name="fieldNumber">The number of the field you want to set the value for.</param>
		/// <param name="fieldValue">The value you want to assign to the field.</param>
		/// <returns>No value returned.</returns>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			// A number with no case is ignored and no field changes.
			switch (fieldNumber)
			{			
				
				case 0:
					GunID = fieldValue;
					break;
				

				case 1:
					GunCode = fieldValue;
					break;
				

				case 2:
					GunOrigin = fieldValue;
					break;
				

				case 3:
					GunName = fieldValue;
					break;
				

				case 4:
					GunDesc = fieldValue;
					break;
				

				case 5:
					AorI = fieldValue;
					break;
				

				case 6:
					ModifiedDate = fieldValue;
					break;
				

				case 7:
					ModifiedTime = fieldValue;
					break;
				

				case 8:
					ModifiedID = fieldValue;
					break;
				

				case 9:
					Filler = fieldValue;
					break;
				
			}
		}
		
		/// <summary>
		/// Clear all field values to string.empty. 
		/// </summary>
		public void tClearRec()
		{
			for(short _i=0;_i <= tFieldCount-1; _i++)
			{
				// This goes through the setters. With AutoTrimFields off, a cleared field holds
				// spaces of its width rather than an empty string.
				tSetFieldValue(_i, string.Empty);
			}
		}
		
		/// <summary>
		/// Clone the current record structure from the object passed.
		/// </summary>
		/// <param name="sourceRecObj">An zalveroObj to copy from (MUST implement tRecBuffer)</param>
		public void tClone(object sourceRecObj)
		{
			try
			{
				// make sure the source object isn't null
				if (sourceRecObj != null)
				{
					// make sure we're getting data from the proper record type
					if (sourceRecObj.GetType().Name == GetType().Name)
					{
						// Only the simple type names are compared. The PropertyInfo comes from
						// this type, so GetValue throws for a source of another type with the same
						// name, and the catch below clears the record.
						tRecBuffer = (string) GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null); 
					}
					else
					{
						// do not copy the source record data, invalid type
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
				// Any failure leaves this record cleared, the same as a null or mismatched source.
				tRecBuffer = string.Empty;
			} 
		}
		
		#endregion

		#region Private Methods

		/// <summary>
		/// Marks the object as disposed.
		/// </summary>
		/// <param name="disposing">True when called from Dispose.</param>
		private void Dispose(bool disposing)
		{
			// Repeated calls change nothing after the first.
			if (!_disposed)
			{
				_disposed = true;
			}
		}

		/// <summary>
		/// Used to clear string padding prior to record assembly.
		/// </summary>
		/// <param name="fieldValue">A string containing the field to trim</param>
		/// <param name="fieldLength">The number (Int16) of characters to use when padding</param>
		/// <returns>The trimmed field, or the field padded to its length</returns>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			// do not manipulate the string unless told to
			if (_autoTrimFields) 
			{
				// trim the field before returning it
				return fieldValue.Trim(); 
			}
			else
			{
				// return non-changed value in original field length
				return fieldValue.PadRight(fieldLength);
			}
		}
		
		/// <summary>
		/// Initialize the MakeRecBuildcontrol.
		/// </summary>
		private void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;						
		}
	
		/// <summary>
		/// Add a new field to the record, padding the end of the string with the proper amount of spaces.
		/// Set fieldLength to -1 to just add the field as is (dynamic amount of chars).
		/// Call only after initial call to PrepAddToRecord.
		/// </summary>
		/// <param name="field">The string to add to the Make record.</param>
		/// <param name="fieldLength">An Int16 containing the length of the field</param>
		private void AddToRecord(string field, short fieldLength)
		{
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
		/// Prepares a fixed width record for splitting into fields.
		/// </summary>
		/// <param name="entireRecord">A string with the entire record (fields) to split.</param>
		private void PrepGetField(string entireRecord) 
		{
			_recordToSplit = entireRecord;						
			// The cursor is 1-based, while tFieldStartPosition is 0-based. The value -1 marks the
			// line as used up.
			_nextStartField = 1;
		}
		
		/// <summary>
		/// Gets the next field from a fixed width record.
		/// </summary>
		/// <param name="fieldLength">An Int16 containing the length of the field</param>
		/// <returns>The field</returns>
		private string GetField(short fieldLength)
		{			
			string _field = string.Empty;			
				
			try
			{
				// Once the cursor is -1, every later field comes back empty.
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						// This throws when the whole field does not fit. A partial last field is
						// not taken; the catch returns empty instead. For example, on a
						// 100-character line GunDesc (start 69, length 60) needs 129 characters,
						// so it and every field after it come back empty.
						_field = _recordToSplit.Substring(_nextStartField-1, fieldLength);
						_nextStartField += fieldLength;
						// A field that ends exactly at the end of the line also closes the cursor,
						// so a following -1 read returns empty rather than throwing.
						if (_nextStartField > _recordToSplit.Length)
						{
							_nextStartField = -1;			
						}
					}
					else
					{
						// This takes everything from the cursor to the end of the line.
						_field = _recordToSplit.Substring(_nextStartField-1);
						_nextStartField = -1;	
					}
				}
			}
			catch
			{
				// A null line also ends here, because Substring is called on null. The record then
				// reads as all empty fields.
				_nextStartField = -1;
				return string.Empty;
			}			
			
			return _field;
		}
		
		/// <summary>
		/// Returns the record built, with a total length of the smallest length passed.
		/// </summary>
		/// <param name="smallestLength">An Int16 containing the length of the smallest record to retun</param>
		/// <returns>A string containing a record at least as big as the smallest length passed</returns>
		private string GetRecord(short smallestLength)
		{
			string _rec = string.Empty;
			// A record shorter than the fixed length is padded with spaces up to it. A longer one
			// is never cut.
			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					// pack the tail end with spaces and then trim to smallestLength
					_rec = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength); 
				}
				else
				{		
					// don't trim, return whats there
					_rec = _recordToBuild;
				}
			}
			else
			{
				_rec = _recordToBuild;
			}
					
			return _rec;
		}
		
		#endregion
			
		/// <summary>
		/// This must equal the sum of the field lengths, 249, which is also where field 9 ends (149
		/// + 100).
		/// </summary>
		private short _fixedRecordLength = 249;
				/// <summary>
				/// This must match the number of cases in the field switches; the loops run from 0
				/// to this count minus one.
				/// </summary>
				private int _fieldCount = 10;
				private string _gunID = string.Empty;
				private string _gunCode = string.Empty;
				private string _gunOrigin = string.Empty;
				private string _gunName = string.Empty;
				private string _gunDesc = string.Empty;
				private string _aorI = string.Empty;
				private string _modifiedDate = string.Empty;
				private string _modifiedTime = string.Empty;
				private string _modifiedID = string.Empty;
				private string _filler = string.Empty;
		
    private bool _disposed;
    private bool _autoTrimFields;
    
    private string _recordToSplit;
		private short _nextStartField;
		private string _recordToBuild;
	}
	
	#endregion	
	
  #region HazardEx
  
	/// <summary>
	/// Part of the common library, HazardExRecord class contains methods and properties to facilitate 
	/// programatic access to ZALVERO's HAZARDEX data objects.
	/// </summary>
	/// <remarks>Intended to be used in conjunction with ZALVERO Forced Data Translation feature, review the Help files for specifics.</remarks>
	[Serializable]
	public class HazardEx : IDisposable, IZalveroCommonObject
	{
		#region Public Properties
		
		/// <summary>
		/// Set or get a value indicating whether or not to trim each field when setting or getting values.
		/// </summary>
		/// <remarks>The default value for this property is False. Changing the value causes the tRecBuffer to be updated (trimmed or padded).</remarks>
		public bool AutoTrimFields
		{
			get
			{
				return _autoTrimFields;
			}
			set
			{
				_autoTrimFields = value;
				// This is the same round trip as in GunMake. For a line longer than 578
				// characters, the text past 578 is read back into VarPortion unchanged.
				tRecBuffer = tRecBuffer;
			}
		}
		
		/// <summary>
		/// Returns the total number of fields defined in the current object.
		/// </summary>
		public int tFieldCount 
		{
			get {return _fieldCount;}
		}

		/// <summary>
		/// Returns the fixed length portion of the entire record.
		/// </summary>
		/// <returns></returns>
		/// <remarks>When fixed length is greater than zero and a part of the unused filler field it indicates this object has a dynamically sized portion.</remarks>
		public short tFixedRecLen 
		{
			get {return _fixedRecordLength;}
		}
		
		/// <summary>
		/// Set or get the current object as a single record, where each field left aligns and pads to the right based on field length.
		/// </summary>
		/// <remarks>The length of the record indicates the length of the fixed portion of the object. Zero indicates FixedObject.</remarks>
		public string tRecBuffer 
		{
			get
			{
				PrepAddToRecord();
										
				for(short _i =0; _i <= tFieldCount-1; _i++)
				{
					if (tFieldName(_i) != "VarPortion")
					{
						// Each fixed field is padded to its width before being appended, so fixed
						// field n always starts at tFieldStartPosition(n).
						AddToRecord(tGetFieldValue(_i).PadRight(tFieldLength(_i)), -1); 
					}
					else if (tFieldName(_i) == "VarPortion")
					{
						// VarPortion is appended with no padding and no cap, so the record grows
						// by exactly its length.
						AddToRecord(tGetFieldValue(_i), -1);  
					}
				}
				
				// The fixed part is 578 characters, since Filler starts at 82 and is 496 long.
				// GetRecord never shortens what was built, so VarPortion text after position 578
				// is kept.
				return GetRecord(tFixedRecLen);
			}
			
			set
			{
				// For a line of exactly 578 characters, the cursor reaches 579 after Filler and is
				// closed, so VarPortion is read as empty.
				PrepGetField( value);
									
				for(short _i = 0; _i <= tFieldCount-1; _i++)
				{
					if (tFieldName(_i) != "VarPortion")
					{
						tSetFieldValue(_i, GetField(tFieldLength(_i))); 
					}
					else if (tFieldName(_i) == "VarPortion")
					{
						// VarPortion takes whatever follows the fixed part, of any length.
						tSetFieldValue(_i, GetField(-1)); 
					}
        }
			}
		}
    
    /// <summary>
		/// UID,C,3
    /// </summary>
    public string Jur
    {
      get { return _jur; }
      set 
      {
        if (value.Length > 3)
        {
          _jur = value.Substring(0, 3);
        }
        else
        {
          _jur = GetAutoTrimmedField(value, 3); 
        }
      }
    }
      
    /// <summary>
		/// UID,C,6
    /// </summary>
    public string StreetNum
    {
      get { return _streetNum; }
      set 
      {
        if (value.Length > 6)
        {
          _streetNum = value.Substring(0, 6);
        }
        else
        {
          _streetNum = GetAutoTrimmedField(value, 6); 
        }
      }
    }
      
    /// <summary>
		/// UID,C,25
    /// </summary>
    public string StreetName
    {
      get { return _streetName; }
      set 
      {
        if (value.Length > 25)
        {
          _streetName = value.Substring(0, 25);
        }
        else
        {
          _streetName = GetAutoTrimmedField(value, 25); 
        }
      }
    }
      
    /// <summary>
		/// UID,C,4
    /// </summary>
    public string StreetSuf
    {
      get { return _streetSuf; }
      set 
      {
        if (value.Length > 4)
        {
          _streetSuf = value.Substring(0, 4);
        }
        else
        {
          _streetSuf = GetAutoTrimmedField(value, 4); 
        }
      }
    }
      
    /// <summary>
		/// UID,C,1
    /// </summary>
    public string SkipNmsSearchYN
    {
      get { return _skipNmsSearchYN; }
      set 
      {
        if (value.Length > 1)
        {
          _skipNmsSearchYN = value.Substring(0, 1);
        }
        else
        {
          _skipNmsSearchYN = GetAutoTrimmedField(value, 1); 
        }
      }
    }
      
    /// <summary>
		/// UID,C,1
    /// </summary>
    public string HazardsYN
    {
      get { return _hazardsYN; }
      set 
      {
        if (value.Length > 1)
        {
          _hazardsYN = value.Substring(0, 1);
        }
        else
        {
          _hazardsYN = GetAutoTrimmedField(value, 1); 
        }
      }
    }
      
    /// <summary>
		/// UINT32,K,8
    /// </summary>
    public string CreatedDate
    {
      get { return _createdDate; }
      set 
      {
        if (value.Length > 8)
        {
          _createdDate = value.Substring(0, 8);
        }
        else
        {
          _createdDate = GetAutoTrimmedField(value, 8); 
        }
      }
    }
      
    /// <summary>
		/// Date,K,4
    /// </summary>
    public string CreatedTime
    {
      get { return _createdTime; }
      set 
      {
        if (value.Length > 4)
        {
          _createdTime = value.Substring(0, 4);
        }
        else
        {
          _createdTime = GetAutoTrimmedField(value, 4); 
        }
      }
    }
      
    /// <summary>
		/// CHAR,C,7?
    /// </summary>
    public string CreatedID
    {
      get { return _createdID; }
      set 
      {
        if (value.Length > 7)
        {
          _createdID = value.Substring(0, 7);
        }
        else
        {
          _createdID = GetAutoTrimmedField(value, 7); 
        }
      }
    }
      
    /// <summary>
		/// UINT32,K,8
    /// </summary>
    public string ModifiedDate
    {
      get { return _modifiedDate; }
      set 
      {
        if (value.Length > 8)
        {
          _modifiedDate = value.Substring(0, 8);
        }
        else
        {
          _modifiedDate = GetAutoTrimmedField(value, 8); 
        }
      }
    }
      
    /// <summary>
		/// Date,K,4
    /// </summary>
    public string ModifiedTime
    {
      get { return _modifiedTime; }
      set 
      {
        if (value.Length > 4)
        {
          _modifiedTime = value.Substring(0, 4);
        }
        else
        {
          _modifiedTime = GetAutoTrimmedField(value, 4); 
        }
      }
    }
      
    /// <summary>
		/// CHAR,C,7?
    /// </summary>
    public string ModifiedID
    {
      get { return _modifiedID; }
      set 
      {
        if (value.Length > 7)
        {
          _modifiedID = value.Substring(0, 7);
        }
        else
        {
          _modifiedID = GetAutoTrimmedField(value, 7); 
        }
      }
    }
      
    /// <summary>
		/// INT16,K,2
    /// </summary>
    public string StreetPreDir
    {
      get { return _streetPreDir; }
      set 
      {
        if (value.Length > 2)
        {
          _streetPreDir = value.Substring(0, 2);
        }
        else
        {
          _streetPreDir = GetAutoTrimmedField(value, 2); 
        }
      }
    }
      
    /// <summary>
		/// INT16,K,2
    /// </summary>
    public string StreetPostDir
    {
      get { return _streetPostDir; }
      set 
      {
        if (value.Length > 2)
        {
          _streetPostDir = value.Substring(0, 2);
        }
        else
        {
          _streetPostDir = GetAutoTrimmedField(value, 2); 
        }
      }
    }
      
    /// <summary>
		/// Zero terminated byte ? - length of following byte array
    /// </summary>
    public string Filler
    {
      get { return _filler; }
      set 
      {
        if (value.Length > 496)
        {
          _filler = value.Substring(0, 496);
        }
        else
        {
          _filler = GetAutoTrimmedField(value, 496); 
        }
      }
    }
      
    /// <summary>
		/// Dynamically Sized Record - Zero terminated byte ? - array of bytes with texts
    /// </summary>
    public string VarPortion
    {
      get { return _varPortion; }
      set 
      {
                // Stored as given, with no cap, padding or trimming, whatever AutoTrimFields says.
                _varPortion = value;
      }
    }
      
		
		
		#endregion
				
		#region Public Methods
		
		/// <summary>
		/// Cleans up resources used by the object.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			
			// This object will be cleaned up by the Dispose method.
			GC.SuppressFinalize(this);
		}
		
		/// <summary>
		/// Get the fieldName for the field by passing a fieldNumber.
		/// </summary>
		/// <param name="fieldNumber">The number of the field you want the name for.</param>
		/// <returns>String containing name of field</returns>
		public string tFieldName(short fieldNumber)
		{
			switch (fieldNumber)
			{			
				
				case 0:
					return "Jur";
				

				case 1:
					return "StreetNum";
				

				case 2:
					return "StreetName";
				

				case 3:
					return "StreetSuf";
				

				case 4:
					return "SkipNmsSearchYN";
				

				case 5:
					return "HazardsYN";
				

				case 6:
					return "CreatedDate";
				

				case 7:
					return "CreatedTime";
				

				case 8:
					return "CreatedID";
				

				case 9:
					return "ModifiedDate";
				

				case 10:
					return "ModifiedTime";
				

				case 11:
					return "ModifiedID";
				

				case 12:
					return "StreetPreDir";
				

				case 13:
					return "StreetPostDir";
				

				case 14:
					return "Filler";
				

				case 15:
					return "VarPortion";
				

				default:
					return string.Empty;			
			}
		}
		
		/// <summary>
		/// Get the fieldNumber for the field by passing the fieldName
		/// </summary>
		/// <param name="fieldName">The name of the field you want the number for.</param>
		/// <returns>Int16 containing the number of the field or -1 if fail.</returns>
		public short tFieldByName(String fieldName)
		{
			switch (fieldName)
			{			
				
				case "Jur":
					return 0;
				

				case "StreetNum":
					return 1;
				

				case "StreetName":
					return 2;
				

				case "StreetSuf":
					return 3;
				

				case "SkipNmsSearchYN":
					return 4;
				

				case "HazardsYN":
					return 5;
				

				case "CreatedDate":
					return 6;
				

				case "CreatedTime":
					return 7;
				

				case "CreatedID":
					return 8;
				

				case "ModifiedDate":
					return 9;
				

				case "ModifiedTime":
					return 10;
				

				case "ModifiedID":
					return 11;
				

				case "StreetPreDir":
					return 12;
				

				case "StreetPostDir":
					return 13;
				

				case "Filler":
					return 14;
				

				case "VarPortion":
					return 15;
				

				default:
					return -1;			
			}           
		}
		
		/// <summary>
		/// Get the start position for a field by passing the field number.
		/// </summary>
		/// <param name="fieldNumber">The number of the field to get start position for.</param>
		/// <returns>Int16 containing the start position of the field or 0 if fail.</returns>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch (fieldNumber)
			{			
				
				case 0:
					return 0;
				

				case 1:
					return 3;
				

				case 2:
					return 9;
				

				case 3:
					return 34;
				

				case 4:
					return 38;
				

				case 5:
					return 39;
				

				case 6:
					return 40;
				

				case 7:
					return 48;
				

				case 8:
					return 52;
				

				case 9:
					return 59;
				

				case 10:
					return 67;
				

				case 11:
					return 71;
				

				case 12:
					return 78;
				

				case 13:
					return 80;
				

				case 14:
					return 82;
				

				case 15:
					// VarPortion begins where the fixed part ends, at tFixedRecLen.
					return 578;
				

				default:
					return 0;
			}
		}

		/// <summary>
		/// Get the field length by passing the field number.
		/// </summary>
		/// <param name="fieldNumber">The number of the field you want the length for.</param>
		/// <returns>Int16 containing the length of the field</returns>
		public short tFieldLength(short fieldNumber)
		{
			switch (fieldNumber)
			{			
				
				case 0:
					 return 3;
					

				case 1:
					 return 6;
					

				case 2:
					 return 25;
					

				case 3:
					 return 4;
					

				case 4:
					 return 1;
					

				case 5:
					 return 1;
					

				case 6:
					 return 8;
					

				case 7:
					 return 4;
					

				case 8:
					 return 7;
					

				case 9:
					 return 8;
					

				case 10:
					 return 4;
					

				case 11:
					 return 7;
					

				case 12:
					 return 2;
					

				case 13:
					 return 2;
					

				case 14:
					 return 496;
					

				case 15:
					 // This is only reported. tRecBuffer reads and writes VarPortion with -1, so
					 // this number never limits its text.
					 return 15806;
					

				default:
					 return 0;
					
			}
		}
				
		/// <summary>
		/// Get the value of the field by passing the field number as an argument.
		/// </summary> 
		/// <param name="fieldNumber">The number of the field you want the value for.</param>
		/// <returns>The value of the field at the specified field number.</returns>
		public string tGetFieldValue(short fieldNumber)
		{
			switch (fieldNumber)
			{			
				
				case 0:
					return Jur;
				

				case 1:
					return StreetNum;
				

				case 2:
					return StreetName;
				

				case 3:
					return StreetSuf;
				

				case 4:
					return SkipNmsSearchYN;
				

				case 5:
					return HazardsYN;
				

				case 6:
					return CreatedDate;
				

				case 7:
					return CreatedTime;
				

				case 8:
					return CreatedID;
				

				case 9:
					return ModifiedDate;
				

				case 10:
					return ModifiedTime;
				

				case 11:
					return ModifiedID;
				

				case 12:
					return StreetPreDir;
				

				case 13:
					return StreetPostDir;
				

				case 14:
					return Filler;
				

				case 15:
					return VarPortion;
				

				default:
					return string.Empty;			
			}
		}

		/// <summary>
		/// Set the value of the field at the specified field number to the specified fieldValue.
		/// </summary>
		/// <param name="fieldNumber">The number of the field you want to set the value for.</param>
		/// <param name="fieldValue">The value you want to assign to the field.</param>
		/// <returns>No value returned.</returns>
		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch (fieldNumber)
			{			
				
				case 0:
					Jur = fieldValue;
					break;
				

				case 1:
					StreetNum = fieldValue;
					break;
				

				case 2:
					StreetName = fieldValue;
					break;
				

				case 3:
					StreetSuf = fieldValue;
					break;
				

				case 4:
					SkipNmsSearchYN = fieldValue;
					break;
				

				case 5:
					HazardsYN = fieldValue;
					break;
				

				case 6:
					CreatedDate = fieldValue;
					break;
				

				case 7:
					CreatedTime = fieldValue;
					break;
				

				case 8:
					CreatedID = fieldValue;
					break;
				

				case 9:
					ModifiedDate = fieldValue;
					break;
				

				case 10:
					ModifiedTime = fieldValue;
					break;
				

				case 11:
					ModifiedID = fieldValue;
					break;
				

				case 12:
					StreetPreDir = fieldValue;
					break;
				

				case 13:
					StreetPostDir = fieldValue;
					break;
				

				case 14:
					Filler = fieldValue;
					break;
				

				case 15:
					VarPortion = fieldValue;
					break;
				
			}
		}
		
		/// <summary>
		/// Clear all field values to string.empty. 
		/// </summary>
		public void tClearRec()
		{
			// Index 16 matches no case in tSetFieldValue and changes nothing. Cleared fixed fields
			// become spaces of their width unless AutoTrimFields is on, while VarPortion becomes
			// empty.
			for(short _i=0;_i <= tFieldCount; _i++)
			{
				tSetFieldValue(_i, string.Empty);
			}
		}
		
		/// <summary>
		/// Clone the current record structure from the object passed.
		/// </summary>
		/// <param name="sourceRecObj">An zalveroObj to copy from (MUST implement tRecBuffer)</param>
		public void tClone(object sourceRecObj)
		{
			try
			{
				// make sure the source object isn't null
				if (sourceRecObj != null)
				{
					// make sure we're getting data from the proper record type
					if (sourceRecObj.GetType().Name == GetType().Name)
					{
						// Only the type names are compared. A same-named type from elsewhere makes
						// GetValue throw, and the catch then clears this record.
						tRecBuffer = (string) GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null); 
					}
					else
					{
						// do not copy the source record data, invalid type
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
		
		#endregion

		#region Private Methods

		/// <summary>
		/// Marks the object as disposed.
		/// </summary>
		/// <param name="disposing">True when called from Dispose.</param>
		private void Dispose(bool disposing)
		{
			if (!_disposed)
			{
				_disposed = true;
			}
		}

		/// <summary>
		/// Used to clear string padding prior to record assembly.
		/// </summary>
		/// <param name="fieldValue">A string containing the field to trim</param>
		/// <param name="fieldLength">The number (Int16) of characters to use when padding</param>
		/// <returns>The trimmed field, or the field padded to its length</returns>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			// do not manipulate the string unless told to
			if (_autoTrimFields) 
			{
				// trim the field before returning it
				return fieldValue.Trim(); 
			}
			else
			{
				// return non-changed value in original field length
				return fieldValue.PadRight(fieldLength);
			}
		}
		
		/// <summary>
		/// Initialize the MakeRecBuildcontrol.
		/// </summary>
		private void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;						
		}
	
		/// <summary>
		/// Add a new field to the record, padding the end of the string with the proper amount of spaces.
		/// Set fieldLength to -1 to just add the field as is (dynamic amount of chars).
		/// Call only after initial call to PrepAddToRecord.
		/// </summary>
		/// <param name="field">The string to add to the Make record.</param>
		/// <param name="fieldLength">An Int16 containing the length of the field</param>
		private void AddToRecord(string field, short fieldLength)
		{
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
		/// Prepares a fixed width record for splitting into fields.
		/// </summary>
		/// <param name="entireRecord">A string with the entire record (fields) to split.</param>
		private void PrepGetField(string entireRecord) 
		{
			_recordToSplit = entireRecord;						
			_nextStartField = 1;
		}
		
		/// <summary>
		/// Gets the next field from a fixed width record.
		/// </summary>
		/// <param name="fieldLength">An Int16 containing the length of the field</param>
		/// <returns>The field</returns>
		private string GetField(short fieldLength)
		{			
			string _field = string.Empty;			
				
			try
			{
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						_field = _recordToSplit.Substring(_nextStartField-1, fieldLength);
						_nextStartField += fieldLength;
						// Once the cursor passes the end of the line, VarPortion is read as empty.
						if (_nextStartField > _recordToSplit.Length)
						{
							_nextStartField = -1;			
						}
					}
					else
					{
						_field = _recordToSplit.Substring(_nextStartField-1);
						_nextStartField = -1;	
					}
				}
			}
			catch
			{
				_nextStartField = -1;
				return string.Empty;
			}			
			
			return _field;
		}
		
		/// <summary>
		/// Returns the record built, with a total length of the smallest length passed.
		/// </summary>
		/// <param name="smallestLength">An Int16 containing the length of the smallest record to retun</param>
		/// <returns>A string containing a record at least as big as the smallest length passed</returns>
		private string GetRecord(short smallestLength)
		{
			string _rec = string.Empty;
			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					// pack the tail end with spaces and then trim to smallestLength
					_rec = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength); 
				}
				else
				{		
					// don't trim, return whats there
					_rec = _recordToBuild;
				}
			}
			else
			{
				_rec = _recordToBuild;
			}
					
			return _rec;
		}
		
		#endregion
			
		/// <summary>
		/// This is the sum of fields 0 to 14 (82 + 496) and the start of VarPortion.
		/// </summary>
		private short _fixedRecordLength = 578;
				/// <summary>
				/// This counts VarPortion. Keep it equal to the number of cases in the field
				/// switches.
				/// </summary>
				private int _fieldCount = 16;
				private string _jur = string.Empty;
				private string _streetNum = string.Empty;
				private string _streetName = string.Empty;
				private string _streetSuf = string.Empty;
				private string _skipNmsSearchYN = string.Empty;
				private string _hazardsYN = string.Empty;
				private string _createdDate = string.Empty;
				private string _createdTime = string.Empty;
				private string _createdID = string.Empty;
				private string _modifiedDate = string.Empty;
				private string _modifiedTime = string.Empty;
				private string _modifiedID = string.Empty;
				private string _streetPreDir = string.Empty;
				private string _streetPostDir = string.Empty;
				private string _filler = string.Empty;
				private string _varPortion = string.Empty;
		
    private bool _disposed;
    private bool _autoTrimFields;
    
    private string _recordToSplit;
		private short _nextStartField;
		private string _recordToBuild;
	}
	
	#endregion
}
