using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Maps a record with a 1867-character fixed part followed by a variable tail, VarPortion,
    /// which takes whatever follows the fixed part. The field tables must agree: each start is the
    /// previous start plus the previous length. For example, filler2 starts at 1279, and 1279 + 588
    /// = 1867, where VarPortion begins.
    /// </summary>
    [Serializable()]
    public class rTest : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Covers only the five fixed fields (20+1247+8+4+588). VarPortion is not counted, so
        /// records with a tail are longer than this.
        /// </summary>
        private short   _fixedRecordLength      = 1867;
        /// <summary>
        /// Counts VarPortion too, so it is one more than the number of fixed fields.
        /// </summary>
        private int     _fieldCount             = 6;
        private bool    _autoTrimFields;

        #region Field Variables

            private string _permitnum = string.Empty;

            private string _filler1 = string.Empty;

            private string _modifieddate = string.Empty;

            private string _modifiedtime = string.Empty;

            private string _filler2 = string.Empty;

            private string _varPortion = string.Empty;

        #endregion

        #region Fields

            public string permitnum
            {
                get { return _permitnum; }
                set
                {
                    // A null value throws here. A value over 20 characters keeps its first 20 as
                    // is, with no trimming even when AutoTrimFields is on. Shorter values are
                    // padded or trimmed by GetAutoTrimmedField. The other fixed fields follow the
                    // same rule with their own widths.
                    if (value.Length > 20)
                    {
                        _permitnum = value.Substring(0, 20);
                    }
                    else
                    {
                        _permitnum = GetAutoTrimmedField(value, 20);
                    }
                }
            }

            public string filler1
            {
                get { return _filler1; }
                set
                {
                    if (value.Length > 1247)
                    {
                        _filler1 = value.Substring(0, 1247);
                    }
                    else
                    {
                        _filler1 = GetAutoTrimmedField(value, 1247);
                    }
                }
            }

            public string modifieddate
            {
                get { return _modifieddate; }
                set
                {
                    if (value.Length > 8)
                    {
                        _modifieddate = value.Substring(0, 8);
                    }
                    else
                    {
                        _modifieddate = GetAutoTrimmedField(value, 8);
                    }
                }
            }

            public string modifiedtime
            {
                get { return _modifiedtime; }
                set
                {
                    if (value.Length > 4)
                    {
                        _modifiedtime = value.Substring(0, 4);
                    }
                    else
                    {
                        _modifiedtime = GetAutoTrimmedField(value, 4);
                    }
                }
            }

            public string filler2
            {
                get { return _filler2; }
                set
                {
                    if (value.Length > 588)
                    {
                        _filler2 = value.Substring(0, 588);
                    }
                    else
                    {
                        _filler2 = GetAutoTrimmedField(value, 588);
                    }
                }
            }

            public string VarPortion
            {
                get { return _varPortion; }
                // Stored as given: no length cap, no padding, and no trimming; AutoTrimFields does
                // not apply. A null value is accepted and adds nothing when the record is built.
                set { _varPortion = value; }
            }

        #endregion

        //======================================================
        // For creating objects only
        //======================================================
        #region Create

            public rTest()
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
                    // Round-trips the record so every stored value passes through its setter again
                    // under the new mode. VarPortion comes back as it was, except that null
                    // becomes an empty string.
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
                get
                {
                    PrepAddToRecord();
                    for (short i = 0; i <= (this.tFieldCount - 1); i++)
                    {
                        // Fixed fields are padded to their widths so the tail always starts at
                        // offset 1867.
                        if (this.tFieldName(i) != "VarPortion")
                        {
                            AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
                        }
                        else if (this.tFieldName(i) == "VarPortion")
                        {
                            // The tail is appended as stored, with no padding.
                            AddToRecord(this.tGetFieldValue(i), -1);
                        }
                    }
                    // Returns at least 1867 characters. A record with a non-empty tail is returned
                    // at its full length, never cut.
                    return GetRecord(this.tFixedRecLen);
                }
                set
                {
                    // Fields must be read in field-number order. Each GetField continues from the
                    // previous one, and VarPortion, read last, takes the remainder.
                    PrepGetField(value);
                    for (short i = 0; i <= (this.tFieldCount - 1); i++)
                    {
                        if (this.tFieldName(i) != "VarPortion")
                        {
                            // A record shorter than this field's end leaves this field and every
                            // later one empty, VarPortion included.
                            this.tSetFieldValue(i, GetField(this.tFieldLength(i)));
                        }
                        else if (this.tFieldName(i) == "VarPortion")
                        {
                            // Passing -1 reads everything after the fixed part, so the 14517
                            // listed by tFieldLength does not limit the tail here. A record of
                            // exactly 1867 characters gives an empty VarPortion.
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
                    switch (fieldNumber)
                    {
                        case 0:
                            return "permitnum";
                        case 1:
                            return "filler1";
                        case 2:
                            return "modifieddate";
                        case 3:
                            return "modifiedtime";
                        case 4:
                            return "filler2";
                        case 5:
                            return "VarPortion";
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
                    switch (fieldName)
                    {
                        case "permitnum":
                            return 0;
                        case "filler1":
                            return 1;
                        case "modifieddate":
                            return 2;
                        case "modifiedtime":
                            return 3;
                        case "filler2":
                            return 4;
                        case "VarPortion":
                            return 5;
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
                    switch (fieldNumber)
                    {
                        case 0:
                            return 0;
                        case 1:
                            return 20;
                        case 2:
                            return 1267;
                        case 3:
                            return 1275;
                        case 4:
                            return 1279;
                        case 5:
                            // VarPortion starts where the fixed part ends.
                            return 1867;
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
                    switch (fieldNumber)
                    {
                        case 0:
                            return 20;
                        case 1:
                            return 1247;
                        case 2:
                            return 8;
                        case 3:
                            return 4;
                        case 4:
                            return 588;
                        case 5:
                            // tRecBuffer reads and writes the tail without using this length.
                            return 14517;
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
                            return this.permitnum;
                        case 1:
                            return this.filler1;
                        case 2:
                            return this.modifieddate;
                        case 3:
                            return this.modifiedtime;
                        case 4:
                            return this.filler2;
                        case 5:
                            return this.VarPortion;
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
                    // Numbers with no case leave every field unchanged.
                    switch (fieldNumber)
                    {
                        case 0:
                            this.permitnum = fieldValue;
                            break;
                        case 1:
                            this.filler1 = fieldValue;
                            break;
                        case 2:
                            this.modifieddate = fieldValue;
                            break;
                        case 3:
                            this.modifiedtime = fieldValue;
                            break;
                        case 4:
                            this.filler2 = fieldValue;
                            break;
                        case 5:
                            this.VarPortion = fieldValue;
                            break;
                        }
                    }

                    #endregion

                #region Record Management

                /// <summary>Clears this instance of any set values</summary>
                /// <remarks>Clears this instance of any set values</remarks>
                public void tClearRec()
                {
                    // The bound includes tFieldCount itself, but tSetFieldValue ignores 6, so only
                    // fields 0 to 5 change. Fixed fields become spaces of their width with
                    // AutoTrimFields off, or empty with it on. VarPortion always becomes empty.
                    for (short i = 0; i <= (this.tFieldCount); i++)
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
                            // Only the short type names are compared.
                            if (sourceRecObj.GetType().Name == this.GetType().Name)
                            {
                                // The copy goes through the record string, so the tail is carried
                                // over and the fixed fields are re-parsed under this object's
                                // AutoTrimFields.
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
                        // Any failure during the copy leaves this object cleared.
                        this.tRecBuffer = string.Empty;
                    }
                }
                
                #endregion

            #endregion
        #endregion

        #region "Automatic Field Trimming"

            /// <summary>
            /// Trim strips both ends, so stored values can be shorter than their widths. tRecBuffer
            /// pads them back.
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
                        // A cursor of -1 means the record is used up, and later calls return an
                        // empty string.
                        if (_nextStartField > 0)
                        {
                            if (fieldLength > 0)
                            {
                                // Throws on a null record or when fewer than fieldLength
                                // characters remain. The catch returns an empty string and marks
                                // the record used up.
                                returnValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                                _nextStartField += fieldLength;

                                // After filler2 on a 1867-character record the cursor is 1868,
                                // past the end, so VarPortion then reads empty.
                                if (_nextStartField > _recordToSplit.Length)
                                {
                                    _nextStartField = -1;
                                }
                            }
                            else
                            {
                                // Reads from the cursor to the end of the record. This is how
                                // VarPortion receives the tail.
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
                    string returnValue = string.Empty;

                    // A shorter record is padded with spaces to smallestLength. A longer one, such
                    // as a record with a tail, is returned whole.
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
