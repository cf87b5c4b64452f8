/*
 * Converts between a short fixed-layout text record and named string fields. The layout is
 * muTypeUpdate (2 characters) and muItemNum (4), followed by a VarPortion of any length from
 * position 6. Field numbers 0-2 key every metadata switch, and tRecBuffer iterates them in order.
 * On get, it pads each fixed field and concatenates them; on set, it slices fields out with a
 * cursor held in private fields. The two fixed-field setters cap length and then trim or pad
 * according to AutoTrimFields.
 */
using System;


namespace QuaveVik.Zalvero.Common.Objects
{

	/// <summary>
	/// MsgModuleUserListString
	/// </summary>
	///
	[Serializable]
	public class MsgModuleUserListString :IDisposable, IZalveroCommonObject
	{
		private bool _disposed;
		private bool _autoTrimFields;
		//properties
		private short _fixedRecordLength = 6;
		private int  _fieldCount = 3;
		private string	_muTypeUpdate = String.Empty;
		private string	_muItemNum = String.Empty;
		private string	_varPortion = String.Empty;



public bool AutoTrimFields
{
	set
	{
		_autoTrimFields = value;
		// Re-parsing the current record applies the new trimming mode to all fields. For example,
		// muTypeUpdate "A " becomes "A" when trimming is switched on.
		tRecBuffer = tRecBuffer;
	} 
	get
	{
		return _autoTrimFields;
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
/// <summary>
/// On get, this yields exactly 6 fixed characters followed by VarPortion. On set, it reads fields
/// in order 0-2, so that order defines the layout.
/// </summary>
public string tRecBuffer
{
	get
	{
		PrepAddToRecord();
		for (short i=0;i<=tFieldCount-1;i++)
		{
			if (tFieldName(i) != "VarPortion")
			{
				AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)),-1);
			}
			else if (tFieldName(i) == "VarPortion")
			{
				AddToRecord(tGetFieldValue(i),-1);
			}
		}
		return GetRecord(tFixedRecLen);
	} 
	set
	{
		PrepGetField(value);
		for (short i=0;i<=tFieldCount-1;i++)
		{
			if (tFieldName(i) != "VarPortion")
			{
				// Example: the record "A 0012HELLO" gives muTypeUpdate "A " and muItemNum "0012".
				// A record shorter than 6 characters leaves the field it ends in and every later
				// field empty.
				tSetFieldValue(i,GetField(tFieldLength(i)));
			}
			else if (tFieldName(i) == "VarPortion")
			{
				// Continuing the example, the cursor is at 7, so VarPortion gets "HELLO". A record
				// of exactly 6 characters leaves VarPortion empty.
				tSetFieldValue(i,GetField(-1));
			}
		}
	} 
}
public string muTypeUpdate
{
	get
	{
		return _muTypeUpdate;
	} 
	set
	{
		// Input longer than 2 characters is cut without trimming. Shorter input is trimmed or
		// padded, so the stored value never exceeds 2 characters.
		if (value.Length > 2)
		{
			_muTypeUpdate = value.Substring(0, 2);
		}
		else
		{
			_muTypeUpdate = GetAutoTrimmedField(value, 2);
		}
	} 
}
public string muItemNum
{
	get
	{
		return _muItemNum;
	} 
	set
	{
		if (value.Length > 4)
		{
			_muItemNum = value.Substring(0, 4);
		}
		else
		{
			_muItemNum = GetAutoTrimmedField(value, 4);
		}
	} 
}
public string VarPortion
{
	get
	{
		return _varPortion;
	} 
	set
	{
		_varPortion = value;
	} 
}
		public MsgModuleUserListString()
		{
		}

#region "IDisposable Members"

		public void Dispose()
		{
			Dispose(true);
			// Take yourself off the Finalization queue 
			// to prevent finalization code for this object
			// from executing a second time.
			GC.SuppressFinalize(this);
		}


		private void Dispose(Boolean disposing)
		{
			if (!_disposed)
			{
				_disposed = true;
			}
		}
#endregion


