/*
 * Holds one request record as 31 string fields and converts it to and from one 504-character
 * fixed-width text record. Parallel switch tables give each field a number, name, start offset and
 * width. tGetFieldValue and tSetFieldValue route numbered access through the public properties,
 * whose setters cut values that are too long and then pad or trim the rest. Reading tRecBuffer
 * pads every field to its width and joins them in field order, while assigning tRecBuffer slices
 * the text with a moving cursor and passes each slice back through the setters.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects;

/// <summary>
/// Every value, including dates, times and counts, is stored and exchanged as plain text, and its
/// width is enforced only by the property setters.
/// </summary>
[Serializable]
public class NFReq : IDisposable, IZalveroCommonObject
{
    #region Declarations

    /// <summary>
    /// Constructor
    /// </summary>
    public NFReq()
    {}

    /// <summary>
    /// Defaults to false, so setters pad short values with spaces to the full field width unless
    /// trimming is switched on.
    /// </summary>
    private bool _autoTrimFields;
    private bool _disposed;
    /// <summary>
    /// Equals the sum of all 31 widths in tFieldLength: the last field, Filler, starts at 426 with
    /// width 78 and so ends exactly at 504.
    /// </summary>
    private readonly short _fixedRecordLength = 504;
    /// <summary>
    /// Fields are numbered 0 through 30, and every loop in the class runs from 0 to tFieldCount-1.
    /// </summary>
    private int _fieldCount = 31;
    /// <summary>
    /// Backing stores start as empty strings rather than padded ones, so a new instance reports
    /// empty values until a setter runs, while tRecBuffer still renders each of them as spaces.
    /// </summary>
    private string _nFReqID = string.Empty;
    private string _statusCodeID = string.Empty;
    private string _statusDate = string.Empty;
    private string _activeYN = string.Empty;
    private string _summary = string.Empty;
    private string _notesID = string.Empty;
    private string _detailsID = string.Empty;
    private string _hotItemID = string.Empty;
    private string _commentsID = string.Empty;
    private string _systemID = string.Empty;
    private string _createdDate = string.Empty;
    private string _createdTime = string.Empty;
    private string _createdID = string.Empty;
    private string _modifiedDate = string.Empty;
    private string _modifiedTime = string.Empty;
    private string _modifiedID = string.Empty;
    private string _lastStatusCode = string.Empty;
    private string _majorVer = string.Empty;
    private string _minorVer = string.Empty;
    private string _revision = string.Empty;
    private string _sourceOfRequestID = string.Empty;
    private string _priorityID = string.Empty;
    private string _categoryID = string.Empty;
    private string _estimateID = string.Empty;
    private string _hotItemIndicator = string.Empty;
    private string _contractualIndicator = string.Empty;
    private string _contractualDate = string.Empty;
    private string _state = string.Empty;
    private string _requestCount = string.Empty;
    private string _requestClosed = string.Empty;

    //Filler field reserving the remaining space of the fixed-length record
    private string _filler = string.Empty;

    /// <summary>
    /// Text being parsed by GetField; PrepGetField sets it at the start of each parse.
    /// </summary>
    private string _recordToSplit;
    /// <summary>
    /// One-based position of the next unread character; -1 means the record is used up or a slice
    /// failed, and GetField then returns empty strings.
    /// </summary>
    private short _nextStartField;	
	/// <summary>
	/// Accumulator for the tRecBuffer getter; PrepAddToRecord resets it before each render.
	/// </summary>
	private string _recordToBuild;

    #endregion Declarations

    #region Properties

    /// <summary>
    /// AutoTrimFields ensures all fields have Trim() performed
    /// when setting field values, and updates all fields to current
    /// values when this property is set.
    /// </summary>
    public bool AutoTrimFields
    {
        get => _autoTrimFields;
        set
        {
            // The flag is stored before the re-parse below so the setters it triggers already use
            // the new mode.
            _autoTrimFields = value;

            //Now update all field values to the current setting...
            tRecBuffer = tRecBuffer;
        }
    }

    public int tFieldCount => _fieldCount;

    /// <summary>
    /// Minimum length the tRecBuffer getter pads its result to.
    /// </summary>
    public short tFixedRecLen => _fixedRecordLength;

    public string tRecBuffer
    {
		get
		{
			// Clears the previous render so repeated reads do not accumulate text.
			PrepAddToRecord();
			for (short i=0; i<=tFieldCount-1; i++)
			{
                // Fields named VarPortion are appended unpadded and all others are padded to their
                // width; AddToRecord gets -1 so it appends each piece as given.
                if (tFieldName(i) != "VarPortion")
					AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                else if (tFieldName(i) == "VarPortion")
                {
                    AddToRecord(tGetFieldValue(i), -1);
                };
			};
			// GetRecord pads a short result up to 504 characters but never cuts a longer one.
			return GetRecord(tFixedRecLen);
		}
		set
		{
			// Stores the input and moves the cursor to position 1 so slicing starts at the first
			// character.
			PrepGetField(value);
			for (short i=0; i<=tFieldCount-1; i++)
			{
                // Each fixed-width field takes exactly its width, which keeps later fields
                // aligned; for a 20-character input, fields 0 to 3 take characters 0 to 16,
                // Summary needs 300 and fails, and it and every later field are set from empty
                // strings.
                if (tFieldName(i) != "VarPortion")
					tSetFieldValue(i, GetField(tFieldLength(i)));
                else if (tFieldName(i) == "VarPortion")
                {
                    tSetFieldValue(i, GetField(-1));
                };
			}
		}
    }

    public string NFReqID
    {
        get => _nFReqID;
        set
        {
            // A value longer than the width is cut to the width without trimming, even when
            // auto-trim is on, so "ABCDEF" becomes "ABCD"; shorter values go through
            // GetAutoTrimmedField. A null value throws at the Length check.
            if (value.Length > 4)
                _nFReqID = value.Substring(0, 4);
            else
                _nFReqID = GetAutoTrimmedField(value, 4);
        }
    }

    public string StatusCodeID
    {
        get => _statusCodeID;
        set
        {
            if (value.Length > 4)
                _statusCodeID = value.Substring(0, 4);
            else
                _statusCodeID = GetAutoTrimmedField(value, 4);
        }
    }

    public string StatusDate
    {
        get => _statusDate;
        set
        {
            // Eight characters of text; the setter does not check or parse date content, only its
            // length.
            if (value.Length > 8)
                _statusDate = value.Substring(0, 8);
            else
                _statusDate = GetAutoTrimmedField(value, 8);
        }
    }

    public string ActiveYN
    {
        get => _activeYN;
        set
        {
            if (value.Length > 1)
                _activeYN = value.Substring(0, 1);
            else
                _activeYN = GetAutoTrimmedField(value, 1);
        }
    }

    public string Summary
    {
        get => _summary;
        set
        {
            // Summary is the widest field, at 300 characters, and takes offsets 17 through 316 of
            // the record.
            if (value.Length > 300)
                _summary = value.Substring(0, 300);
            else
                _summary = GetAutoTrimmedField(value, 300);
        }
    }

    public string NotesID
    {
        get => _notesID;
        set
        {
            if (value.Length > 4)
                _notesID = value.Substring(0, 4);
            else
                _notesID = GetAutoTrimmedField(value, 4);
        }
    }

    public string DetailsID
    {
        get => _detailsID;
        set
        {
            if (value.Length > 4)
                _detailsID = value.Substring(0, 4);
            else
                _detailsID = GetAutoTrimmedField(value, 4);
        }
    }

    public string HotItemID
    {
        get => _hotItemID;
        set
        {
            if (value.Length > 4)
                _hotItemID = value.Substring(0, 4);
            else
                _hotItemID = GetAutoTrimmedField(value, 4);
        }
    }

    public string CommentsID
    {
        get => _commentsID;
        set
        {
            if (value.Length > 4)
                _commentsID = value.Substring(0, 4);
            else
                _commentsID = GetAutoTrimmedField(value, 4);
        }
    }

    public string SystemID
    {
        get => _systemID;
        set
        {
            if (value.Length > 4)
                _systemID = value.Substring(0, 4);
            else
                _systemID = GetAutoTrimmedField(value, 4);
        }
    }

    public string CreatedDate
    {
        get => _createdDate;
        set
        {
            if (value.Length > 8)
                _createdDate = value.Substring(0, 8);
            else
                _createdDate = GetAutoTrimmedField(value, 8);
        }
    }

    public string CreatedTime
    {
        get => _createdTime;
        set
        {
            if (value.Length > 8)
                _createdTime = value.Substring(0, 8);
            else
                _createdTime = GetAutoTrimmedField(value, 8);
        }
    }

    public string CreatedID
    {
        get => _createdID;
        set
        {
            if (value.Length > 4)
                _createdID = value.Substring(0, 4);
            else
                _createdID = GetAutoTrimmedField(value, 4);
        }
    }

    public string ModifiedDate
    {
        get => _modifiedDate;
        set
        {
            if (value.Length > 8)
                _modifiedDate = value.Substring(0, 8);
            else
                _modifiedDate = GetAutoTrimmedField(value, 8);
        }
    }

    public string ModifiedTime
    {
        get => _modifiedTime;
        set
        {
            if (value.Length > 8)
                _modifiedTime = value.Substring(0, 8);
            else
                _modifiedTime = GetAutoTrimmedField(value, 8);
        }
    }

    public string ModifiedID
    {
        get => _modifiedID;
        set
        {
            if (value.Length > 4)
                _modifiedID = value.Substring(0, 4);
            else
                _modifiedID = GetAutoTrimmedField(value, 4);
        }
    }

    public string LastStatusCode
    {
        get => _lastStatusCode;
        set
        {
            if (value.Length > 4)
                _lastStatusCode = value.Substring(0, 4);
            else
                _lastStatusCode = GetAutoTrimmedField(value, 4);
        }
    }

    public string MajorVer
    {
        get => _majorVer;
        set
        {
            if (value.Length > 4)
                _majorVer = value.Substring(0, 4);
            else
                _majorVer = GetAutoTrimmedField(value, 4);
        }
    }

    public string MinorVer
    {
        get => _minorVer;
        set
        {
            if (value.Length > 4)
                _minorVer = value.Substring(0, 4);
            else
                _minorVer = GetAutoTrimmedField(value, 4);
        }
    }

    public string Revision
    {
        get => _revision;
        set
        {
            if (value.Length > 4)
                _revision = value.Substring(0, 4);
            else
                _revision = GetAutoTrimmedField(value, 4);
        }
    }

    public string SourceOfRequestID
    {
        get => _sourceOfRequestID;
        set
        {
            if (value.Length > 4)
                _sourceOfRequestID = value.Substring(0, 4);
            else
                _sourceOfRequestID = GetAutoTrimmedField(value, 4);
        }
    }

    public string PriorityID
    {
        get => _priorityID;
        set
        {
            if (value.Length > 4)
                _priorityID = value.Substring(0, 4);
            else
                _priorityID = GetAutoTrimmedField(value, 4);
        }
    }

    public string CategoryID
    {
        get => _categoryID;
        set
        {
            if (value.Length > 4)
                _categoryID = value.Substring(0, 4);
            else
                _categoryID = GetAutoTrimmedField(value, 4);
        }
    }

    public string EstimateID
    {
        get => _estimateID;
        set
        {
            if (value.Length > 4)
                _estimateID = value.Substring(0, 4);
            else
                _estimateID = GetAutoTrimmedField(value, 4);
        }
    }

    public string HotItemIndicator
    {
        get => _hotItemIndicator;
        set
        {
            if (value.Length > 1)
                _hotItemIndicator = value.Substring(0, 1);
            else
                _hotItemIndicator = GetAutoTrimmedField(value, 1);
        }
    }

    public string ContractualIndicator
    {
        get => _contractualIndicator;
        set
        {
            if (value.Length > 1)
                _contractualIndicator = value.Substring(0, 1);
            else
                _contractualIndicator = GetAutoTrimmedField(value, 1);
        }
    }

    public string ContractualDate
    {
        get => _contractualDate;
        set
        {
            if (value.Length > 8)
                _contractualDate = value.Substring(0, 8);
            else
                _contractualDate = GetAutoTrimmedField(value, 8);
        }
    }

    public string State
    {
        get => _state;
        set
        {
            // Two-character field at offset 419.
            if (value.Length > 2)
                _state = value.Substring(0, 2);
            else
                _state = GetAutoTrimmedField(value, 2);
        }
    }

    public string RequestCount
    {
        get => _requestCount;
        set
        {
            if (value.Length > 4)
                _requestCount = value.Substring(0, 4);
            else
                _requestCount = GetAutoTrimmedField(value, 4);
        }
    }

    public string RequestClosed
    {
        get => _requestClosed;
        set
        {
            if (value.Length > 1)
                _requestClosed = value.Substring(0, 1);
            else
                _requestClosed = GetAutoTrimmedField(value, 1);
        }
    }

    public string Filler
    {
        get => _filler;
        set
        {
            // Filler fills the record from offset 426 to its fixed end at 504, so a parsed record
            // keeps whatever text was in that range.
            if (value.Length > 78)
                _filler = value.Substring(0, 78);
            else
                _filler = GetAutoTrimmedField(value, 78);
        }
    }
    #endregion Properties

    #region Boilerplate Code

    /// <summary>
    /// Only marks the instance as disposed; no resources are released, and SuppressFinalize tells
    /// the runtime not to finalize it.
    /// </summary>
    public void Dispose()
    {
        Dispose(true);
		GC.SuppressFinalize(this);
    }

    private void Dispose(bool disposing)
    {
        // The guard keeps repeated Dispose calls from changing anything after the first.
        if (!_disposed)
        {
			_disposed = true;
		}
    }

    /// <summary>
    /// Unknown numbers return an empty string. This numbering must stay in step with tFieldByName,
    /// tFieldStartPosition, tFieldLength, tGetFieldValue and tSetFieldValue when a field is added
    /// or moved.
    /// </summary>
    public string tFieldName(short fieldNumber)
	{
		return fieldNumber switch {
        0 => "NFReqID",
        1 => "StatusCodeID",
        2 => "StatusDate",
        3 => "ActiveYN",
        4 => "Summary",
        5 => "NotesID",
        6 => "DetailsID",
        7 => "HotItemID",
        8 => "CommentsID",
        9 => "SystemID",
        10 => "CreatedDate",
        11 => "CreatedTime",
        12 => "CreatedID",
        13 => "ModifiedDate",
        14 => "ModifiedTime",
        15 => "ModifiedID",
        16 => "LastStatusCode",
        17 => "MajorVer",
        18 => "MinorVer",
        19 => "Revision",
        20 => "SourceOfRequestID",
        21 => "PriorityID",
        22 => "CategoryID",
        23 => "EstimateID",
        24 => "HotItemIndicator",
        25 => "ContractualIndicator",
        26 => "ContractualDate",
        27 => "State",
        28 => "RequestCount",
        29 => "RequestClosed",
        30 => "Filler",
        _ => string.Empty,
    };
	}

    /// <summary>
    /// The match is exact and case-sensitive, so "nfreqid" returns -1, as does any unknown name.
    /// </summary>
    public short tFieldByName(string fieldName)
	{
		return fieldName switch {
        "NFReqID" => 0,
        "StatusCodeID" => 1,
        "StatusDate" => 2,
        "ActiveYN" => 3,
        "Summary" => 4,
        "NotesID" => 5,
        "DetailsID" => 6,
        "HotItemID" => 7,
        "CommentsID" => 8,
        "SystemID" => 9,
        "CreatedDate" => 10,
        "CreatedTime" => 11,
        "CreatedID" => 12,
        "ModifiedDate" => 13,
        "ModifiedTime" => 14,
        "ModifiedID" => 15,
        "LastStatusCode" => 16,
        "MajorVer" => 17,
        "MinorVer" => 18,
        "Revision" => 19,
        "SourceOfRequestID" => 20,
        "PriorityID" => 21,
        "CategoryID" => 22,
        "EstimateID" => 23,
        "HotItemIndicator" => 24,
        "ContractualIndicator" => 25,
        "ContractualDate" => 26,
        "State" => 27,
        "RequestCount" => 28,
        "RequestClosed" => 29,
        "Filler" => 30,
        _ => -1,
    };
	}

    /// <summary>
    /// Offsets are zero-based, and each one is the previous start plus the previous width: Summary
    /// at 17 = ActiveYN 16 + 1, and NotesID at 317 = 17 + 300. Unknown numbers also return 0, the
    /// same as field 0.
    /// </summary>
    public short tFieldStartPosition(short fieldNumber)
	{
		return fieldNumber switch {
        0 => 0,
        1 => 4,
        2 => 8,
        3 => 16,
        4 => 17,
        5 => 317,
        6 => 321,
        7 => 325,
        8 => 329,
        9 => 333,
        10 => 337,
        11 => 345,
        12 => 353,
        13 => 357,
        14 => 365,
        15 => 373,
        16 => 377,
        17 => 381,
        18 => 385,
        19 => 389,
        20 => 393,
        21 => 397,
        22 => 401,
        23 => 405,
        24 => 409,
        25 => 410,
        26 => 411,
        27 => 419,
        28 => 421,
        29 => 425,
        30 => 426,
        _ => 0,
    };
	}

    /// <summary>
    /// The widths here must match the truncation limits in the property setters and add up to
    /// tFixedRecLen; unknown numbers return 0.
    /// </summary>
    public short tFieldLength(short fieldNumber)
	{
		return fieldNumber switch {
        0 => 4,
        1 => 4,
        2 => 8,
        3 => 1,
        4 => 300,
        5 => 4,
        6 => 4,
        7 => 4,
        8 => 4,
        9 => 4,
        10 => 8,
        11 => 8,
        12 => 4,
        13 => 8,
        14 => 8,
        15 => 4,
        16 => 4,
        17 => 4,
        18 => 4,
        19 => 4,
        20 => 4,
        21 => 4,
        22 => 4,
        23 => 4,
        24 => 1,
        25 => 1,
        26 => 8,
        27 => 2,
        28 => 4,
        29 => 1,
        30 => 78,
        _ => 0,
    };
	}

    /// <summary>
    /// Reads go through the properties, so values come back already padded or trimmed as they were
    /// stored; unknown numbers return an empty string.
    /// </summary>
    public string tGetFieldValue(short fieldNumber)
	{
		return fieldNumber switch {
        0 => NFReqID,
        1 => StatusCodeID,
        2 => StatusDate,
        3 => ActiveYN,
        4 => Summary,
        5 => NotesID,
        6 => DetailsID,
        7 => HotItemID,
        8 => CommentsID,
        9 => SystemID,
        10 => CreatedDate,
        11 => CreatedTime,
        12 => CreatedID,
        13 => ModifiedDate,
        14 => ModifiedTime,
        15 => ModifiedID,
        16 => LastStatusCode,
        17 => MajorVer,
        18 => MinorVer,
        19 => Revision,
        20 => SourceOfRequestID,
        21 => PriorityID,
        22 => CategoryID,
        23 => EstimateID,
        24 => HotItemIndicator,
        25 => ContractualIndicator,
        26 => ContractualDate,
        27 => State,
        28 => RequestCount,
        29 => RequestClosed,
        30 => Filler,
        _ => string.Empty,
    };
	}

    /// <summary>
    /// Writes go through the property setters, so truncation and padding or trimming apply; unknown
    /// numbers are ignored with no error.
    /// </summary>
    public void tSetFieldValue(short fieldNumber, string fieldValue)
	{
		switch (fieldNumber)
		{
        case 0: NFReqID = fieldValue; break;
        case 1: StatusCodeID = fieldValue; break;
        case 2: StatusDate = fieldValue; break;
        case 3: ActiveYN = fieldValue; break;
        case 4: Summary = fieldValue; break;
        case 5: NotesID = fieldValue; break;
        case 6: DetailsID = fieldValue; break;
        case 7: HotItemID = fieldValue; break;
        case 8: CommentsID = fieldValue; break;
        case 9: SystemID = fieldValue; break;
        case 10: CreatedDate = fieldValue; break;
        case 11: CreatedTime = fieldValue; break;
        case 12: CreatedID = fieldValue; break;
        case 13: ModifiedDate = fieldValue; break;
        case 14: ModifiedTime = fieldValue; break;
        case 15: ModifiedID = fieldValue; break;
        case 16: LastStatusCode = fieldValue; break;
        case 17: MajorVer = fieldValue; break;
        case 18: MinorVer = fieldValue; break;
        case 19: Revision = fieldValue; break;
        case 20: SourceOfRequestID = fieldValue; break;
        case 21: PriorityID = fieldValue; break;
        case 22: CategoryID = fieldValue; break;
        case 23: EstimateID = fieldValue; break;
        case 24: HotItemIndicator = fieldValue; break;
        case 25: ContractualIndicator = fieldValue; break;
        case 26: ContractualDate = fieldValue; break;
        case 27: State = fieldValue; break;
        case 28: RequestCount = fieldValue; break;
        case 29: RequestClosed = fieldValue; break;
        case 30: Filler = fieldValue; break;
		}
	}

    public void tClearRec()
	{
        // Each empty value is stored as spaces of the field's width, or as an empty string when
        // AutoTrimFields is on.
        for (short i=0; i<=tFieldCount-1; i++)
            tSetFieldValue(i, "");
	}

    /// <summary>
    /// Copies another record by rendering its tRecBuffer and parsing that text into this instance.
    /// A null source, a source whose simple type name differs, or any exception clears every field
    /// instead.
    /// </summary>
    public void tClone(object? sourceRecObj)
	{
		try
		{
			if (sourceRecObj != null)
				tRecBuffer = sourceRecObj.GetType().Name == GetType().Name ? (string)GetType().GetProperty("tRecBuffer")!.GetValue(sourceRecObj, null)! : string.Empty;
			else
				tRecBuffer = string.Empty;
		}
		catch
		{
			// Assigning an empty string makes the first slice fail, so every field is set from an
			// empty value.
			tRecBuffer = string.Empty;
		}
	}



    //Class Methods

    /// <summary>
    /// Returns the fieldValue string right-padded with
    /// spaces for a length of fieldLength. If AutoTrimFields
    /// is true, returns Trim() results regardless of other
    /// settings.
    /// </summary>
    private string GetAutoTrimmedField(string fieldValue, short fieldLength)
    {
        // With trimming off, "AB" at width 4 becomes "AB  "; with it on, " AB " becomes "AB" and
        // stays shorter than the width.
        return _autoTrimFields ? fieldValue.Trim() : fieldValue.PadRight(fieldLength);
    }

    private void PrepAddToRecord()
    {
        _recordToBuild = string.Empty;
    }

    private void AddToRecord(string field, short fieldLength)
    {
        // A positive length pads the piece to that length; zero or a negative length, as the
        // tRecBuffer getter passes, appends it unchanged.
        if (fieldLength > 0)
            _recordToBuild = _recordToBuild + field.PadRight(fieldLength);
        else
            _recordToBuild = _recordToBuild + field;
    }

    private void PrepGetField(string entireRecord)
    {
        _recordToSplit = entireRecord;
        // The cursor is one-based, which is why GetField subtracts 1 before calling Substring.
        _nextStartField = 1;
    }

    private string GetField(short fieldLength)
    {
        string newField = string.Empty;

        try
        {
            if (_nextStartField > 0)
            {
                if (fieldLength > 0)
                {
                    // Substring throws when fewer than fieldLength characters remain, and the
                    // catch below handles that.
                    newField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                    _nextStartField = (short)(_nextStartField + fieldLength);

                    // When the record has been used up exactly, the cursor is parked at -1: after
                    // Filler on a 504-character input the cursor reaches 505, which is greater
                    // than 504.
                    if (_nextStartField > _recordToSplit.Length)
                        _nextStartField = -1;

                }
                else                    //Variable length field means return remainder of record...
                {
                    // A length of zero or less takes everything from the cursor to the end of the
                    // record.
                    newField = _recordToSplit.Substring(_nextStartField - 1);
                    _nextStartField = -1;
                }
            }
        }
        catch
        {
            // Any failure, such as a record that is too short or a null record, stops parsing, so
            // this field and every later one come back empty.
            _nextStartField = -1;
            return string.Empty;
        }

        return newField;
    }

    private string GetRecord(short smallestLength)
    {
        string newRecord = string.Empty;

        // A record already at least smallestLength long is returned as it is and is never cut.
        if (_recordToBuild.Length < smallestLength)
        {
            // A zero or negative minimum skips padding and returns the built text unchanged.
            if (smallestLength > 0)
            {
                newRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
            }
            else
            {
                newRecord = _recordToBuild;
            }
        }
        else
            newRecord = _recordToBuild;

        return newRecord;
    }

    #endregion Boilerplate Code

}
