/*
 * Holds one fixed-width 1580-character record of 11 text fields and converts between that string
 * and per-field properties. Switches keyed by field index give each field's name, offset and width
 * and route index-based gets and sets to the properties, whose setters cut or pad values to their
 * widths. Reading tRecBuffer pads each field and joins them in index order; writing it slices the
 * string with a one-based cursor in the same order and feeds each slice back through the setters.
 * Turning AutoTrimFields on or off switches setters between trimming and padding and re-runs the
 * record through both directions.
 */
using System;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable]
    public class ImageExt : IDisposable, IZalveroCommonObject
    {
        #region Private Members
        private bool _disposed;

        /// <summary>
        /// Equals the sum of the 11 widths (20+10+12+8+4+7+8+4+7+1000+500 = 1580); the 1000-wide
        /// Comment and 500-wide Filler make up most of it, and GetRecord only pads shorter builds
        /// to this length.
        /// </summary>
        private short _fixedRecordLength = 1580;
        /// <summary>
        /// Bounds every index loop to fields 0 to 10 and must match the case count of the name,
        /// width and get/set switches.
        /// </summary>
        private int _fieldCount = 11;

        /// <summary>
        /// False by default, so setters pad to width; when true they store trimmed text, which
        /// tRecBuffer pads back when building.
        /// </summary>
        private bool _autoTrimFields;

        /// <summary>
        /// Parse state for a tRecBuffer write: the buffer being sliced and a one-based cursor, with
        /// -1 meaning no characters are left to read.
        /// </summary>
        private string _recordToSplit;
        private short _nextStartField;

        /// <summary>
        /// Accumulates one record during a tRecBuffer read.
        /// </summary>
        private string _recordToBuild;

        #endregion

        #region Ctor/Dtor
        /// <summary>
        /// Default constructor.
        /// </summary>
        public ImageExt()
        { }

        /// <summary />
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose inheritied objects and handles, etc.
        /// </summary>
        private void Dispose(bool disposing)
        {
            // Only sets the flag; no other state is released.
            if (!_disposed)
            {
                _disposed = true;
            }
        }
        #endregion

        #region Field Methods

        /// <summary />
        public string tFieldName(short fieldNumber)
        {
            // Index-to-name table, inverted by tFieldByName; indices outside 0 to 10 give an empty
            // string.
            switch (fieldNumber)
            {
                case 0: return ("Number");
                case 1: return ("ORI");
                case 2: return ("FileName");
                case 3: return ("CreatedDate");
                case 4: return ("CreatedTime");
                case 5: return ("CreatedID");
                case 6: return ("ModifiedDate");
                case 7: return ("ModifiedTime");
                case 8: return ("ModifiedID");
                case 9: return ("Comment");
                case 10: return ("Filler");
                default:
                    return string.Empty;
            }
        }

        /// <summary />
        public int tFieldCount
        {
            get { return (_fieldCount); }
        }

        /// <summary />
        public short tFieldByName(string fieldName)
        {
            // Exact, case-sensitive match, returning -1 for anything else; that -1 gets empty
            // text, a zero width or an ignored set from the index-based methods.
            switch (fieldName)
            {
                case "Number": return (0);
                case "ORI": return (1);
                case "FileName": return (2);
                case "CreatedDate": return (3);
                case "CreatedTime": return (4);
                case "CreatedID": return (5);
                case "ModifiedDate": return (6);
                case "ModifiedTime": return (7);
                case "ModifiedID": return (8);
                case "Comment": return (9);
                case "Filler": return (10);
                default:
                    return (-1);
            }
        }

        /// <summary />
        public short tFixedRecLen
        {
            get { return (_fixedRecordLength); }
        }

        /// <summary />
        public short tFieldStartPosition(short fieldNumber)
        {
            // Zero-based offsets built by adding each width to the previous start, e.g. FileName
            // at 30 = 20 + 10, Comment at 80 running to 1079, Filler at 1080 ending at 1580.
            // tRecBuffer walks widths instead of reading this table, so both tables must change
            // together.
            switch (fieldNumber)
            {
                case 0: return (0);
                case 1: return (20);
                case 2: return (30);
                case 3: return (42);
                case 4: return (50);
                case 5: return (54);
                case 6: return (61);
                case 7: return (69);
                case 8: return (73);
                case 9: return (80);
                case 10: return (1080);
                default:
                    return (0);
            }
        }

        /// <summary />
        public short tFieldLength(short fieldNumber)
        {
            // Widths drive both building and parsing; each must match the cap in its property
            // setter, or values are placed at the wrong width and every later field shifts.
            // Unknown indices return 0.
            switch (fieldNumber)
            {
                case 0: return (20);
                case 1: return (10);
                case 2: return (12);
                case 3: return (8);
                case 4: return (4);
                case 5: return (7);
                case 6: return (8);
                case 7: return (4);
                case 8: return (7);
                case 9: return (1000);
                case 10: return (500);
                default:
                    return (0);
            }
        }

        /// <summary />
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    {
                        return Number;
                    }
                case 1:
                    {
                        return ORI;
                    }
                case 2:
                    {
                        return FileName;
                    }
                case 3:
                    {
                        return CreatedDate;
                    }
                case 4:
                    {
                        return CreatedTime;
                    }
                case 5:
                    {
                        return CreatedID;
                    }
                case 6:
                    {
                        return ModifiedDate;
                    }
                case 7:
                    {
                        return ModifiedTime;
                    }
                case 8:
                    {
                        return ModifiedID;
                    }
                case 9:
                    {
                        return Comment;
                    }
                case 10:
                    {
                        return Filler;
                    }
                default:
                    return string.Empty;
            }
        }

        /// <summary />
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // Routes through the property setters so their cut, pad and trim rules apply; indices
            // outside 0 to 10 are ignored, and a null value throws in the setter.
            switch (fieldNumber)
            {
                case 0:
                    {
                        Number = fieldValue;
                        break;
                    }
                case 1:
                    {
                        ORI = fieldValue;
                        break;
                    }
                case 2:
                    {
                        FileName = fieldValue;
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
                        Comment = fieldValue;
                        break;
                    }
                case 10:
                    {
                        Filler = fieldValue;
                        break;
                    }
            }
        }

        /// <summary />
        public void tClearRec()
        {
            // Loop through the fields
            for (short fieldIndex = 0; fieldIndex <= (tFieldCount - 1); fieldIndex++)
            {
                // Clear the field
                tSetFieldValue(fieldIndex, string.Empty);
            }
        }

        /// <summary />
        public void tClone(object sourceRecObj)
        {
            // Any exception, such as from the reflection lookup or call, clears every field by
            // assigning an empty buffer.
            try
            {
                if (sourceRecObj != null)
                {
                    // Copy the record only from an object of the same type
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        // Only the short type Name is compared, and the property is read through
                        // this type's PropertyInfo, so a same-named type from another namespace
                        // throws here and is caught. The copy travels as the record string, so
                        // values are re-parsed under this instance's AutoTrimFields.
                        tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        tRecBuffer = string.Empty;
                    }
                }
                else
                {
                    // An empty buffer fails on the first slice, so each field is set to empty and
                    // then padded to width unless auto trim is on.
                    tRecBuffer = string.Empty;
                }
            }
            catch
            {
                tRecBuffer = string.Empty;
            }
        }

        /// <summary />
        public string tRecBuffer
        {
            // Rebuilds the string on every read from the current properties, padding each to its
            // width; since setters cap every value, the result is exactly 1580 characters, with an
            // empty Comment still filling offsets 80 to 1079 with spaces.
            get
            {
                string tempValue = string.Empty;

                // Prepare the record to add a field
                PrepAddToRecord();

                // Loop through the fields
                for (short fieldIndex = 0; fieldIndex <= (tFieldCount - 1); fieldIndex++)
                {
                    // Append the field
                    if (tFieldName(fieldIndex) != "VarPortion")
                    {
                        // The -1 length appends the padded text unchanged; PadRight never
                        // shortens, so the setter caps keep each slot exact.
                        AddToRecord(tGetFieldValue(fieldIndex).PadRight(tFieldLength(fieldIndex)), -1);
                    }
                    else if (tFieldName(fieldIndex) == "VarPortion")
                    {
                        // Variable field - append it fully
                        AddToRecord(tGetFieldValue(fieldIndex), -1);
                    }
                }

                // Get and return the record
                return GetRecord(tFixedRecLen);
            }
            // Slices by position in index order and passes each slice unchanged to the setters. A
            // short buffer keeps only the fields it fully covers: with 1080 characters every field
            // but Filler is filled; with 500, the first nine take 80, the Comment slice at offset
            // 80 fails, and Comment and Filler become empty. Characters past 1580 are ignored.
            set
            {
                // Prepare to get the fields from the pass-in buffer
                PrepGetField(value);

                // Loop through the fields
                for (short fieldIndex = 0; fieldIndex <= (tFieldCount - 1); fieldIndex++)
                {
                    // Now get and set the field value
                    if (tFieldName(fieldIndex) != "VarPortion")
                    {
                        tSetFieldValue(fieldIndex, GetField(tFieldLength(fieldIndex)));
                    }
                    else if (tFieldName(fieldIndex) == "VarPortion")
                    {
                        // Variable field - get and set it fully
                        tSetFieldValue(fieldIndex, GetField(-1));
                    }
                }
            }
        }

        /// <summary />
        public bool AutoTrimFields
        {
            get { return (_autoTrimFields); }
            set
            {
                // Stored before the round trip so the rebuild and re-parse run under the new mode,
                // trimming every field when switched on and padding each back to width when
                // switched off; with the 1000-wide Comment this re-slices the whole 1580-character
                // string.
                _autoTrimFields = value;

                // Refresh adjusted length fields 
                tRecBuffer = tRecBuffer;
            }
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Starts empty rather than padded; tRecBuffer still writes 20 spaces for it.
        /// </summary>
        private string _number = string.Empty;
        /// <summary />
        public string Number
        {
            // Length = 20
            get { return (_number); }
            set
            {
                // Longer values are cut to 20 characters without trimming, even under auto trim;
                // shorter ones go through GetAutoTrimmedField. Reading value.Length means a null
                // value throws. Every setter below follows this pattern with its own width.
                if (value.Length > 20)
                {
                    _number = value.Substring(0, 20);
                }
                else
                {
                    _number = GetAutoTrimmedField(value, 20);
                }
            }
        }

        private string _oRI = string.Empty;
        /// <summary />
        public string ORI
        {
            // Length = 10
            get { return (_oRI); }
            set
            {
                if (value.Length > 10)
                {
                    _oRI = value.Substring(0, 10);
                }
                else
                {
                    _oRI = GetAutoTrimmedField(value, 10);
                }
            }
        }

        private string _fileName = string.Empty;
        /// <summary />
        public string FileName
        {
            // Length = 12
            get { return (_fileName); }
            set
            {
                if (value.Length > 12)
                {
                    _fileName = value.Substring(0, 12);
                }
                else
                {
                    _fileName = GetAutoTrimmedField(value, 12);
                }
            }
        }

        private string _createdDate = string.Empty;
        /// <summary />
        public string CreatedDate
        {
            // Length = 8
            get { return (_createdDate); }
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

        private string _createdTime = string.Empty;
        /// <summary />
        public string CreatedTime
        {
            // Length = 4
            get { return (_createdTime); }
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

        private string _createdID = string.Empty;
        /// <summary />
        public string CreatedID
        {
            // Length = 7
            get { return (_createdID); }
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

        private string _modifiedDate = string.Empty;
        /// <summary />
        public string ModifiedDate
        {
            // Length = 8
            get { return (_modifiedDate); }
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

        private string _modifiedTime = string.Empty;
        /// <summary />
        public string ModifiedTime
        {
            // Length = 4
            get { return (_modifiedTime); }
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

        private string _modifiedID = string.Empty;
        /// <summary />
        public string ModifiedID
        {
            // Length = 7
            get { return (_modifiedID); }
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

        private string _comment = string.Empty;
        /// <summary />
        public string Comment
        {
            // Length = 1000
            get { return (_comment); }
            set
            {
                // A 1500-character comment keeps only its first 1000 characters, with no trim
                // applied to what remains.
                if (value.Length > 1000)
                {
                    _comment = value.Substring(0, 1000);
                }
                else
                {
                    _comment = GetAutoTrimmedField(value, 1000);
                }
            }
        }

        private string _filler = string.Empty;
        /// <summary />
        public string Filler
        {
            // Length = 500
            get { return (_filler); }
            set
            {
                // Last slot at offsets 1080 to 1579; a parsed buffer of 1080 to 1579 characters
                // leaves only this field empty.
                if (value.Length > 500)
                {
                    _filler = value.Substring(0, 500);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 500);
                }
            }
        }
        #endregion

        #region Helper Methods
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // Trim removes spaces at both ends; PadRight only lengthens, never shortens, which is
            // why setters cut long values before calling here.
            if (_autoTrimFields)
            {
                return fieldValue.Trim();
            }
            else
            {
                return fieldValue.PadRight(fieldLength);
            }
        }

        private void PrepAddToRecord()
        {
            // Clears the previous build so a new read does not append to it.
            _recordToBuild = string.Empty;
        }

        private void AddToRecord(string field, short fieldLength)
        {
            // A positive length pads without truncating; zero or negative appends unchanged, the
            // form tRecBuffer uses.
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
            // Cursor starts at 1 and GetField subtracts 1 for Substring offsets.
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
                        // Throws when fewer than fieldLength characters remain, or on a null
                        // buffer; the catch drops the partial slice and ends parsing.
                        fieldValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short)(_nextStartField + (fieldLength));

                        // After a full 1580-character buffer, Filler leaves the cursor at 1081 +
                        // 500 = 1581 > 1580, so later calls return empty without an exception.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // Variable field
                        fieldValue = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Every remaining field in this pass then comes back empty.
                _nextStartField = -1;
                return string.Empty;
            }

            return fieldValue;
        }

        private string GetRecord(short smallestLength)
        {
            string tempValue = string.Empty;

            // Pads a build shorter than smallestLength up to exactly that length; an equal or
            // longer build is returned whole, never cut to 1580.
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    tempValue = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    tempValue = _recordToBuild;
                }
            }
            else
            {
                tempValue = _recordToBuild;
            }

            return tempValue;
        }
        #endregion
    }
}
