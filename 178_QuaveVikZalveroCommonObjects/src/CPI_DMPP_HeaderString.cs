/*
 * Holds a 24-character fixed-width header made of eight text fields, and converts between the
 * whole record string and the separate fields. Setting tRecBuffer splits a string left to right by
 * field widths. Reading it pads each field to its width and joins them in field-number order. Both
 * directions go through the tFieldName, tFieldLength, tGetFieldValue and tSetFieldValue tables,
 * which share field numbers 0 to 7. Each field setter caps its value at the field width and then
 * pads or trims it according to AutoTrimFields. The build and split helpers keep their progress in
 * instance fields, so one build or split must finish before the next starts.
 */
namespace QuaveVik.Zalvero.Common.Objects
{
    using System;

    [Serializable]
    public class CPI_DMPP_HeaderString : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// When true, field setters trim short values instead of padding them to full width.
        /// </summary>
        private bool _autoTrimFields;
        private bool _disposed;
        /// <summary>
        /// Drives every loop over fields; it must match the eight cases in the field tables.
        /// </summary>
        private int _fieldCount = 8;
        /// <summary>
        /// 24 characters, the sum of the eight widths 4+4+2+2+4+4+2+2; the built record is padded
        /// up to this length.
        /// </summary>
        private short _fixedRecordLength = 0x18;
        /// <summary>
        /// Accumulator for the record being built; PrepAddToRecord must reset it before AddToRecord
        /// calls.
        /// </summary>
        private string _recordToBuild;
        /// <summary>
        /// The string being split; PrepGetField must set it before GetField calls.
        /// </summary>
        private string _recordToSplit;
        private string _startPattern = string.Empty;
        private string _packetLength = string.Empty;
        private string _headerLength = string.Empty;
        private string _cpiFunction = string.Empty;
        private string _validation = string.Empty;
        private string _dataLength = string.Empty;
        private string _status = string.Empty;
        private string _destination = string.Empty;
        /// <summary>
        /// One-based read position in _recordToSplit; -1 means the split is exhausted and later
        /// GetField calls return empty.
        /// </summary>
        private short _nextStartField;

        public CPI_DMPP_HeaderString()
        {
        }

