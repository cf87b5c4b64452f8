/*
 * Splits a text record into a 20-character cdCallNumber, a 7-character cdIDRequesting and a
 * VarPortion holding everything after character 27, and joins them back together. Getting
 * tRecBuffer pads the two fixed fields to their widths and appends VarPortion unchanged. Setting
 * it moves a one-based cursor through the text, cutting out the fixed fields and giving the
 * remainder to VarPortion. The working strings and the cursor are kept on the instance and reset
 * at the start of each get or set.
 */
using System;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable()]
    public class MsgCallDataString : IDisposable, IZalveroCommonObject
    {
        private bool _disposed;
        /// <summary>
        /// Also the offset where VarPortion begins: 20 + 7.
        /// </summary>
        private readonly short _fixedRecordLength = 27;
        private readonly int _fieldCount = 3;
        private bool _autoTrimFields;
        private string _cdCallNumber = String.Empty;
        private string _cdIDRequesting = String.Empty;
        private string _varPortion = String.Empty;
        private string _recordToSplit;
        private short _nextStartField;
        private string _recordToBuild;

        /// <summary>
        /// VarPortion survives this round trip, since the getter appends it and the setter reads it
        /// back as the remainder.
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
                        // The fixed part is always 27 characters wide, which keeps VarPortion at
                        // the offset the setter expects.
                        this.AddToRecord(this.tGetFieldValue(ndx).PadRight(this.tFieldLength(ndx)), -1);
                    }
                    else if (this.tFieldName(ndx) == "VarPortion")
                    {
                        // VarPortion is appended as stored, so any trailing spaces in it become
                        // part of the record and are read back into it.
                        this.AddToRecord((this.tGetFieldValue(ndx)), -1);
                    }
                }
                // Example: cdCallNumber "C1", cdIDRequesting "U2" and VarPortion "abc" produce
                // "C1" plus 18 spaces, "U2" plus 5 spaces, then "abc", for 30 characters in total.
                return this.GetRecord(this.tFixedRecLen);
            }
            set
            {
                this.PrepGetField(value);
                for (short ndx = 0; ndx <= this.tFieldCount - 1; ndx++)
                {
                    if (this.tFieldName(ndx) != "VarPortion")
                    {
                        // If the input is shorter than 27 characters, the first field that does
                        // not fit, any field after it, and VarPortion all get empty strings.
                        this.tSetFieldValue(ndx, this.GetField(this.tFieldLength(ndx)));
                    }
                    else if (this.tFieldName(ndx) == "VarPortion")
                    {
                        // GetField(-1) returns the text from position 28 onward. For an input of
                        // exactly 27 characters, the cursor is already -1 and VarPortion becomes
                        // empty.
                        this.tSetFieldValue(ndx, this.GetField(-1));
                    }
                }
            }
        }

        /// <summary>
        /// Cutting to 20 ignores AutoTrimFields, so an overlong value keeps any trailing spaces
        /// within its first 20 characters.
        /// </summary>
        public string cdCallNumber { get { return this._cdCallNumber; } set { this._cdCallNumber = value.Length > 20 ? value.Substring(0, 20) : this.GetAutoTrimmedField(value, 20); } }
        public string cdIDRequesting { get { return this._cdIDRequesting; } set { this._cdIDRequesting = value.Length > 7 ? value.Substring(0, 7) : this.GetAutoTrimmedField(value, 7); } }
        /// <summary>
        /// Null is accepted here and adds nothing when the record is built, because string
        /// concatenation treats it as empty.
        /// </summary>
        public string VarPortion { get { return this._varPortion; } set { this._varPortion = value; } }

        public MsgCallDataString()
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
                    return "cdCallNumber";
                case 1:
                    return "cdIDRequesting";
                case 2:
                    return "VarPortion";
                default:
                    return String.Empty;
            }
        }

        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "cdCallNumber":
                    return 0;
                case "cdIDRequesting":
                    return 1;
                case "VarPortion":
                    return 2;
                default:
                    return -1;
            }
        }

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
                default:
                    return 0;
            }
        }

        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 20;
                case 1:
                    return 7;
                case 2:
                    // tRecBuffer does not apply this width; it reads and writes VarPortion without
                    // a length.
                    return 16357;
                default:
                    return 0;
            }
        }

        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return this.cdCallNumber;
                case 1:
                    return this.cdIDRequesting;
                case 2:
                    return this.VarPortion;
                default:
                    return String.Empty;
            }
        }

        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    this.cdCallNumber = fieldValue;
                    break;
                case 1:
                    this.cdIDRequesting = fieldValue;
                    break;
                case 2:
                    this.VarPortion = fieldValue;
                    break;
                default:
                    break;
            }
        }

        public void tClearRec()
        {
            // Sends empty strings through the setters, so the fixed fields become spaces unless
            // AutoTrimFields is on, and VarPortion becomes empty.
            for (short ndx = 0; ndx <= this.tFieldCount; ndx++)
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
                    // Only the simple type name is compared. The copied text, VarPortion included,
                    // is parsed again under this instance's trim setting.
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
            // With trimming on, a value such as " 42 " is stored as "42" and gets its width back
            // only when the record is built.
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
                // Handles both VarPortion and the fixed fields, which tRecBuffer has already
                // padded.
                this._recordToBuild = this._recordToBuild + field;
            }
        }

        private void PrepGetField(string entireRecord)
        {
            this._recordToSplit = entireRecord;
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
                        // Example: cursor 21 reads cdIDRequesting from index 20 and moves to 28.
                        field = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
                        this._nextStartField = (short)(this._nextStartField + fieldLength);
                        if (this._nextStartField > this._recordToSplit.Length)
                        {
                            this._nextStartField = -1;
                        }
                    }
                    else
                    {
                        // Substring from the cursor to the end copies VarPortion in full, whatever
                        // its length.
                        field = this._recordToSplit.Substring(this._nextStartField - 1);
                        this._nextStartField = -1;
                    }
                }
            }
            catch
            {
                this._nextStartField = -1;
                return String.Empty;
            }
            return field;
        }

        private string GetRecord(short smallestLength)
        {
            string record = String.Empty;
            if (this._recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    // A build shorter than 27 characters cannot happen here, because the two fixed
                    // fields alone fill 27. Longer builds are returned unchanged.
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
