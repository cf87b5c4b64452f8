/*
 * Packs and unpacks one 221-character fixed-width text record holding twenty string fields. Each
 * property setter cuts its value to the field's width, then either pads or trims it. The
 * tRecBuffer getter joins all fields in field-number order. Its setter slices a string back into
 * fields, using a 1-based cursor that PrepGetField and GetField share. The numbered t-methods map
 * a field number to its name, offset, width and value, and both loops use them. AutoTrimFields
 * switches the setters between right-padding and whitespace trimming, then re-runs every stored
 * value through the new mode.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Serialization carries the stored field strings in whatever padded or trimmed form the
    /// setters left them.
    /// </summary>
    [Serializable]
    public class ETRACK : IDisposable, IZalveroCommonObject
    {
        /// <summary>ETRACKDALC key numbers.</summary>
        public enum Keys : short { ETRACK_CitationNum_AgencyCode = 0 }

        #region Field Members
        // Propertied Variables - Private Copies
        private short _fixedRecordLength = 221;
        /// <summary>
        /// Bounds every loop over field numbers, and the switches below cover numbers 0 to 19. A
        /// smaller count would leave trailing fields out of packing; numbers past 19 add nothing.
        /// The 221 above is the sum of the twenty widths in tFieldLength (10+20+7+7+...+3+3+100).
        /// </summary>
        private int _fieldCount = 20;
        /// <summary>
        /// These start empty, and the setters keep each one no longer than its width, so a new
        /// instance packs to 221 spaces.
        /// </summary>
        private string _agencyCode = String.Empty;
        private string _citationNum = String.Empty;
        private string _officerPulledFor = String.Empty;
        private string _officerCreatedBy = String.Empty;
        private string _exportedYN = String.Empty;
        private string _voidedYN = String.Empty;
        private string _createdDate = String.Empty;
        private string _createdTime = String.Empty;
        private string _createdID = String.Empty;
        private string _modifiedDate = String.Empty;
        private string _modifiedTime = String.Empty;
        private string _modifiedID = String.Empty;
        private string _exportedDate = String.Empty;
        private string _exportedTime = String.Empty;
        private string _voidedDate = String.Empty;
        private string _voidedTime = String.Empty;
        private string _voidedID = String.Empty;
        private string _troop = String.Empty;
        private string _barracks = String.Empty;
        private string _filler = String.Empty;

        // Determines how fields in the _fixedRecordLength are handled
        // with regards to the fields being trimmed of white space
        // in the AutoTrimFields property.
        private bool _autoTrimFields;

        // Object is disposed?
        private bool _disposed;

        // Record origination
        private string _recordToSplit;
        /// <summary>
        /// Holds the 1-based position of the next unread character in _recordToSplit. It becomes -1
        /// once the record is used up or a slice fails; after that, GetField returns empty strings
        /// for the rest of the pass.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Accumulates the packed text from PrepAddToRecord, through the AddToRecord calls, until
        /// GetRecord returns it.
        /// </summary>
        private string _recordToBuild;
        #endregion

        #region Properties
        /// <summary>
        /// Determines how fields in the _fixedRecordLength are handled
        /// with regards to the fields being trimmed of white space.
        /// Set to true ONLY if the record is being used for database
        /// "inserts" as opposed to editing existing records as this
        /// could possibly be damaging or destructive to data
        /// integrity.
        /// </summary>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                // The mode is set before the self-assignment that follows. That assignment packs
                // the current values, then unpacks them through every setter, which now applies
                // the new mode. Trim strips both ends, so with trimming on, an AgencyCode of ' AB'
                // becomes 'AB' and is repacked as 'AB' plus 8 spaces, one column further left.
                _autoTrimFields = value;

                // Necessary to force re-packing the record with internal properties
                tRecBuffer = tRecBuffer;
            }
        }

        /// <summary>
        /// The number of fields (properties) in this record instance
        /// (minus this property).
        /// </summary>
        public int tFieldCount
        {
            get { return _fieldCount; }
        }

        /// <summary>
        /// The smallest record length expected for the fixed-width
        /// portion of this instance (including all trailing white-space).
        /// </summary>
        public short tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

        /// <summary>
        /// Get/set the record buffer.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                // Packing starts from an empty builder and appends fields in field-number order.
                // The order of the switch cases, not tFieldStartPosition, therefore decides where
                // each field lands.
                PrepAddToRecord();

                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    // No field in this class is named VarPortion, so every field takes this branch
                    // and is padded to its width.
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Stored values never exceed their width, so each padded piece is exactly
                        // tFieldLength(i) long. Passing -1 makes AddToRecord append it unchanged.
                        AddToRecord((tGetFieldValue(i)).PadRight(tFieldLength(i)), -1);
                    }
                    else
                        if (tFieldName(i) == "VarPortion")
                        {
                            AddToRecord(tGetFieldValue(i), -1);
                        }
                }

                // With every piece at full width the build is already 221 characters, matching the
                // offsets in tFieldStartPosition. GetRecord only pads a shorter build.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Resets the cursor to position 1; GetField relies on this before its first call.
                // Characters past position 221 of the input are never read.
                PrepGetField(value);

                // nextStartField will be set negative by getField at
                // the end of each complete pass
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Each slice passes through the property setter, so trimming or padding
                        // follows AutoTrimFields. A 30-character input fills AgencyCode and
                        // CitationNum, the cursor reaches 31 > 30 and becomes -1, and the other 18
                        // fields get empty strings. A 25-character input makes CitationNum's slice
                        // (offsets 10 to 29) throw inside GetField, which catches it and leaves
                        // that field and all later ones empty.
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    }
                    else
                        if (tFieldName(i) == "VarPortion")
                        {
                            tSetFieldValue(i, GetField(-1));
                        }
                }
            }
        }
        public string AgencyCode
        {
            get { return _agencyCode; }
            set
            {
                // A value longer than 10 is cut to 10 without trimming, even with AutoTrimFields
                // on, so '  ABCDEFGHIJ' (12 characters) is stored as '  ABCDEFGH'. Shorter values
                // go through GetAutoTrimmedField, and a null value throws at value.Length. The
                // other properties repeat this pattern with their own widths.
                if (value.Length > 10)
                {
                    _agencyCode = value.Substring(0, 10);
                }
                else
                {
                    _agencyCode = GetAutoTrimmedField(value, 10);
                }
            }
        }
        public string CitationNum
        {
            get { return _citationNum; }
            set
            {
                if (value.Length > 20)
                {
                    _citationNum = value.Substring(0, 20);
                }
                else
                {
                    _citationNum = GetAutoTrimmedField(value, 20);
                }
            }
        }
        public string OfficerPulledFor
        {
            get { return _officerPulledFor; }
            set
            {
                if (value.Length > 7)
                {
                    _officerPulledFor = value.Substring(0, 7);
                }
                else
                {
                    _officerPulledFor = GetAutoTrimmedField(value, 7);
                }
            }
        }
        public string OfficerCreatedBy
        {
            get { return _officerCreatedBy; }
            set
            {
                if (value.Length > 7)
                {
                    _officerCreatedBy = value.Substring(0, 7);
                }
                else
                {
                    _officerCreatedBy = GetAutoTrimmedField(value, 7);
                }
            }
        }
        public string ExportedYN
        {
            get { return _exportedYN; }
            set
            {
                if (value.Length > 1)
                {
                    _exportedYN = value.Substring(0, 1);
                }
                else
                {
                    _exportedYN = GetAutoTrimmedField(value, 1);
                }
            }
        }
        public string VoidedYN
        {
            get { return _voidedYN; }
            set
            {
                if (value.Length > 1)
                {
                    _voidedYN = value.Substring(0, 1);
                }
                else
                {
                    _voidedYN = GetAutoTrimmedField(value, 1);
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
        public string ExportedDate
        {
            get { return _exportedDate; }
            set
            {
                if (value.Length > 8)
                {
                    _exportedDate = value.Substring(0, 8);
                }
                else
                {
                    _exportedDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        public string ExportedTime
        {
            get { return _exportedTime; }
            set
            {
                if (value.Length > 4)
                {
                    _exportedTime = value.Substring(0, 4);
                }
                else
                {
                    _exportedTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        public string VoidedDate
        {
            get { return _voidedDate; }
            set
            {
                if (value.Length > 8)
                {
                    _voidedDate = value.Substring(0, 8);
                }
                else
                {
                    _voidedDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        public string VoidedTime
        {
            get { return _voidedTime; }
            set
            {
                if (value.Length > 4)
                {
                    _voidedTime = value.Substring(0, 4);
                }
                else
                {
                    _voidedTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        public string VoidedID
        {
            get { return _voidedID; }
            set
            {
                if (value.Length > 7)
                {
                    _voidedID = value.Substring(0, 7);
                }
                else
                {
                    _voidedID = GetAutoTrimmedField(value, 7);
                }
            }
        }
        public string Troop
        {
            get { return _troop; }
            set
            {
                if (value.Length > 3)
                {
                    _troop = value.Substring(0, 3);
                }
                else
                {
                    _troop = GetAutoTrimmedField(value, 3);
                }
            }
        }
        public string Barracks
        {
            get { return _barracks; }
            set
            {
                if (value.Length > 3)
                {
                    _barracks = value.Substring(0, 3);
                }
                else
                {
                    _barracks = GetAutoTrimmedField(value, 3);
                }
            }
        }
        public string Filler
        {
            get { return _filler; }
            set
            {
                // The 100-character tail at offset 121 is what brings the record to 221.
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

        #region Constructors
        /// <summary>
        /// Default constructor for the object.
        /// </summary>
        public ETRACK()
        {
        }
        #endregion

        /// <summary>
        /// Only sets the disposed flag. The instance holds only strings, numbers and flags, so a
        /// second call changes nothing.
        /// </summary>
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

        #region Common Interface Methods
        /// <summary>
        /// Maps a field number to its property name and returns an empty string for numbers outside
        /// 0 to 19. tRecBuffer compares these names with VarPortion when choosing how to pack.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return "AgencyCode";
                case 1: return "CitationNum";
                case 2: return "OfficerPulledFor";
                case 3: return "OfficerCreatedBy";
                case 4: return "ExportedYN";
                case 5: return "VoidedYN";
                case 6: return "CreatedDate";
                case 7: return "CreatedTime";
                case 8: return "CreatedID";
                case 9: return "ModifiedDate";
                case 10: return "ModifiedTime";
                case 11: return "ModifiedID";
                case 12: return "ExportedDate";
                case 13: return "ExportedTime";
                case 14: return "VoidedDate";
                case 15: return "VoidedTime";
                case 16: return "VoidedID";
                case 17: return "Troop";
                case 18: return "Barracks";
                case 19: return "Filler";
                default: return String.Empty;
            }
        }
        /// <summary>
        /// Reverses tFieldName with a case-sensitive match. An unknown name returns -1, which the
        /// other switches treat as out of range: an empty name and value, width 0, and an ignored
        /// write.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "AgencyCode": return 0;
                case "CitationNum": return 1;
                case "OfficerPulledFor": return 2;
                case "OfficerCreatedBy": return 3;
                case "ExportedYN": return 4;
                case "VoidedYN": return 5;
                case "CreatedDate": return 6;
                case "CreatedTime": return 7;
                case "CreatedID": return 8;
                case "ModifiedDate": return 9;
                case "ModifiedTime": return 10;
                case "ModifiedID": return 11;
                case "ExportedDate": return 12;
                case "ExportedTime": return 13;
                case "VoidedDate": return 14;
                case "VoidedTime": return 15;
                case "VoidedID": return 16;
                case "Troop": return 17;
                case "Barracks": return 18;
                case "Filler": return 19;
                default: return -1;
            }
        }
        /// <summary>
        /// Gives each field's zero-based offset, which equals the previous offset plus the previous
        /// width: CitationNum at 0+10=10, Filler at 118+3=121. Packing and unpacking here do not
        /// read these values, so they must be updated by hand whenever widths or field order
        /// change. An unknown number returns 0.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 0;
                case 1: return 10;
                case 2: return 30;
                case 3: return 37;
                case 4: return 44;
                case 5: return 45;
                case 6: return 46;
                case 7: return 54;
                case 8: return 58;
                case 9: return 65;
                case 10: return 73;
                case 11: return 77;
                case 12: return 84;
                case 13: return 92;
                case 14: return 96;
                case 15: return 104;
                case 16: return 108;
                case 17: return 115;
                case 18: return 118;
                case 19: return 121;
                default: return 0;
            }
        }
        /// <summary>
        /// The setters truncate to these same widths, and tRecBuffer pads and slices by them. A
        /// change must be matched in the property setter, in tFieldStartPosition and in the 221
        /// total.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 10;
                case 1: return 20;
                case 2: return 7;
                case 3: return 7;
                case 4: return 1;
                case 5: return 1;
                case 6: return 8;
                case 7: return 4;
                case 8: return 7;
                case 9: return 8;
                case 10: return 4;
                case 11: return 7;
                case 12: return 8;
                case 13: return 4;
                case 14: return 8;
                case 15: return 4;
                case 16: return 7;
                case 17: return 3;
                case 18: return 3;
                case 19: return 100;
                default: return 0;
            }
        }
        /// <summary>
        /// Reads through the public getters, so a value comes back padded or trimmed as it was
        /// stored. An unknown number returns an empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return this.AgencyCode;
                case 1: return this.CitationNum;
                case 2: return this.OfficerPulledFor;
                case 3: return this.OfficerCreatedBy;
                case 4: return this.ExportedYN;
                case 5: return this.VoidedYN;
                case 6: return this.CreatedDate;
                case 7: return this.CreatedTime;
                case 8: return this.CreatedID;
                case 9: return this.ModifiedDate;
                case 10: return this.ModifiedTime;
                case 11: return this.ModifiedID;
                case 12: return this.ExportedDate;
                case 13: return this.ExportedTime;
                case 14: return this.VoidedDate;
                case 15: return this.VoidedTime;
                case 16: return this.VoidedID;
                case 17: return this.Troop;
                case 18: return this.Barracks;
                case 19: return this.Filler;
                default: return String.Empty;
            }
        }
        /// <summary>
        /// Writes through the property setters, so truncation and the AutoTrimFields mode apply. An
        /// unknown number is silently ignored.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0: this.AgencyCode = fieldValue; break;
                case 1: this.CitationNum = fieldValue; break;
                case 2: this.OfficerPulledFor = fieldValue; break;
                case 3: this.OfficerCreatedBy = fieldValue; break;
                case 4: this.ExportedYN = fieldValue; break;
                case 5: this.VoidedYN = fieldValue; break;
                case 6: this.CreatedDate = fieldValue; break;
                case 7: this.CreatedTime = fieldValue; break;
                case 8: this.CreatedID = fieldValue; break;
                case 9: this.ModifiedDate = fieldValue; break;
                case 10: this.ModifiedTime = fieldValue; break;
                case 11: this.ModifiedID = fieldValue; break;
                case 12: this.ExportedDate = fieldValue; break;
                case 13: this.ExportedTime = fieldValue; break;
                case 14: this.VoidedDate = fieldValue; break;
                case 15: this.VoidedTime = fieldValue; break;
                case 16: this.VoidedID = fieldValue; break;
                case 17: this.Troop = fieldValue; break;
                case 18: this.Barracks = fieldValue; break;
                case 19: this.Filler = fieldValue; break;
            }
        }
        /// <summary>
        /// Each setter turns the empty string into either an empty value (trimming on) or spaces of
        /// the field's width (trimming off). Either way, the packed record becomes 221 spaces.
        /// </summary>
        public void tClearRec()
        {
            for (short i = 0; i <= tFieldCount - 1; i++)
            {
                tSetFieldValue(i, string.Empty);
            }
        }
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Only simple type names are compared. The source's tRecBuffer is then read by
                    // reflection and unpacked here, copying all fields at once. A null source, a
                    // name mismatch or any exception assigns an empty buffer; the first slice of
                    // that buffer fails, so every field is cleared as in tClearRec.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        tRecBuffer = String.Empty;
                    }
                }
                else
                {
                    tRecBuffer = String.Empty;
                }
            }
            catch
            {
                tRecBuffer = String.Empty;
            }
        }
        #endregion

        #region Common Record Construction Methods
        /// <summary>
        /// Every caller passes a value no longer than fieldLength. With trimming on, whitespace is
        /// stripped from both ends and the result may be shorter than the width. With trimming off,
        /// the value is padded to exactly fieldLength, so 'AB' at width 3 becomes 'AB '.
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
        /// <summary>
        /// Must run before the AddToRecord calls, or the previous pack's text would still be at the
        /// front of the build.
        /// </summary>
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }
        /// <summary>
        /// A positive fieldLength pads here. The tRecBuffer getter passes -1 because it has already
        /// padded.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            // Reduce _possible_ multiple function calls to "PadRight()"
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
            // 1-based position instead of ZERO
            _nextStartField = 1;
        }
        /// <summary>
        /// Returns the next fieldLength characters and moves the cursor past them; a width of zero
        /// or less takes the rest of the string. Once the cursor passes the end it becomes -1.
        /// Example: a 221-character record reaches Filler at cursor 122, and width 100 moves the
        /// cursor to 222 &gt; 221. A slice that runs past the end, or a null record, throws inside
        /// Substring; the catch sets -1 and returns an empty string.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string retVal = string.Empty;

            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        retVal = _recordToSplit.Substring((_nextStartField - 1), fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);

                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        retVal = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                _nextStartField = -1;
                return string.Empty;
            }

            return retVal;
        }
        /// <summary>
        /// Pads a build shorter than smallestLength up to that length; the Substring then keeps
        /// exactly smallestLength characters. A longer build is returned whole, not cut, and a
        /// length of zero or less leaves the build untouched.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string retVal = string.Empty;

            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    retVal = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    retVal = _recordToBuild;
                }
            }
            else
            {
                retVal = _recordToBuild;
            }

            return retVal;
        }
        #endregion
    }
}
