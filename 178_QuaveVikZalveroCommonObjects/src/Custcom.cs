/*
 * Holds one record of nine fixed-width text fields followed by a free-length VarPortion, and
 * converts it to and from one flat string through tRecBuffer. Reading tRecBuffer pads each fixed
 * field to its width from tFieldLength and joins the fields in index order 0 to 9. Writing it
 * moves a cursor through the string in that same order and hands each slice to the matching
 * property setter. The index-based switch methods (name, offset, width, get, set) and the
 * tRecBuffer loops must all agree on that one ordering. Each fixed-field setter cuts a value to
 * its width, then trims or right-pads it according to AutoTrimFields.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable]
    public class Custcom : IDisposable, IZalveroCommonObject
    {
        #region Private Variables

        /// <summary>
        /// Sum of the nine fixed widths, 10+10+8+4+7+8+4+7+25 = 83, and the offset where VarPortion
        /// begins.
        /// </summary>
        private short _fixedRecordLength = 83;
        /// <summary>
        /// Index count including VarPortion; the tRecBuffer loops run 0 to this value minus one, so
        /// it must match the cases in the switch methods.
        /// </summary>
        private int _fieldCount = 10;
        private bool _disposed;
        /// <summary>
        /// True makes fixed-field setters trim values; false makes them right-pad to full width.
        /// </summary>
        private bool _autoTrimFields;
        /// <summary>
        /// String being split by the tRecBuffer setter, stored by PrepGetField and sliced by
        /// GetField.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// One-based read position into _recordToSplit; -1 means the string is used up or a slice
        /// failed, and from then on GetField returns empty strings.
        /// </summary>
        private short _nextStartField;
        private string _recordToBuild;

        private string _custID = string.Empty;

        private string _custExt = string.Empty;

        private string _createdDate = string.Empty;

        private string _createdTime = string.Empty;

        private string _createdID = string.Empty;

        private string _modifiedDate = string.Empty;

        private string _modifiedTime = string.Empty;

        private string _modifiedID = string.Empty;

        private string _filler = string.Empty;

        private string _varPortion = string.Empty;

        #endregion Private Variables

        #region Public Properties

        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                // Round-trips the record through its string form so every stored value is
                // re-stored under the new flag, which is why the flag is set first. Example:
                // CustID held as "AB" plus eight spaces becomes "AB" when trimming is turned on,
                // and is padded back to ten characters when it is turned off.
                tRecBuffer = tRecBuffer;
            }
        }

        public int tFieldCount
        {
            get { return (_fieldCount); }
        }

        public short tFixedRecLen
        {
            get { return (_fixedRecordLength); }
        }

        public string tRecBuffer
        {
            get
            {
                PrepAddToRecord();
                for (short counter = 0; counter <= (tFieldCount - 1); counter++)
                {
                    if (tFieldName(counter) != "VarPortion")
                    {
                        // Values shorter than their width (initial empty fields, or trimmed ones
                        // when AutoTrimFields is on) are padded here, so each fixed field keeps
                        // its exact offset and the fixed part stays 83 characters.
                        AddToRecord(tGetFieldValue(counter).PadRight(tFieldLength(counter)), -1);
                    }
                    else if (tFieldName(counter) == "VarPortion")
                    {
                        // VarPortion goes in unpadded, so the result grows with it; "XYZ" gives an
                        // 86-character record.
                        AddToRecord(tGetFieldValue(counter), -1);
                    }
                }

                // GetRecord pads up to 83 but never truncates, so the variable part survives.
                return (GetRecord(tFixedRecLen));
            }
            set
            {
                // Resets the cursor to 1; GetField reads from wherever it was left, so this must
                // come first.
                PrepGetField(value);
                for (short counter = 0; counter <= (tFieldCount - 1); counter++)
                {
                    if (tFieldName(counter) != "VarPortion")
                    {
                        // Each call advances the cursor by the width. For a 15-character input,
                        // CustID gets characters 0 to 9, the CustExt slice runs past the end and
                        // fails, and CustExt and every later field receive an empty string.
                        tSetFieldValue(counter, GetField(tFieldLength(counter)));
                    }
                    else if (tFieldName(counter) == "VarPortion")
                    {
                        // Takes everything after the 83 fixed characters; an input of 83
                        // characters or fewer leaves VarPortion empty.
                        tSetFieldValue(counter, GetField(-1));
                    }
                }
            }
        }

        public string CustID
        {
            get { return (_custID); }
            // Over 10 characters the value is cut to its first 10 without trimming; otherwise
            // GetAutoTrimmedField trims or pads it. A null value throws on value.Length. The other
            // fixed-field setters follow this pattern with their own widths.
            set { _custID = (value.Length > 10 ? value.Substring(0, 10) : GetAutoTrimmedField(value, 10)); }
        }

        public string CustExt
        {
            get { return (_custExt); }
            set { _custExt = (value.Length > 10 ? value.Substring(0, 10) : GetAutoTrimmedField(value, 10)); }
        }

        public string CreatedDate
        {
            get { return (_createdDate); }
            set { _createdDate = (value.Length > 8 ? value.Substring(0, 8) : GetAutoTrimmedField(value, 8)); }
        }

        public string CreatedTime
        {
            get { return (_createdTime); }
            set { _createdTime = (value.Length > 4 ? value.Substring(0, 4) : GetAutoTrimmedField(value, 4)); }
        }

        public string CreatedID
        {
            get { return (_createdID); }
            set { _createdID = (value.Length > 7 ? value.Substring(0, 7) : GetAutoTrimmedField(value, 7)); }
        }

        public string ModifiedDate
        {
            get { return (_modifiedDate); }
            set { _modifiedDate = (value.Length > 8 ? value.Substring(0, 8) : GetAutoTrimmedField(value, 8)); }
        }

        public string ModifiedTime
        {
            get { return (_modifiedTime); }
            set { _modifiedTime = (value.Length > 4 ? value.Substring(0, 4) : GetAutoTrimmedField(value, 4)); }
        }

        public string ModifiedID
        {
            get { return (_modifiedID); }
            set { _modifiedID = (value.Length > 7 ? value.Substring(0, 7) : GetAutoTrimmedField(value, 7)); }
        }

        public string Filler
        {
            get { return (_filler); }
            set { _filler = (value.Length > 25 ? value.Substring(0, 25) : GetAutoTrimmedField(value, 25)); }
        }

        public string VarPortion
        {
            get { return (_varPortion); }
            set { _varPortion = value; }
        }

        #endregion Public Properties

        #region Public Methods

        public Custcom()
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                this._disposed = true;
            }
        }

        /// <summary>
        /// Maps an index to its property name; any index outside 0 to 9 gives an empty string.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return ("CustID");
                case 1:
                    return ("CustExt");
                case 2:
                    return ("CreatedDate");
                case 3:
                    return ("CreatedTime");
                case 4:
                    return ("CreatedID");
                case 5:
                    return ("ModifiedDate");
                case 6:
                    return ("ModifiedTime");
                case 7:
                    return ("ModifiedID");
                case 8:
                    return ("Filler");
                case 9:
                    return ("VarPortion");
                default:
                    return (string.Empty);
            }
        }

        /// <summary>
        /// Inverse of tFieldName with exact, case-sensitive matching; an unknown name gives -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "CustID":
                    return (0);
                case "CustExt":
                    return (1);
                case "CreatedDate":
                    return (2);
                case "CreatedTime":
                    return (3);
                case "CreatedID":
                    return (4);
                case "ModifiedDate":
                    return (5);
                case "ModifiedTime":
                    return (6);
                case "ModifiedID":
                    return (7);
                case "Filler":
                    return (8);
                case "VarPortion":
                    return (9);
                default:
                    return (-1);
            }
        }

        /// <summary>
        /// Zero-based offset in tRecBuffer, each being the previous offset plus the previous width,
        /// e.g. CreatedTime at 20 + 8 = 28. An unknown index gives 0, the same as CustID.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return (0);
                case 1:
                    return (10);
                case 2:
                    return (20);
                case 3:
                    return (28);
                case 4:
                    return (32);
                case 5:
                    return (39);
                case 6:
                    return (47);
                case 7:
                    return (51);
                case 8:
                    return (58);
                case 9:
                    return (83);
                default:
                    return (0);
            }
        }

        /// <summary>
        /// Widths used by tRecBuffer to pad and slice; an unknown index gives 0. The VarPortion
        /// width is not applied anywhere in this class.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return (10);
                case 1:
                    return (10);
                case 2:
                    return (8);
                case 3:
                    return (4);
                case 4:
                    return (7);
                case 5:
                    return (8);
                case 6:
                    return (4);
                case 7:
                    return (7);
                case 8:
                    return (25);
                case 9:
                    return (16301);
                default:
                    return (0);
            }
        }

        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return (CustID);
                case 1:
                    return (CustExt);
                case 2:
                    return (CreatedDate);
                case 3:
                    return (CreatedTime);
                case 4:
                    return (CreatedID);
                case 5:
                    return (ModifiedDate);
                case 6:
                    return (ModifiedTime);
                case 7:
                    return (ModifiedID);
                case 8:
                    return (Filler);
                case 9:
                    return (VarPortion);
                default:
                    return (string.Empty);
            }
        }

        /// <summary>
        /// Assigns through the property setter, so the value is cut, trimmed or padded as a direct
        /// assignment would be; an unknown index is ignored.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    CustID = fieldValue;
                    break;
                case 1:
                    CustExt = fieldValue;
                    break;
                case 2:
                    CreatedDate = fieldValue;
                    break;
                case 3:
                    CreatedTime = fieldValue;
                    break;
                case 4:
                    CreatedID = fieldValue;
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
                    Filler = fieldValue;
                    break;
                case 9:
                    VarPortion = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Clears through the setters, so with AutoTrimFields off each fixed field becomes spaces
        /// of its width rather than an empty string.
        /// </summary>
        public void tClearRec()
        {
            for (short counter = 0; counter <= (tFieldCount); counter++)
            {
                tSetFieldValue(counter, string.Empty);
            }
        }

        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Types are compared by simple name only; if a same-named type from another
                    // namespace is passed, the reflected read rejects it and the catch clears this
                    // record.
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        // Copying through the string form re-stores values under this object's
                        // AutoTrimFields, not the source's.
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
                // Any failure clears this record, since an empty string makes every fixed slice
                // fail and every field is reset.
                tRecBuffer = string.Empty;
            }
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Called only with values no longer than fieldLength. Trim strips both ends: at width 4, "
        /// 12" becomes "12" when trimming and " 12 " otherwise.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            return (_autoTrimFields ? fieldValue.Trim() : fieldValue.PadRight(fieldLength));
        }

        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
            {
                _recordToBuild += (field.PadRight(fieldLength));
            }
            else
            {
                _recordToBuild += field;
            }
        }

        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Substring throws when a slice runs past the end or the record is null; the catch turns
        /// that into an empty value and stops the cursor, so a partly present field is dropped
        /// whole rather than cut short.
        /// </summary>
        private string GetField(short fieldLength)
        {
            var fieldValue = string.Empty;

            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        fieldValue = _recordToSplit.Substring((_nextStartField - 1), fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        // Stepping past the end marks the string used up, so an input of exactly
                        // 83 characters reaches VarPortion with the cursor at -1.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        fieldValue = _recordToSplit.Substring((_nextStartField - 1));
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                _nextStartField = -1;
                return (string.Empty);
            }

            return (fieldValue);
        }

        /// <summary>
        /// A record shorter than smallestLength is right-padded to it; one at or above it is
        /// returned unchanged.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            var entireRecord = string.Empty;

            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    entireRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    entireRecord = _recordToBuild;
                }
            }
            else
            {
                entireRecord = _recordToBuild;
            }

            return (entireRecord);
        }

        #endregion Private Methods
    }
}
