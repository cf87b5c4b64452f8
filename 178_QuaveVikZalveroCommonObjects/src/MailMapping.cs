using System;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
#pragma warning disable 1591

    /// <summary>
    /// Because this class has a property named System, the name System inside the class refers to
    /// that property and not to the namespace. That is why Dispose has to write global::System.GC.
    /// </summary>
    [Serializable]
    public class MailMapping : IDisposable, IZalveroCommonObject
    {

        private bool _disposed = false;
        private bool _autoTrimFields = false;
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            // The record is rebuilt and reparsed so that every stored value goes through its
            // setter under the new mode. Example: switching on turns LogOnID "ab12      " into
            // "ab12".
            set { _autoTrimFields = value; tRecBuffer = tRecBuffer; }
        }

        #region Field Names
        private string _userGUID = String.Empty;
        private string _logOnID = String.Empty;
        private string _officerID = String.Empty;
        private string _system = String.Empty;
        private string _organizationID = String.Empty;
        private string _modifiedDate = String.Empty;
        private string _modifiedTime = String.Empty;
        private string _modifiedID = String.Empty;
        private string _createdDate = String.Empty;
        private string _createdTime = String.Empty;
        private string _createdID = String.Empty;
        private string _filler = String.Empty;
        #endregion

        #region Values

        /// <summary>
        /// Twelve fields, indexes 0 to 11, drive the build, parse and clear loops. 230 is the sum
        /// of the widths: Filler starts at 130 and is 100 wide.
        /// </summary>
        private int _fieldCount = 12;
        private short _fixedRecordLength = 230;
        public int tFieldCount { get { return _fieldCount; } }
        public short tFixedRecLen { get { return _fixedRecordLength; } }

        public string tRecBuffer
        {
            get
            {
                // Entire record string
                string pEntireRecord = String.Empty;

                PrepAddToRecord();
                // Each value is padded to its width and appended. The setters keep values within
                // their widths, so the joined text is exactly 230 characters, and GetRecord only
                // pads when the result is shorter.
                for (short pX = 0; pX <= tFieldCount - 1; pX++)
                {
                    // No field name here equals "VarPortion", so every field takes the fixed-width
                    // path.
                    if (this.tFieldName(pX) != "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(pX).PadRight(tFieldLength(pX)), -1);
                    }
                    else
                    {
                        if (this.tFieldName(pX) == "VarPortion")
                        {
                            AddToRecord(tGetFieldValue(pX), -1);
                        }
                    }

                    // The finished record is produced only on the last index. For a fresh instance
                    // it is 230 spaces.
                    if (pX == tFieldCount - 1) { pEntireRecord = GetRecord(this.tFixedRecLen); }
                }

                return pEntireRecord;
            }

            set
            {
                // The cursor starts at position 1, one more than UserGUID's offset of 0.
                PrepGetField(value);
                for (short pX = 0; pX <= tFieldCount - 1; pX++)
                {
                    if (this.tFieldName(pX) != "VarPortion")
                    {
                        // Each field consumes its width in order. With a 40-character input,
                        // UserGUID takes characters 1 to 36, but LogOnID's 10 characters from 37
                        // do not fit. That read fails and leaves LogOnID and every later field
                        // empty, which the setters then pad or leave empty according to
                        // AutoTrimFields.
                        tSetFieldValue(pX, GetField(tFieldLength(pX)));
                    }
                    else
                    {
                        if (pX == tFieldCount - 1)
                        {
                            if (this.tFieldName(pX) == "VarPortion")
                            {
                                tSetFieldValue(pX, GetField(-1));
                            }
                        }
                    }
                }
            }
        }

        public string UserGUID
        {
            get { return _userGUID; }
            // A value over 36 characters is cut to its first 36 and not trimmed. Shorter values
            // are padded or trimmed by GetAutoTrimmedField. A null value throws.
            set { if (value.Length > 36) { _userGUID = value.Substring(0, 36); } else { _userGUID = GetAutoTrimmedField(value, 36); } }
        }

        public string LogOnID
        {
            get { return _logOnID; }
            set { if (value.Length > 10) { _logOnID = value.Substring(0, 10); } else { _logOnID = GetAutoTrimmedField(value, 10); } }
        }

        public string OfficerID
        {
            get { return _officerID; }
            set { if (value.Length > 7) { _officerID = value.Substring(0, 7); } else { _officerID = GetAutoTrimmedField(value, 7); } }
        }

        /// <summary>
        /// Width 3 at offset 53. Because of this property, the name System inside the class means
        /// this string.
        /// </summary>
        public string System
        {
            get { return _system; }
            set { if (value.Length > 3) { _system = value.Substring(0, 3); } else { _system = GetAutoTrimmedField(value, 3); } }
        }

        public string OrganizationID
        {
            get { return _organizationID; }
            // Width 36 at offset 56, the same width as UserGUID.
            set { if (value.Length > 36) { _organizationID = value.Substring(0, 36); } else { _organizationID = GetAutoTrimmedField(value, 36); } }
        }

        public string ModifiedDate
        {
            get { return _modifiedDate; }
            set { if (value.Length > 8) { _modifiedDate = value.Substring(0, 8); } else { _modifiedDate = GetAutoTrimmedField(value, 8); } }
        }

        public string ModifiedTime
        {
            get { return _modifiedTime; }
            set { if (value.Length > 4) { _modifiedTime = value.Substring(0, 4); } else { _modifiedTime = GetAutoTrimmedField(value, 4); } }
        }

        public string ModifiedID
        {
            get { return _modifiedID; }
            set { if (value.Length > 7) { _modifiedID = value.Substring(0, 7); } else { _modifiedID = GetAutoTrimmedField(value, 7); } }
        }

        public string CreatedDate
        {
            get { return _createdDate; }
            set { if (value.Length > 8) { _createdDate = value.Substring(0, 8); } else { _createdDate = GetAutoTrimmedField(value, 8); } }
        }

        public string CreatedTime
        {
            get { return _createdTime; }
            set { if (value.Length > 4) { _createdTime = value.Substring(0, 4); } else { _createdTime = GetAutoTrimmedField(value, 4); } }
        }

        public string CreatedID
        {
            get { return _createdID; }
            set { if (value.Length > 7) { _createdID = value.Substring(0, 7); } else { _createdID = GetAutoTrimmedField(value, 7); } }
        }

        public string Filler
        {
            get { return _filler; }
            // Filler is the widest and last field, at 100 characters from offset 130 to 229.
            set { if (value.Length > 100) { _filler = value.Substring(0, 100); } else { _filler = GetAutoTrimmedField(value, 100); } }
        }
        #endregion

        public MailMapping()
        {
        }

        /// <summary>
        /// Only the disposed flag changes. The fully qualified GC name is needed because the System
        /// property shadows the namespace here.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Suppress the final call to the destructor (C#'s "Finalize").
            global::System.GC.SuppressFinalize(this);
        }
        private void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                _disposed = true;
            }
        }
        /// <summary>
        /// This case order fixes the record layout. Indexes outside 0 to 11 give an empty string.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            string pReturnValue = String.Empty;

            switch (fieldNumber)
            {
                case 0:
                    pReturnValue = "UserGUID";
                    break;
                case 1:
                    pReturnValue = "LogOnID";
                    break;
                case 2:
                    pReturnValue = "OfficerID";
                    break;
                case 3:
                    pReturnValue = "System";
                    break;
                case 4:
                    pReturnValue = "OrganizationID";
                    break;
                case 5:
                    pReturnValue = "ModifiedDate";
                    break;
                case 6:
                    pReturnValue = "ModifiedTime";
                    break;
                case 7:
                    pReturnValue = "ModifiedID";
                    break;
                case 8:
                    pReturnValue = "CreatedDate";
                    break;
                case 9:
                    pReturnValue = "CreatedTime";
                    break;
                case 10:
                    pReturnValue = "CreatedID";
                    break;
                case 11:
                    pReturnValue = "Filler";
                    break;
            }

            return pReturnValue;
        }
        /// <summary>
        /// The lookup is exact and case-sensitive, and an unknown or null name gives -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            short pReturnValue = -1;

            switch (fieldName)
            {
                case "UserGUID":
                    pReturnValue = 0;
                    break;
                case "LogOnID":
                    pReturnValue = 1;
                    break;
                case "OfficerID":
                    pReturnValue = 2;
                    break;
                case "System":
                    pReturnValue = 3;
                    break;
                case "OrganizationID":
                    pReturnValue = 4;
                    break;
                case "ModifiedDate":
                    pReturnValue = 5;
                    break;
                case "ModifiedTime":
                    pReturnValue = 6;
                    break;
                case "ModifiedID":
                    pReturnValue = 7;
                    break;
                case "CreatedDate":
                    pReturnValue = 8;
                    break;
                case "CreatedTime":
                    pReturnValue = 9;
                    break;
                case "CreatedID":
                    pReturnValue = 10;
                    break;
                case "Filler":
                    pReturnValue = 11;
                    break;
            }

            return pReturnValue;
        }

        /// <summary>
        /// Each zero-based offset equals the previous offset plus the previous width. For example,
        /// LogOnID is at 36 (0+36), OrganizationID at 56 (53+3) and ModifiedDate at 92 (56+36). An
        /// unknown index returns 0, and parsing does not read these values.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            short pReturnValue = 0;

            switch (fieldNumber)
            {
                case 0:
                    pReturnValue = 0;
                    break;
                case 1:
                    pReturnValue = 36;
                    break;
                case 2:
                    pReturnValue = 46;
                    break;
                case 3:
                    pReturnValue = 53;
                    break;
                case 4:
                    pReturnValue = 56;
                    break;
                case 5:
                    pReturnValue = 92;
                    break;
                case 6:
                    pReturnValue = 100;
                    break;
                case 7:
                    pReturnValue = 104;
                    break;
                case 8:
                    pReturnValue = 111;
                    break;
                case 9:
                    pReturnValue = 119;
                    break;
                case 10:
                    pReturnValue = 123;
                    break;
                case 11:
                    pReturnValue = 130;
                    break;
            }

            return pReturnValue;

        }

        /// <summary>
        /// These widths must stay equal to the limits in the property setters, because both
        /// building and parsing rely on them. An unknown index gives 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            short pReturnValue = 0;

            switch (fieldNumber)
            {
                case 0:
                    pReturnValue = 36;
                    break;
                case 1:
                    pReturnValue = 10;
                    break;
                case 2:
                    pReturnValue = 7;
                    break;
                case 3:
                    pReturnValue = 3;
                    break;
                case 4:
                    pReturnValue = 36;
                    break;
                case 5:
                    pReturnValue = 8;
                    break;
                case 6:
                    pReturnValue = 4;
                    break;
                case 7:
                    pReturnValue = 7;
                    break;
                case 8:
                    pReturnValue = 8;
                    break;
                case 9:
                    pReturnValue = 4;
                    break;
                case 10:
                    pReturnValue = 7;
                    break;
                case 11:
                    pReturnValue = 100;
                    break;
            }

            return pReturnValue;
        }
        public string tGetFieldValue(short fieldNumber)
        {
            string returnValue = String.Empty;

            switch (fieldNumber)
            {
                case 0:
                    returnValue = this.UserGUID;
                    break;
                case 1:
                    returnValue = this.LogOnID;
                    break;
                case 2:
                    returnValue = this.OfficerID;
                    break;
                case 3:
                    returnValue = this.System;
                    break;
                case 4:
                    returnValue = this.OrganizationID;
                    break;
                case 5:
                    returnValue = this.ModifiedDate;
                    break;
                case 6:
                    returnValue = this.ModifiedTime;
                    break;
                case 7:
                    returnValue = this.ModifiedID;
                    break;
                case 8:
                    returnValue = this.CreatedDate;
                    break;
                case 9:
                    returnValue = this.CreatedTime;
                    break;
                case 10:
                    returnValue = this.CreatedID;
                    break;
                case 11:
                    returnValue = this.Filler;
                    break;
            }

            return returnValue;
        }

        /// <summary>
        /// Assignments go through the setters, so cutting and padding or trimming apply. Unknown
        /// indexes do nothing.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    this.UserGUID = fieldValue;
                    break;
                case 1:
                    this.LogOnID = fieldValue;
                    break;
                case 2:
                    this.OfficerID = fieldValue;
                    break;
                case 3:
                    this.System = fieldValue;
                    break;
                case 4:
                    this.OrganizationID = fieldValue;
                    break;
                case 5:
                    this.ModifiedDate = fieldValue;
                    break;
                case 6:
                    this.ModifiedTime = fieldValue;
                    break;
                case 7:
                    this.ModifiedID = fieldValue;
                    break;
                case 8:
                    this.CreatedDate = fieldValue;
                    break;
                case 9:
                    this.CreatedTime = fieldValue;
                    break;
                case 10:
                    this.CreatedID = fieldValue;
                    break;
                case 11:
                    this.Filler = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// With trimming off, each field ends up as spaces as wide as the field. With trimming on,
        /// each ends up empty.
        /// </summary>
        public void tClearRec()
        {
            for (short i = 0; i <= this.tFieldCount - 1; i++)
            {
                tSetFieldValue(i, String.Empty);
            }
        }

        public void tClone(Object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // The comparison uses the simple type name only. A same-named type from
                    // another namespace makes GetValue throw, and the catch then clears this
                    // record.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // The source is copied through its 230-character buffer and parsed into
                        // this instance, so the values are reshaped under this object's
                        // AutoTrimFields.
                        this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        this.tRecBuffer = String.Empty;
                    }
                }
                else
                {
                    this.tRecBuffer = String.Empty;
                }
            }
            catch
            {
                this.tRecBuffer = String.Empty;
            }
        }

        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // Trimming strips both ends. Padding leaves any leading spaces in place.
            if (_autoTrimFields == true) { return fieldValue.Trim(); } else { return fieldValue.PadRight(fieldLength); }
        }


        /// <summary>
        /// These fields keep state between a Prep call and the build or parse steps that follow it,
        /// so each pass must start with its Prep call.
        /// </summary>
        private string _recordToSplit;
        private short _nextStartField;
        private string _recordToBuild;

        private void PrepAddToRecord()
        {
            _recordToBuild = String.Empty;
        }

        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0) { _recordToBuild = _recordToBuild + field.PadRight(fieldLength); } else { _recordToBuild = _recordToBuild + field; }
        }
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        private string GetField(short fieldLength)
        {
            string pField = String.Empty;

            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // If fewer than fieldLength characters remain, Substring throws and the
                        // catch returns an empty field.
                        pField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        // Reaching exactly the end of the input stops the cursor. With a
                        // 36-character input, every field after UserGUID reads as empty without an
                        // exception.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        pField = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // One failed read stops parsing, so this field and every later field read as
                // empty.
                _nextStartField = -1;
                return String.Empty;
            }

            return pField;
        }

        private string GetRecord(short smallestLength)
        {
            string pEntireRecord = String.Empty;

            if (_recordToBuild.Length < smallestLength)
            {
                // A short record is padded to exactly the minimum length. Records at or over the
                // minimum are returned unchanged.
                if (smallestLength > 0) { pEntireRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength); } else { pEntireRecord = _recordToBuild; }
            }
            else
            {
                pEntireRecord = _recordToBuild;
            }

            return pEntireRecord;
        }

    }

#pragma warning restore 1591

}
