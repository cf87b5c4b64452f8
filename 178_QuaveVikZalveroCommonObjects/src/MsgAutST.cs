/*
 * Maps a fixed-width 512-character text record onto eleven string fields, from AutoID through
 * Filler, and back again. Reading tRecBuffer pads each field to the width given by tFieldLength
 * and joins them in field-number order. Writing tRecBuffer cuts the input from left to right at
 * the same widths and stores each piece through the matching property setter, which caps and
 * optionally trims it. No field number maps to VarPortion, so every field takes the fixed-width
 * branch in both directions. The switch tables keyed by field number set both order and width, so
 * a new field needs matching cases in all of them and a new fixed length.
 */
using System;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable()]
    public class MsgAutST : IDisposable, IZalveroCommonObject
    {
        private bool _disposed;
        /// <summary>
        /// Equals the sum of the eleven widths: the first ten total 72, and Filler adds 440.
        /// </summary>
        private readonly short _fixedRecordLength = 512;
        private readonly int _fieldCount = 11;
        private bool _autoTrimFields;
        private string _autoID = String.Empty;
        private string _jur = String.Empty;
        private string _siteNumber = String.Empty;
        private string _activeYN = String.Empty;
        private string _createdID = String.Empty;
        private string _createdDate = String.Empty;
        private string _createdTime = String.Empty;
        private string _modifiedID = String.Empty;
        private string _modifiedDate = String.Empty;
        private string _modifiedTime = String.Empty;
        private string _filler = String.Empty;
        private string _recordToSplit;
        /// <summary>
        /// One-based read position into _recordToSplit, advanced by GetField. A value of -1 means
        /// nothing more can be read.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Text being built by AddToRecord. PrepAddToRecord empties it at the start of every
        /// tRecBuffer read.
        /// </summary>
        private string _recordToBuild;

        /// <summary>
        /// The self-assignment parses the current record again, so stored values switch between
        /// trimmed and padded form. For example, when trimming is turned off, Jur held as "X1"
        /// becomes "X1 " again.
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
                        // The VarPortion branch below is never taken for this record, since
                        // tFieldName returns no such name. Each value is padded to its width and
                        // appended.
                        this.AddToRecord(this.tGetFieldValue(ndx).PadRight(this.tFieldLength(ndx)), -1);
                    }
                    else if (this.tFieldName(ndx) == "VarPortion")
                    {
                        this.AddToRecord((this.tGetFieldValue(ndx)), -1);
                    }
                }
                // Every field is capped by its setter and padded here, so the build is always
                // exactly 512 characters and GetRecord returns it unchanged.
                return this.GetRecord(this.tFixedRecLen);
            }
            set
            {
                // Parsing depends on order: each GetField call continues where the previous one
                // stopped, so fields must be read in field-number order.
                this.PrepGetField(value);
                for (short ndx = 0; ndx <= this.tFieldCount - 1; ndx++)
                {
                    if (this.tFieldName(ndx) != "VarPortion")
                    {
                        // For a 100-character input, the first ten fields take characters 1 to 72,
                        // and Filler asks for 440 more from position 73. Substring throws, so
                        // Filler is set from an empty string rather than the 28 remaining
                        // characters.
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
        /// Longer values are cut to 20 characters and kept untrimmed, even with AutoTrimFields on.
        /// Shorter ones are trimmed or right-padded to 20, depending on that flag.
        /// </summary>
        public string AutoID { get { return this._autoID; } set { this._autoID = value.Length > 20 ? value.Substring(0, 20) : this.GetAutoTrimmedField(value, 20); } }
        public string Jur { get { return this._jur; } set { this._jur = value.Length > 3 ? value.Substring(0, 3) : this.GetAutoTrimmedField(value, 3); } }
        public string SiteNumber { get { return this._siteNumber; } set { this._siteNumber = value.Length > 10 ? value.Substring(0, 10) : this.GetAutoTrimmedField(value, 10); } }
        public string ActiveYN { get { return this._activeYN; } set { this._activeYN = value.Length > 1 ? value.Substring(0, 1) : this.GetAutoTrimmedField(value, 1); } }
        public string CreatedID { get { return this._createdID; } set { this._createdID = value.Length > 7 ? value.Substring(0, 7) : this.GetAutoTrimmedField(value, 7); } }
        /// <summary>
        /// As with the other setters, a null value throws because its Length is read before any
        /// other check.
        /// </summary>
        public string CreatedDate { get { return this._createdDate; } set { this._createdDate = value.Length > 8 ? value.Substring(0, 8) : this.GetAutoTrimmedField(value, 8); } }
        public string CreatedTime { get { return this._createdTime; } set { this._createdTime = value.Length > 4 ? value.Substring(0, 4) : this.GetAutoTrimmedField(value, 4); } }
        public string ModifiedID { get { return this._modifiedID; } set { this._modifiedID = value.Length > 7 ? value.Substring(0, 7) : this.GetAutoTrimmedField(value, 7); } }
        public string ModifiedDate { get { return this._modifiedDate; } set { this._modifiedDate = value.Length > 8 ? value.Substring(0, 8) : this.GetAutoTrimmedField(value, 8); } }
        public string ModifiedTime { get { return this._modifiedTime; } set { this._modifiedTime = value.Length > 4 ? value.Substring(0, 4) : this.GetAutoTrimmedField(value, 4); } }
        /// <summary>
        /// Filler is an ordinary fixed field of 440 characters, so an empty Filler still adds 440
        /// spaces to the record.
        /// </summary>
        public string Filler { get { return this._filler; } set { this._filler = value.Length > 440 ? value.Substring(0, 440) : this.GetAutoTrimmedField(value, 440); } }

        public MsgAutST()
        {
        }

        /// <summary>
        /// Calling Dispose more than once has no further effect, because the flag blocks repeat
        /// work. No other member reads _disposed, so the object can still be used afterwards.
        /// </summary>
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
                    return "AutoID";
                case 1:
                    return "Jur";
                case 2:
                    return "SiteNumber";
                case 3:
                    return "ActiveYN";
                case 4:
                    return "CreatedID";
                case 5:
                    return "CreatedDate";
                case 6:
                    return "CreatedTime";
                case 7:
                    return "ModifiedID";
                case 8:
                    return "ModifiedDate";
                case 9:
                    return "ModifiedTime";
                case 10:
                    return "Filler";
                default:
                    return String.Empty;
            }
        }

        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "AutoID":
                    return 0;
                case "Jur":
                    return 1;
                case "SiteNumber":
                    return 2;
                case "ActiveYN":
                    return 3;
                case "CreatedID":
                    return 4;
                case "CreatedDate":
                    return 5;
                case "CreatedTime":
                    return 6;
                case "ModifiedID":
                    return 7;
                case "ModifiedDate":
                    return 8;
                case "ModifiedTime":
                    return 9;
                case "Filler":
                    return 10;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Zero-based offsets where each field starts; each is the previous start plus the previous
        /// width. tRecBuffer does not use this table and tracks position with its own cursor. An
        /// unknown field number returns 0, the same as AutoID.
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
                    return 23;
                case 3:
                    return 33;
                case 4:
                    return 34;
                case 5:
                    return 41;
                case 6:
                    return 49;
                case 7:
                    return 53;
                case 8:
                    return 60;
                case 9:
                    return 68;
                case 10:
                    return 72;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// These widths drive both building and parsing, so they must agree with the caps in the
        /// property setters and with _fixedRecordLength. Unknown field numbers return 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 20;
                case 1:
                    return 3;
                case 2:
                    return 10;
                case 3:
                    return 1;
                case 4:
                    return 7;
                case 5:
                    return 8;
                case 6:
                    return 4;
                case 7:
                    return 7;
                case 8:
                    return 8;
                case 9:
                    return 4;
                case 10:
                    return 440;
                default:
                    return 0;
            }
        }

        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return this.AutoID;
                case 1:
                    return this.Jur;
                case 2:
                    return this.SiteNumber;
                case 3:
                    return this.ActiveYN;
                case 4:
                    return this.CreatedID;
                case 5:
                    return this.CreatedDate;
                case 6:
                    return this.CreatedTime;
                case 7:
                    return this.ModifiedID;
                case 8:
                    return this.ModifiedDate;
                case 9:
                    return this.ModifiedTime;
                case 10:
                    return this.Filler;
                default:
                    return String.Empty;
            }
        }

        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    this.AutoID = fieldValue;
                    break;
                case 1:
                    this.Jur = fieldValue;
                    break;
                case 2:
                    this.SiteNumber = fieldValue;
                    break;
                case 3:
                    this.ActiveYN = fieldValue;
                    break;
                case 4:
                    this.CreatedID = fieldValue;
                    break;
                case 5:
                    this.CreatedDate = fieldValue;
                    break;
                case 6:
                    this.CreatedTime = fieldValue;
                    break;
                case 7:
                    this.ModifiedID = fieldValue;
                    break;
                case 8:
                    this.ModifiedDate = fieldValue;
                    break;
                case 9:
                    this.ModifiedTime = fieldValue;
                    break;
                case 10:
                    this.Filler = fieldValue;
                    break;
                default:
                    break;
            }
        }

        public void tClearRec()
        {
            // A new instance starts with empty strings, but clearing sends "" through each setter.
            // With trimming off, every field then holds spaces to its width.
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
                    // Matching on the simple type name lets a same-named class from another
                    // namespace pass this check. Reading tRecBuffer from it then fails, and the
                    // catch below blanks this record.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // The copy travels as record text, so the source's AutoTrimFields setting
                        // has no effect on how values are stored here.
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
            // Trim removes whitespace from both ends, so leading spaces are lost when trimming is
            // on; padding only ever adds on the right.
            return this._autoTrimFields ? fieldValue.Trim() : fieldValue.PadRight(fieldLength);
        }

        private void PrepAddToRecord()
        {
            this._recordToBuild = String.Empty;
        }

        private void AddToRecord(string field, short fieldLength)
        {
            // tRecBuffer always passes -1 and pads each field before calling, so from there only
            // the plain append below runs.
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
            // Position 1 is the first character; GetField subtracts one when it calls Substring.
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
                        // Example: with the cursor at 21, Jur is read from zero-based index 20 for
                        // three characters, and the cursor moves to 24.
                        field = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
                        this._nextStartField = (short)(this._nextStartField + fieldLength);
                        if (this._nextStartField > this._recordToSplit.Length)
                        {
                            this._nextStartField = -1;
                        }
                    }
                    else
                    {
                        // Runs only for a non-positive length, which this record's parsing never
                        // asks for; it returns everything from the cursor to the end.
                        field = this._recordToSplit.Substring(this._nextStartField - 1);
                        this._nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Any Substring failure, including on a null record, ends parsing: this field and
                // every later one come back empty.
                this._nextStartField = -1;
                return String.Empty;
            }
            return field;
        }

        private string GetRecord(short smallestLength)
        {
            string record = String.Empty;
            // A build shorter than the fixed length is padded with spaces up to 512; a longer one
            // is returned without cutting.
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
