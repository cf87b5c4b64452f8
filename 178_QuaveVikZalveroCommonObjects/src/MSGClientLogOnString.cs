/*
 * Converts between a 33-character flat record and five fixed-width fields of 7, 7, 7, 2 and 10
 * characters. There is no variable part, because no field is named VarPortion. tRecBuffer builds
 * the record by padding and joining the fields in index order, and parses it by cutting successive
 * pieces with a shared 1-based cursor. Each piece is stored through a property setter that caps it
 * at its width and then trims or pads it, depending on AutoTrimFields. The numbered t* lookup
 * methods give callers generic access to the fields by index or name.
 */
using System;
namespace QuaveVik.Zalvero.Common.Objects
{
[Serializable()]
public class MSGClientLogOnString: IDisposable, IZalveroCommonObject
{
#region ""
	private bool	_disposed;
	private bool	_autoTrimFields;

	/// <summary>
	/// 33 = 7+7+7+2+10, the total of all five widths.
	/// </summary>
	private short	_fixedRecordLength= 33;
	private int		_fieldCount		= 5;

	private string	_clnPerID1= string.Empty;
	private string	_clnPerID2= string.Empty;
	private string	_clnUnitID= string.Empty;
	private string	_clnDutyCode= string.Empty;
	private string	_clnMobileVersion= string.Empty;

	public bool AutoTrimFields
	{
		get
		{
			return _autoTrimFields;
		}
		set
		{
			_autoTrimFields= value;
			// Setting the buffer to its own value pushes every field back through its setter, so
			// the new trim mode takes effect at once.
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
				// tFieldName never returns "VarPortion" in this class, so this branch always runs
				// and each field is padded to its width.
				if (tFieldName(fieldCtr) != "VarPortion")
				{
					AddToRecord(tGetFieldValue(fieldCtr).PadRight(tFieldLength(fieldCtr)), -1);
				}
				else if (tFieldName(fieldCtr) == "VarPortion")
				{
					AddToRecord(tGetFieldValue(fieldCtr), -1);
				}
			}
			// The five padded widths add up to 33, so the record is always exactly 33 characters
			// long.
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
					// Characters beyond 33 are ignored. clnMobileVersion starts at cursor 24 and
					// reads 10 characters, which moves the cursor to 34, past the end, so it
					// becomes -1.
					tSetFieldValue(fieldCtr, GetField(tFieldLength(fieldCtr)));
				}
				else if (tFieldName(fieldCtr) == "VarPortion")
				{
					tSetFieldValue(fieldCtr, GetField(-1));
				}
			}
		}
	}

	public string clnPerID1
	{
		get { return _clnPerID1; }
		set
		{
			if (value.Length > 7)
			{
				_clnPerID1= value.Substring(0, 7);
			}
			else
			{
				_clnPerID1= GetAutoTrimmedField(value, 7);
			}
		}
	}
	public string clnPerID2
	{
		get { return _clnPerID2; }
		set
		{
			if (value.Length > 7)
			{
				_clnPerID2= value.Substring(0, 7);
			}
			else
			{
				_clnPerID2= GetAutoTrimmedField(value, 7);
			}
		}
	}
	public string clnUnitID
	{
		get { return _clnUnitID; }
		set
		{
			if (value.Length > 7)
			{
				_clnUnitID= value.Substring(0, 7);
			}
			else
			{
				_clnUnitID= GetAutoTrimmedField(value, 7);
			}
		}
	}

	public string clnDutyCode
	{
		get { return _clnDutyCode; }
		set
		{
			if (value.Length > 2)
			{
				_clnDutyCode= value.Substring(0, 2);
			}
			else
			{
				_clnDutyCode= GetAutoTrimmedField(value, 2);
			}
		}
	}
	public string clnMobileVersion
	{
		get { return _clnMobileVersion; }
		set
		{
			// clnMobileVersion holds up to 10 characters. With AutoTrimFields off, "1.2.3" is
			// stored with five trailing spaces, and with it on it is stored as "1.2.3".
			if (value.Length > 10)
			{
				_clnMobileVersion= value.Substring(0, 10);
			}
			else
			{
				_clnMobileVersion= GetAutoTrimmedField(value, 10);
			}
		}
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
				return "clnPerID1";
			case (1):
				return "clnPerID2";
			case (2):
				return "clnUnitID";
			case (3):
				return "clnDutyCode";
			case (4):
				return "clnMobileVersion";
			default:
				return string.Empty;
		}
	}

	public short tFieldByName(string fieldName)
	{
		switch (fieldName)
		{
			case ("clnPerID1"):
				return 0;
			case ("clnPerID2"):
				return 1;
			case ("clnUnitID"):
				return 2;
			case ("clnDutyCode"):
				return 3;
			case ("clnMobileVersion"):
				return 4;
			default:
				return -1;
		}
	}
		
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
			// 23 = 7+7+7+2, the zero-based start of the last field.
			case 4:
				return 23;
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
				return 10;
			default:
				return 0;
		}
	}

	public string tGetFieldValue(short fieldNumber)
	{
		switch (fieldNumber)
		{
			case 0:
				return this.clnPerID1;
			case 1:
				return this.clnPerID2;
			case 2:
				return this.clnUnitID;
			case 3:
				return this.clnDutyCode;
			case 4:
				return this.clnMobileVersion;
			default:
				return string.Empty;
		}
	}

	public void tSetFieldValue(short fieldNumber, string fieldValue)
	{
		switch (fieldNumber)
		{
			case 0:
				this.clnPerID1= fieldValue;
				break;
			case 1:
				this.clnPerID2= fieldValue;
				break;
			case 2:
				this.clnUnitID= fieldValue;
				break;
			case 3:
				this.clnDutyCode= fieldValue;
				break;
			case 4:
				this.clnMobileVersion= fieldValue;
				break;
		}
	}

	public void tClearRec()
	{
		short			fieldCtr;

		// Stops at tFieldCount - 1, so indexes 0 to 4, which are all five fields, are cleared.
		for (fieldCtr= 0; fieldCtr <= (tFieldCount - 1); fieldCtr++)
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
				// The type check compares Name only, without the namespace, before reading the
				// source's buffer through reflection.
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
			// Values of exactly the field width also pass through here, so with AutoTrimFields on
			// a padded 7-character input such as "AB     " is stored as "AB".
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
					// Reading 10 characters at cursor 24 of a 30-character record throws, so
					// clnMobileVersion is set from an empty string.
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
					// This branch serves a length of zero or less. tRecBuffer here always passes a
					// positive width.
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

		// The built record is always 33 characters, so this comparison is false and the record is
		// returned unchanged.
		if (_recordToBuild.Length < smallestLength)
		{
			if (smallestLength > 0)
			{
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