        /// <summary>
        /// A positive length pads the field to that width; zero or negative appends it unchanged.
        /// tRecBuffer passes -1 because it pads each field itself.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
            {
                this._recordToBuild = this._recordToBuild + field.PadRight(fieldLength);
            }
            else
            {
                this._recordToBuild = this._recordToBuild + field;
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only records the first call in a flag; repeat calls do nothing more.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                this._disposed = true;
            }
        }

        /// <summary>
        /// A value of 2 characters for a 4-wide field becomes "AB  " with trimming off, or "AB"
        /// with it on. Trim removes spaces from both ends, so leading spaces are lost as well.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (this._autoTrimFields)
            {
                return fieldValue.Trim();
            }
            return fieldValue.PadRight(fieldLength);
        }

        /// <summary>
        /// Returns the next fieldLength characters and advances the cursor. A length of zero or
        /// less takes the rest of the string. Once the cursor passes the end, it becomes -1 and
        /// every later call returns empty. For a 22-character input, Status reads positions 21 and
        /// 22 and the cursor moves to 23, which leaves Destination empty. For a 21-character input,
        /// Status's Substring throws, and the catch returns empty for it and for all later fields.
        /// A null record also ends up here and yields empty.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string str = string.Empty;
            try
            {
                if (this._nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        str = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
                        this._nextStartField = (short) (this._nextStartField + fieldLength);
                        if (this._nextStartField > this._recordToSplit.Length)
                        {
                            this._nextStartField = -1;
                        }
                    }
                    else
                    {
                        str = this._recordToSplit.Substring(this._nextStartField - 1);
                        this._nextStartField = -1;
                    }
                }
            }
            catch
            {
                this._nextStartField = -1;
                return string.Empty;
            }
            return str;
        }

        /// <summary>
        /// A 20-character build is padded with spaces to 24. A build of 24 or more characters is
        /// returned unchanged.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string str = string.Empty;
            if (this._recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    str = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    str = this._recordToBuild;
                }
            }
            else
            {
                str = this._recordToBuild;
            }
            return str;
        }

        private void PrepAddToRecord()
        {
            this._recordToBuild = string.Empty;
        }

        private void PrepGetField(string entireRecord)
        {
            this._recordToSplit = entireRecord;
            this._nextStartField = 1;
        }

        /// <summary>
        /// Maps a name to the same number that tFieldName returns for it. The match is
        /// case-sensitive, and an unknown or null name gives -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "StartPattern":
                    return 0;
                    
                case "PacketLength":
                    return 1;
                    
                case "HeaderLength":
                    return 2;
                    
                case "CpiFunction":
                    return 3;
                    
                case "Destination":
                    return 7;

                case "Validation":
                    return 4;

                case "DataLength":
                    return 5;

                case "Status":
                    return 6;
            }
            return -1;
        }

        /// <summary>
        /// Widths per field number; unknown numbers give 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 4;

                case 1:
                    return 4;

                case 2:
                    return 2;

                case 3:
                    return 2;

                case 4:
                    return 4;

                case 5:
                    return 4;

                case 6:
                    return 2;

                case 7:
                    return 2;
            }
            return 0;
        }

        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "StartPattern";

                case 1:
                    return "PacketLength";

                case 2:
                    return "HeaderLength";

                case 3:
                    return "CpiFunction";

                case 4:
                    return "Validation";

                case 5:
                    return "DataLength";

                case 6:
                    return "Status";

                case 7:
                    return "Destination";
            }
            return string.Empty;
        }

        /// <summary>
        /// Zero-based offsets, each being the sum of the widths before it; field 5 starts at
        /// 4+4+2+2+4 = 16. tRecBuffer does not consult these and tracks its position itself.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;

                case 1:
                    return 4;

                case 2:
                    return 8;

                case 3:
                    return 10;

                case 4:
                    return 12;

                case 5:
                    return 0x10;

                case 6:
                    return 20;

                case 7:
                    return 0x16;
            }
            return 0;
        }

        /// <summary>
        /// Each field goes through its setter, so a cleared field holds spaces at full width when
        /// trimming is off, or an empty string when it is on.
        /// </summary>
        public void tClearRec()
        {
            for (short i = 0; i <= (this.tFieldCount - 1); i = (short) (i + 1))
            {
                this.tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        /// Copies another instance by reading its tRecBuffer and re-splitting it here. Only the
        /// type's simple Name is compared. A null source, a different type, or any exception during
        /// the reflective read leaves every field set from an empty buffer, which empties them all.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj == null)
                {
                    this.tRecBuffer = string.Empty;
                }
                else if (sourceRecObj.GetType().Name == base.GetType().Name)
                {
                    this.tRecBuffer = (string) base.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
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

        /// <summary>
        /// Numbers outside 0 to 7 return an empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return this.StartPattern;

                case 1:
                    return this.PacketLength;

                case 2:
                    return this.HeaderLength;

                case 3:
                    return this.CpiFunction;

                case 4:
                    return this.Validation;

                case 5:
                    return this.DataLength;

                case 6:
                    return this.Status;

                case 7:
                    return this.Destination;
            }
            return string.Empty;
        }

        /// <summary>
        /// Numbers outside 0 to 7 are ignored. A null value reaches the property setter and throws
        /// there, because the setter reads value.Length.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    this.StartPattern = fieldValue;
                    break;

                case 1:
                    this.PacketLength = fieldValue;
                    break;

                case 2:
                    this.HeaderLength = fieldValue;
                    break;

                case 3:
                    this.CpiFunction = fieldValue;
                    break;

                case 4:
                    this.Validation = fieldValue;
                    break;

                case 5:
                    this.DataLength = fieldValue;
                    break;

                case 6:
                    this.Status = fieldValue;
                    break;

                case 7:
                    this.Destination = fieldValue;
                    break;
            }
        }

        public bool AutoTrimFields
        {
            get
            {
                return this._autoTrimFields;
            }
            set
            {
                this._autoTrimFields = value;
                // Rebuilds the record and splits it again, so every stored field passes through
                // its setter under the new flag. The flag must be assigned first for this to work.
                this.tRecBuffer = this.tRecBuffer;
            }
        }

        public int tFieldCount
        {
            get
            {
                return this._fieldCount;
            }
        }

        public short tFixedRecLen
        {
            get
            {
                return this._fixedRecordLength;
            }
        }

        public string tRecBuffer
        {
            get
            {
                // Each value is padded to its table width before joining, so fields stored trimmed
                // still occupy their full columns.
                string str = string.Empty;
                this.PrepAddToRecord();
                for (short i = 0; i <= (this.tFieldCount - 1); i = (short) (i + 1))
                {
                    if (this.tFieldName(i) != "VarPortion")
                    {
                        this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
                    }
                    else if (this.tFieldName(i) == "VarPortion")
                    {
                        this.AddToRecord(this.tGetFieldValue(i), -1);
                    }
                }
                return this.GetRecord(this.tFixedRecLen);
            }
            set
            {
                // The cursor starts at 1. Fields are read in number order, so a short input fills
                // the leading fields and leaves the trailing ones empty.
                this.PrepGetField(value);
                for (short i = 0; i <= (this.tFieldCount - 1); i = (short) (i + 1))
                {
                    if (this.tFieldName(i) != "VarPortion")
                    {
                        this.tSetFieldValue(i, this.GetField(this.tFieldLength(i)));
                    }
                    else if (this.tFieldName(i) == "VarPortion")
                    {
                        this.tSetFieldValue(i, this.GetField(-1));
                    }
                }
            }
        }

        public string StartPattern
        {
            get
            {
                return this._startPattern;
            }
            set
            {
                // A longer value is cut to its first 4 characters and is not trimmed even when
                // AutoTrimFields is on; " ABCDE" becomes " ABC". The other field setters follow
                // the same rule at their own widths.
                if (value.Length > 4)
                {
                    this._startPattern = value.Substring(0, 4);
                }
                else
                {
                    this._startPattern = this.GetAutoTrimmedField(value, 4);
                }
            }
        }

        public string PacketLength
        {
            get
            {
                return this._packetLength;
            }
            set
            {
                if (value.Length > 4)
                {
                    this._packetLength = value.Substring(0, 4);
                }
                else
                {
                    this._packetLength = this.GetAutoTrimmedField(value, 4);
                }
            }
        }

        public string HeaderLength
        {
            get
            {
                return this._headerLength;
            }
            set
            {
                if (value.Length > 2)
                {
                    this._headerLength = value.Substring(0, 2);
                }
                else
                {
                    this._headerLength = this.GetAutoTrimmedField(value, 2);
                }
            }
        }

        public string CpiFunction
        {
            get
            {
                return this._cpiFunction;
            }
            set
            {
                if (value.Length > 2)
                {
                    this._cpiFunction = value.Substring(0, 2);
                }
                else
                {
                    this._cpiFunction = this.GetAutoTrimmedField(value, 2);
                }
            }
        }

        public string Destination
        {
            get
            {
                return this._destination;
            }
            set
            {
                // Destination is field 7, the last 2 characters of the record, even though it is
                // declared before Validation.
                if (value.Length > 2)
                {
                    this._destination = value.Substring(0, 2);
                }
                else
                {
                    this._destination = this.GetAutoTrimmedField(value, 2);
                }
            }
        }

        public string Validation
        {
            get
            {
                return this._validation;
            }
            set
            {
                if (value.Length > 4)
                {
                    this._validation = value.Substring(0, 4);
                }
                else
                {
                    this._validation = this.GetAutoTrimmedField(value, 4);
                }
            }
        }

        public string DataLength
        {
            get
            {
                return this._dataLength;
            }
            set
            {
                if (value.Length > 4)
                {
                    this._dataLength = value.Substring(0, 4);
                }
                else
                {
                    this._dataLength = this.GetAutoTrimmedField(value, 4);
                }
            }
        }

        public string Status
        {
            get
            {
                return this._status;
            }
            set
            {
                // Status is field 6, positions 21 and 22 of the record. Longer values keep only
                // their first 2 characters.
                if (value.Length > 2)
                {
                    this._status = value.Substring(0, 2);
                }
                else
                {
                    this._status = this.GetAutoTrimmedField(value, 2);
                }
            }
        }
    }
}
