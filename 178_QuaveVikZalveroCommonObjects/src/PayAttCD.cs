/*
 * Holds one fixed-width 152-character record of ten text fields and maps it to and from one
 * property per field. Every setter caps its value at the field width and then, under
 * AutoTrimFields, trims it or pads it to full width. Reading tRecBuffer visits fields 0 to 9, pads
 * each value to its tFieldLength, joins them, and pads the result to tFixedRecLen. Writing it
 * slices the same string left to right with a cursor shared between PrepGetField and GetField,
 * passing each slice to tSetFieldValue. The layout lives only in the switch methods, which must
 * agree with each other, with _fieldCount and with _fixedRecordLength.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Declares the PayAttCD object
    /// </summary>
    [Serializable]
    public class PayAttCD : IDisposable, IZalveroCommonObject
    {
        #region PayAttCD - Internal Variables

        /// <summary>
        /// Only Dispose(bool) sets this; there are no resources to release.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// Off means setters store values padded to full width; on means they store them with outer
        /// whitespace removed. Toggle it through AutoTrimFields so current values are reshaped too.
        /// </summary>
        private bool _autoTrimFields = false;
        /// <summary>
        /// Equals 3+4+7+8+4+7+8+4+7+100 = 152, the total of the field widths in tFieldLength.
        /// </summary>
        private short _fixedRecordLength = 152;
        /// <summary>
        /// Drives the loops over fields 0 to 9; each number in that range must be handled by every
        /// switch method.
        /// </summary>
        private int _fieldCount = 10;
        /// <summary>
        /// Backing stores for the field properties, never longer than their widths once set.
        /// </summary>
        private string _attendCode = String.Empty;
        private string _payCode = String.Empty;
        private string _id = String.Empty;
        private string _createdDate = String.Empty;
        private string _createdTime = String.Empty;
        private string _createdId = String.Empty;
        private string _modifiedDate = String.Empty;
        private string _modifiedTime = String.Empty;
        private string _modifiedId = String.Empty;
        private string _filler = String.Empty;

        #endregion

        #region PayAttCD - Public Properties

        public Boolean AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                // The record is captured under the old mode and fed back under the new one, so
                // each field passes through its setter again. Turning trimming on, for example,
                // reduces a stored AttendCode of "A" plus two spaces to "A".
                string currentContent = tRecBuffer; // Save Rec

                _autoTrimFields = value;
                tRecBuffer = currentContent;        // Restore Rec with new Auto Trim status
            }
        }
        public int tFieldCount { get { return _fieldCount; } }
        public Int16 tFixedRecLen { get { return _fixedRecordLength; } }
        /// <summary>
        /// Reading produces the record string and writing parses one, both walking fields in number
        /// order 0 to 9.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                string entireRecord = String.Empty;

                // Clears the text left by any earlier read.
                PrepAddToRecord();
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Each value is padded to its width before appending, and -1 tells
                        // AddToRecord to add it as is; for example, PayCode "P1" contributes "P1"
                        // plus two spaces.
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(i), -1);
                    }
                }
                // Reaches 152 characters; if the joined text is shorter it is padded, and if
                // longer it is returned uncut.
                entireRecord = GetRecord(tFixedRecLen);

                return entireRecord;
            }
            set
            {
                string entireRecord = value;

                // Sets the cursor to the first character. With a null string, the first slice
                // fails inside GetField and every field is assigned an empty value.
                PrepGetField(entireRecord);
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // A record too short for a whole field empties that field and all after
                        // it. For example, with a 5-character record, AttendCode gets characters 1
                        // to 3, PayCode needs characters 4 to 7, the slice fails, and fields 1 to
                        // 9 become empty.
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        tSetFieldValue(i, GetField(-1));
                    }
                }
            }
        }
        /// <summary>
        /// Width 3. Longer input keeps only its first 3 characters, untrimmed even with
        /// AutoTrimFields on; null input throws at value.Length.
        /// </summary>
        public String AttendCode
        {
            get { return _attendCode; }
            set
            {
                if (value.Length > 3)
                {
                    string value1 = value.Substring(0, 3);
                    _attendCode = value1;
                }
                else
                {
                    // Input of 3 or fewer characters is padded to 3 or, with trimming on,
                    // stripped, so " A " is stored as "A".
                    _attendCode = GetAutoTrimmedField(value, 3);
                }
            }
        }
        public String PayCode
        {
            get { return _payCode; }
            set
            {
                if (value.Length > 4)
                {
                    string value1 = value.Substring(0, 4);
                    _payCode = value1;
                }
                else
                {
                    _payCode = GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// Width 7; "12345678" is stored as "1234567".
        /// </summary>
        public String ID
        {
            get { return _id; }
            set
            {
                if (value.Length > 7)
                {
                    string value1 = value.Substring(0, 7);
                    _id = value1;
                }
                else
                {
                    _id = GetAutoTrimmedField(value, 7);
                }
            }
        }
        /// <summary>
        /// Width 8, at record offsets 14 to 21.
        /// </summary>
        public String CreatedDate
        {
            get { return _createdDate; }
            set
            {
                if (value.Length > 8)
                {
                    string value1 = value.Substring(0, 8);
                    _createdDate = value1;
                }
                else
                {
                    _createdDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        public String CreatedTime
        {
            get { return _createdTime; }
            set
            {
                if (value.Length > 4)
                {
                    string value1 = value.Substring(0, 4);
                    _createdTime = value1;
                }
                else
                {
                    _createdTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        public String CreatedID
        {
            get { return _createdId; }
            set
            {
                if (value.Length > 7)
                {
                    string value1 = value.Substring(0, 7);
                    _createdId = value1;
                }
                else
                {
                    _createdId = GetAutoTrimmedField(value, 7);
                }
            }
        }
        public String ModifiedDate
        {
            get { return _modifiedDate; }
            set
            {
                if (value.Length > 8)
                {
                    string value1 = value.Substring(0, 8);
                    _modifiedDate = value1;
                }
                else
                {
                    _modifiedDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        public String ModifiedTime
        {
            get { return _modifiedTime; }
            set
            {
                if (value.Length > 4)
                {
                    string value1 = value.Substring(0, 4);
                    _modifiedTime = value1;
                }
                else
                {
                    _modifiedTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        public String ModifiedID
        {
            get { return _modifiedId; }
            set
            {
                if (value.Length > 7)
                {
                    string value1 = value.Substring(0, 7);
                    _modifiedId = value1;
                }
                else
                {
                    _modifiedId = GetAutoTrimmedField(value, 7);
                }
            }
        }
        /// <summary>
        /// Width 100, the final field, at offsets 52 to 151.
        /// </summary>
        public String Filler
        {
            get { return _filler; }
            set
            {
                if (value.Length > 100)
                {
                    string value1 = value.Substring(0, 100);
                    _filler = value1;
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 100);
                }
            }
        }

        #endregion

        #region PayAttCD - Constructors

        /// <summary>
        /// Leaves every field as an empty string from its initializer; tRecBuffer still returns 152
        /// spaces.
        /// </summary>
        public PayAttCD()
        {
        }

        #endregion

        #region PayAttCD - Dispose

        /// <summary>
        /// Marks the object disposed and nothing more; no other member reads the flag.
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

        #endregion

        #region PayAttCD - Public Methods

        /// <summary>
        /// Gets the field name based on the number specified.
        /// </summary>
        /// <param name="smallint fieldNumber">The number of the field to be retrieved.</param>
        /// <returns>Returns the name of the field.</returns>
        public string tFieldName(Int16 fieldNumber)
        {
            // Returns the property name for a number from 0 to 9, and an empty string for anything
            // else.
            switch (fieldNumber)
            {
                case 0:
                    return "AttendCode";
                case 1:
                    return "PayCode";
                case 2:
                    return "ID";
                case 3:
                    return "CreatedDate";
                case 4:
                    return "CreatedTime";
                case 5:
                    return "CreatedID";
                case 6:
                    return "ModifiedDate";
                case 7:
                    return "ModifiedTime";
                case 8:
                    return "ModifiedID";
                case 9:
                    return "Filler";
                default:
                    return String.Empty;
            }
        }
        /// <summary>
        /// Gets the field number based on the name of the field specified.
        /// </summary>
        /// <param name="string fieldName">The name of the field to be retrieved.</param>
        /// <returns>Returns the number of the field.</returns>
        public Int16 tFieldByName(string fieldName)
        {
            // Exact, case-sensitive lookup; an unknown name gives -1, which the number-keyed
            // methods treat as no field.
            switch (fieldName)
            {
                case "AttendCode":
                    return 0;
                case "PayCode":
                    return 1;
                case "ID":
                    return 2;
                case "CreatedDate":
                    return 3;
                case "CreatedTime":
                    return 4;
                case "CreatedID":
                    return 5;
                case "ModifiedDate":
                    return 6;
                case "ModifiedTime":
                    return 7;
                case "ModifiedID":
                    return 8;
                case "Filler":
                    return 9;
                default:
                    return -1;
            }
        }
        /// <summary>
        /// Gets the start position of the field in the record based on the number specified.
        /// </summary>
        /// <param name="smallint fieldNumber">The number of the field.</param>
        /// <returns>Returns the start position of the field in the record.</returns>
        public Int16 tFieldStartPosition(Int16 fieldNumber)
        {
            // Zero-based offsets equal to the running total of earlier widths; for example,
            // CreatedDate starts at 3+4+7 = 14. GetField does not use them; its 1-based cursor
            // reaches 15 at that field.
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 3;
                case 2:
                    return 7;
                case 3:
                    return 14;
                case 4:
                    return 22;
                case 5:
                    return 26;
                case 6:
                    return 33;
                case 7:
                    return 41;
                case 8:
                    return 45;
                case 9:
                    return 52;
                default:
                    return 0;
            }
        }
        /// <summary>
        /// Gets the length of the field in the record based on the number specified.
        /// </summary>
        /// <param name="int fieldNumber">The number of the field.</param>
        /// <returns>Returns the length of the field in the record.</returns>
        public Int16 tFieldLength(Int16 fieldNumber)
        {
            // The widths used by both directions of tRecBuffer, equal to the caps in the property
            // setters; an unknown number returns 0.
            switch (fieldNumber)
            {
                case 0:
                    return 3;
                case 1:
                    return 4;
                case 2:
                    return 7;
                case 3:
                    return 8;
                case 4:
                    return 4;
                case 5:
                    return 7;
                case 6:
                    return 8;
                case 7:
                    return 4;
                case 8:
                    return 7;
                case 9:
                    return 100;
                default:
                    return 0;
            }
        }
        /// <summary>
        /// Gets the field value based on the number specified.
        /// </summary>
        /// <param name="smallint fieldNumber">The number of the field to be retrieved.</param>
        /// <returns>Returns the value of the field as a string.</returns>
        public string tGetFieldValue(Int16 fieldNumber)
        {
            // Values come back exactly as stored, so with trimming on they may be shorter than
            // their width; unknown numbers give an empty string.
            switch (fieldNumber)
            {
                case 0:
                    return AttendCode;
                case 1:
                    return PayCode;
                case 2:
                    return ID;
                case 3:
                    return CreatedDate;
                case 4:
                    return CreatedTime;
                case 5:
                    return CreatedID;
                case 6:
                    return ModifiedDate;
                case 7:
                    return ModifiedTime;
                case 8:
                    return ModifiedID;
                case 9:
                    return Filler;
                default:
                    return String.Empty;
            }
        }
        /// <summary>
        /// Sets the field value based on the number specified.
        /// </summary>
        /// <param name="smallint fieldNumber">The number of the field to be set.</param>
        /// <param name="string fieldValue">The value to set.</param>
        public void tSetFieldValue(Int16 fieldNumber, string fieldValue)
        {
            // Assigns through the property setters so capping and padding or trimming take effect;
            // unknown numbers are ignored.
            switch (fieldNumber)
            {
                case 0:
                    AttendCode = fieldValue;
                    break;
                case 1:
                    PayCode = fieldValue;
                    break;
                case 2:
                    ID = fieldValue;
                    break;
                case 3:
                    CreatedDate = fieldValue;
                    break;
                case 4:
                    CreatedTime = fieldValue;
                    break;
                case 5:
                    CreatedID = fieldValue;
                    break;
                case 6:
                    ModifiedDate = fieldValue;
                    break;
                case 7:
                    ModifiedTime = fieldValue;
                    break;
                case 8:
                    ModifiedID = fieldValue;
                    break;
                case 9:
                    Filler = fieldValue;
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Clears the record.
        /// </summary>
        public void tClearRec()
        {
            // Empty strings pass through the setters, ending up as full-width spaces with trimming
            // off and as empty strings with it on.
            for (short i = 0; i <= tFieldCount - 1; i++)
            {
                tSetFieldValue(i, String.Empty);
            }
        }
        /// <summary>
        /// Clones the provided object.
        /// </summary>
        /// <param name="Object sourceRecObj">A PayAttCD object.</param>
        public void tClone(object sourceRecObj)
        {
            // Copies by reading the source's tRecBuffer and parsing it here, so this object's own
            // AutoTrimFields decides the stored shape. Only the short type names are compared. A
            // null source, a different name, or an exception clears this record.
            try
            {
                if (sourceRecObj != null)
                {
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // The property comes from this object's type and is read from the source;
                        // a same-named class in another namespace makes GetValue throw, and the
                        // catch clears the record.
                        this.tRecBuffer = (string)(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
                    }
                    else
                    {
                        this.tRecBuffer = String.Empty;
                    }
                }
                else
                {
                    // An empty record fails on the first slice, so all fields end up empty.
                    this.tRecBuffer = String.Empty;
                }
            }
            catch
            {
                this.tRecBuffer = String.Empty;
            }
        }

        #endregion

        #region PayAttCD - Internal Methods

        /// <summary>
        /// Only ever given values within fieldLength. Trim removes both leading and trailing
        /// whitespace, while PadRight adds spaces on the right up to the width.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, Int16 fieldLength)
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

        #region PayAttCD - Private Methods

        /// <summary>
        /// Parse state for PrepGetField and GetField; _recordToBuild serves PrepAddToRecord,
        /// AddToRecord and GetRecord. Call the matching Prep method before each pass.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// Holds the 1-based position of the next unread character, or -1 after the end has been
        /// passed or a slice has failed.
        /// </summary>
        private Int16 _nextStartField;
        private string _recordToBuild;

        private void PrepAddToRecord()
        {
            _recordToBuild = String.Empty;
        }
        /// <summary>
        /// With a positive length the text is padded on the right, never shortened; otherwise it is
        /// appended unchanged, as tRecBuffer uses it.
        /// </summary>
        private void AddToRecord(string field, Int16 fieldLength)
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
            // A 1-based start, which is why each Substring subtracts one.
            _nextStartField = 1;
        }
        /// <summary>
        /// Returns the next slice and advances the cursor; once the cursor is -1, it returns empty
        /// strings.
        /// </summary>
        private string GetField(Int16 fieldLength)
        {
            string currentField;

            try
            {
                currentField = String.Empty;
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // For example, ID is read at cursor 8 as Substring(7, 7), and the cursor
                        // then moves to 15.
                        currentField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        // After Filler in a 152-character record the cursor is 153, past the end,
                        // so reading stops.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // A length of zero or less returns everything from the cursor onward.
                        currentField = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }

                return currentField;
            }
            catch
            {
                // A slice running past the end ends here, so this field and every later one read
                // as empty.
                _nextStartField = -1;
                return String.Empty;
            }
        }
        /// <summary>
        /// Pads to smallestLength when the build is shorter, the Substring holding it to exactly
        /// that length. A build that already reaches it, or a non-positive smallestLength, is
        /// returned unchanged and never truncated.
        /// </summary>
        private string GetRecord(Int16 smallestLength)
        {
            string entireRecord = String.Empty;

            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    entireRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    entireRecord = _recordToBuild;
                }
            }
            else
            {
                entireRecord = _recordToBuild;
            }

            return entireRecord;
        }

        #endregion
    }
}
