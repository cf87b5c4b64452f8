/*
 * Holds four text fields and converts them to and from a 33-character fixed-width record: 15
 * characters at offset 0, 4 at 15, 10 at 19 and 4 at 29. Reading tRecBuffer pads each value to its
 * width in index order and joins them. Assigning tRecBuffer slices the string left to right with a
 * 1-based cursor and passes each slice through the matching property setter, which cuts, pads or
 * trims it. The per-index tables must stay in step with each other and with _fieldCount, and the
 * build and parse buffers are instance state overwritten by every conversion.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable()]
    public class SettingPackIntString : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Equals 15 + 4 + 10 + 4. The getter already produces exactly this width, so GetRecord's
        /// minimum does not add padding.
        /// </summary>
        private const short _fixedRecordLength = 33;
        /// <summary>
        /// Must match the four cases in each index table, since both tRecBuffer loops run from 0 to
        /// _fieldCount - 1.
        /// </summary>
        private const int _fieldCount = 4;
        //
        //Private field value variables.
        //
        string _remoteIpAddress = string.Empty;
        string _remotePort = string.Empty;
        string _msgSvrId = string.Empty;
        string _interfaceListenPort = string.Empty;
        //
        //Private properties for object maintenance.
        //
        private bool _disposed = false;
        /// <summary>
        /// Off by default, so setters pad short values to their width; when on, they store trimmed
        /// values, which the getter pads back into the record.
        /// </summary>
        private bool _autoTrimFields = false;
        //
        // Fields for object maintenance
        //
        private string _recordToSplit;
        /// <summary>
        /// A 1-based parse position, set to -1 when the end is passed or a slice fails; after that,
        /// remaining fields read as "".
        /// </summary>
        private short _nextStartField;
        private string _recordToBuild;
        //
        //Constructor.
        //

        public SettingPackIntString()
        {
        }
        //
        //Dispose of this object.
        //
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Records disposal in _disposed and does nothing more; repeated calls have no effect.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!(this._disposed))
            {
                this._disposed = true;
            }
        }
        //
        //' Define object level field properties.
        //
        public bool AutoTrimFields
        {
            get
            {
                return (this._autoTrimFields);
            }
            set
            {
                // The flag must be stored before the self-assignment that follows, because that
                // round trip rebuilds the record and re-parses it through setters that read the
                // flag. Example: turning it on changes a stored port "12  " to "12".
                this._autoTrimFields = value;
                // Rebuild this object to ensure that all fields conform to the AutoTrim setting...
                tRecBuffer = tRecBuffer;
            }
        }
        //
        // Define record level properties and methods.
        //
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
                // Empties the build buffer so this read does not append to text left from an
                // earlier one.
                this.PrepAddToRecord();
                for (short loopCounter = 0; loopCounter <= (tFieldCount - 1); loopCounter++)
                {
                    // No field here is named VarPortion, so all four take the padded branch.
                    if (tFieldName(loopCounter) != "VarPortion")
                    {
                        // A shorter value gains trailing spaces, so the next field keeps its
                        // offset. An 8-character value for field 0 gains 7 spaces, and field 1
                        // still begins at offset 15.
                        this.AddToRecord(tGetFieldValue(loopCounter).PadRight(tFieldLength(loopCounter)), -1);
                    }
                    // Usually the last field in an object, make it variable 
                    // length and build the record accordingly. 
                    // There should be no high-order padding after this field.
                    else if (tFieldName(loopCounter) == "VarPortion")
                    {
                        this.AddToRecord(tGetFieldValue(loopCounter), -1);
                    }
                }
                // Return the record to the calling module.
                return (GetRecord(tFixedRecLen));
            }
            set
            {
                // Resets the cursor to 1 and keeps the new string for the slicing loop below.
                this.PrepGetField(value);
                for (short loopCounter = 0; loopCounter <= (tFieldCount - 1); loopCounter++)
                {
                    if (tFieldName(loopCounter) != "VarPortion")
                    {
                        // A short record parses up to the first slice that overruns. With a
                        // 20-character string, fields 0 and 1 are read and the cursor reaches 20,
                        // but field 2's ten-character slice throws inside GetField. Fields 2 and 3
                        // therefore come back "".
                        tSetFieldValue(loopCounter, this.GetField(tFieldLength(loopCounter)));
                    }
                    // Usually the last field in an object, make it variable 
                    // length and build the record accordingly. 
                    // There should be no high-order padding after this field.
                    else if (tFieldName(loopCounter) == "VarPortion")
                    {
                        tSetFieldValue(loopCounter, this.GetField(-1));
                    }
                }
            }
        }
        public string RemoteIpAddress
        {
            get
            {
                return (this._remoteIpAddress);
            }
            // Reads value.Length first, so null is not accepted. Over 15 characters keeps the
            // first 15 untrimmed; 15 or fewer goes to GetAutoTrimmedField for padding or trimming.
            set
            {
                // Handle records/fields built by the old C-Code...
                if (value.Length > 15)
                {
                    this._remoteIpAddress = value.Substring(0, 15);
                }
                else
                {
                    this._remoteIpAddress = GetAutoTrimmedField(value, 15);
                }
            }
        }
        public string RemotePort
        {
            get
            {
                return (this._remotePort);
            }
            // Width 4 at offset 15: a 6-character input such as "123456" is stored as "1234", and
            // "12" becomes "12  " unless AutoTrimFields is on.
            set
            {
                // Handle records/fields built by the old C-Code...
                if (value.Length > 4)
                {
                    this._remotePort = value.Substring(0, 4);
                }
                else
                {
                    this._remotePort = GetAutoTrimmedField(value, 4);
                }
            }
        }
        public string MsgSvrId
        {
            get
            {
                return (this._msgSvrId);
            }
            // Width 10 at offset 19, matching tFieldLength(2); the same cut, pad or trim rule
            // applies.
            set
            {
                // Handle records/fields built by the old C-Code...
                if (value.Length > 10)
                {
                    this._msgSvrId = value.Substring(0, 10);
                }
                else
                {
                    this._msgSvrId = GetAutoTrimmedField(value, 10);
                }
            }
        }
        public string InterfaceListenPort
        {
            get
            {
                return (this._interfaceListenPort);
            }
            // Width 4 in the final slot at offset 29. After it is read from a full record the
            // cursor is 34, past the 33-character end.
            set
            {
                // Handle records/fields built by the old C-Code...
                if (value.Length > 4)
                {
                    this._interfaceListenPort = value.Substring(0, 4);
                }
                else
                {
                    this._interfaceListenPort = GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// Index-to-name table used by tRecBuffer to pick a branch; an unknown index gives "".
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "RemoteIpAddress";
                case 1:
                    return "RemotePort";
                case 2:
                    return "MsgSvrId";
                case 3:
                    return "InterfaceListenPort";
                default:
                    return string.Empty;
            }
        }
        /// <summary>
        /// Reverse lookup by exact, case-sensitive name; anything else, null included, gives -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "RemoteIpAddress":
                    return 0;
                case "RemotePort":
                    return 1;
                case "MsgSvrId":
                    return 2;
                case "InterfaceListenPort":
                    return 3;
                default:
                    return -1;
            }
        }
        /// <summary>
        /// Each start is the previous start plus the previous width: 0, 0 + 15, 15 + 4, 19 + 10.
        /// tRecBuffer places fields by order and width, so these must be updated alongside
        /// tFieldLength.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 15;
                case 2:
                    return 19;
                case 3:
                    return 29;
                default:
                    return 0;
            }
        }
        /// <summary>
        /// Widths used to pad when building and to slice when parsing; they must equal the limits
        /// in the property setters.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 15;
                case 1:
                    return 4;
                case 2:
                    return 10;
                case 3:
                    return 4;
                default:
                    return 0;
            }
        }
        /// <summary>
        /// Returns stored values unpadded; the getter of tRecBuffer adds any padding.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return RemoteIpAddress;
                case 1:
                    return RemotePort;
                case 2:
                    return MsgSvrId;
                case 3:
                    return InterfaceListenPort;
                default:
                    return string.Empty;
            }
        }
        /// <summary>
        /// Assigns through the property setters so their width rules apply; an index outside 0 to 3
        /// is ignored.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    RemoteIpAddress = fieldValue;
                    break;
                case 1:
                    RemotePort = fieldValue;
                    break;
                case 2:
                    MsgSvrId = fieldValue;
                    break;
                case 3:
                    InterfaceListenPort = fieldValue;
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Empties every field through its setter. With AutoTrimFields off, the next tRecBuffer
        /// read is 33 spaces.
        /// </summary>
        public void tClearRec()
        {
            for (short loopCounter = 0; loopCounter <= (tFieldCount - 1); loopCounter++)
            {
                this.tSetFieldValue(loopCounter, string.Empty);
            }
        }
        /// <summary>
        /// Copies a same-named type by reading its tRecBuffer reflectively and parsing it. A null
        /// source, another type name, or an exception in the copy leaves every field cleared.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if ((sourceRecObj != null))
                {
                    // if the objects are based on the same layout then blit it...
                    if ((sourceRecObj.GetType().Name == this.GetType().Name))
                    {
                        tRecBuffer = (string)(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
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

        #region "Private utility methods..."
        /// <summary>
        /// For values within the width: Trim when AutoTrimFields is on, otherwise pad on the right
        /// to fieldLength.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if ((this._autoTrimFields))
            {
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
        /// <summary>
        /// Pads only for a positive fieldLength; the -1 passed by the getter appends the piece as
        /// given.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
            {
                _recordToBuild = string.Concat(_recordToBuild, field.PadRight(fieldLength));
            }
            else
            {
                _recordToBuild = (_recordToBuild + field);
            }
        }
        /// <summary>
        /// Must precede the GetField calls of a parse, which depend on the cursor starting at 1.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }
        /// <summary>
        /// On a full 33-character record, cursor 1 reads indices 0 to 14 and moves to 16, then 15
        /// to 18 and moves to 20, then 19 to 28 and moves to 30, then 29 to 32 and moves to 34.
        /// Since 34 is past the length, the cursor becomes -1. An overrunning Substring is caught
        /// and yields "" with the cursor at -1.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string returnVal = string.Empty;
            try
            {
                if ((_nextStartField > 0))
                {
                    if ((fieldLength > 0))
                    {
                        returnVal = this._recordToSplit.Substring((_nextStartField - 1), fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        // if the field advanced us past the end of the record, 
                        // or if the field length had us start at the end of the record, set to -1.
                        if ((_nextStartField > _recordToSplit.Length))
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        returnVal = this._recordToSplit.Substring((_nextStartField - 1));
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                _nextStartField = -1;
                return string.Empty;
            }
            return returnVal;
        }
        /// <summary>
        /// Pads up to smallestLength if the built record is shorter and otherwise returns it
        /// unchanged, never truncating.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string returnVal = string.Empty;
            if ((_recordToBuild.Length < smallestLength))
            {
                if ((smallestLength > 0))
                {
                    returnVal = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    returnVal = _recordToBuild;
                }
            }
            else
            {
                returnVal = _recordToBuild;
            }
            return returnVal;
        }
        #endregion
    }
}
