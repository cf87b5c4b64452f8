using System;
using QuaveVik.Zalvero.Common.Enumerations;
namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// A fixed-width record of eleven fields, always 198 characters when built. Each field is
    /// stored already cut or padded to its width. The getter pads again, so the layout is the same
    /// whether or not AutoTrimFields is on.
    /// </summary>
    [Serializable]
    public class FireLink : IDisposable, IZalveroCommonObject
    {
        #region Variable Declarations
        private bool _disposed = false;

        // record level variables
        private short _fixedRecordLength = 198;
        /// <summary>
        /// Must match the number of fields the enum maps. The build and split loops run over field
        /// numbers 0 to this count minus one. The widths add up to the fixed length:
        /// 10+20+10+20+8+4+7+8+4+7+100 = 198.
        /// </summary>
        private int _fieldCount = 11;
        private bool _autoTrimFields = false;

        // variables for record-splitting methods
        private string _recordToSplit;
        /// <summary>
        /// A 1-based read cursor into _recordToSplit. The value -1 means the record is used up or a
        /// read failed, and every later field then comes back empty.
        /// </summary>
        private short _nextStartField;

        // variables for record-building methods
        private string _recordToBuild;

        // field variables
        private string _link1Type = string.Empty;
        private string _link1 = string.Empty;
        private string _link2Type = string.Empty;
        private string _link2 = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdID = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _filler = string.Empty;

        #endregion // Variable Declarations

        #region Constructor / Destructor / Dispose

        public FireLink() { }

        /// <summary>
        /// Only sets a flag, since the object holds nothing but strings, so calling it more than
        /// once is harmless.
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
                // The flag must be set before the round trip below. Rebuilding the record and
                // splitting it again sends every field back through its setter. Under the new
                // setting the setter trims (on) or pads back to width (off).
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
                // Fields are laid out in field-number order using only tFieldLength.
                // tFieldStartPosition is not consulted, so the enum value of each field fixes its
                // place in the record.
                for (short i = 0; i <= (short)(tFieldCount - 1); i++)
                {
                    switch (tFieldName(i))
                    {
                        case "VarPortion":
                            AddToRecord(tGetFieldValue(i), -1);
                            break;
                        default:
                            // Padding here keeps a trimmed value at full width. "AB" in Link1Type
                            // still takes 10 characters in the record.
                            AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                            break;
                    }
                }
                // The padded fields already total 198, so GetRecord returns exactly 198
                // characters.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                //
                // ** NEW TECHNIQUE - using named constants for field names, but not requiring them to be passed in **
                //
                PrepGetField(value);  // Its own record, not substringed
                // Fields are read in order from the cursor, and characters past 198 are ignored.
                // If a field runs past the end of a short record, that field and all after it are
                // left empty. A 150-character record fills everything through ModifiedID, which
                // ends at 98, but Filler needs 100 characters from 98 and gets none. A null or
                // empty record clears every field.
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
        /// This is the link1 type property.
        /// </p>
        /// </summary>
        /// <value>Specifies the Link1Type</value>
        public string Link1Type
        {
            get
            {
                return _link1Type;
            }
            set
            {
                // Longer values are cut to 10 characters as they are, with no trimming even when
                // AutoTrimFields is on. Shorter ones go through GetAutoTrimmedField. A null value
                // throws at the Length check.
                if (value.Length > 10)
                {
                    _link1Type = value.Substring(0, 10);
                }
                else
                {
                    // "AB" is stored as "AB" plus 8 spaces, or as "AB" when trimming. " AB " with
                    // trimming also becomes "AB".
                    _link1Type = GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// <p class="body">
        /// This is the link1 property.
        /// </p>
        /// </summary>
        /// <value>Specifies the Link1</value>
        public string Link1
        {
            get
            {
                return _link1;
            }
            set
            {
                if (value.Length > 20)
                {
                    _link1 = value.Substring(0, 20);
                }
                else
                {
                    _link1 = GetAutoTrimmedField(value, 20);
                }
            }
        }
        /// <summary>
        /// <p class="body">
        /// This is the link2 type property.
        /// </p>
        /// </summary>
        /// <value>Specifies the Link2Type</value>
        public string Link2Type
        {
            get
            {
                return _link2Type;
            }
            set
            {
                if (value.Length > 10)
                {
                    _link2Type = value.Substring(0, 10);
                }
                else
                {
                    _link2Type = GetAutoTrimmedField(value, 10);
                }
            }
        }
        /// <summary>
        /// <p class="body">
        /// This is the link2 property.
        /// </p>
        /// </summary>
        /// <value>Specifies the Link2</value>
        public string Link2
        {
            get
            {
                return _link2;
            }
            set
            {
                if (value.Length > 20)
                {
                    _link2 = value.Substring(0, 20);
                }
                else
                {
                    _link2 = GetAutoTrimmedField(value, 20);
                }
            }
        }
        /// <summary>
        /// <p class="body">
        /// This is the created date property.
        /// </p>
        /// </summary>
        /// <value>Specifies the CreatedDate</value>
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
                    _createdDate = value.Substring(0, 8);
                }
                else
                {
                    _createdDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        /// <summary>
        /// <p class="body">
        /// This is the created time property.
        /// </p>
        /// </summary>
        /// <value>Specifies the CreatedTime</value>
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
                    _createdTime = value.Substring(0, 4);
                }
                else
                {
                    _createdTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// <p class="body">
        /// This is the created ID property.
        /// </p>
        /// </summary>
        /// <value>Specifies the CreatedID</value>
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
                    _createdID = value.Substring(0, 7);
                }
                else
                {
                    _createdID = GetAutoTrimmedField(value, 7);
                }
            }
        }
        /// <summary>
        /// <p class="body">
        /// This is the modified date property.
        /// </p>
        /// </summary>
        /// <value>Specifies the ModifiedDate</value>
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
                    _modifiedDate = value.Substring(0, 8);
                }
                else
                {
                    _modifiedDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        /// <summary>
        /// <p class="body">
        /// This is the modified time property.
        /// </p>
        /// </summary>
        /// <value>Specifies the ModifiedTime</value>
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
                    _modifiedTime = value.Substring(0, 4);
                }
                else
                {
                    _modifiedTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// <p class="body">
        /// This is the modified ID property.
        /// </p>
        /// </summary>
        /// <value>Specifies the ModifiedID</value>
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
                    _modifiedID = value.Substring(0, 7);
                }
                else
                {
                    _modifiedID = GetAutoTrimmedField(value, 7);
                }
            }
        }
        /// <summary>
        /// <p class="body">
        /// This is the filler property.
        /// </p>
        /// </summary>
        /// <value>Specifies the Filler</value>
        public string Filler
        {
            get
            {
                return _filler;
            }
            set
            {
                // Filler is the widest field and takes the last 100 characters of the record.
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
        #endregion // Fields

        #region Field Functions

        /// <summary>
        /// Unknown field numbers give an empty name, which the build and split loops treat like any
        /// ordinary field.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch ((FireLinkFieldNames)(fieldNumber))
            {
                case FireLinkFieldNames.Link1Type:
                    return "Link1Type";

                case FireLinkFieldNames.Link1:
                    return "Link1";

                case FireLinkFieldNames.Link2Type:
                    return "Link2Type";

                case FireLinkFieldNames.Link2:
                    return "Link2";

                case FireLinkFieldNames.CreatedDate:
                    return "CreatedDate";

                case FireLinkFieldNames.CreatedTime:
                    return "CreatedTime";

                case FireLinkFieldNames.CreatedID:
                    return "CreatedID";

                case FireLinkFieldNames.ModifiedDate:
                    return "ModifiedDate";

                case FireLinkFieldNames.ModifiedTime:
                    return "ModifiedTime";

                case FireLinkFieldNames.ModifiedID:
                    return "ModifiedID";

                case FireLinkFieldNames.Filler:
                    return "Filler";

                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// The inverse of tFieldName. Matching is exact and case-sensitive, and unknown names
        /// return -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "Link1Type":
                    return (short)(FireLinkFieldNames.Link1Type);

                case "Link1":
                    return (short)(FireLinkFieldNames.Link1);

                case "Link2Type":
                    return (short)(FireLinkFieldNames.Link2Type);

                case "Link2":
                    return (short)(FireLinkFieldNames.Link2);

                case "CreatedDate":
                    return (short)(FireLinkFieldNames.CreatedDate);

                case "CreatedTime":
                    return (short)(FireLinkFieldNames.CreatedTime);

                case "CreatedID":
                    return (short)(FireLinkFieldNames.CreatedID);

                case "ModifiedDate":
                    return (short)(FireLinkFieldNames.ModifiedDate);

                case "ModifiedTime":
                    return (short)(FireLinkFieldNames.ModifiedTime);

                case "ModifiedID":
                    return (short)(FireLinkFieldNames.ModifiedID);

                case "Filler":
                    return (short)(FireLinkFieldNames.Filler);

                default:
                    return -1;
            }
        }

        /// <summary>
        /// Zero-based offsets, each one the previous offset plus the previous width: Link1 at 0+10
        /// = 10, Link2Type at 10+20 = 30. An unknown number also returns 0, the same as Link1Type,
        /// so check the number first. Keep these in step with tFieldLength by hand, because the
        /// record itself is built only from widths and order.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch ((FireLinkFieldNames)fieldNumber)
            {
                case FireLinkFieldNames.Link1Type:
                    return 0;

                case FireLinkFieldNames.Link1:
                    return 10;

                case FireLinkFieldNames.Link2Type:
                    return 30;

                case FireLinkFieldNames.Link2:
                    return 40;

                case FireLinkFieldNames.CreatedDate:
                    return 60;

                case FireLinkFieldNames.CreatedTime:
                    return 68;

                case FireLinkFieldNames.CreatedID:
                    return 72;

                case FireLinkFieldNames.ModifiedDate:
                    return 79;

                case FireLinkFieldNames.ModifiedTime:
                    return 87;

                case FireLinkFieldNames.ModifiedID:
                    return 91;

                case FireLinkFieldNames.Filler:
                    return 98;

                default:
                    return 0;
            }
        }

        /// <summary>
        /// Unknown numbers return a width of 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch ((FireLinkFieldNames)fieldNumber)
            {
                case FireLinkFieldNames.Link1Type:
                    return 10;

                case FireLinkFieldNames.Link1:
                    return 20;

                case FireLinkFieldNames.Link2Type:
                    return 10;

                case FireLinkFieldNames.Link2:
                    return 20;

                case FireLinkFieldNames.CreatedDate:
                    return 8;

                case FireLinkFieldNames.CreatedTime:
                    return 4;

                case FireLinkFieldNames.CreatedID:
                    return 7;

                case FireLinkFieldNames.ModifiedDate:
                    return 8;

                case FireLinkFieldNames.ModifiedTime:
                    return 4;

                case FireLinkFieldNames.ModifiedID:
                    return 7;

                case FireLinkFieldNames.Filler:
                    return 100;

                default:
                    return 0;
            }
        }

        public string tGetFieldValue(short fieldNumber)
        {
            switch ((FireLinkFieldNames)fieldNumber)
            {
                case FireLinkFieldNames.Link1Type:
                    return Link1Type;

                case FireLinkFieldNames.Link1:
                    return Link1;

                case FireLinkFieldNames.Link2Type:
                    return Link2Type;

                case FireLinkFieldNames.Link2:
                    return Link2;

                case FireLinkFieldNames.CreatedDate:
                    return CreatedDate;

                case FireLinkFieldNames.CreatedTime:
                    return CreatedTime;

                case FireLinkFieldNames.CreatedID:
                    return CreatedID;

                case FireLinkFieldNames.ModifiedDate:
                    return ModifiedDate;

                case FireLinkFieldNames.ModifiedTime:
                    return ModifiedTime;

                case FireLinkFieldNames.ModifiedID:
                    return ModifiedID;

                case FireLinkFieldNames.Filler:
                    return Filler;

                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Numbers outside the mapped fields are ignored. Values pass through the property setters,
        /// so they are cut or padded to width here too.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch ((FireLinkFieldNames)fieldNumber)
            {
                case FireLinkFieldNames.Link1Type:
                    Link1Type = fieldValue;
                    break;

                case FireLinkFieldNames.Link1:
                    Link1 = fieldValue;
                    break;

                case FireLinkFieldNames.Link2Type:
                    Link2Type = fieldValue;
                    break;

                case FireLinkFieldNames.Link2:
                    Link2 = fieldValue;
                    break;

                case FireLinkFieldNames.CreatedDate:
                    CreatedDate = fieldValue;
                    break;

                case FireLinkFieldNames.CreatedTime:
                    CreatedTime = fieldValue;
                    break;

                case FireLinkFieldNames.CreatedID:
                    CreatedID = fieldValue;
                    break;

                case FireLinkFieldNames.ModifiedDate:
                    ModifiedDate = fieldValue;
                    break;

                case FireLinkFieldNames.ModifiedTime:
                    ModifiedTime = fieldValue;
                    break;

                case FireLinkFieldNames.ModifiedID:
                    ModifiedID = fieldValue;
                    break;

                case FireLinkFieldNames.Filler:
                    Filler = fieldValue;
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Leaves each field as spaces of its full width, or as an empty string when AutoTrimFields
        /// is on. The built record is 198 spaces either way.
        /// </summary>
        public void tClearRec()
        {
            for (short i = 0; i <= (short)(tFieldCount - 1); i++)
            {
                tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        /// Copies by reading the source's built record and splitting it here, so this object's own
        /// AutoTrimFields decides trimming. Only the simple type name is compared, not the
        /// namespace. A different type with the same name makes GetValue throw, which lands in the
        /// catch. Null, another type or any failure clears every field.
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
        /// Pads only when trimming is off. With trimming on the result can be shorter than the
        /// width, or empty.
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
        /// A width of zero or less appends the text unchanged. The build loop always passes -1
        /// because it pads before calling.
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
        /// Returns the next fieldLength characters and advances the cursor. A length of zero or
        /// less takes the rest of the record. The result is never null.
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
                        // Throws when fewer than fieldLength characters remain or the record is
                        // null. The catch then stops all further reads.
                        myReturnValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        // Check if we've just gotten the last bits of the record
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            // Reading exactly to the end leaves the cursor one past the length: 1
                            // + 198 = 199 > 198.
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
                // Ends the split, so every later call returns an empty string.
                _nextStartField = -1;
                myReturnValue = string.Empty;
            }
            return myReturnValue;
        }

        /// <summary>
        /// Pads a short record up to smallestLength. A longer record is returned whole and never
        /// cut.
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
