/*
 * Converts between a 21-character flat record and three fixed-width fields: csdDate (8
 * characters), csdTime (6) and csdID (7). tRecBuffer pads and joins the fields in index order to
 * build the record. To parse it, tRecBuffer cuts consecutive pieces with a 1-based cursor and
 * passes each piece to a property setter that caps it at its width. AutoTrimFields decides whether
 * short values are stored trimmed or padded.
 */
using System;
namespace QuaveVik.Zalvero.Common.Objects
{
[Serializable()]
public class MSGClientShutDownString: IDisposable, IZalveroCommonObject
{
#region ""
	private bool	_disposed;
	private bool	_autoTrimFields;

	/// <summary>
	/// 21 = 8+6+7.
	/// </summary>
	private short	_fixedRecordLength= 21;
	private int		_fieldCount		= 3;

	private string	_csdDate= string.Empty;
	private string	_csdTime= string.Empty;
	private string	_csdID= string.Empty;

	public bool AutoTrimFields
	{
		get
		{
			return _autoTrimFields;
		}
		set
		{
			_autoTrimFields= value;
			// The fields are rebuilt and reparsed so that the new trim setting applies to the
			// stored values.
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
			// The padded widths already add up to 21, so the result is always exactly 21
			// characters.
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
					// A 21-character record gives csdDate characters 1-8, csdTime characters 9-14
					// and csdID characters 15-21. A record shorter than 8 characters leaves all
					// three empty.
					tSetFieldValue(fieldCtr, GetField(tFieldLength(fieldCtr)));
				}
				else if (tFieldName(fieldCtr) == "VarPortion")
				{
					tSetFieldValue(fieldCtr, GetField(-1));
				}
			}
		}
	}

	public string csdDate
	{
		get { return _csdDate; }
		set
		{
			// Only the length is checked, and any characters are accepted.
			if (value.Length > 8)
			{
				_csdDate= value.Substring(0, 8);
			}
			else
			{
				_csdDate= GetAutoTrimmedField(value, 8);
			}
		}
	}
	public string csdTime
	{
		get { return _csdTime; }
		set
		{
			if (value.Length > 6)
			{
				_csdTime= value.Substring(0, 6);
			}
			else
			{
				_csdTime= GetAutoTrimmedField(value, 6);
			}
		}
	}
	public string csdID
	{
		get { return _csdID; }
		set
		{
			if (value.Length > 7)
			{
				_csdID= value.Substring(0, 7);
			}
			else
			{
				_csdID= GetAutoTrimmedField(value, 7);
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
				return "csdDate";
			case (1):
				return "csdTime";
			case (2):
				return "csdID";
			default:
				return string.Empty;
		}
	}

	public short tFieldByName(string fieldName)
	{
		switch (fieldName)
		{
			case ("csdDate"):
				return 0;
			case ("csdTime"):
				return 1;
			case ("csdID"):
				return 2;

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
				return 8;
			case 2:
				// 14 = 8+6, the total width of csdDate and csdTime.
				return 14;
			default:
				return 0;
		}
	}

	public short tFieldLength(short fieldNumber)
	{
		switch (fieldNumber)
		{
			case 0:
				return 8;
			case 1:
				return 6;
			case 2:
				return 7;
			default:
				return 0;
		}
	}

	public string tGetFieldValue(short fieldNumber)
	{
		switch (fieldNumber)
		{
			case 0:
				return this.csdDate;
			case 1:
				return this.csdTime;
			case 2:
				return this.csdID;
			default:
				return string.Empty;
		}
	}

	public void tSetFieldValue(short fieldNumber, string fieldValue)
	{
		switch (fieldNumber)
		{
			case 0:
				this.csdDate= fieldValue;
				break;
			case 1:
				this.csdTime= fieldValue;
				break;
			case 2:
				this.csdID= fieldValue;
				break;
		}
	}

	public void tClearRec()
	{
		short			fieldCtr;

		// Each setter receives an empty string, which is stored as spaces of its width unless
		// AutoTrimFields is on.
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
				// If the source has the same type name, its record is copied by reading and
				// parsing tRecBuffer. Otherwise, or on any exception, all three fields are
				// cleared.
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
		// Trimming applies only to values no longer than the width. Longer values are cut in the
		// setter and never reach this method.
		if (_autoTrimFields == true)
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
					// For csdID, the cursor at 15 plus width 7 gives 22, which is past a
					// 21-character record, so the next step marks the record as used up.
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

		// Only pads. It never shortens a record longer than smallestLength.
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
