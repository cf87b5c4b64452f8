/*
 * Holds one fixed-width text record of thirteen fields: year, month, jurisdiction, street name,
 * suffix and directions, a one-character service code, zone, reason, occurrences, duplicate
 * occurrences and 40 characters of filler. It works the same way as GeoDscrp. Setters cut each
 * value to its width and then trim or pad it according to AutoTrimFields. tRecBuffer's getter
 * concatenates the padded fields in index order, and its setter slices an incoming string back
 * apart with a one-based cursor. The switches for name, start, width and value share the index
 * order 0–12, and that order alone places each field while parsing.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable]
    public class GeoHist : IDisposable, IZalveroCommonObject
    {
        private bool _disposed;
        /// <summary>
        /// Sum of the thirteen widths (4+2+3+25+4+1+6+4+6+6+2+2+40 = 105); the built record is
        /// padded to this length.
        /// </summary>
        private short _fixedRecordLength = 105;
        /// <summary>
        /// Must equal the number of cases in each index switch, because loops run from 0 to
        /// _fieldCount - 1 and an index without a case reads as empty and is not stored.
        /// </summary>
        private int _fieldCount = 13;

        // File-specific fields
        private string _forYear = string.Empty;	// char(4)
        private string _forMonth = string.Empty;	// char(2)
        private string _jur = string.Empty;	// char(3)
        private string _streetName = string.Empty;	// char(25)
        private string _streetSuf = string.Empty;	// char(4)
        private string _service = string.Empty;	// char(1)
        private string _zone = string.Empty;	// char(6)
        private string _reason = string.Empty;	// char(4)
        private string _occurences = string.Empty;	// char(6)
        private string _dupOccurences = string.Empty;	// char(6)
        private string _streetPreDir = string.Empty;	// char(2)
        private string _streetPostDir = string.Empty;	// char(2)
        private string _filler = string.Empty;	// char(40)

        /// <summary>
        /// Defaults to padding short values to full width; when true, setters trim whitespace
        /// instead.
        /// </summary>
        private bool _autoTrimFields;
        /// <summary>
        /// Parsing state: the input string and a one-based cursor, where -1 marks the input as
        /// exhausted or a failed read.
        /// </summary>
        private string _recordToSplit;
        private short _nextStartField;
        /// <summary>
        /// Output builder, emptied at the start of each tRecBuffer get.
        /// </summary>
        private string _recordToBuild;

        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                // Round-trips the record so each field is re-stored under the new mode. With
                // trimming switched on, a Filler of 40 spaces becomes ""; switched off, it is
                // padded back to 40 spaces.
                tRecBuffer = tRecBuffer;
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
                var returnRec = string.Empty;
                // Clears any leftover text so the getter always builds the record from scratch.
                PrepAddToRecord();
                for (short fieldNumber = 0; fieldNumber <= tFieldCount - 1; fieldNumber++)
                {
                    // None of this record's names is "VarPortion", so all thirteen fields are
                    // padded to their width.
                    if (tFieldName(fieldNumber) != "VarPortion")
                    {
                        // Stored values never exceed their widths, so each piece is exactly its
                        // width and the total is exactly 105 characters; -1 skips a second round
                        // of padding.
                        AddToRecord(tGetFieldValue(fieldNumber).PadRight(tFieldLength(fieldNumber)), -1);
                    }
                    else if (tFieldName(fieldNumber) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(fieldNumber), -1);
                    }
                }
                // Brings a shorter result up to 105 characters; a longer one would be returned as
                // is.
                returnRec = GetRecord(tFixedRecLen);
                return returnRec;
            }
            set
            {
                // Parsing starts at the first character and advances by each width in index order,
                // independent of tFieldStartPosition.
                PrepGetField(value);
                for (short fieldNumber = 0; fieldNumber <= tFieldCount - 1; fieldNumber++)
                {
                    if (tFieldName(fieldNumber) != "VarPortion")
                    {
                        // Input too short for a field empties that field and all later ones. A
                        // 20-character string fills ForYear, ForMonth and Jur, but StreetName
                        // needs characters 10–34, so it and every following field come back empty.
                        // Null input empties every field.
                        tSetFieldValue(fieldNumber, GetField(tFieldLength(fieldNumber)));
                    }
                    else if (tFieldName(fieldNumber) == "VarPortion")
                    {
                        tSetFieldValue(fieldNumber, GetField(-1));
                    }
                }
            }
        }

        // File-specific properties
        public string ForYear
        {
            get { return _forYear; }
            // Every setter follows this rule: a value longer than the width is cut without
            // trimming, while a shorter value is trimmed or padded. With trimming off, "24" stored
            // in ForYear becomes "24" plus two spaces. A null value throws when .Length is read.
            set { _forYear = (value.Length > 4) ? value.Substring(0, 4) : GetAutoTrimmedField(value, 4); }
        }

        public string ForMonth
        {
            get { return _forMonth; }
            set { _forMonth = (value.Length > 2) ? value.Substring(0, 2) : GetAutoTrimmedField(value, 2); }
        }

        public string Jur
        {
            get { return _jur; }
            set { _jur = (value.Length > 3) ? value.Substring(0, 3) : GetAutoTrimmedField(value, 3); }
        }

        public string StreetName
        {
            get { return _streetName; }
            set { _streetName = (value.Length > 25) ? value.Substring(0, 25) : GetAutoTrimmedField(value, 25); }
        }

        public string StreetSuf
        {
            get { return _streetSuf; }
            set { _streetSuf = (value.Length > 4) ? value.Substring(0, 4) : GetAutoTrimmedField(value, 4); }
        }

        public string Service
        {
            get { return _service; }
            // One-character field: "AB" is stored as "A", and with trimming off an empty value
            // becomes a single space.
            set { _service = (value.Length > 1) ? value.Substring(0, 1) : GetAutoTrimmedField(value, 1); }
        }

        public string Zone
        {
            get { return _zone; }
            set { _zone = (value.Length > 6) ? value.Substring(0, 6) : GetAutoTrimmedField(value, 6); }
        }

        public string Reason
        {
            get { return _reason; }
            set { _reason = (value.Length > 4) ? value.Substring(0, 4) : GetAutoTrimmedField(value, 4); }
        }

        public string Occurences
        {
            get { return _occurences; }
            set { _occurences = (value.Length > 6) ? value.Substring(0, 6) : GetAutoTrimmedField(value, 6); }
        }

        public string DupOccurences
        {
            get { return _dupOccurences; }
            set { _dupOccurences = (value.Length > 6) ? value.Substring(0, 6) : GetAutoTrimmedField(value, 6); }
        }

        public string StreetPreDir
        {
            get { return _streetPreDir; }
            set { _streetPreDir = (value.Length > 2) ? value.Substring(0, 2) : GetAutoTrimmedField(value, 2); }
        }

        public string StreetPostDir
        {
            get { return _streetPostDir; }
            set { _streetPostDir = (value.Length > 2) ? value.Substring(0, 2) : GetAutoTrimmedField(value, 2); }
        }

        public string Filler
        {
            get { return _filler; }
            // With trimming on, a 40-character value is kept whole, inner and edge spaces
            // included, because only values up to the width are trimmed.
            set { _filler = (value.Length > 40) ? value.Substring(0, 40) : GetAutoTrimmedField(value, 40); }
        }

        /// <summary>
        /// Fields start as empty strings, and tRecBuffer pads them to 105 spaces on output.
        /// </summary>
        public GeoHist() { }

        public void Dispose()
        {
            // Dispose(bool) only records that disposal happened; no other resources are held.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        /// <summary>
        /// Index-to-name lookup matching the property names; indices outside 0–12 give an empty
        /// string.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return "ForYear";
                case 1: return "ForMonth";
                case 2: return "Jur";
                case 3: return "StreetName";
                case 4: return "StreetSuf";
                case 5: return "Service";
                case 6: return "Zone";
                case 7: return "Reason";
                case 8: return "Occurences";
                case 9: return "DupOccurences";
                case 10: return "StreetPreDir";
                case 11: return "StreetPostDir";
                case 12: return "Filler";
            }
            return string.Empty;
        }

        /// <summary>
        /// Case-sensitive reverse lookup; unmatched or null names give -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "ForYear": return 0;
                case "ForMonth": return 1;
                case "Jur": return 2;
                case "StreetName": return 3;
                case "StreetSuf": return 4;
                case "Service": return 5;
                case "Zone": return 6;
                case "Reason": return 7;
                case "Occurences": return 8;
                case "DupOccurences": return 9;
                case "StreetPreDir": return 10;
                case "StreetPostDir": return 11;
                case "Filler": return 12;
            }
            return -1;
        }

        /// <summary>
        /// Zero-based offsets that each equal the previous start plus its width (StreetName at 9 =
        /// 6 + 3). Out-of-range indices return 0, which cannot be told apart from ForYear. Parsing
        /// ignores this table, so it must be kept in step with tFieldLength manually.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 0;	// ForYear
                case 1: return 4;	// ForMonth
                case 2: return 6;	// Jur
                case 3: return 9;	// StreetName
                case 4: return 34;	// StreetSuf
                case 5: return 38;	// Service
                case 6: return 39;	// Zone
                case 7: return 45;	// Reason
                case 8: return 49;	// Occurences
                case 9: return 55;	// DupOccurences
                case 10: return 61;	// StreetPreDir
                case 11: return 63;	// StreetPostDir
                case 12: return 65;	// Filler
            }
            return 0;
        }

        /// <summary>
        /// These widths control output padding and how far each parse step moves the cursor;
        /// unknown indices give 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 4;	// ForYear
                case 1: return 2;	// ForMonth
                case 2: return 3;	// Jur
                case 3: return 25;	// StreetName
                case 4: return 4;	// StreetSuf
                case 5: return 1;	// Service
                case 6: return 6;	// Zone
                case 7: return 4;	// Reason
                case 8: return 6;	// Occurences
                case 9: return 6;	// DupOccurences
                case 10: return 2;	// StreetPreDir
                case 11: return 2;	// StreetPostDir
                case 12: return 40;	// Filler
            }
            return 0;
        }

        /// <summary>
        /// Returns the value as stored, so it is trimmed or padded according to the trim mode in
        /// force when it was set; unknown indices give an empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return ForYear;
                case 1: return ForMonth;
                case 2: return Jur;
                case 3: return StreetName;
                case 4: return StreetSuf;
                case 5: return Service;
                case 6: return Zone;
                case 7: return Reason;
                case 8: return Occurences;
                case 9: return DupOccurences;
                case 10: return StreetPreDir;
                case 11: return StreetPostDir;
                case 12: return Filler;
            }
            return string.Empty;
        }

        /// <summary>
        /// Assignments go through the properties so truncation and trimming still apply; indices
        /// outside 0–12 are dropped.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    ForYear = fieldValue;
                    break;
                case 1:
                    ForMonth = fieldValue;
                    break;
                case 2:
                    Jur = fieldValue;
                    break;
                case 3:
                    StreetName = fieldValue;
                    break;
                case 4:
                    StreetSuf = fieldValue;
                    break;
                case 5:
                    Service = fieldValue;
                    break;
                case 6:
                    Zone = fieldValue;
                    break;
                case 7:
                    Reason = fieldValue;
                    break;
                case 8:
                    Occurences = fieldValue;
                    break;
                case 9:
                    DupOccurences = fieldValue;
                    break;
                case 10:
                    StreetPreDir = fieldValue;
                    break;
                case 11:
                    StreetPostDir = fieldValue;
                    break;
                case 12:
                    Filler = fieldValue;
                    break;
            }
        }

        public void tClearRec()
        {
            for (short i = 0; i <= tFieldCount - 1; i++)
            {
                // An empty value is stored as "" when trimming is on, or as spaces filling the
                // field's width when it is off.
                tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        /// Copies a record of the same simple type name by reading its padded buffer and parsing it
        /// here under this object's trim mode. A null source, a mismatched name, or an exception
        /// during the reflective read instead sets an empty buffer. Because the first field then
        /// cannot be read, every field ends up empty.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        tRecBuffer = string.Empty;
                    }
                }
                else
                {
                    tRecBuffer = string.Empty;
                }
            }
            catch (Exception)
            {
                tRecBuffer = string.Empty;
            }
        }

        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // Handles only values that fit the width; for Zone (width 6), " 12 " becomes "12" when
            // trimming and " 12 " plus two spaces when not.
            return _autoTrimFields ? fieldValue.Trim() : fieldValue.PadRight(fieldLength);
        }

        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        private void AddToRecord(string field, short fieldLength)
        {
            // Pads only when given a positive length; tRecBuffer supplies -1 because it pads each
            // value itself.
            if (fieldLength > 0)
            {
                _recordToBuild += field.PadRight(fieldLength);
            }
            else
            {
                _recordToBuild += field;
            }
        }

        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            // A cursor of 1 means the first character; GetField converts it to a zero-based index.
            _nextStartField = 1;
        }

        /// <summary>
        /// Reads the next fieldLength characters and advances, or reads the remainder when the
        /// length is 0 or less. Once the cursor is -1, the result is always empty. An out-of-range
        /// or null read sets the cursor to -1 and returns empty, so a truncated record never yields
        /// a partial field.
        /// </summary>
        private string GetField(short fieldLength)
        {
            var result = string.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        result = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // With exactly 105 characters, the Filler read starts at cursor 66 and
                        // leaves it at 106, past the end, so the input is marked as consumed.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        result = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch (Exception)
            {
                _nextStartField = -1;
                return string.Empty;
            }
            return result;
        }

        /// <summary>
        /// Right-pads a short record to the minimum length. A record that already meets it is
        /// returned untouched, without being truncated, as is any record when the minimum is not
        /// positive.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            var result = string.Empty;
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    result = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    result = _recordToBuild;
                }
            }
            else
            {
                result = _recordToBuild;
            }
            return result;
        }
    }
}
