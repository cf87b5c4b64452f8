/*
 * Maps one 128-character fixed-width text record to twelve string fields and back. Each field
 * keeps its own private string, and its setter caps the value at the field's width, then pads it
 * with spaces or trims it, depending on AutoTrimFields. The index methods for name, number, start,
 * length, get and set all share the same 0-to-11 ordering. tRecBuffer walks that ordering: reading
 * it pads and joins the fields, and writing it slices the input left to right by width and passes
 * each slice through the matching setter. Cloning, clearing and switching the trim mode all reuse
 * those same paths.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable()]
    public class RunAlt : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Total record width, equal to the sum of the twelve field widths
        /// (32+7+2+2+3+8+4+7+8+4+7+44 = 128); tRecBuffer's getter pads any shorter result up to it.
        /// </summary>
        private short   _fixedRecordLength      = 128;
        /// <summary>
        /// Number of fields walked by tRecBuffer and tClearRec. It must match the cases 0 to 11 in
        /// every switch below, so adding a field means updating this count, the record width, the
        /// setter caps and all six index methods together.
        /// </summary>
        private int     _fieldCount             = 12;
        /// <summary>
        /// False by default, so a new object stores values padded to their full width; when true,
        /// setters store trimmed values instead.
        /// </summary>
        private bool    _autoTrimFields;

        #region Field Variables

            /// <summary>
            /// Backing values start as empty strings, not spaces, so a new object returns empty
            /// strings until a setter, tClearRec or tRecBuffer fills them.
            /// </summary>
            private string _gUID = string.Empty;

            private string _unitID = string.Empty;

            private string _primaryType = string.Empty;

            private string _alternateType = string.Empty;

            private string _jur = string.Empty;

            private string _createdDate = string.Empty;

            private string _createdTime = string.Empty;

            private string _createdID = string.Empty;

            private string _modifiedDate = string.Empty;

            private string _modifiedTime = string.Empty;

            private string _modifiedID = string.Empty;

            private string _filler = string.Empty;

        #endregion       

        #region Fields

            public string GUID
            {
                get { return _gUID; }
                set
                {
                    // Each property setter follows this pattern. A value longer than the width (32
                    // here) is cut to its leading characters as is, with no trimming, so a
                    // 40-character value keeps characters 1 to 32 even if they end in spaces. A
                    // null value throws on the Length check before anything is stored.
                    if (value.Length > 32)
                    {
                        _gUID = value.Substring(0, 32);
                    }
                    else
                    {
                        // At or under the width, the value is padded to 32 characters, or trimmed
                        // when AutoTrimFields is true, so a trimmed field can be shorter than its
                        // width; tRecBuffer's getter pads it back.
                        _gUID = GetAutoTrimmedField(value, 32);
                    }
                }
            }

            public string UnitID
            {
                get { return _unitID; }
                set
                {
                    if (value.Length > 7)
                    {
                        _unitID = value.Substring(0, 7);
                    }
                    else
                    {
                        _unitID = GetAutoTrimmedField(value, 7);
                    }
                }
            }

            public string PrimaryType
            {
                get { return _primaryType; }
                set
                {
                    if (value.Length > 2)
                    {
                        _primaryType = value.Substring(0, 2);
                    }
                    else
                    {
                        _primaryType = GetAutoTrimmedField(value, 2);
                    }
                }
            }

            public string AlternateType
            {
                get { return _alternateType; }
                set
                {
                    if (value.Length > 2)
                    {
                        _alternateType = value.Substring(0, 2);
                    }
                    else
                    {
                        _alternateType = GetAutoTrimmedField(value, 2);
                    }
                }
            }

            public string Jur
            {
                get { return _jur; }
                set
                {
                    if (value.Length > 3)
                    {
                        _jur = value.Substring(0, 3);
                    }
                    else
                    {
                        _jur = GetAutoTrimmedField(value, 3);
                    }
                }
            }

            public string CreatedDate
            {
                get { return _createdDate; }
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

            public string CreatedTime
            {
                get { return _createdTime; }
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

            public string CreatedID
            {
                get { return _createdID; }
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
                    // Filler is the last field, 44 wide, starting at offset 84, so the record ends
                    // at 84 + 44 = 128.
                    if (value.Length > 44)
                    {
                        _filler = value.Substring(0, 44);
                    }
                    else
                    {
                        _filler = GetAutoTrimmedField(value, 44);
                    }
                }
            }

        #endregion

        //======================================================
        // For creating objects only
        //======================================================
        #region Create

            public RunAlt()
            {
            }

        #endregion

        //======================================================
        // IDisposable Support
        //======================================================
        #region IDisposable Support
            private bool _disposed;

            /// <summary>
            /// The object holds only strings, so disposal just sets the flag below, and
            /// GC.SuppressFinalize keeps the runtime from finalizing it.
            /// </summary>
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
                    // The flag is stored before the round trip on the next line so that the
                    // re-split uses the new mode.
                    set { _autoTrimFields = value;
                    // Reading and writing tRecBuffer sends every stored value back through its
                    // setter under the new mode. For example, UnitID stored as "AB" plus five
                    // spaces becomes "AB" when the mode turns true, and goes back to seven
                    // characters when it turns false.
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
                    // Starts a new build so text from an earlier read is not carried over.
                    PrepAddToRecord();
                    for (short i = 0; i <= (this.tFieldCount - 1); i++)
                    {
                        if (this.tFieldName(i) != "VarPortion")
                        {
                            // Each value is padded to its width here, so trimmed fields still fill
                            // their whole slot and offsets line up with tFieldStartPosition. Since
                            // setters cap every value at its width, each slot comes out exactly
                            // that wide.
                            AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
                        }
                        else if (this.tFieldName(i) == "VarPortion")
                        {
                            AddToRecord(this.tGetFieldValue(i), -1);
                        }
                    }
                    // Pads the result to 128 if it is shorter; with the widths above, the joined
                    // fields already come to 128.
                    return GetRecord(this.tFixedRecLen);
                }
                set
                {
                    // Resets the split cursor to the first character; the cursor counts from one.
                    PrepGetField(value);
                    for (short i = 0; i <= (this.tFieldCount - 1); i++)
                    {
                        if (this.tFieldName(i) != "VarPortion")
                        {
                            // Slices are taken in field order without reading tFieldStartPosition;
                            // each position follows from the widths before it. For a 128-character
                            // input, GUID gets characters 1 to 32, UnitID gets 33 to 39, and so on
                            // until Filler takes 85 to 128. Characters past 128 are ignored. If
                            // the input ends partway through a field, that field and all later
                            // ones get empty strings, so a 100-character input fills up to
                            // ModifiedID and drops its last 16 characters. Empty or null input
                            // clears every field.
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
                    // Names match the property names exactly; numbers outside 0 to 11 return an
                    // empty string.
                    switch (fieldNumber)
                    {
                        case 0:
                            return "GUID";
                        case 1:
                            return "UnitID";
                        case 2:
                            return "PrimaryType";
                        case 3:
                            return "AlternateType";
                        case 4:
                            return "Jur";
                        case 5:
                            return "CreatedDate";
                        case 6:
                            return "CreatedTime";
                        case 7:
                            return "CreatedID";
                        case 8:
                            return "ModifiedDate";
                        case 9:
                            return "ModifiedTime";
                        case 10:
                            return "ModifiedID";
                        case 11:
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
                    // The match is case-sensitive, so "guid" returns -1 like any unknown name.
                    switch (fieldName)
                    {
                        case "GUID":
                            return 0;
                        case "UnitID":
                            return 1;
                        case "PrimaryType":
                            return 2;
                        case "AlternateType":
                            return 3;
                        case "Jur":
                            return 4;
                        case "CreatedDate":
                            return 5;
                        case "CreatedTime":
                            return 6;
                        case "CreatedID":
                            return 7;
                        case "ModifiedDate":
                            return 8;
                        case "ModifiedTime":
                            return 9;
                        case "ModifiedID":
                            return 10;
                        case "Filler":
                            return 11;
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
                    // Offsets count from zero, and each equals the previous offset plus the
                    // previous width; for example, UnitID starts at 32, after the 32-wide GUID. An
                    // unknown number also returns 0, the same as GUID, so check the number with
                    // tFieldName first if the difference matters.
                    switch (fieldNumber)
                    {
                        case 0:
                            return 0;
                        case 1:
                            return 32;
                        case 2:
                            return 39;
                        case 3:
                            return 41;
                        case 4:
                            return 43;
                        case 5:
                            return 46;
                        case 6:
                            return 54;
                        case 7:
                            return 58;
                        case 8:
                            return 65;
                        case 9:
                            return 73;
                        case 10:
                            return 77;
                        case 11:
                            return 84;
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
                    // These widths must equal the caps in the property setters. tRecBuffer pads
                    // and slices by them, so changing one without the others shifts every later
                    // field. Unknown numbers return 0.
                    switch (fieldNumber)
                    {
                        case 0:
                            return 32;
                        case 1:
                            return 7;
                        case 2:
                            return 2;
                        case 3:
                            return 2;
                        case 4:
                            return 3;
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
                            return 44;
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
                    // Returns the stored value as is, padded or trimmed according to the mode in
                    // force when it was set; unknown numbers give an empty string.
                    switch (fieldNumber)
                    {
                        case 0:
                            return this.GUID;
                        case 1:
                            return this.UnitID;
                        case 2:
                            return this.PrimaryType;
                        case 3:
                            return this.AlternateType;
                        case 4:
                            return this.Jur;
                        case 5:
                            return this.CreatedDate;
                        case 6:
                            return this.CreatedTime;
                        case 7:
                            return this.CreatedID;
                        case 8:
                            return this.ModifiedDate;
                        case 9:
                            return this.ModifiedTime;
                        case 10:
                            return this.ModifiedID;
                        case 11:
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
                    // Goes through the property setters, so the usual cap and pad or trim apply.
                    // Numbers outside 0 to 11 match no case and change nothing.
                    switch (fieldNumber)
                    {
                        case 0:
                            this.GUID = fieldValue;
                            break;
                        case 1:
                            this.UnitID = fieldValue;
                            break;
                        case 2:
                            this.PrimaryType = fieldValue;
                            break;
                        case 3:
                            this.AlternateType = fieldValue;
                            break;
                        case 4:
                            this.Jur = fieldValue;
                            break;
                        case 5:
                            this.CreatedDate = fieldValue;
                            break;
                        case 6:
                            this.CreatedTime = fieldValue;
                            break;
                        case 7:
                            this.CreatedID = fieldValue;
                            break;
                        case 8:
                            this.ModifiedDate = fieldValue;
                            break;
                        case 9:
                            this.ModifiedTime = fieldValue;
                            break;
                        case 10:
                            this.ModifiedID = fieldValue;
                            break;
                        case 11:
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
                    // Setting each field to empty leaves spaces of its full width when
                    // AutoTrimFields is false, or an empty string when it is true.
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
                            // Only the short type name is compared, so a type from another
                            // namespace with the same name passes this check. If the reflective
                            // read below then throws, the catch clears this object.
                            if (sourceRecObj.GetType().Name == this.GetType().Name)
                            {
                                // The source's record is read as text through reflection and split
                                // into this object's fields, so the copy takes this object's trim
                                // mode rather than the source's.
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
                        // A null source, a mismatched type and any exception all end the same way,
                        // clearing every field just as assigning an empty tRecBuffer does.
                        this.tRecBuffer = string.Empty;
                    }
                }
                
                #endregion

            #endregion
        #endregion

        #region "Automatic Field Trimming"

            /// <summary>
            /// Called only for values no longer than fieldLength. Trim removes spaces at both ends
            /// and the result is not padded, so with the flag on a field may be shorter than its
            /// width. With the flag off, PadRight brings the value to exactly fieldLength; for
            /// example, "AB" for UnitID becomes "AB" plus five spaces.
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

            /// <summary>
            /// Split state: the text being cut and a cursor into it that counts from one, set to -1
            /// once the text is used up or a cut fails.
            /// </summary>
            private string _recordToSplit;
            private short _nextStartField;

            /// <summary>
            /// Build state for the record assembled by tRecBuffer's getter. Both passes keep their
            /// progress in these instance fields, so one pass should finish before another starts
            /// on the same object.
            /// </summary>
            private string _recordToBuild;

            #region "Combining"
                private void PrepAddToRecord()
                {
                    _recordToBuild = string.Empty;
                }

                /// <summary>
                /// With a positive length the piece is padded to that length. tRecBuffer passes -1
                /// and pads the value itself, so here the piece is appended unchanged.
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
                private void PrepGetField(string entireRecord)
                {
                    _recordToSplit = entireRecord;
                    // Counts from one, so GetField subtracts 1 before calling Substring.
                    _nextStartField = 1;
                }

                private string GetField(short fieldLength)
                {
                    string returnValue = string.Empty;
                    try
                    {
                        // A cursor of -1 means the text is used up or an earlier cut failed, so
                        // this call and every later one return an empty string.
                        if (_nextStartField > 0)
                        {
                            if (fieldLength > 0)
                            {
                                // Throws when fewer than fieldLength characters remain or when the
                                // text is null; the catch turns either into an empty field.
                                returnValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                                _nextStartField += fieldLength;

                                // Once the cursor passes the end, as 129 does after Filler in a
                                // 128-character record, later calls return empty without trying a
                                // cut.
                                if (_nextStartField > _recordToSplit.Length)
                                {
                                    _nextStartField = -1;
                                }
                            }
                            else
                            {
                                // A zero or negative length takes everything from the cursor to
                                // the end of the text.
                                returnValue = _recordToSplit.Substring(_nextStartField - 1);
                                _nextStartField = -1;
                            }
                        }
                    }
                    catch
                    {
                        // A failed cut also stops every later cut, so one short field leaves the
                        // rest of the record empty.
                        _nextStartField = -1;
                        return string.Empty;
                    }

                    return returnValue;
                }

                private string GetRecord(short smallestLength)
                {
                    string returnValue = string.Empty;

                    // This only pads; a build longer than smallestLength is returned whole, not
                    // cut.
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
