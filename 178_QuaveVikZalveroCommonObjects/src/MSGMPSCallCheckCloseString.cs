/*
 * Converts between one fixed-layout text record and named string fields. The layout is
 * ccCallNumber (20 characters), ccID (7), ccErrorYN (1) and ccCloseCallYN (1), followed by a
 * VarPortion of any length from position 29. Each metadata method (name, index, start, length,
 * get, set) is keyed by the same field number 0-4. tRecBuffer walks those numbers in order, so all
 * of these switches must stay in step. Reading tRecBuffer concatenates padded fields, and writing
 * it splits the string with a cursor kept in private fields. Each field setter caps the value at
 * its field length and then trims or pads it, depending on AutoTrimFields.
 */
using System;


namespace QuaveVik.Zalvero.Common.Objects
{

	/// <summary>
	/// MSGMPSCallCheckCloseString
	/// </summary>
	///
	[Serializable]
	public class MSGMPSCallCheckCloseString :IDisposable, IZalveroCommonObject
	{
		private bool _disposed;
		private bool _autoTrimFields;
		//properties
		private short _fixedRecordLength = 29;
		private int  _fieldCount = 5;
		private string	_ccCallNumber = String.Empty;
		private string	_ccID = String.Empty;
		private string	_ccErrorYN = String.Empty;
		private string	_ccCloseCallYN = String.Empty;
		private string	_varPortion = String.Empty;



public bool AutoTrimFields
{
	set
	{
		_autoTrimFields = value;
		// Round-trips the record through the getter and setter so every stored field is
		// re-normalised under the new mode. For example, a stored "AB" becomes "AB" plus 18 spaces
		// in ccCallNumber when trimming is off, and back to "AB" when it is on.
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
/// The getter pads each fixed field to its length and appends VarPortion unchanged. Because the
/// setters never keep more than a field's length, the fixed part is always exactly 29 characters.
/// The setter reads fields 0-4 in order from one cursor, so that order must match the start
/// positions listed below.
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
				// If the record ends before a fixed field does, GetField returns empty text for
				// that field and every later one. The property setter then stores empty text when
				// trimming is on, or spaces when it is off.
				tSetFieldValue(i,GetField(tFieldLength(i)));
			}
			else if (tFieldName(i) == "VarPortion")
			{
				// Example: with a 29-character record, the cursor is already -1 after
				// ccCloseCallYN, so VarPortion becomes empty. With a 35-character record,
				// VarPortion gets the last 6 characters.
				tSetFieldValue(i,GetField(-1));
			}
		}
	} 
}
public string ccCallNumber
{
	get
	{
		return _ccCallNumber;
	} 
	set
	{
		// Values over 20 characters are cut to 20 without trimming. Shorter ones go through
		// GetAutoTrimmedField, so a stored value is never longer than the field.
		if (value.Length > 20)
		{
			_ccCallNumber = value.Substring(0, 20);
		}
		else
		{
			_ccCallNumber = GetAutoTrimmedField(value, 20);
		}
	} 
}
public string ccID
{
	get
	{
		return _ccID;
	} 
	set
	{
		if (value.Length > 7)
		{
			_ccID = value.Substring(0, 7);
		}
		else
		{
			_ccID = GetAutoTrimmedField(value, 7);
		}
	} 
}
public string ccErrorYN
{
	get
	{
		return _ccErrorYN;
	} 
	set
	{
		if (value.Length > 1)
		{
			_ccErrorYN = value.Substring(0, 1);
		}
		else
		{
			_ccErrorYN = GetAutoTrimmedField(value, 1);
		}
	} 
}
public string ccCloseCallYN
{
	get
	{
		return _ccCloseCallYN;
	} 
	set
	{
		if (value.Length > 1)
		{
			_ccCloseCallYN = value.Substring(0, 1);
		}
		else
		{
			_ccCloseCallYN = GetAutoTrimmedField(value, 1);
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
		public MSGMPSCallCheckCloseString()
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


		/// <summary>
		/// Field numbers follow record order, 0 to 4. Any other number yields an empty name, and
		/// tFieldByName maps unknown names to -1.
		/// </summary>
		public string tFieldName(short fieldNumber)
		{
			switch(fieldNumber)
			{
				case 0:
					return "ccCallNumber";
				case 1:
					return "ccID";
				case 2:
					return "ccErrorYN";
				case 3:
					return "ccCloseCallYN";
				case 4:
					return "VarPortion";
				default:
					return string.Empty;
			}
		}

		public short tFieldByName(string fieldName)
		{
			switch(fieldName)
			{
				case "ccCallNumber":
					return 0;
				case "ccID":
					return 1;
				case "ccErrorYN":
					return 2;
				case "ccCloseCallYN":
					return 3;
				case "VarPortion":
					return 4;
				default:
					return -1;
			}
		}

		/// <summary>
		/// Zero-based offsets, each equal to the previous start plus the previous length (20 = 0 +
		/// 20, 27 = 20 + 7). VarPortion starts at the fixed record length, 29. tRecBuffer does not
		/// read these offsets; it relies on walking the lengths in order.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch(fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 20;
				case 2:
					return 27;
				case 3:
					return 28;
				case 4:
					return 29;
				default:
					return 0;
			}
		}
	
		/// <summary>
		/// VarPortion's 16355 plus the 29 fixed characters totals 16384. tRecBuffer passes -1 for
		/// VarPortion instead of this length, so it takes all remaining text.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			switch(fieldNumber)
			{
				case 0:
					return 20;
				case 1:
					return 7;
				case 2:
					return 1;
				case 3:
					return 1;
				case 4:
					return 16355;
				default:
					return 0;
			}
		}

		public string tGetFieldValue(short fieldNumber)
		{
			switch(fieldNumber)
			{
				case 0:
					return ccCallNumber;
				case 1:
					return ccID;
				case 2:
					return ccErrorYN;
				case 3:
					return ccCloseCallYN;
				case 4:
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
					ccCallNumber = fieldValue;
					break;
				case 1:
					ccID = fieldValue;
					break;
				case 2:
					ccErrorYN = fieldValue;
					break;
				case 3:
					ccCloseCallYN = fieldValue;
					break;
				case 4:
					VarPortion = fieldValue;
					break;
			}
		}

		/// <summary>
		/// tSetFieldValue has no case for index tFieldCount, so that last pass changes nothing.
		/// Fields end up empty with trimming on, or all spaces with it off.
		/// </summary>
		public void tClearRec()
		{
			for (short i=0;i<=tFieldCount;i++)
			{
				tSetFieldValue(i, string.Empty);
			}
		}

		/// <summary>
		/// Copies by reading the source's record string through reflection and parsing it here. The
		/// type check compares only simple type names. A null source, a different type or any
		/// exception resets this object by parsing an empty record.
		/// </summary>
		public void tClone(Object sourceRecObj)
		{
		    try
            {
                if (sourceRecObj != null)
                {
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {   // called passed an object of same type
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
			// Trimming can leave a value shorter than its field; the tRecBuffer getter pads it
			// again when building the record.
			if (_autoTrimFields)
			{
				return fieldValue.Trim();
			}
			else
			{
				return fieldValue.PadRight(fieldLength);
			}
		}

		/// <summary>
		/// Cursor and buffer shared by the split and build helpers. tRecBuffer resets them at the
		/// start of each get or set, so they carry nothing between calls.
		/// </summary>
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
			// The cursor is 1-based: GetField subtracts 1 before calling Substring, and -1 marks
			// the record as used up.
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
						// Substring throws when the record ends before the field does. The catch
						// then sets the cursor to -1, so the remaining fields read as empty.
						tempField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField += fieldLength;
						// Once the cursor passes the end it is set to -1, so every later call
						// returns empty without reading the string.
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
					// Pads a short record to exactly smallestLength, for example 10 characters to
					// 29. Records of that length or longer, including any VarPortion, pass through
					// unchanged.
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
