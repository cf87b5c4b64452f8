using System;
using QuaveVik.Zalvero.Common.Enumerations;
namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// A fixed-width record of six fields, always 40 characters when built. Each field is stored
    /// already cut or padded to its width, and the getter pads again, so trimming never changes the
    /// layout.
    /// </summary>
    [Serializable]
    public class FlCanadaCaqString : IDisposable, IZalveroCommonObject
    {
        #region Variable Declarations
        private bool _disposed = false;

        // record level variables
        private short _fixedRecordLength = 40;
        /// <summary>
        /// Must match the number of fields the enum maps, because the build and split loops run
        /// over 0 to this count minus one. Widths: 4+9+23+2+1+1 = 40.
        /// </summary>
        private int _fieldCount = 6;
        private bool _autoTrimFields = false;

        // variables for record-splitting methods
        private string _recordToSplit;
        /// <summary>
        /// A 1-based read cursor into _recordToSplit. The value -1 means nothing more can be read,
        /// and later fields come back empty.
        /// </summary>
        private short _nextStartField;

        // variables for record-building methods
        private string _recordToBuild;

        // field variables
        private string _msgKey = string.Empty;
        private string _senderOri = string.Empty;
        private string _serialNumber = string.Empty;
        private string _articleType = string.Empty;
        private string _reason = string.Empty;
        private string _personPropertyInSight = string.Empty;

        #endregion // Variable Declarations

        #region Constructor / Destructor / Dispose

        public FlCanadaCaqString() { }

        /// <summary>
        /// Only sets a flag, and repeated calls are harmless.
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

        #endregion // Constructor / Destructor

        #region Auto-trim

        /// <summary>
        /// Gets or sets a value indicating whether to automatically trim leading and trailing spaces from all string fields.
        /// </summary>
        public bool AutoTrimFields
        {
            get
            {
                return _autoTrimFields;
            }
            set
            {
                // Set the flag before the round trip below. Re-splitting the rebuilt record runs
                // every field through its setter under the new setting, trimming or padding back
                // to width.
                _autoTrimFields = value;
                //Force the Trim by getting and setting the record buffer.
                tRecBuffer = tRecBuffer;
            }
        }

        #endregion // Auto-trim

        #region Record Functions

        /// <summary>
        /// Every record object must have a (read-only) property named tFieldCount which returns
        /// the number of fields the record object has.  This property is used by other methods
        /// to determine if they have the right number of parameters.
        /// </summary>
        public int tFieldCount
        {
            get { return _fieldCount; }
        }

        /// <summary>
        /// Every record object must have a (read-only) property named tFixedRecLen which returns
        /// the total length of the fields in the record, excluding any variable length fields.
        /// For records that are completely fixed-length, this property will represent the entire 
        /// length of the record.
        /// </summary>
        public short tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

        /// <summary>
        /// Every record object must have a (read/write) property named tRecBuffer which both
        /// returns the built record as-is, and also accepts an existing record and splits it into it's 
        /// individual fields.  This is the main method that is called from outside classes in order to 
        /// send a record or set the values of the fields from a record.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                //
                // ** NEW TECHNIQUE - using named constants for field names, but not requiring them to be passed in **
                //
                PrepAddToRecord();
                // Fields are laid out in field-number order from tFieldLength alone, so the enum
                // value of each field fixes its position.
                for (short i = 0; i <= (short)(tFieldCount - 1); i++)
                {
                    switch (tFieldName(i))
                    {
                        case "VarPortion":
                            AddToRecord(tGetFieldValue(i), -1);
                            break;
                        default:
                            // Padding here keeps trimmed values at full width in the record.
                            AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                            break;
                    }
                }
                // The padded fields already total 40, so GetRecord returns exactly 40 characters.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                //
                // ** NEW TECHNIQUE - using named constants for field names, but not requiring them to be passed in **
                //
                PrepGetField(value);  // Its own record, not substringed
                // Fields are read in order, and characters past 40 are ignored. A 37-character
                // record fills through SerialNumber, which ends at 36. ArticleType needs
                // characters 36 to 38 and gets none, so it, Reason and PersonPropertyInSight are
                // left empty. A null or empty record clears every field.
                for (short i = 0; i <= (short)(tFieldCount - 1); i++)
                {
                    switch (tFieldName(i))
                    {
                        case "VarPortion":
                            tSetFieldValue(i, GetField(-1));
                            break;
                        default:
                            tSetFieldValue(i, GetField(tFieldLength(i)));
                            break;
                    }
                }
            }
        }
        #endregion // Record Fuctions

        #region Fields

        /// <summary>
        /// <p class="body">
        /// This is the msg key property.
        /// </p>
        /// </summary>
        /// <value>Specifies the MsgKey</value>
        public string MsgKey
        {
            get
            {
                return _msgKey;
            }
            set
            {
                // Longer values are cut to 4 characters without trimming, even with AutoTrimFields
                // on. A null value throws at the Length check.
                if (value.Length > 4)
                {
                    _msgKey = value.Substring(0, 4);
                }
                else
                {
                    _msgKey = GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// <p class="body">
        /// This is the sender ori property.
        /// </p>
        /// </summary>
        /// <value>Specifies the SenderOri</value>
        public string SenderOri
        {
            get
            {
                return _senderOri;
            }
            set
            {
                if (value.Length > 9)
                {
                    _senderOri = value.Substring(0, 9);
                }
                else
                {
                    _senderOri = GetAutoTrimmedField(value, 9);
                }
            }
        }
        /// <summary>
        /// <p class="body">
        /// This is the Serial Number property.
        /// </p>
        /// </summary>
        /// <value>Specifies the SerialNumber</value>
        public string SerialNumber
        {
            get
            {
                return _serialNumber;
            }
            set
            {
                // The widest field here: 23 characters, starting at 4+9 = 13.
                if (value.Length > 23)
                {
                    _serialNumber = value.Substring(0, 23);
                }
                else
                {
                    _serialNumber = GetAutoTrimmedField(value, 23);
                }
            }
        }
        /// <summary>
        /// <p class="body">
        /// This is the Article type property.
        /// </p>
        /// </summary>
        /// <value>Specifies the ArticleType</value>
        public string ArticleType
        {
            get
            {
                return _articleType;
            }
            set
            {
                if (value.Length > 2)
                {
                    _articleType = value.Substring(0, 2);
                }
                else
                {
                    _articleType = GetAutoTrimmedField(value, 2);
                }
            }
        }
        /// <summary>
        /// <p class="body">
        /// This is the Reason property.
        /// </p>
        /// </summary>
        /// <value>Specifies the Reason</value>
        public string Reason
        {
            get
            {
                return _reason;
            }
            set
            {
                // A one-character field: "AB" is stored as "A", and an empty value becomes one
                // space unless trimming.
                if (value.Length > 1)
                {
                    _reason = value.Substring(0, 1);
                }
                else
                {
                    _reason = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// <p class="body">
        /// This is the Person property in sight property.
        /// </p>
        /// </summary>
        /// <value>Specifies the PersonPropertyInSight</value>
        public string PersonPropertyInSight
        {
            get
            {
                return _personPropertyInSight;
            }
            set
            {
                if (value.Length > 1)
                {
                    _personPropertyInSight = value.Substring(0, 1);
                }
                else
                {
                    _personPropertyInSight = GetAutoTrimmedField(value, 1);
                }
            }
        }
        #endregion // Fields


        #region Field Functions

        /// <summary>
        /// Unknown field numbers give an empty name.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch ((FirelinkCanadaCaqStringFieldName)(fieldNumber))
            {
                case FirelinkCanadaCaqStringFieldName.MsgKey:
                    return "MsgKey";

                case FirelinkCanadaCaqStringFieldName.SenderOri:
                    return "SenderOri";

                case FirelinkCanadaCaqStringFieldName.SerialNumber:
                    return "SerialNumber";

                case FirelinkCanadaCaqStringFieldName.ArticleType:
                    return "ArticleType";

                case FirelinkCanadaCaqStringFieldName.Reason:
                    return "Reason";

                case FirelinkCanadaCaqStringFieldName.PersonPropertyInSight:
                    return "PersonPropertyInSight";

                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Exact, case-sensitive match. Unknown names return -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "MsgKey":
                    return (short)(FirelinkCanadaCaqStringFieldName.MsgKey);

                case "SenderOri":
                    return (short)(FirelinkCanadaCaqStringFieldName.SenderOri);

                case "SerialNumber":
                    return (short)(FirelinkCanadaCaqStringFieldName.SerialNumber);

                case "ArticleType":
                    return (short)(FirelinkCanadaCaqStringFieldName.ArticleType);

                case "Reason":
                    return (short)(FirelinkCanadaCaqStringFieldName.Reason);

                case "PersonPropertyInSight":
                    return (short)(FirelinkCanadaCaqStringFieldName.PersonPropertyInSight);

                default:
                    return -1;
            }
        }

        /// <summary>
        /// Each offset is the previous offset plus its width: ArticleType at 13+23 = 36. An unknown
        /// number also returns 0, like MsgKey. Keep these in step with tFieldLength by hand.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch ((FirelinkCanadaCaqStringFieldName)fieldNumber)
            {
                case FirelinkCanadaCaqStringFieldName.MsgKey:
                    return 0;

                case FirelinkCanadaCaqStringFieldName.SenderOri:
                    return 4;

                case FirelinkCanadaCaqStringFieldName.SerialNumber:
                    return 13;

                case FirelinkCanadaCaqStringFieldName.ArticleType:
                    return 36;

                case FirelinkCanadaCaqStringFieldName.Reason:
                    return 38;

                case FirelinkCanadaCaqStringFieldName.PersonPropertyInSight:
                    return 39;

                default:
                    return 0;
            }
        }

        /// <summary>
        /// Unknown numbers return a width of 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch ((FirelinkCanadaCaqStringFieldName)fieldNumber)
            {
                case FirelinkCanadaCaqStringFieldName.MsgKey:
                    return 4;

                case FirelinkCanadaCaqStringFieldName.SenderOri:
                    return 9;

                case FirelinkCanadaCaqStringFieldName.SerialNumber:
                    return 23;

                case FirelinkCanadaCaqStringFieldName.ArticleType:
                    return 2;

                case FirelinkCanadaCaqStringFieldName.Reason:
                    return 1;

                case FirelinkCanadaCaqStringFieldName.PersonPropertyInSight:
                    return 1;

                default:
                    return 0;
            }
        }

        public string tGetFieldValue(short fieldNumber)
        {
            switch ((FirelinkCanadaCaqStringFieldName)fieldNumber)
            {
                case FirelinkCanadaCaqStringFieldName.MsgKey:
                    return MsgKey;

                case FirelinkCanadaCaqStringFieldName.SenderOri:
                    return SenderOri;

                case FirelinkCanadaCaqStringFieldName.SerialNumber:
                    return SerialNumber;

                case FirelinkCanadaCaqStringFieldName.ArticleType:
                    return ArticleType;

                case FirelinkCanadaCaqStringFieldName.Reason:
                    return Reason;

                case FirelinkCanadaCaqStringFieldName.PersonPropertyInSight:
                    return PersonPropertyInSight;

                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Numbers outside the mapped fields are ignored. Values are cut or padded by the setters.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch ((FirelinkCanadaCaqStringFieldName)fieldNumber)
            {
                case FirelinkCanadaCaqStringFieldName.MsgKey:
                    MsgKey = fieldValue;
                    break;

                case FirelinkCanadaCaqStringFieldName.SenderOri:
                    SenderOri = fieldValue;
                    break;

                case FirelinkCanadaCaqStringFieldName.SerialNumber:
                    SerialNumber = fieldValue;
                    break;

                case FirelinkCanadaCaqStringFieldName.ArticleType:
                    ArticleType = fieldValue;
                    break;

                case FirelinkCanadaCaqStringFieldName.Reason:
                    Reason = fieldValue;
                    break;

                case FirelinkCanadaCaqStringFieldName.PersonPropertyInSight:
                    PersonPropertyInSight = fieldValue;
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Leaves each field as spaces of its width, or empty when trimming. The built record is 40
        /// spaces either way.
        /// </summary>
        public void tClearRec()
        {
            for (short i = 0; i <= (short)(tFieldCount - 1); i++)
            {
                tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        /// Copies through the source's built record, so this object's AutoTrimFields applies. Only
        /// the simple type name is compared. Null, another type or any failure clears every field.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        tRecBuffer = (string)(GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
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
                tRecBuffer = string.Empty;
            }
        }

        #endregion // Field Functions

        #region Private Supporting Function / Subs

        /// <summary>
        /// With trimming on the result can be shorter than the width, or empty.
        /// </summary>
        string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields)
            {
                return fieldValue.Trim();
            }
            return fieldValue.PadRight(fieldLength);
        }

        void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// The build loop passes -1 because it pads before calling.
        /// </summary>
        void AddToRecord(string field, short fieldLength)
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

        void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;  // Must reference .Net strings with a 0 for the first character.  Therefore, tell it to start at position 1 (aka 0)
        }

        /// <summary>
        /// Returns the next fieldLength characters and advances the cursor. Zero or less takes the
        /// rest. The result is never null.
        /// </summary>
        string GetField(short fieldLength)
        {
            // Set default to return value.  If we don't set it to this, returning a NULL will cause an exception.
            string myReturnValue = string.Empty;

            try
            {
                // Check if further calls are pointless - catches when it's been set to -1, which is past available indexes
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Throws when too few characters remain or the record is null, and the
                        // catch then stops further reads.
                        myReturnValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        // Check if we've just gotten the last bits of the record
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            // Reading exactly to the end gives 1 + 40 = 41 > 40.
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        myReturnValue = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Every later call returns an empty string.
                _nextStartField = -1;
                myReturnValue = string.Empty;
            }
            return myReturnValue;
        }

        /// <summary>
        /// Pads a short record to smallestLength. A longer one is returned whole.
        /// </summary>
        string GetRecord(short smallestLength)
        {
            string myReturnValue;
            if ((_recordToBuild.Length < smallestLength))
            {
                if ((smallestLength > 0))
                {
                    myReturnValue = (_recordToBuild.PadRight(smallestLength)).Substring(0, smallestLength);
                }
                else
                {
                    myReturnValue = _recordToBuild;
                }
            }
            else
            {
                myReturnValue = _recordToBuild;
            }
            return myReturnValue;
        }
        #endregion // Private Supporting Function / Subs
    }
}
