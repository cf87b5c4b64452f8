/*
 * Packs and unpacks a short record: four fixed-width fields of 7, 7, 2 and 1 characters, 17 in
 * all, followed by a variable-length VarPortion. Reading tRecBuffer pads each stored value to its
 * width, joins the values in field-number order and appends VarPortion. Assigning tRecBuffer
 * slices the string in the same order with a one-based cursor and gives what remains to
 * VarPortion. The lookups by field number for name, offset, width and property feed both
 * directions, so they must stay consistent with each other and with the setters' truncation
 * limits.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable()]
    public class MsgPCStatusUpdateString : IDisposable, IZalveroCommonObject
    {
        private bool _disposed = false;
        private bool _autoTrimFields = false;
        /// <summary>
        /// The string being split during a tRecBuffer assignment; PrepGetField sets it and GetField
        /// reads slices from it.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// One-based position of the next slice. A value of -1 means nothing more can be read, and
        /// GetField then answers with an empty string.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Output accumulated by the tRecBuffer getter, cleared by PrepAddToRecord before each
        /// build.
        /// </summary>
        private string _recordToBuild;

        /// <summary>
        /// 7 + 7 + 2 + 1 = 17, the offset of VarPortion. GetRecord pads a shorter build to this
        /// length, and zero would disable that padding.
        /// </summary>
        private short _fixedRecordLength = 17; // Set to zero for variable length records
        /// <summary>
        /// Five numbered fields, 0 to 4, with VarPortion as number 4.
        /// </summary>
        private int _fieldCount = 5;

        private string _pcsIDIMC = string.Empty;
        private string _pcsUnitIDIMC = string.Empty;
        private string _pcsStatusType = string.Empty;
        private string _pcsDirection = string.Empty;
        /// <summary>
        /// The tail after character 17, kept with no limit, trimming or padding.
        /// </summary>
        private string _varPortion = string.Empty;

        //******************************************************************************************
        // Constructor
        //******************************************************************************************
        public MsgPCStatusUpdateString() : base() { }

        //******************************************************************************************
        // Dispose interfaces
        //******************************************************************************************
        #region " IDisposable Support "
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
        #endregion

        //******************************************************************************************
        // Interfaces/Functions
        //******************************************************************************************
        #region " Common Interface Functions "
        //******************************************************************************************
        // Public Shared Function tFieldName(ByVal fieldNumber As Integer) As String
        //        ' Returns field name
        //        ' Returns "" if match can not be found
        //******************************************************************************************
        public string tFieldName(short fieldNumber)
        {
            // Fields are numbered in record order. The name for 4 is what tRecBuffer tests in
            // order to read VarPortion to the end of the string.
            switch (fieldNumber)
            {
                case 0:
                    return "pcsIDIMC";
                case 1:
                    return "pcsUnitIDIMC";
                case 2:
                    return "pcsStatusType";
                case 3:
                    return "pcsDirection";
                case 4:
                    return "VarPortion";
                default:
                    return string.Empty;
            }
        }

        //******************************************************************************************
        // Public Shared Function tFieldByName(ByVal fieldName As String) As Integer
        //        ' Returns field number
        //        ' Returns -1 if match can not be found
        //******************************************************************************************
        public short tFieldByName(string fieldName)
        {
            // The match is exact and case-sensitive, and null goes to default.
            switch (fieldName)
            {
                case "pcsIDIMC":
                    return 0;
                case "pcsUnitIDIMC":
                    return 1;
                case "pcsStatusType":
                    return 2;
                case "pcsDirection":
                    return 3;
                case "VarPortion":
                    return 4;
                default:
                    return -1;
            }
        }

        //******************************************************************************************
        // Public Shared Function tFieldStartPosition(ByVal fieldNumber As Integer) As Integer
        //        ' Returns staring position of field in the record
        //        ' Returns 0 for an invalid field number
        //******************************************************************************************
        public short tFieldStartPosition(short fieldNumber)
        {
            // Offsets are zero-based, each the sum of the widths before it, e.g. pcsDirection at 7
            // + 7 + 2 = 16. The 0 fallback matches field 0's offset.
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 7;
                case 2:
                    return 14;
                case 3:
                    return 16;
                case 4:
                    return 17;
                default:
                    return 0;
            }
        }

        //******************************************************************************************
        // Public Shared Function tFieldLength(ByVal fieldNumber As Integer) As Integer
        //******************************************************************************************
        public short tFieldLength(short fieldNumber)
        {
            // The same widths pad values when building and slice the string when parsing, and they
            // equal the setters' limits. VarPortion's 16367 is not used for slicing, since the
            // tail is read to the end; 17 + 16367 gives 16384.
            switch (fieldNumber)
            {
                case 0:
                    return 7;
                case 1:
                    return 7;
                case 2:
                    return 2;
                case 3:
                    return 1;
                case 4:
                    return 16367;
                default:
                    return 0;
            }
        }

        //******************************************************************************************
        // Public Function tGetFieldValue(ByVal fieldNumber As Integer) As String
        //******************************************************************************************
        public string tGetFieldValue(short fieldNumber)
        {
            // Returns stored values, which are padded to width unless AutoTrimFields was on when
            // they were set.
            switch (fieldNumber)
            {
                case 0:
                    return this.pcsIDIMC;
                case 1:
                    return this.pcsUnitIDIMC;
                case 2:
                    return this.pcsStatusType;
                case 3:
                    return this.pcsDirection;
                case 4:
                    return this.VarPortion;
                default:
                    return string.Empty;
            }
        }

        //******************************************************************************************
        // Public Sub tSetFieldValue(ByVal fieldNumber As Integer, ByVal fieldValue As String)
        //******************************************************************************************
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // Routes through the property setters, which truncate or pad. Unknown numbers are
            // ignored, and a null throws in the fixed-field setters.
            switch (fieldNumber)
            {
                case 0:
                    this.pcsIDIMC = fieldValue;
                    break;
                case 1:
                    this.pcsUnitIDIMC = fieldValue;
                    break;
                case 2:
                    this.pcsStatusType = fieldValue;
                    break;
                case 3:
                    this.pcsDirection = fieldValue;
                    break;
                case 4:
                    this.VarPortion = fieldValue;
                    break;
            }
        }

        //******************************************************************************************
        // Public Sub tClearRec()
        //******************************************************************************************
        public void tClearRec()
        {
            // Loops through tFieldCount inclusive; 5 matches no case and is ignored. Fixed fields
            // become blanks of their width, or empty with AutoTrimFields on, and VarPortion
            // becomes empty.
            for (short i = 0; i <= this.tFieldCount; i++)
            {
                tSetFieldValue(i, string.Empty);
            }
        }

        //******************************************************************************************
        // Public Sub tClone(ByVal sourceRecObj As Object)
        //******************************************************************************************
        public void tClone(object sourceRecObj)
        {
            try
            {
                // Copies by packing the source and parsing the result into this object, so this
                // object's AutoTrimFields decides the stored form. A null source, another type
                // name or any exception results in parsing an empty string, which clears every
                // field.
                if ((sourceRecObj != null))
                {
                    // Only the short type name is compared. A same-named type in another namespace
                    // passes, GetValue then throws for the wrong target, and the catch clears the
                    // record.
                    if ((sourceRecObj.GetType().Name == this.GetType().Name))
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

        //******************************************************************************************
        // Public Property AutoTrimFields
        //******************************************************************************************
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                // Round-trips the record so each fixed field is stored again under the new mode.
                // With it on, pcsIDIMC "AB" plus five blanks is kept as "AB"; with it off, the
                // value is padded back to seven. VarPortion comes back unchanged.
                this.tRecBuffer = this.tRecBuffer;
            }
        }

        //******************************************************************************************
        // Public Property tFieldCount
        //******************************************************************************************
        public int tFieldCount
        {
            get { return _fieldCount; }
        }

        //******************************************************************************************
        // Public Property tFixedRecLen
        //******************************************************************************************
        public short tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

        //******************************************************************************************
        // Public Property tRecBuffer
        //******************************************************************************************
        public string tRecBuffer
        {
            get
            {
                // Padding to width is done here, so AddToRecord receives -1 and appends each piece
                // as is. Stored fixed values are never longer than their width: pcsIDIMC "AB" is
                // written as "AB" and five blanks, and the fixed part totals exactly 17 characters
                // before VarPortion.
                this.PrepAddToRecord();
                for (short i = 0; (i <= this.tFieldCount - 1); i++)
                {
                    if ((this.tFieldName(i) != "VarPortion"))
                    {
                        this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
                    }
                    else if ((this.tFieldName(i) == "VarPortion"))
                    {
                        this.AddToRecord(this.tGetFieldValue(i), -1);
                    }
                }

                return this.GetRecord(this.tFixedRecLen);
            }
            set
            {
                // Slices are taken in number order. For example, "1234567ABCDEFGXYZrest" gives
                // pcsIDIMC "1234567", pcsUnitIDIMC "ABCDEFG", pcsStatusType "XY", pcsDirection "Z"
                // and VarPortion "rest". A 17-character string leaves the cursor at 18, past the
                // end, so VarPortion is empty.
                this.PrepGetField(value);
                for (short i = 0; (i <= this.tFieldCount - 1); i++)
                {
                    if ((this.tFieldName(i) != "VarPortion"))
                    {
                        // A string that ends inside this width makes GetField return empty and
                        // stop. For example, a 10-character string keeps pcsIDIMC only, and every
                        // later field is set empty.
                        this.tSetFieldValue(i, this.GetField(this.tFieldLength(i)));
                    }
                    else if ((this.tFieldName(i) == "VarPortion"))
                    {
                        this.tSetFieldValue(i, this.GetField(-1));
                    }
                }
            }
        }
        #endregion

        #region " Auto-Generated Public Properties "
        //******************************************************************************************
        // Public Property pcsIDIMC
        //******************************************************************************************
        public string pcsIDIMC
        {
            get { return _pcsIDIMC; }
            set
            {
                // Longer values are cut to 7 and stored untrimmed and unpadded, even with
                // AutoTrimFields on; a null throws on the Length check.
                if (value.Length > 7)
                {
                    this._pcsIDIMC = value.Substring(0, 7);
                    return;
                }

                // Values of seven characters or fewer are trimmed or padded to 7 here, so nothing
                // stored exceeds the width.
                this._pcsIDIMC = this.GetAutoTrimmedField(value, 7);
            }
        }

        //******************************************************************************************
        // Public Property pcsUnitIDIMC
        //******************************************************************************************
        public string pcsUnitIDIMC
        {
            get { return _pcsUnitIDIMC; }
            set
            {
                if (value.Length > 7)
                {
                    this._pcsUnitIDIMC = value.Substring(0, 7);
                    return;
                }

                this._pcsUnitIDIMC = this.GetAutoTrimmedField(value, 7);
            }
        }
        //******************************************************************************************
        // Public Property pcsStatusType
        //******************************************************************************************
        public string pcsStatusType
        {
            get { return _pcsStatusType; }
            set
            {
                // Two-character limit: "ABC" is stored as "AB", and "A" as "A " unless
                // AutoTrimFields is on.
                if (value.Length > 2)
                {
                    this._pcsStatusType = value.Substring(0, 2);
                    return;
                }

                this._pcsStatusType = this.GetAutoTrimmedField(value, 2);
            }
        }
        //******************************************************************************************
        // Public Property pcsDirection
        //******************************************************************************************
        public string pcsDirection
        {
            get { return _pcsDirection; }
            set
            {
                if (value.Length > 1)
                {
                    this._pcsDirection = value.Substring(0, 1);
                    return;
                }

                this._pcsDirection = this.GetAutoTrimmedField(value, 1);
            }
        }
        //******************************************************************************************
        // Public Property VarPortion
        //******************************************************************************************
        public string VarPortion
        {
            get { return _varPortion; }
            set
            {
                // No checks apply: the value is kept as given, and a null is appended as nothing
                // by the getter.
                this._varPortion = value;
            }
        }
        #endregion

        #region " Helper Functions "
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // Trim clears whitespace at both ends, so trimmed values may be shorter than the
            // field; the getter pads them back.
            if (_autoTrimFields)
                return fieldValue.Trim();
            else
                return fieldValue.PadRight(fieldLength);
        }

        private void PrepAddToRecord()
        {
            this._recordToBuild = string.Empty;
        }

        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
            {
                this._recordToBuild += field.PadRight(fieldLength);
            }
            else
            {
                this._recordToBuild += field;
            }
        }

        private void PrepGetField(string entireRecord)
        {
            this._recordToSplit = entireRecord;
            // The cursor starts at 1; GetField subtracts 1 to turn it into a Substring index.
            this._nextStartField = 1;
        }

        private string GetField(short fieldLength)
        {
            string ret = string.Empty;
            try
            {
                if (this._nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        ret = this._recordToSplit.Substring((this._nextStartField - 1), fieldLength);
                        this._nextStartField = (short)(this._nextStartField + fieldLength);
                        // Once the cursor moves past the last character, e.g. to 18 on a
                        // 17-character string, reading is over and the cursor becomes -1.
                        if (this._nextStartField > this._recordToSplit.Length)
                        {
                            this._nextStartField = -1;
                        }
                    }
                    else
                    {
                        // A width of zero or less takes the rest of the string, which is how
                        // VarPortion is filled.
                        ret = this._recordToSplit.Substring(this._nextStartField - 1);
                        this._nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Any exception, such as a slice running past the end or a null record, ends the
                // parse; this call and all later ones return empty.
                this._nextStartField = -1;
                return string.Empty;
            }
            return ret;
        }

        private string GetRecord(short smallestLength)
        {
            string ret = string.Empty;
            if (this._recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    // PadRight gives exactly smallestLength characters, so Substring changes
                    // nothing; builds of 17 characters or more are returned whole.
                    ret = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    ret = this._recordToBuild;
                }
            }
            else
            {
                ret = this._recordToBuild;
            }
            return ret;
        }
        #endregion
    }
}
