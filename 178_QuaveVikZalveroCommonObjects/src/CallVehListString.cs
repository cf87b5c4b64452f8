/*
 * Holds one fixed-width 1520-character text record as six string fields and converts between the
 * two forms. Reading tRecBuffer pads each field to its width from tFieldLength and joins them in
 * field-number order. Assigning tRecBuffer walks a 1-based cursor through the string and passes
 * each slice to the matching property setter, which cuts or pads it. The numbered tField* methods
 * map field numbers to names, widths, offsets and values, so the buffer code can loop over fields
 * without naming them. The split and build helpers keep their progress in instance fields between
 * calls, so each Prep call must come before the GetField or AddToRecord calls it sets up.
 */
namespace QuaveVik.Zalvero.Common.Objects
{
	#region attributes

	[System.Serializable()]

	#endregion attributes

	public class CallVehListString: System.IDisposable, IZalveroCommonObject
	{
		private bool _disposed = false;
		private bool _autoTrimFields = false;
		/// <summary>
		/// _recordToSplit holds the record being parsed and _nextStartField the 1-based position of
		/// its next unread character; -1 marks that the end was reached or a read failed.
		/// </summary>
		private string _recordToSplit;
		private short _nextStartField;
		private string _recordToBuild;

		/// <summary>
		/// Equals the sum of the six widths (4 × 20 + 943 + 497 = 1520), so a built record already
		/// has this length and GetRecord adds no padding.
		/// </summary>
		private short _fixedRecordLength = 1520;
		private int _fieldCount = 6;

		#region field names

		private string _operatorCit1 = string.Empty;
		private string _operatorCit2 = string.Empty;
		private string _ownerCit1 = string.Empty;
		private string _ownerCit2 = string.Empty;
		private string _callVehRecord = string.Empty;
		private string _raceProfRecord = string.Empty;

		#endregion field names
	#region interface properties
		

		#region helper properties

		public bool AutoTrimFields
		{
			get
			{
				return _autoTrimFields;
			}
			set
			{
				_autoTrimFields = value;
				// Re-parsing the current buffer sends every field back through its setter, so
				// values already held follow the new trim mode; the flag has to be set before
				// this. With trimming turned on, an OperatorCit1 held as "AB" plus 18 spaces
				// becomes "AB".
				this.tRecBuffer = this.tRecBuffer;
			}
		}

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
				PrepAddToRecord();

				for (short i = 0; i <= (this.tFieldCount - 1); i++)
				{
					// No field here is named VarPortion, so every field takes this fixed-width
					// branch; padding is needed because trimmed values can be shorter than their
					// width.
					if (this.tFieldName(i) != "VarPortion")
					{
						AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
					}
					else if (this.tFieldName(i) == "VarPortion")
					{
						AddToRecord(this.tGetFieldValue(i), -1);
					}
				}

