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
    public class MsgAutCR : IDisposable, IZalveroCommonObject
    {
        #region Private Variables

        /// <summary>
        /// Must equal the sum of the FieldLength widths: 20+4+1+7+8+4+7+8+4+446 = 509. A shorter
        /// built record is padded to this length; a longer one is returned uncut.
        /// </summary>
        private short _fixedRecordLength = 509;
        /// <summary>
        /// Must match the number of FieldName members. The field loops run over indexes 0 through
        /// this value minus one.
        /// </summary>
        private int _fieldCount = 10;
        private bool _disposed;

        //Fields
        private string _autoID = string.Empty;
        private string _callReason = string.Empty;
        private string _activeYN = string.Empty;
        private string _createdID = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _filler = string.Empty;

        /// <summary>
        /// Off by default, so values that fit are space-padded to their width. When on, they are
        /// stored trimmed.
        /// </summary>
        private bool _autoTrimFields;

        #endregion

        #region Public Methods

        /// <summary>
        /// Default Constructor
        /// </summary>
        public MsgAutCR()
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
                // Set the flag first; the round trip below reformats the fields under whatever
                // mode is current.
                _autoTrimFields = value;
                // Writing the record back through tRecBuffer reassigns every field through its
                // setter, so stored values switch between padded and trimmed. Example: with
                // trimming turned on, CallReason "AB  " becomes "AB".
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
            // Only the flag changes. Fields are left as they are and nothing checks the flag
            // afterwards.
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
            // An unknown field number gives an empty name.
            switch (fieldNumber)
            {
                case (short)FieldName.AutoID:
                    return "AutoID";
                case (short)FieldName.CallReason:
                    return "CallReason";
                case (short)FieldName.ActiveYN:
                    return "ActiveYN";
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
            // Names match exactly and case-sensitively; anything else gives -1.
            switch (fieldName)
            {
                case "AutoID":
                    return (short)FieldName.AutoID;
                case "CallReason":
                    return (short)FieldName.CallReason;
                case "ActiveYN":
                    return (short)FieldName.ActiveYN;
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
            // Offsets are zero-based. An unknown number returns 0, which cannot be told apart from
            // AutoID's offset.
            switch (fieldNumber)
            {
                case (short)FieldName.AutoID:
                    return (short)FieldStartPosition.AutoID;
                case (short)FieldName.CallReason:
                    return (short)FieldStartPosition.CallReason;
                case (short)FieldName.ActiveYN:
                    return (short)FieldStartPosition.ActiveYN;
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
            switch (fieldNumber)
            {
                case (short)FieldName.AutoID:
                    return (short)FieldLength.AutoID;
                case (short)FieldName.CallReason:
                    return (short)FieldLength.CallReason;
                case (short)FieldName.ActiveYN:
                    return (short)FieldLength.ActiveYN;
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
                case (short)FieldName.CallReason:
                    return CallReason;
                case (short)FieldName.ActiveYN:
                    return ActiveYN;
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
            // An unknown field number is ignored.
            switch (fieldNumber)
            {
                case (short)FieldName.AutoID:
                    AutoID = fieldValue;
                    break;
                case (short)FieldName.CallReason:
                    CallReason = fieldValue;
                    break;
                case (short)FieldName.ActiveYN:
                    ActiveYN = fieldValue;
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
                // The build buffer is shared instance state and must start empty for each read.
                PrepAddToRecord();              //resets the record being built

                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Each value is padded back to its width, because values stored trimmed
                        // would otherwise shift every later field. The layout comes from FieldName
                        // order and FieldLength only, not from FieldStartPosition.
                        AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        AddToRecord(this.tGetFieldValue(i), -1);
                    }
                }
                // Stored values never exceed their widths, which total 509, so the result is
                // exactly 509 characters.
                return GetRecord(this.tFixedRecLen);
            }
            set
            {
                // GetField reads the cursor as a one-based position, hence the start at 1.
                PrepGetField(value);

                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Fields are sliced in FieldName order and assigned through their
                        // properties, so AutoTrimFields governs padding. Text past position 509 is
                        // ignored.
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
            // Clearing yields space-filled fields when AutoTrimFields is off and empty ones when
            // it is on. Either way tRecBuffer then returns 509 spaces.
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
                    // Only the short type name is compared. This object's own AutoTrimFields
                    // setting, not the source's, formats the copied values.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // The tRecBuffer property of this type is read from the source. If that
                        // read throws for a same-named type in another namespace, the catch clears
                        // this record.
                        this.tRecBuffer = (string)this.GetType()
                                                        .GetProperty("tRecBuffer")
                                                        .GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // An empty record makes the first GetField call fail, so every field is
                        // cleared.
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
                // Any exception while reading the source clears this record rather than keeping
                // its previous values.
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
            // Trim strips whitespace at both ends, so "  7" is stored as "7" and written
            // left-aligned.
            if (_autoTrimFields)
            {
                return fieldValue.Trim();
            }
            // PadRight never shortens; over-length values are cut by the setters before this call.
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
            // Only a positive length pads. The getter passes -1 because the value is already
            // padded.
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
            // The position is one-based; -1 later marks the record as exhausted.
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
                // After the cursor reaches -1, every later field reads as empty.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // This throws when the record ends inside the field. The catch then leaves
                        // this field and all later fields empty. Example: a 22-character record
                        // leaves CallReason (offsets 20 to 23) and everything after it empty.
                        fieldToReturn = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;//sets index for next call;
                        // A record ending exactly at a field boundary stops here as well. A
                        // 24-character record fills AutoID and CallReason only.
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
                // A null record also ends up here, so assigning null to tRecBuffer clears every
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
            // A built record longer than smallestLength is returned unchanged.
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    // After PadRight the string is exactly smallestLength long, so the Substring
                    // keeps it all.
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
            /// This order is the record layout, and it differs from MsgAutC: ActiveYN comes right
            /// after CallReason. The values must run 0 to tFieldCount - 1 without gaps, because
            /// they double as loop indexes.
            /// </summary>
            AutoID = 0,
            CallReason = 1,
            ActiveYN = 2,
            CreatedID = 3,
            CreatedDate = 4,
            CreatedTime = 5,
            ModifiedID = 6,
            ModifiedDate = 7,
            ModifiedTime = 8,
            Filler = 9,
        }

        /// <summary>
        /// Enumeration used to determine the field lengths in a record object.
        /// </summary>
        private enum FieldLength : short
        {
            /// <summary>
            /// Each width must match the limit in its property setter, and together the widths must
            /// total tFixedRecLen.
            /// </summary>
            AutoID = 20,
            CallReason = 4,
            ActiveYN = 1,
            CreatedID = 7,
            CreatedDate = 8,
            CreatedTime = 4,
            ModifiedID = 7,
            ModifiedDate = 8,
            ModifiedTime = 4,
            Filler = 446,
        }

        /// <summary>
        /// Enumeration used to determine the field start positions within a record object.
        /// </summary>
        private enum FieldStartPosition : short
        {
            /// <summary>
            /// Each offset is zero-based and equals the widths before it. For example, ActiveYN at
            /// 24 = 20+4, and Filler at 63 plus 446 reaches 509.
            /// </summary>
            AutoID = 0,
            CallReason = 20,
            ActiveYN = 24,
            CreatedID = 25,
            CreatedDate = 32,
            CreatedTime = 40,
            ModifiedID = 44,
            ModifiedDate = 51,
            ModifiedTime = 59,
            Filler = 63,
        }

        #endregion
        #region Private Variables

        /// <summary>
        /// Per-instance state for building and splitting tRecBuffer, so calls on one instance must
        /// not overlap.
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
                // A null value throws here. A value longer than 20 is cut to 20 and not trimmed,
                // even with AutoTrimFields on.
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
        public string CallReason
        {
            get
            {
                return _callReason;
            }
            set
            {
                // The same rule applies with a width of 4.
                if (value.Length > 4)
                {
                    _callReason = value.Substring(0, 4); //go ahead and set the value with the proper length
                }
                else
                {
                    _callReason = GetAutoTrimmedField(value, 4);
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
        public string Filler
        {
            get
            {
                return _filler;
            }
            set
            {
                // Filler follows the same rule with a width of 446, filling the record from offset
                // 63 to 509.
                if (value.Length > 446)
                {
                    _filler = value.Substring(0, 446); //go ahead and set the value with the proper length
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 446);
                }
            }
        }

        #endregion


    }
}
