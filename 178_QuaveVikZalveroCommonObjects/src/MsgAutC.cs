#region Using Statements

using System;
using System.Data;
using QuaveVik.Zalvero.Common.Enumerations;
using QuaveVik.Zalvero.Common;

#endregion

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Serializable Object Class Library 
    /// </summary>
    [Serializable]
    public class MsgAutC : IDisposable, IZalveroCommonObject
    {
        #region Private Variables

        /// <summary>
        /// Must equal the sum of the FieldLength widths: 20+10+7+8+4+7+8+4+1+351 = 420. The
        /// tRecBuffer getter pads a shorter built record up to this length but never cuts a longer
        /// one.
        /// </summary>
        private short _fixedRecordLength = 420;
        /// <summary>
        /// Must match the number of FieldName members. Every loop over the fields walks indexes 0
        /// through this value minus one.
        /// </summary>
        private int _fieldCount = 10;
        private bool _disposed;

        //Fields
        private string _autoID = string.Empty;
        private string _contactID = string.Empty;
        private string _createdID = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _activeYN = string.Empty;
        private string _filler = string.Empty;

        /// <summary>
        /// Off by default, so a field assigned a shorter value is padded with spaces to its full
        /// width. When on, a value that fits is stored trimmed instead.
        /// </summary>
        private bool _autoTrimFields;

        #endregion

        #region Public Methods

        /// <summary>
        /// Default Constructor
        /// </summary>
        public MsgAutC()
        { }

        /// <summary>
        /// Determines whether value assignments are expected to be resized (non-fixed width).
        /// </summary>
        /// <value>
        /// <c>true</c> if [automatic trim fields]; otherwise, <c>false</c>.
        /// </value>
        public bool AutoTrimFields
        {
            get
            {
                return _autoTrimFields;
            }
            set
            {
                // The flag must be set before the round trip below; otherwise the fields would be
                // reformatted under the old mode.
                _autoTrimFields = value;
                // Reading the whole record and writing it back sends every field through its
                // property setter again, so existing values are re-trimmed or re-padded to suit
                // the new mode. Example: with trimming turned on, AutoID "A1" padded to 20
                // characters comes back as "A1".
                tRecBuffer = tRecBuffer;
            }
        }

        /// <summary>
        /// Standard Dispose method for the class.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Standard Dispose method for the class.
        /// </summary>
        /// <param name="disposing">if set to <c>true</c> disposing.</param>
        private void Dispose(bool disposing)
        {
            // Only the flag changes. No field is cleared and no member checks the flag, so the
            // record stays usable after disposal.
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        /// <summary>
        /// Gets the field record field name.
        /// </summary>
        /// <param name="fieldNumber">The field number.</param>
        /// <returns>String representing the field name.</returns>
        public string tFieldName(short fieldNumber)
        {
            // An unknown field number gives an empty name rather than an error.
            switch (fieldNumber)
            {
                case (short)FieldName.AutoID:
                    return "AutoID";
                case (short)FieldName.ContactID:
                    return "ContactID";
                case (short)FieldName.CreatedID:
                    return "CreatedID";
                case (short)FieldName.CreatedDate:
                    return "CreatedDate";
                case (short)FieldName.CreatedTime:
                    return "CreatedTime";
                case (short)FieldName.ModifiedID:
                    return "ModifiedID";
                case (short)FieldName.ModifiedDate:
                    return "ModifiedDate";
                case (short)FieldName.ModifiedTime:
                    return "ModifiedTime";
                case (short)FieldName.ActiveYN:
                    return "ActiveYN";
                case (short)FieldName.Filler:
                    return "Filler";
                default:
                    return string.Empty;
            }
        }
        /// <summary>
        /// Gets the field record field number.
        /// </summary>
        /// <param name="fieldName">The field name.</param>
        /// <returns>Short representing the field number.</returns>
        public short tFieldByName(string fieldName)
        {
            // Matching is exact and case-sensitive; any other name gives -1.
            switch (fieldName)
            {
                case "AutoID":
                    return (short)FieldName.AutoID;
                case "ContactID":
                    return (short)FieldName.ContactID;
                case "CreatedID":
                    return (short)FieldName.CreatedID;
                case "CreatedDate":
                    return (short)FieldName.CreatedDate;
                case "CreatedTime":
                    return (short)FieldName.CreatedTime;
                case "ModifiedID":
                    return (short)FieldName.ModifiedID;
                case "ModifiedDate":
                    return (short)FieldName.ModifiedDate;
                case "ModifiedTime":
                    return (short)FieldName.ModifiedTime;
                case "ActiveYN":
                    return (short)FieldName.ActiveYN;
                case "Filler":
                    return (short)FieldName.Filler;
                default:
                    return -1;
            }
        }
        /// <summary>
        /// Gets the field record field start position.
        /// </summary>
        /// <param name="fieldNumber">The field number.</param>
        /// <returns>Short representing the field start position.</returns>
        public short tFieldStartPosition(short fieldNumber)
        {
            // Offsets are zero-based. An unknown field number also returns 0, the same as AutoID,
            // so the number has to be checked first.
            switch (fieldNumber)
            {
                case (short)FieldName.AutoID:
                    return (short)FieldStartPosition.AutoID;
                case (short)FieldName.ContactID:
                    return (short)FieldStartPosition.ContactID;
                case (short)FieldName.CreatedID:
                    return (short)FieldStartPosition.CreatedID;
                case (short)FieldName.CreatedDate:
                    return (short)FieldStartPosition.CreatedDate;
                case (short)FieldName.CreatedTime:
                    return (short)FieldStartPosition.CreatedTime;
                case (short)FieldName.ModifiedID:
                    return (short)FieldStartPosition.ModifiedID;
                case (short)FieldName.ModifiedDate:
                    return (short)FieldStartPosition.ModifiedDate;
                case (short)FieldName.ModifiedTime:
                    return (short)FieldStartPosition.ModifiedTime;
                case (short)FieldName.ActiveYN:
                    return (short)FieldStartPosition.ActiveYN;
                case (short)FieldName.Filler:
                    return (short)FieldStartPosition.Filler;
                default:
                    return 0;
            }
        }
        /// <summary>
        /// Gets the field record field length.
        /// </summary>
        /// <param name="fieldNumber">The field number.</param>
        /// <returns>Short representing the field length.</returns>
        public short tFieldLength(short fieldNumber)
        {
            // An unknown field number gives a length of 0.
            switch (fieldNumber)
            {
                case (short)FieldName.AutoID:
                    return (short)FieldLength.AutoID;
                case (short)FieldName.ContactID:
                    return (short)FieldLength.ContactID;
                case (short)FieldName.CreatedID:
                    return (short)FieldLength.CreatedID;
                case (short)FieldName.CreatedDate:
                    return (short)FieldLength.CreatedDate;
                case (short)FieldName.CreatedTime:
                    return (short)FieldLength.CreatedTime;
                case (short)FieldName.ModifiedID:
                    return (short)FieldLength.ModifiedID;
                case (short)FieldName.ModifiedDate:
                    return (short)FieldLength.ModifiedDate;
                case (short)FieldName.ModifiedTime:
                    return (short)FieldLength.ModifiedTime;
                case (short)FieldName.ActiveYN:
                    return (short)FieldLength.ActiveYN;
                case (short)FieldName.Filler:
                    return (short)FieldLength.Filler;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Gets the field record field value.
        /// </summary>
        /// <param name="fieldNumber">The field number.</param>
        /// <returns>String representing the field value.</returns>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case (short)FieldName.AutoID:
                    return AutoID;
                case (short)FieldName.ContactID:
                    return ContactID;
                case (short)FieldName.CreatedID:
                    return CreatedID;
                case (short)FieldName.CreatedDate:
                    return CreatedDate;
                case (short)FieldName.CreatedTime:
                    return CreatedTime;
                case (short)FieldName.ModifiedID:
                    return ModifiedID;
                case (short)FieldName.ModifiedDate:
                    return ModifiedDate;
                case (short)FieldName.ModifiedTime:
                    return ModifiedTime;
                case (short)FieldName.ActiveYN:
                    return ActiveYN;
                case (short)FieldName.Filler:
                    return Filler;
                default:
                    return string.Empty;
            }
        }
        /// <summary>
        /// Sets the field record field value.
        /// </summary>
        /// <param name="fieldNumber">The field number.</param>
        /// <param name="fieldValue">The value to assign to the field.</param>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // An unknown field number is ignored without error.
            switch (fieldNumber)
            {
                case (short)FieldName.AutoID:
                    AutoID = fieldValue;
                    break;
                case (short)FieldName.ContactID:
                    ContactID = fieldValue;
                    break;
                case (short)FieldName.CreatedID:
                    CreatedID = fieldValue;
                    break;
                case (short)FieldName.CreatedDate:
                    CreatedDate = fieldValue;
                    break;
                case (short)FieldName.CreatedTime:
                    CreatedTime = fieldValue;
                    break;
                case (short)FieldName.ModifiedID:
                    ModifiedID = fieldValue;
                    break;
                case (short)FieldName.ModifiedDate:
                    ModifiedDate = fieldValue;
                    break;
                case (short)FieldName.ModifiedTime:
                    ModifiedTime = fieldValue;
                    break;
                case (short)FieldName.ActiveYN:
                    ActiveYN = fieldValue;
                    break;
                case (short)FieldName.Filler:
                    Filler = fieldValue;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Gets the count of the number of fields in the record. 
        /// </summary>
        public int tFieldCount
        {
            get
            {
                return _fieldCount;
            }
        }


        /// <summary>
        /// Gets or sets the value of the entire record.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                // The build buffer is an instance field shared by every call, so it must be
                // emptied before each build.
                PrepAddToRecord();              //resets the record being built

                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Padding here restores full width for values stored trimmed under
                        // AutoTrimFields, which keeps each field at its fixed offset. Fields are
                        // joined in FieldName order; FieldStartPosition is not consulted, so
                        // changing it alone moves nothing.
                        AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        AddToRecord(this.tGetFieldValue(i), -1);
                    }
                }
                // Each stored value is at most its field width and the widths add up to 420, so
                // the result here is exactly 420 characters.
                return GetRecord(this.tFixedRecLen);
            }
            set
            {
                // The cursor starts at 1 because GetField treats it as a one-based position.
                PrepGetField(value);

                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Each field is cut from the incoming text in FieldName order and assigned
                        // through its property, so AutoTrimFields decides whether it stays padded
                        // or is trimmed. Characters past position 420 are ignored.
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
        /// Gets the value of the fixed record length.
        /// </summary>
        public short tFixedRecLen
        {
            get
            {
                return _fixedRecordLength;
            }
        }

        /// <summary>
        /// Method which allows you to clear all fields of the record.
        /// </summary>
        public void tClearRec()
        {
            // With AutoTrimFields off, each field becomes spaces of its own width; with it on,
            // each becomes empty. Either way tRecBuffer then returns 420 spaces.
            for (short i = 0; i <= tFieldCount - 1; i++)
            {
                tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        /// Provides the base logic to clone the passed record object.
        /// </summary>
        /// <param name="sourceRecObj">The source record object.</param>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the short type name is compared, not the namespace. The source's
                    // AutoTrimFields setting is not copied, so this object's own setting formats
                    // the copied values.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // The property is looked up on this object's type and read from the
                        // source. If a same-named type from another namespace makes that read
                        // throw, the catch below clears this record.
                        this.tRecBuffer = (string)this.GetType()
                                                        .GetProperty("tRecBuffer")
                                                        .GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // Assigning an empty record clears every field, because the first GetField
                        // call fails and every later one returns empty.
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
                // Any exception while reading the source clears this record instead of keeping its
                // old values.
                this.tRecBuffer = string.Empty;
            }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Assigns the value or the automatically trims the field value.
        /// </summary>
        /// <param name="fieldValue">The field value.</param>
        /// <param name="fieldLength">Length of the field.</param>
        /// <returns>String representing the trimmed field value.</returns>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // Trim removes leading as well as trailing whitespace, so "  42" is stored as "42" and
            // later written left-aligned in its field.
            if (_autoTrimFields)
            {
                return fieldValue.Trim();
            }
            // PadRight never shortens a value; the property setters cut longer values before
            // calling this.
            return fieldValue.PadRight(fieldLength);
        }

        /// <summary>
        /// Basic method used to add string data to the record being built.  
        /// <para>Set the record to build to empty.</para>
        /// </summary>
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }
        /// <summary>
        /// Basic method used to add string data to the record being built.  
        /// </summary>
        /// <param name="field">The field value to add to the record that is being built.</param>
        /// <param name="fieldLength">The field length, if passed a fixed portion of the record is built.</param>
        private void AddToRecord(string field, short fieldLength)
        {
            // Only a positive length pads. The tRecBuffer getter passes -1 because it has already
            // padded the value.
            if (fieldLength > 0)
            {
                _recordToBuild = _recordToBuild + field.PadRight(fieldLength);
            }
            else
            {
                _recordToBuild = _recordToBuild + field;
            }
        }
        /// <summary>
        /// Basic method used to split a record that is passed into the tRecBuffer setter.  
        /// <para>Set the index variables and record to split into the fields.</para>
        /// </summary>
        /// <param name="entireRecord">The entire record to split into the fields.</param>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            // The position is one-based, and GetField subtracts 1 before calling Substring. A
            // value of -1 marks the record as used up.
            _nextStartField = 1;
        }

        /// <summary>
        /// Basic method used to split a record that is passed into the tRecBuffer setter.  
        /// </summary>
        /// <param name="fieldLength">The field length, if passed a fixed portion of the record is split into the field values.</param>
        /// <returns>String representing the field value.</returns>
        private string GetField(short fieldLength)
        {
            string fieldToReturn = string.Empty;
            try
            {
                // Once the cursor is -1, every later field reads as empty.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // This throws if the record ends inside this field. The catch then returns
                        // empty for this field and for all that follow, so a partial value is
                        // never kept. Example: a 25-character record leaves ContactID (offsets 20
                        // to 29) and every later field empty.
                        fieldToReturn = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;//sets index for next call;
                        // A record that ends exactly on a field boundary also stops reading here.
                        // A 30-character record fills AutoID and ContactID and leaves the rest
                        // empty.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        fieldToReturn = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // A null record also lands here, so assigning null to tRecBuffer clears every
                // field.
                _nextStartField = -1;
                return string.Empty;
            }
            return fieldToReturn;
        }

        /// <summary>
        /// Basic method used to determine if the values by the fields added to the record object are less than required size of this or some real time setting.
        /// <para>The smallestLength parameter is the overrideable setting.</para>
        /// </summary>
        /// <param name="smallestLength">The overrideable setting.  Pass Minimum record length.</param>
        /// <returns>String representing the record value.</returns>
        private string GetRecord(short smallestLength)
        {
            string recordToReturn = string.Empty;
            // A built record longer than smallestLength is returned whole, not cut.
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    // PadRight already yields exactly smallestLength characters, so the Substring
                    // keeps all of them.
                    recordToReturn = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    // A zero or negative length disables padding.
                    recordToReturn = _recordToBuild;
                }
            }
            else
            {
                recordToReturn = _recordToBuild;
            }

            return recordToReturn;
        }
        #endregion
        #region Fields, Lengths, and Start Positions

        /// <summary>
        /// Enumeration used to determine the number of fields in a record object.
        /// </summary>
        private enum FieldName : short
        {
            /// <summary>
            /// These values are both the record order and the loop indexes used by tRecBuffer and
            /// tClearRec. They must run 0 to tFieldCount - 1 with no gaps. Reordering them changes
            /// the record layout.
            /// </summary>
            AutoID = 0,
            ContactID = 1,
            CreatedID = 2,
            CreatedDate = 3,
            CreatedTime = 4,
            ModifiedID = 5,
            ModifiedDate = 6,
            ModifiedTime = 7,
            ActiveYN = 8,
            Filler = 9,
        }

        /// <summary>
        /// Enumeration used to determine the field lengths in a record object.
        /// </summary>
        private enum FieldLength : short
        {
            /// <summary>
            /// Each width must match the limit written into the matching property setter, and all
            /// widths must add up to tFixedRecLen.
            /// </summary>
            AutoID = 20,
            ContactID = 10,
            CreatedID = 7,
            CreatedDate = 8,
            CreatedTime = 4,
            ModifiedID = 7,
            ModifiedDate = 8,
            ModifiedTime = 4,
            ActiveYN = 1,
            Filler = 351,
        }

        /// <summary>
        /// Enumeration used to determine the field start positions within a record object.
        /// </summary>
        private enum FieldStartPosition : short
        {
            /// <summary>
            /// Each offset is zero-based and equals the sum of the widths before it. For example,
            /// ActiveYN at 68 = 20+10+7+8+4+7+8+4, and Filler at 69 plus 351 reaches 420.
            /// </summary>
            AutoID = 0,
            ContactID = 20,
            CreatedID = 30,
            CreatedDate = 37,
            CreatedTime = 45,
            ModifiedID = 49,
            ModifiedDate = 56,
            ModifiedTime = 64,
            ActiveYN = 68,
            Filler = 69,
        }

        #endregion
        #region Private Variables

        /// <summary>
        /// Working state for splitting and building tRecBuffer. It is held per instance, so calls
        /// on one instance must not overlap.
        /// </summary>
        private string _recordToSplit;
        private short _nextStartField;
        private string _recordToBuild;

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the value for the field contained within this record object.
        /// </summary>
        public string AutoID
        {
            get
            {
                return _autoID;
            }
            set
            {
                // A null value throws here. A value longer than 20 is cut to 20 without trimming,
                // even when AutoTrimFields is on.
                if (value.Length > 20)
                {
                    _autoID = value.Substring(0, 20); //go ahead and set the value with the proper length
                }
                else
                {
                    _autoID = GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>
        /// Gets or sets the value for the field contained within this record object.
        /// </summary>
        public string ContactID
        {
            get
            {
                return _contactID;
            }
            set
            {
                // The same rule applies with a width of 10: longer values are cut, not trimmed.
                if (value.Length > 10)
                {
                    _contactID = value.Substring(0, 10); //go ahead and set the value with the proper length
                }
                else
                {
                    _contactID = GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// Gets or sets the value for the field contained within this record object.
        /// </summary>
        public string CreatedID
        {
            get
            {
                return _createdID;
            }
            set
            {
                if (value.Length > 7)
                {
                    _createdID = value.Substring(0, 7); //go ahead and set the value with the proper length
                }
                else
                {
                    _createdID = GetAutoTrimmedField(value, 7);
                }
            }
        }

        /// <summary>
        /// Gets or sets the value for the field contained within this record object.
        /// </summary>
        public string CreatedDate
        {
            get
            {
                return _createdDate;
            }
            set
            {
                if (value.Length > 8)
                {
                    _createdDate = value.Substring(0, 8); //go ahead and set the value with the proper length
                }
                else
                {
                    _createdDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>
        /// Gets or sets the value for the field contained within this record object.
        /// </summary>
        public string CreatedTime
        {
            get
            {
                return _createdTime;
            }
            set
            {
                if (value.Length > 4)
                {
                    _createdTime = value.Substring(0, 4); //go ahead and set the value with the proper length
                }
                else
                {
                    _createdTime = GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// Gets or sets the value for the field contained within this record object.
        /// </summary>
        public string ModifiedID
        {
            get
            {
                return _modifiedID;
            }
            set
            {
                if (value.Length > 7)
                {
                    _modifiedID = value.Substring(0, 7); //go ahead and set the value with the proper length
                }
                else
                {
                    _modifiedID = GetAutoTrimmedField(value, 7);
                }
            }
        }

        /// <summary>
        /// Gets or sets the value for the field contained within this record object.
        /// </summary>
        public string ModifiedDate
        {
            get
            {
                return _modifiedDate;
            }
            set
            {
                if (value.Length > 8)
                {
                    _modifiedDate = value.Substring(0, 8); //go ahead and set the value with the proper length
                }
                else
                {
                    _modifiedDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>
        /// Gets or sets the value for the field contained within this record object.
        /// </summary>
        public string ModifiedTime
        {
            get
            {
                return _modifiedTime;
            }
            set
            {
                if (value.Length > 4)
                {
                    _modifiedTime = value.Substring(0, 4); //go ahead and set the value with the proper length
                }
                else
                {
                    _modifiedTime = GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// Gets or sets the value for the field contained within this record object.
        /// </summary>
        public string ActiveYN
        {
            get
            {
                return _activeYN;
            }
            set
            {
                if (value.Length > 1)
                {
                    _activeYN = value.Substring(0, 1); //go ahead and set the value with the proper length
                }
                else
                {
                    _activeYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Gets or sets the value for the field contained within this record object.
        /// </summary>
        public string Filler
        {
            get
            {
                return _filler;
            }
            set
            {
                // Filler follows the same rule with a width of 351, taking up the rest of the
                // 420-character record after ActiveYN.
                if (value.Length > 351)
                {
                    _filler = value.Substring(0, 351); //go ahead and set the value with the proper length
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 351);
                }
            }
        }

        #endregion


    }
}
