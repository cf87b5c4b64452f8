/*
 * Models one fixed-width record of ten string fields and converts between its properties and a
 * single record string. Each bounded setter cuts input to its width or, when shorter, pads or
 * trims it depending on AutoTrimFields. Index-based lookups for name, offset, width, get and set
 * let the tRecBuffer getter join the padded fields and its setter slice a string back into them.
 * Building uses _recordToBuild after PrepAddToRecord, and splitting uses the cursor
 * _nextStartField after PrepGetField, so each Prep call must come before its Add or Get calls.
 */
namespace QuaveVik.Zalvero.Common.Objects
{
	#region Using Directives
	using System;
	#endregion

	#region Object/Collection Class
	/// <summary>
	/// Nine fixed fields fill offsets 0 to 144 and VarPortion holds whatever follows. Indexes 0 to
	/// 9 are shared by every lookup method, so adding a field means updating each switch together
	/// with _fieldCount and _fixedRecordLength.
	/// </summary>
	[Serializable()]
	public class FeePolcy : IDisposable, IZalveroCommonObject
	{
	
		#region Object Common Constants
		private bool _autoTrimFields = false;
		private bool _disposed = false;

		#endregion

		#region Public Common Properties

		public bool AutoTrimFields
		{
			get { return _autoTrimFields; }
			set 
			{ 
				_autoTrimFields = value;
				// Round-trips the record through the getter and setter so every stored field
				// passes its setter again under the new mode. For example, turning trimming on
				// turns a stored PolicyType of "A " into "A".
				tRecBuffer = tRecBuffer;
			}
		}

		public System.Int32 tFieldCount 
		{ 
			get 
			{ 
				return _fieldCount; 
			}
		}

