/*
 * Converts between a fixed-width 346-character text record and twelve string properties, in both
 * directions. Assigning tRecBuffer resets a 1-based cursor with PrepGetField and then reads each
 * field's width in order with GetField. Each slice goes through its property setter, which cuts
 * over-long values and pads or trims the rest according to AutoTrimFields. Reading tRecBuffer pads
 * every value back to its width and joins the values in index order, and GetRecord pads the result
 * to tFixedRecLen. Because parsing and building both follow the index tables, the name, width,
 * getter and setter switches must list the same twelve fields in the same order.
 */
using System;
using System.Reflection;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable()]
    public class GangRMS2: IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Sum of the twelve widths: 32+25+50+100+1+8+4+7+8+4+7+100 = 346.
        /// </summary>
        private short _fixedRecordLength = 346;
        /// <summary>
        /// Loop bound for tRecBuffer and tClearRec; it must match the twelve cases in each index
        /// switch.
        /// </summary>
        private int _fieldCount = 12;
        private bool _disposed = false;
        private bool _autoTrimFields = false;
        /// <summary>
        /// True stores shorter values trimmed; false stores them right-padded to width. A value
        /// longer than its width is cut in either mode.
        /// </summary>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                // Building the record and parsing it again makes every existing value pass through
                // its setter under the new mode. For example, ActiveYN holding " " becomes "" when
                // the flag turns on. Setting the flag before this self-assignment is what makes
                // the new mode apply.
                this.tRecBuffer = this.tRecBuffer;
            }
        }
        public int tFieldCount { get { return _fieldCount; } }
        public short tFixedRecLen { get { return _fixedRecordLength; } }
        /// <summary>
        /// Parse state for GetField: the source string and a 1-based read position, where -1 means
        /// the end has been passed.
        /// </summary>
        private string _recordToSplit = null;
        private short _nextStartField = 0;
        /// <summary>
        /// Build buffer that AddToRecord appends to and GetRecord finishes.
        /// </summary>
        private string _recordToBuild = null;

        public string tRecBuffer
        {
            get
            {
                // Clears the build buffer, then appends every field padded to its width, so
                // trimmed values still occupy their full columns.
                PrepAddToRecord();
                for (short iCntr = 0; iCntr <= this.tFieldCount - 1; iCntr++)
                {
                    if (this.tFieldName(iCntr) != "VarPortion")
                    {
                        // Each piece is exactly tFieldLength characters long, because the setters
                        // never store more than that and PadRight fills any shortfall.
                        this.AddToRecord(this.tGetFieldValue(iCntr).PadRight(this.tFieldLength(iCntr)), -1);
                    }
                    else if (this.tFieldName(iCntr) == "VarPortion")
                    {
                        this.AddToRecord(this.tGetFieldValue(iCntr), -1);
                    }
                }
                // The joined fields already total 346, so this call pads only a shorter buffer and
                // returns a longer one unchanged.
                return GetRecord(this.tFixedRecLen);
            }
            set
            {
                // Fields are taken left to right from position 1, in loop order.
                this.PrepGetField(value);
                for (short iCntr = 0; iCntr <= this.tFieldCount - 1; iCntr++)
                {
                    if (this.tFieldName(iCntr) != "VarPortion")
                    {
                        // Example: for a 100-character input, GangRMS2GUID takes characters 1-32
                        // and Topic takes 33-57. Code would need characters 58-107, so Substring
                        // throws. Code and every later field are then set to empty: spaces of
                        // their width with AutoTrimFields off, "" with it on.
                        this.tSetFieldValue(iCntr, this.GetField(this.tFieldLength(iCntr)));
                    }
                    else if (this.tFieldName(iCntr) == "VarPortion")
                    {
                        this.tSetFieldValue(iCntr, this.GetField(-1));
                    }
                }
            }
        }
        #region Property Definitions

        private string _gangRMS2GUID = string.Empty;
        public string GangRMS2GUID
        {
            get { return _gangRMS2GUID; }
            set
            {
                // Over-long input keeps its first 32 characters untrimmed, even with
                // AutoTrimFields on; shorter input is padded or trimmed. A null value throws on
                // value.Length.
                if (value.Length > 32)
                    _gangRMS2GUID = value.Substring(0, 32);
                else
                    _gangRMS2GUID = GetAutoTrimmedField(value, this.tFieldLength(0));
            }
        }
        private string _topic = string.Empty;
        public string Topic
        {
            get { return _topic; }
            set
            {
                if (value.Length > 25)
                    _topic = value.Substring(0, 25);
                else
                    _topic = GetAutoTrimmedField(value, this.tFieldLength(1));
            }
        }
        private string _code = string.Empty;
        public string Code
        {
            get { return _code; }
            set
            {
                if (value.Length > 50)
                    _code = value.Substring(0, 50);
                else
                    _code = GetAutoTrimmedField(value, this.tFieldLength(2));
            }
        }
        private string _description = string.Empty;
        public string Description
        {
            get { return _description; }
            set
            {
                // Description occupies zero-based positions 107 to 206 of the record.
                if (value.Length > 100)
                    _description = value.Substring(0, 100);
                else
                    _description = GetAutoTrimmedField(value, this.tFieldLength(3));
            }
        }
        private string _activeYN = string.Empty;
        public string ActiveYN
        {
            get { return _activeYN; }
            set
            {
                // One-character column: "Yes" is stored as "Y", and "" becomes " " unless
                // AutoTrimFields is on.
                if (value.Length > 1)
                    _activeYN = value.Substring(0, 1);
                else
                    _activeYN = GetAutoTrimmedField(value, this.tFieldLength(4));
            }
        }
        private string _createdDate = string.Empty;
        public string CreatedDate
        {
            get { return _createdDate; }
            set
            {
                if (value.Length > 8)
                    _createdDate = value.Substring(0, 8);
                else
                    _createdDate = GetAutoTrimmedField(value, this.tFieldLength(5));
            }
        }
        private string _createdTime = string.Empty;
        public string CreatedTime
        {
            get { return _createdTime; }
            set
            {
                if (value.Length > 4)
                    _createdTime = value.Substring(0, 4);
                else
                    _createdTime = GetAutoTrimmedField(value, this.tFieldLength(6));
            }
        }
        private string _createdID = string.Empty;
        public string CreatedID
        {
            get { return _createdID; }
            set
            {
                if (value.Length > 7)
                    _createdID = value.Substring(0, 7);
                else
                    _createdID = GetAutoTrimmedField(value, this.tFieldLength(7));
            }
        }
        private string _modifiedDate = string.Empty;
        public string ModifiedDate
        {
            get { return _modifiedDate; }
            set
            {
                if (value.Length > 8)
                    _modifiedDate = value.Substring(0, 8);
                else
                    _modifiedDate = GetAutoTrimmedField(value, this.tFieldLength(8));
            }
        }
        private string _modifiedTime = string.Empty;
        public string ModifiedTime
        {
            get { return _modifiedTime; }
            set
            {
                if (value.Length > 4)
                    _modifiedTime = value.Substring(0, 4);
                else
                    _modifiedTime = GetAutoTrimmedField(value, this.tFieldLength(9));
            }
        }
        private string _modifiedID = string.Empty;
        public string ModifiedID
        {
            get { return _modifiedID; }
            set
            {
                if (value.Length > 7)
                    _modifiedID = value.Substring(0, 7);
                else
                    _modifiedID = GetAutoTrimmedField(value, this.tFieldLength(10));
            }
        }
        private string _filler = string.Empty;
        public string Filler
        {
            get { return _filler; }
            set
            {
                // Filler is the last 100 characters, starting at 246 = 346 - 100.
                if (value.Length > 100)
                    _filler = value.Substring(0, 100);
                else
                    _filler = GetAutoTrimmedField(value, this.tFieldLength(11));
            }
        }

        #endregion

        #region Structure Methods
        #region Constructors/Destructors
        /// <summary>
        /// Every field starts as an unpadded empty string; the tRecBuffer getter still yields 346
        /// spaces.
        /// </summary>
        public GangRMS2()
        {

        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only sets the flag; nothing else is released, and the disposing argument is ignored.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        #endregion

        #region Generic Field Functions
        /// <summary>
        /// Maps indices 0-11 to property names; any other index gives an empty string. tFieldByName
        /// does the reverse and gives -1 for an unknown name.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "GangRMS2GUID";
                case 1:
                    return "Topic";
                case 2:
                    return "Code";
                case 3:
                    return "Description";
                case 4:
                    return "ActiveYN";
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
                    return "Filler";
            }
            return string.Empty;
        }

        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "GangRMS2GUID":
                    return 0;
                case "Topic":
                    return 1;
                case "Code":
                    return 2;
                case "Description":
                    return 3;
                case "ActiveYN":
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
                case "Filler":
                    return 11;
            }
            return -1;
        }

        /// <summary>
        /// Zero-based offsets built from the running total of widths: Code at 57 = 32 + 25,
        /// ActiveYN at 207 right after the 100-wide Description, and ModifiedID at 239. An unknown
        /// index returns 0.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 32;
                case 2:
                    return 57;
                case 3:
                    return 107;
                case 4:
                    return 207;
                case 5:
                    return 208;
                case 6:
                    return 216;
                case 7:
                    return 220;
                case 8:
                    return 227;
                case 9:
                    return 235;
                case 10:
                    return 239;
                case 11:
                    return 246;
            }
            return 0;
        }

        /// <summary>
        /// The same widths drive parsing, padding and the setters' caps. Changing a width means
        /// updating the matching setter, the later start positions and _fixedRecordLength together.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 32;
                case 1:
                    return 25;
                case 2:
                    return 50;
                case 3:
                    return 100;
                case 4:
                    return 1;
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
                    return 100;
            }
            return 0;
        }

        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return GangRMS2GUID;
                case 1:
                    return Topic;
                case 2:
                    return Code;
                case 3:
                    return Description;
                case 4:
                    return ActiveYN;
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
                    return Filler;
            }
            return string.Empty;
        }

        /// <summary>
        /// Assigning through the properties applies each field's cap and pad or trim rule; an
        /// unknown index is ignored.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    GangRMS2GUID = fieldValue;
                    break;
                case 1:
                    Topic = fieldValue;
                    break;
                case 2:
                    Code = fieldValue;
                    break;
                case 3:
                    Description = fieldValue;
                    break;
                case 4:
                    ActiveYN = fieldValue;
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
                    Filler = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Sends string.Empty to every setter, so each field becomes blanks of its width or, with
        /// AutoTrimFields on, an empty string.
        /// </summary>
        public void tClearRec()
        {
            for (int x = 0; x <= this.tFieldCount - 1; x++)
            {
                this.tSetFieldValue((short)x, string.Empty);
            }
        }

        /// <summary>
        /// Copies by reading the source's tRecBuffer through reflection and parsing it here. Only
        /// the short type name is compared. A null source, a mismatched name, or any exception,
        /// such as GetValue rejecting an object of a different type with the same name, leaves this
        /// record cleared.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        this.tRecBuffer = string.Empty;
                    }
                }
                else
                {
                    this.tRecBuffer = string.Empty;
                }
            }
            catch
            {
                this.tRecBuffer = string.Empty;
            }
        }

        #endregion
        #region String Processing Methods

        /// <summary>
        /// Trim strips spaces at both ends. PadRight adds spaces on the right only up to
        /// fieldLength and never shortens.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields)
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
        /// A length of 0 or less appends the piece unchanged, which is how tRecBuffer uses it with
        /// -1.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
            {
                _recordToBuild = _recordToBuild + field.PadRight(fieldLength);
            }
            else
            {
                _recordToBuild = _recordToBuild + field;
            }
        }

        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next slice and moves the cursor past it. For example, at cursor 108 with
        /// length 100 it returns zero-based characters 107-206 and moves to 208. A slice running
        /// past the end makes Substring throw; the call returns empty and sets the cursor to -1. A
        /// non-positive length returns the rest of the string.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string strSubStr = string.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        strSubStr = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // After Filler in an exact 346-character record, the cursor is 347 and
                        // parsing ends.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        strSubStr = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Once the cursor is -1, later calls skip the read and return empty, so one short
                // slice blanks every field after it.
                _nextStartField = -1;
                return string.Empty;
            }
            return strSubStr;
        }

        /// <summary>
        /// Returns the buffer padded to smallestLength when it is shorter; a buffer at or above
        /// that length, or a non-positive smallestLength, is returned as built.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string strRetBuff = string.Empty;
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    strRetBuff = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    strRetBuff = _recordToBuild;
                }
            }
            else
            {
                strRetBuff = _recordToBuild;
            }
            return strRetBuff;
        }

        #endregion
        #endregion
    }
}
