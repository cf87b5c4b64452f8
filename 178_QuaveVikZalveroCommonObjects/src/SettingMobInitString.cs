/*
 * Holds nine one-character settings and converts them to and from a 9-character fixed-width record
 * string. Reading tRecBuffer walks the per-index tables, pads each value to its width and joins
 * the values in index order. Assigning tRecBuffer slices the string from the left with a moving
 * 1-based cursor and passes each slice through the matching property setter, which cuts, pads or
 * trims it. The tables tFieldName, tFieldLength, tGetFieldValue and tSetFieldValue must agree with
 * each other and with _fieldCount, because both directions loop over indices 0 to tFieldCount - 1.
 * The build buffer and cursor fields are instance state that every conversion overwrites.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable()]
    public class SettingMobInitString : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Total record width: nine fields of width 1 at offsets 0 through 8. The getter already
        /// builds exactly this many characters, so GetRecord's padding up to this minimum adds
        /// nothing.
        /// </summary>
        private const short _fixedRecordLength = 9;
        /// <summary>
        /// Must equal the number of cases in the index tables below, since tRecBuffer and tClearRec
        /// loop over 0 to _fieldCount - 1.
        /// </summary>
        private const int _fieldCount = 9;
        //
        //Private field value variables.
        //
        string _displayStatusYN = string.Empty;
        /// <summary>
        /// Backing fields start as empty strings and hold no padding until a setter runs. The
        /// tRecBuffer getter pads them to width 1 anyway, so a new instance reads back as nine
        /// spaces.
        /// </summary>
        string _displayZALVEROToolBarYN = string.Empty;
        string _displayMsgToolBarYN = string.Empty;
        string _startMaximizedYN = string.Empty;
        string _muteSoundsYN = string.Empty;
        string _lockSettings = string.Empty;
        string _nMEnhancedYN = string.Empty;
        string _muteTxtSpkYN = string.Empty;
        string _displayMsgToolBarOnRightYN = string.Empty;
        //
        //Private properties for object maintenance.
        //
        private bool _disposed = false;
        /// <summary>
        /// When false, the default, setters right-pad short values to their width. When true they
        /// Trim instead, so a stored value can be shorter than its slot, including empty.
        /// </summary>
        private bool _autoTrimFields = false;
        //
        // Fields for object maintenance
        //
        private string _recordToSplit;
        /// <summary>
        /// A 1-based read position into _recordToSplit. It is set to -1 once the end is passed or a
        /// read fails, after which GetField returns empty strings.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Accumulates the record while the tRecBuffer getter runs; PrepAddToRecord empties it at
        /// the start of each read.
        /// </summary>
        private string _recordToBuild;
        //
        //Constructor.
        //

        public SettingMobInitString()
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
        /// Only flips _disposed on the first call. Later calls do nothing, the disposing argument
        /// is not consulted, and no other state is released.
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
                // The flag is stored before the self-assignment that follows. The getter pads
                // every value back to width 1, then the setter re-parses each character through
                // its property setter, which now applies the new flag. Example: turning the flag
                // on re-stores a blank " " field as "".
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
                // Empties the shared build buffer. Without this, the text from a previous read
                // would prefix the new record.
                this.PrepAddToRecord();
                // Values are appended in index order. Field i lands at tFieldStartPosition(i) only
                // while every earlier value contributes exactly tFieldLength characters.
                for (short loopCounter = 0; loopCounter <= (tFieldCount - 1); loopCounter++)
                {
                    // No field in this layout is named VarPortion, so every field takes this
                    // padded branch.
                    if (tFieldName(loopCounter) != "VarPortion")
                    {
                        // Padding is done here, and -1 makes AddToRecord append the piece
                        // unchanged. PadRight never shortens a value, but the property setters
                        // already cap each value at one character.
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
                // Stores the incoming string and places the cursor at 1. The loop then consumes
                // fields left to right in index order.
                this.PrepGetField(value);
                for (short loopCounter = 0; loopCounter <= (tFieldCount - 1); loopCounter++)
                {
                    if (tFieldName(loopCounter) != "VarPortion")
                    {
                        // Each slice goes through the property setter, just like a direct
                        // assignment. For a 2-character record "YN", fields 0 and 1 get "Y" and
                        // "N" and the cursor moves to 3, which is past the length, so it becomes
                        // -1. Fields 2 to 8 then get "", which becomes " " or "" depending on
                        // AutoTrimFields. A null record leaves every field empty the same way,
                        // through GetField's catch.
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
        public string DisplayStatusYN
        {
            get
            {
                return (this._displayStatusYN);
            }
            // value.Length is read first, so a null value throws here. The tRecBuffer setter and
            // tClearRec only pass non-null strings.
            set
            {
                // Handle records/fields built by the old C-Code...
                if (value.Length > 1)
                {
                    // An over-long value keeps only its first character, and no trimming is
                    // applied even with AutoTrimFields on: " Y" is stored as " ".
                    this._displayStatusYN = value.Substring(0, 1);
                }
                else
                {
                    // A value of length 0 or 1 is padded to one character when AutoTrimFields is
                    // off ("" becomes " "). When the flag is on it is trimmed (" " becomes "").
                    this._displayStatusYN = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// Width 1 at offset 1, with the same cut, pad or trim rule. A width change here must also
        /// change tFieldLength(1) and tFixedRecLen, or building and parsing will disagree on the
        /// slot size.
        /// </summary>
        public string DisplayZALVEROToolBarYN
        {
            get
            {
                return (this._displayZALVEROToolBarYN);
            }
            set
            {
                // Handle records/fields built by the old C-Code...
                if (value.Length > 1)
                {
                    this._displayZALVEROToolBarYN = value.Substring(0, 1);
                }
                else
                {
                    this._displayZALVEROToolBarYN = GetAutoTrimmedField(value, 1);
                }
            }
        }
        public string DisplayMsgToolBarYN
        {
            get
            {
                return (this._displayMsgToolBarYN);
            }
            set
            {
                // Handle records/fields built by the old C-Code...
                if (value.Length > 1)
                {
                    this._displayMsgToolBarYN = value.Substring(0, 1);
                }
                else
                {
                    this._displayMsgToolBarYN = GetAutoTrimmedField(value, 1);
                }
            }
        }
        public string StartMaximizedYN
        {
            get
            {
                return (this._startMaximizedYN);
            }
            set
            {
                // Handle records/fields built by the old C-Code...
                if (value.Length > 1)
                {
                    this._startMaximizedYN = value.Substring(0, 1);
                }
                else
                {
                    this._startMaximizedYN = GetAutoTrimmedField(value, 1);
                }
            }
        }
        public string MuteSoundsYN
        {
            get
            {
                return (this._muteSoundsYN);
            }
            set
            {
                // Handle records/fields built by the old C-Code...
                if (value.Length > 1)
                {
                    this._muteSoundsYN = value.Substring(0, 1);
                }
                else
                {
                    this._muteSoundsYN = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// Width 1 at offset 5, matching tFieldLength(5), with the same rule as the other setters.
        /// </summary>
        public string LockSettings
        {
            get
            {
                return (this._lockSettings);
            }
            set
            {
                // Handle records/fields built by the old C-Code...
                if (value.Length > 1)
                {
                    this._lockSettings = value.Substring(0, 1);
                }
                else
                {
                    this._lockSettings = GetAutoTrimmedField(value, 1);
                }
            }
        }
        public string NMEnhancedYN
        {
            get
            {
                return (this._nMEnhancedYN);
            }
            set
            {
                // Handle records/fields built by the old C-Code...
                if (value.Length > 1)
                {
                    this._nMEnhancedYN = value.Substring(0, 1);
                }
                else
                {
                    this._nMEnhancedYN = GetAutoTrimmedField(value, 1);
                }
            }
        }
        public string MuteTxtSpkYN
        {
            get
            {
                return (this._muteTxtSpkYN);
            }
            set
            {
                // Handle records/fields built by the old C-Code...
                if (value.Length > 1)
                {
                    this._muteTxtSpkYN = value.Substring(0, 1);
                }
                else
                {
                    this._muteTxtSpkYN = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// Last slot, at offset 8. Parsing a full 9-character record leaves the cursor at 10, which
        /// is past the end, so it is set to -1.
        /// </summary>
        public string DisplayMsgToolBarOnRightYN
        {
            get
            {
                return (this._displayMsgToolBarOnRightYN);
            }
            set
            {
                // Handle records/fields built by the old C-Code...
                if (value.Length > 1)
                {
                    this._displayMsgToolBarOnRightYN = value.Substring(0, 1);
                }
                else
                {
                    this._displayMsgToolBarOnRightYN = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// Maps an index to the name of its property; indices outside 0 to 8 give an empty name.
        /// tRecBuffer compares these names with "VarPortion" to choose the padded or open-ended
        /// branch.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "DisplayStatusYN";
                case 1:
                    return "DisplayZALVEROToolBarYN";
                case 2:
                    return "DisplayMsgToolBarYN";
                case 3:
                    return "StartMaximizedYN";
                case 4:
                    return "MuteSoundsYN";
                case 5:
                    return "LockSettings";
                case 6:
                    return "NMEnhancedYN";
                case 7:
                    return "MuteTxtSpkYN";
                case 8:
                    return "DisplayMsgToolBarOnRightYN";
                default:
                    return string.Empty;
            }
        }
        /// <summary>
        /// Inverse of tFieldName. It returns the index for an exact, case-sensitive property name,
        /// and -1 for any other string, null included.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "DisplayStatusYN":
                    return 0;
                case "DisplayZALVEROToolBarYN":
                    return 1;
                case "DisplayMsgToolBarYN":
                    return 2;
                case "StartMaximizedYN":
                    return 3;
                case "MuteSoundsYN":
                    return 4;
                case "LockSettings":
                    return 5;
                case "NMEnhancedYN":
                    return 6;
                case "MuteTxtSpkYN":
                    return 7;
                case "DisplayMsgToolBarOnRightYN":
                    return 8;
                default:
                    return -1;
            }
        }
        /// <summary>
        /// Zero-based offsets, each the sum of the widths before it; for example, field 5 starts at
        /// 5 because fields 0 to 4 are one character each. tRecBuffer derives positions from field
        /// order and tFieldLength, so these values must be kept consistent by hand.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 1;
                case 2:
                    return 2;
                case 3:
                    return 3;
                case 4:
                    return 4;
                case 5:
                    return 5;
                case 6:
                    return 6;
                case 7:
                    return 7;
                case 8:
                    return 8;
                default:
                    return 0;
            }
        }
        /// <summary>
        /// Widths used both to pad when building and to slice when parsing; an unknown index gives
        /// 0. A property setter whose limit differs from its width here would pad or cut to a
        /// different size than the record slot.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 1;
                case 1:
                    return 1;
                case 2:
                    return 1;
                case 3:
                    return 1;
                case 4:
                    return 1;
                case 5:
                    return 1;
                case 6:
                    return 1;
                case 7:
                    return 1;
                case 8:
                    return 1;
                default:
                    return 0;
            }
        }
        /// <summary>
        /// Returns the stored value unpadded. It may be "" when AutoTrimFields is on, and the
        /// tRecBuffer getter pads it back to width 1.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return DisplayStatusYN;
                case 1:
                    return DisplayZALVEROToolBarYN;
                case 2:
                    return DisplayMsgToolBarYN;
                case 3:
                    return StartMaximizedYN;
                case 4:
                    return MuteSoundsYN;
                case 5:
                    return LockSettings;
                case 6:
                    return NMEnhancedYN;
                case 7:
                    return MuteTxtSpkYN;
                case 8:
                    return DisplayMsgToolBarOnRightYN;
                default:
                    return string.Empty;
            }
        }
        /// <summary>
        /// Routes through the property setters so the width rules apply; an index outside 0 to 8
        /// changes nothing.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    DisplayStatusYN = fieldValue;
                    break;
                case 1:
                    DisplayZALVEROToolBarYN = fieldValue;
                    break;
                case 2:
                    DisplayMsgToolBarYN = fieldValue;
                    break;
                case 3:
                    StartMaximizedYN = fieldValue;
                    break;
                case 4:
                    MuteSoundsYN = fieldValue;
                    break;
                case 5:
                    LockSettings = fieldValue;
                    break;
                case 6:
                    NMEnhancedYN = fieldValue;
                    break;
                case 7:
                    MuteTxtSpkYN = fieldValue;
                    break;
                case 8:
                    DisplayMsgToolBarOnRightYN = fieldValue;
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Sends an empty string to each field through its setter. This gives " " per field with
        /// AutoTrimFields off and "" with it on, and the record read back is nine spaces either
        /// way.
        /// </summary>
        public void tClearRec()
        {
            for (short loopCounter = 0; loopCounter <= (tFieldCount - 1); loopCounter++)
            {
                this.tSetFieldValue(loopCounter, string.Empty);
            }
        }
        /// <summary>
        /// Copies another instance by reading its tRecBuffer through reflection and parsing that
        /// string here. Only the simple type name is compared, not the namespace. A null source, a
        /// different name, or any exception thrown by the reflective read clears this record
        /// instead.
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
        /// Handles values no longer than the width. With AutoTrimFields on it Trims both ends, so "
        /// " becomes ""; otherwise it pads on the right to fieldLength.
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
        /// A positive fieldLength pads the piece before appending. The tRecBuffer getter passes -1,
        /// so its already padded pieces are appended unchanged.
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
        /// Must run before the first GetField of a parse. The cursor is 1-based, which is why
        /// GetField subtracts 1 when it calls Substring.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }
        /// <summary>
        /// Returns the next fieldLength characters and advances the cursor, or, for fieldLength 0
        /// or less, returns the rest of the record. If the read would run past the end, Substring
        /// throws; the catch returns "" and sets the cursor to -1, so the field is lost rather than
        /// returned partly. Once the cursor is -1, every later call returns "".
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
        /// Pads the built record with spaces up to smallestLength but never shortens a longer one.
        /// A smallestLength of 0 or less returns the record as built.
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
