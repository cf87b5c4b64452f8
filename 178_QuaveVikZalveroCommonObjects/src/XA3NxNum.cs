/*
 * Maps a 100-character fixed-width text record to six named string properties and back, using the
 * same build-and-parse scheme as XA3LgXML. Reading tRecBuffer pads each property to its width and
 * concatenates them in index order. Assigning tRecBuffer slices the string with a 1-based cursor
 * and feeds each slice through the property setters, which cap length and pad or trim according to
 * AutoTrimFields. The widths 10+10+8+4+4+64 add up to the 100-character fixed length, and no field
 * is named VarPortion, so the open-ended branches in the codec are never taken.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable]
    public class XA3NxNum : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Set once by Dispose; no other member reads it.
        /// </summary>
        private bool _disposed = false;

        /// <summary>
        /// When false, setters right-pad short values to their width; when true, they store trimmed
        /// values. The record getter re-pads either way.
        /// </summary>
        private bool _autoTrimFields = false;

        public bool AutoTrimFields
        {
            get
            {
                return _autoTrimFields;
            }
            set
            {
                _autoTrimFields = value;
                // Rebuilding and re-parsing the record reformats every stored value under the new
                // setting. Example: NextID "42" is held as "42" plus 8 spaces; switching trimming
                // on makes it "42".
                this.tRecBuffer = this.tRecBuffer;
            }
        }

        /// <summary>
        /// Source string of the current parse, read by GetField.
        /// </summary>
        private string _recordToSplit = string.Empty;

        /// <summary>
        /// 1-based read cursor; -1 means the parse ended or failed, and later GetField calls then
        /// return empty strings.
        /// </summary>
        private short _nextStartField = 0;

        /// <summary>
        /// Scratch accumulator for the record getter, cleared at the start of each build.
        /// </summary>
        private string _recordToBuild = string.Empty;

        /// <summary>
        /// Sum of the six widths; GetRecord pads the built record to at least this length.
        /// </summary>
        private short _fixedRecordLength = 100;

        public int tFieldCount
        {
            get
            {
                return _fieldCount;
            }
        }

        /// <summary>
        /// Number of fields, indices 0 to 5, that the build and parse loops visit.
        /// </summary>
        private int _fieldCount = 6;

        public short tFixedRecLen
        {
            get
            {
                return _fixedRecordLength;
            }
        }

        public string tRecBuffer
        {
            get
            {
                // The result is exactly 100 characters, because every value is padded to its width
                // and the setters keep values within it.
                this.PrepAddToRecord();
                for (short cnt = 0; (cnt <= (this.tFieldCount - 1)); cnt = ((short)(cnt + 1)))
                {
                    if ((this.tFieldName(cnt) != "VarPortion"))
                    {
                        this.AddToRecord(this.tGetFieldValue(cnt).PadRight(this.tFieldLength(cnt)), -1);
                    }
                    else
                    {
                        if ((this.tFieldName(cnt) == "VarPortion"))
                        {
                        	this.AddToRecord(this.tGetFieldValue(cnt), -1);
                        }
                    }
                }
                return this.GetRecord(this.tFixedRecLen);
            }
            set
            {
                // Example: a 100-character record leaves the cursor at 101, past the end, so it
                // becomes -1. A 30-character record fills IDName, NextID and LastUpdatedDate, then
                // LastUpdatedTime overruns and it and LastUpdatedSec and Filler come back empty.
                this.PrepGetField(value);
                for (short cnt = 0; (cnt <= (this.tFieldCount - 1)); cnt = ((short)(cnt + 1)))
                {
                    if ((this.tFieldName(cnt) != "VarPortion"))
                    {
                        this.tSetFieldValue(cnt, this.GetField(this.tFieldLength(cnt)));
                    }
                    else
                    {
                        if ((this.tFieldName(cnt) == "VarPortion"))
                        {
                            this.tSetFieldValue(cnt, this.GetField(-1));
                        }
                    }
                }
            }
        }

        private string _iDName = string.Empty;

        public string IDName
        {
            get
            {
                return _iDName;
            }
            set
            {
                // Longer values are cut to 10 and not trimmed; shorter ones are padded or trimmed.
                // A null value throws on Length. The other setters follow the same rule with their
                // own widths.
                if ((value.Length > 10))
                {
                    _iDName = value.Substring(0, 10);
                    return;
                }
                _iDName = this.GetAutoTrimmedField(value, 10);
            }
        }

        private string _nextID = string.Empty;

        public string NextID
        {
            get
            {
                return _nextID;
            }
            set
            {
                if ((value.Length > 10))
                {
                    _nextID = value.Substring(0, 10);
                    return;
                }
                _nextID = this.GetAutoTrimmedField(value, 10);
            }
        }

        private string _lastUpdatedDate = string.Empty;

        public string LastUpdatedDate
        {
            get
            {
                return _lastUpdatedDate;
            }
            set
            {
                if ((value.Length > 8))
                {
                    _lastUpdatedDate = value.Substring(0, 8);
                    return;
                }
                _lastUpdatedDate = this.GetAutoTrimmedField(value, 8);
            }
        }

        private string _lastUpdatedTime = string.Empty;

        public string LastUpdatedTime
        {
            get
            {
                return _lastUpdatedTime;
            }
            set
            {
                if ((value.Length > 4))
                {
                    _lastUpdatedTime = value.Substring(0, 4);
                    return;
                }
                _lastUpdatedTime = this.GetAutoTrimmedField(value, 4);
            }
        }

        private string _lastUpdatedSec = string.Empty;

        public string LastUpdatedSec
        {
            get
            {
                return _lastUpdatedSec;
            }
            set
            {
                if ((value.Length > 4))
                {
                    _lastUpdatedSec = value.Substring(0, 4);
                    return;
                }
                _lastUpdatedSec = this.GetAutoTrimmedField(value, 4);
            }
        }

        private string _filler = string.Empty;

        public string Filler
        {
            get
            {
                return _filler;
            }
            set
            {
                // At 64 characters, Filler takes the rest of the 100-character record after offset
                // 36.
                if ((value.Length > 64))
                {
                    _filler = value.Substring(0, 64);
                    return;
                }
                _filler = this.GetAutoTrimmedField(value, 64);
            }
        }

        public XA3NxNum()
        {
        }

        public void Dispose()
        {
            // Dispose(bool) only sets the flag; there is nothing to release.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if ((!(_disposed)))
            {
                _disposed = true;
            }
        }

        /// <summary>
        /// The index order here defines the order of fields in the record; an unknown index returns
        /// an empty string.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "IDName";
                case 1:
                    return "NextID";
                case 2:
                    return "LastUpdatedDate";
                case 3:
                    return "LastUpdatedTime";
                case 4:
                    return "LastUpdatedSec";
                case 5:
                    return "Filler";
            }
            return "";
        }

        /// <summary>
        /// Case-sensitive inverse of tFieldName; an unknown name returns -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "IDName":
                    return 0;
                case "NextID":
                    return 1;
                case "LastUpdatedDate":
                    return 2;
                case "LastUpdatedTime":
                    return 3;
                case "LastUpdatedSec":
                    return 4;
                case "Filler":
                    return 5;
            }
            return -1;
        }

        /// <summary>
        /// 0-based offsets, each equal to the previous start plus the previous width, e.g.
        /// LastUpdatedTime at 28 = 20 + 8. The parse walks widths with its own cursor and does not
        /// read this table.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 10;
                case 2:
                    return 20;
                case 3:
                    return 28;
                case 4:
                    return 32;
                case 5:
                    return 36;
            }
            return 0;
        }

        /// <summary>
        /// Widths used for both padding and slicing; an unknown index returns 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 10;
                case 1:
                    return 10;
                case 2:
                    return 8;
                case 3:
                    return 4;
                case 4:
                    return 4;
                case 5:
                    return 64;
            }
            return 0;
        }

        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return this.IDName;
                case 1:
                    return this.NextID;
                case 2:
                    return this.LastUpdatedDate;
                case 3:
                    return this.LastUpdatedTime;
                case 4:
                    return this.LastUpdatedSec;
                case 5:
                    return this.Filler;
            }
            return "";
        }

        /// <summary>
        /// Goes through the property setters so capping and padding apply; an unknown index changes
        /// nothing.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    this.IDName = fieldValue;
                    break;
                case 1:
                    this.NextID = fieldValue;
                    break;
                case 2:
                    this.LastUpdatedDate = fieldValue;
                    break;
                case 3:
                    this.LastUpdatedTime = fieldValue;
                    break;
                case 4:
                    this.LastUpdatedSec = fieldValue;
                    break;
                case 5:
                    this.Filler = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Visits indices 0 to 5; with trimming off, each field becomes spaces of its width.
        /// </summary>
        public void tClearRec()
        {
            for (short cnt = 0; (cnt <= (this.tFieldCount - 1)); cnt = ((short)(cnt + 1)))
            {
                this.tSetFieldValue(cnt, string.Empty);
            }
        }

        /// <summary>
        /// Parses the source's tRecBuffer, read by reflection, into this instance. A null source, a
        /// different simple type name, or any exception resets every field by parsing an empty
        /// string.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if ((sourceRecObj != null))
                {
                    if ((sourceRecObj.GetType().Name == this.GetType().Name))
                    {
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
            catch (System.Exception)
            {
                this.tRecBuffer = string.Empty;
            }
        }

        /// <summary>
        /// Trim removes both leading and trailing whitespace; PadRight only lengthens. Callers pass
        /// values no longer than the width.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if ((_autoTrimFields == true))
            {
                return fieldValue.Trim();
            }
            return fieldValue.PadRight(fieldLength);
        }

        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        private void AddToRecord(string field, short fieldLength)
        {
            // The getter passes only -1 after padding each value itself, so pieces are appended
            // unchanged.
            if ((fieldLength > 0))
            {
                _recordToBuild = (_recordToBuild + field.PadRight(fieldLength));
            }
            else
            {
                _recordToBuild = (_recordToBuild + field);
            }
        }

        private void PrepGetField(string entireRecord)
        {
            // The cursor starts at 1 because GetField subtracts one to index the string.
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        private string GetField(short fieldLength)
        {
            string rtnField = string.Empty;
            try
            {
                if ((this._nextStartField > 0))
                {
                    if ((fieldLength > 0))
                    {
                        // If fewer than fieldLength characters remain, Substring throws, and the
                        // catch below returns empty and sets the cursor to -1 for the remaining
                        // fields.
                        rtnField = this._recordToSplit.Substring((this._nextStartField - 1), fieldLength);
                        _nextStartField = ((short)((this._nextStartField + fieldLength)));
                        // One past the last character means the record is used up.
                        if ((this._nextStartField > this._recordToSplit.Length))
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // A non-positive length takes everything from the cursor to the end.
                        rtnField = this._recordToSplit.Substring((this._nextStartField - 1));
                        _nextStartField = -1;
                    }
                }
            }
            catch (System.Exception)
            {
                _nextStartField = -1;
                return string.Empty;
            }
            return rtnField;
        }

        private string GetRecord(short smallestLength)
        {
            string rtnField = string.Empty;
            // Only a shorter record is padded with spaces; a record at or above smallestLength is
            // returned as is.
            if ((_recordToBuild.Length < smallestLength))
            {
                if ((smallestLength > 0))
                {
                    rtnField = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    rtnField = _recordToBuild;
                }
            }
            else
            {
                rtnField = _recordToBuild;
            }
            return rtnField;
        }
    }
}
