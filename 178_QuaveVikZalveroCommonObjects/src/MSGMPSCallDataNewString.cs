/*
 * Converts between one fixed-layout text record and named string fields. The layout is cdID (7
 * characters), cdCallNumber (20), cdPost (6), then the single-character fields cdShift,
 * cdNewOffDutyCallYN, cdUnitType and cdClosedCallYN, followed by a VarPortion of any length from
 * position 37. Field numbers 0-7 key every metadata switch. tRecBuffer walks them in order,
 * padding fields into one string on get and slicing them back out with a cursor on set. That
 * cursor and the build buffer are instance fields reset at the start of each pass. Every
 * fixed-field setter enforces its maximum length and then trims or pads according to
 * AutoTrimFields.
 */
using System;


namespace QuaveVik.Zalvero.Common.Objects
{

	/// <summary>
	/// MSGMPSCallDataNewString
	/// </summary>
	///
	[Serializable]
	public class MSGMPSCallDataNewString :IDisposable, IZalveroCommonObject
	{
		private bool _disposed;
		private bool _autoTrimFields;
		//properties
		private short _fixedRecordLength = 37;
		private int  _fieldCount = 8;
		private string	_cdID = String.Empty;
		private string	_cdCallNumber = String.Empty;
		private string	_cdPost = String.Empty;
		private string	_cdShift = String.Empty;
		private string	_cdNewOffDutyCallYN = String.Empty;
		private string	_cdUnitType = String.Empty;
		private string	_cdClosedCallYN = String.Empty;
		private string	_varPortion = String.Empty;



public bool AutoTrimFields
{
	set
	{
		_autoTrimFields = value;
		// Passing the current record back through the setter re-applies the new trimming mode to
		// every stored field. With trimming on, a padded cdPost "P1" of 6 characters comes back as
		// "P1".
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
/// On get, the fixed fields are padded to their lengths, giving exactly 37 characters, and
/// VarPortion is appended. On set, the string is cut in field-number order, so the order of fields
/// 0-7 defines the layout.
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
				// A fixed field that the record does not fully cover reads as empty, and so does
				// every field after it. Example: a 30-character record fills cdID, but
				// cdCallNumber needs characters 8-27 and cdPost needs 28-33, so cdPost and
				// everything after it read empty.
				tSetFieldValue(i,GetField(tFieldLength(i)));
			}
			else if (tFieldName(i) == "VarPortion")
			{
				// VarPortion takes whatever follows position 37. Example: a 40-character record
				// gives it the last 3 characters, while a record of 37 characters or fewer leaves
				// it empty.
				tSetFieldValue(i,GetField(-1));
			}
		}
	} 
}
public string cdID
{
	get
	{
		return _cdID;
	} 
	set
	{
		// Truncation keeps the first 7 characters as is. Shorter values are trimmed or padded to
		// 7, so no stored value is longer than its field.
		if (value.Length > 7)
		{
			_cdID = value.Substring(0, 7);
		}
		else
		{
			_cdID = GetAutoTrimmedField(value, 7);
		}
	} 
}
public string cdCallNumber
{
	get
	{
		return _cdCallNumber;
	} 
	set
	{
		if (value.Length > 20)
		{
			_cdCallNumber = value.Substring(0, 20);
		}
		else
		{
			_cdCallNumber = GetAutoTrimmedField(value, 20);
		}
	} 
}
public string cdPost
{
	get
	{
		return _cdPost;
	} 
	set
	{
		// cdPost follows the same rule with a limit of 6 characters. A value of exactly 6
		// characters is not truncated; it goes through GetAutoTrimmedField, which may trim it.
		if (value.Length > 6)
		{
			_cdPost = value.Substring(0, 6);
		}
		else
		{
			_cdPost = GetAutoTrimmedField(value, 6);
		}
	} 
}
public string cdShift
{
	get
	{
		return _cdShift;
	} 
	set
	{
		if (value.Length > 1)
		{
			_cdShift = value.Substring(0, 1);
		}
		else
		{
			_cdShift = GetAutoTrimmedField(value, 1);
		}
	} 
}
public string cdNewOffDutyCallYN
{
	get
	{
		return _cdNewOffDutyCallYN;
	} 
	set
	{
		if (value.Length > 1)
		{
			_cdNewOffDutyCallYN = value.Substring(0, 1);
		}
		else
		{
			_cdNewOffDutyCallYN = GetAutoTrimmedField(value, 1);
		}
	} 
}
public string cdUnitType
{
	get
	{
		return _cdUnitType;
	} 
	set
	{
		if (value.Length > 1)
		{
			_cdUnitType = value.Substring(0, 1);
		}
		else
		{
			_cdUnitType = GetAutoTrimmedField(value, 1);
		}
	} 
}
public string cdClosedCallYN
{
	get
	{
		return _cdClosedCallYN;
	} 
	set
	{
		if (value.Length > 1)
		{
			_cdClosedCallYN = value.Substring(0, 1);
		}
		else
		{
			_cdClosedCallYN = GetAutoTrimmedField(value, 1);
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
		public MSGMPSCallDataNewString()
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
		/// Field numbers 0-7 follow record order; any other number returns an empty name, and an
		/// unknown name maps to -1 in tFieldByName.
		/// </summary>
		public string tFieldName(short fieldNumber)
		{
			switch(fieldNumber)
			{
				case 0:
					return "cdID";
				case 1:
					return "cdCallNumber";
				case 2:
					return "cdPost";
				case 3:
					return "cdShift";
				case 4:
					return "cdNewOffDutyCallYN";
				case 5:
					return "cdUnitType";
				case 6:
					return "cdClosedCallYN";
				case 7:
					return "VarPortion";
				default:
					return string.Empty;
			}
		}

		public short tFieldByName(string fieldName)
		{
			switch(fieldName)
			{
				case "cdID":
					return 0;
				case "cdCallNumber":
					return 1;
				case "cdPost":
					return 2;
				case "cdShift":
					return 3;
				case "cdNewOffDutyCallYN":
					return 4;
				case "cdUnitType":
					return 5;
				case "cdClosedCallYN":
					return 6;
				case "VarPortion":
					return 7;
				default:
					return -1;
			}
		}

		/// <summary>
		/// Zero-based starts built from the lengths: 7, then 27 = 7 + 20, then 33 = 27 + 6, then
		/// one per flag up to VarPortion at 37. tRecBuffer does not use these offsets.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
		{
			switch(fieldNumber)
			{
				case 0:
					return 0;
				case 1:
					return 7;
				case 2:
					return 27;
				case 3:
					return 33;
				case 4:
					return 34;
				case 5:
					return 35;
				case 6:
					return 36;
				case 7:
					return 37;
				default:
					return 0;
			}
		}
	
		/// <summary>
		/// 37 fixed characters plus VarPortion's 16347 total 16384. tRecBuffer reads and writes
		/// VarPortion with length -1, so this number is not applied there.
		/// </summary>
		public short tFieldLength(short fieldNumber)
		{
			switch(fieldNumber)
			{
				case 0:
					return 7;
				case 1:
					return 20;
				case 2:
					return 6;
				case 3:
					return 1;
				case 4:
					return 1;
				case 5:
					return 1;
				case 6:
					return 1;
				case 7:
					return 16347;
				default:
					return 0;
			}
		}

		public string tGetFieldValue(short fieldNumber)
		{
			switch(fieldNumber)
			{
				case 0:
					return cdID;
				case 1:
					return cdCallNumber;
				case 2:
					return cdPost;
				case 3:
					return cdShift;
				case 4:
					return cdNewOffDutyCallYN;
				case 5:
					return cdUnitType;
				case 6:
					return cdClosedCallYN;
				case 7:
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
					cdID = fieldValue;
					break;
				case 1:
					cdCallNumber = fieldValue;
					break;
				case 2:
					cdPost = fieldValue;
					break;
				case 3:
					cdShift = fieldValue;
					break;
				case 4:
					cdNewOffDutyCallYN = fieldValue;
					break;
				case 5:
					cdUnitType = fieldValue;
					break;
				case 6:
					cdClosedCallYN = fieldValue;
					break;
				case 7:
					VarPortion = fieldValue;
					break;
			}
		}

		/// <summary>
		/// tSetFieldValue ignores the extra index tFieldCount, so only fields 0-7 are cleared. With
		/// trimming off, the fixed fields hold spaces of their lengths rather than empty strings.
		/// </summary>
		public void tClearRec()
		{
			for (short i=0;i<=tFieldCount;i++)
			{
				tSetFieldValue(i, string.Empty);
			}
		}

		/// <summary>
		/// The copy goes through the record string: the source's tRecBuffer is read through
		/// reflection and parsed here. Types are compared by simple name. A null source, a
		/// different type or any exception resets this object from an empty record instead.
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
			// With trimming on, a value may be stored shorter than its field. The tRecBuffer
			// getter pads it again, so the record layout does not change.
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
		/// Split cursor and build buffer. They are only meaningful during one tRecBuffer get or
		/// set, which resets them first.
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
			// The cursor starts at 1 because GetField subtracts 1 before calling Substring. A
			// value of -1 means the whole record has been read.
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
						// returns empty text and sets the cursor to -1.
						tempField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
						_nextStartField += fieldLength;
						// Example: after cdClosedCallYN in a 37-character record, the cursor
						// reaches 38, which is greater than 37, so it becomes -1 and VarPortion
						// reads empty.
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
					// A record shorter than smallestLength is padded to exactly that length;
					// longer records are returned whole.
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
