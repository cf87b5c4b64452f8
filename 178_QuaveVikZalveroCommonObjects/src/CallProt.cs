/*
 * Converts between a fixed-layout text record and 24 string properties: 23 fixed-width fields fill
 * character positions 0 to 663, and anything after that goes into VarPortion. The tRecBuffer
 * getter pads each field to its width and concatenates them through the _recordToBuild helpers.
 * The setter walks the input with a 1-based cursor through the _recordToSplit helpers and passes
 * each slice to the matching property setter, which truncates, pads or trims it. The index-based
 * lookups for name, length, get and set let both loops address fields generically. AutoTrimFields
 * switches the stored values between padded and trimmed form by running the whole record through
 * the getter and setter again.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
	#region CALLPROT

	[Serializable]
	public class CallProt : IDisposable, IZalveroCommonObject
	{
	    /// <summary>
	    /// Only Dispose(bool) sets this flag, and no other member reads it.
	    /// </summary>
	    private bool _disposed;
	    /// <summary>
	    /// When true, fixed-field setters store trimmed values; when false (the default), they
	    /// store values right-padded with spaces to the field width.
	    /// </summary>
	    private bool _autoTrimFields;

	    /// <summary>
	    /// Parse state shared by PrepGetField and GetField. _nextStartField is the 1-based position
	    /// of the next unread character, or -1 once reading has stopped, after which GetField
	    /// returns empty strings.
	    /// </summary>
	    private string _recordToSplit;
	    private short _nextStartField;

	    /// <summary>
	    /// Output buffer shared by PrepAddToRecord, AddToRecord and GetRecord. It must be reset
	    /// before each build, or the previous record's text would be prefixed.
	    /// </summary>
	    private string _recordToBuild;

	    public bool AutoTrimFields
	    {
	        get { return _autoTrimFields; }
	        // Re-serialising and re-parsing sends every fixed field through its setter again under
	        // the new mode. For example, CallNumber "AB" plus 13 spaces becomes "AB" when the mode
	        // is switched on, and returns to 15 characters when it is switched off. VarPortion is
	        // passed through unchanged.
	        set
	        {
	            _autoTrimFields = value;
	            // do a refresh to get the whole object into the appropriate trim state
	            tRecBuffer = tRecBuffer;
	        }
	    }
	    /// <summary>
	    /// Counts VarPortion too, so indices run from 0 to 23 and the buffer loops stop at
	    /// tFieldCount - 1.
	    /// </summary>
	    public int tFieldCount { get { return _fieldCount; } }
	    /// <summary>
	    /// Equals the sum of the widths of fields 0-22 and the start position of VarPortion.
	    /// </summary>
	    public short tFixedRecLen { get { return _fixedRecordLength; } }
	    public string tRecBuffer
	    {
	        get
	        {
	            // Each fixed field is padded to its width here, so AddToRecord receives -1 and
	            // appends it unchanged. Because the setters cap values at the width, each field
	            // contributes exactly its width and lands at its tFieldStartPosition offset.
	            PrepAddToRecord();
	            for (short i = 0; i <= tFieldCount - 1; i++)
	            {
	                if (tFieldName(i) != "VarPortion")
	                {
	                    AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
	                }
	                else if (tFieldName(i) == "VarPortion")
	                {
	                    // VarPortion is appended without padding, so the output grows beyond 664
	                    // characters by its length. tFieldLength(23) is never consulted.
	                    AddToRecord(tGetFieldValue(i), -1);
	                }
	            }
	            // With an empty VarPortion the built string is already 664 characters, so
	            // GetRecord returns it as is.
	            return GetRecord(tFixedRecLen);
	        }
	        set
	        {
	            // Resets the cursor to 1. Without this, the -1 left by an earlier parse would make
	            // every field read as empty.
	            PrepGetField(value);
	            for (short i = 0; i <= tFieldCount - 1; i++)
	            {
	                if (tFieldName(i) != "VarPortion")
	                {
	                    // If the input is too short for a field, GetField returns empty for that
	                    // field and for every later one, and each setter then stores spaces (or an
	                    // empty string when trimming). Example: a 20-character input fills
	                    // CallNumber (chars 1-15) and Service (16). CreatedDate needs chars 17-24
	                    // and fails, so it and all later fields are cleared. A null or empty input
	                    // clears every field.
	                    tSetFieldValue(i, GetField(tFieldLength(i)));
	                }
	                else if (tFieldName(i) == "VarPortion")
	                {
	                    // Takes everything from index 664 to the end. For an input of exactly 664
	                    // characters, the cursor was already set to -1 after Filler, so VarPortion
	                    // becomes empty.
	                    tSetFieldValue(i, GetField(-1));
	                }
	            }
	        }
	    }
	    /// <summary>
	    /// Must stay equal to the sum of the fixed widths in tFieldLength, because GetRecord pads
	    /// output to this length.
	    /// </summary>
	    private short _fixedRecordLength = 664;
	    /// <summary>
	    /// Must match the number of cases in tFieldName, tFieldLength, tGetFieldValue and
	    /// tSetFieldValue.
	    /// </summary>
	    private int _fieldCount = 24;

	    /// <summary>
	    /// Backing fields start as empty strings, not padded ones. A new object still yields 664
	    /// characters from tRecBuffer because the getter pads each field.
	    /// </summary>
	    private string _callNumber = string.Empty;
	    private string _service = string.Empty;
	    private string _createdDate = string.Empty;
	    private string _createdTime = string.Empty;
	    private string _createdID = string.Empty;
	    private string _modifiedDate = string.Empty;
	    private string _modifiedTime = string.Empty;
	    private string _modifiedID = string.Empty;
	    private string _emdDeterminant = string.Empty;
	    private string _abortedYN = string.Empty;
	    private string _abortedReason = string.Empty;
	    private string _chiefComplaint = string.Empty;
	    private string _preArrivalInstructionsYN = string.Empty;
	    private string _lockedByID = string.Empty;
	    private string _complaintCode = string.Empty;
	    private string _protocolRefID = string.Empty;
	    private string _eMSDispatchedYN = string.Empty;
	    private string _fireDispatchedYN = string.Empty;
	    private string _lawDispatchedYN = string.Empty;
	    private string _eMSMessage = string.Empty;
	    private string _fireMessage = string.Empty;
	    private string _lawMessage = string.Empty;
	    private string _filler = string.Empty;
	    private string _varPortion = string.Empty;

	    /// <summary>
	    /// Every fixed-field property follows this pattern. Input longer than the width is cut to
	    /// the width without trimming, and shorter or equal input goes through GetAutoTrimmedField.
	    /// A null value throws at value.Length. Example: "12345678901234567" is stored as
	    /// "123456789012345".
	    /// </summary>
	    public string CallNumber
	    {
	        get { return _callNumber; }
	        set
	        {
	            if (value.Length > 15)
	            {
	                _callNumber = value.Substring(0, 15);
	            }
	            else
	            {
	                _callNumber = GetAutoTrimmedField(value, 15);
	            }
	        }
	    }
	    public string Service
	    {
	        get { return _service; }
	        set
	        {
	            if (value.Length > 1)
	            {
	                _service = value.Substring(0, 1);
	            }
	            else
	            {
	                _service = GetAutoTrimmedField(value, 1);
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
	    public string EmdDeterminant
	    {
	        get { return _emdDeterminant; }
	        set
	        {
	            if (value.Length > 10)
	            {
	                _emdDeterminant = value.Substring(0, 10);
	            }
	            else
	            {
	                _emdDeterminant = GetAutoTrimmedField(value, 10);
	            }
	        }
	    }
	    public string AbortedYN
	    {
	        get { return _abortedYN; }
	        set
	        {
	            if (value.Length > 1)
	            {
	                _abortedYN = value.Substring(0, 1);
	            }
	            else
	            {
	                _abortedYN = GetAutoTrimmedField(value, 1);
	            }
	        }
	    }
	    public string AbortedReason
	    {
	        get { return _abortedReason; }
	        set
	        {
	            if (value.Length > 50)
	            {
	                _abortedReason = value.Substring(0, 50);
	            }
	            else
	            {
	                _abortedReason = GetAutoTrimmedField(value, 50);
	            }
	        }
	    }
	    public string ChiefComplaint
	    {
	        get { return _chiefComplaint; }
	        set
	        {
	            if (value.Length > 50)
	            {
	                _chiefComplaint = value.Substring(0, 50);
	            }
	            else
	            {
	                _chiefComplaint = GetAutoTrimmedField(value, 50);
	            }
	        }
	    }
	    public string PreArrivalInstructionsYN
	    {
	        get { return _preArrivalInstructionsYN; }
	        set
	        {
	            if (value.Length > 1)
	            {
	                _preArrivalInstructionsYN = value.Substring(0, 1);
	            }
	            else
	            {
	                _preArrivalInstructionsYN = GetAutoTrimmedField(value, 1);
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
	    public string ComplaintCode
	    {
	        get { return _complaintCode; }
	        set
	        {
	            if (value.Length > 10)
	            {
	                _complaintCode = value.Substring(0, 10);
	            }
	            else
	            {
	                _complaintCode = GetAutoTrimmedField(value, 10);
	            }
	        }
	    }
	    public string ProtocolRefID
	    {
	        get { return _protocolRefID; }
	        set
	        {
	            if (value.Length > 32)
	            {
	                _protocolRefID = value.Substring(0, 32);
	            }
	            else
	            {
	                _protocolRefID = GetAutoTrimmedField(value, 32);
	            }
	        }
	    }
	    public string EMSDispatchedYN
	    {
	        get { return _eMSDispatchedYN; }
	        set
	        {
	            if (value.Length > 1)
	            {
	                _eMSDispatchedYN = value.Substring(0, 1);
	            }
	            else
	            {
	                _eMSDispatchedYN = GetAutoTrimmedField(value, 1);
	            }
	        }
	    }
	    public string FireDispatchedYN
	    {
	        get { return _fireDispatchedYN; }
	        set
	        {
	            if (value.Length > 1)
	            {
	                _fireDispatchedYN = value.Substring(0, 1);
	            }
	            else
	            {
	                _fireDispatchedYN = GetAutoTrimmedField(value, 1);
	            }
	        }
	    }
	    public string LawDispatchedYN
	    {
	        get { return _lawDispatchedYN; }
	        set
	        {
	            if (value.Length > 1)
	            {
	                _lawDispatchedYN = value.Substring(0, 1);
	            }
	            else
	            {
	                _lawDispatchedYN = GetAutoTrimmedField(value, 1);
	            }
	        }
	    }
	    public string EMSMessage
	    {
	        get { return _eMSMessage; }
	        set
	        {
	            if (value.Length > 50)
	            {
	                _eMSMessage = value.Substring(0, 50);
	            }
	            else
	            {
	                _eMSMessage = GetAutoTrimmedField(value, 50);
	            }
	        }
	    }
	    public string FireMessage
	    {
	        get { return _fireMessage; }
	        set
	        {
	            if (value.Length > 50)
	            {
	                _fireMessage = value.Substring(0, 50);
	            }
	            else
	            {
	                _fireMessage = GetAutoTrimmedField(value, 50);
	            }
	        }
	    }
	    public string LawMessage
	    {
	        get { return _lawMessage; }
	        set
	        {
	            if (value.Length > 50)
	            {
	                _lawMessage = value.Substring(0, 50);
	            }
	            else
	            {
	                _lawMessage = GetAutoTrimmedField(value, 50);
	            }
	        }
	    }
	    /// <summary>
	    /// Covers positions 368-663, which closes the fixed area right before VarPortion.
	    /// </summary>
	    public string Filler
	    {
	        get { return _filler; }
	        set
	        {
	            if (value.Length > 296)
	            {
	                _filler = value.Substring(0, 296);
	            }
	            else
	            {
	                _filler = GetAutoTrimmedField(value, 296);
	            }
	        }
	    }
	    /// <summary>
	    /// Stores the value as given, with no width limit, padding or trimming. A null is appended
	    /// as nothing when the record is built.
	    /// </summary>
	    public string VarPortion
	    {
	        get { return _varPortion; }
	        set { _varPortion = value; }
	    }

	    #region construction and destruction

	    public CallProt()
	    {
	    }

		/// <summary>
		/// Only marks the object as disposed; the flag does not block later use.
		/// </summary>
		public void Dispose()
		{
	        Dispose(true);
	        GC.SuppressFinalize(this);
		}

	    /// <param name="disposing">true for user code calls and false for finalizer calls</param>
	    private void Dispose(bool disposing)
	    {
	        // The disposing argument is not read, and repeated calls have no further effect.
	        if (!_disposed)
	        {
	            _disposed = true;
	        }
	    }

	    #endregion

//=========================================================================

	public string tFieldName(short fieldNumber)
	{
		// The tRecBuffer loops compare against the "VarPortion" name returned here. If that case
		// were renamed, field 23 would be read as a fixed 15720-wide slice and padded to that
		// width. Out-of-range indices return an empty string.
		switch(fieldNumber)
		{
    		case 0: return "CallNumber";
    		case 1: return "Service";
    		case 2: return "CreatedDate";
    		case 3: return "CreatedTime";
    		case 4: return "CreatedID";
    		case 5: return "ModifiedDate";
    		case 6: return "ModifiedTime";
    		case 7: return "ModifiedID";
    		case 8: return "EmdDeterminant";
    		case 9: return "AbortedYN";
    		case 10: return "AbortedReason";
    		case 11: return "ChiefComplaint";
    		case 12: return "PreArrivalInstructionsYN";
    		case 13: return "LockedByID";
    		case 14: return "ComplaintCode";
    		case 15: return "ProtocolRefID";
    		case 16: return "EMSDispatchedYN";
    		case 17: return "FireDispatchedYN";
    		case 18: return "LawDispatchedYN";
    		case 19: return "EMSMessage";
    		case 20: return "FireMessage";
    		case 21: return "LawMessage";
    		case 22: return "Filler";
    		case 23: return "VarPortion";
    		default: return string.Empty;
		}
	}

//=========================================================================

	public short tFieldByName(string fieldName)
	{
		// Matching is exact and case-sensitive. An unknown name gives -1, which the other lookups
		// treat as out of range.
		switch(fieldName)
		{
    		case "CallNumber": return 0;
    		case "Service": return 1;
    		case "CreatedDate": return 2;
    		case "CreatedTime": return 3;
    		case "CreatedID": return 4;
    		case "ModifiedDate": return 5;
    		case "ModifiedTime": return 6;
    		case "ModifiedID": return 7;
    		case "EmdDeterminant": return 8;
    		case "AbortedYN": return 9;
    		case "AbortedReason": return 10;
    		case "ChiefComplaint": return 11;
    		case "PreArrivalInstructionsYN": return 12;
    		case "LockedByID": return 13;
    		case "ComplaintCode": return 14;
    		case "ProtocolRefID": return 15;
    		case "EMSDispatchedYN": return 16;
    		case "FireDispatchedYN": return 17;
    		case "LawDispatchedYN": return 18;
    		case "EMSMessage": return 19;
    		case "FireMessage": return 20;
    		case "LawMessage": return 21;
    		case "Filler": return 22;
    		case "VarPortion": return 23;
    		default: return -1;
		}
	}

//=========================================================================

	public short tFieldStartPosition(short fieldNumber)
	{
		// Offsets are 0-based, and each start is the previous start plus the previous length; for
		// example, ChiefComplaint starts at 65 + 50 = 115. Unknown indices return 0, the same as
		// CallNumber. The build and parse code derives positions from lengths alone, so this table
		// must be edited together with tFieldLength.
		switch (fieldNumber)
		{
			case 0: return 0;
			case 1: return 15;
			case 2: return 16;
			case 3: return 24;
			case 4: return 28;
			case 5: return 35;
			case 6: return 43;
			case 7: return 47;
			case 8: return 54;
			case 9: return 64;
			case 10: return 65;
			case 11: return 115;
			case 12: return 165;
			case 13: return 166;
			case 14: return 173;
			case 15: return 183;
			case 16: return 215;
			case 17: return 216;
			case 18: return 217;
			case 19: return 218;
			case 20: return 268;
			case 21: return 318;
			case 22: return 368;
			case 23: return 664;
			default: return 0;
		}
	}

//=========================================================================

	public short tFieldLength(short fieldNumber)
	{
		// These widths drive both building and parsing, so changing one shifts every later field
		// in stored records. Unknown indices return 0.
		switch (fieldNumber)
		{
			case 0: return 15;
			case 1: return 1;
			case 2: return 8;
			case 3: return 4;
			case 4: return 7;
			case 5: return 8;
			case 6: return 4;
			case 7: return 7;
			case 8: return 10;
			case 9: return 1;
			case 10: return 50;
			case 11: return 50;
			case 12: return 1;
			case 13: return 7;
			case 14: return 10;
			case 15: return 32;
			case 16: return 1;
			case 17: return 1;
			case 18: return 1;
			case 19: return 50;
			case 20: return 50;
			case 21: return 50;
			case 22: return 296;
			case 23: return 15720;
			default: return 0;
		}
	}

//=========================================================================

	public string tGetFieldValue(short fieldNumber)
	{
		// Returns the stored form, which is padded or trimmed according to the mode that was
		// active when the field was last set.
		switch (fieldNumber)
		{
			case 0: return CallNumber;
			case 1: return Service;
			case 2: return CreatedDate;
			case 3: return CreatedTime;
			case 4: return CreatedID;
			case 5: return ModifiedDate;
			case 6: return ModifiedTime;
			case 7: return ModifiedID;
			case 8: return EmdDeterminant;
			case 9: return AbortedYN;
			case 10: return AbortedReason;
			case 11: return ChiefComplaint;
			case 12: return PreArrivalInstructionsYN;
			case 13: return LockedByID;
			case 14: return ComplaintCode;
			case 15: return ProtocolRefID;
			case 16: return EMSDispatchedYN;
			case 17: return FireDispatchedYN;
			case 18: return LawDispatchedYN;
			case 19: return EMSMessage;
			case 20: return FireMessage;
			case 21: return LawMessage;
			case 22: return Filler;
			case 23: return VarPortion;
			default: return string.Empty;
		}
	}

//=========================================================================

	public void tSetFieldValue(short fieldNumber, string fieldValue)
	{
		// Routes through the property setters so the truncation and trim rules apply. Unknown
		// indices are ignored.
		switch (fieldNumber)
		{
			case 0: CallNumber = fieldValue; break;
			case 1: Service = fieldValue; break;
			case 2: CreatedDate = fieldValue; break;
			case 3: CreatedTime = fieldValue; break;
			case 4: CreatedID = fieldValue; break;
			case 5: ModifiedDate = fieldValue; break;
			case 6: ModifiedTime = fieldValue; break;
			case 7: ModifiedID = fieldValue; break;
			case 8: EmdDeterminant = fieldValue; break;
			case 9: AbortedYN = fieldValue; break;
			case 10: AbortedReason = fieldValue; break;
			case 11: ChiefComplaint = fieldValue; break;
			case 12: PreArrivalInstructionsYN = fieldValue; break;
			case 13: LockedByID = fieldValue; break;
			case 14: ComplaintCode = fieldValue; break;
			case 15: ProtocolRefID = fieldValue; break;
			case 16: EMSDispatchedYN = fieldValue; break;
			case 17: FireDispatchedYN = fieldValue; break;
			case 18: LawDispatchedYN = fieldValue; break;
			case 19: EMSMessage = fieldValue; break;
			case 20: FireMessage = fieldValue; break;
			case 21: LawMessage = fieldValue; break;
			case 22: Filler = fieldValue; break;
			case 23: VarPortion = fieldValue; break;
			default: break;
		}
	}

//=========================================================================

	public void tClearRec()
	{
		// Assigns an empty string to every field through its setter, so fixed fields become all
		// spaces unless AutoTrimFields is on. The final index, 24, hits the default case and
		// changes nothing.
		for (short i = 0; i <= tFieldCount; i++)
		{
			tSetFieldValue(i, string.Empty);
		}
	}

//=========================================================================

	public void tClone(object sourceRecObj)
	{
		// Copies by reading the source's tRecBuffer and parsing it here, so values are re-padded
		// or trimmed by this object's AutoTrimFields, not the source's. The type check compares
		// only the simple Name. A same-named type of a different class makes GetValue throw, and
		// the catch clears the record. A null or mismatched source also leaves every field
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
		// Callers already guarantee the length is at most fieldLength, so PadRight yields exactly
		// that width. Example with width 4: " 7" becomes "7" when trimming, or " 7  " when
		// padding.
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

	/// <summary>
	/// A positive length pads but never truncates. The tRecBuffer getter always passes -1.
	/// </summary>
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
	/// Subtracting 1 converts the 1-based cursor to a Substring index. A slice that would run past
	/// the end, or a null record, throws; the catch returns empty and stops reading. Example: in a
	/// 664-character record the cursor becomes 665 after Filler, which is past the end, so it is
	/// set to -1.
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

	/// <summary>
	/// Pads the buffer with spaces to at least smallestLength; the following Substring keeps
	/// exactly the padded length, so it never cuts. Longer buffers, such as one with a non-empty
	/// VarPortion, and any zero or negative minimum return the buffer unchanged.
	/// </summary>
	private string GetRecord(short smallestLength)
	{
		string record = string.Empty;
		if (_recordToBuild.Length<smallestLength)
		{
			if (smallestLength>0)
			{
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
