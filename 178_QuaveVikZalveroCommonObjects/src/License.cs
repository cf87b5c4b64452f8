/*
 * Represents a 130-character fixed-width record split into fourteen string fields and moves data
 * between that string and the properties. Each property setter caps its value at the column width
 * and then trims or space-pads it according to AutoTrimFields. The tRecBuffer getter appends every
 * field, padded to its width, in field-number order. The setter cuts the input into slices in the
 * same order and routes each slice through tSetFieldValue to the matching property. Field numbers
 * 0 to 13 are tied to names, widths, offsets and properties by parallel switch methods, so adding
 * or moving a field means changing each of them together.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{

    [Serializable]
    public class License : IDisposable, QuaveVik.Zalvero.Common.Objects.IZalveroCommonObject
    {
        private bool _disposed;
        /// <summary>
        /// False pads short values with spaces to their column width; true removes leading and
        /// trailing spaces instead. Initially false.
        /// </summary>
        private bool _autoTrimFields;

        /// <summary>
        /// All values start as empty strings, not padded, until a setter assigns them.
        /// </summary>
        private string _licenseNum = string.Empty;
        private string _licenseType = string.Empty;
        private string _systemCode = string.Empty;
        private string _serialNum = string.Empty;
        private string _datePurchased = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdID = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _inactiveDate = string.Empty;
        private string _userCount = string.Empty;
        private string _filler = string.Empty;

        /// <summary>
        /// Total of the fourteen widths: 4+10+3+8+8+8+4+7+8+4+7+8+3+48 = 130.
        /// </summary>
        private short _fixedRecordLength = 130;
        /// <summary>
        /// Sets the upper bound, 13, of every field loop; it must match the cases in the switch
        /// methods.
        /// </summary>
        private int _fieldCount = 14;

        public License()
        {
        }

        #region Public Properties

        /// <summary>
        /// Setting this property reformats the values already stored as well as later ones.
        /// </summary>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                // Serializes the current values and re-parses them through the setters, which
                // apply the new mode. Example: UserCount "12" is held as "12 " with auto-trim off;
                // turning it on slices "12 " and trims it to "12", and turning it off pads it back
                // to "12 ".
                tRecBuffer = tRecBuffer;
            }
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
        /// The getter produces exactly 130 characters, because every value is capped at its width
        /// by its setter and padded to that width here. The setter fills the fields from
        /// consecutive slices of the assigned string.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                // Clears the shared buffer so that each read starts a new record instead of
                // appending to the last one.
                PrepAddToRecord();

                for (short fieldNumber = 0; fieldNumber <= tFieldCount - 1; fieldNumber++)
                {
                    if (tFieldName(fieldNumber) != "VarPortion")
                    {
                        // Padding keeps every following field at its fixed offset; -1 stops
                        // AddToRecord from padding a second time.
                        AddToRecord(tGetFieldValue(fieldNumber).PadRight(tFieldLength(fieldNumber)), -1);
                    }
                    else if (tFieldName(fieldNumber) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(fieldNumber), -1);
                    }
                }
                // Guarantees at least 130 characters, padding with spaces when the built string is
                // shorter.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Sets the cursor to the first character of the assigned string before slicing
                // begins.
                PrepGetField(value);

                for (short fieldNumber = 0; fieldNumber <= tFieldCount - 1; fieldNumber++)
                {
                    if (tFieldName(fieldNumber) != "VarPortion")
                    {
                        // Cuts the next tFieldLength characters. Once the input runs out, the
                        // remaining fields get empty strings. Example: with 50 characters, fields
                        // LicenseNum through CreatedTime fill positions 1-45, but CreatedID needs
                        // 46-52, so CreatedID through Filler are emptied. With exactly 25
                        // characters, SerialNum ends at 25 and the cursor closes cleanly, leaving
                        // DatePurchased onward empty.
                        tSetFieldValue(fieldNumber, GetField(tFieldLength(fieldNumber)));
                    }
                    else if (tFieldName(fieldNumber) == "VarPortion")
                    {
                        tSetFieldValue(fieldNumber, GetField(-1));
                    }
                }
            }
        }
        /// <summary>
        /// Column: 1, Length=4, Null=False
        /// </summary>
        public string LicenseNum
        {
            get { return _licenseNum; }
            set
            {
                // Over 4 characters, only the first 4 are kept and are neither trimmed nor padded;
                // otherwise GetAutoTrimmedField formats the value. A null assignment throws on
                // Length.
                if (value.Length > 4)
                    _licenseNum = value.Substring(0, 4);
                else
                    _licenseNum = GetAutoTrimmedField(value, 4);
            }
        }
        /// <summary>
        /// Column: 2, Length=10, Null=False
        /// </summary>
        public string LicenseType
        {
            get { return _licenseType; }
            set
            {
                if (value.Length > 10)
                    _licenseType = value.Substring(0, 10);
                else
                    _licenseType = GetAutoTrimmedField(value, 10);
            }
        }
        /// <summary>
        /// Column: 3, Length=3, Null=False
        /// </summary>
        public string SystemCode
        {
            get { return _systemCode; }
            set
            {
                if (value.Length > 3)
                    _systemCode = value.Substring(0, 3);
                else
                    _systemCode = GetAutoTrimmedField(value, 3);
            }
        }
        /// <summary>
        /// Column: 4, Length=8, Null=False
        /// </summary>
        public string SerialNum
        {
            get { return _serialNum; }
            set
            {
                if (value.Length > 8)
                    _serialNum = value.Substring(0, 8);
                else
                    _serialNum = GetAutoTrimmedField(value, 8);
            }
        }
        /// <summary>
        /// Column: 5, Length=8, Null=False
        /// </summary>
        public string DatePurchased
        {
            get { return _datePurchased; }
            set
            {
                // Width 8: a 10-character value keeps characters 1-8, and a 6-character value is
                // trimmed, or padded to 8.
                if (value.Length > 8)
                    _datePurchased = value.Substring(0, 8);
                else
                    _datePurchased = GetAutoTrimmedField(value, 8);
            }
        }
        /// <summary>
        /// Column: 6, Length=8, Null=False
        /// </summary>
        public string CreatedDate
        {
            get { return _createdDate; }
            set
            {
                if (value.Length > 8)
                    _createdDate = value.Substring(0, 8);
                else
                    _createdDate = GetAutoTrimmedField(value, 8);
            }
        }
        /// <summary>
        /// Column: 7, Length=4, Null=False
        /// </summary>
        public string CreatedTime
        {
            get { return _createdTime; }
            set
            {
                if (value.Length > 4)
                    _createdTime = value.Substring(0, 4);
                else
                    _createdTime = GetAutoTrimmedField(value, 4);
            }
        }
        /// <summary>
        /// Column: 8, Length=7, Null=False
        /// </summary>
        public string CreatedID
        {
            get { return _createdID; }
            set
            {
                if (value.Length > 7)
                    _createdID = value.Substring(0, 7);
                else
                    _createdID = GetAutoTrimmedField(value, 7);
            }
        }
        /// <summary>
        /// Column: 9, Length=8, Null=False
        /// </summary>
        public string ModifiedDate
        {
            get { return _modifiedDate; }
            set
            {
                if (value.Length > 8)
                    _modifiedDate = value.Substring(0, 8);
                else
                    _modifiedDate = GetAutoTrimmedField(value, 8);
            }
        }
        /// <summary>
        /// Column: 10, Length=4, Null=False
        /// </summary>
        public string ModifiedTime
        {
            get { return _modifiedTime; }
            set
            {
                if (value.Length > 4)
                    _modifiedTime = value.Substring(0, 4);
                else
                    _modifiedTime = GetAutoTrimmedField(value, 4);
            }
        }
        /// <summary>
        /// Column: 11, Length=7, Null=False
        /// </summary>
        public string ModifiedID
        {
            get { return _modifiedID; }
            set
            {
                if (value.Length > 7)
                    _modifiedID = value.Substring(0, 7);
                else
                    _modifiedID = GetAutoTrimmedField(value, 7);
            }
        }
        /// <summary>
        /// Column: 12, Length=8, Null=False
        /// </summary>
        public string InactiveDate
        {
            get { return _inactiveDate; }
            set
            {
                if (value.Length > 8)
                    _inactiveDate = value.Substring(0, 8);
                else
                    _inactiveDate = GetAutoTrimmedField(value, 8);
            }
        }
        /// <summary>
        /// Column: 13, Length=3, Null=False
        /// </summary>
        public string UserCount
        {
            get { return _userCount; }
            set
            {
                // Width 3: "1234" is cut to "123", while "5" is stored as "5" or "5  " depending
                // on auto-trim.
                if (value.Length > 3)
                    _userCount = value.Substring(0, 3);
                else
                    _userCount = GetAutoTrimmedField(value, 3);
            }
        }
        /// <summary>
        /// Column: 14, Length=48, Null=False
        /// </summary>
        public string Filler
        {
            get { return _filler; }
            set
            {
                // The final field, 48 wide, spans offsets 82 to 129.
                if (value.Length > 48)
                    _filler = value.Substring(0, 48);
                else
                    _filler = GetAutoTrimmedField(value, 48);
            }
        }


        #endregion

        #region Dispose code

        /// <summary>
        /// Dispose of all deriving object members.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose of object deriving members.
        /// </summary>
        /// <param name="disposing">Boolean value: true when called from Dispose().</param>
        private void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                this._disposed = true;
            }
        }

        #endregion Dispose code

        #region Custom String Functions
        /// <summary>
        /// Returns field name associated with field number
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            // Numbers outside 0-13 return an empty name.
            switch (fieldNumber)
            {
                case 0:
                    return "LicenseNum";
                case 1:
                    return "LicenseType";
                case 2:
                    return "SystemCode";
                case 3:
                    return "SerialNum";
                case 4:
                    return "DatePurchased";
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
                    return "InactiveDate";
                case 12:
                    return "UserCount";
                case 13:
                    return "Filler";
                default:
                    return string.Empty;
            }
        }
        /// <summary>
        /// Returns field number associated with name
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            // Exact, case-sensitive name match; unknown names return -1.
            switch (fieldName)
            {
                case "LicenseNum":
                    return 0;
                case "LicenseType":
                    return 1;
                case "SystemCode":
                    return 2;
                case "SerialNum":
                    return 3;
                case "DatePurchased":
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
                case "InactiveDate":
                    return 11;
                case "UserCount":
                    return 12;
                case "Filler":
                    return 13;
                default:
                    return -1;
            }
        }
        /// <summary>
        /// Returns the record position where field begins
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            // Zero-based offsets, each the prior offset plus the prior width; for example,
            // InactiveDate starts at 71 because ModifiedID starts at 64 and is 7 wide. Unknown
            // numbers return 0, the same as field 0.
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 4;
                case 2:
                    return 14;
                case 3:
                    return 17;
                case 4:
                    return 25;
                case 5:
                    return 33;
                case 6:
                    return 41;
                case 7:
                    return 45;
                case 8:
                    return 52;
                case 9:
                    return 60;
                case 10:
                    return 64;
                case 11:
                    return 71;
                case 12:
                    return 79;
                case 13:
                    return 82;
                default:
                    return 0;
            }
        }
        /// <summary>
        /// Returns the actual length of the field in the record.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {

            // The record setter slices only by these widths in field order, so they must equal the
            // setters' caps and line up with tFieldStartPosition. Unknown numbers return 0.
            switch (fieldNumber)
            {
                case 0:
                    return 4;
                case 1:
                    return 10;
                case 2:
                    return 3;
                case 3:
                    return 8;
                case 4:
                    return 8;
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
                    return 8;
                case 12:
                    return 3;
                case 13:
                    return 48;
                default:
                    return 0;
            }
        }
        /// <summary>
        /// Returns field's value
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            // Returns the stored value, already capped and, with auto-trim off, padded to its
            // width; unknown numbers give an empty string.
            switch (fieldNumber)
            {
                case 0:
                    return this.LicenseNum;
                case 1:
                    return this.LicenseType;
                case 2:
                    return this.SystemCode;
                case 3:
                    return this.SerialNum;
                case 4:
                    return this.DatePurchased;
                case 5:
                    return this.CreatedDate;
                case 6:
                    return this.CreatedTime;
                case 7:
                    return this.CreatedID;
                case 8:
                    return this.ModifiedDate;
                case 9:
                    return this.ModifiedTime;
                case 10:
                    return this.ModifiedID;
                case 11:
                    return this.InactiveDate;
                case 12:
                    return this.UserCount;
                case 13:
                    return this.Filler;
                default:
                    return string.Empty;
            }
        }
        /// <summary>
        /// Sets the associated field's value
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // Goes through the properties so that capping and formatting apply; numbers outside
            // 0-13 leave the object unchanged.
            switch (fieldNumber)
            {
                case 0:
                    this.LicenseNum = fieldValue;
                    break;
                case 1:
                    this.LicenseType = fieldValue;
                    break;
                case 2:
                    this.SystemCode = fieldValue;
                    break;
                case 3:
                    this.SerialNum = fieldValue;
                    break;
                case 4:
                    this.DatePurchased = fieldValue;
                    break;
                case 5:
                    this.CreatedDate = fieldValue;
                    break;
                case 6:
                    this.CreatedTime = fieldValue;
                    break;
                case 7:
                    this.CreatedID = fieldValue;
                    break;
                case 8:
                    this.ModifiedDate = fieldValue;
                    break;
                case 9:
                    this.ModifiedTime = fieldValue;
                    break;
                case 10:
                    this.ModifiedID = fieldValue;
                    break;
                case 11:
                    this.InactiveDate = fieldValue;
                    break;
                case 12:
                    this.UserCount = fieldValue;
                    break;
                case 13:
                    this.Filler = fieldValue;
                    break;
            }
        }
        /// <summary>
        /// Clears all field values
        /// </summary>
        public void tClearRec()
        {
            // An empty value becomes spaces of full width with auto-trim off, or stays empty with
            // it on.
            for (short fieldNumber = 0; fieldNumber <= tFieldCount - 1; fieldNumber++)
            {
                tSetFieldValue(fieldNumber, string.Empty);
            }
        }
        /// <summary>
        /// Clone an identical object.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            // Copies by reading the source's record string and parsing it into this object, so the
            // values follow this object's AutoTrimFields setting rather than the source's.
            try
            {
                if (sourceRecObj != null)
                {
                    // Only unqualified type names are compared. The property is found on this type
                    // and read from the source, so a same-named type of another namespace makes
                    // GetValue throw, which is handled by the catch.
                    if (sourceRecObj.GetType().Name == GetType().Name)
                        this.tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    else
                        this.tRecBuffer = string.Empty;
                }
                else
                    this.tRecBuffer = string.Empty;
            }
            catch
            {
                // Any exception resets the object the same way as a null or mismatched source
                // does: parsing an empty string leaves all fourteen fields empty.
                this.tRecBuffer = string.Empty;
            }
        }
        #endregion

        #region Private Functions
        /// <summary>
        /// Depending on value of AutoTrimFields, trim the field or pad it to the expected length
        /// </summary>
        /// <param name="fieldValue">Field value to be trimmed or padded</param>
        /// <param name="fieldLength">Length to which a field must be padded if not auto-trimmed</param>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // Only values no longer than the width get here. Trim clears spaces on both ends, so "
            // 7" in the 3-wide UserCount becomes "7" when trimming and " 7 " when padding.
            if (this._autoTrimFields)
                return fieldValue.Trim();
            else
                return fieldValue.PadRight(fieldLength);
        }

        /// <summary>
        /// Record under construction, valid between PrepAddToRecord and GetRecord.
        /// </summary>
        private string _recordToBuild;
        /// <summary>
        /// Prepare the object to build the record that will be returned
        /// </summary>
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }
        /// <summary>
        /// Add a composed field to the record that will be returned
        /// </summary>
        /// <param name="field">Field value to be added to record that will be returned</param>
        private void AddToRecord(string field, short fieldLength)
        {
            // A positive length pads the field here; the record getter passes -1 because it has
            // already padded the value.
            if (fieldLength > 0)
            {
                _recordToBuild += field.PadRight(fieldLength);
            }
            else
            {
                _recordToBuild += field;
            }
        }

        private string _recordToSplit;
        /// <summary>
        /// One-based index of the next character to slice; -1 means nothing more will be read.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Prepare to split out the first field from a larger string (entireRecord)
        /// </summary>
        /// <param name="entireRecord">Record with fixed or varying length field values</param>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            // Positions count from 1, so GetField subtracts 1 when calling Substring.
            _nextStartField = 1;
        }
        /// <summary>
        /// Returns fieldLength characters or, if fieldLength is not positive, the remainder
        /// of the string previously passed to PrepGetField.
        /// </summary>
        /// <param name="fieldLength">Number of characters to return. If not positive, the remainder of the string previously assigned with PrepGetField.</param>
        private string GetField(short fieldLength)
        {
            string outField = string.Empty;
            try
            {
                // After the cursor closes, every call returns an empty string without reading.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        outField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        // Example: after SystemCode the cursor moves from 15 to 18, the one-based
                        // start of SerialNum.
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        // With a full 130-character record the cursor reaches 131 after Filler and
                        // closes.
                        if (_nextStartField > _recordToSplit.Length)
                            _nextStartField = -1;
                    }
                    else
                    {
                        // A non-positive length returns everything from the cursor to the end.
                        outField = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // A null input, or a slice extending past the end, ends up here. The partial field
                // is dropped as an empty string, and the closed cursor makes all later fields
                // empty.
                _nextStartField = -1;
                return string.Empty;
            }
            return outField;
        }

        /// <summary>
        /// Return _recordToBuild, padded with spaces to smallestLength if _recordToBuild is shorter than smallestLength
        /// </summary>
        /// <param name="smallestLength">Length of string to be returned; if _recordToBuild is smaller, pad it with spaces to smallestLength.</param>
        private string GetRecord(short smallestLength)
        {
            // When the buffer is shorter than smallestLength and smallestLength is positive, it is
            // padded to exactly that length. Otherwise the buffer is returned unchanged, even if
            // it is longer.
            string outRecord = string.Empty;

            if (_recordToBuild.Length < smallestLength)
                if (smallestLength > 0)
                    outRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                else
                    outRecord = _recordToBuild;
            else
                outRecord = _recordToBuild;

            return outRecord;
        }
        #endregion

    }
}
