/*
 * Two record classes, ZalveroInternalRqString (13 fields, 77 characters) and IntStat (12 fields,
 * 430 characters), use the same code to turn a fixed-width text line into string properties and
 * back. Each property setter cuts a value to its field width. A shorter value is padded or trimmed
 * depending on AutoTrimFields. Reading tRecBuffer pads every value to its width and joins them in
 * index order. Assigning tRecBuffer splits the line from left to right with a cursor and passes
 * each piece back through the setters. The index-based switch members give access to fields by
 * position, and the build and split steps use scratch fields on the instance, so calls on one
 * object must not overlap.
 */
namespace QuaveVik.Zalvero.Common.Objects
{
    using System;

    /// <summary>
    /// Holds one 77-character record of 13 fields, laid out in the order of the field indexes 0 to
    /// 12.
    /// </summary>
    [Serializable]
    public class ZalveroInternalRqString: IDisposable, IZalveroCommonObject
    {
        #region Disposable
        /// <summary>
        /// Set by the first Dispose call; later calls find it true and change nothing further.
        /// </summary>
        private bool _disposed = false;
        #endregion //Disposable

        public ZalveroInternalRqString()
        {}
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
        private void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                this._disposed = true;
            }
        }

        #region ApplianceConfig
        /// <summary>
        /// Defaults to false, so a value shorter than its width is stored padded with spaces; when
        /// true it is stored trimmed. The line built by tRecBuffer is full width either way.
        /// </summary>
        public bool AutoTrimFields	// Trim spaces from fields that are not full length
        {
            get	{ return _autoTrimFields; }
            set 
            { 
                // The flag is stored first, then the round trip through tRecBuffer rebuilds the
                // full-width line and parses it again. That passes every value through its setter
                // under the new rule, e.g. MsgKey "AB  " becomes "AB" when the flag is turned on
                // and "AB" becomes "AB  " when it is turned off. The round trip also overwrites
                // the scratch buffers.
                _autoTrimFields = value; 
                // Force padding out fields since the prop has changed
                this.tRecBuffer = this.tRecBuffer;
            }
        }
        #endregion //ApplianceConfig

        #region tColumnCollection
        /// <summary>
        /// Fixed at 13, matching the cases in the field switches; the loops over fields run from 0
        /// to tFieldCount - 1.
        /// </summary>
        public int tFieldCount
        {
            get	{ return _fieldCount; }
        }

        /// <summary>
        /// 77 is the sum of the 13 widths from tFieldLength; the last field starts at 73 and is 4
        /// wide.
        /// </summary>
        public short tFixedRecLen
        {
            get	{ return _fixedRecordLength; }
        }

        /// <summary>
        /// The getter builds the fixed-width line and the setter parses one. Both use the
        /// per-instance scratch fields through the helpers below.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                PrepAddToRecord();	// Prepare for adding fields

                // Fields are appended in index order, so the order of the switch cases is the
                // layout; tFieldStartPosition is not consulted.
                for (short lngCnt = 0; lngCnt <= tFieldCount - 1; lngCnt++)
                {
                    // No field in this record is named VarPortion, so every value takes this
                    // padded branch.
                    if (this.tFieldName(lngCnt) != "VarPortion")
                    {
                        // PadRight widens a value to its width but never shortens it. The setters
                        // already cap each value at its width, so each piece is exactly that wide.
                        // The -1 tells AddToRecord not to pad again.
                        AddToRecord(this.tGetFieldValue(lngCnt).PadRight(this.tFieldLength(lngCnt)),  -1);
                    }
                    else if (this.tFieldName(lngCnt) == "VarPortion")
                    {
                        AddToRecord(this.tGetFieldValue(lngCnt),  -1);
                    }
                }

                // The joined pieces already total 77, so GetRecord normally returns them
                // unchanged; its padding matters only when the pieces come up short.
                return GetRecord(tFixedRecLen);	// Get entire record and pad out to fixed length if necessary
            }
            set
            {
                // Resets the cursor to position 1, so each assignment parses from the start of the
                // new line.
                PrepGetField(value);	// Prepare for splitting apart record

                for (short lngCnt = 0; lngCnt <= tFieldCount - 1; lngCnt++)
                {
                    if (this.tFieldName(lngCnt) != "VarPortion")
                    {
                        // GetField returns the next width characters and advances the cursor.
                        // Example: with a 30-character line, fields 0 to 6 fill positions 0 to 22.
                        // Field 7 needs positions 23 to 34, so the substring throws and fields 7
                        // to 12 become empty, and the 7 leftover characters are dropped.
                        // Characters beyond position 76 are ignored. Each piece then goes through
                        // its setter, so it is trimmed or padded.
                        this.tSetFieldValue(lngCnt, GetField(tFieldLength(lngCnt)));
                    }
                    else if (this.tFieldName(lngCnt) == "VarPortion")
                    {
                        // For a field named VarPortion, this would take the rest of the line from
                        // the cursor.
                        this.tSetFieldValue(lngCnt, GetField( - 1));
                    }
                }
            }
        }
        #endregion //tColumnCollection
        #region Properties
        /// <summary>
        /// Every property setter follows this rule. A value longer than the width is cut to its
        /// first width characters without trimming, even when AutoTrimFields is on. Otherwise
        /// GetAutoTrimmedField trims or pads it. Example with width 4: "ABCDE" stores "ABCD", and
        /// "AB" stores "AB  " or "AB". A null value throws NullReferenceException at value.Length.
        /// </summary>
        public string MsgKey
        {
            get { return _msgKey; }
            set
            {
                if (value.Length > 4)
                    _msgKey = value.Substring(0, 4);
                else
                    _msgKey = GetAutoTrimmedField(value, 4);
            }
        }
        /// <summary>
        /// Width 9, record positions 4 to 12.
        /// </summary>
        public string SenderOri
        {
            get { return _senderOri; }
            set
            {
                if (value.Length > 9)
                    _senderOri = value.Substring(0, 9);
                else
                    _senderOri = GetAutoTrimmedField(value, 9);
            }
        }
        /// <summary>
        /// Destination1 to Destination5 are five adjacent 2-character fields at positions 13 to 22.
        /// </summary>
        public string Destination1
        {
            get { return _destination1; }
            set
            {
                if (value.Length > 2)
                    _destination1 = value.Substring(0, 2);
                else
                    _destination1 = GetAutoTrimmedField(value, 2);
            }
        }
        public string Destination2
        {
            get { return _destination2; }
            set
            {
                if (value.Length > 2)
                    _destination2 = value.Substring(0, 2);
                else
                    _destination2 = GetAutoTrimmedField(value, 2);
            }
        }
        public string Destination3
        {
            get { return _destination3; }
            set
            {
                if (value.Length > 2)
                    _destination3 = value.Substring(0, 2);
                else
                    _destination3 = GetAutoTrimmedField(value, 2);
            }
        }
        public string Destination4
        {
            get { return _destination4; }
            set
            {
                if (value.Length > 2)
                    _destination4 = value.Substring(0, 2);
                else
                    _destination4 = GetAutoTrimmedField(value, 2);
            }
        }
        public string Destination5
        {
            get { return _destination5; }
            set
            {
                if (value.Length > 2)
                    _destination5 = value.Substring(0, 2);
                else
                    _destination5 = GetAutoTrimmedField(value, 2);
            }
        }
        /// <summary>
        /// Width 12, positions 23 to 34.
        /// </summary>
        public string LicPlateNumber
        {
            get { return _licPlateNumber; }
            set
            {
                if (value.Length > 12)
                    _licPlateNumber = value.Substring(0, 12);
                else
                    _licPlateNumber = GetAutoTrimmedField(value, 12);
            }
        }
        /// <summary>
        /// Width 4, positions 35 to 38.
        /// </summary>
        public string LicPlateYear
        {
            get { return _licPlateYear; }
            set
            {
                if (value.Length > 4)
                    _licPlateYear = value.Substring(0, 4);
                else
                    _licPlateYear = GetAutoTrimmedField(value, 4);
            }
        }
        /// <summary>
        /// Width 10, positions 39 to 48.
        /// </summary>
        public string LicPlateType
        {
            get { return _licPlateType; }
            set
            {
                if (value.Length > 10)
                    _licPlateType = value.Substring(0, 10);
                else
                    _licPlateType = GetAutoTrimmedField(value, 10);
            }
        }
        /// <summary>
        /// Width 20, positions 49 to 68, the widest field in this record.
        /// </summary>
        public string Vin
        {
            get { return _vin; }
            set
            {
                if (value.Length > 20)
                    _vin = value.Substring(0, 20);
                else
                    _vin = GetAutoTrimmedField(value, 20);
            }
        }
        /// <summary>
        /// Width 4, positions 69 to 72.
        /// </summary>
        public string VehMake
        {
            get { return _vehMake; }
            set
            {
                if (value.Length > 4)
                    _vehMake = value.Substring(0, 4);
                else
                    _vehMake = GetAutoTrimmedField(value, 4);
            }
        }
        /// <summary>
        /// Width 4, positions 73 to 76, the last field of the 77-character record.
        /// </summary>
        public string VehYr
        {
            get { return _vehYr; }
            set
            {
                if (value.Length > 4)
                    _vehYr = value.Substring(0, 4);
                else
                    _vehYr = GetAutoTrimmedField(value, 4);
            }
        }
        #endregion //Properties

        #region private fields
        /// <summary>
        /// Must equal the sum of the tFieldLength values. The getter pads a line up to this length
        /// but never cuts a line down to it.
        /// </summary>
        private short _fixedRecordLength = 77;
        /// <summary>
        /// Must match the number of cases in the field switches. A larger count would loop over
        /// indexes whose lookups return empty names and zero widths.
        /// </summary>
        private int _fieldCount = 13;
        /// <summary>
        /// Fields start as empty strings rather than padded ones, but tRecBuffer still pads them to
        /// full width on output.
        /// </summary>
        private string _msgKey = string.Empty; 
        private string _senderOri = string.Empty; 
        private string _destination1 = string.Empty; 
        private string _destination2 = string.Empty; 
        private string _destination3 = string.Empty; 
        private string _destination4 = string.Empty; 
        private string _destination5 = string.Empty; 
        private string _licPlateNumber = string.Empty; 
        private string _licPlateYear = string.Empty; 
        private string _licPlateType = string.Empty; 
        private string _vin = string.Empty; 
        private string _vehMake = string.Empty; 
        private string _vehYr = string.Empty; 
    #endregion //private fields

    #region tColumnCollection
        /// <summary>
        /// Maps an index to its property name; an index outside 0 to 12 gives an empty string.
        /// tRecBuffer uses the name only to test for VarPortion.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return "MsgKey";
                case 1: return "SenderOri";
                case 2: return "Destination1";
                case 3: return "Destination2";
                case 4: return "Destination3";
                case 5: return "Destination4";
                case 6: return "Destination5";
                case 7: return "LicPlateNumber";
                case 8: return "LicPlateYear";
                case 9: return "LicPlateType";
                case 10: return "Vin";
                case 11: return "VehMake";
                case 12: return "VehYr";
                default: return string.Empty;
            }
        }

        /// <summary>
        /// Inverse of tFieldName. The string switch is case-sensitive, so an unknown or differently
        /// cased name returns -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "MsgKey": return 0;
                case "SenderOri": return 1;
                case "Destination1": return 2;
                case "Destination2": return 3;
                case "Destination3": return 4;
                case "Destination4": return 5;
                case "Destination5": return 6;
                case "LicPlateNumber": return 7;
                case "LicPlateYear": return 8;
                case "LicPlateType": return 9;
                case "Vin": return 10;
                case "VehMake": return 11;
                case "VehYr": return 12;
                default: return -1;
            }
        }

        /// <summary>
        /// Zero-based offsets, each equal to the previous start plus the previous width, e.g. 23 +
        /// 12 = 35 for LicPlateYear. An unknown index returns 0, the same as field 0.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 0;
                case 1: return 4;
                case 2: return 13;
                case 3: return 15;
                case 4: return 17;
                case 5: return 19;
                case 6: return 21;
                case 7: return 23;
                case 8: return 35;
                case 9: return 39;
                case 10: return 49;
                case 11: return 69;
                case 12: return 73;
                default: return 0;
            }
        }

        /// <summary>
        /// These widths drive both building and splitting, so changing one shifts every later field
        /// in both directions. The change has to be matched in the property's cap,
        /// tFieldStartPosition and tFixedRecLen. Unknown indexes return 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 4;
                case 1: return 9;
                case 2: return 2;
                case 3: return 2;
                case 4: return 2;
                case 5: return 2;
                case 6: return 2;
                case 7: return 12;
                case 8: return 4;
                case 9: return 10;
                case 10: return 20;
                case 11: return 4;
                case 12: return 4;
                default: return 0;
            }
        }

        /// <summary>
        /// Returns the value as stored, which may be trimmed or still empty; tRecBuffer pads it
        /// when it builds a line.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return this.MsgKey;
                case 1: return this.SenderOri;
                case 2: return this.Destination1;
                case 3: return this.Destination2;
                case 4: return this.Destination3;
                case 5: return this.Destination4;
                case 6: return this.Destination5;
                case 7: return this.LicPlateNumber;
                case 8: return this.LicPlateYear;
                case 9: return this.LicPlateType;
                case 10: return this.Vin;
                case 11: return this.VehMake;
                case 12: return this.VehYr;
                default: return string.Empty;
            }
        }

        /// <summary>
        /// Goes through the property setters, so the value is capped and trimmed or padded; an
        /// unknown index is ignored without error.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0: this.MsgKey = fieldValue; break;
                case 1: this.SenderOri = fieldValue; break;
                case 2: this.Destination1 = fieldValue; break;
                case 3: this.Destination2 = fieldValue; break;
                case 4: this.Destination3 = fieldValue; break;
                case 5: this.Destination4 = fieldValue; break;
                case 6: this.Destination5 = fieldValue; break;
                case 7: this.LicPlateNumber = fieldValue; break;
                case 8: this.LicPlateYear = fieldValue; break;
                case 9: this.LicPlateType = fieldValue; break;
                case 10: this.Vin = fieldValue; break;
                case 11: this.VehMake = fieldValue; break;
                case 12: this.VehYr = fieldValue; break;
                default: break;
            }
        }

        /// <summary>
        /// Each field passes through its setter, so a cleared field holds spaces to its width when
        /// AutoTrimFields is off and an empty string when it is on.
        /// </summary>
        public void tClearRec()
        {
            // Clear all the fields
            for (short lngCnt = 0; lngCnt <= this.tFieldCount - 1; lngCnt++)
            {
                this.tSetFieldValue(lngCnt, string.Empty);
            }
        }

        /// <summary>
        /// Copies by reading the source's tRecBuffer and parsing that line here, so values are
        /// stored again under this instance's AutoTrimFields, not the source's.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the simple type name is compared. A same-named type from another
                    // namespace passes this check, but this type's PropertyInfo then fails when
                    // read on it, and the catch clears the record.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        this.tRecBuffer = (String)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // A source of another type clears this record rather than leaving the old
                        // values.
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
                // Any failure during the copy also leaves every field cleared.
                this.tRecBuffer = string.Empty;
            }
        }
        #endregion //tColumnCollection
        #region helpers
        /// <summary>
        /// Called only for values no longer than fieldLength, so PadRight fills to exactly the
        /// width. Trim removes whitespace at both ends, so leading spaces are lost too when
        /// AutoTrimFields is on.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // Check for auto trim spaces option
            if (_autoTrimFields == true)
            {
                return fieldValue.Trim();
            }
            else
            {
                return fieldValue.PadRight(fieldLength);
            }
        }
        #region AddToRecord
        private void PrepAddToRecord()
        {
            // Starts a new build, so output from an earlier read of tRecBuffer is not appended to.
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// A positive fieldLength pads the piece, and zero or a negative value appends it as given.
        /// PadRight never truncates, so an over-long piece keeps its full length.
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
        #endregion //AddToRecord
        #region GetField
        private void PrepGetField(string entireRecord)
        {
            // The cursor is 1-based: 1 means index 0, and -1 marks the record as used up.
            _recordToSplit = entireRecord;
            _nextStartField = 1;		// Begin first field at start of record
        }

        private string GetField(short fieldLength)
        {
            string const_GetField = string.Empty;
            try
            {
                // Once the cursor is -1, every later call returns an empty string.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Throws when fewer than fieldLength characters remain or when the record
                        // is null; the catch turns that into an empty field.
                        const_GetField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        // Example: for a 77-character line, the cursor before the last field is
                        // 74, and adding width 4 gives 78, which exceeds 77, so the cursor becomes
                        // -1.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // Takes everything from the cursor to the end, a length of Length -
                        // (cursor - 1).
                        const_GetField = _recordToSplit.Substring(_nextStartField - 1, _recordToSplit.Length - _nextStartField + 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Stops all further splitting, so a field that runs past the end empties every
                // later field as well.
                _nextStartField = -1;
                return string.Empty;
            }

            return const_GetField;
        }
        #endregion //GetField
        #region GetRecord
        /// <summary>
        /// Pads a short record up to smallestLength, and the Substring after PadRight keeps exactly
        /// that length. A record already that long or longer, or a non-positive smallestLength, is
        /// returned unchanged.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string getRecord;

            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    getRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    getRecord = _recordToBuild;
                }
            }
            else
            {
                getRecord = _recordToBuild;
            }

            return getRecord;
        }
        #endregion //GetRecord
        #endregion //helpers

        #region Private Fields
        /// <summary>
        /// False by default, so a new instance stores short values padded.
        /// </summary>
        private bool _autoTrimFields;
        private string _recordToSplit;
        /// <summary>
        /// Next 1-based read position, or -1 once splitting has ended; PrepGetField sets it and
        /// GetField advances it.
        /// </summary>
        private short _nextStartField;
        private string _recordToBuild;
        #endregion //Private Fields
    }
}

