/*
 * Keeps one 509-character fixed-width text record as eleven string fields and converts between the
 * joined text and those fields. Each field property caps what it stores at the field's width, then
 * trims it or right-pads it with spaces according to AutoTrimFields. Reading tRecBuffer walks the
 * fields by index through tFieldName, tFieldLength and tGetFieldValue and joins their padded
 * values. Writing it cuts the text in the same index order with a shared cursor and hands each
 * piece to tSetFieldValue. Every index-keyed switch must list the same fields in the same order,
 * and _fieldCount must equal their number.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Serializers that honour this attribute copy every instance field, which here includes the
    /// trimming flag and the scratch text and cursor used while building or splitting tRecBuffer.
    /// </summary>
    [Serializable()]
    public class ZalveroTrack : IDisposable, IZalveroCommonObject
    {
        //-----------------------------------------------------------------------------
        // Define structure properties
        //-----------------------------------------------------------------------------
        private Boolean _disposed;
        //-----------------------------------------------------------------------------
        private Boolean _autoTrimFields;
        /// <summary>
        /// Chooses how each field setter stores a value that fits its width: true trims spaces at
        /// both ends, and false, the default, pads with spaces to the full width.
        /// </summary>
        public Boolean AutoTrimFields
        {
            get {return _autoTrimFields;}
            set
            {
                _autoTrimFields = value;
                // Reading the buffer and writing it straight back sends every stored value through
                // its setter again, so existing fields follow the new setting at once. Example:
                // with trimming off, ControlNum "AB" is held as "AB" plus 18 spaces. After setting
                // true, the getter emits those 20 characters, the setter cuts them out again and
                // the ControlNum setter trims them to "AB".
                tRecBuffer = tRecBuffer;
            }
        }
        /// <summary>
        /// Bound for every index loop in the class; _fieldCount is 11, matching indexes 0 to 10 in
        /// the switches below.
        /// </summary>
        public Int32 tFieldCount
        {
            get {return _fieldCount;}
        }
        /// <summary>
        /// 509 is the sum of the eleven widths, so it is also the offset just past the end of
        /// Filler.
        /// </summary>
        public Int16 tFixedRecLen
        {
            get {return _fixedRecordLength;}
        }
        public String tRecBuffer
        {
            get
            {
                // Clears the scratch text; without this, each read would append to the text left
                // by the previous read.
                PrepAddToRecord();

                for (Int16 d = 0; d <= tFieldCount - 1; d++)
                {
                    if (tFieldName(d) != "VarPortion")
                    {
                        // The value is padded here and AddToRecord gets -1, so it is appended
                        // unchanged. Padding keeps a trimmed value at full width so every later
                        // field stays at its offset: with trimming on, ControlType "A" is emitted
                        // as "A " and AccessDate still begins at offset 22. Since every setter
                        // caps its value at the width, the joined text is always exactly 509
                        // characters.
                        AddToRecord(tGetFieldValue(d).PadRight(tFieldLength(d)), -1);
                    }
                    else if (tFieldName(d) == "VarPortion")
                    {
                        // A field named VarPortion would be appended at its own length with no
                        // padding.
                        AddToRecord(tGetFieldValue(d), -1);       
                    }
                }
                // GetRecord pads text shorter than 509 characters and never shortens longer text.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Sets the cursor to the first character; the loop must go in index order because
                // each GetField call reads from where the previous one stopped.
                PrepGetField(value);
                for (Int16 d = 0; d <= tFieldCount - 1; d++)
                {
                    // Each piece passes through the field's setter, so trimming or padding is
                    // applied again; characters beyond the first 509 are never read.
                    if (tFieldName(d) != "VarPortion")
                    {
                        // Fields are cut purely by order and width. Example: a 300-character text
                        // fills ControlNum through ZalveroUserId, which ends at 299.
                        // NetworkLogonId needs characters up to 349, so it and the two fields
                        // after it come back empty, and the character at index 299 is dropped.
                        tSetFieldValue(d, GetField(tFieldLength(d)));
                    }
                    else if (tFieldName(d) == "VarPortion")
                    {
                        // A VarPortion field would receive everything from the cursor to the end
                        // of the text.
                        tSetFieldValue(d, GetField(-1));
                    }
                }
            }
        }
        //-----------------------------------------------------------------------------
        // Define field constants
        //-----------------------------------------------------------------------------
        private Int16 _fixedRecordLength = 509;
        private Int32 _fieldCount = 11;
        //-----------------------------------------------------------------------------
        // Define/Access Fields (1/2)
        //-----------------------------------------------------------------------------
        // ControlNum
        private String _controlNum = String.Empty;
        /// <summary>
        /// All eleven setters follow this pattern with their own width. A value longer than the
        /// width is cut to the width and is not trimmed, even when AutoTrimFields is on; a shorter
        /// or equal value goes through GetAutoTrimmedField. Example: "  X" followed by 19 spaces
        /// (22 characters) is kept as its first 20 characters, leading spaces included. "  X" alone
        /// becomes "X" with trimming on, or "  X" plus 17 spaces with it off. A null value throws
        /// at value.Length.
        /// </summary>
        public String ControlNum
        {
            get {return _controlNum;}
            set
            {
                if(value.Length > 20)
                {
                    _controlNum = value.Substring(0, 20);
                }
                else
                {
                    _controlNum = GetAutoTrimmedField(value, 20);
                }
            }
        }
        // ControlType
        private String _controlType = String.Empty;
        public String ControlType
        {
            get {return _controlType;}
            set
            {
                if(value.Length > 2)
                {
                    _controlType = value.Substring(0, 2);
                }
                else
                {
                    _controlType = GetAutoTrimmedField(value, 2);
                }
            }
        }
        // AccessDate
        private String _accessDate = String.Empty;
        public String AccessDate
        {
            get {return _accessDate;}
            set
            {
                if(value.Length > 8)
                {
                    _accessDate = value.Substring(0, 8);
                }
                else
                {
                    _accessDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        //-----------------------------------------------------------------------------
        // Define/Access Fields (2/2)
        //-----------------------------------------------------------------------------
        // AccessTime
        private String _accessTime = String.Empty;
        public String AccessTime
        {
            get {return _accessTime;}
            set
            {
                if(value.Length > 4)
                {
                    _accessTime = value.Substring(0, 4);
                }
                else
                {
                    _accessTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        // AccessSecond
        private String _accessSecond = String.Empty;
        public String AccessSecond
        {
            get {return _accessSecond;}
            set
            {
                if(value.Length > 2)
                {
                    _accessSecond = value.Substring(0, 2);
                }
                else
                {
                    _accessSecond = GetAutoTrimmedField(value, 2);
                }
            }
        }
        // ActivityType
        private String _activityType = String.Empty;
        public String ActivityType
        {
            get {return _activityType;}
            set
            {
                if(value.Length > 1)
                {
                    _activityType = value.Substring(0, 1);
                }
                else
                {
                    _activityType = GetAutoTrimmedField(value, 1);
                }
            }
        }
        // WorkstationId
        private String _workstationId = String.Empty;
        /// <summary>
        /// WorkstationId is the widest field; a 300-character value keeps characters 0 to 254 and
        /// loses the rest.
        /// </summary>
        public String WorkstationId
        {
            get {return _workstationId;}
            set
            {
                if(value.Length > 255)
                {
                    _workstationId = value.Substring(0, 255);
                }
                else
                {
                    _workstationId = GetAutoTrimmedField(value, 255);
                }
            }
        }
        // ZalveroUserId
        private String _zalveroUserId = String.Empty;
        public String ZalveroUserId
        {
            get {return _zalveroUserId;}
            set
            {
                if(value.Length > 7)
                {
                    _zalveroUserId = value.Substring(0, 7);
                }
                else
                {
                    _zalveroUserId = GetAutoTrimmedField(value, 7);
                }
            }
        }
        // NetworkLogonId
        private String _networkLogonId = String.Empty;
        public String NetworkLogonId
        {
            get {return _networkLogonId;}
            set
            {
                if(value.Length > 50)
                {
                    _networkLogonId = value.Substring(0, 50);
                }
                else
                {
                    _networkLogonId = GetAutoTrimmedField(value, 50);
                }
            }
        }
        // Comments
        private String _comments = String.Empty;
        public String Comments
        {
            get {return _comments;}
            set
            {
                if(value.Length > 60)
                {
                    _comments = value.Substring(0, 60);
                }
                else
                {
                    _comments = GetAutoTrimmedField(value, 60);
                }
            }
        }
        // Filler
        private String _filler = String.Empty;
        /// <summary>
        /// Filler is the last field, occupying offsets 409 to 508 of the record text.
        /// </summary>
        public String Filler
        {
            get {return _filler;}
            set
            {
                if(value.Length > 100)
                {
                    _filler = value.Substring(0, 100);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 100);
                }
            }
        }
        //-----------------------------------------------------------------------------
        // Structural definition procedures
        //-----------------------------------------------------------------------------
        public ZalveroTrack()
        {
            // Constructor
        }
        //-----------------------------------------------------------------------------
        public void Dispose()
        {
            // Dispose(true) only sets the _disposed flag; the class declares no finalizer for
            // SuppressFinalize to skip.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        //-----------------------------------------------------------------------------
        private void Dispose(Boolean disposing)
        {
            // A second call finds the flag already set and changes nothing.
            if (!this._disposed)
            {
                this._disposed = true;
            }
        }
        //-----------------------------------------------------------------------------
        // Access procedure (1/2)
        //-----------------------------------------------------------------------------
        public String tFieldName(Int16 fieldNumber)
        {
            // Index order here is the order of fields in the record text; an index outside 0 to 10
            // returns an empty string, which the buffer loops never reach.
            switch (fieldNumber)
            {
                // Auto (1/2)
                case 0:
                    return "ControlNum";
                case 1:
                    return "ControlType";
                case 2:
                    return "AccessDate";
                case 3:
                    return "AccessTime";
                case 4:
                    return "AccessSecond";
                case 5:
                    return "ActivityType";
                case 6:
                    return "WorkstationId";
                case 7:
                    return "ZalveroUserId";
                case 8:
                    return "NetworkLogonId";
                case 9:
                    return "Comments";
                case 10:
                    return "Filler";
            }
            return String.Empty;
        }
        //-----------------------------------------------------------------------------
        public Int16 tFieldByName(String fieldName)
        {
            // Exact, case-sensitive match; any other name, including a differently cased one,
            // returns -1.
            switch (fieldName)
            {
                // Auto (1/2)
                case "ControlNum":
                    return 0;
                case "ControlType":
                    return 1;
                case "AccessDate":
                    return 2;
                case "AccessTime":
                    return 3;
                case "AccessSecond":
                    return 4;
                case "ActivityType":
                    return 5;
                case "WorkstationId":
                    return 6;
                case "ZalveroUserId":
                    return 7;
                case "NetworkLogonId":
                    return 8;
                case "Comments":
                    return 9;
                case "Filler":
                    return 10;
            }            
            return -1;
        }
        //-----------------------------------------------------------------------------
        public Int16 tFieldStartPosition(Int16 fieldNumber)
        {
            // Zero-based offsets, each the previous start plus the previous width: WorkstationId
            // starts at 37 and is 255 wide, so ZalveroUserId starts at 292. The buffer code
            // derives positions from order and widths rather than from this table, so the two must
            // be kept in step by hand. Unknown indexes return 0.
            switch (fieldNumber)
            {
                // Auto (1/2)
                case 0:
                    return 0;
                case 1:
                    return 20;
                case 2:
                    return 22;
                case 3:
                    return 30;
                case 4:
                    return 34;
                case 5:
                    return 36;
                case 6:
                    return 37;
                case 7:
                    return 292;
                case 8:
                    return 299;
                case 9:
                    return 349;
                case 10:
                    return 409;
            }
            return 0;
        }
        //-----------------------------------------------------------------------------
        public Int16 tFieldLength(Int16 fieldNumber)
        {
            // These widths drive both reading and writing of tRecBuffer and add up to 509. An
            // unknown index returns 0, and GetField treats a length of 0 as "read to the end".
            switch (fieldNumber)
            {
                // Auto (1/2)
                case 0:
                    return 20;
                case 1:
                    return 2;
                case 2:
                    return 8;
                case 3:
                    return 4;
                case 4:
                    return 2;
                case 5:
                    return 1;
                case 6:
                    return 255;
                case 7:
                    return 7;
                case 8:
                    return 50;
                case 9:
                    return 60;
                case 10:
                    return 100;
            }
            return 0;
        }
        //-----------------------------------------------------------------------------
        public String tGetFieldValue(Int16 fieldNumber)
        {
            // Returns the stored value, which is shorter than the width if trimming was on when it
            // was set; unknown indexes return an empty string.
            switch (fieldNumber)
            {
                // Auto (1/2)
                case 0:
                    return ControlNum;
                case 1:
                    return ControlType;
                case 2:
                    return AccessDate;
                case 3:
                    return AccessTime;
                case 4:
                    return AccessSecond;
                case 5:
                    return ActivityType;
                case 6:
                    return WorkstationId;
                case 7:
                    return ZalveroUserId;
                case 8:
                    return NetworkLogonId;
                case 9:
                    return Comments;
                case 10:
                    return Filler;
            }
            return String.Empty;
        }
        //-----------------------------------------------------------------------------
        // Auto (2/2)
        //-----------------------------------------------------------------------------
        public void tSetFieldValue(Int16 fieldNumber, String fieldValue)
        {
            // Assigning through the properties applies each field's cap and its trim or pad; an
            // unknown index changes nothing.
            switch (fieldNumber)
            {
                // Auto (1/2)
                case 0:
                    ControlNum = fieldValue;
                    break;
                case 1:
                    ControlType = fieldValue;
                    break;
                case 2:
                    AccessDate = fieldValue;
                    break;
                case 3:
                    AccessTime = fieldValue;
                    break;
                case 4:
                    AccessSecond = fieldValue;
                    break;
                case 5:
                    ActivityType = fieldValue;
                    break;
                case 6:
                    WorkstationId = fieldValue;
                    break;
                case 7:
                    ZalveroUserId = fieldValue;
                    break;
                case 8:
                    NetworkLogonId = fieldValue;
                    break;
                case 9:
                    Comments = fieldValue;
                    break;
                case 10:
                    Filler = fieldValue;
                    break;
            }
        }
        //-----------------------------------------------------------------------------
        public void tClearRec()
        {
            // Each field is set to an empty string through its setter. With trimming off it
            // becomes spaces of its width; with trimming on it stays empty. Either way, tRecBuffer
            // then reads as 509 spaces.
            for (Int16 f = 0; f <= tFieldCount - 1; f++)
            {
                tSetFieldValue(f, String.Empty);
            }
        }
        //-----------------------------------------------------------------------------
        public void tClone(Object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                    {
                        // Only short type names are compared, so a same-named type from another
                        // namespace passes; reading this type's tRecBuffer property from such an
                        // object then throws and lands in the catch.
                        if (sourceRecObj.GetType().Name == this.GetType().Name)
                        {
                            // The copy travels as text, so the fields are re-split and stored
                            // under this object's AutoTrimFields setting, not the source's.
                            tRecBuffer = (String)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                        }
                        else 
                        {
                            tRecBuffer = String.Empty;
                        }
                    }
                else 
                {
                    tRecBuffer = String.Empty;
                }
            }
            catch
            {
                // Any failure, like a null or different-typed source, ends with every field empty,
                // because an empty buffer makes each GetField return an empty string.
                tRecBuffer = String.Empty;
            }
        }
        //-----------------------------------------------------------------------------
        // Helper procedures
        //-----------------------------------------------------------------------------
        private String GetAutoTrimmedField(String fieldValue, Int16 fieldLength)
        {
            // Only reached for values no longer than fieldLength, so padding never exceeds the
            // width. Trim also strips leading spaces: " 12" becomes "12".
            if (_autoTrimFields)
            {
                return fieldValue.Trim();
            }
            else
            {
                return fieldValue.PadRight(fieldLength);
            }
        }
        //-----------------------------------------------------------------------------
        // Split out Separate Procedures
        //-----------------------------------------------------------------------------
        private String _recordToSplit;
        /// <summary>
        /// 1-based position of the next unread character in _recordToSplit; -1 marks the text as
        /// used up or a read as failed.
        /// </summary>
        private Int16 _nextStartField;
        //-----------------------------------------------------------------------------
        private void PrepGetField(String entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }
        //-----------------------------------------------------------------------------
        private String GetField(Int16 fieldLength)
        {
            String returnValue = String.Empty;
            try
            {
                // Once the cursor is -1, every later call returns an empty string without touching
                // the text.
                if(_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Subtracting 1 turns the 1-based cursor into Substring's zero-based
                        // index, so ControlNum is read from index 0.
                        returnValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // Marks the end when a field finishes exactly at the last character, so
                        // following fields come back empty without an exception. Example: a
                        // 37-character text fills ControlNum to ActivityType, the cursor becomes
                        // 38, which is greater than 37, and WorkstationId onward are empty.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // A length of zero or less takes everything from the cursor to the end.
                        returnValue = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                 }
            }
            catch
            {
                // Substring throws when the field runs past the end or the text is null; the
                // partial field is dropped rather than returned short, and the split stops.
                _nextStartField = -1;
                return String.Empty;
            }
            return returnValue;
        }
        //-----------------------------------------------------------------------------
        // Build Record Procedures
        //-----------------------------------------------------------------------------
        private String _recordToBuild;
        //-----------------------------------------------------------------------------
        private void PrepAddToRecord()
        {
            // Starts a fresh build; tRecBuffer's getter calls this before its AddToRecord calls.
            _recordToBuild = String.Empty;
        }
        //-----------------------------------------------------------------------------
        private void AddToRecord(String field, Int16 fieldLength)
        {
            // A positive length pads to that width, but PadRight never shortens, so a longer field
            // is kept whole; tRecBuffer passes -1 and pads before calling.
            if(fieldLength > 0)
            {
                _recordToBuild += field.PadRight(fieldLength);
            }
            else
            {
                _recordToBuild += field;
            }
        }
        //-----------------------------------------------------------------------------
        private String GetRecord(Int16 smallestLength)
        {
            String recordToSend = string.Empty;
            // Example: built text of 400 characters is padded to 509; text of 509 or more is
            // returned as it is.
            if (_recordToBuild.Length < smallestLength)
            {
                if(smallestLength > 0)
                {
                    recordToSend = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    recordToSend = _recordToBuild;
                }
            }
            else
            {
                recordToSend = _recordToBuild;
            }
            return recordToSend;
        }
    }
}
