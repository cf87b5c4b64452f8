using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// One record laid out as a padded string. ArrestNum (20) and CommonLength (980) fill the
    /// 1000-character fixed part, and VarPortion follows with no set length. The case order in the
    /// switches below is the order of the fields in the buffer.
    /// </summary>
    [Serializable()]
    public class Brth2Ext : IDisposable, IZalveroCommonObject
    {
        private bool _disposed;
        /// <summary>
        /// Must equal the sum of the fixed field lengths, 20 + 980 = 1000, which is also where
        /// VarPortion starts.
        /// </summary>
        private short _fixedRecordLength = 1000;
        private int _fieldCount = 3;
        private bool _autoTrimFields;
        private string _arrestNum = string.Empty;
        private string _commonLength = string.Empty;
        private string _varPortion = string.Empty;

        private string _recordToSplit;
        private short _nextStartField;
        private string _recordToBuild;

        public Brth2Ext()
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        /// <summary>
        ///     Turn Auto-Trimming of fields ON/OFF when assigned values are less than the defined field length
        /// </summary>
        public bool AutoTrimFields
        {
            get => _autoTrimFields;
            set
            {
                _autoTrimFields = value;
                // Assigning the buffer to itself sends every stored value through its setter again
                // under the new setting. Turning trimming on strips leading and trailing spaces
                // from current values. Turning it off pads them back to full field length.
                tRecBuffer = tRecBuffer;
            }
        }

        /// <summary>
        ///     This property returns the number of fields in the fixed length portion of the record structure.
        /// </summary>
        public int tFieldCount => _fieldCount;

        /// <summary>
        ///     This property returns the length of the fixed length portion of the structure.
        /// </summary>
        public short tFixedRecLen => _fixedRecordLength;

        /// <summary>
        ///     This property returns the record objects and their assigned values in a contiguous string format.
        ///     If this property is assigned a value, that value is assumed to be a contiguous formatted string,
        ///     and the values are assigned to their corresponding field names.
        /// </summary>
        public string tRecBuffer
        {
            // Each fixed field is padded to its full length here, so a trimmed value still lands
            // at its offset. VarPortion is appended as it stands, so the result is 1000 characters
            // plus VarPortion.
            get
            {
                // read the fields one at a time, then padright to insure all seperated
                // for contiguous records
                PrepAddToRecord();
                for (short a = 0; a <= tFieldCount - 1; a++)
                {
                    if (tFieldName(a) != "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(a).PadRight(tFieldLength(a)), -1);
                    }
                    else if (tFieldName(a) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(a), -1);
                    }
                }

                // Method GetRecord will return the record, simply pass me the length of the smallest sized fields 
                return GetRecord(tFixedRecLen);
            }
            // Fields are cut in order from the start of the value, so the offsets come from the
            // running total of lengths rather than from tFieldStartPosition. A value of exactly
            // 1000 characters leaves VarPortion empty, and 1005 characters give it the last 5.
            set
            {
                //for contiguous records
                PrepGetField(value);
                for (short a = 0; a <= tFieldCount - 1; a++)
                {
                    if (tFieldName(a) != "VarPortion")
                    {
                        tSetFieldValue(a, GetField(tFieldLength(a)));
                    }
                    else if (tFieldName(a) == "VarPortion")
                    {
                        tSetFieldValue(a, GetField(-1));
                        // If the last field is an array, the length will be set to -1 by the client.  fieldLength = -1 returns the remainder of the string
                    }
                }
            }
        }

        /* ***********
         * Field ArrestNum
         *********** */

        /// <summary>
        ///     Gets/Sets the ArrestNum value <para />
        ///     ''' Unique Arrest Number <para />
        /// </summary>
        public string ArrestNum
        {
            get => _arrestNum;
            set
            {
                // The value must not be null, since Length is read first. A longer value is cut to
                // 20 characters without trimming, even with AutoTrimFields on.
                if (value.Length > 20)
                {
                    _arrestNum = value.Substring(0, 20);
                }
                else
                {
                    _arrestNum = GetAutoTrimmedField(value, 20);
                }
            }
        }

        /* ***********
         * Field CommonLength
         *********** */

        /// <summary>
        ///     Gets/Sets the CommonLength value <para />
        ///     '''  <para />
        /// </summary>
        public string CommonLength
        {
            get => _commonLength;
            set
            {
                // Same rules as ArrestNum with a limit of 980.
                if (value.Length > 980)
                {
                    _commonLength = value.Substring(0, 980);
                }
                else
                {
                    _commonLength = GetAutoTrimmedField(value, 980);
                }
            }
        }

        /* ***********
         * Field VarPortion
         *********** */

        /// <summary>
        ///     Gets/Sets the VarPortion value <para />
        ///     ''' A collection of Sections <para />
        /// </summary>
        public string VarPortion
        {
            get => _varPortion;
            // No limit or padding applies here. A null stays null and adds nothing when the buffer
            // is built.
            set => _varPortion = value;
        }

        /// <summary>
        ///     This function returns the FieldName given the field number.  If the field number is invalid,
        ///     a null string is returned.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "ArrestNum";
                case 1:
                    return "CommonLength";
                case 2:
                    return "VarPortion";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        ///     This function returns the field number of the Field given the FieldName.  If the FieldName is invalid,
        ///     -1 is returned as the field number.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            // Names match case-sensitively; any other spelling gives -1.
            switch (fieldName)
            {
                case "ArrestNum":
                    return 0;
                case "CommonLength":
                    return 1;
                case "VarPortion":
                    return 2;
                default:
                    return -1;
            }
        }

        /// <summary>
        ///     This function returns the starting position of the field given the field number as it exists in a contiguously
        ///     formatted string.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            // These are zero-based offsets, while the splitter below tracks a one-based position.
            // Each start is the previous start plus its length: 0 + 20 = 20, 20 + 980 = 1000.
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 20;
                case 2:
                    return 1000;
                default:
                    return 0;
            }
        }

        /// <summary>
        ///     This function returns the length of a field given the field number
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 20;
                case 1:
                    return 980;
                case 2:
                    // The buffer getter and setter never use this length, since VarPortion always
                    // takes whatever follows the fixed part.
                    return 15384;
                default:
                    return 0;
            }
        }

        /// <summary>
        ///     This function returns the value of a field given its field number
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return ArrestNum;
                case 1:
                    return CommonLength;
                case 2:
                    return VarPortion;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        ///     This function assigns a value to a field given the field number
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    ArrestNum = fieldValue;
                    break;
                case 1:
                    CommonLength = fieldValue;
                    break;
                case 2:
                    VarPortion = fieldValue;
                    break;
            }
        }

        /// <summary>
        ///     This function clears all the fields.
        /// </summary>
        public void tClearRec()
        {
            // With AutoTrimFields off, cleared fixed fields hold spaces of full field length; with
            // it on, they hold an empty string.
            for (short a = 0; a <= tFieldCount; a++)
            {
                tSetFieldValue(a, string.Empty);
            }
        }

        /// <summary>
        ///     This function allows an instance of the structure to be cloned from another structure by simply passing the other
        ///     structure to this subrutine
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                // A null source, a different class name or any exception while reading leaves this
                // record blank rather than unchanged. Only the simple type name is compared, and
                // values pass through this instance's setters, so its own AutoTrimFields applies.
                if (sourceRecObj != null)
                {
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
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

        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // Will trim new field to length of field, if AutoTrim is ON
            if (_autoTrimFields)
            {
                // Trim also removes leading spaces, so "  7" is stored as "7" and moves left in
                // the buffer.
                return fieldValue.Trim();
            }

            return fieldValue.PadRight(fieldLength);
        }


        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        private void AddToRecord(string field, short fieldLength)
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

        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            // Position is one-based; -1 means no more fields can be read.
            _nextStartField = 1;
        }

        private string GetField(short fieldLength)
        {
            var returnValue = string.Empty;
            try
            {
                // NextStartField will be set to -1 by this function when subsequent calls, may be made for additional substring
                // requests, when no substr is available
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Substring throws when fewer than fieldLength characters remain. The
                        // catch then returns empty and sets -1, so the partial field and every
                        // later field come back empty. For example, a 30-character value fills
                        // ArrestNum but leaves CommonLength and VarPortion empty, and a null or
                        // empty value blanks all three.
                        returnValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);

                        if (_nextStartField > _recordToSplit.Length)
                        {
                            // Ending exactly at the last character also stops further reads
                            // without an exception, so a following VarPortion reads as empty.
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        returnValue = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                _nextStartField = -1;
                return string.Empty;
            }

            return returnValue;
        }

        private string GetRecord(short smallestLength)
        {
            // if Length is smaller than smallest field provided then pad that length
            var returnValue = string.Empty;
            // Pads only up to smallestLength. A longer record, including any VarPortion, is
            // returned uncut.
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    returnValue = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    returnValue = _recordToBuild;
                }
            }
            else
            {
                returnValue = _recordToBuild;
            }

            return returnValue;
        }
    }
}
