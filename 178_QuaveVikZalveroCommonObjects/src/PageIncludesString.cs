/*
 * Holds one fixed-width text record of twelve fields and converts it to and from a single
 * 110-character string. The twelve fields are eleven one-character fields followed by a
 * 99-character Filler. Reading tRecBuffer walks the field indexes in order, pads each stored value
 * to its tFieldLength width and joins them; writing tRecBuffer resets a parse cursor and cuts the
 * string back into fields by the same widths, passing each piece through the property setters. The
 * index-based switch methods must agree on field order, because the buffer code works only by
 * index. AutoTrimFields decides whether stored values keep their padding, and changing it
 * re-parses the current record.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Marked serializable, so every private field below is part of the serialized state, including
    /// the parse and build scratch strings.
    /// </summary>
    [Serializable]
    public class PageIncludesString : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Set only by Dispose(bool); the instance holds only strings and numbers, so there is
        /// nothing else to release.
        /// </summary>
        private bool _disposed = false;

        private bool _autoTrimFields = false;
        /// <summary>
        /// When false, setters pad values that fit with spaces up to the field width; when true,
        /// they trim both ends instead, so a blank one-character field is stored as an empty string
        /// rather than a space.
        /// </summary>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;

                // The get builds the record from the current values, padding each field back to
                // full width, and the set parses it straight back, so every field runs through its
                // setter again under the new flag. For example, a Filler stored as 99 spaces
                // becomes an empty string when trimming is turned on.
                tRecBuffer = tRecBuffer; // This is to re-parse the current record with the new value of the _autoTrimFields property
            }
        }


        #region Specialized Helper methods

        /// <summary>
        /// Parse state shared by PrepGetField and GetField: the string being split and the 1-based
        /// position where the next field starts, or -1 once the record is used up.
        /// </summary>
        string _recordToSplit;
        short _nextStartField;
        /// <summary>
        /// Must run before the first GetField of a record, because GetField continues from wherever
        /// the previous parse left the cursor.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        // If this method is call with a fieldLen greater then 0, and then try to get the following fields
        // with -1 fieldLen, you will find that the Record representation is different from what you expanded
        // from the dissected pieces. this is an inherited design limitation.
        private string GetField(short fieldLength)
        {
            var field = string.Empty;

            try
            {
                // Once the cursor is -1, every later call returns an empty string without reading
                // the record.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // The cursor is 1-based, hence the minus one. If the record is shorter
                        // than the requested slice, Substring throws and the catch turns this into
                        // an empty field and an exhausted cursor.
                        field = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);

                        // With a full 110-character record, Filler is read from position 12 for 99
                        // characters. The cursor then moves to 111, which is past the end, so it
                        // becomes -1.
                        if (_nextStartField > _recordToSplit.Length)
                            _nextStartField = -1; // no more fields in the record
                    }
                    else
                    {
                        // A length of zero or less takes everything left in the record as one
                        // field.
                        field = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1; // no more fields in the record
                    }
                }
            }
            catch
            {
                // A null record also lands here on the first call, so every field of a null buffer
                // parses as empty.
                _nextStartField = -1;
                return string.Empty;
            }

            return field;
        }

        private string _recordToBuild;
        /// <summary>
        /// Starts a new build; AddToRecord appends to whatever this holds, so skipping this would
        /// append onto the previous record.
        /// </summary>
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// Pads only when given a positive width; tRecBuffer passes 0 and pads the value itself
        /// first.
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

        // This method insures that your record string is at least the smallestLength long.
        // If the _RecordToBuild is greater than smallestLength, then smallestLength is
        // ignored. if smallestLength is <= 0, then the _RecordToBuild is returned regardless
        // of length. This semantic is designed for fixed length recs with room for appending
        // one or more variable length sections and you want record length insurance.
        private string GetRecord(short smallestLength)
        {
            var retVal = string.Empty;

            // A record of exactly smallestLength or longer goes to the else branch and is returned
            // as is.
            if (_recordToBuild.Length < smallestLength) // we have insufficient length record: try to fix it to a fixed length
            {
                if (smallestLength > 0)
                {
                    // Pads a short record with trailing spaces up to smallestLength; the Substring
                    // leaves the result unchanged, since the padded string is already exactly that
                    // long.
                    retVal = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    retVal = _recordToBuild;
                }
            }
            else // the record is longer than the fixed length
            {
                retVal = _recordToBuild; // send the whole record without trimming it
            }

            return retVal;
        }

        #endregion

        /// <summary>
        /// 110 is the sum of the widths from tFieldLength: eleven fields of 1 plus Filler's 99.
        /// </summary>
        short _fixedRecordLength = 110; // zero-length fields at the end are ignored and not counted in the record length
        public short tFixedRecLen { get { return _fixedRecordLength; } }

        /// <summary>
        /// Every loop runs over indexes 0 to 11, so this count must match the cases in each switch
        /// below.
        /// </summary>
        int _fieldCount = 12; // includes zero-length fields
        public int tFieldCount { get { return _fieldCount; } }

        /// <summary>
        /// Backing values start as unpadded empty strings until a setter or a parse runs;
        /// tRecBuffer pads them on output anyway.
        /// </summary>
        string _callNumberYN = string.Empty;
        string _polIncidentNumberYN = string.Empty;
        string _polArrestNumberYN = string.Empty;
        string _polAccidentNumberYN = string.Empty;
        string _polFieldInterviewNumberYN = string.Empty;
        string _polCitationNumberYN = string.Empty;
        string _fireIncidentNumberYN = string.Empty;
        string _fireInspectionNumberYN = string.Empty;
        string _eMSPCRNumberYN = string.Empty;
        string _callNarrativeYN = string.Empty;
        string _cRLF = string.Empty;
        string _filler = string.Empty;

        public PageIncludesString() { }

        /// <summary>
        /// Only flags the instance as disposed.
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

        /// <summary>
        /// Indexes outside 0 to 11 return an empty string.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "CallNumberYN";
                case 1:
                    return "PolIncidentNumberYN";
                case 2:
                    return "PolArrestNumberYN";
                case 3:
                    return "PolAccidentNumberYN";
                case 4:
                    return "PolFieldInterviewNumberYN";
                case 5:
                    return "PolCitationNumberYN";
                case 6:
                    return "FireIncidentNumberYN";
                case 7:
                    return "FireInspectionNumberYN";
                case 8:
                    return "EMSPCRNumberYN";
                case 9:
                    return "CallNarrativeYN";
                case 10:
                    return "CRLF";
                case 11:
                    return "Filler";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Case-sensitive exact match on the names from tFieldName. Any other name gives -1, which
        /// tGetFieldValue maps to an empty string and tSetFieldValue ignores.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "CallNumberYN":
                    return 0;
                case "PolIncidentNumberYN":
                    return 1;
                case "PolArrestNumberYN":
                    return 2;
                case "PolAccidentNumberYN":
                    return 3;
                case "PolFieldInterviewNumberYN":
                    return 4;
                case "PolCitationNumberYN":
                    return 5;
                case "FireIncidentNumberYN":
                    return 6;
                case "FireInspectionNumberYN":
                    return 7;
                case "EMSPCRNumberYN":
                    return 8;
                case "CallNarrativeYN":
                    return 9;
                case "CRLF":
                    return 10;
                case "Filler":
                    return 11;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Zero-based offsets in the record string, each the previous offset plus the previous
        /// width, so Filler starts at 11 and ends at 110. The parser does not read these; it
        /// advances by widths alone. Unknown indexes return 0, the same as the first field.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 1;
                case 2:
                    return 2;
                case 3:
                    return 3;
                case 4:
                    return 4;
                case 5:
                    return 5;
                case 6:
                    return 6;
                case 7:
                    return 7;
                case 8:
                    return 8;
                case 9:
                    return 9;
                case 10:
                    return 10;
                case 11:
                    return 11;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// These widths set both the padding on output and the slicing on input. Changing one
        /// without matching tFixedRecLen and tFieldStartPosition shifts every later field. Unknown
        /// indexes return 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 1;
                case 1:
                    return 1;
                case 2:
                    return 1;
                case 3:
                    return 1;
                case 4:
                    return 1;
                case 5:
                    return 1;
                case 6:
                    return 1;
                case 7:
                    return 1;
                case 8:
                    return 1;
                case 9:
                    return 1;
                case 10:
                    return 1;
                case 11:
                    return 99;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Returns the stored value, which is padded or trimmed according to AutoTrimFields at the
        /// moment it was set.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return this.CallNumberYN;
                case 1:
                    return this.PolIncidentNumberYN;
                case 2:
                    return this.PolArrestNumberYN;
                case 3:
                    return this.PolAccidentNumberYN;
                case 4:
                    return this.PolFieldInterviewNumberYN;
                case 5:
                    return this.PolCitationNumberYN;
                case 6:
                    return this.FireIncidentNumberYN;
                case 7:
                    return this.FireInspectionNumberYN;
                case 8:
                    return this.EMSPCRNumberYN;
                case 9:
                    return this.CallNarrativeYN;
                case 10:
                    return this.CRLF;
                case 11:
                    return this.Filler;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Goes through the property setters, so values are capped, padded or trimmed exactly as
        /// with a direct assignment. There is no default case, so an unknown index changes nothing.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    this.CallNumberYN = fieldValue; break;
                case 1:
                    this.PolIncidentNumberYN = fieldValue; break;
                case 2:
                    this.PolArrestNumberYN = fieldValue; break;
                case 3:
                    this.PolAccidentNumberYN = fieldValue; break;
                case 4:
                    this.PolFieldInterviewNumberYN = fieldValue; break;
                case 5:
                    this.PolCitationNumberYN = fieldValue; break;
                case 6:
                    this.FireIncidentNumberYN = fieldValue; break;
                case 7:
                    this.FireInspectionNumberYN = fieldValue; break;
                case 8:
                    this.EMSPCRNumberYN = fieldValue; break;
                case 9:
                    this.CallNarrativeYN = fieldValue; break;
                case 10:
                    this.CRLF = fieldValue; break;
                case 11:
                    this.Filler = fieldValue; break;
            }
        }

        #region properties for all fields

        /// <summary>
        /// A value longer than the width is cut to its first character without trimming, even with
        /// AutoTrimFields on, so "YES" is stored as "Y". Shorter values go through
        /// GetAutoTrimmedField. A null value throws on the Length check.
        /// </summary>
        public string CallNumberYN
        {
            get { return _callNumberYN; }
            set
            {
                if (value.Length > 1)
                {
                    _callNumberYN = value.Substring(0, 1);
                }
                else
                {
                    _callNumberYN = GetAutoTrimmedField(value, 1);
                }
            }
        }
        public string PolIncidentNumberYN
        {
            get { return _polIncidentNumberYN; }
            set
            {
                if (value.Length > 1)
                {
                    _polIncidentNumberYN = value.Substring(0, 1);
                }
                else
                {
                    _polIncidentNumberYN = GetAutoTrimmedField(value, 1);
                }
            }
        }
        public string PolArrestNumberYN
        {
            get { return _polArrestNumberYN; }
            set
            {
                if (value.Length > 1)
                {
                    _polArrestNumberYN = value.Substring(0, 1);
                }
                else
                {
                    _polArrestNumberYN = GetAutoTrimmedField(value, 1);
                }
            }
        }
        public string PolAccidentNumberYN
        {
            get { return _polAccidentNumberYN; }
            set
            {
                if (value.Length > 1)
                {
                    _polAccidentNumberYN = value.Substring(0, 1);
                }
                else
                {
                    _polAccidentNumberYN = GetAutoTrimmedField(value, 1);
                }
            }
        }
        public string PolFieldInterviewNumberYN
        {
            get { return _polFieldInterviewNumberYN; }
            set
            {
                if (value.Length > 1)
                {
                    _polFieldInterviewNumberYN = value.Substring(0, 1);
                }
                else
                {
                    _polFieldInterviewNumberYN = GetAutoTrimmedField(value, 1);
                }
            }
        }
        public string PolCitationNumberYN
        {
            get { return _polCitationNumberYN; }
            set
            {
                if (value.Length > 1)
                {
                    _polCitationNumberYN = value.Substring(0, 1);
                }
                else
                {
                    _polCitationNumberYN = GetAutoTrimmedField(value, 1);
                }
            }
        }
        public string FireIncidentNumberYN
        {
            get { return _fireIncidentNumberYN; }
            set
            {
                if (value.Length > 1)
                {
                    _fireIncidentNumberYN = value.Substring(0, 1);
                }
                else
                {
                    _fireIncidentNumberYN = GetAutoTrimmedField(value, 1);
                }
            }
        }
        public string FireInspectionNumberYN
        {
            get { return _fireInspectionNumberYN; }
            set
            {
                if (value.Length > 1)
                {
                    _fireInspectionNumberYN = value.Substring(0, 1);
                }
                else
                {
                    _fireInspectionNumberYN = GetAutoTrimmedField(value, 1);
                }
            }
        }
        public string EMSPCRNumberYN
        {
            get { return _eMSPCRNumberYN; }
            set
            {
                if (value.Length > 1)
                {
                    _eMSPCRNumberYN = value.Substring(0, 1);
                }
                else
                {
                    _eMSPCRNumberYN = GetAutoTrimmedField(value, 1);
                }
            }
        }
        public string CallNarrativeYN
        {
            get { return _callNarrativeYN; }
            set
            {
                if (value.Length > 1)
                {
                    _callNarrativeYN = value.Substring(0, 1);
                }
                else
                {
                    _callNarrativeYN = GetAutoTrimmedField(value, 1);
                }
            }
        }
        public string CRLF
        {
            get { return _cRLF; }
            set
            {
                if (value.Length > 1)
                {
                    _cRLF = value.Substring(0, 1);
                }
                else
                {
                    _cRLF = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// The same rule with a width of 99: a 120-character value keeps its first 99 characters,
        /// and a 10-character one is padded to 99 or trimmed.
        /// </summary>
        public string Filler
        {
            get { return _filler; }
            set
            {
                if (value.Length > 99)
                {
                    _filler = value.Substring(0, 99);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 99);
                }
            }
        }
        #endregion
        #region Record Buffer
        /// <summary>
        /// The get always yields exactly 110 characters, because every setter keeps values at or
        /// below their width and the loop pads each one back up.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                var record = string.Empty;

                this.PrepAddToRecord();

                for (short a = 0; a <= tFieldCount - 1; a++)
                {
                    if (tFieldName(a) != "VarPortion")
                    {
                        // Padding here restores full width for values stored trimmed, so trimming
                        // never shifts later fields in the output.
                        this.AddToRecord(this.tGetFieldValue(a).PadRight(this.tFieldLength(a)), 0);
                    }
                    else if (tFieldName(a) == "VarPortion")
                    {
                        this.AddToRecord(this.tGetFieldValue(a), 0);
                    }
                }

                // The built string is already 110 long, so GetRecord returns it unchanged; it pads
                // only when the build is shorter than tFixedRecLen.
                record = this.GetRecord(this.tFixedRecLen);

                return record;
            }
            set
            {
                // Resets the cursor so parsing starts at the first character of the new value.
                this.PrepGetField(value);
                for (short a = 0; a <= tFieldCount - 1; a++)
                {
                    if (tFieldName(a) != "VarPortion")
                    {
                        // Reads fields left to right by width. A short input leaves the fields
                        // past its end empty. For example, a 50-character string fills the eleven
                        // one-character fields, but the 99-character Filler slice from position 12
                        // throws, so Filler is set from an empty string.
                        this.tSetFieldValue(a, this.GetField(tFieldLength(a)));
                    }
                    else if (tFieldName(a) == "VarPortion")
                    {
                        this.tSetFieldValue(a, this.GetField(0));
                    }
                }
            }
        }
        #endregion
        #region "Misc"
        /// <summary>
        /// Assigns an empty string through each setter. Fields become spaces of their width when
        /// AutoTrimFields is off and empty strings when it is on.
        /// </summary>
        public void tClearRec()
        {
            for (short a = 0; a <= tFieldCount - 1; a++)
            {
                this.tSetFieldValue(a, string.Empty);
            }
        }

        /// <summary>
        /// Copies by round-tripping the source's tRecBuffer string, so the result is a re-parse
        /// under this instance's AutoTrimFields setting rather than a copy of stored values.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Compares only the short type name, not the namespace. A different type with
                    // the same name makes GetValue with this type's property throw, and the catch
                    // below clears the record.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // A null or different-type source clears this record instead of keeping
                        // the old values: parsing an empty string gives empty fields, which each
                        // setter then pads or trims.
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

        /// <summary>
        /// Called only with values at or below the width. With trimming off it pads with spaces to
        /// fieldLength, so "" becomes " " for a one-character field. With trimming on it trims both
        /// ends, so "  AB " becomes "AB".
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
    }
}
