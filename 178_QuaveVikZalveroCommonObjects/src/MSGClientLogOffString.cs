/*
 * Maps one flat character record onto five fixed-width text fields of 7, 7, 7, 2 and 1 characters,
 * followed by a VarPortion of any length, and back again. Reading tRecBuffer walks the fields by
 * index through tFieldName, tGetFieldValue and tFieldLength, pads each one and joins them in the
 * scratch string _recordToBuild. Assigning tRecBuffer sets a 1-based cursor with PrepGetField,
 * then cuts the string field by field with GetField and stores each piece through the property
 * setters. Those setters cap each field at its width and, depending on AutoTrimFields, either trim
 * or pad shorter values. The numbered t* members let callers handle the record by field number or
 * name.
 */
using System;
namespace QuaveVik.Zalvero.Common.Objects
{
[Serializable()]
public class MSGClientLogOffString: IDisposable, IZalveroCommonObject
{
#region ""
	private bool	_disposed;
	private bool	_autoTrimFields;

	/// <summary>
	/// Width of the fixed part: 7+7+7+2+1 = 24, the sum of tFieldLength for fields 0 to 4.
	/// </summary>
	private short	_fixedRecordLength= 24;
	private int		_fieldCount		= 6;

	private string	_clfPerID1= string.Empty;
	private string	_clfPerID2= string.Empty;
	private string	_clfUnitID= string.Empty;
	private string	_clfDutyCode= string.Empty;
	private string	_clfDisplayMethod= string.Empty;
	private string	_varPortion= string.Empty;

	public bool AutoTrimFields
	{
		get
		{
			return _autoTrimFields;
		}
		set
		{
			_autoTrimFields= value;
			// Assigning the buffer to itself builds the record from the current fields and parses
			// it back through the setters, so every stored fixed field is trimmed or padded again
			// under the new mode.
			tRecBuffer= tRecBuffer;
		}
	}
	public int tFieldCount
	{
		get { return _fieldCount; }
	}
	public short tFixedRecLen
	{
		get { return _fixedRecordLength; }
	}
	public string tRecBuffer
	{
		get
		{
			short			fieldCtr;

			PrepAddToRecord();
			for (fieldCtr= 0; fieldCtr <= tFieldCount - 1; fieldCtr++)
			{
				if (tFieldName(fieldCtr) != "VarPortion")
				{
					// Each fixed field is padded to its width here, so the fixed part is always
					// exactly 24 characters, even when AutoTrimFields stores the values trimmed.
					AddToRecord(tGetFieldValue(fieldCtr).PadRight(tFieldLength(fieldCtr)), -1);
				}
				else if (tFieldName(fieldCtr) == "VarPortion")
				{
					AddToRecord(tGetFieldValue(fieldCtr), -1);
				}
			}
			return GetRecord(tFixedRecLen);
		}
		set
		{
			short			fieldCtr;

			PrepGetField(value);
			for (fieldCtr= 0; fieldCtr <= tFieldCount - 1; fieldCtr++)
			{
				if (tFieldName(fieldCtr) != "VarPortion")
				{
					// The fields share one cursor and are read in index order. For example, with a
					// 10-character record clfPerID1 gets characters 1-7, then the 7-character read
					// at position 8 fails, so clfPerID2 and every later field get an empty string.
					tSetFieldValue(fieldCtr, GetField(tFieldLength(fieldCtr)));
				}
				else if (tFieldName(fieldCtr) == "VarPortion")
				{
					// VarPortion takes everything after character 24. With a record of exactly 24
					// characters the cursor is already -1, so VarPortion becomes empty.
					tSetFieldValue(fieldCtr, GetField(-1));
				}
			}
		}
	}

	public string clfPerID1
	{
		get { return _clfPerID1; }
		set
		{
			// A null value throws here. Input longer than 7 characters is cut to 7 with no
			// trimming, and shorter input goes through GetAutoTrimmedField.
			if (value.Length > 7)
			{
				_clfPerID1= value.Substring(0, 7);
			}
			else
			{
				_clfPerID1= GetAutoTrimmedField(value, 7);
			}
		}
	}
	public string clfPerID2
	{
		get { return _clfPerID2; }
		set
		{
			if (value.Length > 7)
			{
				_clfPerID2= value.Substring(0, 7);
			}
			else
			{
				_clfPerID2= GetAutoTrimmedField(value, 7);
			}
		}
	}

	public string clfUnitID
	{
		get { return _clfUnitID; }
		set
		{
			if (value.Length > 7)
			{
				_clfUnitID= value.Substring(0, 7);
			}
			else
			{
				_clfUnitID= GetAutoTrimmedField(value, 7);
			}
		}
	}

	public string clfDutyCode
	{
		get { return _clfDutyCode; }
		set
		{
			if (value.Length > 2)
			{
				_clfDutyCode= value.Substring(0, 2);
			}
			else
			{
				_clfDutyCode= GetAutoTrimmedField(value, 2);
			}
		}
	}
	public string clfDisplayMethod
	{
		get { return _clfDisplayMethod; }
		set
		{
			if (value.Length > 1)
			{
				_clfDisplayMethod = value.Substring(0, 1);
			}
			else
			{
				_clfDisplayMethod = GetAutoTrimmedField(value, 1);
			}
		}
	}
		
	public string VarPortion
	{
		get { return _varPortion; }
		set { _varPortion = value; }
	}
#endregion

#region "Functions"

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}

