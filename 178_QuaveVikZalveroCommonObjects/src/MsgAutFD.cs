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
    public class MsgAutFD : IDisposable, IZalveroCommonObject
    {
        #region Private Variables

        /// <summary>
        /// Must equal the sum of the FieldLength widths: 20+6+1+7+8+4+7+8+4+440 = 505. A shorter
        /// built record is padded to this length; a longer one is not cut.
        /// </summary>
        private short _fixedRecordLength = 505;
        /// <summary>
        /// Must match the number of FieldName members. The field loops cover indexes 0 through this
        /// value minus one.
        /// </summary>
        private int _fieldCount = 10;
        private bool _disposed;

        //Fields
        private string _autoID = string.Empty;
        private string _fD = string.Empty;
        private string _activeYN = string.Empty;
        private string _createdID = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _filler = string.Empty;

        /// <summary>
        /// Off by default, so values that fit are padded with spaces to their width. When on, they
        /// are stored trimmed.
        /// </summary>
        private bool _autoTrimFields;

        #endregion

        #region Public Methods

        /// <summary>
        /// Default Constructor
        /// </summary>
        public MsgAutFD()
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
                // The flag must change before the round trip below, which reformats the fields
                // under the current mode.
                _autoTrimFields = value;
                // Reading and rewriting the record passes every field through its setter again.
                // Example: with trimming turned on, FD "X9" padded to 6 characters becomes "X9".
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
            // Only the flag is set. Fields remain, and no member checks the flag.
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
                case (short)FieldName.FD:
                    return "FD";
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
            // Matching is exact and case-sensitive; other names give -1.
            switch (fieldName)
            {
                case "AutoID":
                    return (short)FieldName.AutoID;
                case "FD":
                    return (short)FieldName.FD;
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
            // Offsets are zero-based. An unknown number returns 0, the same as AutoID's offset.
            switch (fieldNumber)
            {
                case (short)FieldName.AutoID:
                    return (short)FieldStartPosition.AutoID;
                case (short)FieldName.FD:
                    return (short)FieldStartPosition.FD;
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
                case (short)FieldName.FD:
                    return (short)FieldLength.FD;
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
                case (short)FieldName.FD:
                    return FD;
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
                case (short)FieldName.FD:
                    FD = fieldValue;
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
                // The shared build buffer has to be emptied before each read.
                PrepAddToRecord();              //resets the record being built

                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Padding restores the full width of trimmed values so later fields keep
                        // their offsets. Field order comes from FieldName and width from
                        // FieldLength; FieldStartPosition plays no part.
                        AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        AddToRecord(this.tGetFieldValue(i), -1);
                    }
                }
                // Values never exceed their widths, which total 505, so this returns exactly 505
                // characters.
                return GetRecord(this.tFixedRecLen);
            }
            set
            {
                // GetField uses a one-based cursor, hence the start at 1.
                PrepGetField(value);

                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Fields are sliced in FieldName order and stored through their setters,
                        // so AutoTrimFields decides their padding. Characters beyond position 505
                        // are ignored.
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
            // Fields become spaces of their width with AutoTrimFields off, or empty with it on.
            // Either way tRecBuffer then returns 505 spaces.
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
                    // Only the short type name is compared. The copied values are formatted by
                    // this object's AutoTrimFields, not by the source's.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // The property of this type is read from the source. If a same-named type
                        // from another namespace makes that throw, the catch clears this record.
                        this.tRecBuffer = (string)this.GetType()
                                                        .GetProperty("tRecBuffer")
                                                        .GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // An empty record makes the first slice fail, which empties every field.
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
                // old contents.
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
            // Trim strips both ends, so " 12" is stored as "12" and later written left-aligned.
            if (_autoTrimFields)
            {
                return fieldValue.Trim();
            }
            // PadRight never shortens; the setters cut longer values beforehand.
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
            // Only a positive length pads. The getter passes -1 since it has already padded.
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
            // The cursor is one-based; -1 marks the record as fully read.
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
                // Once the cursor is -1, every remaining field reads as empty.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // This throws when the record ends inside the field, and the catch then
                        // empties this field and every later one. Example: a 23-character record
                        // leaves FD (offsets 20 to 25) and all following fields empty.
                        fieldToReturn = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;//sets index for next call;
                        // A record ending exactly on a boundary stops here too. A 26-character
                        // record fills AutoID and FD only.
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
                // A null record is caught here as well, so assigning null to tRecBuffer clears
                // every field.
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
            // A built record longer than smallestLength is returned as is.
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    // PadRight gives exactly smallestLength characters, so the Substring keeps
                    // them all.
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
            /// This order defines the record layout, with ActiveYN directly after FD. The values
            /// double as loop indexes and must run 0 to tFieldCount - 1 without gaps.
            /// </summary>
            AutoID = 0,
            FD = 1,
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
            /// Each width must match the limit in its property setter, and the widths must sum to
            /// tFixedRecLen.
            /// </summary>
            AutoID = 20,
            FD = 6,
            ActiveYN = 1,
            CreatedID = 7,
            CreatedDate = 8,
            CreatedTime = 4,
            ModifiedID = 7,
            ModifiedDate = 8,
            ModifiedTime = 4,
            Filler = 440,
        }

        /// <summary>
        /// Enumeration used to determine the field start positions within a record object.
        /// </summary>
        private enum FieldStartPosition : short
        {
            /// <summary>
            /// Each offset is zero-based and equals the widths before it. For example, ActiveYN at
            /// 26 = 20+6, and Filler at 65 plus 440 reaches 505.
            /// </summary>
            AutoID = 0,
            FD = 20,
            ActiveYN = 26,
            CreatedID = 27,
            CreatedDate = 34,
            CreatedTime = 42,
            ModifiedID = 46,
            ModifiedDate = 53,
            ModifiedTime = 61,
            Filler = 65,
        }

        #endregion
        #region Private Variables

        /// <summary>
        /// Per-instance working state for tRecBuffer, so calls on one instance must not overlap.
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
        public string FD
        {
            get
            {
                return _fD;
            }
            set
            {
                // The same rule applies with a width of 6.
                if (value.Length > 6)
                {
                    _fD = value.Substring(0, 6); //go ahead and set the value with the proper length
                }
                else
                {
                    _fD = GetAutoTrimmedField(value, 6);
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
                // Filler follows the same rule with a width of 440, covering offsets 65 to 504.
                if (value.Length > 440)
                {
                    _filler = value.Substring(0, 440); //go ahead and set the value with the proper length
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 440);
                }
            }
        }

        #endregion


    }
}
