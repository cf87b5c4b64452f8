/*
 * Converts a 200-character fixed-width text record of nine string fields to and from properties.
 * Reading tRecBuffer pads each value to its width and joins them in field order; writing it slices
 * the string by consecutive widths from a 1-based pointer and passes each slice to the matching
 * property setter. The numbered accessors share one 0–8 index, so fields can be handled by number
 * or name. Setters truncate to width and then trim or pad according to AutoTrimFields, and
 * changing that flag rebuilds and re-parses the record.
 */
using System;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// The layout is nine fields totalling 200 characters. The name, start, length, get and set
    /// switches must all agree on the numbering 0–8, because tRecBuffer visits fields in that
    /// order.
    /// </summary>
    [Serializable()]
    public class ZalveroField : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Written only by Dispose(bool); no other member reads it, so the object stays usable
        /// after disposal.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// Off by default, so values shorter than their width are stored padded with spaces; use
        /// AutoTrimFields to change it so existing values are re-normalised.
        /// </summary>
        private bool _autoTrimFields;
        /// <summary>
        /// Equals the nine widths added together (30+50+30+30+8+4+4+1+43 = 200), which is also
        /// where Filler ends (157 + 43). Any width change needs a matching change here.
        /// </summary>
        private short _fixedRecordLength = 200;
        /// <summary>
        /// Loop bound for tRecBuffer and tClearRec; it has to equal the nine cases 0–8 in the
        /// switch methods.
        /// </summary>
        private int _fieldCount = 9;
        /// <summary>
        /// Empty initial values mean the getters return "" on a new instance, while tRecBuffer
        /// still produces 200 spaces from them.
        /// </summary>
        private string _tableName = string.Empty;
        private string _fieldName= string.Empty;
        private string _foreignFile= string.Empty;
        private string _foreignTable= string.Empty;
        private string _modifiedDate= string.Empty;
        private string _startIndex= string.Empty;
        private string _fieldLength= string.Empty;
        private string _isModifiable= string.Empty;
        private string _filler= string.Empty;

        #region "Indexer"

        /// <summary>
        /// Source string for the current parse, set by PrepGetField and sliced by GetField.
        /// </summary>
        string _recordToSplit;
        /// <summary>
        /// 1-based read position; -1 means the parse has ended and remaining fields come back
        /// empty.
        /// </summary>
        short _nextStartField;
        /// <summary>
        /// Accumulates the record during one tRecBuffer read.
        /// </summary>
        string _recordToBuild;

        #endregion

         /// <summary>
         /// Starts with empty values, trimming off and the 9-field, 200-character layout.
         /// </summary>
         public ZalveroField()
        {
            return;
        }

        /// <summary>
        /// Only marks the object disposed and suppresses finalization; nothing is released and
        /// later calls still work.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The disposing argument is not used; calling more than once changes nothing.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
         }

         public bool AutoTrimFields
         {
             set
             {
                    // Must come before the self-assignment that follows, because the re-parse
                    // passes every field through setters that read this flag. Example: FieldLength
                    // "12" is stored as "12  " with trimming off; setting true rebuilds the
                    // 200-character record, slices the four characters back out and stores "12".
                    _autoTrimFields = value;

                    // re-set values so that the Number, etc.. properties get correctly set
                tRecBuffer = tRecBuffer;

                return;
             }
             get { return _autoTrimFields; }
         }

         /// <summary>
         /// Number of fields, nine, for callers iterating the numbered accessors from 0 to
         /// tFieldCount - 1.
         /// </summary>
         public int tFieldCount
         {
             get
             {
                return _fieldCount;
             }
         }

        /// <summary>
        /// Minimum length of the string returned by the tRecBuffer getter: 200.
        /// </summary>
        public short tFixedRecLen
        {
            get
            {
                return _fixedRecordLength;
            }
        }

         /// <summary>
         /// Reading builds the record from the properties; writing splits a record into them.
         /// Characters past position 200 in a written record are ignored.
         /// </summary>
         public string tRecBuffer
         {
             get
             {
                // need this to force it to re-create in case record is being dynamically changed
                PrepAddToRecord();

                // Each value is padded to its width before being appended, and the setters never
                // store more than the width, so the nine fields add exactly 200 characters in
                // field order.
                for (short z = 0; z <= tFieldCount - 1; z++)
                {
                    // None of the nine names is "VarPortion", so every field is padded to width
                    // here.
                    if (tFieldName(z) != "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(z).PadRight(tFieldLength(z)),-1);
                    }
                    else if (tFieldName(z) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(z),-1);
                    }
                }

                // The built string is already 200 characters when every field is padded, so
                // GetRecord only pads in the case of a shorter string.
                return GetRecord(tFixedRecLen);
             }

             set
             {
                // this routine just reads in the record and splits it up
                //  into its various fields

                PrepGetField(value);

                // Slices are taken by width in order. Example with a 150-character record:
                // TableName through ModifiedDate take characters 1–148 and leave the pointer at
                // 149; StartIndex asks for 4 characters from index 148, Substring throws, and
                // StartIndex, FieldLength, IsModifiable and Filler are all set to empty (padded
                // when trimming is off).
                for (short z = 0; z <= tFieldCount - 1; z++)
                {
                    if (tFieldName(z) != "VarPortion")
                    {
                        tSetFieldValue(z, GetField(tFieldLength(z)));
                    }
                    else if (tFieldName(z) == "VarPortion")
                    {
                        tSetFieldValue(z, GetField(-1));
                    }
                }
            }
         }

                                                            /// <summary>
                                                            ///  Database TABLE directory (30)
                                                            /// </summary>
                                                            public string TableName
                                                            {
                                                                // Holds characters 0–29. Input over 30 characters
                                                                // keeps its first 30, including any spaces in them;
                                                                // shorter input is padded or, with trimming on,
                                                                // trimmed at both ends. A null value throws
                                                                // NullReferenceException.
                                                                set
                                                                {
                                                                    if (value.Length > 30)
                                                                    {
                                                                        _tableName = value.Substring(0, 30);
                                                                    }
                                                                    else
                                                                    {
                                                                        _tableName = GetAutoTrimmedField(value, 30);
                                                                    }
                                                                    return;
                                                                }
                                                                get { return _tableName; }
                                                            }

                                                            /// <summary>
                                                            ///  Name of field in Database(50)
                                                            /// </summary>
                                                            public string FieldName
                                                            {
                                                                // Holds characters 30–79, the widest field at 50;
                                                                // longer text loses everything after the 50th
                                                                // character.
                                                                set
                                                                {
                                                                    if (value.Length > 50)
                                                                    {
                                                                        _fieldName = value.Substring(0, 50);
                                                                    }
                                                                    else
                                                                    {
                                                                        _fieldName = GetAutoTrimmedField(value, 50);
                                                                    }
                                                                    return;
                                                                }
                                                                get { return _fieldName; }
                                                            }

                                                            /// <summary>
                                                            ///  Name of File field points to(30)
                                                            /// </summary>
                                                            public string ForeignFile
                                                            {
                                                                // Holds characters 80–109, truncated or padded to 30
                                                                // like TableName.
                                                                set
                                                                {
                                                                    if (value.Length > 30)
                                                                    {
                                                                        _foreignFile = value.Substring(0, 30);
                                                                    }
                                                                    else
                                                                    {
                                                                        _foreignFile = GetAutoTrimmedField(value, 30);
                                                                    }
                                                                    return;
                                                                }
                                                                get { return _foreignFile; }
                                                            }

                                                            /// <summary>
                                                            ///  Name of Table field points to(30)
                                                            /// </summary>
                                                            public string ForeignTable
                                                            {
                                                                // Holds characters 110–139, 30 characters, with the
                                                                // same handling as ForeignFile.
                                                                set
                                                                {
                                                                    if (value.Length > 30)
                                                                    {
                                                                        _foreignTable = value.Substring(0, 30);
                                                                    }
                                                                    else
                                                                    {
                                                                        _foreignTable = GetAutoTrimmedField(value, 30);
                                                                    }
                                                                    return;
                                                                }
                                                                get { return _foreignTable; }
                                                            }

                                                            /// <summary>
                                                            ///  Last date record modified(8)(CCYYMMDD) when this was exported
                                                            /// </summary>
                                                            public string ModifiedDate
                                                            {
                                                                // Holds characters 140–147. The value is kept as
                                                                // text and not checked as a date, so a longer value
                                                                // just keeps its first 8 characters.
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
                                                                    return;
                                                                }
                                                                get { return _modifiedDate; }
                                                            }

                                                            /// <summary>
                                                            ///  Field Start Index
                                                            /// </summary>
                                                            public string StartIndex
                                                            {
                                                                // Holds characters 148–151 as text; it is not parsed
                                                                // as a number, so "12" is stored as "12  " with
                                                                // trimming off and "12" with it on.
                                                                set
                                                                {
                                                                    if (value.Length > 4)
                                                                    {
                                                                        _startIndex = value.Substring(0, 4);
                                                                    }
                                                                    else
                                                                    {
                                                                        _startIndex = GetAutoTrimmedField(value, 4);
                                                                    }
                                                                    return;
                                                                }
                                                                get { return _startIndex; }
                                                            }

                                                            /// <summary>
                                                            ///  length of field
                                                            /// </summary>
                                                            public string FieldLength
                                                            {
                                                                // Holds characters 152–155, four characters of
                                                                // unparsed text handled like StartIndex.
                                                                set
                                                                {
                                                                    if (value.Length > 4)
                                                                    {
                                                                        _fieldLength = value.Substring(0, 4);
                                                                    }
                                                                    else
                                                                    {
                                                                        _fieldLength = GetAutoTrimmedField(value, 4);
                                                                    }
                                                                    return;
                                                                }
                                                                get { return _fieldLength; }
                                                            }

                                                            /// <summary>
                                                            ///  T/F field is modifiable
                                                            /// </summary>
                                                            public string IsModifiable
                                                            {
                                                                // Single character at offset 156; a longer value
                                                                // such as "True" stores "T". T/F is not enforced.
                                                                set
                                                                {
                                                                    if (value.Length > 1)
                                                                    {
                                                                        _isModifiable = value.Substring(0, 1);
                                                                    }
                                                                    else
                                                                    {
                                                                        _isModifiable = GetAutoTrimmedField(value, 1);
                                                                    }
                                                                    return;
                                                                }
                                                                get { return _isModifiable; }
                                                            }

                                                            public string Filler
                                                            {
                                                                // Holds the final 43 characters, 157–199, and is
                                                                // carried through building and parsing like any
                                                                // other field.
                                                                set
                                                                {
                                                                    if (value.Length > 43)
                                                                    {
                                                                        _filler = value.Substring(0, 43);
                                                                    }
                                                                    else
                                                                    {
                                                                        _filler = GetAutoTrimmedField(value, 43);
                                                                    }
                                                                    return;
                                                                }
                                                                get { return _filler; }
                                                            }

                    /// <summary>
                    /// Returns property names for numbers 0–8 in record order and an empty string
                    /// for other numbers; tRecBuffer checks these names against "VarPortion".
                    /// </summary>
                    public string tFieldName(short fieldNumber)
                        {
                             switch (fieldNumber)
                            {
                                case 0:
                                        return "TableName";
                                case 1:
                                        return "FieldName";
                                case 2:
                                        return "ForeignFile";
                                case 3:
                                        return "ForeignTable";
                                case 4:
                                        return "ModifiedDate";
                                case 5:
                                        return "StartIndex";
                                case 6:
                                        return "FieldLength";
                                case 7:
                                        return "IsModifiable";
                                case 8:
                                        return "Filler";
                                default:
                                        return string.Empty;
                            }
                        }

                    /// <summary>
                    /// Exact, case-sensitive lookup of a property name; unknown names and null give
                    /// -1.
                    /// </summary>
                    public short tFieldByName(string fieldName)
                        {
                             switch (fieldName)
                            {
                                case "TableName":
                                        return 0;
                                case "FieldName":
                                        return 1;
                                case "ForeignFile":
                                        return 2;
                                case "ForeignTable":
                                        return 3;
                                case "ModifiedDate":
                                        return 4;
                                case "StartIndex":
                                        return 5;
                                case "FieldLength":
                                        return 6;
                                case "IsModifiable":
                                        return 7;
                                case "Filler":
                                        return 8;
                                default:
                                        return -1;
                            }
                        }


                    /// <summary>
                    /// Zero-based offsets equal to the running sum of widths (for example
                    /// ForeignFile: 30 + 50 = 80). Parsing does not read them, so they must be kept
                    /// in step with tFieldLength. Unknown numbers return 0.
                    /// </summary>
                    public short tFieldStartPosition(short fieldNumber)
                        {
                             // this returns the starting position of a field 
                 //                   in the record buffer

                            switch (fieldNumber)
                            {
                                case 0:
                                        return 0;
                                case 1:
                                        return 30;
                                case 2:
                                        return 80;
                                case 3:
                                        return 110;
                                case 4:
                                        return 140;
                                case 5:
                                        return 148;
                                case 6:
                                        return 152;
                                case 7:
                                        return 156;
                                case 8:
                                        return 157;
                                default:
                                        return 0;
                            }
                        }

                    /// <summary>
                    /// Widths here must match the limits in the property setters. An unknown number
                    /// gives 0, which GetField would treat as a request for the rest of the record.
                    /// </summary>
                    public short tFieldLength(short fieldNumber)
                        {
                             // this returns the length of a field 
                 //                   in the record buffer

                            switch (fieldNumber)
                            {
                                case 0:
                                        return 30;
                                case 1:
                                        return 50;
                                case 2:
                                        return 30;
                                case 3:
                                        return 30;
                                case 4:
                                        return 8;
                                case 5:
                                        return 4;
                                case 6:
                                        return 4;
                                case 7:
                                        return 1;
                                case 8:
                                        return 43;
                                default:
                                        return 0;
                            }
                        }

                    /// <summary>
                    /// Returns values through the properties, so they are padded to width with
                    /// trimming off and may be shorter with it on; unknown numbers give an empty
                    /// string.
                    /// </summary>
                    public string tGetFieldValue(short fieldNumber)
                        {
                             switch (fieldNumber)
                            {
                                case 0:
                                        return TableName;
                                case 1:
                                        return FieldName;
                                case 2:
                                        return ForeignFile;
                                case 3:
                                        return ForeignTable;
                                case 4:
                                        return ModifiedDate;
                                case 5:
                                        return StartIndex;
                                case 6:
                                        return FieldLength;
                                case 7:
                                        return IsModifiable;
                                case 8:
                                        return Filler;
                                default:
                                        return string.Empty;
                             }
                        }

                    /// <summary>
                    /// Assigns through the property setters so truncation and trimming apply;
                    /// numbers outside 0–8 do nothing.
                    /// </summary>
                    public void tSetFieldValue(short fieldNumber, string fieldValue)
                        {
                             switch (fieldNumber)
                            {
                                case 0:
                                        TableName = fieldValue;
                                        break;
                                case 1:
                                        FieldName = fieldValue;
                                        break;
                                case 2:
                                        ForeignFile = fieldValue;
                                        break;
                                case 3:
                                        ForeignTable = fieldValue;
                                        break;
                                case 4:
                                        ModifiedDate = fieldValue;
                                        break;
                                case 5:
                                        StartIndex = fieldValue;
                                        break;
                                case 6:
                                        FieldLength = fieldValue;
                                        break;
                                case 7:
                                        IsModifiable = fieldValue;
                                        break;
                                case 8:
                                        Filler = fieldValue;
                                        break;
                             }
                        }

                        /// <summary>
                        /// Empties every field through the setters; with trimming off each field
                        /// then holds spaces of its width, and a tRecBuffer read returns 200 spaces
                        /// in either mode.
                        /// </summary>
                        public void tClearRec()
                        {
                             for (short z = 0; z <= tFieldCount - 1; z++)
                            {
                                tSetFieldValue(z, string.Empty);
                            }
                        }

                        /// <summary>
                        /// Copies by reading the source's record string and parsing it into this
                        /// object, so this object's trim setting is applied to the copied values.
                        /// </summary>
                        public void tClone(object sourceRecObj)
                        {
                             try
                            {
                                if (sourceRecObj != null)
                                {
                                    // Only the simple type name is compared. If another type
                                    // shares the name, GetValue throws because the PropertyInfo
                                    // belongs to this type, and the catch clears the record.
                                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                                    {
                                        tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                                    }
                                    else
                                    {
                                        // A source of another type clears this record; parsing the
                                        // empty string fails on the first slice, so all fields
                                        // become empty.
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
                                // Any exception during the copy is not passed on and leaves this
                                // record cleared.
                                tRecBuffer = string.Empty;
                            }
                        }

                        /// <summary>
                        /// Reached only when the value fits the width. With trimming on, whitespace
                        /// is removed at both ends; otherwise spaces are added up to fieldLength,
                        /// e.g. "T" with width 1 stays "T" and "" becomes one space.
                        /// </summary>
                        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
                        {
                             if (_autoTrimFields)
                            {
                                return fieldValue.Trim();
                            }
                            else
                            {
                                return fieldValue.PadRight(fieldLength);
                            }
                        }

                        #region "Indexer"

                        /// <summary>
                        /// Clears the accumulator so each tRecBuffer read starts from an empty
                        /// string rather than appending to the last result.
                        /// </summary>
                        private void PrepAddToRecord()
                        {
                            _recordToBuild = string.Empty;
                        }

                        /// <summary>
                        /// Pads only when given a positive length and never truncates; tRecBuffer
                        /// passes -1 after padding the value itself.
                        /// </summary>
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

                        /// <summary>
                        /// Has to be called before GetField: it sets the string to split and puts
                        /// the pointer back on the first character.
                        /// </summary>
                        private void PrepGetField(string entireRecord)
                        {
                             // puts it in a private variable in the class so that it does not
                 //                   have to be passed between method calls
                            _recordToSplit = entireRecord;
                            // reset the data pointer
                            _nextStartField = 1;
                        }

                        /// <summary>
                        /// Takes the next fieldLength characters and advances the 1-based pointer,
                        /// or with a length of 0 or less takes everything left and ends the parse.
                        /// Example: pointer 149 and length 4 return indices 148–151 and move the
                        /// pointer to 153.
                        /// </summary>
                        private string GetField(short fieldLength)
                        {
                             // returns the field the buffer is currently pointing to

                            string retrunValue = string.Empty;

                            try
                            {
                                if (_nextStartField > 0)
                                {
                                    if (fieldLength > 0)
                                    {
                                        // Throws if the slice runs past the end or the record is
                                        // null; the catch below then returns an empty field, so a
                                        // partial last field is not returned short.
                                        retrunValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                                        _nextStartField += fieldLength;
                                        // For an exact 200-character record the pointer passes the
                                        // end after Filler (157 + 43 + 1 = 201) and becomes -1.
                                        if (_nextStartField > _recordToSplit.Length)
                                        {
                                            _nextStartField = -1;
                                        }
                                    }
                                    else
                                    {
                                        // Remainder case: returns all remaining characters and
                                        // ends the parse.
                                        retrunValue = _recordToSplit.Substring(_nextStartField - 1);
                                        _nextStartField = -1;
                                    }
                                }
                            }
                            catch
                            {
                                // Setting -1 here makes every later field in the same parse come
                                // back empty.
                                _nextStartField = -1;
                                return string.Empty;
                            }

                            return retrunValue;
                        }


                //   this allows you to ensure the record returned is a certain minimum length
                private string GetRecord(short smallestLength)
                {
                     string retrunValue = string.Empty;

                    // Shorter output is padded with spaces to exactly smallestLength; output at or
                    // above it is returned without truncation.
                    if (_recordToBuild.Length < smallestLength)
                    {
                        if (smallestLength > 0)
                        {
                            retrunValue = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                        }
                        else
                        {
                            retrunValue = _recordToBuild;
                        }
                    }
                    else
                    {
                        retrunValue = _recordToBuild;
                    }

                    return retrunValue;
                }

                                                        #endregion
    }
}
