namespace QuaveVik.Zalvero.Common.Objects
{
    /*
     * ---- SecPrefString Layout ----
     * Field Name                                Start  End  Length  Default Value  Legal Values                                        
     * UseDesktopColorYN                         0      0    1       N              {Y N}                                              Set to Y to use Desktop Color Scheme in Command Field
     * SetEditorToAutoCorrect                    1      1    1                      {Y N}                                              Obsolete
     * EditorDefaultFullScreenYN                 2      2    1       N              {Y N}                                              Set to Y to make full screen as default for the notes editor.
     * Filler                                    3      199  197                                                                    Unused space
     * UseDesktopColorYN: Set to Y to use Desktop Color Scheme in Command Field
     * EditorDefaultFullScreenYN: Set to Y to make full screen as default for the notes editor.
     * Filler: Unused space
     */
    [System.Serializable]
    public class SecPrfString : System.IDisposable, IZalveroCommonObject
    {
        // Defaults to false.  When true, string fields are automatically trimmed as record values are set.
        public bool AutoTrimFields
        {
            get
            {
                return _autoTrimFields;
            }

            set
            {
                _autoTrimFields = value;

                // Assigning the buffer to itself rebuilds the record from the current fields and
                // splits it back through each field setter. Those setters then trim or re-pad
                // every stored value under the new setting. For example, "Y" with trimming on
                // becomes "Y" with it off, and "" becomes " ".
                tRecBuffer = tRecBuffer; // Just retrigger the set - set will take care of trimming
            }
        }

        // Number of fields in automation structure
        public int tFieldCount
        {
            get { return _fieldCount; }
        }

        // Fixed byte length of this automation structure
        public short tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

