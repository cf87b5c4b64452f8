/*
 * Holds a vendor license record of 14 fields: 13 fixed-width text fields totalling 276 characters,
 * followed by VarPortion, a tail of any length. The tRecBuffer getter pads each fixed field to its
 * width, appends VarPortion as is, and pads the result to at least 276. Its setter slices the
 * fixed widths from the front of a string and gives whatever remains to VarPortion. The fixed
 * fields' setters cut overlong input to the width and otherwise pad or trim it depending on
 * AutoTrimFields, while VarPortion stores any string unchanged. Field names, indexes, offsets and
 * widths come from parallel switch tables, and the private helpers keep a build buffer and parse
 * cursor between calls.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable]
    public class VendorLc : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Width of the fixed part: Filler starts at 176 and is 100 wide, so 176 + 100 = 276.
        /// VarPortion begins at this offset.
        /// </summary>
        private short _fixedRecordLength = 276;
        /// <summary>
        /// Indexes 0 through 13, with VarPortion last.
        /// </summary>
        private int _fieldCount = 14;
        private string _vendorID = string.Empty;
        private string _vendorEmSeq = string.Empty;
        private string _licenseType = string.Empty;
        private string _licenseNum = string.Empty;
        private string _expirationDate = string.Empty;
        private string _class = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdID = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _filler = string.Empty;
        /// <summary>
        /// Tail of the record, stored without padding, trimming or truncation.
        /// </summary>
        private string _varPortion = string.Empty;
        private string _recordToSplit = string.Empty;
        /// <summary>
        /// 1-based parse cursor. It becomes -1 when the input is used up or a slice fails.
        /// </summary>
        private short _nextStartField = 0;
        private string _recordToBuild = string.Empty;
        private bool _autoTrimFields = false;
        private bool _disposed = false;

        #region "~~~~~~~~~Data Accessors~~~~~~~~~"

        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                // Re-parses the current buffer so the fixed fields are stored again in the new
                // mode. VarPortion comes back unchanged because its setter ignores the mode.
                // Example: with trimming switched on, a LicenseType of "AB" plus 3 spaces becomes
                // "AB".
                this.tRecBuffer = this.tRecBuffer;
            }
        }

        public System.Int32 tFieldCount
        {
            get { return _fieldCount; }
        }

        public System.Int16 tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

        public System.String tRecBuffer
        {
            get
            {
                PrepAddToRecord();

                for (short ix = 0; ix <= (this.tFieldCount - 1); ix++)
                {
                    // The 13 fixed fields are padded to their widths, which gives exactly 276
                    // characters before VarPortion.
                    if (this.tFieldName(ix) != "VarPortion")
                    {
                        AddToRecord(this.tGetFieldValue(ix).PadRight(this.tFieldLength(ix)), -1);
                    }
                    else if (this.tFieldName(ix) == "VarPortion")
                    {
                        // VarPortion is appended at its actual length, so with a 40-character tail
                        // the getter returns 316 characters.
                        AddToRecord(this.tGetFieldValue(ix), -1);
                    }
                }
                // Adds padding only when the output is under 276 characters. Longer output,
                // including any VarPortion, is returned whole.
                return GetRecord(this.tFixedRecLen);
            }
            set
            {
                PrepGetField(value);
                for (short ix = 0; ix <= (this.tFieldCount - 1); ix++)
                {
                    if (this.tFieldName(ix) != "VarPortion")
                    {
                        // Fixed fields are sliced in index order. If the string is shorter than
                        // the fixed part, the field where it runs out and every later field,
                        // VarPortion included, come back empty.
                        this.tSetFieldValue(ix, GetField(this.tFieldLength(ix)));
                    }
                    else if (this.tFieldName(ix) == "VarPortion")
                    {
                        // Width -1 makes GetField take everything after offset 276. For example, a
                        // 300-character input gives VarPortion 24 characters. An input of exactly
                        // 276 characters gives an empty VarPortion because the cursor is already
                        // -1.
                        this.tSetFieldValue(ix, GetField(-1));
                    }
                }
            }
        }

        /// <summary>
        /// Values over 20 characters are cut to their first 20 without trimming; shorter ones are
        /// padded or trimmed by GetAutoTrimmedField. A null value throws because its Length is
        /// read.
        /// </summary>
        public string VendorID
        {
            get { return _vendorID; }
            set
            {
                if (value.Length > 20)
                {
                    _vendorID = value.Substring(0, 20);
                }
                else
                {
                    _vendorID = GetAutoTrimmedField(value, 20);
                }
            }
        }

        public string VendorEmSeq
        {
            get { return _vendorEmSeq; }
            set
            {
                if (value.Length > 5)
                {
                    _vendorEmSeq = value.Substring(0, 5);
                }
                else
                {
                    _vendorEmSeq = GetAutoTrimmedField(value, 5);
                }
            }
        }

        public string LicenseType
        {
            get { return _licenseType; }
            set
            {
                if (value.Length > 5)
                {
                    _licenseType = value.Substring(0, 5);
                }
                else
                {
                    _licenseType = GetAutoTrimmedField(value, 5);
                }
            }
        }

        /// <summary>
        /// Follows the VendorID rule with a width of 50, matching the gap between offsets 30 and
        /// 80.
        /// </summary>
        public string LicenseNum
        {
            get { return _licenseNum; }
            set
            {
                if (value.Length > 50)
                {
                    _licenseNum = value.Substring(0, 50);
                }
                else
                {
                    _licenseNum = GetAutoTrimmedField(value, 50);
                }
            }
        }

        public string ExpirationDate
        {
            get { return _expirationDate; }
            set
            {
                if (value.Length > 8)
                {
                    _expirationDate = value.Substring(0, 8);
                }
                else
                {
                    _expirationDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        public string Class
        {
            get { return _class; }
            set
            {
                if (value.Length > 50)
                {
                    _class = value.Substring(0, 50);
                }
                else
                {
                    _class = GetAutoTrimmedField(value, 50);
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

        /// <summary>
        /// Follows the VendorID rule with a width of 100, which ends the fixed part at 276.
        /// </summary>
        public string Filler
        {
            get { return _filler; }
            set
            {
                if (value.Length > 100)
                {
                    _filler = value.Substring(0, 100);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 100);
                }
            }
        }

        /// <summary>
        /// Unlike the other properties, this accepts null and any length. A null value is appended
        /// as nothing by the buffer getter, since string concatenation treats null as empty.
        /// </summary>
        public string VarPortion
        {
            get { return _varPortion; }
            set { _varPortion = value; }
        }
        #endregion

        #region "~~~~~~~~~Constructor~~~~~~~~~"

        public VendorLc()
        {
        }
        #endregion

        #region "~~~~~~~~~Dispose~~~~~~~~~"

        /// <summary>
        /// Only sets _disposed. Nothing in this class reads it.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }
        #endregion

        #region "~~~~~~~~~Public Functions~~~~~~~~~"

        /// <summary>
        /// Index order here fixes the layout order, with VarPortion last so it can take the
        /// remainder of a parsed string.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "VendorID";
                case 1:
                    return "VendorEmSeq";
                case 2:
                    return "LicenseType";
                case 3:
                    return "LicenseNum";
                case 4:
                    return "ExpirationDate";
                case 5:
                    return "Class";
                case 6:
                    return "CreatedDate";
                case 7:
                    return "CreatedTime";
                case 8:
                    return "CreatedID";
                case 9:
                    return "ModifiedDate";
                case 10:
                    return "ModifiedTime";
                case 11:
                    return "ModifiedID";
                case 12:
                    return "Filler";
                case 13:
                    return "VarPortion";
                default:
                    return string.Empty;
            }
        }

        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "VendorID":
                    return 0;
                case "VendorEmSeq":
                    return 1;
                case "LicenseType":
                    return 2;
                case "LicenseNum":
                    return 3;
                case "ExpirationDate":
                    return 4;
                case "Class":
                    return 5;
                case "CreatedDate":
                    return 6;
                case "CreatedTime":
                    return 7;
                case "CreatedID":
                    return 8;
                case "ModifiedDate":
                    return 9;
                case "ModifiedTime":
                    return 10;
                case "ModifiedID":
                    return 11;
                case "Filler":
                    return 12;
                case "VarPortion":
                    return 13;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// 0-based offsets, each the previous start plus the previous width; for example,
        /// LicenseNum starts at 25 + 5 = 30. VarPortion is listed at 276, the end of the fixed
        /// part.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 20;
                case 2:
                    return 25;
                case 3:
                    return 30;
                case 4:
                    return 80;
                case 5:
                    return 88;
                case 6:
                    return 138;
                case 7:
                    return 146;
                case 8:
                    return 150;
                case 9:
                    return 157;
                case 10:
                    return 165;
                case 11:
                    return 169;
                case 12:
                    return 176;
                case 13:
                    return 276;
                default:
                    return 0;
            }
        }

        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 20;
                case 1:
                    return 5;
                case 2:
                    return 5;
                case 3:
                    return 50;
                case 4:
                    return 8;
                case 5:
                    return 50;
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
                    return 100;
                case 13:
                    // VarPortion's listed width. tRecBuffer does not use it; it passes -1, so the
                    // tail takes whatever length the input has.
                    return 16108;
                default:
                    return 0;
            }
        }

        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return this.VendorID;
                case 1:
                    return this.VendorEmSeq;
                case 2:
                    return this.LicenseType;
                case 3:
                    return this.LicenseNum;
                case 4:
                    return this.ExpirationDate;
                case 5:
                    return this.Class;
                case 6:
                    return this.CreatedDate;
                case 7:
                    return this.CreatedTime;
                case 8:
                    return this.CreatedID;
                case 9:
                    return this.ModifiedDate;
                case 10:
                    return this.ModifiedTime;
                case 11:
                    return this.ModifiedID;
                case 12:
                    return this.Filler;
                case 13:
                    return this.VarPortion;
                default:
                    return string.Empty;
            }
        }

        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    this.VendorID = fieldValue;
                    break;
                case 1:
                    this.VendorEmSeq = fieldValue;
                    break;
                case 2:
                    this.LicenseType = fieldValue;
                    break;
                case 3:
                    this.LicenseNum = fieldValue;
                    break;
                case 4:
                    this.ExpirationDate = fieldValue;
                    break;
                case 5:
                    this.Class = fieldValue;
                    break;
                case 6:
                    this.CreatedDate = fieldValue;
                    break;
                case 7:
                    this.CreatedTime = fieldValue;
                    break;
                case 8:
                    this.CreatedID = fieldValue;
                    break;
                case 9:
                    this.ModifiedDate = fieldValue;
                    break;
                case 10:
                    this.ModifiedTime = fieldValue;
                    break;
                case 11:
                    this.ModifiedID = fieldValue;
                    break;
                case 12:
                    this.Filler = fieldValue;
                    break;
                case 13:
                    this.VarPortion = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// The loop runs ix from 0 through 14 inclusive. Index 14 matches no case in
        /// tSetFieldValue, so that pass changes nothing. With trimming off, fixed fields become
        /// spaces of their width, and VarPortion becomes empty.
        /// </summary>
        public void tClearRec()
        {
            for (short ix = 0; ix <= (this.tFieldCount); ix++)
            {
                this.tSetFieldValue(ix, string.Empty);
            }
        }

        /// <summary>
        /// Copies a record whose short type name matches by reading its tRecBuffer through
        /// reflection, which carries VarPortion along. A null source, another type or any exception
        /// clears this record instead.
        /// </summary>
        public void tClone(System.Object sourceRecObj)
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

        /// <summary>
        /// Used by every fixed field but not by VarPortion.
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

        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next slice and advances the 1-based cursor. Any exception sets the cursor to
        /// -1 and yields empty for this call and all later ones.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string fieldValue = string.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        fieldValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // Example: a 276-character input leaves the cursor at 277 after Filler, so
                        // it becomes -1 and VarPortion reads as empty.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // Takes everything from the cursor to the end; this is how VarPortion
                        // receives the tail.
                        fieldValue = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                _nextStartField = -1;
                return string.Empty;
            }
            return fieldValue;
        }

        /// <summary>
        /// Pads output shorter than smallestLength but never shortens longer output, so VarPortion
        /// always survives.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string currentRecord = string.Empty;
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    currentRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    currentRecord = _recordToBuild;
                }
            }
            else
            {
                currentRecord = _recordToBuild;
            }
            return currentRecord;
        }
        #endregion
    }
}
