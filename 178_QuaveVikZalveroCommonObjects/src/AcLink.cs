/*
 * Holds one fixed-width text record of five string fields, 127 characters long, and converts
 * between the properties and that line. The tRecBuffer getter pads each field to its width and
 * joins them in index order. The setter slices an incoming string with a 1-based cursor and
 * assigns each slice through its property, which truncates long values and pads or trims short
 * ones depending on AutoTrimFields. The name, offset, width and value switches must all cover
 * indexes 0–4 in step with _fieldCount, because the record loops, tClearRec and tClone all go
 * through them.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Values stay in the instance between conversions; tRecBuffer recomputes the record string on
    /// each access.
    /// </summary>
    [Serializable]
    public class AcLink : IDisposable, IZalveroCommonObject
    {
        #region #bookmark# Private Fields
        private bool _disposed = false;
        /// <summary>
        /// When true, short values are stored trimmed instead of padded to width.
        /// </summary>
        private bool _autoTrimFields = false;
        /// <summary>
        /// Input held by the tRecBuffer setter while GetField slices it.
        /// </summary>
        private string _recordToSplit = string.Empty;
        /// <summary>
        /// A 1-based read position, set to 1 by PrepGetField and to -1 once the input is exhausted
        /// or a slice fails.
        /// </summary>
        private short _nextStartField = 0;
        private string _recordToBuild = string.Empty;
        /// <summary>
        /// 127 = 20 + 3 + 3 + 1 + 100, the five widths in tFieldLength; it is also Filler's start
        /// (27) plus its width (100).
        /// </summary>
        private short _fixedRecordLength = 127;
        /// <summary>
        /// Loops over indexes 0 to 4 depend on this matching the switch cases.
        /// </summary>
        private int _fieldCount = 5;
        private string _accidentNum = string.Empty;
        private string _unitNum = string.Empty;
        private string _entityNum = string.Empty;
        private string _entityType = string.Empty;
        private string _filler = string.Empty;
        #endregion

        #region #bookmark# Constructors
        /// <summary>
        /// constructor for flexible message type
        /// </summary>
        public AcLink()
        {
        }
        #endregion

        #region #bookmark# Public Properties
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                // Round-trips the record so every stored value is re-set under the new flag. The
                // flag is assigned first so the setters use it.
                this.tRecBuffer = this.tRecBuffer;
            }
        }
        public int tFieldCount { get { return _fieldCount; } }
        public short tFixedRecLen { get { return _fixedRecordLength; } }
        public string tRecBuffer
        {
            get
            {
                // Empties the build buffer so each read starts a fresh record.
                this.PrepAddToRecord();
                for (short b = 0; b <= this.tFieldCount - 1; b++)
                {
                    if (this.tFieldName(b) != "VarPortion")
                    {
                        // Pads each value to its width, so an empty EntityType still takes one
                        // space and the later fields keep their offsets.
                        AddToRecord(this.tGetFieldValue(b).PadRight(this.tFieldLength(b)), -1);
                    }
                    else if (this.tFieldName(b) == "VarPortion")
                    {
                        AddToRecord(this.tGetFieldValue(b), -1);
                    }
                }
                // The joined fields already total 127 characters, so GetRecord leaves the string
                // as it is.
                return GetRecord(this.tFixedRecLen);
            }
            set
            {
                this.PrepGetField(value);
                for (short b = 0; b <= this.tFieldCount - 1; b++)
                {
                    if (this.tFieldName(b) != "VarPortion")
                    {
                        // Short input fills only the fields that fit. A 26-character input fills
                        // AccidentNum, UnitNum and EntityNum, then the cursor reaches 27, becomes
                        // -1, and EntityType and Filler come back empty.
                        this.tSetFieldValue(b, GetField(this.tFieldLength(b)));
                    }
                    else if (this.tFieldName(b) == "VarPortion")
                    {
                        this.tSetFieldValue(b, GetField(-1));
                    }
                }
            }
        }
        public string AccidentNum
        {
            get { return _accidentNum; }
            set
            {
                // Longer than 20 characters is cut without trimming. Otherwise GetAutoTrimmedField
                // pads or trims. A null value throws at value.Length.
                if (value.Length > 20) { _accidentNum = value.Substring(0, 20); } else { _accidentNum = GetAutoTrimmedField(value, 20); }
            }
        }
        public string UnitNum
        {
            get { return _unitNum; }
            set
            {
                if (value.Length > 3) { _unitNum = value.Substring(0, 3); } else { _unitNum = GetAutoTrimmedField(value, 3); }
            }
        }
        public string EntityNum
        {
            get { return _entityNum; }
            set
            {
                if (value.Length > 3) { _entityNum = value.Substring(0, 3); } else { _entityNum = GetAutoTrimmedField(value, 3); }
            }
        }
        public string EntityType
        {
            get { return _entityType; }
            set
            {
                // Width 1, so "AB" keeps only "A", and with AutoTrimFields off an empty value is
                // stored as a single space.
                if (value.Length > 1) { _entityType = value.Substring(0, 1); } else { _entityType = GetAutoTrimmedField(value, 1); }
            }
        }
        public string Filler
        {
            get { return _filler; }
            set
            {
                // Width 100 fills the record from offset 27 to the end.
                if (value.Length > 100) { _filler = value.Substring(0, 100); } else { _filler = GetAutoTrimmedField(value, 100); }
            }
        }
        #endregion

        #region #bookmark# Public Methods
        public void Dispose()
        {
            // Dispose of this record layout's resources.
            Dispose(true);

            // This object will be cleaned up by the Dispose method.
            // Therefore, you should call GC.SupressFinalize to
            // take this object off the finalization queue
            // and prevent finalization code for this object
            // from executing a second time.
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Repeated calls do nothing past the first because of the flag guard.
        /// </summary>
        private void Dispose(bool disposing)
        {
            // Check to see if Dispose has already been called.
            if (!this._disposed)
            {
                // Indicate that the instance has been disposed.
                _disposed = true;

            }
        }
        /// <summary>
        /// Index 0–4 gives the property name. Any other index gives an empty string.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    {
                        return "AccidentNum";
                    }
                case 1:
                    {
                        return "UnitNum";
                    }
                case 2:
                    {
                        return "EntityNum";
                    }
                case 3:
                    {
                        return "EntityType";
                    }
                case 4:
                    {
                        return "Filler";
                    }
                default:
                    {
                        return string.Empty;
                    }
            }
        }
        /// <summary>
        /// Case-sensitive inverse of tFieldName; an unknown name returns -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "AccidentNum":
                    {
                        return 0;
                    }
                case "UnitNum":
                    {
                        return 1;
                    }
                case "EntityNum":
                    {
                        return 2;
                    }
                case "EntityType":
                    {
                        return 3;
                    }
                case "Filler":
                    {
                        return 4;
                    }
                default:
                    {
                        return -1;
                    }
            }
        }
        /// <summary>
        /// These offsets are running sums of the widths; for example, EntityType starts at 26 = 23
        /// + 3. tRecBuffer reads fields back to back instead of using these values, so they must
        /// stay consistent with tFieldLength.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    {
                        return 0;
                    }
                case 1:
                    {
                        return 20;
                    }
                case 2:
                    {
                        return 23;
                    }
                case 3:
                    {
                        return 26;
                    }
                case 4:
                    {
                        return 27;
                    }
                default:
                    {
                        return 0;
                    }
            }
        }
        /// <summary>
        /// Used for both slicing and padding, these widths must equal the limits in the property
        /// setters. An unknown index gives 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    {
                        return 20;
                    }
                case 1:
                    {
                        return 3;
                    }
                case 2:
                    {
                        return 3;
                    }
                case 3:
                    {
                        return 1;
                    }
                case 4:
                    {
                        return 100;
                    }
                default:
                    {
                        return 0;
                    }
            }
        }
        /// <summary>
        /// An unknown index returns an empty string rather than throwing.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    {
                        return this.AccidentNum;
                    }
                case 1:
                    {
                        return this.UnitNum;
                    }
                case 2:
                    {
                        return this.EntityNum;
                    }
                case 3:
                    {
                        return this.EntityType;
                    }
                case 4:
                    {
                        return this.Filler;
                    }
                default:
                    {
                        return string.Empty;
                    }
            }
        }
        /// <summary>
        /// Assignments go through the properties so truncation and padding apply. An unknown index
        /// is ignored.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    {
                        this.AccidentNum = fieldValue;
                        break;
                    }
                case 1:
                    {
                        this.UnitNum = fieldValue;
                        break;
                    }
                case 2:
                    {
                        this.EntityNum = fieldValue;
                        break;
                    }
                case 3:
                    {
                        this.EntityType = fieldValue;
                        break;
                    }
                case 4:
                    {
                        this.Filler = fieldValue;
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
        }
        /// <summary>
        /// Empties every field. With AutoTrimFields off, each becomes spaces of its width, so
        /// tRecBuffer returns 127 spaces either way.
        /// </summary>
        public void tClearRec()
        {
            for (short b = 0; b <= this.tFieldCount - 1; b++)
            {
                this.tSetFieldValue(b, string.Empty);
            }
        }
        /// <summary>
        /// Only a non-null source whose type has the same simple Name is copied, by parsing its
        /// tRecBuffer here. Any other source, or any exception, empties every field. The source's
        /// AutoTrimFields setting is not copied.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // The PropertyInfo belongs to this type. A same-named type from elsewhere
                        // makes GetValue throw, which lands in the catch.
                        this.tRecBuffer = (string)(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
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

        #region #bookmark# Private Methods
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // On: " 12 " becomes "12". Off: "12" at width 3 becomes "12 ".
            if (_autoTrimFields == true) { return fieldValue.Trim(); } else { return fieldValue.PadRight(fieldLength); }
        }
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }
        private void AddToRecord(string field, short fieldLength)
        {
            // tRecBuffer passes -1 because it has already padded the field.
            if (fieldLength > 0) { _recordToBuild = _recordToBuild + field.PadRight(fieldLength); } else { _recordToBuild = _recordToBuild + field; }
        }
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }
        /// <summary>
        /// Each call returns the next slice and moves the cursor past it; once the cursor is -1,
        /// later calls return an empty string.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string fieldValue = string.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Substring throws for a slice past the end or a null record; the catch
                        // returns an empty string and stops further reads.
                        fieldValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        // A full 127-character record leaves the cursor at 128 after Filler, which
                        // ends the parse.
                        if (_nextStartField > _recordToSplit.Length) { _nextStartField = -1; }
                    }
                    else
                    {
                        // A non-positive width returns the rest of the record from the cursor.
                        fieldValue = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                _nextStartField = -1;
                return string.Empty;
            }
            return fieldValue;
        }
        /// <summary>
        /// Only pads. For example, a 120-character build becomes 127 characters, while a build of
        /// 127 or more is returned unchanged.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string _rec = string.Empty;
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    _rec = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    _rec = _recordToBuild;
                }
            }
            else
            {
                _rec = _recordToBuild;
            }
            return _rec;
        }
        #endregion
    }
}