        // Entire automation structure in a single delimited string
        public string tRecBuffer 
        {
            get
            {
                PrepAddToRecord();
                // Every field value is at most its length, because the setters cut longer input.
                // Padding each one to its length therefore keeps fields at fixed offsets. With the
                // lengths 1+1+1+197 the built record is exactly 200 characters.
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Passing -1 appends the already padded value without further padding.
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1); 
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(i), -1); 
                    }
                }
                // Pads a short record up to 200 characters. A longer one would be returned as is,
                // without truncation.
                return GetRecord(tFixedRecLen);
            }

            set
            {
                PrepGetField(value);

                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if ((tFieldName(i) != "VarPortion"))
                    {
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        tSetFieldValue(i, GetField(-1));
                    }
                }
            }
        }

        #region ========== Private variables ==========

        private bool _disposed;
        private bool _autoTrimFields;
        private string _recordToSplit;
        private short _nextStartField;
        private string _recordToBuild;
        /// <summary>
        /// Must equal the sum of the field lengths, 1+1+1+197 = 200.
        /// </summary>
        private short _fixedRecordLength = 200;
        /// <summary>
        /// Must equal the number of cases in the field switches and the layout above. The buffer
        /// loops use it to walk fields 0 to 3.
        /// </summary>
        private int _fieldCount = 4;

        #endregion

        #region ========== Properties ==========

        /// <summary>
        /// Set to Y to use Desktop Color Scheme in Command Field
        /// =======================================================
        /// Variable Length: 1, Start: 0, End: 0, Target Field Length: 1
        /// Legal Values: { Y N }
        /// <example>
        /// myRec.UseDesktopColorYN = value;
        /// existingVal = myRec.UseDesktopColorYN;
        /// </example>
        public string UseDesktopColorYN
        {
            get
            {
                return _useDesktopColorYN;
            }

            set
            {
                // Input longer than the field is cut to its first character without trimming.
                // Shorter input is padded to 1, or trimmed when AutoTrimFields is on. A null value
                // throws at value.Length.
                if ((value.Length > 1))
                {
                    _useDesktopColorYN = value.Substring(0, 1);
                }
                else
                {
                    _useDesktopColorYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        private string _useDesktopColorYN = string.Empty;

        /// <summary>
        /// Is Obsolete
        /// =======================================================
        /// Variable Length: 1, Start: 1, End: 1, Target Field Length: 1
        /// Legal Values: { Y N }
        /// <example>
        /// myRec.SetEditorToAutoCorrect = value;
        /// existingVal = myRec.SetEditorToAutoCorrect;
        /// </example>
        public string SetEditorToAutoCorrect
        {
            get
            {
                return _setEditorToAutoCorrect;
            }

            set
            {
                if ((value.Length > 1))
                {
                    _setEditorToAutoCorrect = value.Substring(0, 1);
                }
                else
                {
                    _setEditorToAutoCorrect = GetAutoTrimmedField(value, 1);
                }
            }
        }

        private string _setEditorToAutoCorrect = string.Empty;

        /// <summary>
        /// Set to Y to make full screen as the default for the notes editor.
        /// =======================================================
        /// Variable Length: 1, Start: 2, End: 2, Target Field Length: 1
        /// Legal Values: { Y N }
        /// <example>
        /// myRec.EditorDefaultFullScreenYN = value;
        /// existingVal = myRec.EditorDefaultFullScreenYN;
        /// </example>
        public string EditorDefaultFullScreenYN
        {
            get
            {
                return _editorDefaultFullScreenYN;
            }

            set
            {
                if ((value.Length > 1))
                {
                    _editorDefaultFullScreenYN = value.Substring(0, 1);
                }
                else
                {
                    _editorDefaultFullScreenYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        private string _editorDefaultFullScreenYN = string.Empty;

        /// <summary>
        /// Unused space
        /// =======================================================
        /// Variable Length: 197, Start: 3, End: 199, Target Field Length: 197
        /// <example>
        /// myRec.Filler = value;
        /// existingVal = myRec.Filler;
        /// </example>
        public string Filler
        {
            get
            {
                return _filler;
            }

            set
            {
                // Filler follows the same rule with length 197: longer input is cut, shorter input
                // is padded or trimmed.
                if ((value.Length > 197))
                {
                    _filler = value.Substring(0, 197);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 197);
                }
            }
        }

        private string _filler = string.Empty;
        #endregion

        #region ========== Constructor/Destructor ==========
        public SecPrfString()
        {                                         
        }
        #endregion

        #region ========== Public Methods ==========
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (! _disposed)
            {
                // No resources are held, so disposing only records the flag.
                _disposed = true;
            }
        }

        /// <summary>
        /// Given a field number, returns the field name
        /// NOTE: Only use when no GPI version info is available
        /// </summary>
        /// <param name="fieldNumber"></param>
        /// <returns></returns>
        public string tFieldName(short fieldNumber)
        {
            string localtFieldName = string.Empty;

            switch (fieldNumber)
            {
                case 0:
                    localtFieldName = "UseDesktopColorYN";
                    break;
                case 1:
                    localtFieldName = "SetEditorToAutoCorrect";
                    break;
                case 2:
                    localtFieldName = "EditorDefaultFullScreenYN";
                    break;
                case 3:
                    localtFieldName = "Filler";
                    break;
                default:
                    localtFieldName = string.Empty;
                    break;
            }
            return localtFieldName;
        }

        /// <summary>
        /// Given a field name, returns the field number     
        /// This is useful when you don't have the o.GetDTOversion available
        /// </summary>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        public short tFieldByName(string fieldName)
        {
            short localtFieldByName = 0;

            switch (fieldName)
            {
                case "UseDesktopColorYN":
                    localtFieldByName = 0;
                    break;
                case "SetEditorToAutoCorrect":
                    localtFieldByName = 1;
                    break;
                case "EditorDefaultFullScreenYN":
                    localtFieldByName = 2;
                    break;
                case "Filler":
                    localtFieldByName = 3;
                    break;
                default:
                    // Unknown names give -1, so callers can tell them apart from field 0.
                    localtFieldByName = -1;
                    break;
            }
            return localtFieldByName;
        }

        /// <summary>
        /// Returns the start position of field using field number
        /// This is useful when you don't have the o.GetDTOversion available
        /// </summary>
        /// <param name="fieldNumber"></param>
        /// <returns></returns>
        public short tFieldStartPosition(short fieldNumber)
        {
            short localtFieldStartPosition = 0;

            switch (fieldNumber)
            {
                case 0:
                    localtFieldStartPosition = 0;
                    break;
                case 1:
                    localtFieldStartPosition = 1;
                    break;
                case 2:
                    localtFieldStartPosition = 2;
                    break;
                case 3:
                    localtFieldStartPosition = 3;
                    break;
                default:
                    // Unknown numbers give 0 here, the same as field 0. Check the number with
                    // tFieldName first.
                    localtFieldStartPosition = 0;
                    break;
            }
            return localtFieldStartPosition;
        }

        /// <summary>
        /// Returns the field length using the field number
        /// This is useful when you don't have the o.GetDTOversion available
        /// </summary>
        /// <param name="fieldNumber"></param>
        /// <returns></returns>
        public short tFieldLength(short fieldNumber)
        {
            short localtFieldLength = 0;

            switch (fieldNumber)
            {
                case 0:
                    localtFieldLength = 1;
                    break;
                case 1:
                    localtFieldLength = 1;
                    break;
                case 2:
                    localtFieldLength = 1;
                    break;
                case 3:
                    localtFieldLength = 197;
                    break;
                default:
                    // Unknown numbers give length 0. In the record loops GetField treats 0 as
                    // read-to-end.
                    localtFieldLength = 0;
                    break;
            }
            return localtFieldLength;
        }

        /// <summary>
        /// Returns the field value given a field number.  This is useful when you don't have the options.GetDTOVersion available.
        /// </summary>
        /// <param name="fieldNumber"></param>
        /// <returns></returns>
        public string tGetFieldValue(short fieldNumber)
        {
            string localreturnvalue = string.Empty;

            switch (fieldNumber)
            {
                case 0:
                    localreturnvalue = UseDesktopColorYN;
                    break;
                case 1:
                    localreturnvalue = SetEditorToAutoCorrect;
                    break;
                case 2:
                    localreturnvalue = EditorDefaultFullScreenYN;
                    break;
                case 3:
                    localreturnvalue = Filler;
                    break;
                default:
                    localreturnvalue = string.Empty;
                    break;
            }
            return localreturnvalue;
        }

        /// <summary>
        /// Sets the entire structure by field number, provides a way to set a field to 
        /// a localtFieldvalue of a field within the structure using the field number.  Use         
        /// this when you don't have the o.GetDTOversion available.
        /// </summary>
        /// <param name="fieldNumber"></param>
        /// <param name="fieldValue"></param>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    UseDesktopColorYN = fieldValue;
                    break;
                case 1:
                    SetEditorToAutoCorrect = fieldValue;
                    break;
                case 2:
                    EditorDefaultFullScreenYN = fieldValue;
                    break;
                case 3:
                    Filler = fieldValue;
                    break;
                default:
                    break;
            }
        }

        public void tClearRec()
        {
            for (short i = 0; i <= tFieldCount - 1; i++)
            {
                // Clearing goes through the setters, so fields hold blanks of their full length
                // ("" only when AutoTrimFields is on).
                tSetFieldValue(i, string.Empty);
            }
        }
        #endregion

        #region ========== Public Helper Functions ==========
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the simple type name is compared, so a class with the same name in
                    // another namespace passes this check. Its tRecBuffer is then read by
                    // reflection.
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
        #endregion

        #region ========== Private Helper Functions ==========
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields)
            {
                // Trim removes leading as well as trailing whitespace. With trimming on, an
                // all-blank field is stored as "", and the record getter pads it back out to its
                // width.
                return fieldValue.Trim();
            }

            else
            {
                return fieldValue.PadRight(fieldLength);
            }
        }

        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        private void AddToRecord(string field, short fieldLength)
        {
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
            // Starts the split cursor at 1 (1-based), unlike the 0-based positions that
            // tFieldStartPosition reports.
            _nextStartField = 1;
        }

        private string GetField(short fieldLength)
        {
            string localfield = string.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // The cursor is 1-based, so one is taken off for Substring. If the record
                        // is shorter than the field, Substring throws and the catch returns empty.
                        // For example, a 100-character record yields the three flags but an empty
                        // Filler, since Substring(3, 197) is out of range.
                        localfield = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);

                        // Once the cursor passes the end of the record it is set to -1, and every
                        // later field reads as empty. For example, splitting "YN" gives "Y", "N",
                        // then empty for the third flag and for Filler.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        localfield = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // A failed read, including a null record, also stops all later reads, so the rest
                // of the fields come back empty rather than misaligned.
                _nextStartField = -1;
                return string.Empty;
            }
            return localfield;
        }

        private string GetRecord(short smallestLength)
        {
            string localreturnvalue = string.Empty;

            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    localreturnvalue = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    localreturnvalue = _recordToBuild;
                }
            }
            else
            {
                localreturnvalue = _recordToBuild;
            }
            return localreturnvalue;
        }

        #endregion
    }
}
