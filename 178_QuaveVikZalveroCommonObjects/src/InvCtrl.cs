/*
 * Maps a 240-character fixed-width record of 28 text fields to string properties and back. Each
 * property setter cuts its input to the field's width, then either pads it with spaces to that
 * width or, when AutoTrimFields is on, trims it. Reading tRecBuffer pads every field and joins
 * them in field-number order. Writing tRecBuffer walks the string left to right with GetField and
 * hands each slice to its setter through tSetFieldValue. The builder and the splitter keep their
 * progress in instance fields, so a pass must finish before another starts on the same instance.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable()]
    public class InvCtrl: System.IDisposable, IZalveroCommonObject
    {
        #region private data members

        /// <summary>
        /// Set by Dispose(bool); the class holds nothing else to release.
        /// </summary>
        private bool _disposed = false;
        /// <summary>
        /// Selects the rule GetAutoTrimmedField applies: false pads short values to full width,
        /// true strips surrounding whitespace instead. Change it through AutoTrimFields so that
        /// values already stored are renormalized.
        /// </summary>
        private bool _autoTrimFields = false;

        /// <summary>
        /// Total record width; equals the last field's start (150) plus its length (90).
        /// </summary>
        private const Int16 _fixedRecordLength = 240;
        /// <summary>
        /// Field numbers run 0 through 27; the loops in tRecBuffer and tClearRec stop at this count
        /// minus one.
        /// </summary>
        private const int _fieldCount = 28;
        /// <summary>
        /// Backing stores for the 28 fields. The setters keep each one no longer than its field
        /// width, and exactly that width while AutoTrimFields is false.
        /// </summary>
        private string _investigativeNum = string.Empty;
        private string _reportedDate = string.Empty;
        private string _reportedTime = string.Empty;
        private string _reportDate = string.Empty;
        private string _reportTime = string.Empty;
        private string _fromDate = string.Empty;
        private string _fromTime = string.Empty;
        private string _toDate = string.Empty;
        private string _toTime = string.Empty;
        private string _reportingID = string.Empty;
        private string _assistingID = string.Empty;
        private string _investigativeStatus = string.Empty;
        private string _statusDate = string.Empty;
        private string _juvinilesInvolved = string.Empty;
        private string _sexCrimesInvolved = string.Empty;
        private string _sourceofInvestigation = string.Empty;
        private string _disposition = string.Empty;
        private string _typeofComplaint = string.Empty;
        private string _iAStatusDate = string.Empty;
        private string _troop = string.Empty;
        private string _barracks = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdID = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        /// <summary>
        /// Last field, 90 characters, holding the tail of the record from offset 150.
        /// </summary>
        private string _filler = string.Empty;
        /// <summary>
        /// Record currently being split by tRecBuffer's setter; only PrepGetField assigns it.
        /// </summary>
        private string _recordToSplit = default(string);
        /// <summary>
        /// One-based position in _recordToSplit where the next GetField read starts. A value of -1
        /// marks the record as used up, after which GetField returns empty strings.
        /// </summary>
        private Int16 _nextStartField = default(Int16);
        /// <summary>
        /// Accumulator for tRecBuffer's getter; PrepAddToRecord empties it and AddToRecord extends
        /// it.
        /// </summary>
        private string _recordToBuild = default(string);

        #endregion private data members

        #region constructor/destructor
        public InvCtrl(): base()
        {
        }

        /// <summary>
        /// Only marks the instance disposed; the object keeps nothing that needs releasing.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);

            // This object will be cleaned up by the Dispose method.
            // Therefore, you should call GC.SupressFinalize to
            // take this object off the finalization queue 
            // and prevent finalization code for this object
            // from executing a second time.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Sets the disposed flag the first time; later calls find it set and do nothing. The
        /// disposing argument does not change what happens.
        /// </summary>
        private void Dispose(bool disposing)
        {
            // Check to see if Dispose has already been called.
            if (!this._disposed)
            {
                _disposed = true;
            }
        }

        #endregion constructor/destructor

        #region support methods

        /// <summary>
        /// Returns the name for a field number in record order, from 0 for InvestigativeNum through
        /// 27 for Filler. tRecBuffer compares these names while building and splitting.
        /// </summary>
        public string tFieldName(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "InvestigativeNum";
                case 1:
                    return "ReportedDate";
                case 2:
                    return "ReportedTime";
                case 3:
                    return "ReportDate";
                case 4:
                    return "ReportTime";
                case 5:
                    return "FromDate";
                case 6:
                    return "FromTime";
                case 7:
                    return "ToDate";
                case 8:
                    return "ToTime";
                case 9:
                    return "ReportingID";
                case 10:
                    return "AssistingID";
                case 11:
                    return "InvestigativeStatus";
                case 12:
                    return "StatusDate";
                case 13:
                    return "JuvinilesInvolved";
                case 14:
                    return "SexCrimesInvolved";
                case 15:
                    return "SourceofInvestigation";
                case 16:
                    return "Disposition";
                case 17:
                    return "TypeofComplaint";
                case 18:
                    return "IAStatusDate";
                case 19:
                    return "Troop";
                case 20:
                    return "Barracks";
                case 21:
                    return "CreatedDate";
                case 22:
                    return "CreatedTime";
                case 23:
                    return "CreatedID";
                case 24:
                    return "ModifiedDate";
                case 25:
                    return "ModifiedTime";
                case 26:
                    return "ModifiedID";
                case 27:
                    return "Filler";
            }
            // Any number outside 0-27, including negatives, yields an empty name.
            return string.Empty;
        }
        /// <summary>
        /// Reverse lookup of tFieldName. The match is exact and case-sensitive, so "troop" does not
        /// find field 19.
        /// </summary>
        public Int16 tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "InvestigativeNum":
                    return 0;
                case "ReportedDate":
                    return 1;
                case "ReportedTime":
                    return 2;
                case "ReportDate":
                    return 3;
                case "ReportTime":
                    return 4;
                case "FromDate":
                    return 5;
                case "FromTime":
                    return 6;
                case "ToDate":
                    return 7;
                case "ToTime":
                    return 8;
                case "ReportingID":
                    return 9;
                case "AssistingID":
                    return 10;
                case "InvestigativeStatus":
                    return 11;
                case "StatusDate":
                    return 12;
                case "JuvinilesInvolved":
                    return 13;
                case "SexCrimesInvolved":
                    return 14;
                case "SourceofInvestigation":
                    return 15;
                case "Disposition":
                    return 16;
                case "TypeofComplaint":
                    return 17;
                case "IAStatusDate":
                    return 18;
                case "Troop":
                    return 19;
                case "Barracks":
                    return 20;
                case "CreatedDate":
                    return 21;
                case "CreatedTime":
                    return 22;
                case "CreatedID":
                    return 23;
                case "ModifiedDate":
                    return 24;
                case "ModifiedTime":
                    return 25;
                case "ModifiedID":
                    return 26;
                case "Filler":
                    return 27;
            }
            // Unknown names return -1. tGetFieldValue answers that number with an empty string and
            // tSetFieldValue ignores it.
            return -1;
        }
        /// <summary>
        /// Zero-based offset of a field in the 240-character record. Each start equals the previous
        /// start plus the previous length, e.g. AssistingID begins at 68 + 7 = 75.
        /// </summary>
        public Int16 tFieldStartPosition(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 20;
                case 2:
                    return 28;
                case 3:
                    return 32;
                case 4:
                    return 40;
                case 5:
                    return 44;
                case 6:
                    return 52;
                case 7:
                    return 56;
                case 8:
                    return 64;
                case 9:
                    return 68;
                case 10:
                    return 75;
                case 11:
                    return 82;
                case 12:
                    return 83;
                case 13:
                    return 91;
                case 14:
                    return 92;
                case 15:
                    return 93;
                case 16:
                    return 94;
                case 17:
                    return 95;
                case 18:
                    return 98;
                case 19:
                    return 106;
                case 20:
                    return 109;
                case 21:
                    return 112;
                case 22:
                    return 120;
                case 23:
                    return 124;
                case 24:
                    return 131;
                case 25:
                    return 139;
                case 26:
                    return 143;
                case 27:
                    return 150;
            }
            // Unknown numbers also return 0, which cannot be told apart from field 0's start;
            // check the number against tFieldCount first.
            return 0;
        }
        /// <summary>
        /// Width in characters of each field. These widths, not tFieldStartPosition, drive
        /// tRecBuffer, which reads and writes the fields back to back.
        /// </summary>
        public Int16 tFieldLength(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 20;
                case 1:
                    return 8;
                case 2:
                    return 4;
                case 3:
                    return 8;
                case 4:
                    return 4;
                case 5:
                    return 8;
                case 6:
                    return 4;
                case 7:
                    return 8;
                case 8:
                    return 4;
                case 9:
                    return 7;
                case 10:
                    return 7;
                case 11:
                    return 1;
                case 12:
                    return 8;
                case 13:
                    return 1;
                case 14:
                    return 1;
                case 15:
                    return 1;
                case 16:
                    return 1;
                case 17:
                    return 3;
                case 18:
                    return 8;
                case 19:
                    return 3;
                case 20:
                    return 3;
                case 21:
                    return 8;
                case 22:
                    return 4;
                case 23:
                    return 7;
                case 24:
                    return 8;
                case 25:
                    return 4;
                case 26:
                    return 7;
                case 27:
                    return 90;
            }
            // Unknown numbers give width 0.
            return 0;
        }

        /// <summary>
        /// Returns the stored, already normalized value. Without AutoTrimFields, a date comes back
        /// as its full 8 characters.
        /// </summary>
        public string tGetFieldValue(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return this.InvestigativeNum;
                case 1:
                    return this.ReportedDate;
                case 2:
                    return this.ReportedTime;
                case 3:
                    return this.ReportDate;
                case 4:
                    return this.ReportTime;
                case 5:
                    return this.FromDate;
                case 6:
                    return this.FromTime;
                case 7:
                    return this.ToDate;
                case 8:
                    return this.ToTime;
                case 9:
                    return this.ReportingID;
                case 10:
                    return this.AssistingID;
                case 11:
                    return this.InvestigativeStatus;
                case 12:
                    return this.StatusDate;
                case 13:
                    return this.JuvinilesInvolved;
                case 14:
                    return this.SexCrimesInvolved;
                case 15:
                    return this.SourceofInvestigation;
                case 16:
                    return this.Disposition;
                case 17:
                    return this.TypeofComplaint;
                case 18:
                    return this.IAStatusDate;
                case 19:
                    return this.Troop;
                case 20:
                    return this.Barracks;
                case 21:
                    return this.CreatedDate;
                case 22:
                    return this.CreatedTime;
                case 23:
                    return this.CreatedID;
                case 24:
                    return this.ModifiedDate;
                case 25:
                    return this.ModifiedTime;
                case 26:
                    return this.ModifiedID;
                case 27:
                    return this.Filler;
            }
            // Out-of-range numbers return an empty string rather than throwing.
            return string.Empty;
        }
        /// <summary>
        /// Assigns through the public property, so the field's width limit and its trim-or-pad rule
        /// apply. Numbers outside 0-27 fall through the switch and change nothing. A null value
        /// throws when the setter reads its Length.
        /// </summary>
        public void tSetFieldValue(Int16 fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    this.InvestigativeNum = fieldValue;
                    break;
                case 1:
                    this.ReportedDate = fieldValue;
                    break;
                case 2:
                    this.ReportedTime = fieldValue;
                    break;
                case 3:
                    this.ReportDate = fieldValue;
                    break;
                case 4:
                    this.ReportTime = fieldValue;
                    break;
                case 5:
                    this.FromDate = fieldValue;
                    break;
                case 6:
                    this.FromTime = fieldValue;
                    break;
                case 7:
                    this.ToDate = fieldValue;
                    break;
                case 8:
                    this.ToTime = fieldValue;
                    break;
                case 9:
                    this.ReportingID = fieldValue;
                    break;
                case 10:
                    this.AssistingID = fieldValue;
                    break;
                case 11:
                    this.InvestigativeStatus = fieldValue;
                    break;
                case 12:
                    this.StatusDate = fieldValue;
                    break;
                case 13:
                    this.JuvinilesInvolved = fieldValue;
                    break;
                case 14:
                    this.SexCrimesInvolved = fieldValue;
                    break;
                case 15:
                    this.SourceofInvestigation = fieldValue;
                    break;
                case 16:
                    this.Disposition = fieldValue;
                    break;
                case 17:
                    this.TypeofComplaint = fieldValue;
                    break;
                case 18:
                    this.IAStatusDate = fieldValue;
                    break;
                case 19:
                    this.Troop = fieldValue;
                    break;
                case 20:
                    this.Barracks = fieldValue;
                    break;
                case 21:
                    this.CreatedDate = fieldValue;
                    break;
                case 22:
                    this.CreatedTime = fieldValue;
                    break;
                case 23:
                    this.CreatedID = fieldValue;
                    break;
                case 24:
                    this.ModifiedDate = fieldValue;
                    break;
                case 25:
                    this.ModifiedTime = fieldValue;
                    break;
                case 26:
                    this.ModifiedID = fieldValue;
                    break;
                case 27:
                    this.Filler = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Empties every field through its setter. With AutoTrimFields off each field becomes
        /// spaces of its full width; with it on each becomes an empty string. Reading tRecBuffer
        /// afterwards yields 240 spaces either way.
        /// </summary>
        public void tClearRec()
        {
            for (Int16 index = 0; index <= this.tFieldCount - 1; index++)
            {
                this.tSetFieldValue(index, string.Empty);
            }
        }
        /// <summary>
        /// Copies another record's fields by taking its tRecBuffer string and parsing it into this
        /// instance. A null source, a source of another type, or any exception on the way clears
        /// every field instead. That happens because assigning an empty string to tRecBuffer makes
        /// the first GetField fail, and all later reads then return empty.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Compares the short type name only, not the namespace.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // Reads the source through this type's tRecBuffer property. The values
                        // then pass through this instance's setters, so this instance's
                        // AutoTrimFields setting decides whether they are padded or trimmed, not
                        // the source's.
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
        #endregion support methods

        #region private methods

        /// <summary>
        /// Normalizes a value that already fits its width: with trimming on, " AB " becomes "AB";
        /// otherwise "AB" with width 3 becomes "AB ". The setters handle values longer than the
        /// width before calling this.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, Int16 fieldLength)
        {
            if (_autoTrimFields)
            {
                return fieldValue.Trim();
            }
            return fieldValue.PadRight(fieldLength);
        }
        /// <summary>
        /// Starts a new build; tRecBuffer's getter calls this before its AddToRecord loop so that
        /// text from an earlier build is not kept.
        /// </summary>
        private void PrepAddToRecord()
        {
            this._recordToBuild = string.Empty;
        }

        /// <summary>
        /// Appends one field, padding it to fieldLength when that is positive. Zero or a negative
        /// length appends the text unchanged, which is how the getter passes fields it has already
        /// padded.
        /// </summary>
        private void AddToRecord(string field, Int16 fieldLength)
        {
            if (fieldLength > 0)
            {
                this._recordToBuild += field.PadRight(Convert.ToInt32(fieldLength));
            }
            else
            {
                this._recordToBuild += field;
            }
        }

        /// <summary>
        /// Starts a split of entireRecord at its first character; GetField positions are one-based,
        /// so reading starts at 1.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            this._recordToSplit = entireRecord;
            this._nextStartField = 1;
        }

        /// <summary>
        /// Returns the next fieldLength characters and advances. On a 240-character record with
        /// _nextStartField at 21, a length of 8 returns zero-based characters 20-27 and moves the
        /// position to 29.
        /// </summary>
        private string GetField(Int16 fieldLength)
        {
            string tempField = string.Empty;
            try
            {
                // Once the position is -1, every call returns the empty initial value.
                if (this._nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        tempField = this._recordToSplit.Substring((this._nextStartField - 1), Convert.ToInt32(fieldLength));
                        this._nextStartField += Convert.ToInt16(fieldLength);
                        // Reaching past the last character ends the split. After the 90-character
                        // Filler of a 240-character record the position becomes 241, which exceeds
                        // 240, so it drops to -1.
                        if (this._nextStartField > this._recordToSplit.Length)
                        {
                            this._nextStartField = -1;
                        }
                    }
                    else
                    {
                        // A length of zero or less takes everything that remains from the current
                        // position.
                        tempField = this._recordToSplit.Substring((this._nextStartField - 1));
                        this._nextStartField = -1;
                    }
                }
            }
            catch
            {
                // A record too short for the requested slice makes Substring throw, and that field
                // and every later one come back empty. A null record also ends up here.
                this._nextStartField = -1;
                return string.Empty;
            }
            return tempField;
        }

        /// <summary>
        /// Returns the built record padded with spaces up to smallestLength. A record already that
        /// long or longer, or a non-positive smallestLength, comes back as built.
        /// </summary>
        private string GetRecord(Int16 smallestLength)
        {
            string returnRecord = string.Empty;
            if (this._recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    // PadRight brings, for example, a 230-character build up to 240, and the
                    // Substring then keeps exactly those 240 characters.
                    returnRecord =
                       this._recordToBuild.PadRight(Convert.ToInt32(smallestLength)).Substring(0, Convert.ToInt32(smallestLength));
                }
                else
                {
                    returnRecord = this._recordToBuild;
                }
            }
            else
            {
                returnRecord = this._recordToBuild;
            }
            return returnRecord;
        }
        #endregion private methods

        #region public properties

        /// <summary>
        /// Switches every field between padded and trimmed storage.
        /// </summary>
        public bool AutoTrimFields
        {
            get
            {
                return this._autoTrimFields;
            }
            set
            {
                this._autoTrimFields = value;
                // Round-trips the current values. The getter pads each field to its width, and the
                // setter parses them back through the property setters, which now apply the new
                // mode. Existing values are therefore trimmed or re-padded at once.
                this.tRecBuffer = this.tRecBuffer;
            }
        }

        /// <summary>
        /// Returns 28 as Int32, while field indexes are Int16; the loops compare the two.
        /// </summary>
        public Int32 tFieldCount
        {
            get
            {
                return _fieldCount;
            }
        }
        /// <summary>
        /// Length that GetRecord pads to when tRecBuffer is read.
        /// </summary>
        public Int16 tFixedRecLen
        {
            get
            {
                return _fixedRecordLength;
            }
        }

        /// <summary>
        /// The whole record as one fixed-width string. It is rebuilt from the fields on every read
        /// and parsed into them on every write.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                // Clears the accumulator left from any earlier read.
                this.PrepAddToRecord();
                for (Int16 index = 0; index <= this.tFieldCount - 1; index++)
                {
                    if (this.tFieldName(index) != "VarPortion")
                    {
                        // Pads each value to its width here and passes 0, so AddToRecord appends
                        // it without padding again. Because the setters keep values within width,
                        // each field adds exactly its width.
                        this.AddToRecord(this.tGetFieldValue(index).PadRight(this.tFieldLength(index)), 0);
                    }
                    else if (this.tFieldName(index) == "VarPortion")
                    {
                        this.AddToRecord(this.tGetFieldValue(index), -1);
                    }
                }
                // Pads a shorter build up to 240; since the widths sum to 240, a complete build
                // comes back unchanged.
                return this.GetRecord(this.tFixedRecLen);
            }
            set
            {
                // Parsing reads fields in number order, so the text must follow that order with no
                // separators.
                this.PrepGetField(value);
                for (Int16 index = 0; index <= this.tFieldCount - 1; index++)
                {
                    if (this.tFieldName(index) != "VarPortion")
                    {
                        // Each field takes the next tFieldLength characters. Given a 100-character
                        // string, fields 0-17 fill from characters 0-97. Field 18 needs characters
                        // 98-105 and fails, so fields 18-27 are each set from empty input.
                        this.tSetFieldValue(index, this.GetField(this.tFieldLength(index)));
                    }
                    else if (this.tFieldName(index) == "VarPortion")
                    {
                        this.tSetFieldValue(index, this.GetField(-1));
                    }
                }
            }
        }

        /// <summary>
        /// Field 0, 20 characters at offset 0. Every field property follows this pattern: input
        /// longer than the width keeps only its leading characters, untrimmed, and shorter input
        /// goes through GetAutoTrimmedField.
        /// </summary>
        public string InvestigativeNum
        {
            get
            {
                return _investigativeNum;
            }
            set
            {
                // A 25-character value keeps its first 20 characters even with AutoTrimFields on,
                // so any leading spaces in it stay.
                if (value.Length > 20)
                {
                    _investigativeNum = value.Substring(0, 20);
                }
                else
                {
                    _investigativeNum = GetAutoTrimmedField(value, 20);
                }
            }
        }
        /// <summary>
        /// Field 1, 8 characters at offset 20.
        /// </summary>
        public string ReportedDate
        {
            get
            {
                return _reportedDate;
            }
            set
            {
                if (value.Length > 8)
                {
                    _reportedDate = value.Substring(0, 8);
                }
                else
                {
                    _reportedDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        /// <summary>
        /// Field 2, 4 characters at offset 28.
        /// </summary>
        public string ReportedTime
        {
            get
            {
                return _reportedTime;
            }
            set
            {
                if (value.Length > 4)
                {
                    _reportedTime = value.Substring(0, 4);
                }
                else
                {
                    _reportedTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// Field 3, 8 characters at offset 32, separate from ReportedDate at offset 20.
        /// </summary>
        public string ReportDate
        {
            get
            {
                return _reportDate;
            }
            set
            {
                if (value.Length > 8)
                {
                    _reportDate = value.Substring(0, 8);
                }
                else
                {
                    _reportDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        /// <summary>
        /// Field 4, 4 characters at offset 40.
        /// </summary>
        public string ReportTime
        {
            get
            {
                return _reportTime;
            }
            set
            {
                if (value.Length > 4)
                {
                    _reportTime = value.Substring(0, 4);
                }
                else
                {
                    _reportTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// Field 5, 8 characters at offset 44.
        /// </summary>
        public string FromDate
        {
            get
            {
                return _fromDate;
            }
            set
            {
                if (value.Length > 8)
                {
                    _fromDate = value.Substring(0, 8);
                }
                else
                {
                    _fromDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        /// <summary>
        /// Field 6, 4 characters at offset 52.
        /// </summary>
        public string FromTime
        {
            get
            {
                return _fromTime;
            }
            set
            {
                if (value.Length > 4)
                {
                    _fromTime = value.Substring(0, 4);
                }
                else
                {
                    _fromTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// Field 7, 8 characters at offset 56.
        /// </summary>
        public string ToDate
        {
            get
            {
                return _toDate;
            }
            set
            {
                if (value.Length > 8)
                {
                    _toDate = value.Substring(0, 8);
                }
                else
                {
                    _toDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        /// <summary>
        /// Field 8, 4 characters at offset 64.
        /// </summary>
        public string ToTime
        {
            get
            {
                return _toTime;
            }
            set
            {
                if (value.Length > 4)
                {
                    _toTime = value.Substring(0, 4);
                }
                else
                {
                    _toTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// Field 9, 7 characters at offset 68.
        /// </summary>
        public string ReportingID
        {
            get
            {
                return _reportingID;
            }
            set
            {
                if (value.Length > 7)
                {
                    _reportingID = value.Substring(0, 7);
                }
                else
                {
                    _reportingID = GetAutoTrimmedField(value, 7);
                }
            }
        }
        /// <summary>
        /// Field 10, 7 characters at offset 75.
        /// </summary>
        public string AssistingID
        {
            get
            {
                return _assistingID;
            }
            set
            {
                if (value.Length > 7)
                {
                    _assistingID = value.Substring(0, 7);
                }
                else
                {
                    _assistingID = GetAutoTrimmedField(value, 7);
                }
            }
        }
        /// <summary>
        /// Field 11, a single character at offset 82. Input such as "AB" stores "A", and an empty
        /// value becomes one space unless AutoTrimFields is on.
        /// </summary>
        public string InvestigativeStatus
        {
            get
            {
                return _investigativeStatus;
            }
            set
            {
                if (value.Length > 1)
                {
                    _investigativeStatus = value.Substring(0, 1);
                }
                else
                {
                    _investigativeStatus = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// Field 12, 8 characters at offset 83.
        /// </summary>
        public string StatusDate
        {
            get
            {
                return _statusDate;
            }
            set
            {
                if (value.Length > 8)
                {
                    _statusDate = value.Substring(0, 8);
                }
                else
                {
                    _statusDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        /// <summary>
        /// Field 13, one character at offset 91.
        /// </summary>
        public string JuvinilesInvolved
        {
            get
            {
                return _juvinilesInvolved;
            }
            set
            {
                if (value.Length > 1)
                {
                    _juvinilesInvolved = value.Substring(0, 1);
                }
                else
                {
                    _juvinilesInvolved = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// Field 14, one character at offset 92.
        /// </summary>
        public string SexCrimesInvolved
        {
            get
            {
                return _sexCrimesInvolved;
            }
            set
            {
                if (value.Length > 1)
                {
                    _sexCrimesInvolved = value.Substring(0, 1);
                }
                else
                {
                    _sexCrimesInvolved = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// Field 15, one character at offset 93.
        /// </summary>
        public string SourceofInvestigation
        {
            get
            {
                return _sourceofInvestigation;
            }
            set
            {
                if (value.Length > 1)
                {
                    _sourceofInvestigation = value.Substring(0, 1);
                }
                else
                {
                    _sourceofInvestigation = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// Field 16, one character at offset 94.
        /// </summary>
        public string Disposition
        {
            get
            {
                return _disposition;
            }
            set
            {
                if (value.Length > 1)
                {
                    _disposition = value.Substring(0, 1);
                }
                else
                {
                    _disposition = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// Field 17, 3 characters at offset 95.
        /// </summary>
        public string TypeofComplaint
        {
            get
            {
                return _typeofComplaint;
            }
            set
            {
                if (value.Length > 3)
                {
                    _typeofComplaint = value.Substring(0, 3);
                }
                else
                {
                    _typeofComplaint = GetAutoTrimmedField(value, 3);
                }
            }
        }
        /// <summary>
        /// Field 18, 8 characters at offset 98.
        /// </summary>
        public string IAStatusDate
        {
            get
            {
                return _iAStatusDate;
            }
            set
            {
                if (value.Length > 8)
                {
                    _iAStatusDate = value.Substring(0, 8);
                }
                else
                {
                    _iAStatusDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        /// <summary>
        /// Field 19, 3 characters at offset 106.
        /// </summary>
        public string Troop
        {
            get
            {
                return _troop;
            }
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
        /// <summary>
        /// Field 20, 3 characters at offset 109.
        /// </summary>
        public string Barracks
        {
            get
            {
                return _barracks;
            }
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
        /// <summary>
        /// Field 21, 8 characters at offset 112.
        /// </summary>
        public string CreatedDate
        {
            get
            {
                return _createdDate;
            }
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
        /// <summary>
        /// Field 22, 4 characters at offset 120.
        /// </summary>
        public string CreatedTime
        {
            get
            {
                return _createdTime;
            }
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
        /// <summary>
        /// Field 23, 7 characters at offset 124.
        /// </summary>
        public string CreatedID
        {
            get
            {
                return _createdID;
            }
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
        /// <summary>
        /// Field 24, 8 characters at offset 131.
        /// </summary>
        public string ModifiedDate
        {
            get
            {
                return _modifiedDate;
            }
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
        /// <summary>
        /// Field 25, 4 characters at offset 139.
        /// </summary>
        public string ModifiedTime
        {
            get
            {
                return _modifiedTime;
            }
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
        /// <summary>
        /// Field 26, 7 characters at offset 143.
        /// </summary>
        public string ModifiedID
        {
            get
            {
                return _modifiedID;
            }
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
        /// <summary>
        /// Field 27, the 90 characters at offset 150 that close the record. Text past character 240
        /// of an assigned tRecBuffer never reaches it, because GetField stops after 90.
        /// </summary>
        public string Filler
        {
            get
            {
                return _filler;
            }
            set
            {
                if (value.Length > 90)
                {
                    _filler = value.Substring(0, 90);
                }
                else
                {
                    // With padding on, an empty Filler stores 90 spaces.
                    _filler = GetAutoTrimmedField(value, 90);
                }
            }
        }

        #endregion public properties
    }
}
