using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Information about Demographic Areas within a state and county.
    /// </summary>
    [Serializable()]
    public class DemArea : IDisposable, IZalveroCommonObject
    {

        #region  Private variables

        /// <summary>
        /// Used to prevent excessive finalization - do not reinitialize upon consecutive disposals.
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// Automatically trim any fields being set using this mode.
        /// </summary>
        private bool _autoTrimFields;

        /// <summary>
        /// Fixed length of this object.
        /// </summary>
        private short _fixedRecordLength = 155;

        /// <summary>
        /// Total number of fields in this object type.
        /// </summary>
        private int _fieldCount = 10;

        private string _agencyCode = string.Empty;
        private string _state = string.Empty;
        private string _county = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdID = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _filler = string.Empty;

        #endregion

        #region  Public properties

        /// <summary>
        /// Indicator determining whether fields should be automatically trimmed when being set.
        /// </summary>
        /// <value>Boolean flag indicating if trim of extra spaces should be automatically performed on any data being set.</value>
        /// <remarks>Setting this property to true will force all record fields to be rebuilt. This may occur after some fields
        /// have been set and should be reviewed for unexpected results where trimming is turned on after some fields are already
        /// set.</remarks>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                // Round-trips the record through its own text form so every stored value passes
                // through the setters again under the new mode. Turning trimming on turns a State
                // of "W " into "W", and turning it off pads it back. The flag must be assigned
                // before this line, or the rebuild would use the old mode.
                tRecBuffer = tRecBuffer; // Force property to rebuild using its own to/from string conversion...
            }
        }

        /// <summary>
        /// Number of total fields within this record.
        /// </summary>
        /// <value>An integer representing the total number of fields within this record type.</value>
        public int tFieldCount
        {
            get { return _fieldCount; }
        }

        /// <summary>
        /// Length for any record built using this object.
        /// </summary>
        /// <value>Length for any record built using this object.</value>
        public short tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

        /// <summary>
        /// String representation of this object.
        /// </summary>
        /// <value>String representation of this object.</value>
        public string tRecBuffer
        {
            get
            {
                // The getter appends to a shared field, so this must run first, or repeated reads
                // would append onto the previous line.
                PrepAddToRecord();

                for (Int16 fieldCounter = 0; fieldCounter <= tFieldCount - 1; fieldCounter++)
                {
                    if (tFieldName(fieldCounter) != "VarPortion")
                    {
                        // Each value is padded to its width so later fields keep their fixed
                        // offsets even when trimming stored a shorter value. PadRight never
                        // shortens, which relies on the setters already capping each value at its
                        // width.
                        AddToRecord(tGetFieldValue(fieldCounter).PadRight(tFieldLength(fieldCounter)), -1);
                    }
                    else if (tFieldName(fieldCounter) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(fieldCounter), -1);
                    }
                }
                // The ten widths sum to 155 (10+2+5+8+4+7+8+4+7+100), so the built line already
                // has the fixed length. The padding in GetRecord only matters if the widths and
                // the fixed length stop agreeing.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Parsing is sequential. Each field takes the next tFieldLength characters, so the
                // field order and widths decide where a value is read from, not
                // tFieldStartPosition.
                PrepGetField(value);
                for (Int16 fieldCounter = 0; fieldCounter <= tFieldCount - 1; fieldCounter++)
                {
                    if (tFieldName(fieldCounter) != "VarPortion")
                    {
                        tSetFieldValue(fieldCounter, GetField(tFieldLength(fieldCounter)));
                    }
                    else if (tFieldName(fieldCounter) == "VarPortion")
                    {
                        tSetFieldValue(fieldCounter, GetField(-1));
                    }
                }
            }
        }

        /// <summary>
        /// Unique ID of the Agency.
        /// </summary>
        /// <value>Agency defining the area.</value>
        public string AgencyCode
        {
            get { return _agencyCode; }
            set
            {
                // Values up to 10 characters are trimmed, or padded to 10, according to
                // AutoTrimFields. Longer values are cut to 10 without trimming, even when trimming
                // is on. A null value throws on the Length check. The other setters follow the
                // same rule with their own widths.
                if (value.Length > 10)
                {
                    _agencyCode = value.Substring(0, 10);
                }
                else
                {
                    _agencyCode = GetAutoTrimmedField(value, 10);
                }
            }
        }
        /// <summary>
        /// Code of the state where the Agency is located.
        /// </summary>
        /// <value>State where the Agency is located.</value>
        public string State
        {
            get { return _state; }
            set
            {
                if (value.Length > 2)
                {
                    _state = value.Substring(0, 2);
                }
                else
                {
                    _state = GetAutoTrimmedField(value, 2);
                }
            }
        }
        /// <summary>
        /// Code of the county where the Agency is located.
        /// </summary>
        /// <value>County where the Agency is located.</value>
        public string County
        {
            get { return _county; }
            set
            {
                if (value.Length > 5)
                {
                    _county = value.Substring(0, 5);
                }
                else
                {
                    _county = GetAutoTrimmedField(value, 5);
                }
            }
        }

        /// <summary>
        /// Date this record was created.
        /// </summary>
        /// <value>Date this record was created.</value>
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
        /// <summary>
        /// Time this record was created.
        /// </summary>
        /// <value>Time this record was created.</value>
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
        /// <summary>
        /// ID of the operator creating this record.
        /// </summary>
        /// <value>ID of the operator creating this record.</value>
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
        /// <summary>
        /// Date last modified.
        /// </summary>
        /// <value>Date last modified.</value>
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
        /// <summary>
        /// Time last modified.
        /// </summary>
        /// <value>Time last modified.</value>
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
        /// <summary>
        /// ID of the operator modifying this record.
        /// </summary>
        /// <value>ID of the operator modifying this record.</value>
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
        /// Filler for future expansion.
        /// </summary>
        /// <value>Filler for future expansion.</value>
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

        #endregion

        #region  Instance functions and subs

        /// <summary>
        /// Fields start as empty strings whatever the trim mode. They only become full width once
        /// they are set with trimming off.
        /// </summary>
        public DemArea() : base()
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Nothing is released here. The flag only records that Dispose has run, and further calls
        /// do nothing more.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        #endregion

        #region  Record layout functions and subs

        /// <summary>
        /// Gets the name of a field based on its ordinal position.
        /// </summary>
        /// <param name="fieldNumber">Ordinal position of the field to locate.</param>
        /// <returns>Name of the field if the ordinal position is found; otherwise, String.Empty.</returns>
        public string tFieldName(Int16 fieldNumber)
        {
            // tFieldName, tFieldByName, tFieldStartPosition, tFieldLength, tGetFieldValue and
            // tSetFieldValue must list the same ten fields in the same order. tFieldCount and the
            // fixed record length must match them, because the buffer loops walk ordinals 0
            // through tFieldCount - 1.
            switch (fieldNumber)
            {
                case 0:
                    {
                        return ("AgencyCode");
                    }
                case 1:
                    {
                        return ("State");
                    }
                case 2:
                    {
                        return ("County");
                    }
                case 3:
                    {
                        return ("CreatedDate");
                    }
                case 4:
                    {
                        return ("CreatedTime");
                    }
                case 5:
                    {
                        return ("CreatedID");
                    }
                case 6:
                    {
                        return ("ModifiedDate");
                    }
                case 7:
                    {
                        return ("ModifiedTime");
                    }
                case 8:
                    {
                        return ("ModifiedID");
                    }
                case 9:
                    {
                        return ("Filler");
                    }

                default:
                    {
                        return (string.Empty);
                    }
            }
        }

        /// <summary>
        /// Gets the ordinal position of a field based on its name.
        /// </summary>
        /// <param name="fieldName">Name of the field to locate.</param>
        /// <returns>Ordinal position of the field if it is found; otherwise, -1.</returns>
        public Int16 tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "AgencyCode":
                    {
                        return (0);
                    }
                case "State":
                    {
                        return (1);
                    }
                case "County":
                    {
                        return (2);
                    }
                case "CreatedDate":
                    {
                        return (3);
                    }
                case "CreatedTime":
                    {
                        return (4);
                    }
                case "CreatedID":
                    {
                        return (5);
                    }
                case "ModifiedDate":
                    {
                        return (6);
                    }
                case "ModifiedTime":
                    {
                        return (7);
                    }
                case "ModifiedID":
                    {
                        return (8);
                    }
                case "Filler":
                    {
                        return (9);
                    }

                default:
                    {
                        return (-1);
                    }
            }
        }

        /// <summary>
        /// Gets the starting character position for a field based on its ordinal position.
        /// </summary>
        /// <param name="fieldNumber">Ordinal position of the field to locate.</param>
        /// <returns>Starting position if the field is located; otherwise, 0.</returns>
        public Int16 tFieldStartPosition(Int16 fieldNumber)
        {
            // Start positions are 0-based and must equal the running sum of the earlier widths.
            // For example, County starts at 12 = 10 + 2, and Filler at 55 plus its 100 characters
            // ends the 155-character record. An unknown ordinal returns 0, the same value as
            // AgencyCode.
            switch (fieldNumber)
            {
                case 0:
                    {
                        return (0);
                    }
                case 1:
                    {
                        return (10);
                    }
                case 2:
                    {
                        return (12);
                    }
                case 3:
                    {
                        return (17);
                    }
                case 4:
                    {
                        return (25);
                    }
                case 5:
                    {
                        return (29);
                    }
                case 6:
                    {
                        return (36);
                    }
                case 7:
                    {
                        return (44);
                    }
                case 8:
                    {
                        return (48);
                    }
                case 9:
                    {
                        return (55);
                    }

                default:
                    {
                        return (0);
                    }
            }
        }

        /// <summary>
        /// Gets the total length of a field based on its ordinal position.
        /// </summary>
        /// <param name="fieldNumber">Ordinal position of the field to locate.</param>
        /// <returns>Length of the field if it is found; otherwise, 0.</returns>
        public Int16 tFieldLength(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    {
                        return (10);
                    }
                case 1:
                    {
                        return (2);
                    }
                case 2:
                    {
                        return (5);
                    }
                case 3:
                    {
                        return (8);
                    }
                case 4:
                    {
                        return (4);
                    }
                case 5:
                    {
                        return (7);
                    }
                case 6:
                    {
                        return (8);
                    }
                case 7:
                    {
                        return (4);
                    }
                case 8:
                    {
                        return (7);
                    }
                case 9:
                    {
                        return (100);
                    }

                default:
                    {
                        return (0);
                    }
            }
        }

        /// <summary>
        /// Gets the value of a field based on its ordinal position.
        /// </summary>
        /// <param name="fieldNumber">Ordinal position of the field to locate.</param>
        /// <returns>Field value if the field is located; otherwise, String.Empty.</returns>
        public string tGetFieldValue(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    {
                        return (AgencyCode);
                    }
                case 1:
                    {
                        return (State);
                    }
                case 2:
                    {
                        return (County);
                    }
                case 3:
                    {
                        return (CreatedDate);
                    }
                case 4:
                    {
                        return (CreatedTime);
                    }
                case 5:
                    {
                        return (CreatedID);
                    }
                case 6:
                    {
                        return (ModifiedDate);
                    }
                case 7:
                    {
                        return (ModifiedTime);
                    }
                case 8:
                    {
                        return (ModifiedID);
                    }
                case 9:
                    {
                        return (Filler);
                    }

                default:
                    {
                        return (string.Empty);
                    }
            }
        }

        /// <summary>
        /// Sets the value of a field based on its ordinal position.
        /// </summary>
        /// <param name="fieldNumber">Ordinal position of the field to locate.</param>
        /// <param name="fieldValue">Value to assign to the field.</param>
        public void tSetFieldValue(Int16 fieldNumber, string fieldValue)
        {
            // An ordinal outside 0 to 9 is ignored without error. A null fieldValue throws in the
            // property setter.
            switch (fieldNumber)
            {
                case 0:
                    {
                        AgencyCode = fieldValue;
                        break;
                    }
                case 1:
                    {
                        State = fieldValue;
                        break;
                    }
                case 2:
                    {
                        County = fieldValue;
                        break;
                    }
                case 3:
                    {
                        CreatedDate = fieldValue;
                        break;
                    }
                case 4:
                    {
                        CreatedTime = fieldValue;
                        break;
                    }
                case 5:
                    {
                        CreatedID = fieldValue;
                        break;
                    }
                case 6:
                    {
                        ModifiedDate = fieldValue;
                        break;
                    }
                case 7:
                    {
                        ModifiedTime = fieldValue;
                        break;
                    }
                case 8:
                    {
                        ModifiedID = fieldValue;
                        break;
                    }
                case 9:
                    {
                        Filler = fieldValue;
                        break;
                    }
            }
        }

        /// <summary>
        /// Method that clears out or zeros out the current data in an object.  It is a convenient way to be sure that
        /// all fields contain no data and can be a safer way to "Dim" an object.
        /// </summary>
        public void tClearRec()
        {
            // Each field goes through its setter. With trimming off, the record is left holding
            // full-width spaces rather than empty strings; with trimming on, the fields are empty.
            for (Int16 fieldCounter = 0; fieldCounter <= tFieldCount - 1; fieldCounter++)
            {
                tSetFieldValue(fieldCounter, string.Empty);
            }
        }

        /// <summary>
        /// Method that clones another instance of an object by setting the attributes to the record buffer
        /// of the specified object to be cloned.
        /// </summary>
        /// <param name="sourceRecObj">The source object to clone from.</param>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the short type names are compared, so a class named DemArea in another
                    // namespace also passes this check.
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        // Only the text form is copied, so this object keeps its own
                        // AutoTrimFields mode and the copied values are trimmed or padded by it.
                        // If a type with the same name has no tRecBuffer property, this call
                        // throws and the catch clears the record.
                        tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // Assigning an empty line sets every field from an empty string, which
                        // leaves the record cleared as tClearRec would.
                        tRecBuffer = string.Empty;
                    }
                }
                else
                {
                    // A null source clears this record.
                    tRecBuffer = string.Empty;
                }
            }
            catch
            {
                // Any failure while reading the source clears this record instead of passing the
                // exception on.
                tRecBuffer = string.Empty;
            }
        }

        #endregion

        #region  Record initialization functions and subs

        #region  Data request functions and subs

        private string GetAutoTrimmedField(string fieldValue, Int16 fieldLength)
        {
            if (_autoTrimFields == true)
            {
                // With trimming on, short values are stored without padding. tRecBuffer pads them
                // back when it builds the line.
                return (fieldValue.Trim());
            }
            else
            {
                // With trimming off, every stored value is exactly the field width, so an empty
                // value becomes a run of spaces, for example 10 spaces for AgencyCode.
                return (fieldValue.PadRight(fieldLength));
            }
        }

        #endregion

        #region  Create record and pad function and subs

        private string _recordToBuild = string.Empty;
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        private void AddToRecord(string field, Int16 fieldLength)
        {
            // A length of zero or less appends the text as given, which is how tRecBuffer adds its
            // already padded values.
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
            // Starts at 1 because GetField works with 1-based positions.
            _nextStartField = 1;
        }

        private string _recordToSplit = string.Empty;
        /// <summary>
        /// 1-based position of the next character to read. A value of 0 or less means no more
        /// fields can be read, which is also the state before PrepGetField runs.
        /// </summary>
        private Int16 _nextStartField;
        private string GetField(Int16 fieldLength)
        {
            string retVal = string.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // _nextStartField is 1-based, hence the minus one. If the line is shorter
                        // than this field needs, Substring throws and the catch returns an empty
                        // string for this field and for every later one, so a partial field is not
                        // kept.
                        retVal = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // Once the cursor passes the end of the line it becomes -1, so remaining
                        // fields read as empty strings rather than throwing. A 155-character line
                        // leaves the cursor at 156 after Filler.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // A length of zero or less takes the rest of the line and ends parsing.
                        retVal = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Also reached when the line is null, which leaves every field set from an empty
                // string.
                _nextStartField = -1;
                return (string.Empty);
            }
            return (retVal);
        }

        private string GetRecord(Int16 smallestLength)
        {
            string retVal = string.Empty;

            // A buffer shorter than smallestLength is padded with spaces to exactly that length. A
            // buffer at least that long is returned unchanged and never cut, as is any buffer when
            // smallestLength is zero or less.
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    retVal = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    retVal = _recordToBuild;
                }
            }
            else
            {
                retVal = _recordToBuild;
            }

            return (retVal);
        }

        #endregion

        #endregion
    }
}
