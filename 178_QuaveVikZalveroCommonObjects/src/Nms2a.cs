using System;
using QuaveVik.Zalvero.Common.Enumerations;
// ReSharper disable InconsistentNaming

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// <para>To allow you to more easily work with data represented by Fixed Length data records. A Fixed Length Data Record has
    ///    character data is following a strict and predefined Format. Reading, and writing the data is done with the 
    ///    <strong>FixedLengthRecord</strong> with Auto-Trim turned off.</para>
    /// <para>The purpose of these Record Objects is to enforce one universal data record format to be used by all subsystems
    ///    desiring to communicate with one another.</para>
    /// </summary>
    [Serializable]
    public class Nms2a : IDisposable, IZalveroCommonObject
    {
        #region Constructing a default empty instance of this object.

        /// <summary>
        ///		Constructing a default empty instance of this object.
        /// </summary>
        public Nms2a()
        {
        }

        #endregion

        #region Implementation of IDisposable.

        /// <summary>
        ///		IDisposable implementation.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        ///		Used for cleaning up the object.
        /// </summary>
        /// <param name="disposing">
        ///		Used to determine if we are cleaning up.
        /// </param>
        /// <exclude/>
        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        /// <seealso cref="Dispose()"/>
        private bool _disposed;

        #endregion

        #region Private field declarations.

        private bool _autoTrimFields;

        private string _recordToSplit;
        private short _nextStartField;
        private string _recordToBuild;

        /// <summary>
        /// Must equal the sum of the field widths: 11+2+2+10+25+8+4+7+8+4+7+21 = 109. A width
        /// change has to be made alike in the field's setter, in tFieldLength, in every later
        /// tFieldStartPosition and here.
        /// </summary>
        private short _fixedRecordLength = 109;
        /// <summary>
        /// Must match the number of cases in tFieldName, tFieldLength, tFieldStartPosition,
        /// tGetFieldValue and tSetFieldValue, because every loop over the fields runs from 0 to
        /// this count minus one.
        /// </summary>
        private int _fieldCount = 12;

        /// <summary>
        /// The fields start as empty strings and are not padded until set. A new object therefore
        /// returns empty values even with trimming off, yet its tRecBuffer is still 109 spaces.
        /// </summary>
        private string _sSN = String.Empty;
        private string _sCar_MArk_TAttoo_MO = String.Empty;
        private string _seq = String.Empty;
        private string _code = String.Empty;
        private string _desc = String.Empty;
        private string _modifiedDate = String.Empty;
        private string _modifiedTime = String.Empty;
        private string _modifiedID = String.Empty;
        private string _createdDate = String.Empty;
        private string _createdTime = String.Empty;
        private string _createdID = String.Empty;
        private string _filler = String.Empty;

        #endregion

        #region Field properties.

        /// <summary>
        ///		The SSN field (11 characters).
        /// </summary>
        public string SSN
        {
            get
            {
                return _sSN;
            }
            set
            {
                // A value longer than the width is cut to the width and stored as it is, bypassing
                // GetAutoTrimmedField. It is neither trimmed nor padded, even with AutoTrimFields
                // on, so a 12-character value keeps its first 11 characters untouched. A null
                // value throws here. The other field setters follow the same rule with their own
                // widths.
                if (value.Length > 11)
                {
                    _sSN = value.Substring(0, 11);
                    return;
                }
                _sSN = GetAutoTrimmedField(value, 11);
            }
        }

        /// <summary>
        ///		The scar, mark or tattoo field (2 characters).
        /// </summary>
        public string SCar_MArk_TAttoo_MO
        {
            get
            {
                return _sCar_MArk_TAttoo_MO;
            }
            set
            {
                if (value.Length > 2)
                {
                    _sCar_MArk_TAttoo_MO = value.Substring(0, 2);
                    return;
                }
                _sCar_MArk_TAttoo_MO = GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        ///		The sequence field (2 characters).
        /// </summary>
        public string Seq
        {
            get
            {
                return _seq;
            }
            set
            {
                if (value.Length > 2)
                {
                    _seq = value.Substring(0, 2);
                    return;
                }
                _seq = GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        ///		The code field (10 characters).
        /// </summary>
        public string Code
        {
            get
            {
                return _code;
            }
            set
            {
                if (value.Length > 10)
                {
                    _code = value.Substring(0, 10);
                    return;
                }
                _code = GetAutoTrimmedField(value, 10);
            }
        }

        /// <summary>
        ///		The description field (25 characters).
        /// </summary>
        public string Desc
        {
            get
            {
                return _desc;
            }
            set
            {
                if (value.Length > 25)
                {
                    _desc = value.Substring(0, 25);
                    return;
                }
                _desc = GetAutoTrimmedField(value, 25);
            }
        }

        /// <summary>
        ///		The modified date field (8 characters).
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
                    _modifiedDate = value.Substring(0, 8);
                    return;
                }
                _modifiedDate = GetAutoTrimmedField(value, 8);
            }
        }

        /// <summary>
        ///		The modified time field (4 characters).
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
                    _modifiedTime = value.Substring(0, 4);
                    return;
                }
                _modifiedTime = GetAutoTrimmedField(value, 4);
            }
        }

        /// <summary>
        ///		The modified ID field (7 characters).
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
                    _modifiedID = value.Substring(0, 7);
                    return;
                }
                _modifiedID = GetAutoTrimmedField(value, 7);
            }
        }

        /// <summary>
        ///		The created date field (8 characters).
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
                    _createdDate = value.Substring(0, 8);
                    return;
                }
                _createdDate = GetAutoTrimmedField(value, 8);
            }
        }

        /// <summary>
        ///		The created time field (4 characters).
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
                    _createdTime = value.Substring(0, 4);
                    return;
                }
                _createdTime = GetAutoTrimmedField(value, 4);
            }
        }

        /// <summary>
        ///		The created ID field (7 characters).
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
                    _createdID = value.Substring(0, 7);
                    return;
                }
                _createdID = GetAutoTrimmedField(value, 7);
            }
        }

        /// <summary>
        ///		The filler field (21 characters).
        /// </summary>
        public string Filler
        {
            get
            {
                return _filler;
            }
            set
            {
                if (value.Length > 21)
                {
                    _filler = value.Substring(0, 21);
                    return;
                }
                _filler = GetAutoTrimmedField(value, 21);
            }
        }

        #endregion

        #region IZalveroCommonObject implementation.

        #region AutoTrimFields
        /// <summary>
        /// <para>This property identifies if the fields should be adjusted by automatically trimming the right side when setting 
        ///    the value, or by padding the string with spaces to the length defined by the object.</para>
        /// </summary>
        /// <value>
        /// <para>This property identifies if the fields should be adjusted by automatically trimming the right side when setting 
        ///    the value, or by padding the string with spaces to the length defined by the object.</para>
        /// </value>
        public bool AutoTrimFields
        {
            get
            {
                return _autoTrimFields;
            }
            set
            {
                // The assignment below writes the record out with every field padded to its width
                // and reads it back through the setters, so the new mode is applied to all twelve
                // fields at once. With trimming on, spaces at both ends go. With it off, each
                // field becomes exactly its width, even on a fresh object whose fields were still
                // empty.
                _autoTrimFields = value;
                // Calls the tRecBuffer set routine, which calls the setter...
                // Note - if the field contains too many characters, then they 
                // will be truncated.
                tRecBuffer = tRecBuffer;
            }
        }
        #endregion

        #region tFieldCount
        /// <summary>
        ///		Returns the number of fields that are in the record.
        /// </summary>
        /// <value>
        ///		Returns the number of fields that are in the record.
        /// </value>
        public Int32 tFieldCount
        {
            get
            {
                return _fieldCount;
            }
        }
        #endregion

        #region tFixedRecLen
        /// <summary>
        ///		Returns the normal fixed length of the record.  If the record, or a section of it, has a variable length that 
        ///		doesn't end up on the fixed record length, then it will be the length of all of the constant fields + the length of the field marked as variable.
        /// </summary>
        /// <value>
        ///		Returns the normal fixed length of the record.  If the record, or a section of it, has a variable length 
        ///		that doesn't end up on the fixed record length, then the length will the length of all of the constant fields + the length of the field marked as variable.
        /// </value>
        public Int16 tFixedRecLen
        {
            get
            {
                return _fixedRecordLength;
            }
        }
        #endregion

        #region tRecBuffer
        /// <summary>
        /// <para>Takes all of the data and converts it into a fixed length record type string buffer.</para>
        /// </summary>
        /// <value>
        /// <para>Returns all of the data in the data object in a fixed length record format.</para>
        /// </value>
        public string tRecBuffer
        {
            get
            {
                string buffer = String.Empty;
                PrepAddToRecord();
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(i), -1);
                    }
                } // END of FOR to mark the end of the main fields.
                // Every stored field is at most its width and each was padded to it above, so the
                // built record is 109 characters here and GetRecord returns it unchanged.
                buffer = GetRecord(tFixedRecLen);
                return buffer;
            }
            set
            {
                // Fields are read one after another from the first character, and characters past
                // 109 are ignored. Each piece goes through its property setter, so it is trimmed
                // or padded according to AutoTrimFields.
                PrepGetField(value);
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        tSetFieldValue(i, GetField(-1));
                    }
                } // END of FOR to mark the end of the main fields.
            }
        }

        #endregion

        #region tFieldName
        /// <summary>
        /// 	Returns a string containing the name of the field that references the fieldNumber passed in.
        /// </summary>
        /// <param name="fieldNumber">
        ///		tFieldName = an Int16 value which represents which field the caller is specifying.
        /// <para>The fieldNumber is a 0 (zero) based array, so the first field will be 0, the second will be 1 and so on.</para>
        /// </param>
        /// <value>
        /// 	<para>Returns a string containing the name of the field that references the fieldNumber passed in.</para>
        /// <para>Returns an empty string if the fieldNumber is out of range.</para>
        /// </value>
        public string tFieldName(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "SSN";
                case 1:
                    return "SCar_MArk_TAttoo_MO";
                case 2:
                    return "Seq";
                case 3:
                    return "Code";
                case 4:
                    return "Desc";
                case 5:
                    return "ModifiedDate";
                case 6:
                    return "ModifiedTime";
                case 7:
                    return "ModifiedID";
                case 8:
                    return "CreatedDate";
                case 9:
                    return "CreatedTime";
                case 10:
                    return "CreatedID";
                case 11:
                    return "Filler";
                default:
                    // Out-of-range numbers, negative ones included, return an empty string.
                    return String.Empty;
            }

        } // END of function getFieldName.
        #endregion

        #region tFieldByName
        /// <summary>
        ///		Returns the field number of the name passed in.
        /// </summary>
        /// <param name="fieldName">
        ///		The field name that maps to the field number.
        /// </param>
        /// <value>
        /// 	<para>Returns the index number of the field represented by the <i>fieldName</i> parameter provided....</para>
        /// </value>
        public Int16 tFieldByName(string fieldName)
        {
            // The match is case sensitive, and any other name, including one in a different case,
            // returns -1.
            switch (fieldName)
            {
                case "SSN":
                    return 0;
                case "SCar_MArk_TAttoo_MO":
                    return 1;
                case "Seq":
                    return 2;
                case "Code":
                    return 3;
                case "Desc":
                    return 4;
                case "ModifiedDate":
                    return 5;
                case "ModifiedTime":
                    return 6;
                case "ModifiedID":
                    return 7;
                case "CreatedDate":
                    return 8;
                case "CreatedTime":
                    return 9;
                case "CreatedID":
                    return 10;
                case "Filler":
                    return 11;
                default:
                    return -1;
            }
        } // END of function tFieldByName
        #endregion

        #region tFieldStartPosition
        /// <summary>
        ///		Calculates and returns the start position for the field that is passed in.
        /// </summary>
        /// <param name="fieldNumber">
        ///		tFieldStartPosition = an Int16 value which represents which field the caller is specifying.
        ///	 <para>The fieldNumber is a 0 (zero) based array, so the first field will be 0, the second will be 1 and so on.</para>
        /// </param>
        /// <value>
        /// 	<para>The start position of the field that does not include the length of the field itself, just the starting position.</para>
        /// </value>
        public Int16 tFieldStartPosition(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    // Start positions are 0-based, and each is the previous start plus the
                    // previous width; for example, Desc starts at 15 + 10 = 25. GetField works
                    // with 1-based positions, one more than these.
                    return 0;
                case 1:
                    return 11;
                case 2:
                    return 13;
                case 3:
                    return 15;
                case 4:
                    return 25;
                case 5:
                    return 50;
                case 6:
                    return 58;
                case 7:
                    return 62;
                case 8:
                    return 69;
                case 9:
                    return 77;
                case 10:
                    return 81;
                case 11:
                    return 88;
                default:
                    // An out-of-range number returns 0, the same value as field 0.
                    return 0;
            }

        } // END of function tFieldStartPosition
        #endregion

        #region tFieldLength
        /// <summary>
        ///	Calculates and returns the length for the field that is passed in.
        /// </summary>
        /// <param name="fieldNumber">
        ///	tFieldLength = an Int16 value which represents which field the caller is specifying.
        ///	    <para>The fieldNumber is a 0 (zero) based array, so the first field will be 0, the second will be 1 and so on.</para>
        /// </param>
        /// <value>
        /// 	<para>The normal length of the field that is being requested.</para>
        /// </value>
        public Int16 tFieldLength(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 11;
                case 1:
                    return 2;
                case 2:
                    return 2;
                case 3:
                    return 10;
                case 4:
                    return 25;
                case 5:
                    return 8;
                case 6:
                    return 4;
                case 7:
                    return 7;
                case 8:
                    return 8;
                case 9:
                    return 4;
                case 10:
                    return 7;
                case 11:
                    return 21;
                default:
                    // An out-of-range number returns a width of 0.
                    return 0;
            }
        } // END of function tFieldLength
        #endregion

        #region tGetFieldValue
        /// <summary>
        ///		Gets the value of the field.
        /// </summary>
        /// <param name="fieldNumber">
        ///	tGetFieldValue = an Int16 value which represents which field the caller is specifying.
        /// <para>The fieldNumber is a 0 (zero) based array, so the first field will be 0, the second will be 1 and so on.</para>
        /// </param>
        /// <value>
        /// 	<para>Returns the value of a field specified by the fieldNumber, or an empty string if it is out of range.</para>
        /// </value>
        public string tGetFieldValue(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return SSN;
                case 1:
                    return SCar_MArk_TAttoo_MO;
                case 2:
                    return Seq;
                case 3:
                    return Code;
                case 4:
                    return Desc;
                case 5:
                    return ModifiedDate;
                case 6:
                    return ModifiedTime;
                case 7:
                    return ModifiedID;
                case 8:
                    return CreatedDate;
                case 9:
                    return CreatedTime;
                case 10:
                    return CreatedID;
                case 11:
                    return Filler;
                default:
                    return String.Empty;
            }

        } // END of function tGetFieldValue
        #endregion

        #region tSetFieldValue
        /// <summary>
        ///		Sets the field specified by fieldNumber.
        /// </summary>
        /// <param name="fieldNumber">
        ///		The zero based number of the field that is being set.
        /// </param>
        /// <param name="fieldValue">
        ///		The value that the field is going to be set to...
        /// </param>
        public void tSetFieldValue(Int16 fieldNumber, string fieldValue)
        {
            // A number outside 0 to 11 matches no case and changes nothing.
            switch (fieldNumber)
            {
                case 0:
                    SSN = fieldValue;
                    break;
                case 1:
                    SCar_MArk_TAttoo_MO = fieldValue;
                    break;
                case 2:
                    Seq = fieldValue;
                    break;
                case 3:
                    Code = fieldValue;
                    break;
                case 4:
                    Desc = fieldValue;
                    break;
                case 5:
                    ModifiedDate = fieldValue;
                    break;
                case 6:
                    ModifiedTime = fieldValue;
                    break;
                case 7:
                    ModifiedID = fieldValue;
                    break;
                case 8:
                    CreatedDate = fieldValue;
                    break;
                case 9:
                    CreatedTime = fieldValue;
                    break;
                case 10:
                    CreatedID = fieldValue;
                    break;
                case 11:
                    Filler = fieldValue;
                    break;
            }

        } // END of function tSetFieldValue
        #endregion

        #region tClearRec
        /// <summary>
        /// Sets all fields back to their default value, usually String.Empty.
        /// </summary>
        public void tClearRec()
        {
            // Each field goes through its setter. With trimming off it becomes all spaces of its
            // width (SSN becomes 11 spaces); with trimming on it becomes empty.
            for (short i = 0; i <= tFieldCount - 1; i++)
            {
                tSetFieldValue(i, String.Empty);
            }
        } // END of void.tClearRec.
        #endregion

        #region tClone

        /// <summary>
        /// 	Clears this object and sets it to the same values as the object passed in.
        /// </summary>
        /// <param name="sourceRecObj">
        ///		Required. An instance of the same record type as this object.
        /// </param>
        public void tClone(object sourceRecObj)
        {
            try
            {
                // Only the simple type name is compared, so a type of the same name in another
                // namespace is accepted; its tRecBuffer is then read by reflection.
                if (sourceRecObj != null && sourceRecObj.GetType().Name == GetType().Name)
                {
                        // The source's record goes through this object's setters, so the copy
                        // follows this object's AutoTrimFields, not the source's.
                        tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);

                }
                else
                {
                    tRecBuffer = String.Empty;
                }
            } // END of TRY
            catch
            {
                // On any failure, such as a source without a tRecBuffer property, this record is
                // emptied the same way as for a null or mismatched source. Each field becomes
                // empty or all spaces, depending on AutoTrimFields.
                tRecBuffer = String.Empty;
            }

        } // END of tClone object
        #endregion

        #endregion

        #region Private helper methods

        /// <summary>
        ///		Applies the auto trim setting to the passed field value.
        /// </summary>
        /// <param name="fieldValue">The value of the field before setting it.</param>
        /// <param name="fieldLength">The length that the field should be.</param>
        /// <returns>Returns the field after applying the auto trim setting.</returns>
        private string GetAutoTrimmedField(string fieldValue, Int16 fieldLength)
        {
            if (_autoTrimFields)
            {
                // Trim removes white space from both ends, not only the right, so leading spaces
                // in a field are lost in this mode, including on a round trip through tRecBuffer.
                return fieldValue.Trim();
            }
            // With trimming off, every stored field is exactly its width, so the record built from
            // the fields keeps the fixed layout.
            return fieldValue.PadRight(fieldLength);
        }
        #endregion

        #region Private helper methods for building and splitting the record.

        /// <summary>
        ///		Preps the builder to take fields and add them to a record.
        /// </summary>
        private void PrepAddToRecord()
        {
            // Start with an empty record.
            _recordToBuild = String.Empty;
        }

        /// <summary>
        ///		Adds a field to the record that is being built by this class.
        /// </summary>
        /// <param name="field">The field that is going to be inserted into the record.</param>
        /// <param name="fieldLength">The length that the field should be.</param>
        private void AddToRecord(string field, Int16 fieldLength)
        {
            // A length of zero or less appends the field as it is; tRecBuffer passes -1 because it
            // has already padded each field.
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
        ///		Preps the object to get fields from the record passed in.
        /// </summary>
        /// <param name="entireRecord">The record that we are working with.</param>
        private void PrepGetField(string entireRecord)
        {
            // The cursor is 1-based, and GetField sets it to -1 once reading has run past the end
            // or failed.
            _recordToSplit = entireRecord;
            // On a record set the next start field to the first field...
            _nextStartField = 1;
        }

        /// <summary>
        ///		Used to get a field from the records...
        /// </summary>
        /// <param name="fieldLength">The length that the field should be.</param>
        /// <returns>Returns the requested field.</returns>
        private string GetField(Int16 fieldLength)
        {
            string aField = String.Empty;
            try
            {
                // Once the cursor is -1, no more reading is done and every later field comes back
                // empty.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // The cursor is 1-based while Substring is 0-based, hence the minus one.
                        // Field i starts at cursor tFieldStartPosition(i) + 1; for example, Seq is
                        // read with Substring(13, 2) and moves the cursor to 16.
                        aField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        // A record that ends exactly on a field boundary lands here too. After
                        // Filler the cursor is 110, past the 109 characters, so any later read
                        // returns an empty string.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            // we've gone off the end of the record...
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // A length of zero or less takes the rest of the record and ends reading.
                        aField = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                } 
            }
            catch
            {
                // A record shorter than the field being read throws in Substring. That field is
                // dropped whole rather than kept in part, and the -1 cursor makes every later
                // field empty too. For example, a 45-character record keeps SSN through Code,
                // while Desc and everything after it come back empty. A null record ends the same
                // way, with every field empty.
                _nextStartField = -1;
                return String.Empty;
            }
            return aField;
        }

        /// <summary>
        ///		Used to get a record and setting it to the appropriate length.
        /// </summary>
        /// <param name="smallestLength">The smallest length of the record.</param>
        /// <returns>Returns the record, padded to at least the smallest length.</returns>
        private string GetRecord(Int16 smallestLength)
        {
            string retVal = String.Empty;

            // A record already at or over the smallest length is returned uncut. The check on
            // smallestLength keeps PadRight from getting a negative width, which throws.
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    // We need to pad the right side with spaces...
                    retVal = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    retVal = _recordToBuild;
                }
            }
            else
            {
                // Return the whole thing with no padding or truncating...
                retVal = _recordToBuild;
            }
            return retVal;
        }

        #endregion

    }
}
