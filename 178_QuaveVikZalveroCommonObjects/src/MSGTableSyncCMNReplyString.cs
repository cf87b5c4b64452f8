/*
 * Maps a fixed-layout text record onto three string fields and back: an 8-character trCDFName, a
 * 1-character trCDUpdateFinished, and a variable-length VarPortion holding the rest. Reading
 * tRecBuffer joins the fields through PrepAddToRecord, AddToRecord and GetRecord into
 * _recordToBuild. Writing it splits the string through PrepGetField and GetField, which walk
 * _recordToSplit with the _nextStartField cursor. The index-based lookups tFieldName,
 * tFieldLength, tGetFieldValue and tSetFieldValue describe the layout so both loops can iterate by
 * field number. Field setters truncate over-long input and either trim or pad the rest depending
 * on AutoTrimFields.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Data structure for TableSyncCMNReplyString
    /// </summary>
[Serializable()]
public class MSGTableSyncCMNReplyString : System.IDisposable, IZalveroCommonObject
{
	private bool _disposed;
	private bool _autoTrimFields;
	/// <summary>
	/// Minimum length of a built record, the 8 + 1 characters of the two fixed fields, which
	/// GetRecord pads up to.
	/// </summary>
	private short _fixedRecordLength = 9;
	private int _fieldCount = 3;
	private string _recordToSplit; // tRecBuffer SETTER: used for Split function
	/// <summary>
	/// Holds a 1-based position; -1 marks the record as exhausted, so later GetField calls return
	/// an empty string.
	/// </summary>
	private short _nextStartField; // tRecBuffer SETTER: used for Split function
	private string _recordToBuild; // tRecBuffer GETTER: used for Join function
	private string _trCDFName = string.Empty; // FIELD: "trCDFName", POSITION: 1, DATA TYPE: String, [LENGTH: 8]
	private string _trCDUpdateFinished = string.Empty; // FIELD: "trCDUpdateFinished", POSITION: 9, DATA TYPE: String, [LENGTH: 1]
	private string _varPortion = string.Empty; // FIELD: "VarPortion", POSITION: 10, DATA TYPE: String, [LENGTH: 0]

	public MSGTableSyncCMNReplyString()
	{
	}

	public void Dispose()
	{
		Dispose(true);

		GC.SuppressFinalize(this);
	}

	private void Dispose(bool disposing)
	{
		if (!_disposed)
		{
			_disposed = true;
		}
	}

	#region TYPE-SPECIFIC MEMBERS ******************************************

	public bool AutoTrimFields
	{
		get
		{
			return _autoTrimFields;
		}
		set
		{
			// Reassigning tRecBuffer to itself builds the record from the current values and
			// splits it again, so each fixed field passes back through GetAutoTrimmedField under
			// the new setting.
			_autoTrimFields = value;

			// Update field values to match what will be returned ('true' will strip leading and trailing blanks; 'false' will add trailing blanks).
			tRecBuffer = tRecBuffer;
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

			for (short i = 0; i <= (tFieldCount - 1); i++)
			{
				if (tFieldName(i) != "VarPortion")
				{
					// Fixed fields are padded to their declared width so positions line up; for
					// example, trimmed "ABC" and "Y" give "ABC     Y". VarPortion is appended as
					// is, without its 16375 length.
					AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
				}
				else if (tFieldName(i) == "VarPortion")
				{
					AddToRecord(tGetFieldValue(i), -1);
				}
			}

			// Pads only when the join is shorter than 9 characters; a longer record is returned
			// whole.
			return GetRecord(tFixedRecLen);
		}
		set
		{
			// Splits left to right, so "ABC     Yxyz" yields "ABC     ", then "Y", then the
			// remainder "xyz". A record of exactly 9 characters leaves the cursor at -1, so
			// VarPortion becomes empty.
			PrepGetField(value);

			for (short i = 0; i <= (tFieldCount - 1); i++)
			{
				if (tFieldName(i) != "VarPortion")
				{
					tSetFieldValue(i, GetField(tFieldLength(i)));
				}
				else if (tFieldName(i) == "VarPortion")
				{
					tSetFieldValue(i, GetField(-1));
				}
			}
		}
	}

	#endregion TYPE-SPECIFIC MEMBERS ******************************************

	#region FIELD PROPERTIES **********************************************

	public string trCDFName
	{
		get
		{
			return _trCDFName;
		}
		set
		{
			// Input longer than 8 is cut to its first 8 characters without trimming; shorter input
			// is trimmed or padded to 8 by GetAutoTrimmedField.
			if (value.Length > 8)
			{
				_trCDFName = value.Substring(0, 8);
			}
			else
			{
				_trCDFName = GetAutoTrimmedField(value, 8);
			}
		}
	}

	public string trCDUpdateFinished
	{
		get
		{
			return _trCDUpdateFinished;
		}
		set
		{
			if (value.Length > 1)
			{
				_trCDUpdateFinished = value.Substring(0, 1);
			}
			else
			{
				_trCDUpdateFinished = GetAutoTrimmedField(value, 1);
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
			// VarPortion has no length limit and is never trimmed or padded.
			_varPortion = value;
		}
	}

	#endregion FIELD PROPERTIES **********************************************

	#region STANDARD TYPE MEMBERS *******************************************

	/// <summary>
	/// Field numbers 0 to 2 follow record order; any other number yields an empty name, and the
	/// other lookups fall back to empty, -1 or 0 in the same way.
	/// </summary>
	public string tFieldName(short fieldNumber)
	{
		switch (fieldNumber)
		{
			case 0:
				return "trCDFName";
			case 1:
				return "trCDUpdateFinished";
			case 2:
				return "VarPortion";
		}

		return string.Empty;
	}

	public short tFieldByName(string fieldName)
	{
		switch (fieldName)
		{
			case "trCDFName":
				return 0;
			case "trCDUpdateFinished":
				return 1;
			case "VarPortion":
				return 2;
		}

		return -1;
	}

	/// <summary>
	/// These are 0-based offsets equal to the running sum of the preceding field lengths, 8 and
	/// then 8 + 1.
	/// </summary>
	public short tFieldStartPosition(short fieldNumber)
	{
		switch (fieldNumber)
		{
			case 0:
				return 0;
			case 1:
				return 8;
			case 2:
				return 9;
		}

		return 0;
	}

	public short tFieldLength(short fieldNumber)
	{
		switch (fieldNumber)
		{
			case 0:
				return 8;
			case 1:
				return 1;
			case 2:
				return 16375;
		}

		return 0;
	}

	public string tGetFieldValue(short fieldNumber)
	{
		switch (fieldNumber)
		{
			case 0:
				return trCDFName;
			case 1:
				return trCDUpdateFinished;
			case 2:
				return VarPortion;
		}

		return string.Empty;
	}

	public void tSetFieldValue(short fieldNumber, string fieldValue)
	{
		switch (fieldNumber)
		{
			case 0:
				trCDFName = fieldValue;
				break;
			case 1:
				trCDUpdateFinished = fieldValue;
				break;
			case 2:
				VarPortion = fieldValue;
				break;
		}
	}

	public void tClearRec()
	{
		// Each field setter receives an empty string, so with AutoTrimFields off the two fixed
		// fields end up as 8 spaces and 1 space.
		for (short i = 0; i <= tFieldCount; i++)
		{
			tSetFieldValue(i, string.Empty);
		}
	}

	public void tClone(object sourceRecObj)
	{
		try
		{
			if (sourceRecObj != null)
			{
				// Types are matched by simple name only. The source's record is then read through
				// reflection and split into this instance. A null source, a different name or any
				// exception leaves this record as if it were split from an empty string.
				if (sourceRecObj.GetType().Name == GetType().Name)
				{
					tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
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

	#endregion STANDARD TYPE MEMBERS *******************************************

	#region ZALVEROCommonObject MEMBERS **************************************

	private string GetAutoTrimmedField(string fieldValue, short fieldLength)
	{
		if (_autoTrimFields)
		{
			// With trimming on, the value is stored unpadded; the tRecBuffer getter pads the fixed
			// fields again when it builds the record.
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
		if (fieldLength > 0)
		{
			_recordToBuild = _recordToBuild + field.PadRight(fieldLength);
		}
		else // fieldLength <= 0
		{
			_recordToBuild = _recordToBuild + field;
		}
	}

	private void PrepGetField(string entireRecord)
	{
		_recordToSplit = entireRecord;
		_nextStartField = 1;
	}

	private string GetField(short fieldLength)
	{
		string field = string.Empty;

		try
		{
			if (_nextStartField > 0)
			{
				if (fieldLength > 0)
				{
					// Substring throws when the rest of the record is shorter than the requested
					// length. The catch then returns empty and stops further reads, so a short
					// record leaves later fields empty rather than partial.
					field = _recordToSplit.Substring((_nextStartField - 1), Convert.ToInt32(fieldLength));
					_nextStartField += fieldLength;

					// A cursor past the end means nothing remains for the next field.
					if (_nextStartField > _recordToSplit.Length)
					{
						_nextStartField = -1;
					}
				}
				else // fieldLength <= 0
				{
					// A length of zero or less takes everything from the cursor to the end.
					field = _recordToSplit.Substring(_nextStartField - 1);
					_nextStartField = -1;
				}
			}
		}
		catch 
		{
			_nextStartField = -1;
			return string.Empty;
		}

		return field;
	}

	private string GetRecord(short smallestLength)
	{
		string record = string.Empty;

		// For example, with both fixed fields empty and trimming on, the join is empty and comes
		// back as 9 spaces.
		if (_recordToBuild.Length < smallestLength)
		{
			if (smallestLength > 0)
			{
				record = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
			}
			else
			{
				record = _recordToBuild;
			}
		}
		else // _recordToBuild.Length >= smallestLength
		{
			record = _recordToBuild;
		}

		return record;
	}

	#endregion ZALVEROCommonObject MEMBERS **************************************

}
}
