/*
 * Converts between a 30-character fixed-width record and five string properties: a 20-character
 * cdrCallNumber, a 7-character cdrID and three one-character flags. The tRecBuffer getter pads
 * each stored value to its width and joins them in field-number order. The setter cuts the given
 * text at the same widths and passes each piece through the property setters, which cap the length
 * and then trim or pad according to AutoTrimFields. Both directions go through field numbers 0 to
 * 4 using the tFieldName, tFieldLength, tGetFieldValue and tSetFieldValue switches, so those
 * tables must list the same fields in the same order.
 */
using System;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable()]
    public class MsgCallDataRequestString : IDisposable, IZalveroCommonObject
    {
        private bool _disposed;
        /// <summary>
        /// The widths 20 + 7 + 1 + 1 + 1 add up to this value, so a built record is always exactly
        /// 30 characters.
        /// </summary>
        private readonly short _fixedRecordLength = 30;
        private readonly int _fieldCount = 5;
        private bool _autoTrimFields;
        private string _cdrCallNumber = String.Empty;
        private string _cdrID = String.Empty;
        private string _cdrIncCallVehicleYN = String.Empty;
        private string _cdrIncPouDispYN = String.Empty;
        private string _cdrIncVehHeadYN = String.Empty;
        private string _recordToSplit;
        /// <summary>
        /// Used only by PrepGetField and GetField; each tRecBuffer assignment restarts it at 1.
        /// </summary>
        private short _nextStartField;
        private string _recordToBuild;

        /// <summary>
        /// Round-tripping the buffer stores every field again under the new flag. For example, a
        /// one-character flag such as cdrIncPouDispYN held as a single space becomes an empty
        /// string when trimming is turned on.
        /// </summary>
        public bool AutoTrimFields { get { return this._autoTrimFields; } set { this._autoTrimFields = value; this.tRecBuffer = this.tRecBuffer; } }
        public int tFieldCount { get { return this._fieldCount; } }
        public short tFixedRecLen { get { return this._fixedRecordLength; } }
        public string tRecBuffer
        {
            get
            {
                string record = String.Empty;
                this.PrepAddToRecord();

                for (short ndx = 0; ndx <= this.tFieldCount - 1; ndx++)
                {
                    if (this.tFieldName(ndx) != "VarPortion")
                    {
                        // Each value is at most its width, so padding brings it to exactly that
                        // width. For example, "12345" for cdrCallNumber becomes "12345" followed
                        // by 15 spaces.
                        this.AddToRecord(this.tGetFieldValue(ndx).PadRight(this.tFieldLength(ndx)), -1);
                    }
                    else if (this.tFieldName(ndx) == "VarPortion")
                    {
                        this.AddToRecord((this.tGetFieldValue(ndx)), -1);
                    }
                }
                // The five padded fields already total 30 characters, so GetRecord returns the
                // build unchanged.
                return this.GetRecord(this.tFixedRecLen);
            }
            set
            {
                // A null value does not throw here: Substring fails inside GetField's try block,
                // and every field is set from an empty string.
                this.PrepGetField(value);
                for (short ndx = 0; ndx <= this.tFieldCount - 1; ndx++)
                {
                    if (this.tFieldName(ndx) != "VarPortion")
                    {
                        // A 28-character input fills cdrCallNumber and cdrID and leaves the cursor
                        // at 28. The first flag then takes the last character and the cursor
                        // passes the end, so the last two flags get empty strings without any
                        // exception.
                        this.tSetFieldValue(ndx, this.GetField(this.tFieldLength(ndx)));
                    }
                    else if (this.tFieldName(ndx) == "VarPortion")
                    {
                        this.tSetFieldValue(ndx, this.GetField(-1));
                    }
                }
            }
        }

        /// <summary>
        /// Input longer than 20 characters is cut and stored as is. Shorter input is trimmed when
        /// AutoTrimFields is true and otherwise padded to 20.
        /// </summary>
        public string cdrCallNumber { get { return this._cdrCallNumber; } set { this._cdrCallNumber = value.Length > 20 ? value.Substring(0, 20) : this.GetAutoTrimmedField(value, 20); } }
        public string cdrID { get { return this._cdrID; } set { this._cdrID = value.Length > 7 ? value.Substring(0, 7) : this.GetAutoTrimmedField(value, 7); } }
        /// <summary>
        /// For these one-character fields, a longer value keeps only its first character, so "YES"
        /// is stored as "Y".
        /// </summary>
        public string cdrIncCallVehicleYN { get { return this._cdrIncCallVehicleYN; } set { this._cdrIncCallVehicleYN = value.Length > 1 ? value.Substring(0, 1) : this.GetAutoTrimmedField(value, 1); } }
        public string cdrIncPouDispYN { get { return this._cdrIncPouDispYN; } set { this._cdrIncPouDispYN = value.Length > 1 ? value.Substring(0, 1) : this.GetAutoTrimmedField(value, 1); } }
        public string cdrIncVehHeadYN { get { return this._cdrIncVehHeadYN; } set { this._cdrIncVehHeadYN = value.Length > 1 ? value.Substring(0, 1) : this.GetAutoTrimmedField(value, 1); } }

        public MsgCallDataRequestString()
        {
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                // no additional resources to dispose
                this._disposed = true;
            }
        }

        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "cdrCallNumber";
                case 1:
                    return "cdrID";
                case 2:
                    return "cdrIncCallVehicleYN";
                case 3:
                    return "cdrIncPouDispYN";
                case 4:
                    return "cdrIncVehHeadYN";
                default:
                    return String.Empty;
            }
        }

        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "cdrCallNumber":
                    return 0;
                case "cdrID":
                    return 1;
                case "cdrIncCallVehicleYN":
                    return 2;
                case "cdrIncPouDispYN":
                    return 3;
                case "cdrIncVehHeadYN":
                    return 4;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Offsets are zero-based and match where tRecBuffer places each field: 0, 20, 27, 28 and
        /// 29. An unknown number gives 0.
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
                    return 27;
                case 3:
                    return 28;
                case 4:
                    return 29;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Any field number outside 0 to 4 gets width 0; tRecBuffer only asks for 0 to 4.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 20;
                case 1:
                    return 7;
                case 2:
                    return 1;
                case 3:
                    return 1;
                case 4:
                    return 1;
                default:
                    return 0;
            }
        }

        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return this.cdrCallNumber;
                case 1:
                    return this.cdrID;
                case 2:
                    return this.cdrIncCallVehicleYN;
                case 3:
                    return this.cdrIncPouDispYN;
                case 4:
                    return this.cdrIncVehHeadYN;
                default:
                    return String.Empty;
            }
        }

        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    this.cdrCallNumber = fieldValue;
                    break;
                case 1:
                    this.cdrID = fieldValue;
                    break;
                case 2:
                    this.cdrIncCallVehicleYN = fieldValue;
                    break;
                case 3:
                    this.cdrIncPouDispYN = fieldValue;
                    break;
                case 4:
                    this.cdrIncVehHeadYN = fieldValue;
                    break;
                default:
                    break;
            }
        }

        public void tClearRec()
        {
            // Clears through the setters, so the result depends on AutoTrimFields: spaces to each
            // width when it is off, empty strings when it is on.
            for (short ndx = 0; ndx <= this.tFieldCount - 1; ndx++)
            {
                this.tSetFieldValue(ndx, String.Empty);
            }
        }

        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Passing null or an object with another type name leaves this record parsed
                    // from an empty string instead of throwing.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        this.tRecBuffer = String.Empty;
                    }
                }
                else
                {
                    this.tRecBuffer = String.Empty;
                }
            }
            catch
            {
                this.tRecBuffer = String.Empty;
            }
        }

        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // Only values no longer than fieldLength reach this method, so padding gives exactly
            // that width.
            return this._autoTrimFields ? fieldValue.Trim() : fieldValue.PadRight(fieldLength);
        }

        private void PrepAddToRecord()
        {
            this._recordToBuild = String.Empty;
        }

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

        private void PrepGetField(string entireRecord)
        {
            this._recordToSplit = entireRecord;
            // The cursor is one-based, so the first GetField call reads from index 0.
            this._nextStartField = 1;
        }

        private string GetField(short fieldLength)
        {
            string field = String.Empty;
            try
            {
                if (this._nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        field = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
                        this._nextStartField = (short)(this._nextStartField + fieldLength);
                        // When a read ends exactly on the last character, the cursor jumps to -1.
                        // Later calls then return empty strings without calling Substring.
                        if (this._nextStartField > this._recordToSplit.Length)
                        {
                            this._nextStartField = -1;
                        }
                    }
                    else
                    {
                        field = this._recordToSplit.Substring(this._nextStartField - 1);
                        this._nextStartField = -1;
                    }
                }
            }
            catch
            {
                // An exception ends parsing for the rest of the record: the field being read and
                // all later ones come back empty.
                this._nextStartField = -1;
                return String.Empty;
            }
            return field;
        }

        private string GetRecord(short smallestLength)
        {
            string record = String.Empty;
            // This record's build is always 30 characters long, so the else branch returns it as
            // built.
            if (this._recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    record = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    record = this._recordToBuild;
                }
            }
            else
            {
                record = this._recordToBuild;
            }
            return record;
        }
    }
}
