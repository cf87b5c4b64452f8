using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Maps one 227-character fixed-width record to eight named fields. The name, number, start,
    /// length, get and set tables below must all list the fields in the same order. Each start is
    /// the previous start plus the previous length, so Filler starts at 127 and 127 + 100 = 227.
    /// </summary>
    [Serializable()]
    public class RpTables : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Equals the sum of the eight field widths (4+3+100+1+8+4+7+100). A built record shorter
        /// than this is padded up to it, and a longer one is never cut.
        /// </summary>
        private short   _fixedRecordLength      = 227;
        /// <summary>
        /// Must match the number of cases in the field tables. tRecBuffer and tClearRec visit
        /// numbers 0 to this value minus one.
        /// </summary>
        private int     _fieldCount             = 8;
        /// <summary>
        /// Starts false, so setters pad values to full width until AutoTrimFields is turned on.
        /// </summary>
        private bool    _autoTrimFields;

        #region Field Variables

            private string  _tableID        = string.Empty;

            private string  _keyCode        = string.Empty;

            private string  _desc           = string.Empty;

            private string  _activeYN       = string.Empty;

            private string  _modifiedDate   = string.Empty;

            private string  _modifiedTime   = string.Empty;

            private string  _modifiedID     = string.Empty;

            private string  _filler         = string.Empty;

        #endregion       

        #region Fields

            public string TableID
            {
                get { return _tableID; }
                set
                {
                    // A null value throws here, since Length is read before any check. A value
                    // over 4 characters keeps its first 4 as they are, with no trimming even when
                    // AutoTrimFields is on, so "  ABCD" becomes "  AB". Every fixed-width setter
                    // below follows this rule with its own width.
                    if (value.Length > 4)
                    {
                        _tableID = value.Substring(0, 4);
                    }
                    else
                    {
                        // With AutoTrimFields off, "AB" is stored as "AB  ". With it on, " AB " is
                        // stored as "AB".
                        _tableID = GetAutoTrimmedField(value, 4);
                    }
                }
            }

            public string KeyCode
            {
                get { return _keyCode; }
                set
                {
                    if (value.Length > 3)
                    {
                        _keyCode = value.Substring(0, 3);
                    }
                    else
                    {
                        _keyCode = GetAutoTrimmedField(value, 3);
                    }
                }
            }

            public string Desc
            {
                get { return _desc; }
                set
                {
                    if (value.Length > 100)
                    {
                        _desc = value.Substring(0, 100);
                    }
                    else
                    {
                        _desc = GetAutoTrimmedField(value, 100);
                    }
                }
            }

            public string ActiveYN
            {
                get { return _activeYN; }
                set
                {
                    if (value.Length > 1)
                    {
                        _activeYN = value.Substring(0, 1);
                    }
                    else
                    {
                        _activeYN = GetAutoTrimmedField(value, 1);
                    }
                }
            }

            public string ModifiedDate
            {
                get { return _modifiedDate; }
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

            public string ModifiedTime
            {
                get { return _modifiedTime; }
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

            public string ModifiedID
            {
                get { return _modifiedID; }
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

            public string Filler
            {
                get { return _filler; }
                set
                {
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

        #endregion

        //======================================================
        // For creating objects only
        //======================================================
        #region Create

            public RpTables()
            {
            }

        #endregion

        //======================================================
        // IDisposable Support
        //======================================================
        #region IDisposable Support
            private bool _disposed;

            public void Dispose()
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }

            private void Dispose(bool disposing)
            {
                if (!(_disposed))
                {
                    _disposed = true;
                }
            }
        #endregion

        //======================================================
        // Required by the IZalveroCommonObject interface
        //======================================================
        #region IZalveroCommonObject Members
            #region Properties
                /// <summary> Used to enable or disable field boundary trimming when fields are set.
                ///  <para>When set to false, Set Fields are padded or trimmed to their fixed field lenghts.</para>  
                ///  <para>You can always trim fields manually when AutoTrimFields is set to True</para>  
                /// </summary>
                /// <value>True to automatically trim the set fields to their fixed field lengths</value>
                /// <returns>True to automatically trim the set fields to their fixed field lengths</returns>
                public bool AutoTrimFields
                {
                    get { return _autoTrimFields; }
                    set { _autoTrimFields = value;
                    // Rebuilds the record from the current fields and parses it back, so every
                    // stored value passes through its setter again under the new mode. Turning
                    // trimming on strips padding already stored, and turning it off pads values
                    // out again.
                    this.tRecBuffer = this.tRecBuffer; }
                }

                /// <summary>The number of fields in the current table, including the "VarPortion" field.</summary>
                /// <returns>An integer equal to the number of fields in the class, including the "VarPortion" field.</returns>
                public int tFieldCount
                {
                    get { return _fieldCount; }
                }
                
                /// <summary>
                /// Gets the fixed length of the record in the RecBuffer property.
                /// </summary>
                /// <returns>
                /// Returns a short indicating the fixed length of the RecBuffer record
                /// </returns>
                public short tFixedRecLen
                {
                    get { return _fixedRecordLength; }
                }
                
                /// <summary>
                /// The complete byte representation of the object.  If set, this value is split into
                /// its logical parts and placed into the Fields.
                /// </summary>
                /// <returns>A string representation of the object</returns>
                public string tRecBuffer
                {
                // Each field is padded to its width here, so values stored trimmed still land at
                // their fixed offsets. A new instance, with every field empty, yields 227 spaces.
                get
                {
                    PrepAddToRecord();
                    for (short i = 0; i <= (this.tFieldCount - 1); i++)
                    {
                        // No field in this class is named VarPortion, so every field takes this
                        // branch.
                        if (this.tFieldName(i) != "VarPortion")
                        {
                            // The value is already padded, so -1 tells AddToRecord to append it
                            // unchanged.
                            AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
                        }
                        else if (this.tFieldName(i) == "VarPortion")
                        {
                            AddToRecord(this.tGetFieldValue(i), -1);
                        }
                    }
                    // The setters cap every field at its width, so the built record is exactly 227
                    // characters here.
                    return GetRecord(this.tFixedRecLen);
                }
                set
                {
                    // Resets the read cursor to the start of the record. Fields must then be read
                    // in field-number order, because each GetField call continues where the
                    // previous one stopped.
                    PrepGetField(value);
                    for (short i = 0; i <= (this.tFieldCount - 1); i++)
                    {
                        if (this.tFieldName(i) != "VarPortion")
                        {
                            // If the record ends before this field does, this field and every
                            // later one get an empty string. For a 10-character record, TableID
                            // and KeyCode take characters 0 to 6, and Desc through Filler are set
                            // empty (spaces of their width unless AutoTrimFields is on). A null or
                            // empty record clears every field this way.
                            this.tSetFieldValue(i, GetField(this.tFieldLength(i)));
                        }
                        else if (this.tFieldName(i) == "VarPortion")
                        {
                            this.tSetFieldValue(i, GetField(-1));
                        }
                    }
                }
                }

            #endregion
            #region Public Methods

                #region Record Fields

                /// <summary>
                /// Gets the Field Name of the Field at the position specified <paramref name="fieldNumber" />
                /// </summary>
                /// <param name="fieldNumber">The ordinal number of the field</param>
                /// <returns>
                /// Returns a string indicating the Field Name of the Field specified by <paramref name=" fieldNumber" />
                /// </returns>
                public string tFieldName(short fieldNumber)
                {
                    // Unknown numbers return an empty string, which matches no field name.
                    switch (fieldNumber)
                    {
                        case 0:
                            return "TableID";
                        case 1:
                            return "KeyCode";
                        case 2:
                            return "Desc";
                        case 3:
                            return "ActiveYN";
                        case 4:
                            return "ModifiedDate";
                        case 5:
                            return "ModifiedTime";
                        case 6:
                            return "ModifiedID";
                        case 7:
                            return "Filler";
                        default:
                            return string.Empty;
                    }
                }

                /// <summary>
                /// Gets the field number (position in the object) specified by the <paramref name=" fieldName" />
                /// </summary>
                /// <param name="fieldName">Name of the Field</param>
                /// <returns>
                /// Returns a short indicating the position of the Field named <paramref name=" fieldName" />, or -1 if not found
                /// </returns>
                public short tFieldByName(string fieldName)
                {
                    // Matching is case-sensitive, so "tableid" returns -1.
                    switch (fieldName)
                    {
                        case "TableID":
                            return 0;
                        case "KeyCode":
                            return 1;
                        case "Desc":
                            return 2;
                        case "ActiveYN":
                            return 3;
                        case "ModifiedDate":
                            return 4;
                        case "ModifiedTime":
                            return 5;
                        case "ModifiedID":
                            return 6;
                        case "Filler":
                            return 7;
                        default:
                            return -1;
                    }
                }

                /// <summary>
                /// Gets the position of the beginning of the field specified by <paramref name=" fieldNumber" />
                /// </summary>
                /// <param name="fieldNumber">The ordinal number of the field</param>
                /// <returns>
                /// Returns a short indicating the ordinal position of the beginning of the field specified by <paramref name=" fieldNumber" />
                /// </returns>
                public short tFieldStartPosition(short fieldNumber)
                {
                    // Offsets are zero-based, unlike the one-based cursor used by GetField. An
                    // unknown number returns 0, the same as field 0.
                    switch (fieldNumber)
                    {
                        case 0:
                            return 0;
                        case 1:
                            return 4;
                        case 2:
                            return 7;
                        case 3:
                            return 107;
                        case 4:
                            return 108;
                        case 5:
                            return 116;
                        case 6:
                            return 120;
                        case 7:
                            return 127;
                        default:
                            return 0;
                    }
                }

                /// <summary>
                /// Gets the length of the field at postion specified by <paramref name="fieldNumber" />
                /// </summary>
                /// <param name="fieldNumber">The ordinal number of the field</param>
                /// <returns>
                /// Returns a short indicating the length of the field at the position specified <paramref name=" fieldNumber" />
                /// </returns>
                public short tFieldLength(short fieldNumber)
                {
                    // An unknown number returns 0. Passed to GetField, a 0 reads the rest of the
                    // record.
                    switch (fieldNumber)
                    {
                        case 0:
                            return 4;
                        case 1:
                            return 3;
                        case 2:
                            return 100;
                        case 3:
                            return 1;
                        case 4:
                            return 8;
                        case 5:
                            return 4;
                        case 6:
                            return 7;
                        case 7:
                            return 100;
                        default:
                            return 0;
                    }
                }

                /// <summary>
                /// Gets the value of the field at position specified by <paramref name=" fieldNumber" />
                /// </summary>
                /// <param name="fieldNumber">The ordinal number of the field</param>
                /// <returns>
                /// Returns as string indicating the Value of the Field at position <paramref name=" fieldNumber" /> of this object.
                /// </returns>
                public string tGetFieldValue(short fieldNumber)
                {
                    switch (fieldNumber)
                    {
                        case 0:
                            return this.TableID;
                        case 1:
                            return this.KeyCode;
                        case 2:
                            return this.Desc;
                        case 3:
                            return this.ActiveYN;
                        case 4:
                            return this.ModifiedDate;
                        case 5:
                            return this.ModifiedTime;
                        case 6:
                            return this.ModifiedID;
                        case 7:
                            return this.Filler;
                        default:
                            return string.Empty;
                    }
                }

                /// <summary>
                /// Sets the value of the field at position specified by <paramref name=" fieldNumber" />
                /// </summary>
                /// <param name="fieldNumber">The ordinal number of the field</param>
                /// <param name="fieldValue">The value to which to set the field speceified by <paramref name="fieldNumber" /></param>
                /// <remarks>Sets the Value of the Field at position <paramref name=" fieldNumber" /> of this object.</remarks>
                    public void tSetFieldValue(short fieldNumber, string fieldValue)
                    {
                    // Numbers with no case are ignored and leave every field unchanged.
                    switch (fieldNumber)
                    {
                        case 0:
                            this.TableID = fieldValue;
                            break;
                        case 1:
                            this.KeyCode = fieldValue;
                            break;
                        case 2:
                            this.Desc = fieldValue;
                            break;
                        case 3:
                            this.ActiveYN = fieldValue;
                            break;
                        case 4:
                            this.ModifiedDate = fieldValue;
                            break;
                        case 5:
                            this.ModifiedTime = fieldValue;
                            break;
                        case 6:
                            this.ModifiedID = fieldValue;
                            break;
                        case 7:
                            this.Filler = fieldValue;
                            break;
                        }
                    }

                    #endregion

                #region Record Management

                /// <summary>Clears this instance of any set values</summary>
                /// <remarks>Clears this instance of any set values</remarks>
                public void tClearRec()
                {
                    // Each field receives an empty string through its setter. With AutoTrimFields
                    // off every field becomes spaces of its own width, and with it on every field
                    // is empty.
                    for (short i = 0; i <= (this.tFieldCount - 1); i++)
                    {
                        this.tSetFieldValue(i, string.Empty);
                    }
                }
                                
                /// <summary>Causes this object to clone the Field Values of the source object.</summary>
                /// <param name="sourceRecObj">The Source object from which to clone the existing object</param>
                /// <remarks>Causes this object to clone the Field Values of the source object.  The source object must be of the same class type.</remarks>

                public void tClone(object sourceRecObj)
                {
                    try
                    {
                        if (sourceRecObj != null)
                        {
                            // Only the short type names are compared, not the namespaces.
                            if (sourceRecObj.GetType().Name == this.GetType().Name)
                            {
                                // Copies through the record string, so the source values are
                                // re-parsed under this object's AutoTrimFields setting, not the
                                // source's.
                                this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                            }
                            else
                            {
                                // Cannot clone if not of the same object type
                                this.tRecBuffer = string.Empty;
                            }
                        }
                        else
                        {
                            // Cannot clone from nothing
                            this.tRecBuffer = string.Empty;
                        }
                    }
                    catch
                    {
                        // Any failure during the copy leaves this object cleared, as with a null
                        // or mismatched source.
                        this.tRecBuffer = string.Empty;
                    }
                }
                
                #endregion

            #endregion
        #endregion

        #region "Automatic Field Trimming"

            /// <summary>
            /// Trim removes whitespace at both ends, so a stored value can be shorter than its
            /// width. tRecBuffer pads it back when building the record.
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
        #endregion
        #region "Buffer Splitting"

            private string _recordToSplit;
            private short _nextStartField;

            private string _recordToBuild;

            #region "Combining"
                private void PrepAddToRecord()
                {
                    _recordToBuild = string.Empty;
                }

                /// <summary>
                /// A positive fieldLength pads the field to that width. Zero or less appends it as
                /// given.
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
            #endregion
            #region "Splitting"
                /// <summary>
                /// The cursor is one-based: 1 is the first character.
                /// </summary>
                private void PrepGetField(string entireRecord)
                {
                    _recordToSplit = entireRecord;
                    _nextStartField = 1;
                }

                private string GetField(short fieldLength)
                {
                    string returnValue = string.Empty;
                    try
                    {
                        // A cursor of -1 marks the record as used up, and every later call returns
                        // an empty string without reading.
                        if (_nextStartField > 0)
                        {
                            if (fieldLength > 0)
                            {
                                // Throws on a null record or when fewer than fieldLength
                                // characters remain. The catch below then returns an empty string
                                // and marks the record used up.
                                returnValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                                _nextStartField += fieldLength;

                                // Landing exactly one past the end also marks it used up. After
                                // Filler on a 227-character record the cursor is 228.
                                if (_nextStartField > _recordToSplit.Length)
                                {
                                    _nextStartField = -1;
                                }
                            }
                            else
                            {
                                // A zero or negative length takes everything from the cursor to
                                // the end.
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

                /// <summary>
                /// A shorter record is padded with spaces to smallestLength, and a longer one is
                /// returned whole. A smallestLength of zero or less returns the record as built.
                /// </summary>
                private string GetRecord(short smallestLength)
                {
                    string returnValue = string.Empty;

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

            #endregion

        # endregion
    }
}
