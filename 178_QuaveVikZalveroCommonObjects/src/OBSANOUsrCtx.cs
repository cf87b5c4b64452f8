using System;
using System.Reflection;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Wrapper for OBSANOUsrCtxRef
    /// - generated 8/24/2012 11:33:46 AM
    /// </summary>
    /// <remarks>
    /// Developer Notes:
    ///     This class was generated with the QuaveVik Template
    /// </remarks>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Generated Code")]
    [Serializable]
    public class OBSANOUsrCtx : IDisposable, IZalveroCommonObject
    {
        #region Private Class Member Attributes
        /// <summary>
        /// Set by Dispose, which does nothing on a second call.
        /// </summary>
        private bool _disposed;

        // Flag to determine whether or not fields are trimmed during operations
        private bool _autoTrimFields;

        // Common stuff for building and splitting
        private string _recordToSplit;
        /// <summary>
        /// This is the 1-based position of the next character GetField reads. It becomes -1 once
        /// the buffer is used up or a read has failed, and every GetField after that returns an
        /// empty string.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// This is reset to empty on every tRecBuffer read, so no text carries over from an earlier
        /// read.
        /// </summary>
        private string _recordToBuild;
        #endregion

        #region Public properties
        /// <summary>
        /// Flag to determine trimming of string fields during record operations.
        /// </summary>
        /// <remarks>
        /// When set to true, string fields will be auto-trimmed during operations.
        /// When set to false, all fields are padded to their original length.
        /// </remarks>
        public bool AutoTrimFields
        {
            get
            {
                return _autoTrimFields;
            }

            set
            {
                // The flag is stored before the round trip below because the field setters it runs
                // read the flag to choose between trimming and padding. Turning it on trims every
                // fixed field, leading spaces included. Turning it off pads each field back to its
                // full length. VarPortion keeps its text either way.
                _autoTrimFields = value;

                // Refresh the record buffer per the new flag
                this.tRecBuffer = this.tRecBuffer;
            }
        }

        /// <summary>
        /// Number of fields within the record.
        /// </summary>
        public int tFieldCount
        {
            get
            {
                return _fieldCount;
            }
        }

        /// <summary>
        /// Fixed length of the record.
        /// </summary>
        public short tFixedRecLen
        {
            get
            {
                return _fixedRecordLength;
            }
        }

        /// <summary>
        /// Entire record as a single buffer of fixed-length fields.
        /// </summary>
        /// <remarks>
        /// The VarPortion field is not padded and takes the remainder of the buffer.
        /// </remarks>
        public string tRecBuffer
        {
            get
            {
                PrepAddToRecord();

                for (short cntr = 0; cntr <= (this.tFieldCount - 1); cntr = (short)(cntr + 1))
                {
                    // The VarPortion test goes by name. tFieldName must keep returning exactly
                    // "VarPortion" for field 12, or that field would be padded and parsed as a
                    // fixed 16284-character slot.
                    if (tFieldName(cntr) != "VarPortion")
                    {
                        // Fixed fields are padded here rather than in AddToRecord. Setters already
                        // cap each value at its length and PadRight never shortens, so every field
                        // fills exactly its slot. Example: AgencyId "AB" becomes "AB" plus eight
                        // spaces at offsets 14 to 23.
                        AddToRecord(tGetFieldValue(cntr).PadRight(tFieldLength(cntr)), -1);
                    }
                    else
                    {
                        AddToRecord(tGetFieldValue(cntr), -1);
                    }
                }

                // The twelve fixed fields always total 100 characters. The result is therefore at
                // least tFixedRecLen long, and any VarPortion text follows from offset 100 on.
                return GetRecord(this.tFixedRecLen);
            }

            set
            {
                // Fields are read in number order using tFieldLength alone. tFieldStartPosition is
                // not consulted, so changing one length shifts every later field. If the buffer
                // ends inside a field, that field and all later ones come back empty, or all
                // spaces when AutoTrimFields is off. A null or empty buffer clears every field the
                // same way.
                PrepGetField(value);

                for (short cntr = 0; cntr <= (this.tFieldCount - 1); cntr = (short)(cntr + 1))
                {
                    if (tFieldName(cntr) != "VarPortion")
                    {
                        tSetFieldValue(cntr, GetField(tFieldLength(cntr)));
                    }
                    else
                    {
                        // Everything from offset 100 on becomes VarPortion. A buffer of exactly
                        // 100 characters leaves VarPortion empty, because GetField has already
                        // marked the end.
                        tSetFieldValue(cntr, GetField(-1));
                    }
                }
            }
        }

        public string CorrelationId
        {
            get
            {
                return _correlationId;
            }

            set
            {
                // A value longer than the field keeps only its first 10 characters and is not
                // trimmed, even with AutoTrimFields on. Shorter values are trimmed or padded
                // according to the flag. A null value throws on Length. Every fixed-field setter
                // below follows this rule with its own length.
                if (value.Length > 10)
                {
                    _correlationId = value.Substring(0, 10);
                }
                else
                {
                    _correlationId = GetAutoTrimmedField(value, 10);
                }
            }
        }

        public string QueryNum
        {
            get
            {
                return _queryNum;
            }

            set
            {
                if (value.Length > 2)
                {
                    _queryNum = value.Substring(0, 2);
                }
                else
                {
                    _queryNum = GetAutoTrimmedField(value, 2);
                }
            }
        }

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
                }
                else
                {
                    _seq = GetAutoTrimmedField(value, 2);
                }
            }
        }

        public string AgencyId
        {
            get
            {
                return _agencyId;
            }

            set
            {
                if (value.Length > 10)
                {
                    _agencyId = value.Substring(0, 10);
                }
                else
                {
                    _agencyId = GetAutoTrimmedField(value, 10);
                }
            }
        }

        public string OfficerId
        {
            get
            {
                return _officerId;
            }

            set
            {
                if (value.Length > 7)
                {
                    _officerId = value.Substring(0, 7);
                }
                else
                {
                    _officerId = GetAutoTrimmedField(value, 7);
                }
            }
        }

        public string StateORIFrom
        {
            get
            {
                return _stateORIFrom;
            }

            set
            {
                if (value.Length > 10)
                {
                    _stateORIFrom = value.Substring(0, 10);
                }
                else
                {
                    _stateORIFrom = GetAutoTrimmedField(value, 10);
                }
            }
        }

        public string DeviceIdFrom
        {
            get
            {
                return _deviceIdFrom;
            }

            set
            {
                if (value.Length > 10)
                {
                    _deviceIdFrom = value.Substring(0, 10);
                }
                else
                {
                    _deviceIdFrom = GetAutoTrimmedField(value, 10);
                }
            }
        }

        public string UnitId
        {
            get
            {
                return _unitId;
            }

            set
            {
                if (value.Length > 7)
                {
                    _unitId = value.Substring(0, 7);
                }
                else
                {
                    _unitId = GetAutoTrimmedField(value, 7);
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

        public string CreatedSec
        {
            get
            {
                return _createdSec;
            }

            set
            {
                if (value.Length > 2)
                {
                    _createdSec = value.Substring(0, 2);
                }
                else
                {
                    _createdSec = GetAutoTrimmedField(value, 2);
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
                if (value.Length > 28)
                {
                    _filler = value.Substring(0, 28);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 28);
                }
            }
        }

        public string VarPortion
        {
            get
            {
                return _varPortion;
            }

            set
            {
                // VarPortion is stored exactly as given: it is not capped, trimmed or padded,
                // whatever AutoTrimFields says. A null value is kept and adds nothing to the
                // buffer.
                _varPortion = value;
            }
        }
        #endregion

        #region Private Constants
        private short _fixedRecordLength = 100;
        private int _fieldCount = 13;
        #endregion

        #region Private Field Attributes
        /// <summary>
        /// Fields start as empty strings, not padded, even though AutoTrimFields starts false. Only
        /// an assignment pads a field, though tRecBuffer pads every field when it builds the
        /// record.
        /// </summary>
        private string _correlationId = String.Empty;
        private string _queryNum = String.Empty;
        private string _seq = String.Empty;
        private string _agencyId = String.Empty;
        private string _officerId = String.Empty;
        private string _stateORIFrom = String.Empty;
        private string _deviceIdFrom = String.Empty;
        private string _unitId = String.Empty;
        private string _createdDate = String.Empty;
        private string _createdTime = String.Empty;
        private string _createdSec = String.Empty;
        private string _filler = String.Empty;
        private string _varPortion = String.Empty;
        #endregion

        #region Constructors and Destructor
        /// <summary>
        /// Constructor for QuaveVik.Zalvero.Common.Objects.OBSANOUsrCtx
        /// </summary>
        /// <remarks>
        /// Developer Notes:
        /// This method was generated with the QuaveVik Template
        /// </remarks>
        public OBSANOUsrCtx()
        {
            // Nothing to initialize.
        }
        #endregion

        #region Interface Methods
        /// <summary>
        /// Interface method for IDispose.Dispose
        /// </summary>
        /// <remarks>
        /// Developer Notes:
        ///     This method was generated with the QuaveVik Template
        /// </remarks>
        public void Dispose()
        {
            //Cleanup objects and Set Flags
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Call to Dispose, so that it can be overridden by further classes.
        /// </summary>
        /// <param name="disposing"></param>
        /// <remarks>
        /// Developer Notes:
        ///     This method was generated with the QuaveVik Template
        /// </remarks>
        private void Dispose(bool disposing)
        {
            // Repeated calls find the flag set and do nothing.
            if (!_disposed)
            {
                //Cleanup Mananged Code
                _disposed = true;
            }
        }
        #endregion

        #region Field Methods and Attribute Properties
        /// <summary>
        /// Method to retrieve the field name at a given field number.
        /// </summary>
        /// <param name="fieldNumber">Field number within the record.</param>
        /// <returns>String of field name.</returns>
        /// <remarks>
        /// Developer Notes:
        /// Right-pad the return value to what ever padding is needed!
        /// (Note: Padding is available as a C# method.)
        /// </remarks>
        public string tFieldName(short fieldNumber)
        {
            // Field numbers 0 to 12 must match across every switch in this class, because
            // tRecBuffer pairs names, lengths and values by number alone. Numbers outside that
            // range get an empty name.
            switch (fieldNumber)
            {
                case 0: return ("CorrelationId");
                case 1: return ("QueryNum");
                case 2: return ("Seq");
                case 3: return ("AgencyId");
                case 4: return ("OfficerId");
                case 5: return ("StateORIFrom");
                case 6: return ("DeviceIdFrom");
                case 7: return ("UnitId");
                case 8: return ("CreatedDate");
                case 9: return ("CreatedTime");
                case 10: return ("CreatedSec");
                case 11: return ("Filler");
                case 12: return ("VarPortion");
                default: return (String.Empty);
            }
        }

        /// <summary>
        /// Method to retrieve the field number for a given field name.
        /// </summary>
        /// <param name="fieldName">Case-sensitive field name as string.</param>
        /// <returns>Field number of field.</returns>
        /// <remarks>
        /// Developer Notes:
        /// This method was generated with the QuaveVik Template
        /// </remarks>
        public short tFieldByName(String fieldName)
        {
            // Matching is exact and case-sensitive. Unknown names and null return -1.
            switch (fieldName)
            {
                case "CorrelationId": return (0);
                case "QueryNum": return (1);
                case "Seq": return (2);
                case "AgencyId": return (3);
                case "OfficerId": return (4);
                case "StateORIFrom": return (5);
                case "DeviceIdFrom": return (6);
                case "UnitId": return (7);
                case "CreatedDate": return (8);
                case "CreatedTime": return (9);
                case "CreatedSec": return (10);
                case "Filler": return (11);
                case "VarPortion": return (12);
                default: return (-1);
            }
        }

        /// <summary>
        /// Method to retrieve the field start position for a given field number.
        /// </summary>
        /// <param name="fieldNumber">Field number within the record.</param>
        /// <returns>Start position of the field within the record.</returns>
        /// <remarks>
        /// Developer Notes:
        /// This method was generated with the QuaveVik Template
        /// </remarks>
        public short tFieldStartPosition(short fieldNumber)
        {
            // These are zero-based offsets, each the previous start plus the previous length.
            // Example: AgencyId at 14 is Seq at 12 plus 2, and VarPortion at 100 is Filler at 72
            // plus 28. Unknown numbers return 0.
            switch (fieldNumber)
            {
                case 0: return (0);
                case 1: return (10);
                case 2: return (12);
                case 3: return (14);
                case 4: return (24);
                case 5: return (31);
                case 6: return (41);
                case 7: return (51);
                case 8: return (58);
                case 9: return (66);
                case 10: return (70);
                case 11: return (72);
                case 12: return (100);
                default: return (0);
            }
        }

        /// <summary>
        /// Method to retrieve a field's length for a given field number.
        /// </summary>
        /// <param name="fieldNumber">Field number within the record.</param>
        /// <returns>Length of the field.</returns>
        /// <remarks>
        /// Developer Notes:
        /// This method was generated with the QuaveVik Template
        /// </remarks>
        public short tFieldLength(short fieldNumber)
        {
            // The twelve fixed lengths sum to 100, which is tFixedRecLen. tRecBuffer treats
            // VarPortion as the rest of the buffer, whatever its entry here says. Unknown numbers
            // return 0.
            switch (fieldNumber)
            {
                case 0: return (10);
                case 1: return (2);
                case 2: return (2);
                case 3: return (10);
                case 4: return (7);
                case 5: return (10);
                case 6: return (10);
                case 7: return (7);
                case 8: return (8);
                case 9: return (4);
                case 10: return (2);
                case 11: return (28);
                case 12: return (16284);
                default: return (0);
            }
        }

        /// <summary>
        /// Method to retrieve the field value as a string for a given field number.
        /// </summary>
        /// <param name="fieldNumber">Field number within the record.</param>
        /// <returns>Trimmed string representation of the field.</returns>
        /// <remarks>
        /// Developer Notes:
        /// This method was generated with the QuaveVik Template
        /// </remarks>
        public string tGetFieldValue(short fieldNumber)
        {
            // The value is returned as stored. It is padded to the field length if it was assigned
            // with AutoTrimFields off, trimmed if the flag was on, and empty if the field was
            // never assigned.
            switch (fieldNumber)
            {
                case 0: return (CorrelationId);
                case 1: return (QueryNum);
                case 2: return (Seq);
                case 3: return (AgencyId);
                case 4: return (OfficerId);
                case 5: return (StateORIFrom);
                case 6: return (DeviceIdFrom);
                case 7: return (UnitId);
                case 8: return (CreatedDate);
                case 9: return (CreatedTime);
                case 10: return (CreatedSec);
                case 11: return (Filler);
                case 12: return (VarPortion);
                default: return (String.Empty);
            }
        }

        /// <summary>
        /// Method to set the field value for a given field number.
        /// </summary>
        /// <param name="fieldNumber">Field number within the record.</param>
        /// <param name="fieldValue">String value to be set.</param>
        /// <remarks>
        /// Developer Notes:
        /// This method was generated with the QuaveVik Template
        /// </remarks>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // Values pass through the property setters, so they are capped and trimmed or padded.
            // Unknown numbers change nothing.
            switch (fieldNumber)
            {
                case 0: CorrelationId = fieldValue; break;
                case 1: QueryNum = fieldValue; break;
                case 2: Seq = fieldValue; break;
                case 3: AgencyId = fieldValue; break;
                case 4: OfficerId = fieldValue; break;
                case 5: StateORIFrom = fieldValue; break;
                case 6: DeviceIdFrom = fieldValue; break;
                case 7: UnitId = fieldValue; break;
                case 8: CreatedDate = fieldValue; break;
                case 9: CreatedTime = fieldValue; break;
                case 10: CreatedSec = fieldValue; break;
                case 11: Filler = fieldValue; break;
                case 12: VarPortion = fieldValue; break;
            }
        }

        /// <summary>
        /// Method to clear all the record's fields.
        /// </summary>
        /// <remarks>
        /// Developer Notes:
        /// This method was generated with the QuaveVik Template
        /// </remarks>
        public void tClearRec()
        {
            // Afterwards each fixed field is empty with AutoTrimFields on, or all spaces at its
            // full length with it off. VarPortion becomes empty either way.
            for (short cntr = 0; cntr <= this.tFieldCount; cntr = (short)(cntr + 1))
            {
                tSetFieldValue(cntr, string.Empty);
            }
        }

        /// <summary>
        /// Method to clone either the same or a similar wrapper object.
        /// </summary>
        /// <param name="sourceRecObj">Source wrapper object that implements the tRecBuffer property.</param>
        /// <remarks>
        /// The wrapper is cloned by its buffer.
        /// Developer Notes:
        /// This method was generated with the QuaveVik Template
        /// </remarks>
        public void tClone(object sourceRecObj)
        {
            try
            {
                // The copy goes through tRecBuffer, so this instance's AutoTrimFields decides
                // trimming, not the source's. A null source, a type with another name, or any
                // failure during the copy clears this record instead of leaving its old values.
                if (sourceRecObj != null)
                {
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // Only the simple type name is compared, but the property is looked up on
                        // this type. A source of a different type that shares the name therefore
                        // fails in GetValue and ends in the catch.
                        this.tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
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
                this.tRecBuffer = string.Empty;
            }
        }
        #endregion

        #region Helper Methods
        /// <summary>
        /// Helper method to get a string value that is auto-trimmed prior to assignment.
        /// </summary>
        /// <param name="fieldValue">String value to auto-trim.</param>
        /// <param name="fieldLength">Length of the field.</param>
        /// <returns></returns>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // Trim removes leading as well as trailing white space. PadRight never shortens, so
            // callers must cut over-long values before calling this.
            if (_autoTrimFields)
            {
                return fieldValue.Trim();
            }
            else
            {
                return fieldValue.PadRight(fieldLength); ;
            }
        }

        #region Field Build Helper Methods
        /// <summary>
        /// Helper method to initialize the use of the public record builder.
        /// </summary>
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// Helper method to append a given field to the record buffer.
        /// </summary>
        /// <param name="field">Field to append.</param>
        /// <param name="fieldLength">Length of the field.</param>
        private void AddToRecord(string field, short fieldLength)
        {
            // Every call in this class passes -1, so text is appended exactly as given and any
            // padding is done by the callers.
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

        #region Field Get Helper Methods
        /// <summary>
        /// Helper method to initialize the use of the public field parser.
        /// </summary>
        /// <param name="entireRecord">An entire record buffer split using this public method.</param>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            // Positions are 1-based, and GetField subtracts one for Substring.
            _nextStartField = 1;
        }

        /// <summary>
        /// Helper method to parse out a single field from an entire record, by its length.
        /// </summary>
        /// <param name="fieldLength">
        /// Number of characters to parse out of the current position.
        /// Zero means assume the remainder of buffer.
        /// </param>
        /// <returns>Single field of the given length from the split record buffer.</returns>
        private string GetField(short fieldLength)
        {
            string returnValue = string.Empty;

            try
            {
                // Once the position is -1, every later field reads as empty without touching the
                // buffer.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Substring throws when the slot runs past the end of the buffer. The
                        // catch then returns empty and marks the end, so a field cut short by the
                        // buffer is dropped whole. Example: a 20-character buffer yields
                        // CorrelationId, QueryNum and Seq, while AgencyId (characters 15 to 24)
                        // and every later field come back empty.
                        returnValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;

                        // Reaching the exact end also marks it, which is why a 100-character
                        // buffer leaves VarPortion empty.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // Any length of zero or less, including the -1 used for VarPortion, takes
                        // the rest of the buffer.
                        returnValue = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                _nextStartField = -1;

                return (string.Empty);
            }

            return (returnValue);
        }

        #endregion

        private string GetRecord(short smallestLength)
        {
            string record = string.Empty;

            // Only a record shorter than the minimum is padded. A longer one, carrying VarPortion
            // text, is returned whole.
            if ((_recordToBuild.Length < smallestLength))
            {
                if (smallestLength > 0)
                {
                    record = (_recordToBuild.PadRight(smallestLength)).Substring(0, smallestLength);               
                }
                else
                // No minimum length
                {
                    record =  _recordToBuild;               
                }
            }
            else
            {
                record =  _recordToBuild;               
            }
            return record;
        }

        #endregion
    }
}
