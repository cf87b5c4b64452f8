/*
 * Keeps one 222-character fixed-width text record as eighteen string fields, with LicenseNum first
 * and Filler last, and converts between the joined text and those fields. Field properties cap
 * each value at its width and then trim it or right-pad it with spaces according to
 * AutoTrimFields. The tRecBuffer getter joins the padded values in index order. Its setter cuts
 * incoming text in that same order with a cursor and stores each piece through tSetFieldValue, so
 * capping and trimming also apply to parsed text. The name, width, getter and setter switches must
 * all agree on each field's index, and _fieldCount must equal their number.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Serializers that honour this attribute copy every instance field, the build and split
    /// scratch fields included.
    /// </summary>
    [Serializable()]
    public class imcpvsw : IDisposable, IZalveroCommonObject
    {
        //-----------------------------------------------------------------------------
        // Define structure properties
        //-----------------------------------------------------------------------------
        private Boolean _disposed;
        //-----------------------------------------------------------------------------
        private Boolean _autoTrimFields;
        /// <summary>
        /// true makes setters trim values that fit their width; false, the default, pads them with
        /// spaces to the width.
        /// </summary>
        public Boolean AutoTrimFields
        {
            get {return _autoTrimFields;}
            set
            {
                _autoTrimFields = value;
                // Rewriting the buffer with its own text re-runs every setter, so stored values
                // follow the new setting at once. Example: QuestID "AB1" is held as "AB1" plus 4
                // spaces while trimming is off. After switching trimming on, the rebuilt text
                // carries those 7 characters back into the setter, which trims them to "AB1";
                // switching it off again pads them back to 7.
                tRecBuffer = tRecBuffer;
            }
        }
        /// <summary>
        /// Loop bound for every index walk; _fieldCount is 18, covering indexes 0 to 17.
        /// </summary>
        public Int32 tFieldCount
        {
            get {return _fieldCount;}
        }
        /// <summary>
        /// 222 is the sum of all eighteen widths and the offset just past Filler (176 + 46).
        /// </summary>
        public Int16 tFixedRecLen
        {
            get {return _fixedRecordLength;}
        }
        public String tRecBuffer
        {
            get
            {
                // Empties the scratch text so each read builds from nothing instead of appending
                // to the last result.
                PrepAddToRecord();

                for (Int16 d = 0; d <= tFieldCount - 1; d++)
                {
                    if (tFieldName(d) != "VarPortion")
                    {
                        // Padding happens here and AddToRecord receives -1, so the value is
                        // appended as padded. A trimmed value still fills its width, which keeps
                        // later offsets fixed: with trimming on, UserCount "5" is emitted as "5  "
                        // and InstalledYN stays at offset 174. Because no setter stores more than
                        // its width, the joined text is always exactly 222 characters.
                        AddToRecord(tGetFieldValue(d).PadRight(tFieldLength(d)), -1);
                    }
                    else if (tFieldName(d) == "VarPortion")
                    {
                        // A field named VarPortion would be appended at whatever length it holds.
                        AddToRecord(tGetFieldValue(d), -1);       
                    }
                }

                // GetRecord pads to at least 222 characters and never cuts longer text.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Resets the cursor to the first character of the new text; fields must be read in
                // index order, since each GetField call continues from the previous one.
                PrepGetField(value);
                for (Int16 d = 0; d <= tFieldCount - 1; d++)
                {
                    if (tFieldName(d) != "VarPortion")
                    {
                        // Example of a short text: 120 characters fill LicenseNum, QuestID,
                        // QuestLocation and SerialNum (offsets 0 to 112). DatePurchased needs
                        // offsets 113 to 120, so the read fails and the seven characters at 113 to
                        // 119 are dropped. DatePurchased and every field after it come back empty.
                        // Text beyond 222 characters is never read.
                        tSetFieldValue(d, GetField(tFieldLength(d)));
                    }
                    else if (tFieldName(d) == "VarPortion")
                    {
                        // A VarPortion field would take all text left from the cursor onward.
                        tSetFieldValue(d, GetField(-1));
                    }
                }
            }
        }
        //-----------------------------------------------------------------------------
        // Define field constants
        //-----------------------------------------------------------------------------
        private Int16 _fixedRecordLength = 222;
        private Int32 _fieldCount = 18;
        //-----------------------------------------------------------------------------
        // Define/Access Fields (1/2)
        //-----------------------------------------------------------------------------
        // LicenseNum
        private String _licenseNum = String.Empty;
        /// <summary>
        /// Every setter here follows this shape with its own width. A longer value is cut to the
        /// width with no trimming, even when AutoTrimFields is on; a value that fits is trimmed or
        /// padded by GetAutoTrimmedField. Example: "ABCDE" becomes "ABCD". "AB" becomes "AB" with
        /// trimming on, or "AB  " with it off. " AB " is exactly 4 characters, so it is not cut,
        /// and becomes "AB" with trimming on. A null value throws at value.Length.
        /// </summary>
        public String LicenseNum
        {
            get {return _licenseNum;}
            set
            {
                if(value.Length > 4)
                {
                    _licenseNum = value.Substring(0, 4);
                }
                else
                {
                    _licenseNum = GetAutoTrimmedField(value, 4);
                }
            }
        }
        //-----------------------------------------------------------------------------
        // Define/Access Fields (2/2)
        //-----------------------------------------------------------------------------
        // QuestID
        private String _questID = String.Empty;
        /// <summary>
        /// Seven characters at offsets 4 to 10; "ABCDEFGH" is stored as "ABCDEFG".
        /// </summary>
        public String QuestID
        {
            get {return _questID;}
            set
            {
                if(value.Length > 7)
                {
                    _questID = value.Substring(0, 7);
                }
                else
                {
                    _questID = GetAutoTrimmedField(value, 7);
                }
            }
        }
        // QuestLocation
        private String _questLocation = String.Empty;
        public String QuestLocation
        {
            get {return _questLocation;}
            set
            {
                if(value.Length > 2)
                {
                    _questLocation = value.Substring(0, 2);
                }
                else
                {
                    _questLocation = GetAutoTrimmedField(value, 2);
                }
            }
        }
        // SerialNum
        private String _serialNum = String.Empty;
        /// <summary>
        /// SerialNum is the widest field at 100 characters, offsets 13 to 112; a longer serial
        /// loses everything after its hundredth character.
        /// </summary>
        public String SerialNum
        {
            get {return _serialNum;}
            set
            {
                if(value.Length > 100)
                {
                    _serialNum = value.Substring(0, 100);
                }
                else
                {
                    _serialNum = GetAutoTrimmedField(value, 100);
                }
            }
        }
        // DatePurchased
        private String _datePurchased = String.Empty;
        /// <summary>
        /// The date and time fields hold plain text: nothing here checks their format, so any value
        /// up to 8 characters is kept as given, padded to 8 when trimming is off.
        /// </summary>
        public String DatePurchased
        {
            get {return _datePurchased;}
            set
            {
                if(value.Length > 8)
                {
                    _datePurchased = value.Substring(0, 8);
                }
                else
                {
                    _datePurchased = GetAutoTrimmedField(value, 8);
                }
            }
        }
        // CreatedDate
        private String _createdDate = String.Empty;
        public String CreatedDate
        {
            get {return _createdDate;}
            set
            {
                if(value.Length > 8)
                {
                    _createdDate = value.Substring(0, 8);
                }
                else
                {
                    _createdDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        // CreatedTime
        private String _createdTime = String.Empty;
        /// <summary>
        /// Four characters; "12345" is stored as "1234".
        /// </summary>
        public String CreatedTime
        {
            get {return _createdTime;}
            set
            {
                if(value.Length > 4)
                {
                    _createdTime = value.Substring(0, 4);
                }
                else
                {
                    _createdTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        // CreatedID
        private String _createdID = String.Empty;
        public String CreatedID
        {
            get {return _createdID;}
            set
            {
                if(value.Length > 7)
                {
                    _createdID = value.Substring(0, 7);
                }
                else
                {
                    _createdID = GetAutoTrimmedField(value, 7);
                }
            }
        }
        // ModifiedDate
        private String _modifiedDate = String.Empty;
        /// <summary>
        /// ModifiedDate and ModifiedTime sit at offsets 140 and 148, directly after CreatedID.
        /// </summary>
        public String ModifiedDate
        {
            get {return _modifiedDate;}
            set
            {
                if(value.Length > 8)
                {
                    _modifiedDate = value.Substring(0, 8);
                }
                else
                {
                    _modifiedDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        // ModifiedTime
        private String _modifiedTime = String.Empty;
        public String ModifiedTime
        {
            get {return _modifiedTime;}
            set
            {
                if(value.Length > 4)
                {
                    _modifiedTime = value.Substring(0, 4);
                }
                else
                {
                    _modifiedTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        // ModifiedID
        private String _modifiedID = String.Empty;
        public String ModifiedID
        {
            get {return _modifiedID;}
            set
            {
                if(value.Length > 7)
                {
                    _modifiedID = value.Substring(0, 7);
                }
                else
                {
                    _modifiedID = GetAutoTrimmedField(value, 7);
                }
            }
        }
        // Version
        private String _version = String.Empty;
        /// <summary>
        /// Ten characters; "ABCDEFGHIJKL" keeps "ABCDEFGHIJ".
        /// </summary>
        public String Version
        {
            get {return _version;}
            set
            {
                if(value.Length > 10)
                {
                    _version = value.Substring(0, 10);
                }
                else
                {
                    _version = GetAutoTrimmedField(value, 10);
                }
            }
        }
        // WorkGroupYN
        private String _workGroupYN = String.Empty;
        /// <summary>
        /// One-character field: "Yes" is stored as "Y". An empty value becomes a single space with
        /// trimming off, and stays empty with it on.
        /// </summary>
        public String WorkGroupYN
        {
            get {return _workGroupYN;}
            set
            {
                if(value.Length > 1)
                {
                    _workGroupYN = value.Substring(0, 1);
                }
                else
                {
                    _workGroupYN = GetAutoTrimmedField(value, 1);
                }
            }
        }
        // UnlimiitedYN
        private String _unlimiitedYN = String.Empty;
        public String UnlimiitedYN
        {
            get {return _unlimiitedYN;}
            set
            {
                if(value.Length > 1)
                {
                    _unlimiitedYN = value.Substring(0, 1);
                }
                else
                {
                    _unlimiitedYN = GetAutoTrimmedField(value, 1);
                }
            }
        }
        // UserCount
        private String _userCount = String.Empty;
        /// <summary>
        /// Held as text of width 3: "1000" is cut to "100", and " 5" becomes "5" with trimming on
        /// or " 5 " with it off.
        /// </summary>
        public String UserCount
        {
            get {return _userCount;}
            set
            {
                if(value.Length > 3)
                {
                    _userCount = value.Substring(0, 3);
                }
                else
                {
                    _userCount = GetAutoTrimmedField(value, 3);
                }
            }
        }
        // InstalledYN
        private String _installedYN = String.Empty;
        public String InstalledYN
        {
            get {return _installedYN;}
            set
            {
                if(value.Length > 1)
                {
                    _installedYN = value.Substring(0, 1);
                }
                else
                {
                    _installedYN = GetAutoTrimmedField(value, 1);
                }
            }
        }
        // ActiveYN
        private String _activeYN = String.Empty;
        public String ActiveYN
        {
            get {return _activeYN;}
            set
            {
                if(value.Length > 1)
                {
                    _activeYN = value.Substring(0, 1);
                }
                else
                {
                    _activeYN = GetAutoTrimmedField(value, 1);
                }
            }
        }
        // Filler
        private String _filler = String.Empty;
        /// <summary>
        /// Filler closes the record at offsets 176 to 221.
        /// </summary>
        public String Filler
        {
            get {return _filler;}
            set
            {
                if(value.Length > 46)
                {
                    _filler = value.Substring(0, 46);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 46);
                }
            }
        }
        //-----------------------------------------------------------------------------
        // Structural definition procedures
        //-----------------------------------------------------------------------------
        public imcpvsw()
        {
            // Constructor
        }
        //-----------------------------------------------------------------------------
        public void Dispose()
        {
            // Dispose(true) only sets _disposed; the class declares no finalizer for
            // SuppressFinalize to skip.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        //-----------------------------------------------------------------------------
        private void Dispose(Boolean disposing)
        {
            // A repeat call sees the flag set and changes nothing.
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
            // The index order here is the field order in the record text; indexes outside 0 to 17
            // return an empty string.
            switch (fieldNumber)
            {
                // User (1/2)
                case 0:
                    return "LicenseNum";
                // Auto (1/2)
                case 1:
                    return "QuestID";
                case 2:
                    return "QuestLocation";
                case 3:
                    return "SerialNum";
                case 4:
                    return "DatePurchased";
                case 5:
                    return "CreatedDate";
                case 6:
                    return "CreatedTime";
                case 7:
                    return "CreatedID";
                case 8:
                    return "ModifiedDate";
                case 9:
                    return "ModifiedTime";
                case 10:
                    return "ModifiedID";
                case 11:
                    return "Version";
                case 12:
                    return "WorkGroupYN";
                case 13:
                    return "UnlimiitedYN";
                case 14:
                    return "UserCount";
                case 15:
                    return "InstalledYN";
                case 16:
                    return "ActiveYN";
                case 17:
                    return "Filler";
            }
            return String.Empty;
        }
        //-----------------------------------------------------------------------------
        public Int16 tFieldByName(String fieldName)
        {
            // Case-sensitive exact match; "licensenum" or any unlisted name returns -1.
            switch (fieldName)
            {
                // User (1/2)
                case "LicenseNum":
                    return 0;
                // Auto (1/2)
                case "QuestID":
                    return 1;
                case "QuestLocation":
                    return 2;
                case "SerialNum":
                    return 3;
                case "DatePurchased":
                    return 4;
                case "CreatedDate":
                    return 5;
                case "CreatedTime":
                    return 6;
                case "CreatedID":
                    return 7;
                case "ModifiedDate":
                    return 8;
                case "ModifiedTime":
                    return 9;
                case "ModifiedID":
                    return 10;
                case "Version":
                    return 11;
                case "WorkGroupYN":
                    return 12;
                case "UnlimiitedYN":
                    return 13;
                case "UserCount":
                    return 14;
                case "InstalledYN":
                    return 15;
                case "ActiveYN":
                    return 16;
                case "Filler":
                    return 17;
            }            
            return -1;
        }
        //-----------------------------------------------------------------------------
        public Int16 tFieldStartPosition(Int16 fieldNumber)
        {
            // Offsets are running sums of the widths: SerialNum starts at 13 and is 100 wide, so
            // DatePurchased starts at 113. tRecBuffer finds fields by order and width rather than
            // from this table, so any width change must be carried into every later offset here by
            // hand. Unknown indexes give 0.
            switch (fieldNumber)
            {
                // User (1/2)
                case 0:
                    return 0;
                // Auto (1/2)
                case 1:
                    return 4;
                case 2:
                    return 11;
                case 3:
                    return 13;
                case 4:
                    return 113;
                case 5:
                    return 121;
                case 6:
                    return 129;
                case 7:
                    return 133;
                case 8:
                    return 140;
                case 9:
                    return 148;
                case 10:
                    return 152;
                case 11:
                    return 159;
                case 12:
                    return 169;
                case 13:
                    return 170;
                case 14:
                    return 171;
                case 15:
                    return 174;
                case 16:
                    return 175;
                case 17:
                    return 176;
            }
            return 0;
        }
        //-----------------------------------------------------------------------------
        public Int16 tFieldLength(Int16 fieldNumber)
        {
            // Widths used to build and split tRecBuffer, summing to 222; an unknown index gives 0,
            // which GetField reads as "take the rest".
            switch (fieldNumber)
            {
                // User (1/2)
                case 0:
                    return 4;
                // Auto (1/2)
                case 1:
                    return 7;
                case 2:
                    return 2;
                case 3:
                    return 100;
                case 4:
                    return 8;
                case 5:
                    return 8;
                case 6:
                    return 4;
                case 7:
                    return 7;
                case 8:
                    return 8;
                case 9:
                    return 4;
                case 10:
                    return 7;
                case 11:
                    return 10;
                case 12:
                    return 1;
                case 13:
                    return 1;
                case 14:
                    return 3;
                case 15:
                    return 1;
                case 16:
                    return 1;
                case 17:
                    return 46;
            }
            return 0;
        }
        //-----------------------------------------------------------------------------
        public String tGetFieldValue(Int16 fieldNumber)
        {
            // The value comes back as stored, so it is shorter than its width if trimming was on
            // when it was set; unknown indexes give an empty string.
            switch (fieldNumber)
            {
                // User (1/2)
                case 0:
                    return LicenseNum;
                // Auto (1/2)
                case 1:
                    return QuestID;
                case 2:
                    return QuestLocation;
                case 3:
                    return SerialNum;
                case 4:
                    return DatePurchased;
                case 5:
                    return CreatedDate;
                case 6:
                    return CreatedTime;
                case 7:
                    return CreatedID;
                case 8:
                    return ModifiedDate;
                case 9:
                    return ModifiedTime;
                case 10:
                    return ModifiedID;
                case 11:
                    return Version;
                case 12:
                    return WorkGroupYN;
                case 13:
                    return UnlimiitedYN;
                case 14:
                    return UserCount;
                case 15:
                    return InstalledYN;
                case 16:
                    return ActiveYN;
                case 17:
                    return Filler;
            }
            return String.Empty;
        }
        //-----------------------------------------------------------------------------
        // User (2/2)
        //-----------------------------------------------------------------------------
        public void tSetFieldValue(Int16 fieldNumber, String fieldValue)
        {
            // Goes through the properties so each cap and trim or pad applies; an unknown index is
            // ignored.
            switch (fieldNumber)
            {
                // User (1/2)
                case 0:
                    LicenseNum = fieldValue;
                    break;
                // Auto (1/2)
                case 1:
                    QuestID = fieldValue;
                    break;
                case 2:
                    QuestLocation = fieldValue;
                    break;
                case 3:
                    SerialNum = fieldValue;
                    break;
                case 4:
                    DatePurchased = fieldValue;
                    break;
                case 5:
                    CreatedDate = fieldValue;
                    break;
                case 6:
                    CreatedTime = fieldValue;
                    break;
                case 7:
                    CreatedID = fieldValue;
                    break;
                case 8:
                    ModifiedDate = fieldValue;
                    break;
                case 9:
                    ModifiedTime = fieldValue;
                    break;
                case 10:
                    ModifiedID = fieldValue;
                    break;
                case 11:
                    Version = fieldValue;
                    break;
                case 12:
                    WorkGroupYN = fieldValue;
                    break;
                case 13:
                    UnlimiitedYN = fieldValue;
                    break;
                case 14:
                    UserCount = fieldValue;
                    break;
                case 15:
                    InstalledYN = fieldValue;
                    break;
                case 16:
                    ActiveYN = fieldValue;
                    break;
                case 17:
                    Filler = fieldValue;
                    break;
            }
        }
        //-----------------------------------------------------------------------------
        public void tClearRec()
        {
            // Clearing through the setters leaves space-filled fields when trimming is off and
            // empty ones when it is on; tRecBuffer reads as 222 spaces in both cases.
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
                        // Only short type names are compared. An object whose type merely shares
                        // the name passes, and then reading this type's tRecBuffer property from
                        // it throws into the catch.
                        if (sourceRecObj.GetType().Name == this.GetType().Name)
                        {
                            // The source's text is re-split here, so stored values follow this
                            // object's AutoTrimFields, not the source's: a trimmed source copied
                            // into a non-trimming target ends up padded.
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
                // A null source, a different type or any failure leaves every field empty, since
                // an empty buffer makes each GetField return an empty string.
                tRecBuffer = String.Empty;
            }
        }
        //-----------------------------------------------------------------------------
        // Helper procedures
        //-----------------------------------------------------------------------------
        private String GetAutoTrimmedField(String fieldValue, Int16 fieldLength)
        {
            // Reached only from setters for values that fit, so padding never goes past the width.
            // Trim removes spaces on both sides: " 07 " becomes "07".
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
        /// 1-based index of the next character to read; -1 means no more reads, whether the text
        /// ended or a read failed.
        /// </summary>
        private Int16 _nextStartField;
        //-----------------------------------------------------------------------------
        private void PrepGetField(String entireRecord)
        {
            // Stores the text as given, null included; nothing is checked until the first GetField
            // call.
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }
        //-----------------------------------------------------------------------------
        private String GetField(Int16 fieldLength)
        {
            String returnValue = String.Empty;
            try
            {
                // With the cursor at -1, later calls return an empty string without reading.
                if(_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // The cursor is 1-based, so 1 is subtracted for Substring; LicenseNum is
                        // read from index 0 for 4 characters.
                        returnValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // Ends the split cleanly when a field stops exactly at the last character.
                        // Example: a 113-character text ends with SerialNum, the cursor moves to
                        // 114, which is greater than 113, and DatePurchased onward are empty with
                        // no exception.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // A length of zero or less takes the rest of the text from the cursor.
                        returnValue = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                 }
            }
            catch
            {
                // A field running past the end, or null text, makes Substring throw; the partial
                // field is discarded rather than returned short, and the cursor stops further
                // reads.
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
            // tRecBuffer's getter calls this first so each build starts empty.
            _recordToBuild = String.Empty;
        }
        //-----------------------------------------------------------------------------
        private void AddToRecord(String field, Int16 fieldLength)
        {
            // Positive lengths pad to that width, but PadRight never shortens, so longer input is
            // kept whole; tRecBuffer passes -1 after padding itself.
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
            // Example: a build of 200 characters comes back padded to 222; one of 222 or more is
            // returned unchanged.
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
