/*
 * Holds one fixed-width 151-character record of three text fields (a 50-character HitCode, a
 * 1-character ActivatedYN and a 100-character Descriptor) and converts between it and a single
 * string. Getting tRecBuffer pads each field to its width and joins them. Setting it slices the
 * string in field order and passes each slice through the matching property setter, which cuts,
 * pads or trims it. The index-keyed switch methods form the field table walked by the build,
 * split, clear and clone loops.
 */
using System;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable]
    public class NcicHitString : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Equals 50 + 1 + 100 from tFieldLength; GetRecord pads any shorter build up to this
        /// length.
        /// </summary>
        private short _fixedRecordLength  = 151;
        /// <summary>
        /// Loop bound for indices 0 to 2 in tRecBuffer and tClearRec; it must match the cases in
        /// the switch methods.
        /// </summary>
        private int   _fieldCount         = 3;

        private string _hitCode           = string.Empty;
        private string _activatedYN       = string.Empty;
        private string _descriptor        = string.Empty;

        private bool   _disposed          = false;
        private bool   _autoTrimFields    = false;

        private string _recordToSplit     = string.Empty;
        /// <summary>
        /// One-based read position in _recordToSplit; it becomes -1 once the string is used up or a
        /// slice fails.
        /// </summary>
        private short  _nextStartField    = 0;
        private string _recordToBuild     = string.Empty;

        #region Constructors

        public NcicHitString()
        {
        }

        #endregion



        #region Interface Members

        #region Properties
        public bool AutoTrimFields
        {
            get
            {
                return _autoTrimFields;
            }
            set
            {
                _autoTrimFields = value;
                // Round-trips the buffer so every stored value is run through its setter again
                // under the new mode; e.g. turning trimming on turns a HitCode of "H1" padded to
                // 50 back into "H1".
                tRecBuffer      = tRecBuffer;
            }
        }

        public int tFieldCount
        {
            get { return _fieldCount; }
        }

        public short tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

        public string tRecBuffer
        {
            get
            {
                string rtnRec   = string.Empty;

                PrepAddToRecord();

                for (short iFldNum = 0; iFldNum <= (tFieldCount - 1); iFldNum++)
                {
                    if (tFieldName(iFldNum) != "VarPortion")
                    {
                        // Padding happens here because AddToRecord receives -1; each field
                        // therefore keeps its offset: HitCode at 0, ActivatedYN at 50, Descriptor
                        // at 51.
                        AddToRecord(tGetFieldValue(iFldNum).PadRight(tFieldLength(iFldNum)), -1);
                    }
                    else if (tFieldName(iFldNum) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(iFldNum), -1);
                    }
                }

                rtnRec = GetRecord(tFixedRecLen);
                return (rtnRec);
            }
            set
            {
                PrepGetField(value);

                // Slices are taken in order at widths 50, 1 and 100; e.g. a 60-character string
                // fills HitCode from characters 0–49 and ActivatedYN from 50, then the
                // 100-character Descriptor slice throws and Descriptor is set empty.
                for (short iFldNum = 0; iFldNum <= (tFieldCount - 1); iFldNum++)
                {
                    if (tFieldName(iFldNum) != "VarPortion")
                    {
                        tSetFieldValue(iFldNum, GetField(tFieldLength(iFldNum)));
                    }
                    else if (tFieldName(iFldNum) == "VarPortion")
                    {
                        tSetFieldValue(iFldNum, GetField(-1));
                    }
                }
            }
        }

        public string HitCode
        {
            get
            {
                return _hitCode;
            }
            set
            {
                // A null value throws NullReferenceException. Input over 50 characters is cut to
                // 50; shorter input is padded to 50, or trimmed if AutoTrimFields is on.
                if (value.Length > 50)
                {
                    _hitCode = value.Substring(0, 50);
                }
                else
                {
                    _hitCode = GetAutoTrimmedField(value, 50);
                }
            }
        }

        public string ActivatedYN
        {
            get
            {
                return _activatedYN;
            }
            set
            {
                // Keeps only the first character of a longer value, e.g. "Yes" becomes "Y".
                if (value.Length > 1)
                {
                    _activatedYN = value.Substring(0, 1);
                }
                else
                {
                    _activatedYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string Descriptor
        {
            get
            {
                return _descriptor;
            }
            set
            {
                // Cut at 100 characters, the width tFieldLength(2) gives.
                if (value.Length > 100)
                {
                    _descriptor = value.Substring(0, 100);
                }
                else
                {
                    _descriptor = GetAutoTrimmedField(value, 100);
                }
            }
        }

        #endregion

        #region Methods

        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "HitCode";

                case 1:
                    return "ActivatedYN";

                case 2:
                    return "Descriptor";

                default :
                    return string.Empty;
            }
        }

        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "HitCode":
                    return 0;

                case "ActivatedYN":
                    return 1;

                case "Descriptor":
                    return 2;

                default:
                    return -1;
            }
        }

        /// <summary>
        /// Zero-based offsets equal to the running sum of earlier widths (0, 50, 51). Build and
        /// split walk the fields sequentially instead of reading these, so they must be kept in
        /// step with tFieldLength by hand.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;

                case 1:
                    return 50;

                case 2:
                    return 51;

                default:
                    return 0;
            }
        }

        /// <summary>
        /// The widths sum to 151, matching _fixedRecordLength; an unknown index gives 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 50;

                case 1:
                    return 1;

                case 2:
                    return 100;

                default:
                    return 0;
            }
        }

        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return this.HitCode;

                case 1:
                    return this.ActivatedYN;

                case 2:
                    return this.Descriptor;

                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Assigns through the properties, so width and trim rules apply; an unknown index is
        /// ignored.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    this.HitCode = fieldValue;
                    break;

                case 1:
                    this.ActivatedYN = fieldValue;
                    break;

                case 2:
                    this.Descriptor = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Sets each field empty through its setter, leaving spaces of full width with trimming
        /// off, or empty strings with it on.
        /// </summary>
        public void tClearRec()
        {
            for (short iFldNum = 0; iFldNum <= (this.tFieldCount - 1); iFldNum++)
            {
                tSetFieldValue(iFldNum, string.Empty);
            }
        }

        /// <summary>
        /// Copies from a source with the same short type name by reading its tRecBuffer through
        /// reflection. A null source, a differently named type, or any exception resets this record
        /// from an empty buffer instead.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        string tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                        this.tRecBuffer = tRecBuffer;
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

        #endregion

        /// <summary>
        /// Applies to values no longer than the width: trims when AutoTrimFields is on, otherwise
        /// right-pads; e.g. "X" for Descriptor becomes "X" plus 99 spaces.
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

        private void PrepAddToRecord()
        {
            this._recordToBuild = string.Empty;
        }

        /// <summary>
        /// A positive length pads before appending; a non-positive length, as tRecBuffer passes,
        /// appends the piece unchanged.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            // Fixed Length Field
            if (fieldLength > 0)
            {
                _recordToBuild = _recordToBuild + field.PadRight(fieldLength);
            }
            // Variable Length Field
            else
            {
                _recordToBuild = _recordToBuild + field;
            }
        }

        /// <summary>
        /// Call before GetField; the cursor starts at 1 because GetField subtracts 1 to get a
        /// string index.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Reads the next slice; once the cursor is -1 it returns empty without touching the
        /// string.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string fieldValue = string.Empty;

            try
            {
                if (_nextStartField > 0)
                {
                    // Fixed Length Field
                    if (fieldLength > 0)
                    {
                        fieldValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        // For a 151-character buffer the cursor reaches 152 after Descriptor and
                        // is set to -1.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    // Variable Length Field
                    else
                    {
                        fieldValue = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // A short or null buffer makes Substring throw; the field becomes empty and later
                // reads stop.
                _nextStartField = -1;
                return string.Empty;
            }

            return fieldValue;
        }

        /// <summary>
        /// Only pads: a built string of 151 or more characters is returned as built.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string entireRecord = string.Empty;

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

            return entireRecord;
        }

        #region IDisposable Members
        /// <summary>
        /// Sets the disposed flag once; nothing else reads it and no resources are released.
        /// </summary>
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
        #endregion
    }
}
