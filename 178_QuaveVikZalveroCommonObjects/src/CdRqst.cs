/*
 * Maps a fixed-length 700-character record to fifteen string fields and back. Each field has a
 * fixed length and a 0-based start offset, and the fields follow one another with no gaps. Reading
 * tRecBuffer pads every field to its length and joins them in field order. Assigning tRecBuffer
 * walks the string left to right with a shared cursor, cuts off one field at a time and passes
 * each piece through that field's property setter. The setter truncates values that are too long,
 * and then either pads or trims the rest depending on AutoTrimFields.
 */
using System;

using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// The per-field lookups keyed on the field number (name, start, length, get, set) must agree
    /// with each other and with _FieldCount. When a field is added or resized, update all of them
    /// together with _FixedRecordLength.
    /// </summary>
    [Serializable()]
    public class CdRqst : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Only Dispose(bool) sets this flag, and nothing shown here reads it; the class holds
        /// nothing but strings.
        /// </summary>
        private bool _disposed = false;

        /// <summary>
        /// Off by default, so values shorter than their field are padded with trailing blanks when
        /// they are stored.
        /// </summary>
        private bool _AutoTrimFields = false;
        #region Public Properties
        public bool AutoTrimFields
        {
            get
            {
                return _AutoTrimFields;
            }
            set
            {
                // Assigning tRecBuffer to itself rebuilds the padded record and splits it again
                // through every property setter, so values already stored are re-stored under the
                // new mode. For example, "AB  " in CDRequestID becomes "AB" once trimming is
                // turned on, and turns back into "AB  " when it is turned off again.
                _AutoTrimFields = value;
                //need to reset the record properties to force length checking
                tRecBuffer = tRecBuffer;
            }
        }

        /// <summary>
        /// Get the number of properties in the record
        /// </summary>
        public int tFieldCount
        {
            // The loops in tRecBuffer and tClearRec run from 0 to tFieldCount - 1, so this value
            // must equal the number of cases in each field-number switch.
            get { return _FieldCount; }
        }

        /// <summary>
        /// Get the length of the fixed portion of the record
        /// </summary>
        public short tFixedRecLen
        {
            // 700 is the sum of the fifteen field lengths, which equals the start of Filler (402)
            // plus its length (298).
            get { return _FixedRecordLength; }
        }

        /// <summary>
        /// Get or Set the fixed length record
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                string wrkRecord = string.Empty;

                // Clears the shared build buffer before appending; otherwise the text from a
                // previous read would stay in front of the new record.
                PrepAddToRecord();
                for (short j = 0; j <= tFieldCount - 1; j++)
                {
                    if (tFieldName(j) != "VarPortion")
                    {
                        // PadRight restores any trailing blanks that trimming removed. It never
                        // shortens a value, and the property setters already cap each value at its
                        // field length, so every field adds exactly tFieldLength(j) characters.
                        AddToRecord(tGetFieldValue(j).PadRight(tFieldLength(j)), -1);
                    }
                    else if (tFieldName(j) == "VarPortion")
                    {
                        // No field in this record is named "VarPortion", so this branch is never
                        // taken here; if it were, the value would be appended with no padding.
                        AddToRecord(tGetFieldValue(j), -1);
                    }
                }

                // The joined fields normally make exactly 700 characters already; GetRecord only
                // pads when the result is shorter.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Resets the cursor to position 1. Each GetField call below then advances it by
                // one field length, so fields must be read in ascending field-number order.
                PrepGetField(value);
                for (short j = 0; j <= tFieldCount - 1; j++)
                {
                    if (tFieldName(j) != "VarPortion")
                    {
                        // If the input is too short for a field, that field and every field after
                        // it receive an empty string. For a 30-character input, fields 0 to 6 use
                        // the first 26 characters, Comments needs 308 more and fails, and fields 7
                        // to 14 become empty. A null input fails on the first field, so every
                        // field becomes empty.
                        tSetFieldValue(j, GetField(tFieldLength(j)));
                    }
                    else if (tFieldName(j) == "VarPortion")
                    {
                        // A length of -1 tells GetField to take everything from the cursor to the
                        // end of the string.
                        tSetFieldValue(j, GetField(-1));
                    }
                }
            }
        }

        public string CDRequestID
        {
            get { return _CDRequestID; }
            set
            {
                // The value must not be null, because its Length is read first. A value that is
                // too long is cut to the field length and is not trimmed, even when AutoTrimFields
                // is on: "ABCDEF" is stored as "ABCD".
                if (value.Length > 4)
                {
                    _CDRequestID = value.Substring(0, 4);
                }
                else
                {
                    // A shorter value is padded to 4 characters ("AB" becomes "AB  "), or trimmed
                    // when AutoTrimFields is on ("AB" stays "AB").
                    _CDRequestID = GetAutoTrimmedField(value, 4);
                }
            }
        }

        public string CDRequestDate
        {
            get { return _CDRequestDate; }
            set
            {
                if (value.Length > 8)
                {
                    _CDRequestDate = value.Substring(0, 8);
                }
                else
                {
                    _CDRequestDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        public string CDRequestStatus
        {
            get { return _CDRequestStatus; }
            set
            {
                // With a one-character field, "XY" becomes "X". A single blank stays " " when
                // padding, but becomes "" when AutoTrimFields is on.
                if (value.Length > 1)
                {
                    _CDRequestStatus = value.Substring(0, 1);
                }
                else
                {
                    _CDRequestStatus = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string CDRequestType
        {
            get { return _CDRequestType; }
            set
            {
                if (value.Length > 1)
                {
                    _CDRequestType = value.Substring(0, 1);
                }
                else
                {
                    _CDRequestType = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string EmployeeID
        {
            get { return _EmployeeID; }
            set
            {
                if (value.Length > 4)
                {
                    _EmployeeID = value.Substring(0, 4);
                }
                else
                {
                    _EmployeeID = GetAutoTrimmedField(value, 4);
                }
            }
        }

        public string CustomerID
        {
            get { return _CustomerID; }
            set
            {
                if (value.Length > 4)
                {
                    _CustomerID = value.Substring(0, 4);
                }
                else
                {
                    _CustomerID = GetAutoTrimmedField(value, 4);
                }
            }
        }

        public string ContactID
        {
            get { return _ContactID; }
            set
            {
                if (value.Length > 4)
                {
                    _ContactID = value.Substring(0, 4);
                }
                else
                {
                    _ContactID = GetAutoTrimmedField(value, 4);
                }
            }
        }

        public string Comments
        {
            get { return _Comments; }
            set
            {
                // Comments takes record offsets 26 to 333; the 308 here must match case 7 of
                // tFieldLength.
                if (value.Length > 308)
                {
                    _Comments = value.Substring(0, 308);
                }
                else
                {
                    _Comments = GetAutoTrimmedField(value, 308);
                }
            }
        }

        public string CDSentDate
        {
            get { return _CDSentDate; }
            set
            {
                if (value.Length > 8)
                {
                    _CDSentDate = value.Substring(0, 8);
                }
                else
                {
                    _CDSentDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        public string CDVersion
        {
            get { return _CDVersion; }
            set
            {
                if (value.Length > 10)
                {
                    _CDVersion = value.Substring(0, 10);
                }
                else
                {
                    _CDVersion = GetAutoTrimmedField(value, 10);
                }
            }
        }

        public string WaitingForVersion
        {
            get { return _WaitingForVersion; }
            set
            {
                if (value.Length > 10)
                {
                    _WaitingForVersion = value.Substring(0, 10);
                }
                else
                {
                    _WaitingForVersion = GetAutoTrimmedField(value, 10);
                }
            }
        }

        public string CDActivity
        {
            get { return _CDActivity; }
            set
            {
                if (value.Length > 1)
                {
                    _CDActivity = value.Substring(0, 1);
                }
                else
                {
                    _CDActivity = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string CDKey
        {
            get { return _CDKey; }
            set
            {
                // CDKey takes offsets 363 to 393, so it holds 31 characters.
                if (value.Length > 31)
                {
                    _CDKey = value.Substring(0, 31);
                }
                else
                {
                    _CDKey = GetAutoTrimmedField(value, 31);
                }
            }
        }

        public string CDInstalledDate
        {
            get { return _CDInstalledDate; }
            set
            {
                if (value.Length > 8)
                {
                    _CDInstalledDate = value.Substring(0, 8);
                }
                else
                {
                    _CDInstalledDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        public string Filler
        {
            get { return _Filler; }
            set
            {
                // Filler is the last field, offsets 402 to 699, and it ends exactly at
                // _FixedRecordLength.
                if (value.Length > 298)
                {
                    _Filler = value.Substring(0, 298);
                }
                else
                {
                    _Filler = GetAutoTrimmedField(value, 298);
                }
            }
        }

        #endregion

        #region Private Fields
        /// <summary>
        /// Used by the tRecBuffer getter as the smallest length of the record it returns.
        /// </summary>
        private short _FixedRecordLength = 700;
        /// <summary>
        /// Must stay equal to the number of fields listed in tFieldName.
        /// </summary>
        private int _FieldCount = 15;
        #endregion

        #region Private Record Fields
        /// <summary>
        /// These start as empty strings and are not padded until a value is assigned through a
        /// property. The tRecBuffer getter still pads them, so a new object yields 700 blanks.
        /// </summary>
        private string _CDRequestID = string.Empty;
        private string _CDRequestDate = string.Empty;
        private string _CDRequestStatus = string.Empty;
        private string _CDRequestType = string.Empty;
        private string _EmployeeID = string.Empty;
        private string _CustomerID = string.Empty;
        private string _ContactID = string.Empty;
        private string _Comments = string.Empty;
        private string _CDSentDate = string.Empty;
        private string _CDVersion = string.Empty;
        private string _WaitingForVersion = string.Empty;
        private string _CDActivity = string.Empty;
        private string _CDKey = string.Empty;
        private string _CDInstalledDate = string.Empty;
        private string _Filler = string.Empty;
        #endregion

        /// <summary>
        /// No setup is needed, because every field already has a default value.
        /// </summary>
        public CdRqst()
        {
        }

        public void Dispose()
        {
            // Dispose(true) only marks the object as disposed; a second call finds the flag
            // already set and does nothing.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                _disposed = true;
            }
        }

        /// <summary>
        /// Return the name of the field
        /// </summary>
        /// <param name="fieldNumber">the sequence of the field in the record</param>
        public string tFieldName(short fieldNumber)
        {
            // Numbers outside 0 to 14 return an empty string, which matches neither "VarPortion"
            // nor any field name.
            switch (fieldNumber)
            {
                case 0:
                    return "CDRequestID";
                case 1:
                    return "CDRequestDate";
                case 2:
                    return "CDRequestStatus";
                case 3:
                    return "CDRequestType";
                case 4:
                    return "EmployeeID";
                case 5:
                    return "CustomerID";
                case 6:
                    return "ContactID";
                case 7:
                    return "Comments";
                case 8:
                    return "CDSentDate";
                case 9:
                    return "CDVersion";
                case 10:
                    return "WaitingForVersion";
                case 11:
                    return "CDActivity";
                case 12:
                    return "CDKey";
                case 13:
                    return "CDInstalledDate";
                case 14:
                    return "Filler";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Get the sequence number of a record field by its field name
        /// </summary>
        /// <param name="fieldName">the field name to get the sequence for</param>
        /// <returns>0 based sequence number</returns>
        public short tFieldByName(string fieldName)
        {
            // The comparison is case-sensitive, so "cdkey" returns -1. The per-number methods
            // treat -1 as unknown: the getters return an empty string or 0, and the setter ignores
            // it.
            switch (fieldName)
            {
                case "CDRequestID":
                    return 0;
                case "CDRequestDate":
                    return 1;
                case "CDRequestStatus":
                    return 2;
                case "CDRequestType":
                    return 3;
                case "EmployeeID":
                    return 4;
                case "CustomerID":
                    return 5;
                case "ContactID":
                    return 6;
                case "Comments":
                    return 7;
                case "CDSentDate":
                    return 8;
                case "CDVersion":
                    return 9;
                case "WaitingForVersion":
                    return 10;
                case "CDActivity":
                    return 11;
                case "CDKey":
                    return 12;
                case "CDInstalledDate":
                    return 13;
                case "Filler":
                    return 14;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Get the starting place of the field in the fixed portion of the record
        /// </summary>
        /// <param name="fieldNumber">the sequence number of the field to be processed</param>
        public short tFieldStartPosition(short fieldNumber)
        {
            // Each start offset is the previous start plus the previous length; for example,
            // Comments starts at 26 = 22 + 4. Unknown numbers return 0, which is the same as the
            // first field's start.
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 4;
                case 2:
                    return 12;
                case 3:
                    return 13;
                case 4:
                    return 14;
                case 5:
                    return 18;
                case 6:
                    return 22;
                case 7:
                    return 26;
                case 8:
                    return 334;
                case 9:
                    return 342;
                case 10:
                    return 352;
                case 11:
                    return 362;
                case 12:
                    return 363;
                case 13:
                    return 394;
                case 14:
                    return 402;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Get the length of a field in the record
        /// </summary>
        /// <param name="fieldNumber">the sequence number of the field to be processed</param>
        public short tFieldLength(short fieldNumber)
        {
            // Unknown numbers return 0; passing 0 to GetField would take the rest of the string,
            // as -1 does.
            switch (fieldNumber)
            {
                case 0:
                    return 4;
                case 1:
                    return 8;
                case 2:
                    return 1;
                case 3:
                    return 1;
                case 4:
                    return 4;
                case 5:
                    return 4;
                case 6:
                    return 4;
                case 7:
                    return 308;
                case 8:
                    return 8;
                case 9:
                    return 10;
                case 10:
                    return 10;
                case 11:
                    return 1;
                case 12:
                    return 31;
                case 13:
                    return 8;
                case 14:
                    return 298;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Return the field value as a string
        /// </summary>
        /// <param name="fieldNumber">the sequence number of the field to be processed</param>
        public string tGetFieldValue(short fieldNumber)
        {
            // Returns the stored value, which may be shorter than the field when AutoTrimFields is
            // on.
            switch (fieldNumber)
            {
                case 0:
                    return CDRequestID;
                case 1:
                    return CDRequestDate;
                case 2:
                    return CDRequestStatus;
                case 3:
                    return CDRequestType;
                case 4:
                    return EmployeeID;
                case 5:
                    return CustomerID;
                case 6:
                    return ContactID;
                case 7:
                    return Comments;
                case 8:
                    return CDSentDate;
                case 9:
                    return CDVersion;
                case 10:
                    return WaitingForVersion;
                case 11:
                    return CDActivity;
                case 12:
                    return CDKey;
                case 13:
                    return CDInstalledDate;
                case 14:
                    return Filler;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Set the field value
        /// </summary>
        /// <param name="fieldNumber">the sequence number of the field to be processed</param>
        /// <param name="fieldValue">the field value to set to</param>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // Each assignment goes through the property setter, so it truncates and pads or trims.
            // Unknown numbers match no case and change nothing.
            switch (fieldNumber)
            {
                case 0:
                    CDRequestID = fieldValue;
                    break;
                case 1:
                    CDRequestDate = fieldValue;
                    break;
                case 2:
                    CDRequestStatus = fieldValue;
                    break;
                case 3:
                    CDRequestType = fieldValue;
                    break;
                case 4:
                    EmployeeID = fieldValue;
                    break;
                case 5:
                    CustomerID = fieldValue;
                    break;
                case 6:
                    ContactID = fieldValue;
                    break;
                case 7:
                    Comments = fieldValue;
                    break;
                case 8:
                    CDSentDate = fieldValue;
                    break;
                case 9:
                    CDVersion = fieldValue;
                    break;
                case 10:
                    WaitingForVersion = fieldValue;
                    break;
                case 11:
                    CDActivity = fieldValue;
                    break;
                case 12:
                    CDKey = fieldValue;
                    break;
                case 13:
                    CDInstalledDate = fieldValue;
                    break;
                case 14:
                    Filler = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// sets all the fields of the record to empty string
        /// </summary>
        public void tClearRec()
        {
            // Each empty string passes through the setters, so fields become all blanks when
            // padding, or empty when AutoTrimFields is on.
            for (short I = 0; I <= tFieldCount - 1; I++)
            {
                tSetFieldValue(I, string.Empty);
            }
        }

        /// <summary>
        /// loads the field values from the sourceRecObj object
        /// </summary>
        /// <param name="sourceRecObj"></param>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the simple type name is compared, not the namespace, so a class with
                    // the same name in another namespace also passes this check.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // Reads the source's tRecBuffer by reflection and splits it into this
                        // object's fields. A matching type without that property makes GetProperty
                        // return null, and the resulting exception is caught below.
                        tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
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
                // Any failure, like a null or wrong-typed source, leaves this object cleared:
                // splitting an empty buffer fails on the first field, so every field is set to
                // empty.
                tRecBuffer = string.Empty;
            }
        }



        /// <summary>
        /// trims the field when auto trimming is on; otherwise pads it with trailing blanks to the field length
        /// </summary>
        /// <param name="fieldValue"></param>
        /// <param name="fieldLength"></param>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // Only values no longer than fieldLength reach this method; the property setters
            // truncate longer values before calling it.
            if (_AutoTrimFields)
            {
                return fieldValue.Trim();
            }
            else
            {
                return fieldValue.PadRight(fieldLength);
            }
        }

        #region Building a Provisional Record from its Fields

        /// <summary>
        /// Shared between PrepAddToRecord, AddToRecord and GetRecord, so a record must be built
        /// completely before another build starts.
        /// </summary>
        private string _recordToBuild = string.Empty;

        /// <summary>
        /// Call before starting to add fields to the current record
        /// </summary>
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// Adds the specified field to the record under development
        /// </summary>
        /// <param name="field">A field to be added to the current record</param>
        /// <param name="fieldLength">-1=use the existing length; 
        /// Other than -1 this becomes the length of the added field</param>
        private void AddToRecord(string field, short fieldLength)
        {
            // With -1 or 0 the field is appended exactly as given. A positive length pads the
            // field but never cuts it, so a longer value keeps its full length.
            if (fieldLength > 0)
            {
                _recordToBuild += field.PadRight(fieldLength);
            }
            else
            {
                _recordToBuild += field;
            }
        }
        #endregion

        #region Extracting Fields from a Provisional Record

        private string _recordToSplit = string.Empty;

        /// <summary>
        /// A 1-based position in _recordToSplit; -1 means no more fields can be read.
        /// </summary>
        private short _nextStartField;

        /// <summary>
        /// Call this first to supply a record to be split into its fields; then make a sequence
        /// of calls to GetField to extract those fields.
        /// </summary>
        /// <param name="entireRecord"></param>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            // Starts at 1 and not 0, because GetField subtracts one to get the 0-based Substring
            // index.
            _nextStartField = 1;
        }

        /// <summary>
        /// This should be called repeatedly to extract the next field in the record. Begin
        /// with a call to PrepGetField to identify the string containing all the fields.
        /// Return the field as a string. Set nextStartField to the next available start
        /// position in the string.
        /// </summary>
        /// <param name="fieldLength"></param>
        private string GetField(short fieldLength)
        {
            string returnValue = string.Empty;

            try
            {
                // Once the cursor is -1, every later call returns an empty string without touching
                // the record.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Throws when fewer than fieldLength characters remain; the catch below
                        // turns that into an empty field and stops the cursor.
                        returnValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // Reading the last field of a 700-character record moves the cursor to
                        // 701, which is past the length, so it is set to -1.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // Takes the rest of the string, which may be empty if the cursor is just
                        // past the last character.
                        returnValue = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Stopping the cursor here makes every following field empty too, not only the one
                // that failed.
                _nextStartField = -1;
                return string.Empty;
            }

            return returnValue;
        }
        #endregion

        /// <summary>
        /// Returns the record. Pad out to the smallest length if necessary.
        /// </summary>
        /// <param name="smallestLength">if 0, then return record as is</param>
        private string GetRecord(short smallestLength)
        {
            string returnValue = string.Empty;

            // A record at least smallestLength long is returned unchanged, even when it is longer.
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    // PadRight brings a shorter record up to smallestLength, so the Substring that
                    // follows keeps exactly those characters: a 650-character build gets 50
                    // trailing blanks.
                    returnValue = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    returnValue = _recordToBuild;
                }
            }
            else
            {
                // Covers both the exact 700-character case that tRecBuffer normally produces and a
                // longer record, which is returned without being cut.
                returnValue = _recordToBuild;
            }

            return returnValue;
        }
    }
}
