/*
 * Holds a user entry as seven string fields decoded from a byte buffer. Assigning RecordByteArray,
 * directly or as UTF-8 text through tRecBuffer, stores the array and fills each field from it.
 * Each field is read by calling GetStringFromByteArray with that field's byte offset, length, data
 * type and bit index from the lookup tables below. The buffer is never rebuilt from the
 * properties, so the tRecBuffer getter returns the stored bytes and not later property changes.
 * Property setters cap each value at its own limit, then trim or pad it according to
 * AutoTrimFields.
 */
using System.Text;
using System;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// This structure contains information about a user, including name, organization affiliation, unique identifier, etc.
    /// </summary>
    [Serializable]
    public class User : _BaseMailObject, IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Set by Dispose(bool), which is also the only place that reads it.
        /// </summary>
        bool _disposed;
        /// <summary>
        /// GetAutoTrimmedField reads this on each property assignment. Changing it does not revisit
        /// values already stored. It defaults to false, so values are padded.
        /// </summary>
        public bool AutoTrimFields
        { get; set; }

        // Internal variable to track fixed record length.
        short _fixedRecordLength = 364;
        /// <summary>
        /// Gets an integer indicating the number of fields in this structure.
        /// </summary>
        public int tFieldCount
        { get { return _fieldCount; } }
        /// <summary>
        /// Seven fields numbered 0 to 6, which the RecordByteArray setter and tClearRec loop over.
        /// The last slot ends at 348 + 16 = 364, the fixed record length.
        /// </summary>
        int _fieldCount = 7;
        /// <summary>
        /// Gets a System.Int16 indicating the fixed record length.
        /// </summary>
        public short tFixedRecLen
        { get { return _fixedRecordLength; } }
        /// <summary>
        /// Gets/sets the record for data transfer.
        /// </summary>
        public string tRecBuffer
        {
            // Decodes the whole stored array as UTF-8. Right after construction this gives 16384
            // characters that are mostly null characters.
            get { return Encoding.UTF8.GetString(RecordByteArray); }

            // Encodes the text as UTF-8 and assigns it to RecordByteArray, which parses all fields
            // again. Offsets count bytes, so a character that needs two bytes, such as 'é', shifts
            // every later field by one.
            set { RecordByteArray = Encoding.UTF8.GetBytes(value.ToCharArray()); }
        }
        /// <summary>
        /// May be used to gets/sets the record for data transfer.
        /// </summary>
        public byte[] RecordByteArray
        {
            // Returns the stored array itself. Edits a caller makes to it show up in tRecBuffer
            // but not in the properties until the array is assigned again.
            get { return _recordByteArray; }
            set 
            {
                // Keeps the caller's array by reference rather than copying it.
                _recordByteArray = value;
                for(short idx = 0; idx < tFieldCount; idx++)
                {
                    // Each field is read on its own from its table offset, so bytes between slots
                    // are skipped. For example, DisplayName comes from bytes 66 to 315.
                    tSetFieldValue(idx, GetStringFromByteArray(_recordByteArray, tFieldStartPosition(idx), tFieldLength(idx), GetFieldType(idx), GetBitFieldIndex(idx)));
                }
            }
        }
        /// <summary>
        /// Internal record byte array.
        /// </summary>
        byte[] _recordByteArray;


        /// <summary>
        /// The setter caps this at 36 characters; its buffer slot is 16 bytes at offset 0.
        /// </summary>
        string _userId = string.Empty;
        /// <summary>
        /// Gets/Sets the system defined identifier of the user entry.
        /// </summary>
        public string UserID
        {
            get { return _userId; }
            set 
            {
                // A longer value keeps its first 36 characters and is not trimmed. Otherwise
                // GetAutoTrimmedField applies, so "u1" gets 34 trailing spaces when AutoTrimFields
                // is off.
                if (value.Length > 36)  { _userId = value.Substring(0, 36); }
                else { _userId = GetAutoTrimmedField(value, 36); }
            }
        }

        /// <summary>
        /// The cap is 50 characters; the slot is 50 bytes at offset 16.
        /// </summary>
        string _foreignUserId = string.Empty;
        /// <summary>
        /// Gets/Sets the foreign user identifier of the user entry.
        /// </summary>
        public string ForeignUserID
        {
            get { return _foreignUserId; }
            set 
            {
                if (value.Length > 50)  { _foreignUserId = value.Substring(0, 50); }
                else { _foreignUserId = GetAutoTrimmedField(value, 50); }
            }
        }

        /// <summary>
        /// The cap is 250 characters; the slot is 250 bytes at offset 66.
        /// </summary>
        string _displayName = string.Empty;
        /// <summary>
        /// Gets/Sets the user's display name.
        /// </summary>
        public string DisplayName
        {
            get { return _displayName; }
            set 
            {
                if (value.Length > 250)  { _displayName = value.Substring(0, 250); }
                else { _displayName = GetAutoTrimmedField(value, 250); }
            }
        }

        /// <summary>
        /// The cap is 4 characters; the slot is 4 bytes at offset 319 and is read with the Integer
        /// data type.
        /// </summary>
        string _status = string.Empty;
        /// <summary>
        /// Gets/Sets the current status of the user.
        /// </summary>
        public string Status
        {
            get { return _status; }
            set 
            {
                if (value.Length > 4)  { _status = value.Substring(0, 4); }
                else { _status = GetAutoTrimmedField(value, 4); }
            }
        }

        /// <summary>
        /// The cap is 17 characters; the slot is 8 bytes at offset 323 and is read with the
        /// Currency data type. tFieldName spells this field ModifiedTimeUTC.
        /// </summary>
        string _modifiedTimeUtc = string.Empty;
        /// <summary>
        /// Gets/Sets the UTC time this record was last modified.
        /// </summary>
        public string ModifiedTimeUtc
        {
            get { return _modifiedTimeUtc; }
            set 
            {
                if (value.Length > 17)  { _modifiedTimeUtc = value.Substring(0, 17); }
                else { _modifiedTimeUtc = GetAutoTrimmedField(value, 17); }
            }
        }

        /// <summary>
        /// The cap is 36 characters; the slot is 16 bytes at offset 331. The field name is
        /// ModifiedUserID.
        /// </summary>
        string _modifiedUserId = string.Empty;
        /// <summary>
        /// Gets/Sets the UserID of the last user who modified this entry.
        /// </summary>
        public string ModifiedUserId
        {
            get { return _modifiedUserId; }
            set 
            {
                if (value.Length > 36)  { _modifiedUserId = value.Substring(0, 36); }
                else { _modifiedUserId = GetAutoTrimmedField(value, 36); }
            }
        }

        /// <summary>
        /// The cap is 36 characters; the slot is 16 bytes at offset 348, the last slot. The field
        /// name is OrganizationID.
        /// </summary>
        string _organizationId = string.Empty;
        /// <summary>
        /// Gets/Sets the system defined identifier of the organization entry.
        /// </summary>
        public string OrganizationId
        {
            get { return _organizationId; }
            set 
            {
                if (value.Length > 36)  { _organizationId = value.Substring(0, 36); }
                else { _organizationId = GetAutoTrimmedField(value, 36); }
            }
        }


        /// <summary>
        /// Instantiates a new instance of the User structure.
        /// </summary>
        public User() 
        {
            // Starts with a zero-filled 16384-byte buffer but parses nothing here. The fields keep
            // their empty initial values until RecordByteArray or tRecBuffer is assigned.
            _recordByteArray = new byte[16384];
        }

        /// <summary>
        /// Disposes of resources allocated by this instance.
        /// </summary>
        public void Dispose()
        {
            // Only sets _disposed. The buffer stays in place, and no other member checks the flag.
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        
        /// <summary>
        /// Disposes of resources allocated by this instance.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if(!_disposed)
            { 
                _disposed = true;
            }
        }
        
        /// <summary>
        /// Returns the field name for a given field identifier.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            // tFieldByName expects exactly these strings, and three of them differ in case from
            // the property names.
            switch(fieldNumber) 
            {
                case 0:
                    return "UserID";
                case 1:
                    return "ForeignUserID";
                case 2:
                    return "DisplayName";
                case 3:
                    return "Status";
                case 4:
                    return "ModifiedTimeUTC";
                case 5:
                    return "ModifiedUserID";
                case 6:
                    return "OrganizationID";
                default:
                    return string.Empty;
            }
        }
        
        /// <summary>
        /// Returns the field identifier for a given field name.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            // Matching is exact and case-sensitive, so "ModifiedTimeUtc", spelled as in the
            // property, gives -1.
            switch(fieldName)
            {
                case "UserID":
                    return 0;
                case "ForeignUserID":
                    return 1;
                case "DisplayName":
                    return 2;
                case "Status":
                    return 3;
                case "ModifiedTimeUTC":
                    return 4;
                case "ModifiedUserID":
                    return 5;
                case "OrganizationID":
                    return 6;
                default:
                    return -1;
            }
        }
        
        /// <summary>
        /// Returns the character position within a record at which a field begins.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            // Zero-based byte offsets that the RecordByteArray setter uses directly. They are not
            // contiguous: DisplayName ends at 315 and Status starts at 319, and ModifiedUserId
            // ends at 346 and OrganizationId starts at 348. Bytes 316 to 318 and byte 347
            // therefore belong to no field.
            switch(fieldNumber) 
            {
                case 0:
                    return 0;
                case 1:
                    return 16;
                case 2:
                    return 66;
                case 3:
                    return 319;
                case 4:
                    return 323;
                case 5:
                    return 331;
                case 6:
                    return 348;
                default:
                    // Unknown numbers give 0, the same as field 0.
                    return 0;
            }
        }
        
        /// <summary>
        /// Returns the length in bytes of a field.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            // Lengths in bytes of the buffer, paired with tFieldStartPosition. Unknown numbers
            // give 0.
            switch(fieldNumber) 
            {
                case 0:
                    return 16;
                case 1:
                    return 50;
                case 2:
                    return 250;
                case 3:
                    return 4;
                case 4:
                    return 8;
                case 5:
                    return 16;
                case 6:
                    return 16;
                default:
                    return 0;
            }
        }
        
        /// <summary>
        /// Gets the value of a field indicated by a field identifier.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            // Returns the property values. These can differ from tRecBuffer once a property has
            // been assigned directly.
            switch(fieldNumber) 
            {
                case 0:
                    return UserID;
                case 1:
                    return ForeignUserID;
                case 2:
                    return DisplayName;
                case 3:
                    return Status;
                case 4:
                    return ModifiedTimeUtc;
                case 5:
                    return ModifiedUserId;
                case 6:
                    return OrganizationId;
                default:
                    return string.Empty;
            }
        }
        
        /// <summary>
        /// Sets the value of a field indicated by a field number.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // Goes through the property setters so caps and AutoTrimFields apply, but never writes
            // to the byte buffer. Numbers outside 0 to 6 are ignored.
            switch(fieldNumber) 
            {
                case 0:
                    UserID = fieldValue;
                    break;
                case 1:
                    ForeignUserID = fieldValue;
                    break;
                case 2:
                    DisplayName = fieldValue;
                    break;
                case 3:
                    Status = fieldValue;
                    break;
                case 4:
                    ModifiedTimeUtc = fieldValue;
                    break;
                case 5:
                    ModifiedUserId = fieldValue;
                    break;
                case 6:
                    OrganizationId = fieldValue;
                    break;
            }
        }
        /// <summary>
        /// Empties only the seven properties, so RecordByteArray and tRecBuffer still return the
        /// old bytes.
        /// </summary>
        public void tClearRec()
        {
            for(short idx = 0; idx <= tFieldCount - 1; idx++)
            {
                tSetFieldValue(idx, string.Empty);
            }
        }
        /// <summary>
        /// Matches types by simple name, then reads the source's RecordByteArray through reflection
        /// and assigns it here, so both instances hold the same array object. A null source, a
        /// differently named one, or any exception assigns an empty array instead, and the fields
        /// are re-derived from that array.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if(sourceRecObj != null)
                {
                    if(sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        RecordByteArray = (byte[]) this.GetType().GetProperty("RecordByteArray").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        RecordByteArray = new byte[0];
                    }
                }
                else
                {
                    RecordByteArray = new byte[0];
                }
            }
            catch
            {
                RecordByteArray = new byte[0];
            }
        }
        
        /// <summary>
        /// Setters call this only for values within their cap. For example, Status "OK" becomes
        /// "OK" plus two spaces when padding, and stays "OK" when trimming.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            return (AutoTrimFields)  ?   fieldValue.Trim() : fieldValue.PadRight(fieldLength);
        }

        /// <summary>
        /// Scratch text for PrepAddToRecord, AddToRecord and GetRecord, which must be called in
        /// that order. The byte-based tRecBuffer here does not use them.
        /// </summary>
        string _recordToBuild = string.Empty; 
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// A non-negative length pads up to that width and never truncates; a negative length
        /// appends the text as is.
        /// </summary>
        private void AddToRecord(string field, int fieldLength)
        {
            if(fieldLength > -1)  { _recordToBuild += field.PadRight(fieldLength); }
            else  { _recordToBuild += field; }
        }

        /// <summary>
        /// Takes a zero-based start and returns a slice only when the start is above 0 and start
        /// plus length is strictly below the text length. In a 20-character text, start 5 with
        /// length 4 gives characters 5 to 8. Start 16 with length 4 gives an empty string, and so
        /// does start 0. A length of 0 or less takes the rest of the text from the start.
        /// </summary>
        private string GetField(string entireRecord, short fieldStartPosition, short fieldLength)
        {
            string tmpField = string.Empty;
            try
            {
                if((fieldStartPosition > 0) && (fieldStartPosition + fieldLength < entireRecord.Length))
                {
                    if(fieldLength > 0)  { tmpField = entireRecord.Substring(fieldStartPosition, fieldLength); }
                    else  { tmpField = entireRecord.Substring(fieldStartPosition, entireRecord.Length - fieldStartPosition); }
                }
            }
            catch
            {
                return string.Empty;
            }
            return tmpField;
        }

        /// <summary>
        /// Pads to smallestLength when the text is shorter and never truncates.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string entireRecord = string.Empty;
            if(_recordToBuild.Length < smallestLength)
            {
                if(smallestLength > 0)  { entireRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength); }
                else  { entireRecord = _recordToBuild; }
            }
            else  { entireRecord = _recordToBuild; }
            return entireRecord;
        }
        /// <summary>
        /// Supplies the data type passed to GetStringFromByteArray for each field. Unknown numbers
        /// give the enum's default value.
        /// </summary>
        private BtrDataType GetFieldType(short fieldNumber)
        {
            switch(fieldNumber) 
            {
                case 0:
                    return BtrDataType.StringZ;
                case 1:
                    return BtrDataType.StringColl;
                case 2:
                    return BtrDataType.StringColl;
                case 3:
                    return BtrDataType.Integer;
                case 4:
                    return BtrDataType.Currency;
                case 5:
                    return BtrDataType.StringZ;
                case 6:
                    return BtrDataType.StringZ;
                default:
                    return default(BtrDataType);
            }
        }
        /// <summary>
        /// Every field, and any unknown number, returns -1.
        /// </summary>
        private short GetBitFieldIndex(short fieldNumber)
        {
            switch(fieldNumber) 
            {
                case 0:
                    return -1;
                case 1:
                    return -1;
                case 2:
                    return -1;
                case 3:
                    return -1;
                case 4:
                    return -1;
                case 5:
                    return -1;
                case 6:
                    return -1;
                default:
                    return -1;
            }
        }
    }
}