		public System.Int16 tFixedRecLen 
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
				string tEntireRecord = string.Empty;
                // Empties the build buffer; without this, text from an earlier read would sit in
                // front of the new record.
                PrepAddToRecord();
                for (Int16 tFieldNumber = 0; tFieldNumber <= tFieldCount - 1; tFieldNumber++)
                {
                    if (tFieldName(tFieldNumber) != "VarPortion")
                    {
                        // Fixed fields are padded to their width so the next field lands at its
                        // offset; setters already cap values at that width. VarPortion is appended
                        // as it is.
                        AddToRecord(tGetFieldValue(tFieldNumber).PadRight(tFieldLength(tFieldNumber)), 0);
                    }
                    else if (tFieldName(tFieldNumber) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(tFieldNumber), 0);
                    }
                }
                // The fixed widths 2+5+8+4+7+8+4+7+100 sum to exactly 145, so VarPortion text
                // always begins at offset 145.
                return GetRecord(tFixedRecLen);
			}
			set
			{
                // Loads the input and sets the read cursor to 1, which is a 1-based position.
                PrepGetField(value);
                for (Int16 tFieldNumber = 0; tFieldNumber <= tFieldCount - 1; tFieldNumber++)
                {
                    if (tFieldName(tFieldNumber) != "VarPortion")
                    {
                        // Each read moves the cursor forward by the field width. A 10-character
                        // input fills PolicyType and RecordType, then CreatedDate and every later
                        // field come back empty, and their setters pad or trim that empty value.
                        tSetFieldValue(tFieldNumber, GetField(tFieldLength(tFieldNumber)));
                    }
                    else if (tFieldName(tFieldNumber) == "VarPortion")
                    {
                        // Width 0 takes everything from the cursor to the end. A record of exactly
                        // 145 characters has already used up the cursor, so VarPortion becomes
                        // empty.
                        tSetFieldValue(tFieldNumber, GetField(0));
                    }
                }
			}
		}

		#endregion

		#region Public Object Properties
		
		private string _policyType = string.Empty;

		public string PolicyType 
		{
			get { return _policyType; }
			set
			{
				// Longer input keeps its first two characters, untrimmed. Input of two or fewer
				// characters is padded to 2, or trimmed when AutoTrimFields is on. A null value
				// throws when Length is read. The bounded properties below follow this pattern
				// with their own widths.
				if (value.Length > 2)
				{
					_policyType = value.Substring(0, 2);
				}
				else
				{
					_policyType = GetAutoTrimmedField(value, 2);
				}
			}
		}

		private string _recordType = string.Empty;

		public string RecordType 
		{
			get { return _recordType; }
			set
			{
				if (value.Length > 5)
				{
					_recordType = value.Substring(0, 5);
				}
				else
				{
					_recordType = GetAutoTrimmedField(value, 5);
				}
			}
		}

		private string _createdDate = string.Empty;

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

		private string _createdTime = string.Empty;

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

		private string _createdID = string.Empty;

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

		private string _modifiedDate = string.Empty;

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

		private string _modifiedTime = string.Empty;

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

		private string _modifiedID = string.Empty;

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

		private string _filler = string.Empty;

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

		private string _varPortion = string.Empty;

		public string VarPortion 
		{
			get { return _varPortion; }
			set
			{
				// Unbounded: stored as given, with no padding or trimming.
				_varPortion = value;
			}
		}

		#endregion

		#region Constructors
		public FeePolcy()
		{
		}
		#endregion
		
		#region Dispose
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		private void Dispose(bool disposing)
		{
			// Only records the flag; a second call changes nothing.
			if(!_disposed)
			{
				_disposed = true;
			}
		}
		#endregion
		
		#region Record Methods
		
		/// <summary>
		/// Indexes 0 to 9 map to field names; any other index yields an empty string.
		/// </summary>
		public string tFieldName(System.Int16 fieldNumber)
		{ 
			switch (fieldNumber) 
			{ 
				case 0: 
					return "PolicyType"; 
				case 1: 
					return "RecordType"; 
				case 2: 
					return "CreatedDate"; 
				case 3: 
					return "CreatedTime"; 
				case 4: 
					return "CreatedID"; 
				case 5: 
					return "ModifiedDate"; 
				case 6: 
					return "ModifiedTime"; 
				case 7: 
					return "ModifiedID"; 
				case 8: 
					return "Filler"; 
				case 9: 
					return "VarPortion"; 
			} 
			return string.Empty;
		}

		public System.Int16 tFieldByName(string fieldName)
		{
			switch (fieldName) 
			{ 
				case "PolicyType": return 0; 
				case "RecordType": return 1; 
				case "CreatedDate": return 2; 
				case "CreatedTime": return 3; 
				case "CreatedID": return 4; 
				case "ModifiedDate": return 5; 
				case "ModifiedTime": return 6; 
				case "ModifiedID": return 7; 
				case "Filler": return 8; 
				case "VarPortion": return 9; 
			}
			// Names are matched case-sensitively, and any unknown name gives -1.
			return -1;
		}

		/// <summary>
		/// Zero-based offsets. Each equals the sum of the widths before it; for example, RecordType
		/// at 2 follows the 2-character PolicyType.
		/// </summary>
		public System.Int16 tFieldStartPosition(System.Int16 fieldNumber)
		{ 
			switch (fieldNumber) 
			{ 
				case 0: 
					return 0; 
				case 1: 
					return 2; 
				case 2: 
					return 7; 
				case 3: 
					return 15; 
				case 4: 
					return 19; 
				case 5: 
					return 26; 
				case 6: 
					return 34; 
				case 7: 
					return 38; 
				case 8: 
					return 45; 
				case 9: 
					return 145; 
			} 
			return 0;
		}

		public System.Int16 tFieldLength(System.Int16 fieldNumber)
		{ 
			switch (fieldNumber) 
			{ 
				case 0: 
					return 2; 
				case 1: 
					return 5; 
				case 2: 
					return 8; 
				case 3: 
					return 4; 
				case 4: 
					return 7; 
				case 5: 
					return 8; 
				case 6: 
					return 4; 
				case 7: 
					return 7; 
				case 8: 
					return 100; 
				case 9: 
					return 16239; 
			} 
			return 0;
		}

		public string tGetFieldValue(System.Int16 fieldNumber)
		{ 
			switch (fieldNumber) 
			{ 
				case 0: 
					return PolicyType; 
				case 1: 
					return RecordType; 
				case 2: 
					return CreatedDate; 
				case 3: 
					return CreatedTime; 
				case 4: 
					return CreatedID; 
				case 5: 
					return ModifiedDate; 
				case 6: 
					return ModifiedTime; 
				case 7: 
					return ModifiedID; 
				case 8: 
					return Filler; 
				case 9: 
					return VarPortion; 
			} 
			return string.Empty;
		}

		/// <summary>
		/// Goes through the property setters, so values are truncated, padded or trimmed just as
		/// direct assignment would; unknown indexes are ignored.
		/// </summary>
		public void tSetFieldValue(System.Int16 fieldNumber, string fieldValue)
		{ 
			switch (fieldNumber) 
			{ 
				case 0: 
					PolicyType = fieldValue; 
					break; 
				case 1: 
					RecordType = fieldValue; 
					break; 
				case 2: 
					CreatedDate = fieldValue; 
					break; 
				case 3: 
					CreatedTime = fieldValue; 
					break; 
				case 4: 
					CreatedID = fieldValue; 
					break; 
				case 5: 
					ModifiedDate = fieldValue; 
					break; 
				case 6: 
					ModifiedTime = fieldValue; 
					break; 
				case 7: 
					ModifiedID = fieldValue; 
					break; 
				case 8: 
					Filler = fieldValue; 
					break; 
				case 9: 
					VarPortion = fieldValue; 
					break; 
			} 
		}

		public void tClearRec()
		{
            // Runs indexes 0 to 10, and index 10 matches no case. Cleared fields become full-width
            // spaces, or empty strings when AutoTrimFields is on.
            for (Int16 tFieldNumber = 0; tFieldNumber <= tFieldCount; tFieldNumber++) 
            {
                tSetFieldValue(tFieldNumber, string.Empty);
            }
		}

        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Compares simple type names only, without namespaces, then reads the source
                    // through this type's tRecBuffer property; any exception there clears this
                    // record in the catch.
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        tRecBuffer = ((string)(GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null)));
                    }
                    else
                    {
                        // Assigning empty clears every field: the first GetField throws on the
                        // empty input, and the cursor stays at -1 for the rest.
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
		
		#region Private methods
		/// <summary>
		/// Reached only for values no longer than fieldLength, so padding yields exactly that
		/// width. Trimming can shorten the value, and the tRecBuffer getter pads it back when
		/// building.
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, System.Int16 fieldLength)
		{
			string tReturnFieldValue = string.Empty;
			if (_autoTrimFields)
			{	
				tReturnFieldValue = fieldValue.Trim();
			}
			else
			{
				tReturnFieldValue = fieldValue.PadRight(fieldLength);
			}
			return tReturnFieldValue;
		}

		/// <summary>
		/// Sum of the nine fixed widths; GetRecord pads to at least this length.
		/// </summary>
		private System.Int16 _fixedRecordLength = 145;
		private System.Int32 _fieldCount = 10;
		private string _recordToBuild = string.Empty;
		private string _recordToSplit = string.Empty;
		/// <summary>
		/// 1-based read position in _recordToSplit. A value of -1 means the input is used up, and
		/// later GetField calls return empty.
		/// </summary>
		private System.Int16 _nextStartField = 1;
		private void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;
		}
		private void AddToRecord(string field, System.Int16 fieldLength)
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
		private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;
			_nextStartField = 1;
		}
		private string GetField(System.Int16 fieldLength)
		{
			string tReturnValue = string.Empty;
			try
			{
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						// The cursor is 1-based, hence the -1 for Substring. For example, cursor 3
						// with width 5 reads indexes 2 to 6 and moves to 8.
						tReturnValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField = (short)(_nextStartField + fieldLength);
						// Reading the last character leaves the cursor at Length+1, so the input
						// is marked done at that point.
						if (_nextStartField > _recordToSplit.Length)
						{
							_nextStartField = -1;
						}
					}
					else
					{
						tReturnValue = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				// Substring throws when the remaining input is shorter than the width. The read
				// then returns empty and stops all later reads.
				_nextStartField = -1;
				return string.Empty;
			}
			return tReturnValue;
		}
		private string GetRecord(System.Int16 smallestLength)
		{
			string tFinalRecord = string.Empty;
			// Only shorter strings are padded; longer ones, such as records carrying VarPortion
			// text, are returned untouched.
			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					tFinalRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					tFinalRecord = _recordToBuild;
				}
			}
			else
			{
				tFinalRecord = _recordToBuild;
			}
			return tFinalRecord;
		}

		#endregion
	}
	#endregion
}
