/*
 * Holds one folder record as twelve string fields backed by a fixed-layout byte buffer, and
 * converts between the two forms. Assigning RecordByteArray or tRecBuffer decodes each field
 * through the base class's GetStringFromByteArray, using the start, length, type and bit-index
 * tables below. Each decoded value is then passed through its property setter, which caps it and
 * then trims or pads it. MbFolderID and MailboxID also write their value back into the buffer.
 * Index-based accessors let callers walk fields 0 to tFieldCount - 1 generically, and private
 * helpers build or split a flat string record with a moving cursor.
 */
using System;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable]
    public class MbFolder : _BaseMailObject, IDisposable, IZalveroCommonObject
    {
        private bool _disposed;
        /// <summary>
        /// When true, setters trim surrounding whitespace instead of padding to the field's
        /// character cap. It affects only values assigned afterwards; values already stored are not
        /// rewritten.
        /// </summary>
        private bool _autoTrimFields = false;

        /// <summary>
        /// Byte length of one record: the last field starts at 167 and spans 16 bytes, ending at
        /// 183.
        /// </summary>
        private short _fixedRecordLength = 183;
        /// <summary>
        /// Fields are addressed by index 0 through 11 in every lookup switch below.
        /// </summary>
        private int _fieldCount = 12;
        private string _mbFolderID = string.Empty;
        private string _mbFolderID_Master = string.Empty;
        private string _organizationID = string.Empty;
        private string _mailboxID = string.Empty;
        private string _mbFolderID_Parent = string.Empty;
        private string _displayNameShort = string.Empty;
        private string _displayNameLong = string.Empty;
        private string _siblingPosition = string.Empty;
        private string _folderType = string.Empty;
        private string _status = string.Empty;
        private string _modifiedTimeUTC = string.Empty;
        private string _modifiedUserID = string.Empty;

        // for string manipulation
        private string _recordToSplit = null;
        /// <summary>
        /// Cursor for GetField: the 1-based position of the next field in _recordToSplit, or -1
        /// once the record is used up or a read failed. It is 0 until PrepGetField runs.
        /// </summary>
        private short _nextStartField = 0;
        /// <summary>
        /// Accumulates the record appended by AddToRecord; it stays null until PrepAddToRecord
        /// resets it or something is appended.
        /// </summary>
        private string _recordToBuild = null;

        // for Get and Set functions
        private byte[] _recordByteArray = null;

        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set { _autoTrimFields = value; }
        }

        public int tFieldCount
        {
            get { return _fieldCount; }
        }

        public short tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

        /// <summary>
        /// Reading decodes every byte of the buffer as UTF-8, so a new instance yields 16384 '\0'
        /// characters. Writing encodes the text back to UTF-8 and assigns RecordByteArray, which
        /// re-parses every field. A null value throws at ToCharArray.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                return System.Text.Encoding.UTF8.GetString(this.RecordByteArray);
            }
            set // Set is for compatibility with objects that are serialized by the ZALVERO client and passed to the Class Library
            {
                this.RecordByteArray = System.Text.Encoding.UTF8.GetBytes(value.ToCharArray());
            }
        }

        /// <summary>
        /// This should only be used by external components and services, such as a WCF service.
        /// </summary>
        public byte[] RecordByteArray
        {
            get { return _recordByteArray; }
            // Keeps the caller's array itself, not a copy. It then decodes fields 0 to 11 from
            // their start and length and assigns each through tSetFieldValue, so the string
            // properties mirror the buffer afterwards. During this loop the MbFolderID and
            // MailboxID setters write their capped or padded values back into the buffer.
            set
            {
                _recordByteArray = value;

                for (short i = 0; i < this.tFieldCount; i++)
                {
                    this.tSetFieldValue(i, GetStringFromByteArray(_recordByteArray, this.tFieldStartPosition(i), this.tFieldLength(i), GetFieldType(i), GetBitFieldIndex(i)));
                }
            }
        }

        public string MbFolderID
        {
            get { return _mbFolderID; }
            // Values longer than 36 characters are cut to their first 36 with no trimming; shorter
            // ones go through GetAutoTrimmedField. For example, "abc" becomes "abc" plus 33
            // spaces, or stays "abc" when AutoTrimFields is true. A null value throws at
            // value.Length.
            set
            {
                if (value.Length > 36)
                {
                    _mbFolderID = value.Substring(0, 36);
                }
                else 
                {
                    _mbFolderID = GetAutoTrimmedField(value, 36); 
                }
                // Keeps the buffer in step with the property by writing the stored value at field
                // 0's start position, using field 0's type.
                SetByteArrayFromString(ref _recordByteArray, _mbFolderID, this.tFieldStartPosition(0), this.GetFieldType(0), -1, -1);
            }
        }

        public string MbFolderID_Master
        {
            get { return _mbFolderID_Master; }
            // Same cap-then-trim-or-pad rule as MbFolderID, but only the string field changes
            // here; nothing is written to the byte buffer.
            set
            {
                if (value.Length > 36) { _mbFolderID_Master = value.Substring(0, 36); }
                else { _mbFolderID_Master = GetAutoTrimmedField(value, 36); }
            }
        }

        public string OrganizationID
        {
            get { return _organizationID; }
            set
            {
                if (value.Length > 36) { _organizationID = value.Substring(0, 36); }
                else { _organizationID = GetAutoTrimmedField(value, 36); }
            }
        }

        public string MailboxID
        {
            get { return _mailboxID; }
            set
            {
                if (value.Length > 36)
                {
                    _mailboxID = value.Substring(0, 36);
                }
                else
                {
                    _mailboxID = GetAutoTrimmedField(value, 36);
                }
                // Field 3 is written back into the buffer, as field 0 is; the remaining setters
                // store only the string.
                SetByteArrayFromString(ref _recordByteArray, _mailboxID, this.tFieldStartPosition(3), this.GetFieldType(3), -1, -1);
            }
        }

        public string MbFolderID_Parent
        {
            get { return _mbFolderID_Parent; }
            set
            {
                if (value.Length > 36) { _mbFolderID_Parent = value.Substring(0, 36); }
                else { _mbFolderID_Parent = GetAutoTrimmedField(value, 36); }
            }
        }

        public string DisplayNameShort
        {
            get { return _displayNameShort; }
            set
            {
                // The cap here is 10 characters, equal to tFieldLength(5). For example, "Inbox" is
                // padded to "Inbox     " when not auto-trimming.
                if (value.Length > 10) { _displayNameShort = value.Substring(0, 10); }
                else { _displayNameShort = GetAutoTrimmedField(value, 10); }
            }
        }

        public string DisplayNameLong
        {
            get { return _displayNameLong; }
            set
            {
                // The cap is 50 characters, equal to tFieldLength(6).
                if (value.Length > 50) { _displayNameLong = value.Substring(0, 50); }
                else { _displayNameLong = GetAutoTrimmedField(value, 50); }
            }
        }

        public string SiblingPosition
        {
            get { return _siblingPosition; }
            // SiblingPosition, FolderType and Status all cap at 4 characters, equal to their
            // buffer lengths, so "12345" is stored as "1234".
            set
            {
                if (value.Length > 4) { _siblingPosition = value.Substring(0, 4); }
                else { _siblingPosition = GetAutoTrimmedField(value, 4); }
            }
        }

        public string FolderType
        {
            get { return _folderType; }
            set
            {
                if (value.Length > 4) { _folderType = value.Substring(0, 4); }
                else { _folderType = GetAutoTrimmedField(value, 4); }
            }
        }

        public string Status
        {
            get { return _status; }
            set
            {
                if (value.Length > 4 ) { _status = value.Substring(0, 4); }
                else { _status = GetAutoTrimmedField(value, 4); }
            }
        }

        public string ModifiedTimeUTC
        {
            get { return _modifiedTimeUTC; }
            set
            {
                // Capped at 17 characters, so a 19-character value keeps only its first 17.
                if (value.Length > 17) { _modifiedTimeUTC = value.Substring(0, 17); }
                else { _modifiedTimeUTC = GetAutoTrimmedField(value, 17); }
            }
        }

        public string ModifiedUserID
        {
            get { return _modifiedUserID; }
            set
            {
                if (value.Length > 36) { _modifiedUserID = value.Substring(0, 36); }
                else { _modifiedUserID = GetAutoTrimmedField(value, 36); }
            }
        }

        /// <summary>
        /// Starts with a zeroed 16384-byte buffer, much larger than the 183-byte record. The string
        /// fields stay empty and unpadded until they are assigned.
        /// </summary>
        public MbFolder()
        {
            _recordByteArray = new byte[16384];
        }
        /// <summary>
        /// Only marks the instance as disposed; nothing is released, and repeated calls have no
        /// further effect.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                this._disposed = true;
            }
        }
        #region Fixed Length Utilization Functions

        /// <summary>
        /// Maps a field index to its property name, the inverse of tFieldByName. Any index outside
        /// 0 to 11 returns an empty string.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "MbFolderID";

                case 1:
                    return "MbFolderID_Master";

                case 2:
                    return "OrganizationID";

                case 3:
                    return "MailboxID";

                case 4:
                    return "MbFolderID_Parent";

                case 5:
                    return "DisplayNameShort";

                case 6:
                    return "DisplayNameLong";

                case 7:
                    return "SiblingPosition";

                case 8:
                    return "FolderType";

                case 9:
                    return "Status";

                case 10:
                    return "ModifiedTimeUTC";

                case 11:
                    return "ModifiedUserID";

                default:
                    return string.Empty;
            }
        }
 
        /// <summary>
        /// Uses an exact, case-sensitive match, so "mbfolderid" or any unknown name returns -1.
        /// Each index-based lookup sends -1 to its default case.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "MbFolderID":
                    return 0;

                case "MbFolderID_Master":
                    return 1;

                case "OrganizationID":
                    return 2;

                case "MailboxID":
                    return 3;

                case "MbFolderID_Parent":
                    return 4;

                case "DisplayNameShort":
                    return 5;

                case "DisplayNameLong":
                    return 6;

                case "SiblingPosition":
                    return 7;

                case "FolderType":
                    return 8;

                case "Status":
                    return 9;

                case "ModifiedTimeUTC":
                    return 10;

                case "ModifiedUserID":
                    return 11;

                default:
                    return -1;
            }
        }

        /// <summary>
        /// Byte offsets of each field in the buffer, used both when decoding and when MbFolderID or
        /// MailboxID write back. For example, field 5 starts at 83 and spans 10 bytes, so field 6
        /// begins at 93. Unknown indexes return 0.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;

                case 1:
                    return 17;

                case 2:
                    return 34;

                case 3:
                    return 50;

                case 4:
                    return 67;

                case 5:
                    return 83;

                case 6:
                    return 93;

                case 7:
                    return 146;

                case 8:
                    return 151;

                case 9:
                    return 155;

                case 10:
                    return 159;

                case 11:
                    return 167;

                default:
                    return 0;
            }
        }

        /// <summary>
        /// Byte lengths used when decoding from the buffer. They are independent of the character
        /// caps the property setters apply. Unknown indexes return 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 16;

                case 1:
                    return 16;

                case 2:
                    return 16;

                case 3:
                    return 16;

                case 4:
                    return 16;

                case 5:
                    return 10;

                case 6:
                    return 50;

                case 7:
                    return 4;

                case 8:
                    return 4;

                case 9:
                    return 4;

                case 10:
                    return 8;

                case 11:
                    return 16;

                default:
                    return 0;
            }
        }

        /// <summary>
        /// Returns the stored string, so when AutoTrimFields is false a short value comes back
        /// padded to its cap.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return this.MbFolderID;

                case 1:
                    return this.MbFolderID_Master;

                case 2:
                    return this.OrganizationID;

                case 3:
                    return this.MailboxID;

                case 4:
                    return this.MbFolderID_Parent;

                case 5:
                    return this.DisplayNameShort;

                case 6:
                    return this.DisplayNameLong;

                case 7:
                    return this.SiblingPosition;

                case 8:
                    return this.FolderType;

                case 9:
                    return this.Status;

                case 10:
                    return this.ModifiedTimeUTC;

                case 11:
                    return this.ModifiedUserID;

                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Goes through the property setters, so capping, trimming or padding and any buffer
        /// write-back still apply. Unknown indexes are ignored without error.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    this.MbFolderID = fieldValue;
                    break;

                case 1:
                    this.MbFolderID_Master = fieldValue;
                    break;

                case 2:
                    this.OrganizationID = fieldValue;
                    break;

                case 3:
                    this.MailboxID = fieldValue;
                    break;

                case 4:
                    this.MbFolderID_Parent = fieldValue;
                    break;

                case 5:
                    this.DisplayNameShort = fieldValue;
                    break;

                case 6:
                    this.DisplayNameLong = fieldValue;
                    break;

                case 7:
                    this.SiblingPosition = fieldValue;
                    break;

                case 8:
                    this.FolderType = fieldValue;
                    break;

                case 9:
                    this.Status = fieldValue;
                    break;

                case 10:
                    this.ModifiedTimeUTC = fieldValue;
                    break;

                case 11:
                    this.ModifiedUserID = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Assigns an empty string to every field. With AutoTrimFields false, each field becomes
        /// spaces up to its cap (36 for the IDs, 4 for Status), and fields 0 and 3 also write those
        /// spaces into the buffer.
        /// </summary>
        public void tClearRec()
        {
            for (short i = 0; i <= (this.tFieldCount - 1); i++)
            {
                this.tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        /// Copies all fields from the source instance into this instance.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Compares only the simple type name, so a same-named class from another
                    // namespace passes. Reading its property through this type's PropertyInfo then
                    // throws, and the catch handles it.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // The getter returns the source's own array, so it is copied before use
                        // and the two instances keep separate buffers.
                        byte[] sourceBytes = (byte[])this.GetType().GetProperty("RecordByteArray").GetValue(sourceRecObj, null);
                        this.RecordByteArray = sourceBytes == null ? null : (byte[])sourceBytes.Clone();
                    }
                    else
                    {
                        // Any other source type replaces the buffer with a zero-length array and
                        // runs field decoding over it.
                        this.RecordByteArray = new byte[0];
                    }
                }
                else
                {
                    this.RecordByteArray = new byte[0];
                }
            }
            catch 
            {
                // Any exception in the reflection or copy path likewise ends with a zero-length
                // buffer.
                this.RecordByteArray = new byte[0];
            }
        }
        /// <summary>
        /// Supplies each field's BtrDataType to the base-class encode and decode helpers. The IDs
        /// and ModifiedUserID are String, the display names StringFixed, fields 7 to 9 TinyInt and
        /// ModifiedTimeUTC Currency; unknown indexes return Unknown.
        /// </summary>
        private BtrDataType GetFieldType(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return BtrDataType.String;
                case 1: return BtrDataType.String;
                case 2: return BtrDataType.String;
                case 3: return BtrDataType.String;
                case 4: return BtrDataType.String;
                case 5: return BtrDataType.StringFixed;
                case 6: return BtrDataType.StringFixed;
                case 7: return BtrDataType.TinyInt;
                case 8: return BtrDataType.TinyInt;
                case 9: return BtrDataType.TinyInt;
                case 10: return BtrDataType.Currency;
                case 11: return BtrDataType.String;
                default: return BtrDataType.Unknown;
            }
        }
       
        /// <summary>
        /// Returns -1 for every index, including out-of-range ones; the value is only passed on to
        /// GetStringFromByteArray.
        /// </summary>
        private short GetBitFieldIndex(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return -1;
                case 1: return -1;
                case 2: return -1;
                case 3: return -1;
                case 4: return -1;
                case 5: return -1;
                case 6: return -1;
                case 7: return -1;
                case 8: return -1;
                case 9: return -1;
                case 10: return -1;
                case 11: return -1;
                default: return -1;
            }
        }

        #endregion

        #region Private Utilities Functions
        /// <summary>
        /// Called only for values already within the cap. Trim strips whitespace at both ends,
        /// while PadRight adds trailing spaces up to fieldLength and never shortens the value.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields)
            {
                return fieldValue.Trim();
            }
            else // pad with space
            {
                return fieldValue.PadRight(fieldLength);
            }
        }
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// A positive length pads with spaces but does not cut, so "ABCDEF" with length 4 is
        /// appended whole. A length of 0 or less appends the value as given. PrepAddToRecord must
        /// run first, or new fields are appended after the previous record.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0) { _recordToBuild += field.PadRight(fieldLength); } 
            else { _recordToBuild += field; } //for 'ZALVERO Strings'
        }

        /// <summary>
        /// Must come before any GetField call; until then the cursor is 0 and GetField returns
        /// empty strings.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1; //positions in SQL strings are "1" based
        }

        /// <summary>
        /// Reads at the cursor and advances it by fieldLength. For example, on "ABCDEFGH",
        /// GetField(3) gives "ABC" (cursor 4), then "DEF" (cursor 7); the third call's Substring(6,
        /// 3) overruns, so the catch returns "" and sets the cursor to -1. Every later call returns
        /// "" until PrepGetField resets the cursor.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string builtString = string.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        builtString = _recordToSplit.Substring((_nextStartField - 1), fieldLength);
                        _nextStartField += fieldLength;
                        // Reading the record exactly to its end also finishes it: two reads of 3
                        // from "ABCDEF" move the cursor to 7, which is past the length of 6.
                        if (_nextStartField > _recordToSplit.Length) { _nextStartField = -1; }
                    }
                    else //for 'ZALVERO Strings' which are 2 bytes larger to accommodate an embedded size value
                    {
                        builtString = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                _nextStartField = -1;
                return string.Empty;
            }
            return builtString;
        }

        /// <summary>
        /// Pads the built record with spaces to at least smallestLength but never shortens a longer
        /// one. For example, "AB" with 5 gives "AB   ", and the Substring then changes nothing.
        /// This throws if _recordToBuild is still null because nothing was reset or appended.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string record = string.Empty;
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0) { record = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength); }
                else { record = _recordToBuild; }
            }
            else { record = _recordToBuild; }
            return record;
        }
        #endregion
    }
}