namespace QuaveVik.Zalvero.Common.Objects
{
    using System;

    /// <summary>
    /// Represents the INT_STAT record type
    /// </summary>
    [Serializable]
    public class IntStat: IDisposable, IZalveroCommonObject
    {
        #region Disposable
        /// <summary>
        /// Works as in the other class: the first Dispose sets it and later calls change nothing.
        /// </summary>
        private bool _disposed = false;
        #endregion //Disposable

        public IntStat()
        {}
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
        private void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                this._disposed = true;
            }
        }

        #region ApplianceConfig
        /// <summary>
        /// Same rule here: the flag is off by default, so InterfaceStatus "A" is stored as "A "
        /// with width 2.
        /// </summary>
        public bool AutoTrimFields	// Trim spaces from fields that are not full length
        {
            get	{ return _autoTrimFields; }
            set 
            { 
                // Set before the round trip so that the parse of all 12 fields applies the new
                // setting.
                _autoTrimFields = value; 
                // Force padding out fields since the prop has changed
                this.tRecBuffer = this.tRecBuffer;
            }
        }
        #endregion //ApplianceConfig

        #region tColumnCollection
        /// <summary>
        /// 12 fields, indexes 0 to 11.
        /// </summary>
        public int tFieldCount
        {
            get	{ return _fieldCount; }
        }

        /// <summary>
        /// 430 = 32+3+255+2+8+4+7+8+4+7+10+90, the sum of the widths in tFieldLength.
        /// </summary>
        public short tFixedRecLen
        {
            get	{ return _fixedRecordLength; }
        }

        /// <summary>
        /// Builds or parses a 430-character line with the same helpers and scratch fields as the
        /// other class.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                PrepAddToRecord();	// Prepare for adding fields

                // Every value is padded to its width, so a new instance with all-empty fields
                // produces a 430-character line of spaces.
                for (short lngCnt = 0; lngCnt <= tFieldCount - 1; lngCnt++)
                {
                    if (this.tFieldName(lngCnt) != "VarPortion")
                    {
                        // The setters cap values at their widths, so each piece is exactly its
                        // width; the padding here restores the width of trimmed values.
                        AddToRecord(this.tGetFieldValue(lngCnt).PadRight(this.tFieldLength(lngCnt)),  -1);
                    }
                    else if (this.tFieldName(lngCnt) == "VarPortion")
                    {
                        AddToRecord(this.tGetFieldValue(lngCnt),  -1);
                    }
                }

                // The pieces already total 430, so GetRecord normally adds no padding.
                return GetRecord(tFixedRecLen);	// Get entire record and pad out to fixed length if necessary
            }
            set
            {
                // A line longer than 430 characters is read only up to position 429; the rest is
                // ignored.
                PrepGetField(value);	// Prepare for splitting apart record

                for (short lngCnt = 0; lngCnt <= tFieldCount - 1; lngCnt++)
                {
                    if (this.tFieldName(lngCnt) != "VarPortion")
                    {
                        // As in ZalveroInternalRqString, a short line empties the field that runs past
                        // its end and all later ones. Example: a 300-character line fills fields
                        // through CreatedDate, which ends at 300, and CreatedTime onward become
                        // empty.
                        this.tSetFieldValue(lngCnt, GetField(tFieldLength(lngCnt)));
                    }
                    else if (this.tFieldName(lngCnt) == "VarPortion")
                    {
                        // Reached only for a field named VarPortion, which this record does not
                        // define.
                        this.tSetFieldValue(lngCnt, GetField( - 1));
                    }
                }
            }
        }
        #endregion //tColumnCollection
        #region Properties
        /// <summary>
        /// Width 32, positions 0 to 31.
        /// </summary>
        public string InterfaceId
        {
            get { return _interfaceId; }
            set
            {
                if (value.Length > 32)
                    _interfaceId = value.Substring(0, 32);
                else
                    _interfaceId = GetAutoTrimmedField(value, 32);
            }
        }
        /// <summary>
        /// Width 3, positions 32 to 34.
        /// </summary>
        public string InterfaceType
        {
            get { return _interfaceType; }
            set
            {
                if (value.Length > 3)
                    _interfaceType = value.Substring(0, 3);
                else
                    _interfaceType = GetAutoTrimmedField(value, 3);
            }
        }
        /// <summary>
        /// Width 255, positions 35 to 289; a longer value keeps its first 255 characters.
        /// </summary>
        public string WorkstationId
        {
            get { return _workstationId; }
            set
            {
                if (value.Length > 255)
                    _workstationId = value.Substring(0, 255);
                else
                    _workstationId = GetAutoTrimmedField(value, 255);
            }
        }
        /// <summary>
        /// Width 2, positions 290 to 291.
        /// </summary>
        public string InterfaceStatus
        {
            get { return _interfaceStatus; }
            set
            {
                if (value.Length > 2)
                    _interfaceStatus = value.Substring(0, 2);
                else
                    _interfaceStatus = GetAutoTrimmedField(value, 2);
            }
        }
        /// <summary>
        /// Width 8, positions 292 to 299; stored as text with no date check.
        /// </summary>
        public string CreatedDate
        {
            get { return _createdDate; }
            set
            {
                if (value.Length > 8)
                    _createdDate = value.Substring(0, 8);
                else
                    _createdDate = GetAutoTrimmedField(value, 8);
            }
        }
        /// <summary>
        /// Width 4, positions 300 to 303; stored as text with no time check.
        /// </summary>
        public string CreatedTime
        {
            get { return _createdTime; }
            set
            {
                if (value.Length > 4)
                    _createdTime = value.Substring(0, 4);
                else
                    _createdTime = GetAutoTrimmedField(value, 4);
            }
        }
        /// <summary>
        /// Width 7, positions 304 to 310.
        /// </summary>
        public string CreatedID
        {
            get { return _createdID; }
            set
            {
                if (value.Length > 7)
                    _createdID = value.Substring(0, 7);
                else
                    _createdID = GetAutoTrimmedField(value, 7);
            }
        }
        /// <summary>
        /// Width 8, positions 311 to 318.
        /// </summary>
        public string ModifiedDate
        {
            get { return _modifiedDate; }
            set
            {
                if (value.Length > 8)
                    _modifiedDate = value.Substring(0, 8);
                else
                    _modifiedDate = GetAutoTrimmedField(value, 8);
            }
        }
        /// <summary>
        /// Width 4, positions 319 to 322.
        /// </summary>
        public string ModifiedTime
        {
            get { return _modifiedTime; }
            set
            {
                if (value.Length > 4)
                    _modifiedTime = value.Substring(0, 4);
                else
                    _modifiedTime = GetAutoTrimmedField(value, 4);
            }
        }
        /// <summary>
        /// Width 7, positions 323 to 329.
        /// </summary>
        public string ModifiedID
        {
            get { return _modifiedID; }
            set
            {
                if (value.Length > 7)
                    _modifiedID = value.Substring(0, 7);
                else
                    _modifiedID = GetAutoTrimmedField(value, 7);
            }
        }
        /// <summary>
        /// Width 10, positions 330 to 339.
        /// </summary>
        public string Version
        {
            get { return _version; }
            set
            {
                if (value.Length > 10)
                    _version = value.Substring(0, 10);
                else
                    _version = GetAutoTrimmedField(value, 10);
            }
        }
        /// <summary>
        /// Width 90, positions 340 to 429, the last field; it is parsed and rebuilt like any other
        /// field.
        /// </summary>
        public string Filler
        {
            get { return _filler; }
            set
            {
                if (value.Length > 90)
                    _filler = value.Substring(0, 90);
                else
                    _filler = GetAutoTrimmedField(value, 90);
            }
        }
        #endregion //Properties

        #region private fields
        /// <summary>
        /// Must equal the sum of the widths, 430.
        /// </summary>
        private short _fixedRecordLength = 430;
        /// <summary>
        /// Must match the 12 cases in each field switch.
        /// </summary>
        private int _fieldCount = 12;
        private string _interfaceId = string.Empty; 
        private string _interfaceType = string.Empty; 
        private string _workstationId = string.Empty; 
        private string _interfaceStatus = string.Empty; 
        private string _createdDate = string.Empty; 
        private string _createdTime = string.Empty; 
        private string _createdID = string.Empty; 
        private string _modifiedDate = string.Empty; 
        private string _modifiedTime = string.Empty; 
        private string _modifiedID = string.Empty; 
        private string _version = string.Empty; 
        private string _filler = string.Empty; 
    #endregion //private fields

    #region tColumnCollection
        /// <summary>
        /// Indexes 0 to 11 map to names; any other index returns an empty string.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return "InterfaceId";
                case 1: return "InterfaceType";
                case 2: return "WorkstationId";
                case 3: return "InterfaceStatus";
                case 4: return "CreatedDate";
                case 5: return "CreatedTime";
                case 6: return "CreatedID";
                case 7: return "ModifiedDate";
                case 8: return "ModifiedTime";
                case 9: return "ModifiedID";
                case 10: return "Version";
                case 11: return "Filler";
                default: return string.Empty;
            }
        }

        /// <summary>
        /// Case-sensitive lookup; unknown names return -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "InterfaceId": return 0;
                case "InterfaceType": return 1;
                case "WorkstationId": return 2;
                case "InterfaceStatus": return 3;
                case "CreatedDate": return 4;
                case "CreatedTime": return 5;
                case "CreatedID": return 6;
                case "ModifiedDate": return 7;
                case "ModifiedTime": return 8;
                case "ModifiedID": return 9;
                case "Version": return 10;
                case "Filler": return 11;
                default: return -1;
            }
        }

        /// <summary>
        /// Zero-based offsets, e.g. WorkstationId starts at 35 and ends at 289, so InterfaceStatus
        /// starts at 290. Unknown indexes return 0.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 0;
                case 1: return 32;
                case 2: return 35;
                case 3: return 290;
                case 4: return 292;
                case 5: return 300;
                case 6: return 304;
                case 7: return 311;
                case 8: return 319;
                case 9: return 323;
                case 10: return 330;
                case 11: return 340;
                default: return 0;
            }
        }

        /// <summary>
        /// Changing a width shifts all later fields and has to be matched in the setter cap, the
        /// start table and the 430 total.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 32;
                case 1: return 3;
                case 2: return 255;
                case 3: return 2;
                case 4: return 8;
                case 5: return 4;
                case 6: return 7;
                case 7: return 8;
                case 8: return 4;
                case 9: return 7;
                case 10: return 10;
                case 11: return 90;
                default: return 0;
            }
        }

        /// <summary>
        /// Returns stored values, which are trimmed when AutoTrimFields is on.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return this.InterfaceId;
                case 1: return this.InterfaceType;
                case 2: return this.WorkstationId;
                case 3: return this.InterfaceStatus;
                case 4: return this.CreatedDate;
                case 5: return this.CreatedTime;
                case 6: return this.CreatedID;
                case 7: return this.ModifiedDate;
                case 8: return this.ModifiedTime;
                case 9: return this.ModifiedID;
                case 10: return this.Version;
                case 11: return this.Filler;
                default: return string.Empty;
            }
        }

        /// <summary>
        /// Unknown indexes are ignored; known ones go through the capping setters.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0: this.InterfaceId = fieldValue; break;
                case 1: this.InterfaceType = fieldValue; break;
                case 2: this.WorkstationId = fieldValue; break;
                case 3: this.InterfaceStatus = fieldValue; break;
                case 4: this.CreatedDate = fieldValue; break;
                case 5: this.CreatedTime = fieldValue; break;
                case 6: this.CreatedID = fieldValue; break;
                case 7: this.ModifiedDate = fieldValue; break;
                case 8: this.ModifiedTime = fieldValue; break;
                case 9: this.ModifiedID = fieldValue; break;
                case 10: this.Version = fieldValue; break;
                case 11: this.Filler = fieldValue; break;
                default: break;
            }
        }

        /// <summary>
        /// As in ZalveroInternalRqString, cleared fields are full-width spaces unless AutoTrimFields is
        /// on.
        /// </summary>
        public void tClearRec()
        {
            // Clear all the fields
            for (short lngCnt = 0; lngCnt <= this.tFieldCount - 1; lngCnt++)
            {
                // The loop bound comes from tFieldCount, so all 12 fields, including Filler, are
                // reset.
                this.tSetFieldValue(lngCnt, string.Empty);
            }
        }

        /// <summary>
        /// Same copy rules as ZalveroInternalRqString.tClone: values are re-parsed under this
        /// instance's trim setting, and null, a name mismatch or any exception clears the record.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the simple Name is compared, so a subclass of IntStat fails this check
                    // and the record is cleared.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // The source's own getter builds its 430-character line, which this
                        // instance then splits.
                        this.tRecBuffer = (String)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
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
        #endregion //tColumnCollection
        #region helpers
        /// <summary>
        /// Reached only when the value fits the width, so PadRight always yields exactly
        /// fieldLength characters.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // Check for auto trim spaces option
            if (_autoTrimFields == true)
            {
                return fieldValue.Trim();
            }
            else
            {
                return fieldValue.PadRight(fieldLength);
            }
        }
        #region AddToRecord
        private void PrepAddToRecord()
        {
            // Must run before the appends, or the previous line would be extended past 430.
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// Both callers pass -1 and pad the pieces themselves, so pieces are appended unpadded
        /// here.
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
        #endregion //AddToRecord
        #region GetField
        private void PrepGetField(string entireRecord)
        {
            // Parsing reads this copy of the line; assigning tRecBuffer again replaces it and
            // restarts at position 1.
            _recordToSplit = entireRecord;
            _nextStartField = 1;		// Begin first field at start of record
        }

        private string GetField(short fieldLength)
        {
            string const_GetField = string.Empty;
            try
            {
                // After any field fails, the cursor stays -1 for the rest of the pass.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Example: for InterfaceType the cursor is 33, so indexes 32 to 34 are
                        // read and the cursor moves to 36.
                        const_GetField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        // A line exactly 430 long ends here with cursor 341 + 90 = 431, which
                        // marks it as used up.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // Takes the rest of the line from the cursor, then splitting stops.
                        const_GetField = _recordToSplit.Substring(_nextStartField - 1, _recordToSplit.Length - _nextStartField + 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Also reached for a null line, so assigning null to tRecBuffer empties every
                // field.
                _nextStartField = -1;
                return string.Empty;
            }

            return const_GetField;
        }
        #endregion //GetField
        #region GetRecord
        /// <summary>
        /// Never shortens: a longer _recordToBuild is returned whole.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string getRecord;

            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    // Example: a 300-character build would gain 130 trailing spaces.
                    getRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    getRecord = _recordToBuild;
                }
            }
            else
            {
                getRecord = _recordToBuild;
            }

            return getRecord;
        }
        #endregion //GetRecord
        #endregion //helpers

        #region Private Fields
        /// <summary>
        /// False by default.
        /// </summary>
        private bool _autoTrimFields;
        private string _recordToSplit;
        /// <summary>
        /// Holds -1 once splitting has ended.
        /// </summary>
        private short _nextStartField;
        private string _recordToBuild;
        #endregion //Private Fields
    }
}