		public string tFieldName(short fieldNumber)
		{
			switch(fieldNumber)
			{
				case 0:
					return "muTypeUpdate";
				case 1:
					return "muItemNum";
				case 2:
					return "VarPortion";
				default:
					return string.Empty;
			}
		}

		public short tFieldByName(string fieldName)
		{
			switch(fieldName)
			{
				case "muTypeUpdate":
					return 0;
				case "muItemNum":
					return 1;
				case "VarPortion":
					return 2;
				default:
					return -1;
			}
		}

		/// <summary>
		/// Zero-based offsets: muItemNum at 2 = 0 + 2, and VarPortion at 6 = 2 + 4. tRecBuffer does
		/// not read them.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch(fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 2;
				case 2:
					return 6;
				default:
					return 0;
			}
		}
	
		/// <summary>
		/// The 6 fixed characters plus VarPortion's 16378 total 16384. VarPortion is read and
		/// written with length -1, so tRecBuffer does not apply this length.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			switch(fieldNumber)
			{
				case 0:
					return 2;
				case 1:
					return 4;
				case 2:
					return 16378;
				default:
					return 0;
			}
		}

		public string tGetFieldValue(short fieldNumber)
		{
			switch(fieldNumber)
			{
				case 0:
					return muTypeUpdate;
				case 1:
					return muItemNum;
				case 2:
					return VarPortion;
				default:
					return string.Empty;
			}
		}

		public void tSetFieldValue(short fieldNumber, string fieldValue)
		{
			switch(fieldNumber)
			{
				case 0:
					muTypeUpdate = fieldValue;
					break;
				case 1:
					muItemNum = fieldValue;
					break;
				case 2:
					VarPortion = fieldValue;
					break;
			}
		}

		public void tClearRec()
		{
			// Index tFieldCount matches no case in tSetFieldValue and changes nothing. With
			// trimming off, the fixed fields become spaces.
			for (short i=0;i<=tFieldCount;i++)
			{
				tSetFieldValue(i, string.Empty);
			}
		}

		public void tClone(Object sourceRecObj)
		{
		    try
            {
                if (sourceRecObj != null)
                {
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {   // called passed an object of same type
                        // Copies only the record string, read from the source through reflection
                        // and parsed here. A null source, a different simple type name or any
                        // exception resets this object from an empty record.
                        tRecBuffer = (string) this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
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

		// private fields/properties


		private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
			if (_autoTrimFields)
			{
				return fieldValue.Trim();
			}
			else
			{
				return fieldValue.PadRight(fieldLength);
			}
		}

		private string _recordToSplit;
		private short _nextStartField;
		private string _recordToBuild;

		private void PrepAddToRecord()
		{
			_recordToBuild = String.Empty;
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

		private void PrepGetField(string entireRecord)
		{
			_recordToSplit = entireRecord;
			// The cursor is 1-based and is set to -1 once the record is used up.
			_nextStartField = 1;
		}

		private string GetField(short fieldLength)
		{
			string tempField = string.Empty;
			try
			{
				if (_nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						// If the record ends inside this field, Substring throws. The catch then
						// returns empty text and stops further reads.
						tempField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField += fieldLength;
						if (_nextStartField > _recordToSplit.Length)
						{
							_nextStartField = -1;
						}
					}
					else
					{
						tempField = _recordToSplit.Substring(_nextStartField - 1);
						_nextStartField = -1;
					}
				}
			}
			catch
			{
				_nextStartField = -1;
				return string.Empty;
			}
			return tempField;
		}


		private string GetRecord(short smallestLength)
		{
			string returnedRecord = string.Empty;
			if (_recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					// Pads a short record to exactly smallestLength; longer records pass through
					// whole.
					returnedRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					returnedRecord = _recordToBuild;
				}
			}
			else
			{
				returnedRecord = _recordToBuild;
			}
			return returnedRecord;
		}
	}
}
