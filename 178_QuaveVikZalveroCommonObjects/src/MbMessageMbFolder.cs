/*
 * Holds one record linking a message to a folder as six string fields, mirrored from a 76-byte
 * fixed layout in a byte buffer. Setting RecordByteArray or tRecBuffer decodes each field with the
 * base class's GetStringFromByteArray, using the position, length and type tables. Each value is
 * stored through its property setter, which caps it and then trims or pads it. The three ID
 * setters also write their value back into the buffer. Index-based accessors let callers iterate
 * fields 0 to 5 generically, and private helpers assemble or split a flat string record with a
 * shared cursor.
 */
using System;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable]
    public class MbMessageMbFolder : _BaseMailObject, IDisposable, IZalveroCommonObject
    {
        private bool _disposed;
        /// <summary>
        /// When true, setters trim values instead of padding them to their cap. It affects only
        /// later assignments.
        /// </summary>
        private bool _autoTrimFields = false;

        /// <summary>
        /// 76 bytes in total: ModifiedUserID starts at 60 and spans 16.
        /// </summary>
        private short _fixedRecordLength = 76;
        private int _fieldCount = 6;
        private string _mbMessageMbFolderID   = string.Empty;
        private string _mbMessageID   = string.Empty;
        private string _mbFolderID   = string.Empty;
        private string _status   = string.Empty;
        private string _modifiedTimeUTC   = string.Empty;
        private string _modifiedUserID   = string.Empty;

        // for string manipulation
        private string _recordToSplit = null;
        /// <summary>
        /// 1-based read position for GetField. It is -1 after the end or a failed read, and 0
        /// before PrepGetField.
        /// </summary>
        private short _nextStartField = 0;
        /// <summary>
        /// Text being appended by AddToRecord; it stays null until reset or first appended to.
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
        /// Reading decodes the whole buffer as UTF-8, so a new instance gives 16384 '\0'
        /// characters. Writing re-encodes the text and re-parses every field, and a null value
        /// throws at ToCharArray.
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
            // Keeps the caller's array itself, then decodes fields 0 to 5 and assigns each through
            // tSetFieldValue. While this loop runs, the three ID setters write their capped or
            // padded values back into that buffer.
            set
            {
                _recordByteArray = value;

                for (short i = 0; i < this.tFieldCount; i++)
                {
                    this.tSetFieldValue(i, GetStringFromByteArray(_recordByteArray, this.tFieldStartPosition(i), this.tFieldLength(i), GetFieldType(i), GetBitFieldIndex(i)));
                }
            }
        }

        public string MbMessageMbFolderID
        {
            get { return _mbMessageMbFolderID; }
            // Values over 36 characters keep their first 36. Shorter ones are trimmed or padded to
            // 36, so "a1" becomes "a1" plus 34 spaces unless AutoTrimFields is set. A null value
            // throws at value.Length.
            set
            {
                if (value.Length > 36)
                {
                    _mbMessageMbFolderID = value.Substring(0, 36);
                }
                else
                {
                    _mbMessageMbFolderID = GetAutoTrimmedField(value, 36);
                }
                SetByteArrayFromString(ref _recordByteArray, _mbMessageMbFolderID, this.tFieldStartPosition(0), this.GetFieldType(0), -1, -1);
            }
        }

        public string MbMessageID
        {
            get { return _mbMessageID; }
            // Same cap rule as MbMessageMbFolderID; the stored value is written at field 1's
            // offset, 16.
            set
            {
                if (value.Length > 36)
                {
                    _mbMessageID = value.Substring(0, 36);
                }
                else
                {
                    _mbMessageID = GetAutoTrimmedField(value, 36);
                }
                SetByteArrayFromString(ref _recordByteArray, _mbMessageID, this.tFieldStartPosition(1), this.GetFieldType(1), -1, -1);
            }
        }

        public string MbFolderID
        {
            get { return _mbFolderID; }
            // Same cap rule; the stored value is written at field 2's offset, 32.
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
                SetByteArrayFromString(ref _recordByteArray, _mbFolderID, this.tFieldStartPosition(2), this.GetFieldType(2), -1, -1);
            }
        }

        public string Status
        {
            get { return _status; }
            // Status, ModifiedTimeUTC and ModifiedUserID only update their string field, with caps
            // of 4, 17 and 36 characters.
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
        /// Allocates a zeroed 16384-byte buffer; the string fields stay empty and unpadded until
        /// assigned.
        /// </summary>
        public MbMessageMbFolder()
        {
            _recordByteArray = new byte[16384];
        }
        /// <summary>
        /// Only sets the disposed flag; repeated calls do nothing more.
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
        /// Maps indexes 0 to 5 to property names; any other index returns an empty string.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "MbMessageMbFolderID";

                case 1:
                    return "MbMessageID";

                case 2:
                    return "MbFolderID";

                case 3:
                    return "Status";

                case 4:
                    return "ModifiedTimeUTC";

                case 5:
                    return "ModifiedUserID";

                default:
                    return string.Empty;
            }
        }
 
        /// <summary>
        /// Uses a case-sensitive exact match; an unknown name returns -1, which the index-based
        /// lookups send to their default cases.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "MbMessageMbFolderID":
                    return 0;

                case "MbMessageID":
                    return 1;

                case "MbFolderID":
                    return 2;

                case "Status":
                    return 3;

                case "ModifiedTimeUTC":
                    return 4;

                case "ModifiedUserID":
                    return 5;

                default:
                    return -1;
            }
        }

        /// <summary>
        /// The offsets are contiguous, with each start equal to the previous start plus its length.
        /// For example, Status at 48 for 4 bytes puts ModifiedTimeUTC at 52. Unknown indexes return
        /// 0.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;

                case 1:
                    return 16;

                case 2:
                    return 32;

                case 3:
                    return 48;

                case 4:
                    return 52;

                case 5:
                    return 60;

                default:
                    return 0;
            }
        }

        /// <summary>
        /// Buffer byte lengths used when decoding, separate from the setters' character caps;
        /// unknown indexes return 0.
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
                    return 4;

                case 4:
                    return 8;

                case 5:
                    return 16;

                default:
                    return 0;
            }
        }

        /// <summary>
        /// Returns the stored string, which keeps its padding unless AutoTrimFields was true when
        /// it was assigned.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return this.MbMessageMbFolderID;

                case 1:
                    return this.MbMessageID;

                case 2:
                    return this.MbFolderID;

                case 3:
                    return this.Status;

                case 4:
                    return this.ModifiedTimeUTC;

                case 5:
                    return this.ModifiedUserID;

                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Goes through the property setters, so capping and buffer write-back apply; out-of-range
        /// indexes are ignored.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    this.MbMessageMbFolderID = fieldValue;
                    break;

                case 1:
                    this.MbMessageID = fieldValue;
                    break;

                case 2:
                    this.MbFolderID = fieldValue;
                    break;

                case 3:
                    this.Status = fieldValue;
                    break;

                case 4:
                    this.ModifiedTimeUTC = fieldValue;
                    break;

                case 5:
                    this.ModifiedUserID = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Sets each field to empty. Without auto-trim each becomes spaces up to its cap, and the
        /// three IDs write those spaces into the buffer.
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
                    // Matches on the simple type name only. If the source's buffer is null, the
                    // cast succeeds but Clone throws, so the catch leaves this instance with a
                    // zero-length buffer.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // This instance takes its own copy of the source's array.
                        this.RecordByteArray = (byte[])((byte[])this.GetType().GetProperty("RecordByteArray").GetValue(sourceRecObj, null)).Clone();
                    }
                    else
                    {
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
                this.RecordByteArray = new byte[0];
            }
        }
        /// <summary>
        /// Field types handed to the base-class encode and decode helpers; unknown indexes return
        /// Unknown.
        /// </summary>
        private BtrDataType GetFieldType(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return BtrDataType.String;
                case 1: return BtrDataType.String;
                case 2: return BtrDataType.String;
                case 3: return BtrDataType.TinyInt;
                case 4: return BtrDataType.Currency;
                case 5: return BtrDataType.String;
                default: return BtrDataType.Unknown;
            }
        }
       
        /// <summary>
        /// Returns -1 for every index; it is only forwarded to GetStringFromByteArray.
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
                default: return -1;
            }
        }

        #endregion

        #region Private Utilities Functions
        /// <summary>
        /// PadRight only lengthens, and Trim removes whitespace at both ends; callers pass values
        /// already within the cap.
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

        private void AddToRecord(string field, short fieldLength)
        {
            // A positive length pads without cutting; a length of 0 or less appends the value
            // unchanged. Call PrepAddToRecord first to start a fresh record.
            if (fieldLength > 0) { _recordToBuild += field.PadRight(fieldLength); } 
            else { _recordToBuild += field; } //for 'ZALVERO Strings'
        }

        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            // Must precede GetField calls; before this the cursor is 0 and reads return empty
            // strings.
            _nextStartField = 1; //positions in SQL strings are "1" based
        }

        /// <summary>
        /// Returns the next fieldLength characters and advances the cursor. For example, on
        /// "ABCDEF", GetField(4) gives "ABCD" (cursor 5); GetField(4) then overruns, so it returns
        /// "" and sets the cursor to -1. A length of 0 or less returns the whole remainder and ends
        /// the record.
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
        /// Pads with spaces up to smallestLength but leaves a longer record whole, so "AB" with 4
        /// gives "AB  ". This throws if _recordToBuild is still null.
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
