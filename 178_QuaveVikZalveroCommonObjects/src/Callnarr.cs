/*
 * Converts between a 109-character fixed-layout record and 11 fixed-width string properties, with
 * anything beyond position 108 held in VarPortion. The tRecBuffer getter pads each field to its
 * width and concatenates them through _recordToBuild. The setter slices the input with a 1-based
 * cursor in _nextStartField and assigns each slice through the property setters, which truncate,
 * pad or trim it. The index lookups for name, width, get and set let both loops treat the fields
 * generically, and AutoTrimFields re-runs that round trip to switch every field between padded and
 * trimmed form.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	#region CALLNARR

	[Serializable]
	public class Callnarr : IDisposable, IZalveroCommonObject
	{
		/// <summary>CallnarrDALC key numbers.</summary>
		public enum CallnarrKeyIndex : short { CallNum = 0 }

	    private bool _disposed;
	    /// <summary>
	    /// When true, fixed-field setters store trimmed text; otherwise they right-pad it with
	    /// spaces to the field width.
	    /// </summary>
	    private bool _autoTrimFields;

	    private string _recordToSplit;
	    /// <summary>
	    /// A 1-based read position used by GetField. It is set to -1 once the input is exhausted or
	    /// a slice fails, after which every later field reads as empty.
	    /// </summary>
	    private short _nextStartField;

	    private string _recordToBuild;

	    public bool AutoTrimFields
	    {
	        get { return _autoTrimFields; }
	        set
	        {
	            // Reassigning tRecBuffer to itself sends every fixed field through its setter
	            // again, applying the new trim mode. VarPortion is not affected.
	            _autoTrimFields = value;
	            // do a refresh to get the whole object into the appropriate trim state
	            tRecBuffer = tRecBuffer;
	        }
	    }
	    public int tFieldCount { get { return _fieldCount; } }
	    public short tFixedRecLen { get { return _fixedRecordLength; } }
	    /// <summary>
	    /// For well-formed input the getter and setter are inverses. Example: setting a
	    /// 100-character string fills fields up to UrgentYN (chars 1-63). Filler needs chars 64-109
	    /// and fails, so Filler and VarPortion are cleared.
	    /// </summary>
	    public string tRecBuffer
	    {
	        get
	        {
	            PrepAddToRecord();
	            for (short i = 0; i <= tFieldCount - 1; i++)
	            {
	                if (tFieldName(i) != "VarPortion")
	                {
	                    AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
	                }
	                else if (tFieldName(i) == "VarPortion")
	                {
	                    AddToRecord(tGetFieldValue(i), -1);
	                }
	            }
	            // When VarPortion is empty the built string is already 109 characters, so no
	            // padding is added.
	            return GetRecord(tFixedRecLen);
	        }
	        set
	        {
	            PrepGetField(value);
	            for (short i = 0; i <= tFieldCount - 1; i++)
	            {
	                if (tFieldName(i) != "VarPortion")
	                {
	                    tSetFieldValue(i, GetField(tFieldLength(i)));
	                }
	                else if (tFieldName(i) == "VarPortion")
	                {
	                    // Takes everything from index 109 onward. An input of exactly 109
	                    // characters leaves VarPortion empty, because the cursor stopped after
	                    // Filler.
	                    tSetFieldValue(i, GetField(-1));
	                }
	            }
	        }
	    }
	    /// <summary>
	    /// Equals 15+8+4+2+7+8+4+7+7+1+46, the sum of the fixed widths.
	    /// </summary>
	    private short _fixedRecordLength = 109;
	    private int _fieldCount = 12;

	    private string _callNum = string.Empty;
	    private string _createdDate = string.Empty;
	    private string _createdTime = string.Empty;
	    private string _createdSec = string.Empty;
	    private string _createdID = string.Empty;
	    private string _modifiedDate = string.Empty;
	    private string _modifiedTime = string.Empty;
	    private string _modifiedID = string.Empty;
	    private string _lockedByID = string.Empty;
	    private string _urgentYN = string.Empty;
	    private string _filler = string.Empty;
	    private string _varPortion = string.Empty;

	    public string CallNum
	    {
	        get { return _callNum; }
	        set
	        {
	            if (value.Length > 15)
	            {
	                _callNum = value.Substring(0, 15);
	            }
	            else
	            {
	                _callNum = GetAutoTrimmedField(value, 15);
	            }
	        }
	    }
	    public string CreatedDate
	    {
	        get { return _createdDate; }
	        set
	        {
	            if (value.Length > 8)
	            {
	                _createdDate = value.Substring(0, 8);
	            }
	            else
	            {
	                _createdDate = GetAutoTrimmedField(value, 8);
	            }
	        }
	    }
	    public string CreatedTime
	    {
	        get { return _createdTime; }
	        set
	        {
	            if (value.Length > 4)
	            {
	                _createdTime = value.Substring(0, 4);
	            }
	            else
	            {
	                _createdTime = GetAutoTrimmedField(value, 4);
	            }
	        }
	    }
	    /// <summary>
	    /// A two-character field at positions 27-28; for example, "075" is stored as "07". Longer
	    /// input is truncated without trimming, and a null value throws.
	    /// </summary>
	    public string CreatedSec
	    {
	        get { return _createdSec; }
	        set
	        {
	            if (value.Length > 2)
	            {
	                _createdSec = value.Substring(0, 2);
	            }
	            else
	            {
	                _createdSec = GetAutoTrimmedField(value, 2);
	            }
	        }
	    }
	    public string CreatedID
	    {
	        get { return _createdID; }
	        set
	        {
	            if (value.Length > 7)
	            {
	                _createdID = value.Substring(0, 7);
	            }
	            else
	            {
	                _createdID = GetAutoTrimmedField(value, 7);
	            }
	        }
	    }
	    public string ModifiedDate
	    {
	        get { return _modifiedDate; }
	        set
	        {
	            if (value.Length > 8)
	            {
	                _modifiedDate = value.Substring(0, 8);
	            }
	            else
	            {
	                _modifiedDate = GetAutoTrimmedField(value, 8);
	            }
	        }
	    }
	    public string ModifiedTime
	    {
	        get { return _modifiedTime; }
	        set
	        {
	            if (value.Length > 4)
	            {
	                _modifiedTime = value.Substring(0, 4);
	            }
	            else
	            {
	                _modifiedTime = GetAutoTrimmedField(value, 4);
	            }
	        }
	    }
	    public string ModifiedID
	    {
	        get { return _modifiedID; }
	        set
	        {
	            if (value.Length > 7)
	            {
	                _modifiedID = value.Substring(0, 7);
	            }
	            else
	            {
	                _modifiedID = GetAutoTrimmedField(value, 7);
	            }
	        }
	    }
	    public string LockedByID
	    {
	        get { return _lockedByID; }
	        set
	        {
	            if (value.Length > 7)
	            {
	                _lockedByID = value.Substring(0, 7);
	            }
	            else
	            {
	                _lockedByID = GetAutoTrimmedField(value, 7);
	            }
	        }
	    }
	    public string UrgentYN
	    {
	        get { return _urgentYN; }
	        set
	        {
	            if (value.Length > 1)
	            {
	                _urgentYN = value.Substring(0, 1);
	            }
	            else
	            {
	                _urgentYN = GetAutoTrimmedField(value, 1);
	            }
	        }
	    }
	    public string Filler
	    {
	        get { return _filler; }
	        set
	        {
	            // Filler spans positions 63-108, which ends the fixed area.
	            if (value.Length > 46)
	            {
	                _filler = value.Substring(0, 46);
	            }
	            else
	            {
	                _filler = GetAutoTrimmedField(value, 46);
	            }
	        }
	    }
	    public string VarPortion
	    {
	        get { return _varPortion; }
	        // No width limit or trimming applies to this field.
	        set { _varPortion = value; }
	    }

	    #region construction and destruction

	    public Callnarr()
	    {
	    }

		public void Dispose()
		{
	        // Only sets the disposed flag; no resources are held and later calls still work.
	        Dispose(true);
	        GC.SuppressFinalize(this);
		}

	    /// <param name="disposing">true for user code calls and false for finalizer calls</param>
	    private void Dispose(bool disposing)
	    {
	        if (!_disposed)
	        {
	            _disposed = true;
	        }
	    }

	    #endregion

//=========================================================================

	public string tFieldName(short fieldNumber)
	{
		// The tRecBuffer loops recognise the variable field by the "VarPortion" name returned
		// here. Out-of-range indices give an empty string.
		switch(fieldNumber)
		{
    		case 0: return "CallNum";
    		case 1: return "CreatedDate";
    		case 2: return "CreatedTime";
    		case 3: return "CreatedSec";
    		case 4: return "CreatedID";
    		case 5: return "ModifiedDate";
    		case 6: return "ModifiedTime";
    		case 7: return "ModifiedID";
    		case 8: return "LockedByID";
    		case 9: return "UrgentYN";
    		case 10: return "Filler";
    		case 11: return "VarPortion";
    		default: return string.Empty;
		}
	}

//=========================================================================

	public short tFieldByName(string fieldName)
	{
		// The match is case-sensitive. Unknown names return -1.
		switch(fieldName)
		{
    		case "CallNum": return 0;
    		case "CreatedDate": return 1;
    		case "CreatedTime": return 2;
    		case "CreatedSec": return 3;
    		case "CreatedID": return 4;
    		case "ModifiedDate": return 5;
    		case "ModifiedTime": return 6;
    		case "ModifiedID": return 7;
    		case "LockedByID": return 8;
    		case "UrgentYN": return 9;
    		case "Filler": return 10;
    		case "VarPortion": return 11;
    		default: return -1;
		}
	}

//=========================================================================

	public short tFieldStartPosition(short fieldNumber)
	{
		// Each 0-based start equals the previous start plus the previous width; for example,
		// CreatedID starts at 27 + 2 = 29. Unknown indices return 0. Parsing uses widths only, so
		// keep this table in step with tFieldLength.
		switch (fieldNumber)
		{
			case 0: return 0;
			case 1: return 15;
			case 2: return 23;
			case 3: return 27;
			case 4: return 29;
			case 5: return 36;
			case 6: return 44;
			case 7: return 48;
			case 8: return 55;
			case 9: return 62;
			case 10: return 63;
			case 11: return 109;
			default: return 0;
		}
	}

//=========================================================================

	public short tFieldLength(short fieldNumber)
	{
		// Changing a width shifts every later field. The width for field 11 is not used by
		// tRecBuffer, which reads VarPortion to the end.
		switch (fieldNumber)
		{
			case 0: return 15;
			case 1: return 8;
			case 2: return 4;
			case 3: return 2;
			case 4: return 7;
			case 5: return 8;
			case 6: return 4;
			case 7: return 7;
			case 8: return 7;
			case 9: return 1;
			case 10: return 46;
			case 11: return 16275;
			default: return 0;
		}
	}

//=========================================================================

	public string tGetFieldValue(short fieldNumber)
	{
		switch (fieldNumber)
		{
			case 0: return CallNum;
			case 1: return CreatedDate;
			case 2: return CreatedTime;
			case 3: return CreatedSec;
			case 4: return CreatedID;
			case 5: return ModifiedDate;
			case 6: return ModifiedTime;
			case 7: return ModifiedID;
			case 8: return LockedByID;
			case 9: return UrgentYN;
			case 10: return Filler;
			case 11: return VarPortion;
			default: return string.Empty;
		}
	}

//=========================================================================

	public void tSetFieldValue(short fieldNumber, string fieldValue)
	{
		// Setting a field through its property applies the width limit and trim mode. Indices
		// outside 0-11 are ignored.
		switch (fieldNumber)
		{
			case 0: CallNum = fieldValue; break;
			case 1: CreatedDate = fieldValue; break;
			case 2: CreatedTime = fieldValue; break;
			case 3: CreatedSec = fieldValue; break;
			case 4: CreatedID = fieldValue; break;
			case 5: ModifiedDate = fieldValue; break;
			case 6: ModifiedTime = fieldValue; break;
			case 7: ModifiedID = fieldValue; break;
			case 8: LockedByID = fieldValue; break;
			case 9: UrgentYN = fieldValue; break;
			case 10: Filler = fieldValue; break;
			case 11: VarPortion = fieldValue; break;
			default: break;
		}
	}

//=========================================================================

	public void tClearRec()
	{
		// Empties every field through its setter, leaving fixed fields as spaces unless trimming
		// is on. Index 12 reaches the default case and has no effect.
		for (short i = 0; i <= tFieldCount; i++)
		{
			tSetFieldValue(i, string.Empty);
		}
	}

//=========================================================================

	public void tClone(object sourceRecObj)
	{
		// Copies the source's record text and re-parses it under this object's trim mode. A null
		// source, a source with a different simple type name, or any exception leaves all fields
		// cleared.
		try
		{
			if (sourceRecObj != null)
			{
				if (sourceRecObj.GetType().Name == this.GetType().Name)
				{
					tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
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

	// ==========================================
	// Misc Methods
	// ==========================================

	private string GetAutoTrimmedField(string fieldValue, short fieldLength)
	{
		// Trimming strips whitespace on both sides, while padding adds spaces only on the right.
		if (_autoTrimFields)
		{
			return fieldValue.Trim();
		}
		return fieldValue.PadRight(fieldLength);
	}

	private void PrepAddToRecord()
	{
		_recordToBuild = string.Empty;
	}

	private void AddToRecord(string field, short fieldLength)
	{
		// add a fixed field
		if (fieldLength > 0)
		{
			_recordToBuild += field.PadRight(fieldLength);
		}
		// add a variable field (don't pad)
		else
		{
			_recordToBuild += field;
		}
	}

	private void PrepGetField(string entireRecord)
	{
		_recordToSplit = entireRecord;
		_nextStartField = 1;
	}

	/// <summary>
	/// Reads fieldLength characters at the cursor and advances it, or reads the rest of the string
	/// when the length is not positive. A slice past the end, or a null record, lands in the catch
	/// and stops further reads.
	/// </summary>
	private string GetField(short fieldLength)
	{
		string field = string.Empty;

		try
		{
			if (_nextStartField > 0)
			{
				if (fieldLength > 0)
				{
					// get a fixed field
					field = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
					_nextStartField += fieldLength;

					// if trying to read beyond the length of the string, get out of read mode
					if (_nextStartField > _recordToSplit.Length)
					{
						_nextStartField = -1;
					}
				}
				else
				{
					// get a variable field (read to the end of the string)
					field = _recordToSplit.Substring(_nextStartField - 1);
					_nextStartField = -1;
				}
			}
		}
		catch
		{
			// on error, get out of read mode
			_nextStartField = -1;
			return string.Empty;
		}
		return field;
	}

	private string GetRecord(short smallestLength)
	{
		string record = string.Empty;
		if (_recordToBuild.Length<smallestLength)
		{
			if (smallestLength>0)
			{
				// The Substring cannot cut here because the padded string already has exactly
				// smallestLength characters.
				record = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
			}
			else 
			{
				record = _recordToBuild;
			}
		}
		else
		{
			record = _recordToBuild;
		}
		return record;
	}
}

	#endregion
}
