/*
 * Maps a 239-character fixed-width text record to nineteen string properties and back. Field
 * numbers 0 to 18 index parallel tables of names, zero-based start offsets and widths, and
 * tGetFieldValue and tSetFieldValue dispatch those numbers to the properties. Reading tRecBuffer
 * right-pads each field to its width and concatenates the fields in number order. Writing
 * tRecBuffer cuts consecutive slices of the same widths from a one-based cursor and passes each
 * slice through its property setter. Setters cut input longer than the width and otherwise trim or
 * pad it according to AutoTrimFields, and changing that flag re-parses the current buffer through
 * those setters.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable]
    public class RiskHist : IDisposable, IZalveroCommonObject
    {
        private bool _disposed;
        /// <summary>
        /// Total record width. The nineteen widths in tFieldLength add up to it
        /// (4+11+2+7+8+4+8+4+7+1+3+60+20+8+4+7+8+4+69 = 239), so a built record already has this
        /// length and GetRecord's padding changes nothing while the tables agree.
        /// </summary>
        private short _fixedRecordLength = 239;
        /// <summary>
        /// Field count; the loops in tClearRec and tRecBuffer cover field numbers 0 to 18.
        /// </summary>
        private int _fieldCount = 19;
        private string _riskNum = string.Empty;
        private string _sSN = string.Empty;
        private string _riskCode = string.Empty;
        private string _modifiedID = string.Empty;
        private string _startDate = string.Empty;
        private string _startTime = string.Empty;
        private string _stopDate = string.Empty;
        private string _stopTime = string.Empty;
        private string _stopedByID = string.Empty;
        private string _watchNeededYN = string.Empty;
        private string _minuteInterval = string.Empty;
        private string _comments = string.Empty;
        private string _jailNum = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdID = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _filler = string.Empty;
        /// <summary>
        /// When true, setters store trimmed values, so an all-space field becomes an empty string.
        /// When false, which is the default, shorter values are right-padded to the field width.
        /// </summary>
        private bool _autoTrimFields;
        /// <summary>
        /// Parsing state: the record being split and the one-based position of its next slice, with
        /// -1 meaning parsing has ended. Each tRecBuffer assignment rewrites both fields, so two
        /// parses running on one instance at the same time would share them.
        /// </summary>
        private string _recordToSplit;
        private short _nextStartField;
        /// <summary>
        /// Accumulator for the record being built, cleared at the start of each tRecBuffer read.
        /// </summary>
        private string _recordToBuild;

        public RiskHist()
            : base()
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Marks the instance as disposed the first time it runs; nothing is released, and no
        /// member here reads the flag.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if(!this._disposed)
            {
                this._disposed = true;
            }
        }

        /// <summary>
        /// Returns the property name for a field number, or an empty string outside 0-18. The
        /// tRecBuffer loops compare these names to "VarPortion", which is not in this list, so
        /// every field here takes the fixed-width path.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "RiskNum";
                case 1:
                    return "SSN";
                case 2:
                    return "RiskCode";
                case 3:
                    return "ModifiedID";
                case 4:
                    return "StartDate";
                case 5:
                    return "StartTime";
                case 6:
                    return "StopDate";
                case 7:
                    return "StopTime";
                case 8:
                    return "StopedByID";
                case 9:
                    return "WatchNeededYN";
                case 10:
                    return "MinuteInterval";
                case 11:
                    return "Comments";
                case 12:
                    return "JailNum";
                case 13:
                    return "CreatedDate";
                case 14:
                    return "CreatedTime";
                case 15:
                    return "CreatedID";
                case 16:
                    return "ModifiedDate";
                case 17:
                    return "ModifiedTime";
                case 18:
                    return "Filler";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Reverse lookup of tFieldName with exact, case-sensitive matching; "StopedByID" must be
        /// spelled exactly as in the list, and unknown names give -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "RiskNum":
                    return 0;
                case "SSN":
                    return 1;
                case "RiskCode":
                    return 2;
                case "ModifiedID":
                    return 3;
                case "StartDate":
                    return 4;
                case "StartTime":
                    return 5;
                case "StopDate":
                    return 6;
                case "StopTime":
                    return 7;
                case "StopedByID":
                    return 8;
                case "WatchNeededYN":
                    return 9;
                case "MinuteInterval":
                    return 10;
                case "Comments":
                    return 11;
                case "JailNum":
                    return 12;
                case "CreatedDate":
                    return 13;
                case "CreatedTime":
                    return 14;
                case "CreatedID":
                    return 15;
                case "ModifiedDate":
                    return 16;
                case "ModifiedTime":
                    return 17;
                case "Filler":
                    return 18;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Zero-based offset of each field, equal to the previous offset plus the previous width.
        /// For example, Comments starts at 56 + 3 = 59 and JailNum at 59 + 60 = 119. tRecBuffer
        /// derives positions from the widths instead of reading this table, and unknown numbers
        /// return 0.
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
                    return 15;
                case 3:
                    return 17;
                case 4:
                    return 24;
                case 5:
                    return 32;
                case 6:
                    return 36;
                case 7:
                    return 44;
                case 8:
                    return 48;
                case 9:
                    return 55;
                case 10:
                    return 56;
                case 11:
                    return 59;
                case 12:
                    return 119;
                case 13:
                    return 139;
                case 14:
                    return 147;
                case 15:
                    return 151;
                case 16:
                    return 158;
                case 17:
                    return 166;
                case 18:
                    return 170;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Width of each field, used by tRecBuffer both to pad on output and to slice on input.
        /// Out-of-range numbers give 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 4;
                case 1:
                    return 11;
                case 2:
                    return 2;
                case 3:
                    return 7;
                case 4:
                    return 8;
                case 5:
                    return 4;
                case 6:
                    return 8;
                case 7:
                    return 4;
                case 8:
                    return 7;
                case 9:
                    return 1;
                case 10:
                    return 3;
                case 11:
                    return 60;
                case 12:
                    return 20;
                case 13:
                    return 8;
                case 14:
                    return 4;
                case 15:
                    return 7;
                case 16:
                    return 8;
                case 17:
                    return 4;
                case 18:
                    return 69;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Reads through the property, so values come back trimmed or padded as they were stored;
        /// unknown numbers give an empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return this.RiskNum;
                case 1:
                    return this.SSN;
                case 2:
                    return this.RiskCode;
                case 3:
                    return this.ModifiedID;
                case 4:
                    return this.StartDate;
                case 5:
                    return this.StartTime;
                case 6:
                    return this.StopDate;
                case 7:
                    return this.StopTime;
                case 8:
                    return this.StopedByID;
                case 9:
                    return this.WatchNeededYN;
                case 10:
                    return this.MinuteInterval;
                case 11:
                    return this.Comments;
                case 12:
                    return this.JailNum;
                case 13:
                    return this.CreatedDate;
                case 14:
                    return this.CreatedTime;
                case 15:
                    return this.CreatedID;
                case 16:
                    return this.ModifiedDate;
                case 17:
                    return this.ModifiedTime;
                case 18:
                    return this.Filler;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Writes through the property setter, so the width cut and the AutoTrimFields mode apply.
        /// Numbers outside 0-18 change nothing.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    this.RiskNum = fieldValue;
                    break;
                case 1:
                    this.SSN = fieldValue;
                    break;
                case 2:
                    this.RiskCode = fieldValue;
                    break;
                case 3:
                    this.ModifiedID = fieldValue;
                    break;
                case 4:
                    this.StartDate = fieldValue;
                    break;
                case 5:
                    this.StartTime = fieldValue;
                    break;
                case 6:
                    this.StopDate = fieldValue;
                    break;
                case 7:
                    this.StopTime = fieldValue;
                    break;
                case 8:
                    this.StopedByID = fieldValue;
                    break;
                case 9:
                    this.WatchNeededYN = fieldValue;
                    break;
                case 10:
                    this.MinuteInterval = fieldValue;
                    break;
                case 11:
                    this.Comments = fieldValue;
                    break;
                case 12:
                    this.JailNum = fieldValue;
                    break;
                case 13:
                    this.CreatedDate = fieldValue;
                    break;
                case 14:
                    this.CreatedTime = fieldValue;
                    break;
                case 15:
                    this.CreatedID = fieldValue;
                    break;
                case 16:
                    this.ModifiedDate = fieldValue;
                    break;
                case 17:
                    this.ModifiedTime = fieldValue;
                    break;
                case 18:
                    this.Filler = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Sets each of the nineteen fields to an empty string through its setter. With
        /// AutoTrimFields off, each field ends up as spaces of its own width, so tRecBuffer then
        /// yields 239 spaces.
        /// </summary>
        public void tClearRec()
        {
            for (short i = 0; i <= this.tFieldCount - 1; i++)
            {
                this.tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        /// Copies another record by reading its tRecBuffer string and assigning it here. Types are
        /// matched only by simple Name. A null source, a name mismatch, or any exception during the
        /// read assigns an empty buffer instead, and parsing that buffer blanks every field.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if ((sourceRecObj) != null)
                {
                    if ((sourceRecObj.GetType().Name == this.GetType().Name))
                    {
                        // The property is looked up on this type and read from the source; for a
                        // same-named type from another namespace, GetValue throws and the catch
                        // below handles it.
                        this.tRecBuffer = ((string)(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null)));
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

        public bool AutoTrimFields
        {
            get
            {
                return this._autoTrimFields;
            }
            set
            {
                this._autoTrimFields = value;
                // Round-trips the buffer through its getter and setter so each stored value is
                // re-applied under the new mode. For example, turning the flag on changes a
                // RiskNum of "7   " to "7", and turning it off pads "7" back to "7   ".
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
                // Starts a fresh accumulator so nothing from a previous read is appended to.
                this.PrepAddToRecord();
                for (short i = 0; i <= this.tFieldCount - 1; i++)
                {
                    if ((this.tFieldName(i) != "VarPortion"))
                    {
                        // Each field is padded to its width before it is appended. Setters never
                        // store more than the width, so the built record is exactly 239
                        // characters.
                        this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
                    }
                    else
                    {
                        if ((this.tFieldName(i) == "VarPortion"))
                        {
                            this.AddToRecord(this.tGetFieldValue(i), -1);
                        }
                    }
                }
                // The built record is already 239 characters, so this returns it unchanged.
                return this.GetRecord(this.tFixedRecLen);
            }
            set
            {
                // Sets the cursor to position 1. Characters beyond position 239 are never read, so
                // extra trailing input is ignored.
                this.PrepGetField(value);
                for (short i = 0; i <= this.tFieldCount - 1; i++)
                {
                    if ((this.tFieldName(i) != "VarPortion"))
                    {
                        // Each field takes the next slice of its width. With a 59-character input,
                        // fields 0 to 10 fill positions 1-59, the cursor moves to 60, which is
                        // past the end, and becomes -1, so Comments through Filler receive empty
                        // strings. With a 100-character input, the 60-character Comments slice
                        // runs past the end and throws, so that field and the later ones are
                        // blanked.
                        this.tSetFieldValue(i, this.GetField(this.tFieldLength(i)));
                    }
                    else
                    {
                        if ((this.tFieldName(i) == "VarPortion"))
                        {
                            this.tSetFieldValue(i, this.GetField(-1));
                        }
                    }
                }
            }
        }

        public string RiskNum
        {
            get
            {
                return this._riskNum;
            }
            set
            {
                // Input over 4 characters is cut to its first 4 without trimming, even when
                // AutoTrimFields is on: "12345" becomes "1234" and " 123 " becomes " 123". Shorter
                // input goes through GetAutoTrimmedField. The value must not be null, because its
                // Length is read first. The setters that follow use the same pattern with their
                // own widths.
                if ((value.Length > 4))
                {
                    this._riskNum = value.Substring(0, 4);
                }
                else
                {
                    this._riskNum = this.GetAutoTrimmedField(value, 4);
                }
            }
        }

        public string SSN
        {
            get
            {
                return this._sSN;
            }
            set
            {
                if ((value.Length > 11))
                {
                    this._sSN = value.Substring(0, 11);
                }
                else
                {
                    this._sSN = this.GetAutoTrimmedField(value, 11);
                }
            }
        }

        public string RiskCode
        {
            get
            {
                return this._riskCode;
            }
            set
            {
                if ((value.Length > 2))
                {
                    this._riskCode = value.Substring(0, 2);
                }
                else
                {
                    this._riskCode = this.GetAutoTrimmedField(value, 2);
                }
            }
        }

        public string ModifiedID
        {
            get
            {
                return this._modifiedID;
            }
            set
            {
                if ((value.Length > 7))
                {
                    this._modifiedID = value.Substring(0, 7);
                }
                else
                {
                    this._modifiedID = this.GetAutoTrimmedField(value, 7);
                }
            }
        }

        public string StartDate
        {
            get
            {
                return this._startDate;
            }
            set
            {
                if ((value.Length > 8))
                {
                    this._startDate = value.Substring(0, 8);
                }
                else
                {
                    this._startDate = this.GetAutoTrimmedField(value, 8);
                }
            }
        }

        public string StartTime
        {
            get
            {
                return this._startTime;
            }
            set
            {
                if ((value.Length > 4))
                {
                    this._startTime = value.Substring(0, 4);
                }
                else
                {
                    this._startTime = this.GetAutoTrimmedField(value, 4);
                }
            }
        }

        public string StopDate
        {
            get
            {
                return this._stopDate;
            }
            set
            {
                if ((value.Length > 8))
                {
                    this._stopDate = value.Substring(0, 8);
                }
                else
                {
                    this._stopDate = this.GetAutoTrimmedField(value, 8);
                }
            }
        }

        public string StopTime
        {
            get
            {
                return this._stopTime;
            }
            set
            {
                if ((value.Length > 4))
                {
                    this._stopTime = value.Substring(0, 4);
                }
                else
                {
                    this._stopTime = this.GetAutoTrimmedField(value, 4);
                }
            }
        }

        public string StopedByID
        {
            get
            {
                return this._stopedByID;
            }
            set
            {
                if ((value.Length > 7))
                {
                    this._stopedByID = value.Substring(0, 7);
                }
                else
                {
                    this._stopedByID = this.GetAutoTrimmedField(value, 7);
                }
            }
        }

        public string WatchNeededYN
        {
            get
            {
                return this._watchNeededYN;
            }
            set
            {
                // One-character field, so anything longer keeps only its first character; "Yes"
                // becomes "Y". No check limits the value to Y or N.
                if ((value.Length > 1))
                {
                    this._watchNeededYN = value.Substring(0, 1);
                }
                else
                {
                    this._watchNeededYN = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string MinuteInterval
        {
            get
            {
                return this._minuteInterval;
            }
            set
            {
                // Stored as text with no numeric check; "1200" is cut to "120", and "5" is padded
                // to "5  " when AutoTrimFields is off.
                if ((value.Length > 3))
                {
                    this._minuteInterval = value.Substring(0, 3);
                }
                else
                {
                    this._minuteInterval = this.GetAutoTrimmedField(value, 3);
                }
            }
        }

        public string Comments
        {
            get
            {
                return this._comments;
            }
            set
            {
                // The widest data field; text over 60 characters loses everything after the 60th
                // character.
                if ((value.Length > 60))
                {
                    this._comments = value.Substring(0, 60);
                }
                else
                {
                    this._comments = this.GetAutoTrimmedField(value, 60);
                }
            }
        }

        public string JailNum
        {
            get
            {
                return this._jailNum;
            }
            set
            {
                if ((value.Length > 20))
                {
                    this._jailNum = value.Substring(0, 20);
                }
                else
                {
                    this._jailNum = this.GetAutoTrimmedField(value, 20);
                }
            }
        }

        public string CreatedDate
        {
            get
            {
                return this._createdDate;
            }
            set
            {
                if ((value.Length > 8))
                {
                    this._createdDate = value.Substring(0, 8);
                }
                else
                {
                    this._createdDate = this.GetAutoTrimmedField(value, 8);
                }
            }
        }

        public string CreatedTime
        {
            get
            {
                return this._createdTime;
            }
            set
            {
                if ((value.Length > 4))
                {
                    this._createdTime = value.Substring(0, 4);
                }
                else
                {
                    this._createdTime = this.GetAutoTrimmedField(value, 4);
                }
            }
        }

        public string CreatedID
        {
            get
            {
                return this._createdID;
            }
            set
            {
                if ((value.Length > 7))
                {
                    this._createdID = value.Substring(0, 7);
                }
                else
                {
                    this._createdID = this.GetAutoTrimmedField(value, 7);
                }
            }
        }

        public string ModifiedDate
        {
            get
            {
                return this._modifiedDate;
            }
            set
            {
                if ((value.Length > 8))
                {
                    this._modifiedDate = value.Substring(0, 8);
                }
                else
                {
                    this._modifiedDate = this.GetAutoTrimmedField(value, 8);
                }
            }
        }

        public string ModifiedTime
        {
            get
            {
                return this._modifiedTime;
            }
            set
            {
                if ((value.Length > 4))
                {
                    this._modifiedTime = value.Substring(0, 4);
                }
                else
                {
                    this._modifiedTime = this.GetAutoTrimmedField(value, 4);
                }
            }
        }

        public string Filler
        {
            get
            {
                return this._filler;
            }
            set
            {
                // Filler fills the last 69 characters, offsets 170-238, so the record reaches
                // exactly 239 characters.
                if ((value.Length > 69))
                {
                    this._filler = value.Substring(0, 69);
                }
                else
                {
                    this._filler = this.GetAutoTrimmedField(value, 69);
                }
            }
        }

        /// <summary>
        /// Applies the trim mode to a value already within its width. Trim removes whitespace at
        /// both ends, and PadRight adds spaces up to the width; for example, "AB" with width 2 is
        /// unchanged, and " A" trimmed becomes "A".
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if ((this._autoTrimFields == true))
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
        /// Appends to the record being built, padding to fieldLength only when that is positive.
        /// tRecBuffer always passes -1 because it pads first.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            if ((fieldLength > 0))
            {
                this._recordToBuild = (this._recordToBuild + field.PadRight(fieldLength));
            }
            else
            {
                this._recordToBuild = (this._recordToBuild + field);
            }
        }

        /// <summary>
        /// Must be called before the first GetField of a parse, because it resets a cursor that a
        /// previous parse may have left at -1.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            this._recordToSplit = entireRecord;
            this._nextStartField = 1;
        }

        /// <summary>
        /// Returns the next slice of fieldLength characters and advances the cursor, or the rest of
        /// the record for a zero or negative length. After the cursor becomes -1, every call
        /// returns an empty string.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string value = string.Empty;
            try
            {
                if ((this._nextStartField > 0))
                {
                    if ((fieldLength > 0))
                    {
                        // The cursor is one-based, so it is reduced by one for Substring. A slice
                        // that runs past the end throws and lands in the catch, so a field is
                        // never returned partly filled.
                        value = this._recordToSplit.Substring((this._nextStartField - 1), fieldLength);
                        this._nextStartField += fieldLength;
                        // When the cursor passes the last character, parsing ends: for a
                        // 239-character record this happens after Filler, when the cursor reaches
                        // 240.
                        if ((this._nextStartField > this._recordToSplit.Length))
                        {
                            this._nextStartField = -1;
                        }
                    }
                    else
                    {
                        value = this._recordToSplit.Substring((this._nextStartField - 1));
                        this._nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Also reached when the record is null, so assigning null leaves every field
                // blank.
                this._nextStartField = -1;
                return string.Empty;
            }
            return value;
        }

        /// <summary>
        /// Pads the built record up to smallestLength. A record at or above that length, or any
        /// record when smallestLength is zero or negative, is returned unchanged. The Substring
        /// runs only on a string padded to exactly smallestLength, so it never truncates.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string record = string.Empty;
            if ((this._recordToBuild.Length < smallestLength))
            {
                if ((smallestLength > 0))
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
