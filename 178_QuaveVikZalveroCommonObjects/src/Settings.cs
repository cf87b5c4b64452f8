/*
 * Holds a settings record of nine fixed-width text fields followed by an open-ended VarPortion,
 * and converts it to and from a single string. The fixed part is 159 characters, from widths 10,
 * 7, 3, 10, 10, 8, 4, 7 and 100. Reading tRecBuffer pads each fixed value in index order and
 * appends VarPortion unpadded. Assigning tRecBuffer slices the fixed fields with a 1-based cursor
 * and gives VarPortion whatever follows offset 159; each slice passes through its property setter,
 * which cuts, pads or trims it. The index tables must agree with each other and with _fieldCount.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable()]
    public class Settings : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Width of the fixed part only, the sum of widths for fields 0 to 8. GetRecord uses it as
        /// a minimum, so a record with a long VarPortion is returned in full.
        /// </summary>
        private const short _fixedRecordLength = 159;
        /// <summary>
        /// Ten fields, counting VarPortion at index 9.
        /// </summary>
        private const int _fieldCount = 10;
        //
        //Private field value variables.
        //
        string _agencyCode = string.Empty;
        string _userID = string.Empty;
        string _system = string.Empty;
        string _settingID = string.Empty;
        string _seqOrCode = string.Empty;
        string _modifiedDate = string.Empty;
        string _modifiedTime = string.Empty;
        string _modifiedID = string.Empty;
        string _filler = string.Empty;
        /// <summary>
        /// Unlike the others, the VarPortion backing field has no width limit: its setter stores
        /// the value unchanged, and AutoTrimFields does not affect it.
        /// </summary>
        string _varPortion = string.Empty;
        //
        //Private properties for object maintenance.
        //
        private bool _disposed = false;
        /// <summary>
        /// Off by default, so fixed fields are padded to their widths when set; when on, they are
        /// trimmed. VarPortion is unaffected either way.
        /// </summary>
        private bool _autoTrimFields = false;
        //
        // Fields for object maintenance
        //
        private string _recordToSplit;
        /// <summary>
        /// The 1-based parse position; it is -1 once the end is passed, once VarPortion has taken
        /// the remainder, or after a failed slice.
        /// </summary>
        private short _nextStartField;
        private string _recordToBuild;
        //
        //Constructor.
        //

        public Settings()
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
        /// Only sets _disposed on the first call; nothing else is released.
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
                // The flag must be set before the round trip below, which rebuilds the record and
                // re-parses it through the setters. The nine fixed fields are re-padded or
                // re-trimmed, while VarPortion passes through unchanged.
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
                // Clears the build buffer so text from an earlier read is not carried into this
                // one.
                this.PrepAddToRecord();
                for (short loopCounter = 0; loopCounter <= (tFieldCount - 1); loopCounter++)
                {
                    // Only index 9 is named VarPortion. On parsing it takes the whole remainder
                    // and leaves the cursor at -1, so any field indexed after it would read ""; it
                    // has to stay last.
                    if (tFieldName(loopCounter) != "VarPortion")
                    {
                        // Fixed fields are padded here and appended with -1, so each adds exactly
                        // its width and the fixed part comes to 159 characters.
                        this.AddToRecord(tGetFieldValue(loopCounter).PadRight(tFieldLength(loopCounter)), -1);
                    }
                    // Usually the last field in an object, make it variable 
                    // length and build the record accordingly. 
                    // There should be no high-order padding after this field.
                    else if (tFieldName(loopCounter) == "VarPortion")
                    {
                        // Appended as is, so the record length is 159 plus the length of
                        // VarPortion.
                        this.AddToRecord(tGetFieldValue(loopCounter), -1);
                    }
                }
                // Return the record to the calling module.
                return (GetRecord(tFixedRecLen));
            }
            set
            {
                // Keeps the new string and puts the cursor at 1 before the fields are sliced in
                // index order.
                this.PrepGetField(value);
                for (short loopCounter = 0; loopCounter <= (tFieldCount - 1); loopCounter++)
                {
                    if (tFieldName(loopCounter) != "VarPortion")
                    {
                        // With a record of exactly 159 characters, Filler ends with the cursor at
                        // 160, past the length, so the cursor becomes -1 and VarPortion gets "". A
                        // 160-character record leaves the cursor at 160 and gives VarPortion the
                        // last character. A record shorter than 159 loses the first overrunning
                        // field and every field after it.
                        tSetFieldValue(loopCounter, this.GetField(tFieldLength(loopCounter)));
                    }
                    // Usually the last field in an object, make it variable 
                    // length and build the record accordingly. 
                    // There should be no high-order padding after this field.
                    else if (tFieldName(loopCounter) == "VarPortion")
                    {
                        // GetField(-1) returns everything from the cursor to the end, which is
                        // offset 159 onward for a full record.
                        tSetFieldValue(loopCounter, this.GetField(-1));
                    }
                }
            }
        }
        public string AgencyCode
        {
            get
            {
                return (this._agencyCode);
            }
            // value.Length is read first, so null throws. Over 10 characters keeps the first 10
            // without trimming; otherwise GetAutoTrimmedField pads to 10 or trims.
            set
            {
                // Handle records/fields built by the old C-Code...
                if (value.Length > 10)
                {
                    this._agencyCode = value.Substring(0, 10);
                }
                else
                {
                    this._agencyCode = GetAutoTrimmedField(value, 10);
                }
            }
        }
        public string UserID
        {
            get
            {
                return (this._userID);
            }
            // Width 7 at offset 10: an 8-character input keeps its first 7 characters.
            set
            {
                // Handle records/fields built by the old C-Code...
                if (value.Length > 7)
                {
                    this._userID = value.Substring(0, 7);
                }
                else
                {
                    this._userID = GetAutoTrimmedField(value, 7);
                }
            }
        }
        /// <summary>
        /// Width 3 at offset 17. Inside this class the simple name System refers to this property,
        /// so a qualified name beginning with System. written here would bind to the property
        /// rather than the namespace.
        /// </summary>
        public string System
        {
            get
            {
                return (this._system);
            }
            set
            {
                // Handle records/fields built by the old C-Code...
                if (value.Length > 3)
                {
                    this._system = value.Substring(0, 3);
                }
                else
                {
                    this._system = GetAutoTrimmedField(value, 3);
                }
            }
        }
        public string SettingID
        {
            get
            {
                return (this._settingID);
            }
            set
            {
                // Handle records/fields built by the old C-Code...
                if (value.Length > 10)
                {
                    this._settingID = value.Substring(0, 10);
                }
                else
                {
                    this._settingID = GetAutoTrimmedField(value, 10);
                }
            }
        }
        public string SeqOrCode
        {
            get
            {
                return (this._seqOrCode);
            }
            set
            {
                // Handle records/fields built by the old C-Code...
                if (value.Length > 10)
                {
                    this._seqOrCode = value.Substring(0, 10);
                }
                else
                {
                    this._seqOrCode = GetAutoTrimmedField(value, 10);
                }
            }
        }
        /// <summary>
        /// Width 8 at offset 40, and the next field is width 4 at offset 48; both follow the same
        /// cut, pad or trim rule.
        /// </summary>
        public string ModifiedDate
        {
            get
            {
                return (this._modifiedDate);
            }
            set
            {
                // Handle records/fields built by the old C-Code...
                if (value.Length > 8)
                {
                    this._modifiedDate = value.Substring(0, 8);
                }
                else
                {
                    this._modifiedDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        public string ModifiedTime
        {
            get
            {
                return (this._modifiedTime);
            }
            set
            {
                // Handle records/fields built by the old C-Code...
                if (value.Length > 4)
                {
                    this._modifiedTime = value.Substring(0, 4);
                }
                else
                {
                    this._modifiedTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        public string ModifiedID
        {
            get
            {
                return (this._modifiedID);
            }
            set
            {
                // Handle records/fields built by the old C-Code...
                if (value.Length > 7)
                {
                    this._modifiedID = value.Substring(0, 7);
                }
                else
                {
                    this._modifiedID = GetAutoTrimmedField(value, 7);
                }
            }
        }
        /// <summary>
        /// The widest fixed slot, 100 characters at offset 59. With AutoTrimFields off, even an
        /// empty Filler contributes 100 spaces to the record.
        /// </summary>
        public string Filler
        {
            get
            {
                return (this._filler);
            }
            set
            {
                // Handle records/fields built by the old C-Code...
                if (value.Length > 100)
                {
                    this._filler = value.Substring(0, 100);
                }
                else
                {
                    this._filler = GetAutoTrimmedField(value, 100);
                }
            }
        }
        /// <summary>
        /// Stored exactly as given, with no length check or trimming. A null value is kept, and
        /// when building, string concatenation treats it as empty.
        /// </summary>
        public string VarPortion
        {
            get
            {
                return (this._varPortion);
            }
            set
            {
                this._varPortion = value;
            }
        }
        /// <summary>
        /// The name "VarPortion" at index 9 is what switches tRecBuffer to its open-ended branch,
        /// so changing that string changes how the record is built and parsed.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "AgencyCode";
                case 1:
                    return "UserID";
                case 2:
                    return "System";
                case 3:
                    return "SettingID";
                case 4:
                    return "SeqOrCode";
                case 5:
                    return "ModifiedDate";
                case 6:
                    return "ModifiedTime";
                case 7:
                    return "ModifiedID";
                case 8:
                    return "Filler";
                case 9:
                    return "VarPortion";
                default:
                    return string.Empty;
            }
        }
        /// <summary>
        /// Reverse lookup by exact, case-sensitive name, returning -1 for any unknown name or null.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "AgencyCode":
                    return 0;
                case "UserID":
                    return 1;
                case "System":
                    return 2;
                case "SettingID":
                    return 3;
                case "SeqOrCode":
                    return 4;
                case "ModifiedDate":
                    return 5;
                case "ModifiedTime":
                    return 6;
                case "ModifiedID":
                    return 7;
                case "Filler":
                    return 8;
                case "VarPortion":
                    return 9;
                default:
                    return -1;
            }
        }
        /// <summary>
        /// Each start is the previous start plus the previous width; for example, 52 + 7 = 59 for
        /// Filler and 59 + 100 = 159 for VarPortion. tRecBuffer places fields by order and width,
        /// so these must be kept in step by hand.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 10;
                case 2:
                    return 17;
                case 3:
                    return 20;
                case 4:
                    return 30;
                case 5:
                    return 40;
                case 6:
                    return 48;
                case 7:
                    return 52;
                case 8:
                    return 59;
                case 9:
                    return 159;
                default:
                    return 0;
            }
        }
        /// <summary>
        /// Widths used to pad and to slice fields 0 to 8. tRecBuffer reads VarPortion with
        /// GetField(-1) and appends it unpadded, so the value listed for index 9 takes no part in
        /// either direction.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 10;
                case 1:
                    return 7;
                case 2:
                    return 3;
                case 3:
                    return 10;
                case 4:
                    return 10;
                case 5:
                    return 8;
                case 6:
                    return 4;
                case 7:
                    return 7;
                case 8:
                    return 100;
                case 9:
                    return 16225;
                default:
                    return 0;
            }
        }
        /// <summary>
        /// Returns stored values as held; the fixed ones may be trimmed, and the tRecBuffer getter
        /// pads them back.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return AgencyCode;
                case 1:
                    return UserID;
                case 2:
                    return System;
                case 3:
                    return SettingID;
                case 4:
                    return SeqOrCode;
                case 5:
                    return ModifiedDate;
                case 6:
                    return ModifiedTime;
                case 7:
                    return ModifiedID;
                case 8:
                    return Filler;
                case 9:
                    return VarPortion;
                default:
                    return string.Empty;
            }
        }
        /// <summary>
        /// Goes through the property setters so the width rules apply; an unknown index changes
        /// nothing.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    AgencyCode = fieldValue;
                    break;
                case 1:
                    UserID = fieldValue;
                    break;
                case 2:
                    System = fieldValue;
                    break;
                case 3:
                    SettingID = fieldValue;
                    break;
                case 4:
                    SeqOrCode = fieldValue;
                    break;
                case 5:
                    ModifiedDate = fieldValue;
                    break;
                case 6:
                    ModifiedTime = fieldValue;
                    break;
                case 7:
                    ModifiedID = fieldValue;
                    break;
                case 8:
                    Filler = fieldValue;
                    break;
                case 9:
                    VarPortion = fieldValue;
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Empties the fields through their setters. With AutoTrimFields off, the next read is 159
        /// spaces with an empty VarPortion.
        /// </summary>
        public void tClearRec()
        {
            for (short loopCounter = 0; loopCounter <= tFieldCount; loopCounter++)
            {
                this.tSetFieldValue(loopCounter, string.Empty);
            }
        }
        /// <summary>
        /// Copies from an object whose simple type name matches by reading its tRecBuffer
        /// reflectively, VarPortion included. A null source, another name, or any exception clears
        /// every field instead.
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
        /// Used by the fixed-width setters for values within the width: Trim when AutoTrimFields is
        /// on, otherwise pad on the right to fieldLength.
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
        /// A positive fieldLength pads first; the -1 from the getter appends each piece unchanged.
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
        /// Must run before slicing starts; GetField converts the 1-based cursor to a Substring
        /// index by subtracting 1.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }
        /// <summary>
        /// A positive length returns that many characters and advances the cursor. Zero or less
        /// returns the rest and sets the cursor to -1. An overrunning slice is caught, returns "",
        /// and stops all further reads, so no field is returned partly.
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
        /// Pads a short record up to smallestLength and returns a longer one, such as one with a
        /// VarPortion, without cutting it.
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
