/*
 * Holds one fixed-width text record of fifteen fields: jurisdiction, street name, suffix and
 * pre/post directions, even and odd street-number low/high bounds, a discrepancy code,
 * occurrences, modified date, time and ID, and trailing filler. Each property setter cuts its
 * value to the field width and then, depending on AutoTrimFields, either trims it or pads it with
 * spaces. tRecBuffer's getter joins the fields in index order, each padded to its width, into one
 * 105-character string. Its setter walks a one-based cursor along an incoming string to cut it
 * back into fields. The index-keyed switches for name, start, width and value all share the order
 * 0–14 that both directions depend on, and tClone and AutoTrimFields both round-trip through
 * tRecBuffer.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable]
    public class GeoDscrp : IDisposable, IZalveroCommonObject
    {
        private bool _disposed;
        /// <summary>
        /// Equals the sum of the widths (3+25+4+2+6+6+6+6+3+8+6+7+2+2+19 = 105), and the built
        /// record is padded up to it, so changing any width means changing this too.
        /// </summary>
        private short _fixedRecordLength = 105;
        /// <summary>
        /// tRecBuffer and tClearRec loop over indices 0 to _fieldCount - 1 through the switches
        /// below, so this must match their fifteen cases; an index with no case gets an empty name,
        /// value and zero width, and setting it does nothing.
        /// </summary>
        private int _fieldCount = 15;

        // File-specific fields
        private string _jurisdiction = string.Empty;	// char(3)
        private string _streetName = string.Empty;	// char(25)
        private string _streetSuf = string.Empty;	// char(4)
        private string _discrepencyCode = string.Empty;	// char(2)
        private string _evenStreetNumLow = string.Empty;// char(6)
        private string _evenStreetNumHigh = string.Empty;// char(6)
        private string _oddStreetNumLow = string.Empty;	// char(6)
        private string _oddStreetNumHigh = string.Empty;// char(6)
        private string _occurrences = string.Empty;	// char(3)
        private string _modifiedDate = string.Empty;	// char(8)
        private string _modifiedTime = string.Empty;	// char(6)
        private string _modifiedID = string.Empty;	// char(7)
        private string _streetPreDir = string.Empty;	// char(2)
        private string _streetPostDir = string.Empty;	// char(2)
        private string _filler = string.Empty;	// char(19)

        /// <summary>
        /// False by default, so setters pad short values out to full width; when true they strip
        /// leading and trailing whitespace instead.
        /// </summary>
        private bool _autoTrimFields;
        /// <summary>
        /// Scratch state for tRecBuffer's setter: the string being split, followed by a one-based
        /// read cursor where -1 means the input is used up or a read failed.
        /// </summary>
        private string _recordToSplit;
        private short _nextStartField;
        /// <summary>
        /// Scratch string that tRecBuffer's getter appends fields to; it is reset at the start of
        /// each get.
        /// </summary>
        private string _recordToBuild;

        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                // Rebuilds the record and parses it straight back, so every stored value passes
                // through its setter again under the new mode. For example, turning trimming on
                // changes a StreetName held as "MAIN" plus 21 spaces into "MAIN", and turning it
                // off pads it back to 25.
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
                // Clears the builder first; without this each get would append onto the previous
                // result.
                PrepAddToRecord();
                for (short fieldNumber = 0; fieldNumber <= tFieldCount - 1; fieldNumber++)
                {
                    // No field in this record is named "VarPortion", so every field takes the
                    // fixed-width branch; the other branch would append a value without padding.
                    if (tFieldName(fieldNumber) != "VarPortion")
                    {
                        // Setters never store a value longer than its width, so padding makes each
                        // piece exactly its width and the joined record exactly 105 characters.
                        // The -1 tells AddToRecord not to pad a second time.
                        AddToRecord(tGetFieldValue(fieldNumber).PadRight(tFieldLength(fieldNumber)), -1);
                    }
                    else if (tFieldName(fieldNumber) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(fieldNumber), -1);
                    }
                }
                // Pads a shorter result to 105; a longer one would be returned unchanged.
                returnRec = GetRecord(tFixedRecLen);
                return returnRec;
            }
            set
            {
                // Resets the cursor to the first character. Fields are then read strictly in index
                // order and tFieldStartPosition is never consulted, so the case order alone
                // defines the layout.
                PrepGetField(value);
                for (short fieldNumber = 0; fieldNumber <= tFieldCount - 1; fieldNumber++)
                {
                    if (tFieldName(fieldNumber) != "VarPortion")
                    {
                        // A field the input is too short to cover comes back empty, and so does
                        // every field after it. For example, a 30-character string fills
                        // Jurisdiction and StreetName, but StreetSuf (characters 29–32) and
                        // everything after it are set empty. A null string empties every field,
                        // and characters past 105 are ignored.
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
        public string Jurisdiction
        {
            get { return _jurisdiction; }
            // This is the pattern for every field setter. Input longer than the width is cut to it
            // with no trimming; shorter or equal input goes to GetAutoTrimmedField. With trimming
            // on, "AB " becomes "AB" but " ABCD" becomes " AB". A null value throws when .Length
            // is read.
            set { _jurisdiction = (value.Length > 3) ? value.Substring(0, 3) : GetAutoTrimmedField(value, 3); }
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

        public string DiscrepencyCode
        {
            get { return _discrepencyCode; }
            set { _discrepencyCode = (value.Length > 2) ? value.Substring(0, 2) : GetAutoTrimmedField(value, 2); }
        }

        public string EvenStreetNumLow
        {
            get { return _evenStreetNumLow; }
            set { _evenStreetNumLow = (value.Length > 6) ? value.Substring(0, 6) : GetAutoTrimmedField(value, 6); }
        }

        public string EvenStreetNumHigh
        {
            get { return _evenStreetNumHigh; }
            set { _evenStreetNumHigh = (value.Length > 6) ? value.Substring(0, 6) : GetAutoTrimmedField(value, 6); }
        }

        public string OddStreetNumLow
        {
            get { return _oddStreetNumLow; }
            set { _oddStreetNumLow = (value.Length > 6) ? value.Substring(0, 6) : GetAutoTrimmedField(value, 6); }
        }

        public string OddStreetNumHigh
        {
            get { return _oddStreetNumHigh; }
            set { _oddStreetNumHigh = (value.Length > 6) ? value.Substring(0, 6) : GetAutoTrimmedField(value, 6); }
        }

        public string Occurrences
        {
            get { return _occurrences; }
            set { _occurrences = (value.Length > 3) ? value.Substring(0, 3) : GetAutoTrimmedField(value, 3); }
        }

        public string ModifiedDate
        {
            get { return _modifiedDate; }
            set { _modifiedDate = (value.Length > 8) ? value.Substring(0, 8) : GetAutoTrimmedField(value, 8); }
        }

        public string ModifiedTime
        {
            get { return _modifiedTime; }
            set { _modifiedTime = (value.Length > 6) ? value.Substring(0, 6) : GetAutoTrimmedField(value, 6); }
        }

        public string ModifiedID
        {
            get { return _modifiedID; }
            set { _modifiedID = (value.Length > 7) ? value.Substring(0, 7) : GetAutoTrimmedField(value, 7); }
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
            // Filler is parsed and rebuilt like any other field, so the last 19 characters of a
            // parsed record survive a round trip through tRecBuffer.
            set { _filler = (value.Length > 19) ? value.Substring(0, 19) : GetAutoTrimmedField(value, 19); }
        }

        /// <summary>
        /// Fields start as unpadded empty strings; tRecBuffer still yields 105 spaces because it
        /// pads each field on output.
        /// </summary>
        public GeoDscrp() { }

        public void Dispose()
        {
            // Dispose(bool) only sets the flag; there is nothing else to release.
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
        /// Maps an index 0–14 to the name of the matching property; any other index gives an empty
        /// string.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return "Jurisdiction";
                case 1: return "StreetName";
                case 2: return "StreetSuf";
                case 3: return "DiscrepencyCode";
                case 4: return "EvenStreetNumLow";
                case 5: return "EvenStreetNumHigh";
                case 6: return "OddStreetNumLow";
                case 7: return "OddStreetNumHigh";
                case 8: return "Occurrences";
                case 9: return "ModifiedDate";
                case 10: return "ModifiedTime";
                case 11: return "ModifiedID";
                case 12: return "StreetPreDir";
                case 13: return "StreetPostDir";
                case 14: return "Filler";
            }
            return string.Empty;
        }

        /// <summary>
        /// Exact, case-sensitive inverse of tFieldName; an unknown name, null included, gives -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "Jurisdiction": return 0;
                case "StreetName": return 1;
                case "StreetSuf": return 2;
                case "DiscrepencyCode": return 3;
                case "EvenStreetNumLow": return 4;
                case "EvenStreetNumHigh": return 5;
                case "OddStreetNumLow": return 6;
                case "OddStreetNumHigh": return 7;
                case "Occurrences": return 8;
                case "ModifiedDate": return 9;
                case "ModifiedTime": return 10;
                case "ModifiedID": return 11;
                case "StreetPreDir": return 12;
                case "StreetPostDir": return 13;
                case "Filler": return 14;
            }
            return -1;
        }

        /// <summary>
        /// Zero-based offsets, each being the previous start plus the previous width (StreetSuf at
        /// 28 = 3 + 25). An unknown index returns 0, the same as Jurisdiction. Parsing does not
        /// read these values, so they have to be kept consistent with tFieldLength by hand.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 0;	// Jurisdiction
                case 1: return 3;	// StreetName
                case 2: return 28;	// StreetSuf
                case 3: return 32;	// DiscrepencyCode
                case 4: return 34;	// EvenStreetNumLow
                case 5: return 40;	// EvenStreetNumHigh
                case 6: return 46;	// OddStreetNumLow
                case 7: return 52;	// OddStreetNumHigh
                case 8: return 58;	// Occurrences
                case 9: return 61;	// ModifiedDate
                case 10: return 69;	// ModifiedTime
                case 11: return 75;	// ModifiedID
                case 12: return 82;	// StreetPreDir
                case 13: return 84;	// StreetPostDir
                case 14: return 86;	// Filler
            }
            return 0;
        }

        /// <summary>
        /// These widths set both the padding on output and how many characters each parse step
        /// consumes; an unknown index gives 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 3;	// Jurisdiction
                case 1: return 25;	// StreetName
                case 2: return 4;	// StreetSuf
                case 3: return 2;	// DiscrepencyCode
                case 4: return 6;	// EvenStreetNumLow
                case 5: return 6;	// EvenStreetNumHigh
                case 6: return 6;	// OddStreetNumLow
                case 7: return 6;	// OddStreetNumHigh
                case 8: return 3;	// Occurrences
                case 9: return 8;	// ModifiedDate
                case 10: return 6;	// ModifiedTime
                case 11: return 7;	// ModifiedID
                case 12: return 2;	// StreetPreDir
                case 13: return 2;	// StreetPostDir
                case 14: return 19;	// Filler
            }
            return 0;
        }

        /// <summary>
        /// The value returned is as stored, so it is shorter than its width when trimming was on at
        /// the time it was set; an unknown index gives an empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return Jurisdiction;
                case 1: return StreetName;
                case 2: return StreetSuf;
                case 3: return DiscrepencyCode;
                case 4: return EvenStreetNumLow;
                case 5: return EvenStreetNumHigh;
                case 6: return OddStreetNumLow;
                case 7: return OddStreetNumHigh;
                case 8: return Occurrences;
                case 9: return ModifiedDate;
                case 10: return ModifiedTime;
                case 11: return ModifiedID;
                case 12: return StreetPreDir;
                case 13: return StreetPostDir;
                case 14: return Filler;
            }
            return string.Empty;
        }

        /// <summary>
        /// Goes through the property setters, so the same truncate-then-trim-or-pad rule applies;
        /// an unknown index is silently ignored.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    Jurisdiction = fieldValue;
                    break;
                case 1:
                    StreetName = fieldValue;
                    break;
                case 2:
                    StreetSuf = fieldValue;
                    break;
                case 3:
                    DiscrepencyCode = fieldValue;
                    break;
                case 4:
                    EvenStreetNumLow = fieldValue;
                    break;
                case 5:
                    EvenStreetNumHigh = fieldValue;
                    break;
                case 6:
                    OddStreetNumLow = fieldValue;
                    break;
                case 7:
                    OddStreetNumHigh = fieldValue;
                    break;
                case 8:
                    Occurrences = fieldValue;
                    break;
                case 9:
                    ModifiedDate = fieldValue;
                    break;
                case 10:
                    ModifiedTime = fieldValue;
                    break;
                case 11:
                    ModifiedID = fieldValue;
                    break;
                case 12:
                    StreetPreDir = fieldValue;
                    break;
                case 13:
                    StreetPostDir = fieldValue;
                    break;
                case 14:
                    Filler = fieldValue;
                    break;
            }
        }

        public void tClearRec()
        {
            for (short i = 0; i <= tFieldCount - 1; i++)
            {
                // Through the setters, an empty value becomes "" with trimming on, or a run of
                // spaces as wide as the field with trimming off.
                tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        /// Copies another record by reading its 105-character string and parsing it here, so the
        /// copy follows this object's trim mode. Types are matched by simple name only. A null
        /// source, a different name, or any exception during the read clears this record, because
        /// an empty buffer makes the first read fail and leaves every field empty.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        // The property is looked up on this type and invoked on the source, which
                        // returns the source's fields padded to width rather than the raw stored
                        // values.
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

        /// <summary>
        /// Only reached for values no longer than the width. For width 6, "12" gives "12" with
        /// trimming on and "12" plus four spaces with it off.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            return _autoTrimFields ? fieldValue.Trim() : fieldValue.PadRight(fieldLength);
        }

        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// A positive length pads the piece before appending it; tRecBuffer pads first and passes
        /// -1, so here the piece is appended as given.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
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
            // The cursor is one-based; GetField subtracts 1 when slicing.
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next fieldLength characters and advances the cursor, or takes everything
        /// left when the length is 0 or less. After the cursor becomes -1, every call returns
        /// empty. If Substring throws because too few characters remain or the record is null, the
        /// cursor becomes -1 and the whole field is lost rather than partly filled.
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
                        // Moving past the end marks the input as used up. With a 105-character
                        // input, Filler starts at cursor 87 and moves it to 106, which is over
                        // 105.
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
        /// Pads a shorter record to smallestLength; after PadRight, the Substring keeps exactly
        /// that length. A record already at least that long, or a non-positive minimum, is returned
        /// as built.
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
