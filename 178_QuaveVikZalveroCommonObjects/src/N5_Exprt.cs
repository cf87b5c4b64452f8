namespace QuaveVik.Zalvero.Common.Objects
{
    using System;
    using QuaveVik.Zalvero.Common.Enumerations;

/// <summary>
/// Fixed-width record of 8 fields totalling 234 characters. The field tables share the same field
/// number and must be changed together.
/// </summary>
[Serializable]
public class N5_Exprt : IDisposable, IZalveroCommonObject
{
    /// <summary>
    /// Filler starts at 35 and is 199 wide: 35 + 199 = 234.
    /// </summary>
    private short _fixedRecordLength = 234;
    private int _fieldCount = 8;
    private bool _disposed;
    private bool _autoTrimFields;
    private string _recordToSplit;
    private short _nextStartField;
    private string _recordToBuild;

	public bool AutoTrimFields
	{
		get { return _autoTrimFields; }
		set
		{
			// The flag is set before the re-read below. The re-read passes every field back
			// through its setter, so the new trim mode takes effect.
			_autoTrimFields = value;
			//force the fields in the record to be reevaluated to apply trimming.
			tRecBuffer = tRecBuffer;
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
			PrepAddToRecord();
			for (short fieldNum = 0; fieldNum <= tFieldCount - 1; fieldNum++)
			{
				if (tFieldName(fieldNum) != "VarPortion")
				{
					AddToRecord(tGetFieldValue(fieldNum).PadRight(tFieldLength(fieldNum)), -1);
				}
				else
				{
					AddToRecord(tGetFieldValue(fieldNum), -1);
				}
			}
			return GetRecord(tFixedRecLen);
		}
		set
		{
			// Fields are read from position 1 in table order. A line that ends inside a field
			// leaves that field and every later one empty, or blank-padded when trimming is off. A
			// null or empty line clears all fields.
			PrepGetField(value);
			for (short fieldNum = 0; fieldNum <= tFieldCount - 1; fieldNum++)
			{
				if (tFieldName(fieldNum) != "VarPortion")
				{
					tSetFieldValue(fieldNum, GetField(tFieldLength(fieldNum)));
				}
				else
				{
					tSetFieldValue(fieldNum, GetField(-1));
				}
			}
		}
	}

    private string _year = string.Empty;
	public string Year
	{
		get { return _year; }
		set
		{
			// A longer value is cut without trimming, and a shorter one is padded, or trimmed when
			// AutoTrimFields is on. A null value throws. Every field setter in this record follows
			// this rule.
			if (value.Length > 4)
			{
				_year = value.Substring(0, 4);
			}
			else
			{
				_year = GetAutoTrimmedField(value, 4);
			}
		}
	}

    private string _month = string.Empty;
	public string Month
	{
		get { return _month; }
		set
		{
			if (value.Length > 2)
			{
				_month = value.Substring(0, 2);
			}
			else
			{
				_month = GetAutoTrimmedField(value, 2);
			}
		}
	}

    private string _deptState = string.Empty;
	public string DeptState
	{
		get { return _deptState; }
		set
		{
			if (value.Length > 2)
			{
				_deptState = value.Substring(0, 2);
			}
			else
			{
				_deptState = GetAutoTrimmedField(value, 2);
			}
		}
	}

    private string _deptFDID = string.Empty;
	public string DeptFDID
	{
		get { return _deptFDID; }
		set
		{
			if (value.Length > 5)
			{
				_deptFDID = value.Substring(0, 5);
			}
			else
			{
				_deptFDID = GetAutoTrimmedField(value, 5);
			}
		}
	}

    private string _incidentNum = string.Empty;
	public string IncidentNum
	{
		get { return _incidentNum; }
		set
		{
			if (value.Length > 20)
			{
				_incidentNum = value.Substring(0, 20);
			}
			else
			{
				_incidentNum = GetAutoTrimmedField(value, 20);
			}
		}
	}

    private string _action = string.Empty;
	public string Action
	{
		get { return _action; }
		set
		{
			// Action and ExportedYN are one character wide, so a longer value keeps only its first
			// character; "Yes" becomes "Y". With trimming off, an empty value becomes a single
			// space.
			if (value.Length > 1)
			{
				_action = value.Substring(0, 1);
			}
			else
			{
				_action = GetAutoTrimmedField(value, 1);
			}
		}
	}

    private string _exportedYN = string.Empty;
	public string ExportedYN
	{
		get { return _exportedYN; }
		set
		{
			if (value.Length > 1)
			{
				_exportedYN = value.Substring(0, 1);
			}
			else
			{
				_exportedYN = GetAutoTrimmedField(value, 1);
			}
		}
	}

    private string _filler = string.Empty;
	public string Filler
	{
		get { return _filler; }
		set
		{
			if (value.Length > 199)
			{
				_filler = value.Substring(0, 199);
			}
			else
			{
				_filler = GetAutoTrimmedField(value, 199);
			}
		}
	}

    public N5_Exprt()
    {
    }

    /// <summary>
    /// Dispose only sets the flag; there is nothing to release.
    /// </summary>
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

	public string tFieldName(short fieldNumber)
	{
		switch (fieldNumber)
		{
			case 0:
				return "Year";
			case 1:
				return "Month";
			case 2:
				return "DeptState";
			case 3:
				return "DeptFDID";
			case 4:
				return "IncidentNum";
			case 5:
				return "Action";
			case 6:
				return "ExportedYN";
			case 7:
				return "Filler";
			default:
				return string.Empty;

		}
	}

	public short tFieldByName(string fieldName)
	{
		switch (fieldName)
		{
			case "Year":
				return 0;
			case "Month":
				return 1;
			case "DeptState":
				return 2;
			case "DeptFDID":
				return 3;
			case "IncidentNum":
				return 4;
			case "Action":
				return 5;
			case "ExportedYN":
				return 6;
			case "Filler":
				return 7;
			default:
				return -1;

		}
	}

		/// <summary>
		/// Starts are running sums of the lengths; IncidentNum begins at 13 = 4 + 2 + 2 + 5. An
		/// unknown number returns 0, the same as field 0.
		/// </summary>
		public short tFieldStartPosition(short fieldNumber)
	{
		switch (fieldNumber)
		{
			case 0:
				return 0;
			case 1:
				return 4;
			case 2:
				return 6;
			case 3:
				return 8;
			case 4:
				return 13;
			case 5:
				return 33;
			case 6:
				return 34;
			case 7:
				return 35;
			default:
				return 0;

		}
	}

	public short tFieldLength(short fieldNumber)
	{
		switch (fieldNumber)
		{
			case 0:
				return 4;
			case 1:
				return 2;
			case 2:
				return 2;
			case 3:
				return 5;
			case 4:
				return 20;
			case 5:
				return 1;
			case 6:
				return 1;
			case 7:
				return 199;
			default:
				return 0;
		}
	}		
	
	public string tGetFieldValue(short fieldNumber)
	{
		switch (fieldNumber)
		{
			case 0:
				return this.Year;
			case 1:
				return this.Month;
			case 2:
				return this.DeptState;
			case 3:
				return this.DeptFDID;
			case 4:
				return this.IncidentNum;
			case 5:
				return this.Action;
			case 6:
				return this.ExportedYN;
			case 7:
				return this.Filler;
			default:
				return string.Empty;
		}
	}

	public void tSetFieldValue(short fieldNumber, string fieldValue)
	{
		switch (fieldNumber)
		{
			case 0:
				this.Year = fieldValue;
				break;
			case 1:
				this.Month = fieldValue;
				break;
			case 2:
				this.DeptState = fieldValue;
				break;
			case 3:
				this.DeptFDID = fieldValue;
				break;
			case 4:
				this.IncidentNum = fieldValue;
				break;
			case 5:
				this.Action = fieldValue;
				break;
			case 6:
				this.ExportedYN = fieldValue;
				break;
			case 7:
				this.Filler = fieldValue;
				break;
			default:
				break;
		}
	}

	/// <summary>
	/// Set all fields in record to empty strings
	/// </summary>
	public void tClearRec()
	{
		// Fields become blank-padded to their width, or empty with trimming on.
		for (short fieldNum = 0; fieldNum <= tFieldCount - 1; fieldNum++)
		{
			tSetFieldValue(fieldNum, string.Empty);
		}
	}

	/// <summary>
	/// Set values of all fields in this record to the same as those in the passed record object.
	/// Passed object must be exact same construct as prior to calling this method.
	/// </summary>
	public void tClone(object sourceRecObj)
	{
		// Types are compared by short name only. A mismatch, a null source or a failed read clears
		// every field.
		try
		{
			//if we were successful getting a Type then this object was of some type.
			if (sourceRecObj != null)
			{
				//if what we were passed is the same type as us then go on to clone the object.
				if (sourceRecObj.GetType().Name == this.GetType().Name)
				{
					//rather than have the source record object tell us all of its values, let it tell us in a single string,
                    //so we need only get the entire record buffer from the source and set our record buffer to it.
					tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
				}
				else
				{
					//make the record contain no meaningful data.
					tRecBuffer = string.Empty;
				}
			}
			else
			{
				//make the record contain no meaningful data.
				tRecBuffer = string.Empty;
			}
		}
		catch
		{
			//make the record contain no meaningful data.
			tRecBuffer = string.Empty;
		}
	}


	/// <summary>
	/// Returns a string of the passed fieldValue padded to the passed length
    ///  when _autoTrimFields is false, otherwise always returns a string with the field value 
    ///  trimmed prior to return.
	/// </summary>
	private string GetAutoTrimmedField(string fieldValue, short fieldLength)
	{
		if (!_autoTrimFields)
		{
			return fieldValue.PadRight(fieldLength);
		}
		else
		{
			return fieldValue.Trim();
		}
	}//end GetAutoTrimmedField function


	private void PrepAddToRecord()
	{
		this._recordToBuild = string.Empty;
	}

	private void AddToRecord(string field, short fieldLength)
	{
		if (fieldLength > 0)
		{

			this._recordToBuild = this._recordToBuild + (field.PadRight(fieldLength));
		}
		else
		{
			this._recordToBuild = this._recordToBuild + field;
		}
	}

	private void PrepGetField(string entireRecord)
	{
		this._recordToSplit = entireRecord;
		this._nextStartField = 1;
	}

	private string GetField(short fieldLength)
	{
		string returnString = string.Empty;
		try
		{
			// The position is one-based; -1 means the line is used up and every later call returns
			// empty.
			if (this._nextStartField > 0)
			{
				if (fieldLength > 0)
				{
					returnString = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
					this._nextStartField = (short)(this._nextStartField + fieldLength);
					if (this._nextStartField > this._recordToSplit.Length)
					{
						this._nextStartField = -1;
					}
				}
				else
				{
					returnString = this._recordToSplit.Substring(this._nextStartField - 1);
					this._nextStartField = -1;
				}//end if fieldLength
			}//end if _nextStartField
		}
		catch
		{
			// The partial field at the end of a short line is dropped, not returned.
			this._nextStartField = -1;
			return string.Empty;
		}//end try/catch

		return returnString;

	}

	private string GetRecord(short smallestLength)
	{
		string returnVal = string.Empty;
		if (this._recordToBuild.Length < smallestLength)
		{
			if (smallestLength > 0)
			{
				returnVal = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
			}
			else
			{
				returnVal = this._recordToBuild;
			}
		}
		else
		{
			returnVal = this._recordToBuild;
		}

		return returnVal;

	}
}
}
