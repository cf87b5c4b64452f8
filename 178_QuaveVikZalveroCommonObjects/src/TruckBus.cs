/*
 * Represents one 1000-character fixed-width record split into eleven string fields, the last of
 * them a 925-character block, and converts between the field properties and that single line. Four
 * parallel switch tables keyed by field index supply the name, offset, width and property access.
 * tRecBuffer iterates these tables in index order: on read it joins the padded fields, and on
 * write it slices the line by width. Property setters cut values to width and pad or trim the rest
 * according to AutoTrimFields, and that flag's setter re-parses the whole record. Cloning and
 * clearing both go through the same buffer and setters.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable]
    public class TruckBus : IDisposable, IZalveroCommonObject
    {
        #region Private Fields

        /// <summary>
        /// Only Dispose sets this, and no member checks it, so the object can still be read and
        /// written after disposal.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// With the default of false, setters space-pad values to their width; true makes them trim
        /// leading and trailing whitespace instead.
        /// </summary>
        private bool _autoTrimFields = false;
        /// <summary>
        /// 1000 is the sum of the widths 2+20+2+8+7+8+7+4+4+13+925, so serialization yields exactly
        /// this many characters.
        /// </summary>
        private short _fixedRecordLength = 1000;
        /// <summary>
        /// Must match the cases 0 to 10 in the switch tables, because the buffer loops and
        /// tClearRec iterate from 0 to this count minus one.
        /// </summary>
        private int _fieldCount = 11;

        /// <summary>
        /// Fields start as empty strings, which the buffer getter still pads out, so a new record
        /// serializes to 1000 spaces.
        /// </summary>
        private string _dataVersion = string.Empty;
        private string _accidentNum = string.Empty;
        private string _vehNum = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedID = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdID = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _createdTime = string.Empty;
        private string _filler = string.Empty;
        private string _stateData = string.Empty;

        #endregion

        #region Properties

        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            // Writing the buffer back to itself sends every field through its setter under the new
            // flag. For example, turning trimming on changes a VehNum of "7 " into "7", and
            // turning it off restores "7 ".
            set { _autoTrimFields = value; this.tRecBuffer = this.tRecBuffer; }
        }

        public int tFieldCount
        {
            get
            {
                return _fieldCount;
            }
        }

        public short tFixedRecLen
        {
            get
            {
                return _fixedRecordLength;
            }
        }

        /// <summary>
        /// Nothing is cached: each read rebuilds the line from the properties, and each write
        /// replaces all eleven of them.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                string record = string.Empty;

                // Clears the shared build string before appending; leaving this out would append a
                // second copy to the previous output.
                PrepAddToRecord();

                for (int i = 0; i <= this.tFieldCount - 1; i++)
                {
                    if (this.tFieldName((short)i) != "VarPortion")
                    {
                        // Each value is padded to its table width before it is appended, so
                        // trimmed values still occupy their full slot; AddToRecord is passed -1
                        // and adds nothing more.
                        this.AddToRecord(this.tGetFieldValue((short)i).PadRight(this.tFieldLength((short)i)), -1);
                    }
                    else if (this.tFieldName((short)i) == "VarPortion")
                    {
                        this.AddToRecord(this.tGetFieldValue((short)i), -1);
                    }
                }

                // GetRecord pads to 1000 only if the joined fields fall short, and the capped and
                // padded widths already sum to 1000.
                return this.GetRecord(this.tFixedRecLen);
            }
            set
            {
                // Prepares the left-to-right cursor; fields are then sliced strictly in index
                // order, from DataVersion first to StateData last.
                PrepGetField(value);

                for (int i = 0; i <= this.tFieldCount - 1; i++)
                {
                    if (this.tFieldName((short)i) != "VarPortion")
                    {
                        // Slices are assigned through the property setters. If the line ends
                        // early, the first field that does not fit completely and all later fields
                        // receive an empty string. For example, a 75-character line fills
                        // everything through Filler and leaves StateData empty, and a null line
                        // clears every field.
                        this.tSetFieldValue((short)i, this.GetField(this.tFieldLength((short)i)));
                    }
                    else if (this.tFieldName((short)i) == "VarPortion")
                    {
                        this.tSetFieldValue((short)i, this.GetField(-1));
                    }
                }
            }
        }

        public string DataVersion
        {
            get
            {
                return _dataVersion;
            }
            set
            {
                // Input longer than 2 characters is cut to its first 2 without trimming or
                // padding; input of 2 or fewer goes through GetAutoTrimmedField. Every field
                // property repeats this pattern with its own width, and a null value throws when
                // Length is read.
                if (value.Length > 2)
                {
                    _dataVersion = value.Substring(0, 2);
                }
                else
                {
                    _dataVersion = GetAutoTrimmedField(value, 2);
                }
            }
        }

        public string AccidentNum
        {
            get
            {
                return _accidentNum;
            }
            set
            {
                if (value.Length > 20)
                {
                    _accidentNum = value.Substring(0, 20);
                }
                else
                {
                    _accidentNum = GetAutoTrimmedField(value, 20);
                }
            }
        }

        public string VehNum
        {
            get
            {
                return _vehNum;
            }
            set
            {
                if (value.Length > 2)
                {
                    _vehNum = value.Substring(0, 2);
                }
                else
                {
                    _vehNum = GetAutoTrimmedField(value, 2);
                }
            }
        }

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

        public string Filler
        {
            get
            {
                return _filler;
            }
            set
            {
                if (value.Length > 13)
                {
                    _filler = value.Substring(0, 13);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 13);
                }
            }
        }

        public string StateData
        {
            get
            {
                return _stateData;
            }
            set
            {
                // StateData occupies offsets 75 to 999 of the line; a longer value keeps only its
                // first 925 characters.
                if (value.Length > 925)
                {
                    _stateData = value.Substring(0, 925);
                }
                else
                {
                    _stateData = GetAutoTrimmedField(value, 925);
                }
            }
        }

        #endregion

        #region Constructors


        #endregion

        #region Destructor


        #endregion

        #region Public Methods

        /// <summary>
        /// Delegates to Dispose(bool), which only sets the disposed flag; the field values are left
        /// as they are.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        } //end of procedure Dispose

        /// <summary>
        /// Index order here defines the layout: the modified date and ID come before the created
        /// pair, and both times follow the IDs.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "DataVersion";
                case 1:
                    return "AccidentNum";
                case 2:
                    return "VehNum";
                case 3:
                    return "ModifiedDate";
                case 4:
                    return "ModifiedID";
                case 5:
                    return "CreatedDate";
                case 6:
                    return "CreatedID";
                case 7:
                    return "ModifiedTime";
                case 8:
                    return "CreatedTime";
                case 9:
                    return "Filler";
                case 10:
                    return "StateData";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Case-sensitive reverse lookup that returns -1 for an unknown name. The index-based
        /// methods answer -1 with a width of 0, an empty value, or no change.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "DataVersion":
                    return 0;
                case "AccidentNum":
                    return 1;
                case "VehNum":
                    return 2;
                case "ModifiedDate":
                    return 3;
                case "ModifiedID":
                    return 4;
                case "CreatedDate":
                    return 5;
                case "CreatedID":
                    return 6;
                case "ModifiedTime":
                    return 7;
                case "CreatedTime":
                    return 8;
                case "Filler":
                    return 9;
                case "StateData":
                    return 10;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Zero-based offsets equal to the running total of earlier widths (for example, Filler at
        /// 62 = 58 + 4). The parser advances by tFieldLength, so any change to a width must also
        /// shift the offsets here. An unknown index returns 0.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 2;
                case 2:
                    return 22;
                case 3:
                    return 24;
                case 4:
                    return 32;
                case 5:
                    return 39;
                case 6:
                    return 47;
                case 7:
                    return 54;
                case 8:
                    return 58;
                case 9:
                    return 62;
                case 10:
                    return 75;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Widths used both to pad fields on output and to slice them on input; an unknown index
        /// gives 0, which GetField would treat as "take the rest of the line".
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 2;
                case 1:
                    return 20;
                case 2:
                    return 2;
                case 3:
                    return 8;
                case 4:
                    return 7;
                case 5:
                    return 8;
                case 6:
                    return 7;
                case 7:
                    return 4;
                case 8:
                    return 4;
                case 9:
                    return 13;
                case 10:
                    return 925;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Returns the stored value, which is shorter than its width when trimming is on; any other
        /// index yields an empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return this.DataVersion;
                case 1:
                    return this.AccidentNum;
                case 2:
                    return this.VehNum;
                case 3:
                    return this.ModifiedDate;
                case 4:
                    return this.ModifiedID;
                case 5:
                    return this.CreatedDate;
                case 6:
                    return this.CreatedID;
                case 7:
                    return this.ModifiedTime;
                case 8:
                    return this.CreatedTime;
                case 9:
                    return this.Filler;
                case 10:
                    return this.StateData;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Assigns through the property setters so that width limits and trimming apply; an index
        /// outside 0 to 10 has no effect.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    this.DataVersion = fieldValue;
                    break;
                case 1:
                    this.AccidentNum = fieldValue;
                    break;
                case 2:
                    this.VehNum = fieldValue;
                    break;
                case 3:
                    this.ModifiedDate = fieldValue;
                    break;
                case 4:
                    this.ModifiedID = fieldValue;
                    break;
                case 5:
                    this.CreatedDate = fieldValue;
                    break;
                case 6:
                    this.CreatedID = fieldValue;
                    break;
                case 7:
                    this.ModifiedTime = fieldValue;
                    break;
                case 8:
                    this.CreatedTime = fieldValue;
                    break;
                case 9:
                    this.Filler = fieldValue;
                    break;
                case 10:
                    this.StateData = fieldValue;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Each field receives an empty string, which ends up as full-width spaces when trimming is
        /// off and as empty when it is on.
        /// </summary>
        public void tClearRec()
        {
            for (int i = 0; i <= this.tFieldCount - 1; i++)
            {
                this.tSetFieldValue((short)i, string.Empty);
            }
        }

        /// <summary>
        /// Copies another record through its serialized text rather than field by field, so this
        /// object's AutoTrimFields setting decides how the copied values are stored.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Compares simple type names only, without namespace or assembly.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // The source's tRecBuffer is read through this type's PropertyInfo; if a
                        // different type with the same name is passed, GetValue throws and the
                        // record is cleared below.
                        this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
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
                // A null source, a mismatched name, or any failure while reading all parse an
                // empty line, which leaves every field empty, as tClearRec does.
                this.tRecBuffer = string.Empty;
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Reached only for values that fit the width. Trim removes leading spaces as well as
        /// trailing ones, so "  5" becomes "5".
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields)
            {
                return fieldValue.Trim();
            }
            else
            {
                // PadRight leaves a value that already fills the width unchanged.
                return fieldValue.PadRight(fieldLength);
            }
        }

        //used to store what we're building
        private string _recordToBuild;

        //initialize things
        private void PrepAddToRecord()
        {
            // The build string is instance state, so every serialization must reset it here first.
            _recordToBuild = string.Empty;
        }

        //add the next field to what we're building
        private void AddToRecord(string field, short fieldLength)
        {
            // A positive length pads the appended text; zero or negative appends it unchanged.
            if (fieldLength > 0)
            {
                _recordToBuild += field.PadRight(fieldLength);
            }
            else
            {
                _recordToBuild += field;
            }
        }

        /// <summary>
        /// The line being parsed and a 1-based cursor into it; the cursor is -1 after the line is
        /// used up or a slice has failed.
        /// </summary>
        private string _recordToSplit;
        private short _nextStartField;

        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            // GetField subtracts 1 from this value to form the zero-based start index.
            _nextStartField = 1;
        }

        private string GetField(short fieldLength)
        {
            string fieldValue = string.Empty;

            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Throws if fewer than fieldLength characters remain, and the catch below
                        // turns that into an empty value.
                        fieldValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // Once the cursor passes the last character, later calls return empty
                        // immediately; for a full 1000-character line this happens after
                        // StateData, when the cursor reaches 1001.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // A non-positive length takes everything left in the line as one field and
                        // stops parsing.
                        fieldValue = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // A failed slice leaves the cursor at -1, so no later field is read, even one that
                // would fit.
                _nextStartField = -1;
                return string.Empty;
            }

            return fieldValue;
        }

        /// <summary>
        /// Pads a shorter record with spaces up to smallestLength. A record at or above that
        /// length, or a target of zero or less, is returned as built and is never cut.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string record = string.Empty;

            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    record = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);

                }
                else
                {
                    record = _recordToBuild;
                }
            }
            else
            {
                record = _recordToBuild;
            }

            return record;
        }

        /// <summary>
        /// The first call sets the flag; later calls find it already set and change nothing.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        #endregion
    } //end of class TruckBus
} //end of Namespace QuaveVik.Zalvero.Common.Objects