	private void Dispose(bool disposing)
	{
		if (!(_disposed))
		{
			_disposed= !_disposed;
		}
	}

	public string tFieldName(short fieldNumber)
	{
		switch (fieldNumber)
		{
			case (0):
				return "clfPerID1";
			case (1):
				return "clfPerID2";
			case (2):
				return "clfUnitID";
			case (3):
				return "clfDutyCode";
			case (4):
				return "clfDisplayMethod";
			case (5):
				return "VarPortion";
			default:
				return string.Empty;
		}
	}

	public short tFieldByName(string fieldName)
	{
		switch (fieldName)
		{
			case ("clfPerID1"):
				return 0;
			case ("clfPerID2"):
				return 1;
			case ("clfUnitID"):
				return 2;
			case ("clfDutyCode"):
				return 3;
			case ("clfDisplayMethod"):
				return 4;
			case ("VarPortion"):
				return 5;
			default:
				return -1;
		}
	}
		
	/// <summary>
	/// Zero-based offsets equal to the sum of the earlier widths. For example, field 3 starts at
	/// 7+7+7 = 21.
	/// </summary>
	public short tFieldStartPosition(short fieldNumber)
	{
		switch (fieldNumber)
		{
			case 0:
				return 0;
			case 1:
				return 7;
			case 2:
				return 14;
			case 3:
				return 21;
			case 4:
				return 23;
			case 5:
				return 24;
			default:
				return 0;
		}
	}

	public short tFieldLength(short fieldNumber)
	{
		switch (fieldNumber)
		{
			case 0:
				return 7;
			case 1:
				return 7;
			case 2:
				return 7;
			case 3:
				return 2;
			case 4:
				return 1;
			case 5:
				// 24 fixed characters plus 16360 make 16384. tRecBuffer does not apply this width
				// to VarPortion.
				return 16360;
			default:
				return 0;
		}
	}

	public string tGetFieldValue(short fieldNumber)
	{
		switch (fieldNumber)
		{
			case 0:
				return this.clfPerID1;
			case 1:
				return this.clfPerID2;
			case 2:
				return this.clfUnitID;
			case 3:
				return this.clfDutyCode;
			case 4:
				return this.clfDisplayMethod;
			case 5:
				return this.VarPortion;
			default:
				return string.Empty;
		}
	}

	public void tSetFieldValue(short fieldNumber, string fieldValue)
	{
		switch (fieldNumber)
		{
			case 0:
				this.clfPerID1= fieldValue;
				break;
			case 1:
				this.clfPerID2= fieldValue;
				break;
			case 2:
				this.clfUnitID= fieldValue;
				break;
			case 3:
				this.clfDutyCode= fieldValue;
				break;
			case 4:
				this.clfDisplayMethod= fieldValue;
				break;
			case 5:
				this.VarPortion= fieldValue;
				break;
		}
	}

	public void tClearRec()
	{
		short			fieldCtr;

		// The loop runs to tFieldCount inclusive, and index 6 matches no case in tSetFieldValue.
		// Cleared fixed fields become spaces of their width unless AutoTrimFields is on.
		for (fieldCtr= 0; fieldCtr <= (tFieldCount); fieldCtr++)
		{
			tSetFieldValue(fieldCtr, string.Empty);
		}
	}

	public void tClone(object sourceRecObj)
	{
		try
		{
			if (sourceRecObj != null)
			{
				// Only the short type names are compared. A null source, a different name or any
				// exception parses an empty string, which empties every field.
				if ((sourceRecObj.GetType().Name) == this.GetType().Name)
				{
					this.tRecBuffer= (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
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
		if (_autoTrimFields == true)
		{
			return fieldValue.Trim();
		}
		else
		{
			return fieldValue.PadRight(fieldLength);
		}
	}



	/// <summary>
	/// Scratch state for tRecBuffer: PrepAddToRecord must run before AddToRecord, and PrepGetField
	/// before GetField.
	/// </summary>
	private string _recordToSplit;
	private short _nextStartField;
	private string _recordToBuild;

	private void PrepAddToRecord()
	{
		_recordToBuild= string.Empty;
	}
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

	private void PrepGetField(string entireRecord)
	{
		_recordToSplit= entireRecord;
		// The cursor is 1-based, and -1 marks the record as used up, after which GetField returns
		// empty.
		_nextStartField= 1;
	}
	private string GetField(short fieldLength)
	{
		string		returnValue	= string.Empty;

		try
		{
			if (_nextStartField > 0)
			{
				if (fieldLength > 0)
				{
					// A read past the end throws, and the catch turns that into an empty result
					// and a used-up cursor.
					returnValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
					_nextStartField += fieldLength;
					if (_nextStartField > _recordToSplit.Length)
					{
						_nextStartField = -1;
					}
				}
				else
				{
					returnValue = _recordToSplit.Substring(_nextStartField - 1);
					_nextStartField = -1;
				}
			}
		}
		catch
		{
			_nextStartField= -1;
			return string.Empty;
		}
		return returnValue;
	}
	private string GetRecord(short smallestLength)
	{
		string			returnValue= string.Empty;

		if (_recordToBuild.Length < smallestLength)
		{
			if (smallestLength > 0)
			{
				// Pads a short record up to smallestLength. A longer record is returned whole and
				// never cut.
				returnValue = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
			}
			else
			{
				returnValue = _recordToBuild;
			}
		}
		else
		{
			returnValue = _recordToBuild;
		}

		return returnValue;
	}
#endregion
}
}
