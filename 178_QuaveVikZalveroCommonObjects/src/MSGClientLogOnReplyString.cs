/*
 * Converts between a flat record and three fixed fields, ID1 (7 characters), ID2 (7) and
 * LogOnSuccessfulYN (1), plus a trailing VarPortion of any length. The tRecBuffer getter pads each
 * fixed field and joins the fields in index order. The tRecBuffer setter cuts the record with a
 * shared 1-based cursor and stores each piece through the capping property setters. AutoTrimFields
 * decides whether short values are stored trimmed or padded.
 */
using System;
namespace QuaveVik.Zalvero.Common.Objects
{
[Serializable()]
public class MSGClientLogOnReplyString: IDisposable, IZalveroCommonObject
{
#region ""
	private bool	_disposed;
	private bool	_autoTrimFields;

	/// <summary>
	/// 15 = 7+7+1, the widths of ID1, ID2 and LogOnSuccessfulYN.
	/// </summary>
	private short	_fixedRecordLength= 15;
	private int		_fieldCount		= 4;

	private string	_iD1= string.Empty;
	private string	_iD2= string.Empty;
	private string	_logOnSuccessfulYN= string.Empty;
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
			// Building and reparsing the record applies the new trim mode to the values already
			// held.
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
					AddToRecord(tGetFieldValue(fieldCtr).PadRight(tFieldLength(fieldCtr)), -1);
				}
				else if (tFieldName(fieldCtr) == "VarPortion")
				{
					AddToRecord(tGetFieldValue(fieldCtr), -1);
				}
			}
			// The result is 15 characters plus the length of VarPortion.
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
					// A 15-character record gives ID1 characters 1-7, ID2 characters 8-14 and
					// LogOnSuccessfulYN character 15. The cursor then moves to 16, which is past
					// the end, so it becomes -1 and VarPortion is left empty.
					tSetFieldValue(fieldCtr, GetField(tFieldLength(fieldCtr)));
				}
				else if (tFieldName(fieldCtr) == "VarPortion")
				{
					tSetFieldValue(fieldCtr, GetField(-1));
				}
			}
		}
	}

	public string ID1
	{
		get { return _iD1; }
		set
		{
			if (value.Length > 7)
			{
				_iD1= value.Substring(0, 7);
			}
			else
			{
				_iD1= GetAutoTrimmedField(value, 7);
			}
		}
	}
	public string ID2
	{
		get { return _iD2; }
		set
		{
			if (value.Length > 7)
			{
				_iD2= value.Substring(0, 7);
			}
			else
			{
				_iD2= GetAutoTrimmedField(value, 7);
			}
		}
	}

	public string LogOnSuccessfulYN
	{
		get { return _logOnSuccessfulYN; }
		set
		{
			// Only the first character is kept. Empty input stays empty when AutoTrimFields is on
			// and becomes one space when it is off.
			if (value.Length > 1)
			{
				_logOnSuccessfulYN= value.Substring(0, 1);
			}
			else
			{
				_logOnSuccessfulYN= GetAutoTrimmedField(value, 1);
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
				return "ID1";
			case (1):
				return "ID2";
			case (2):
				return "LogOnSuccessfulYN";
			case (3):
				return "VarPortion";
			default:
				return string.Empty;
		}
	}

	public short tFieldByName(string fieldName)
	{
		switch (fieldName)
		{
			case ("ID1"):
				return 0;
			case ("ID2"):
				return 1;
			case ("LogOnSuccessfulYN"):
				return 2;
			case ("VarPortion"):
				return 3;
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
				return 15;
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
				return 1;
			case 3:
				// 15 plus 16369 make 16384. tRecBuffer passes VarPortion through whole, whatever
				// its length.
				return 16369;
			default:
				return 0;
		}
	}

	public string tGetFieldValue(short fieldNumber)
	{
		switch (fieldNumber)
		{
			case 0:
				return this.ID1;
			case 1:
				return this.ID2;
			case 2:
				return this.LogOnSuccessfulYN;
			case 3:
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
				this.ID1 = fieldValue;
				break;
			case 1:
				this.ID2 = fieldValue;
				break;
			case 2:
				this.LogOnSuccessfulYN = fieldValue;
				break;
			case 3:
				this.VarPortion= fieldValue;
				break;
		}
	}

	public void tClearRec()
	{
		short			fieldCtr;

		// Runs to tFieldCount inclusive, and index 4 matches no case, so it does nothing.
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
				// Reads the source's tRecBuffer by reflection and parses it here. Any mismatch or
				// exception leaves every field empty instead.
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
			// Trim removes whitespace at both ends, so "  Y" becomes "Y". Values longer than the
			// width never reach this method.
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
					// Substring is zero-based, so the 1-based cursor is shifted down by one.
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
				// PadRight already yields exactly smallestLength characters here, so Substring
				// keeps them all.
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