				return GetRecord(tFixedRecLen);
			}
			set
			{
				// A short record leaves its trailing fields blank: with 1519 characters, fields
				// 0–4 read normally, then RaceProfRecord needs Substring(1023, 497), which throws
				// inside GetField and yields an empty string.
				PrepGetField(value);

				for (short i = 0; i <= (this.tFieldCount - 1); i++)
				{
					if (this.tFieldName(i) != "VarPortion")
					{
						this.tSetFieldValue(i, GetField(this.tFieldLength(i)));
					}
					else if (this.tFieldName(i) == "VarPortion")
					{
						this.tSetFieldValue(i, GetField(-1));
					}
				}
			}
		}
		#endregion helper properties

		#region properties

		/// <summary>
		/// Gets or sets the OperatorCit1 field 
		/// </summary>
		public string OperatorCit1
		{
			get
			{
				return _operatorCit1;
			}
			set
			{
				// A longer value is cut to its first 20 characters without trimming, even when
				// AutoTrimFields is on; a null value throws when its Length is read.
				if (value.Length > 20)
				{
					_operatorCit1 = value.Substring(0, 20);
				}
				else
				{
					_operatorCit1 = GetAutoTrimmedField(value, 20);
				}
			}
		}

		/// <summary>
		/// Gets or sets the OperatorCit2 field 
		/// </summary>
		public string OperatorCit2
		{
			get
			{
				return _operatorCit2;
			}
			set
			{
				if (value.Length > 20)
				{
					_operatorCit2 = value.Substring(0, 20);
				}
				else
				{
					_operatorCit2 = GetAutoTrimmedField(value, 20);
				}
			}
		}

		/// <summary>
		/// Gets or sets the OwnerCit1 field 
		/// </summary>
		public string OwnerCit1
		{
			get
			{
				return _ownerCit1;
			}
			set
			{
				if (value.Length > 20)
				{
					_ownerCit1 = value.Substring(0, 20);
				}
				else
				{
					_ownerCit1 = GetAutoTrimmedField(value, 20);
				}
			}
		}

		/// <summary>
		/// Gets or sets the OwnerCit2 field 
		/// </summary>
		public string OwnerCit2
		{
			get
			{
				return _ownerCit2;
			}
			set
			{
				if (value.Length > 20)
				{
					_ownerCit2 = value.Substring(0, 20);
				}
				else
				{
					_ownerCit2 = GetAutoTrimmedField(value, 20);
				}
			}
		}

		/// <summary>
		/// Gets or sets the CallVehRecord field 
		/// </summary>
		public string CallVehRecord
		{
			get
			{
				return _callVehRecord;
			}
			set
			{
				if (value.Length > 943)
				{
					_callVehRecord = value.Substring(0, 943);
				}
				else
				{
					_callVehRecord = GetAutoTrimmedField(value, 943);
				}
			}
		}

		/// <summary>
		/// Gets or sets the RaceProfRecord field 
		/// </summary>
		public string RaceProfRecord
		{
			get
			{
				return _raceProfRecord;
			}
			set
			{
				if (value.Length > 497)
				{
					_raceProfRecord = value.Substring(0, 497);
				}
				else
				{
					_raceProfRecord = GetAutoTrimmedField(value, 497);
				}
			}
		}
		#endregion properties

		#endregion interface properties
		/// <summary>
		/// Constructor for CallVehListString
		/// </summary>
		public CallVehListString()
		{
		}

		#region interface methods

		#region IDisposable methods

		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}

		private void Dispose(bool disposing)
		{
			if(!_disposed)
			{
				_disposed = true;
			}
		}
		#endregion IDisposable methods

		#region IZalveroCommonObject methods

		public string tFieldName(short fieldNumber)
		{
			switch(fieldNumber)
			{
				case 0 :
					return "OperatorCit1";
					
				case 1 :
					return "OperatorCit2";
					
				case 2 :
					return "OwnerCit1";
					
				case 3 :
					return "OwnerCit2";
					
				case 4 :
					return "CallVehRecord";
					
				case 5 :
					return "RaceProfRecord";
					
				default :
					return string.Empty;
			}
		}

		public short tFieldByName(string fieldName)
		{
			switch(fieldName)
			{
				case "OperatorCit1" :
					return 0;
					
				case "OperatorCit2" :
					return 1;
					
				case "OwnerCit1" :
					return 2;
					
				case "OwnerCit2" :
					return 3;
					
				case "CallVehRecord" :
					return 4;
					
				case "RaceProfRecord" :
					return 5;
					
				default :
					return -1;
			}
		}

		/// <summary>
		/// Offsets are 0-based and each is the previous offset plus the previous width, e.g. 80 +
		/// 943 = 1023; the parser does not read this table.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch(fieldNumber)
			{
				case 0 :
					return 0;
					
				case 1 :
					return 20;
					
				case 2 :
					return 40;
					
				case 3 :
					return 60;
					
				case 4 :
					return 80;
					
				case 5 :
					return 1023;
					
				default :
					return 0;
			}
		}

		public short tFieldLength(short fieldNumber)
		{
			switch(fieldNumber)
			{
				case 0 :
					return 20;
					
				case 1 :
					return 20;
					
				case 2 :
					return 20;
					
				case 3 :
					return 20;
					
				case 4 :
					return 943;
					
				case 5 :
					return 497;
					
				default :
					return 0;
			}
		}

		public string tGetFieldValue(short fieldNumber)
		{
			switch(fieldNumber)
			{
				case 0 :
					return OperatorCit1;
					
				case 1 :
					return OperatorCit2;
					
				case 2 :
					return OwnerCit1;
					
				case 3 :
					return OwnerCit2;
					
				case 4 :
					return CallVehRecord;
					
				case 5 :
					return RaceProfRecord;
					
				default :
					return string.Empty;
			}
		}

		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch(fieldNumber)
			{
				case 0 :
					OperatorCit1 = fieldValue;
					break;
					
				case 1 :
					OperatorCit2 = fieldValue;
					break;
					
				case 2 :
					OwnerCit1 = fieldValue;
					break;
					
				case 3 :
					OwnerCit2 = fieldValue;
					break;
					
				case 4 :
					CallVehRecord = fieldValue;
					break;
					
				case 5 :
					RaceProfRecord = fieldValue;
					break;
			}
		}

		public void tClearRec()
		{
			for(short i = 0; i <= (this.tFieldCount - 1); i++)
			{
				this.tSetFieldValue(i, string.Empty);
			}
		}

		/// <summary>
		/// The source must have the same short type name, and its buffer is read by reflection
		/// through this type's tRecBuffer property. Null, any other type or a failing read parses
		/// an empty string instead, which blanks every field.
		/// </summary>
		public void tClone(object sourceRecObj)
		{
			try
			{
				if(sourceRecObj != null)
				{
					if(sourceRecObj.GetType().Name == this.GetType().Name)
					{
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
		#endregion IZalveroCommonObject methods

		#endregion interface methods
		
		#region protected and private methods

		/// <summary>
		/// With trimming off, values are padded to the full width, so getters return fixed-length
		/// strings; with it on, white space is removed at both ends.
		/// </summary>
		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			if(_autoTrimFields == true)
			{
				return fieldValue.Trim();
			}
			else
			{
				return fieldValue.PadRight(fieldLength);
			}
		}

		private void PrepAddToRecord()
		{
			_recordToBuild = string.Empty;
		}

		private void AddToRecord(string field, short fieldLength)
		{
			if(fieldLength > 0)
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
			const short firstPos = 1;

			_recordToSplit = entireRecord;
			_nextStartField = firstPos;
		}

		/// <summary>
		/// Returns the next fieldLength characters and advances the cursor; a length of 0 or less
		/// takes the rest of the record. Once the cursor is -1, calls return an empty string.
		/// </summary>
		private string GetField(short fieldLength)
		{
			const short eors = -1;

			string field = string.Empty;

			try
			{
				if(_nextStartField > 0)
				{
					if(fieldLength > 0)
					{
						field = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField = (short)(_nextStartField + fieldLength);

						// A cursor one past the last character means the text is used up: with
						// 1520 characters, reading the last field moves it from 1024 to 1521, so
						// it becomes -1.
						if(_nextStartField > _recordToSplit.Length)
						{
							_nextStartField = eors;
						}
					}
					else
					{
						field = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = eors;
					}
				}
			}
			catch
			{
				_nextStartField = eors;

				return string.Empty;
			}

			return field;
		}

		private string GetRecord(short smallestLength)
		{
			string tempRecord = string.Empty;

			if(_recordToBuild.Length < smallestLength)
			{
				if(smallestLength > 0)
				{
					tempRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					tempRecord = _recordToBuild;
				}
			}
			else
			{
				tempRecord = _recordToBuild;
			}

			return tempRecord;
		}
		#endregion protected and private methods
	}
}
