/*
 * Maps a 189-character fixed-width record to thirteen string properties and back; it has no
 * VarPortion tail. Each field has a set width, from 4 to 60, and the widths add up to the 189 in
 * _fixedRecordLength. Reading tRecBuffer pads each field to its width and joins them through
 * AddToRecord/GetRecord. Assigning it slices the string in field order with PrepGetField/GetField
 * and passes each slice through the property setters, which cut, pad or trim. The index-based
 * t-methods give each field's name, offset and width and read or write it by number.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable]
    public class PolHead : IDisposable, IZalveroCommonObject
    {
        private bool _disposed = false;
        /// <summary>
        /// Chooses how setters treat values within their width: false pads them with spaces, true
        /// trims them.
        /// </summary>
        private bool _autoTrimFields = false;
        /// <summary>
        /// Total record width: 15+8+4+8+4+60+8+4+7+8+4+7+52 = 189.
        /// </summary>
        private short _fixedRecordLength = 189;
        /// <summary>
        /// Thirteen fixed fields, indexes 0-12; every loop takes its bounds from this.
        /// </summary>
        private int _fieldCount = 13;
        private string _policyNumber = string.Empty;
        private string _effectiveDate = string.Empty;
        private string _effectiveTime = string.Empty;
        private string _reviewDate = string.Empty;
        private string _reviewTime = string.Empty;
        private string _description = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdID = string.Empty;
        /// <summary>
        /// Last field, filling the record from offset 137 to 189.
        /// </summary>
        private string _filler = string.Empty;

        //constructor
        public PolHead()
        {
            //nothing to construct
        }

        /// <summary>
        /// Sets only _disposed, once; nothing is released and the object remains usable.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (!(_disposed))
            {
                _disposed = true;
            }
        }




        /// <summary>
        /// Setting it immediately reparses the current buffer so stored values follow the new mode.
        /// EffectiveTime "930 " becomes "930" under true and "930 " again under false.
        /// </summary>
        public bool AutoTrimFields
        {
            get
            {
                return _autoTrimFields;
            }
            set
            {
                // Must be stored before the round trip below, or the setters would still use the
                // old mode.
                _autoTrimFields = value;
                //force string length conforms to this setting
                tRecBuffer = tRecBuffer;
            }
        }




        #region Constant Methods
        #region Remote Procedure Call(RPC) Members
        /// <summary>
        /// Bound for the tRecBuffer loops and tClearRec; it must equal the number of cases in the
        /// index switches.
        /// </summary>
        public int tFieldCount
        {
            get { return _fieldCount; }
        }

        /// <summary>
        /// The width GetRecord pads a built record up to; the fields already make exactly this
        /// much.
        /// </summary>
        public System.Int16 tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }
        #endregion
        #endregion

        #region Client-side Methods
        #region Client-side Members
        /// <summary>
        /// The getter always returns exactly 189 characters, since each stored value is at most its
        /// width and is padded to it. The setter reads only the first 189 characters and ignores
        /// anything beyond. A short, empty or null string leaves the unread fields empty without
        /// throwing.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                string _tRecBuffer = string.Empty;
                PrepAddToRecord();

                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    // No field here is named VarPortion, so every iteration takes this fixed-width
                    // branch.
                    if (this.tFieldName(i) != "VarPortion")
                    {
                        // Padding restores full width when trim mode has shortened a value.
                        // PolicyNumber "P1" is written as "P1" plus 13 spaces, which keeps
                        // EffectiveDate at offset 15.
                        this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
                    }
                    else if (this.tFieldName(i) == "VarPortion")
                    {
                        this.AddToRecord(this.tGetFieldValue(i), -1);
                    }
                }

                // The built text is already 189 characters, so this returns it unchanged.
                _tRecBuffer = this.GetRecord(this.tFixedRecLen);
                return _tRecBuffer;
            }

            set
            {
                // Resets the shared cursor to position 1; the loop must then read fields strictly
                // in index order.
                this.PrepGetField(value);
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (this.tFieldName(i) != "VarPortion")
                    {
                        // A 100-character string fills PolicyNumber through Description (positions
                        // 1-99). ModifiedDate's slice at 100-107 then overruns, so it and every
                        // later field come back empty. A 300-character string sets all fields from
                        // its first 189 characters.
                        this.tSetFieldValue(i, this.GetField(this.tFieldLength(i)));
                    }
                    else if (this.tFieldName(i) == "VarPortion")
                    {
                        this.tSetFieldValue(i, this.GetField(-1));
                    }
                }
            }
        }




        public string PolicyNumber
        {
            get { return _policyNumber; }
            set
            {
                // Input over 15 characters keeps its first 15, untrimmed even in trim mode. Input
                // of 15 or fewer is padded to 15 by default, or trimmed when AutoTrimFields is on.
                // A null value throws at value.Length. The remaining setters apply the same rule
                // with their own widths.
                if (value.Length > 15)
                {
                    _policyNumber = value.Substring(0, 15);
                }
                else
                {
                    _policyNumber = GetAutoTrimmedField(value, 15);
                }
            }
        }

        public string EffectiveDate
        {
            get { return _effectiveDate; }
            set
            {
                // Eight characters; a 10-character input keeps its first 8.
                if (value.Length > 8)
                {
                    _effectiveDate = value.Substring(0, 8);
                }
                else
                {
                    _effectiveDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        public string EffectiveTime
        {
            get { return _effectiveTime; }
            set
            {
                // Four characters; "12345" is stored as "1234".
                if (value.Length > 4)
                {
                    _effectiveTime = value.Substring(0, 4);
                }
                else
                {
                    _effectiveTime = GetAutoTrimmedField(value, 4);
                }
            }
        }

        public string ReviewDate
        {
            get { return _reviewDate; }
            set
            {
                if (value.Length > 8)
                {
                    _reviewDate = value.Substring(0, 8);
                }
                else
                {
                    _reviewDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        public string ReviewTime
        {
            get { return _reviewTime; }
            set
            {
                if (value.Length > 4)
                {
                    _reviewTime = value.Substring(0, 4);
                }
                else
                {
                    _reviewTime = GetAutoTrimmedField(value, 4);
                }
            }
        }

        public string Description
        {
            get { return _description; }
            set
            {
                // The widest field: 60 characters starting at offset 39.
                if (value.Length > 60)
                {
                    _description = value.Substring(0, 60);
                }
                else
                {
                    _description = GetAutoTrimmedField(value, 60);
                }
            }
        }

        public string ModifiedDate
        {
            get { return _modifiedDate; }
            set
            {
                if (value.Length > 8)
                {
                    _modifiedDate = value.Substring(0, 8);
                }
                else
                {
                    _modifiedDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        public string ModifiedTime
        {
            get { return _modifiedTime; }
            set
            {
                if (value.Length > 4)
                {
                    _modifiedTime = value.Substring(0, 4);
                }
                else
                {
                    _modifiedTime = GetAutoTrimmedField(value, 4);
                }
            }
        }

        public string ModifiedID
        {
            get { return _modifiedID; }
            set
            {
                if (value.Length > 7)
                {
                    _modifiedID = value.Substring(0, 7);
                }
                else
                {
                    _modifiedID = GetAutoTrimmedField(value, 7);
                }
            }
        }

        public string CreatedDate
        {
            get { return _createdDate; }
            set
            {
                if (value.Length > 8)
                {
                    _createdDate = value.Substring(0, 8);
                }
                else
                {
                    _createdDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        public string CreatedTime
        {
            get { return _createdTime; }
            set
            {
                if (value.Length > 4)
                {
                    _createdTime = value.Substring(0, 4);
                }
                else
                {
                    _createdTime = GetAutoTrimmedField(value, 4);
                }
            }
        }

        public string CreatedID
        {
            get { return _createdID; }
            set
            {
                if (value.Length > 7)
                {
                    _createdID = value.Substring(0, 7);
                }
                else
                {
                    _createdID = GetAutoTrimmedField(value, 7);
                }
            }
        }

        public string Filler
        {
            get { return _filler; }
            set
            {
                // 52 characters from offset 137 complete the 189-character record.
                if (value.Length > 52)
                {
                    _filler = value.Substring(0, 52);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 52);
                }
            }
        }
        #endregion

        #region Client-side Methods
        /// <summary>
        /// Index order is the record order; indexes outside 0-12 give an empty string.
        /// </summary>
        public string tFieldName(System.Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "PolicyNumber";
                case 1:
                    return "EffectiveDate";
                case 2:
                    return "EffectiveTime";
                case 3:
                    return "ReviewDate";
                case 4:
                    return "ReviewTime";
                case 5:
                    return "Description";
                case 6:
                    return "ModifiedDate";
                case 7:
                    return "ModifiedTime";
                case 8:
                    return "ModifiedID";
                case 9:
                    return "CreatedDate";
                case 10:
                    return "CreatedTime";
                case 11:
                    return "CreatedID";
                case 12:
                    return "Filler";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Case-sensitive inverse of tFieldName; unknown or null names give -1.
        /// </summary>
        public System.Int16 tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "PolicyNumber":
                    return 0;
                case "EffectiveDate":
                    return 1;
                case "EffectiveTime":
                    return 2;
                case "ReviewDate":
                    return 3;
                case "ReviewTime":
                    return 4;
                case "Description":
                    return 5;
                case "ModifiedDate":
                    return 6;
                case "ModifiedTime":
                    return 7;
                case "ModifiedID":
                    return 8;
                case "CreatedDate":
                    return 9;
                case "CreatedTime":
                    return 10;
                case "CreatedID":
                    return 11;
                case "Filler":
                    return 12;
                default:
                    return -1;
            }
        }




        /// <summary>
        /// Zero-based offsets, each the previous offset plus the previous width: EffectiveDate at
        /// 15 = 0 + 15, and ModifiedDate at 99 = Description at 39 + 60. Unknown indexes return 0,
        /// the same as PolicyNumber.
        /// </summary>
        public System.Int16 tFieldStartPosition(System.Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 15;
                case 2:
                    return 23;
                case 3:
                    return 27;
                case 4:
                    return 35;
                case 5:
                    return 39;
                case 6:
                    return 99;
                case 7:
                    return 107;
                case 8:
                    return 111;
                case 9:
                    return 118;
                case 10:
                    return 126;
                case 11:
                    return 130;
                case 12:
                    return 137;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Widths used for both padding and slicing. Each must match its property setter's limit,
        /// and together they must sum to 189. Unknown indexes give 0.
        /// </summary>
        public System.Int16 tFieldLength(System.Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 15;
                case 1:
                    return 8;
                case 2:
                    return 4;
                case 3:
                    return 8;
                case 4:
                    return 4;
                case 5:
                    return 60;
                case 6:
                    return 8;
                case 7:
                    return 4;
                case 8:
                    return 7;
                case 9:
                    return 8;
                case 10:
                    return 4;
                case 11:
                    return 7;
                case 12:
                    return 52;
                default:
                    return 0;
            }
        }




        /// <summary>
        /// Reads a field through its property by index; unknown indexes give an empty string.
        /// </summary>
        public string tGetFieldValue(System.Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return PolicyNumber;
                case 1:
                    return EffectiveDate;
                case 2:
                    return EffectiveTime;
                case 3:
                    return ReviewDate;
                case 4:
                    return ReviewTime;
                case 5:
                    return Description;
                case 6:
                    return ModifiedDate;
                case 7:
                    return ModifiedTime;
                case 8:
                    return ModifiedID;
                case 9:
                    return CreatedDate;
                case 10:
                    return CreatedTime;
                case 11:
                    return CreatedID;
                case 12:
                    return Filler;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Goes through the property setters so the width rules apply; an index with no case is
        /// ignored.
        /// </summary>
        public void tSetFieldValue(System.Int16 fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    this.PolicyNumber = fieldValue;
                    break;
                case 1:
                    this.EffectiveDate = fieldValue;
                    break;
                case 2:
                    this.EffectiveTime = fieldValue;
                    break;
                case 3:
                    this.ReviewDate = fieldValue;
                    break;
                case 4:
                    this.ReviewTime = fieldValue;
                    break;
                case 5:
                    this.Description = fieldValue;
                    break;
                case 6:
                    this.ModifiedDate = fieldValue;
                    break;
                case 7:
                    this.ModifiedTime = fieldValue;
                    break;
                case 8:
                    this.ModifiedID = fieldValue;
                    break;
                case 9:
                    this.CreatedDate = fieldValue;
                    break;
                case 10:
                    this.CreatedTime = fieldValue;
                    break;
                case 11:
                    this.CreatedID = fieldValue;
                    break;
                case 12:
                    this.Filler = fieldValue;
                    break;
            }
        }
        #endregion
        #endregion

        #region Member Methods and Helpers
        /// <summary>
        /// Runs over indexes 0-12 and empties each field through its setter. By default every field
        /// is left as spaces of its width, and tRecBuffer becomes 189 spaces.
        /// </summary>
        public void tClearRec()
        {
            for (short i = 0; i <= tFieldCount - 1; i++)
            {
                this.tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        /// Copies a same-named object by reading its tRecBuffer and parsing it here, applying this
        /// object's AutoTrimFields. A null source, a different type name or any exception resets
        /// this object through an empty buffer.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Comparison is by simple type Name, not by full name or identity.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // The property is looked up on this type and invoked on the source. A
                        // source of another type with the same Name makes GetValue throw, which
                        // lands in the catch.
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

        #region Member Helpers
        /// <summary>
        /// Only called with values no longer than fieldLength. True trims both ends and false pads
        /// on the right, so ("AB", 4) gives "AB" or "AB  ".
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, System.Int16 fieldLength)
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
        #endregion

        #region Private Helpers
        //record to build
        private string _recordToBuild;

        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// Pads only when fieldLength is positive and never cuts; tRecBuffer passes -1 because it
        /// has padded already.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
            {
                _recordToBuild += field.PadRight(fieldLength);
            }
            else
            {
                _recordToBuild += field;
            }
        }

        //record to split
        private string _recordToSplit;

        //1-based position to start getting (-1 = error)
        private short _nextStartField;

        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Slices fieldLength characters from the 1-based cursor, or the rest of the record when
        /// fieldLength is not positive. An overrun or a null record throws inside Substring. The
        /// catch then returns empty and sets the cursor to -1, after which every call returns
        /// empty.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string _getField = string.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    //get fixed-length field
                    if (fieldLength > 0)
                    {
                        _getField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // With a 189-character record, Filler's read moves the cursor to 190, past
                        // the end, so it is set to -1.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    //get remainder of string to last character
                    else
                    {
                        _getField = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                _nextStartField = -1;
                return string.Empty;
            }
            return _getField;
        }

        private string GetRecord(short smallestLength)
        {
            string _record = string.Empty;
            // Pads with spaces up to smallestLength when the build is shorter, and never cuts; a
            // zero or negative length returns the build as is.
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    _record = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    _record = _recordToBuild;
                }
            }
            else
            {
                _record = _recordToBuild;
            }
            return _record;
        }
        #endregion
    }
}
