/*
 * Holds one fixed-width text record of eight string fields and converts between those fields and a
 * single 509-character string. Switch tables give each field's name, zero-based start offset and
 * width by field number. tRecBuffer's getter pads and joins the fields in number order, and its
 * setter slices an incoming string back into fields through a shared parse cursor. The property
 * setters cap each value at its width, then pad or trim it according to AutoTrimFields; that
 * flag's setter re-parses the current buffer so existing values adopt the new rule.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable()]
    public class PcrVitalsME : IDisposable, QuaveVik.Zalvero.Common.Objects.IZalveroCommonObject
    {
        private bool _disposed = false;
        private bool _autoTrimFields = false;

        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            // Rewriting the buffer pushes every field back through its setter. For example, an
            // Airway stored as "AB    " becomes "AB" once trimming is switched on.
            set { _autoTrimFields = value; tRecBuffer = tRecBuffer; }
        }

        public int tFieldCount { get { return _fieldCount; } }

        public short tFixedRecLen { get { return _fixedRecordLength; } }

        /// <summary>
        /// Sum of the widths: 20 + 5 + 6·5 + 454 = 509. The getter output is padded to at least
        /// this length.
        /// </summary>
        private short _fixedRecordLength = 509;
        /// <summary>
        /// Loop bound for clearing, building and parsing; it has to match the eight switch entries.
        /// </summary>
        private int _fieldCount = 8;
        private string _pcrNum = string.Empty;
        private string _seq = string.Empty;
        private string _pulseOximetryQualifier = string.Empty;
        private string _airway = string.Empty;
        private string _respiratoryRegularity = string.Empty;
        private string _bPLocation = string.Empty;
        private string _patientPosition = string.Empty;
        private string _filler = string.Empty;

        #region Constructor and Destructor

        public PcrVitalsME()
        {
        }

        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Sets the flag once; later calls find it already set and do nothing.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                this._disposed = true;
            }
        }

        #endregion Constructor and Destructor

        #region iCommonObject Members

        /// <summary>
        /// Unknown numbers map to an empty name, and tFieldByName maps unknown or differently cased
        /// names to -1.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "PcrNum";
                case 1:
                    return "Seq";
                case 2:
                    return "PulseOximetryQualifier";
                case 3:
                    return "Airway";
                case 4:
                    return "RespiratoryRegularity";
                case 5:
                    return "BPLocation";
                case 6:
                    return "PatientPosition";
                case 7:
                    return "Filler";
                default:
                    return string.Empty;
            }
        }

        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "PcrNum":
                    return 0;
                case "Seq":
                    return 1;
                case "PulseOximetryQualifier":
                    return 2;
                case "Airway":
                    return 3;
                case "RespiratoryRegularity":
                    return 4;
                case "BPLocation":
                    return 5;
                case "PatientPosition":
                    return 6;
                case "Filler":
                    return 7;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Offsets follow from the widths: PcrNum 0, Seq 20, then the five six-character fields at
        /// 25, 31, 37, 43 and 49, and Filler at 55. Out-of-range numbers return 0.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 20;
                case 2:
                    return 25;
                case 3:
                    return 31;
                case 4:
                    return 37;
                case 5:
                    return 43;
                case 6:
                    return 49;
                case 7:
                    return 55;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Field number 7 is 454 wide and fills the record to 509. Unknown numbers return 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 20;
                case 1:
                    return 5;
                case 2:
                    return 6;
                case 3:
                    return 6;
                case 4:
                    return 6;
                case 5:
                    return 6;
                case 6:
                    return 6;
                case 7:
                    return 454;
                default:
                    return 0;
            }
        }

        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return this.PcrNum;
                case 1:
                    return this.Seq;
                case 2:
                    return this.PulseOximetryQualifier;
                case 3:
                    return this.Airway;
                case 4:
                    return this.RespiratoryRegularity;
                case 5:
                    return this.BPLocation;
                case 6:
                    return this.PatientPosition;
                case 7:
                    return this.Filler;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Values pass through the property setters, so they are capped at the width and padded or
        /// trimmed. Numbers outside 0–7 change nothing.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    this.PcrNum = fieldValue;
                    break;
                case 1:
                    this.Seq = fieldValue;
                    break;
                case 2:
                    this.PulseOximetryQualifier = fieldValue;
                    break;
                case 3:
                    this.Airway = fieldValue;
                    break;
                case 4:
                    this.RespiratoryRegularity = fieldValue;
                    break;
                case 5:
                    this.BPLocation = fieldValue;
                    break;
                case 6:
                    this.PatientPosition = fieldValue;
                    break;
                case 7:
                    this.Filler = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// After this, each field is either blank padding of its width or empty, depending on
        /// AutoTrimFields.
        /// </summary>
        public void tClearRec()
        {
            for (short fieldIndex = 0; fieldIndex <= (this.tFieldCount - 1); fieldIndex++)
            {
                this.tSetFieldValue(fieldIndex, string.Empty);
            }
        }

        /// <summary>
        /// Only an object whose runtime type has the same short name is copied, through its
        /// tRecBuffer. Null, any other type or a failed reflective read clears this record instead,
        /// since parsing an empty string leaves every field empty.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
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

        public string tRecBuffer
        {
            get
            {
                this.PrepAddToRecord();

                for (short fieldIndex = 0; fieldIndex <= (this.tFieldCount - 1); fieldIndex++)
                {
                    if (this.tFieldName(fieldIndex) != "VarPortion")
                    {
                        // Every value is padded to its width before being appended unchanged, so
                        // the offsets in tFieldStartPosition hold in the output.
                        this.AddToRecord(this.tGetFieldValue(fieldIndex).PadRight(this.tFieldLength(fieldIndex)), -1);
                    }
                    else if (this.tFieldName(fieldIndex) == "VarPortion")
                    {
                        this.AddToRecord(this.tGetFieldValue(fieldIndex), -1);
                    }
                }

                // Ensures the result is at least 509 characters long.
                return GetRecord(this.tFixedRecLen);
            }
            set
            {
                this.PrepGetField(value);

                for (short fieldIndex = 0; fieldIndex <= (this.tFieldCount - 1); fieldIndex++)
                {
                    if (this.tFieldName(fieldIndex) != "VarPortion")
                    {
                        // Slices are consumed strictly in field order. A 40-character input fills
                        // PcrNum, Seq, PulseOximetryQualifier and Airway (up to offset 36).
                        // RespiratoryRegularity needs 37–42, so the read fails, and it and every
                        // later field become empty.
                        this.tSetFieldValue(fieldIndex, this.GetField(this.tFieldLength(fieldIndex)));
                    }
                    else if (this.tFieldName(fieldIndex) == "VarPortion")
                    {
                        this.tSetFieldValue(fieldIndex, this.GetField(-1));
                    }
                }
            }
        }

        #endregion iCommonObject Members

        #region Common Object Properties

        public string PcrNum
        {
            get { return _pcrNum; }
            set { if (value.Length > 20) { _pcrNum = value.Substring(0, 20); } else { _pcrNum = this.GetAutoTrimmedField(value, 20); } }
        }

        public string Seq
        {
            get { return _seq; }
            set { if (value.Length > 5) { _seq = value.Substring(0, 5); } else { _seq = this.GetAutoTrimmedField(value, 5); } }
        }

        public string PulseOximetryQualifier
        {
            get { return _pulseOximetryQualifier; }
            set { if (value.Length > 6) { _pulseOximetryQualifier = value.Substring(0, 6); } else { _pulseOximetryQualifier = this.GetAutoTrimmedField(value, 6); } }
        }

        public string Airway
        {
            get { return _airway; }
            set { if (value.Length > 6) { _airway = value.Substring(0, 6); } else { _airway = this.GetAutoTrimmedField(value, 6); } }
        }

        public string RespiratoryRegularity
        {
            get { return _respiratoryRegularity; }
            set { if (value.Length > 6) { _respiratoryRegularity = value.Substring(0, 6); } else { _respiratoryRegularity = this.GetAutoTrimmedField(value, 6); } }
        }

        public string BPLocation
        {
            get { return _bPLocation; }
            set { if (value.Length > 6) { _bPLocation = value.Substring(0, 6); } else { _bPLocation = this.GetAutoTrimmedField(value, 6); } }
        }

        public string PatientPosition
        {
            get { return _patientPosition; }
            set { if (value.Length > 6) { _patientPosition = value.Substring(0, 6); } else { _patientPosition = this.GetAutoTrimmedField(value, 6); } }
        }

        public string Filler
        {
            get { return _filler; }
            // A value over 454 characters keeps only its first 454. Shorter values are padded to
            // 454, or trimmed when AutoTrimFields is on.
            set { if (value.Length > 454) { _filler = value.Substring(0, 454); } else { _filler = this.GetAutoTrimmedField(value, 454); } }
        }

        #endregion Common Object Properties

        #region Auto-Generated Methods

        /// <summary>
        /// The parse cursor is one-based, so the Substring calls subtract one; -1 marks the end of
        /// parsing.
        /// </summary>
        private string _recordToSplit;
        private short _nextStartField;
        private string _recordToBuild;

        /// <summary>
        /// Applied only to values within the field width; longer ones are cut before reaching here.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields == true)
            {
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

        /// <summary>
        /// A positive width pads the piece before appending it. The tRecBuffer getter passes -1
        /// because it pads first.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
            {
                _recordToBuild = _recordToBuild + field.PadRight(fieldLength);
            }
            else
            {
                _recordToBuild = _recordToBuild + field;
            }
        }

        /// <summary>
        /// Must run before the first GetField call, or the cursor and input from a previous parse
        /// remain in use.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Any exception from Substring is caught, so a short or null input yields empty fields
        /// instead of failing the whole parse.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string returnField = string.Empty;

            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        returnField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);

                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        returnField = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                _nextStartField = -1;
                return string.Empty;
            }

            return returnField;
        }

        /// <summary>
        /// The Substring after PadRight keeps a short build at exactly smallestLength characters.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string returnRecord = string.Empty;

            if (_recordToBuild.Length < smallestLength)
            {
                returnRecord = (smallestLength > 0) ? _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength) : _recordToBuild;
            }
            else
            {
                returnRecord = _recordToBuild;
            }

            return returnRecord;
        }

        #endregion Auto-Generated Methods
    }
}
