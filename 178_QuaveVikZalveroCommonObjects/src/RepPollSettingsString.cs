using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// QuaveVik.Zalvero.Common.Objects.RepPollSettingsString
    /// </summary>
    [Serializable()]
    public class RepPollSettingsString : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        public RepPollSettingsString()
        {
        }

        #region IDisposable Members

        /// <summary>
        /// Dispose method
        /// </summary>
        public void Dispose()
        {
            //	Do not change this code.  Put cleanup code in Dispose(bool disposing)
            //	method.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private bool _disposed = false;

        /// <summary>
        /// Dispose logic.
        /// </summary>
        /// <param name="disposing">Whether disposing or not.</param>
        private void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                this._disposed = true;
            }
        }

        #endregion

        #region Private Members

        private bool _autoTrimFields = false;
        private string _recordToSplit;
        private short _nextStartField;
        private string _recordToBuild;
        /// <summary>
        /// This is 2 + 10 + 75 + 1 = 88, the sum of the widths in tFieldLength. Change it together
        /// with tFieldLength and tFieldStartPosition.
        /// </summary>
        private short _fixedRecordLength = 88;
        /// <summary>
        /// This must equal the number of cases, 0 to 3, in the field switches.
        /// </summary>
        private int _fieldCount = 4;

        private string _pollingType = string.Empty;
        private string _pollingInterval = string.Empty;
        private string _pollingPath = string.Empty;
        private string _pollingMetric = string.Empty;

        #endregion

        #region Public Properties

        /// <summary>
        /// Set to <c>true</c> to have fields (all values) trimmed automatically.
        /// </summary>
        public bool AutoTrimFields
        {
            get { return this._autoTrimFields; }
            set
            {
                // The flag is stored first, then the fields are written to a record and read back,
                // so each value passes through GetAutoTrimmedField under the new setting. Turning
                // it on trims a padded PollingPath to its text, and turning it off pads it back to
                // 75.
                this._autoTrimFields = value;
                // re-assign fields with buffer to make sure fields are adjusted as necessary!
                this.tRecBuffer = this.tRecBuffer;
            }
        }

        /// <summary>
        /// Summarizes number of fields defined in this object instance.
        /// </summary>
        public int tFieldCount
        {
            get { return this._fieldCount; }
        }

        /// <summary>
        /// Summarizes length of all fixed length fields defined in this object instance.
        /// </summary>
        public short tFixedRecLen
        {
            get { return this._fixedRecordLength; }
        }

        /// <summary>
        /// Gets or sets the record buffer that defines all fields in this object.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                PrepAddToRecord();

                for (short i = 0; i < this.tFieldCount; i++)
                {
                    if (this.tFieldName(i) != "VarPortion")
                    {
                        // Padding happens here because AddToRecord receives -1. Fields are joined
                        // in field-number order, and since each one is padded to its width, the
                        // result is exactly 88 characters.
                        this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
                    }
                    else if (this.tFieldName(i) == "VarPortion")
                    {
                        this.AddToRecord(this.tGetFieldValue(i), -1);
                    }
                }
                return this.GetRecord(this.tFixedRecLen);
            }
            set
            {
                // Fields are read back in the same order and widths that the getter writes them. A
                // null or short record leaves the fields that do not fit, and all fields after
                // them, empty. Characters past 88 are ignored.
                PrepGetField(value);

                for (short i = 0; i < this.tFieldCount; i++)
                {
                    if (this.tFieldName(i) != "VarPortion")
                    {
                        this.tSetFieldValue(i, this.GetField(tFieldLength(i)));
                    }
                    else if (this.tFieldName(i) == "VarPortion")
                    {
                        this.tSetFieldValue(i, this.GetField(-1));
                    }
                }
            }
        }
        /// <summary>
        /// VChar(2) - None.
        /// </summary>
        public string PollingType
        {
            get { return this._pollingType; }
            set
            {
                // Every setter here cuts a longer value to the width without trimming, even with
                // AutoTrimFields on. A shorter or equal value goes to GetAutoTrimmedField. Null
                // throws from value.Length.
                if (value.Length > 2)
                {
                    this._pollingType = value.Substring(0, 2);
                }
                else
                {
                    this._pollingType = GetAutoTrimmedField(value, 2);
                }
            }
        }
        /// <summary>
        /// VChar(10) - None.
        /// </summary>
        public string PollingInterval
        {
            get { return this._pollingInterval; }
            set
            {
                if (value.Length > 10)
                {
                    this._pollingInterval = value.Substring(0, 10);
                }
                else
                {
                    this._pollingInterval = GetAutoTrimmedField(value, 10);
                }
            }
        }
        /// <summary>
        /// VChar(75) - None.
        /// </summary>
        public string PollingPath
        {
            get { return this._pollingPath; }
            set
            {
                if (value.Length > 75)
                {
                    this._pollingPath = value.Substring(0, 75);
                }
                else
                {
                    this._pollingPath = GetAutoTrimmedField(value, 75);
                }
            }
        }
        /// <summary>
        /// VChar(1) - None.
        /// </summary>
        public string PollingMetric
        {
            get { return this._pollingMetric; }
            set
            {
                if (value.Length > 1)
                {
                    this._pollingMetric = value.Substring(0, 1);
                }
                else
                {
                    this._pollingMetric = GetAutoTrimmedField(value, 1);
                }
            }
        }

        #endregion

        #region Utility Methods

        /// <summary>
        /// Gives the name of the field specified.
        /// </summary>
        /// <param name="fieldNumber">Number of the field for which name is sought.</param>
        /// <returns></returns>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "PollingType";
                case 1:
                    return "PollingInterval";
                case 2:
                    return "PollingPath";
                case 3:
                    return "PollingMetric";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Giving the name of a field, return its field number.
        /// </summary>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "PollingType":
                    return 0;
                case "PollingInterval":
                    return 1;
                case "PollingPath":
                    return 2;
                case "PollingMetric":
                    return 3;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Gives the starting position of characters that make up a field in
        /// the fixed length portion of the object.
        /// </summary>
        /// <param name="fieldNumber">Number of the field for which starting position sought.</param>
        /// <returns></returns>
        public short tFieldStartPosition(short fieldNumber)
        {
            // These are zero-based offsets: PollingInterval is at 0 + 2 = 2, PollingPath at 2 + 10
            // = 12 and PollingMetric at 12 + 75 = 87. tRecBuffer does not use this table.
            // Out-of-range numbers return 0, the same as field 0.
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 2;
                case 2:
                    return 12;
                case 3:
                    return 87;
                default:
                    return 0;
            }
        }
        /// <summary>
        /// Gives the number of characters that make up a field in
        /// the fixed length portion of the object.
        /// </summary>
        /// <param name="fieldNumber">Number of the field for which length is sought.</param>
        /// <returns></returns>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 2;
                case 1:
                    return 10;
                case 2:
                    return 75;
                case 3:
                    return 1;
                default:
                    return 0;
            }
        }
        /// <summary>
        /// Gets the value of the field specified.
        /// </summary>
        /// <param name="fieldNumber">Number of the field for which value is sought.</param>
        /// <returns></returns>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return this.PollingType;
                case 1:
                    return this.PollingInterval;
                case 2:
                    return this.PollingPath;
                case 3:
                    return this.PollingMetric;
                default:
                    return string.Empty;
            }
        }
        /// <summary>
        /// Sets the value of the field specified.
        /// </summary>
        /// <param name="fieldNumber">Number of the field for which value is to be set.</param>
        /// <param name="fieldValue">Value of the field specified.</param>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // The value goes through the setters, so it is cut or padded to the width. Null
            // throws, and out-of-range numbers are ignored.
            switch (fieldNumber)
            {
                case 0:
                    this.PollingType = fieldValue;
                    break;
                case 1:
                    this.PollingInterval = fieldValue;
                    break;
                case 2:
                    this.PollingPath = fieldValue;
                    break;
                case 3:
                    this.PollingMetric = fieldValue;
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Clears all fields of the record.
        /// </summary>
        public void tClearRec()
        {
            // With AutoTrimFields off, each field becomes spaces of its own width.
            for (short i = 0; i < this.tFieldCount; i++)
            {
                this.tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        /// Empties this record buffer and then tries to duplicate the source record buffer
        /// passed in.  If the source record object passed in fails on any property then the
        /// record is left empty.
        /// </summary>
        /// <param name="sourceRecObj">Record object to duplicate.</param>
        public void tClone(object sourceRecObj)
        {
            // Only the simple type name is compared. A source of another type with the same name
            // makes GetValue throw, and the catch empties every field. AutoTrimFields is not
            // copied.
            try
            {
                if (sourceRecObj != null)
                {
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        this.tRecBuffer = (string)(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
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
        /// With AutoTrimFields off, the value is padded to the width, so an empty string becomes
        /// spaces. With it on, surrounding white space is removed and the value may be shorter than
        /// the width.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (this._autoTrimFields)
            {
                return fieldValue.Trim();
            }

            return fieldValue.PadRight(fieldLength);
        }
        private void PrepAddToRecord()
        {
            this._recordToBuild = string.Empty;
        }
        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0) // Fixed Length FLD!
            {
                this._recordToBuild += field.PadRight(fieldLength);
            }
            else // VarPortion!
            {
                this._recordToBuild += field;
            }
        }
        private void PrepGetField(string entireRecord)
        {
            this._recordToSplit = entireRecord;
            this._nextStartField = 1;
        }
        /// <summary>
        /// The cursor is 1-based, and -1 means the record is used up. A 50-character record fills
        /// PollingType (positions 1 to 2) and PollingInterval (3 to 12). PollingPath would need
        /// positions up to 87, so Substring throws, and PollingPath and PollingMetric come back
        /// empty.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string returnValue = string.Empty;

            try
            {
                if (this._nextStartField > 0)
                {
                    if (fieldLength > 0) // Find Field using Length!
                    {
                        returnValue = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
                        this._nextStartField = (short)(this._nextStartField + fieldLength);

                        // Reading PollingMetric at position 88 of an 88-character record moves the
                        // cursor to 89, so reading stops without throwing.
                        if (this._nextStartField > this._recordToSplit.Length)
                        {
                            this._nextStartField = -1;
                        }
                    }
                    else // VarPortion!
                    {
                        returnValue = this._recordToSplit.Substring(this._nextStartField - 1);
                        this._nextStartField = -1;
                    }
                }
            }
            catch
            {
                this._nextStartField = -1;
                return string.Empty;
            }

            return returnValue;
        }
        private string GetRecord(short smallestLength)
        {
            string returnValue = string.Empty;

            if (this._recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0) // No variable length char field.
                {
                    returnValue = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else // Variable length field at end of buffer!
                {
                    returnValue = this._recordToBuild;
                }
            }
            else
            {
                returnValue = this._recordToBuild;
            }

            return returnValue;
        }
        #endregion
    }
}
