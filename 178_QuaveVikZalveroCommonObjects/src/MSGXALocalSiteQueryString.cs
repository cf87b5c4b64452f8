/*
 * Turns a fixed-width 300-character query record into 24 string fields and back again. Each field
 * has a name, a start offset and a width, and the tables below list them all in the same order.
 * The getter of tRecBuffer pads every field to its width and joins them in index order. The setter
 * of tRecBuffer cuts an incoming string into slices of those widths and stores each slice through
 * its property setter. Property setters cut longer values down to the field width, and then either
 * trim the value or pad it, depending on AutoTrimFields. Building and parsing keep their progress
 * in instance fields, so each pass runs start to finish within one call.
 */
using System;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Being serializable means every private field is part of the serialized state, including the
    /// build and parse cursors declared further down.
    /// </summary>
    [Serializable]

    public class MSGXALocalSiteQueryString : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// This equals the sum of all field widths: Filler starts at 238 and is 62 wide, so it ends
        /// at 300. The getter of tRecBuffer pads any shorter build up to this length.
        /// </summary>
        private short _fixedRecordLength = 300;
        /// <summary>
        /// Loops run from 0 to this value minus 1, so it must match the number of cases in each
        /// switch table, which covers indexes 0 to 23.
        /// </summary>
        private int _fieldCount = 24;
        private bool _disposed;
        /// <summary>
        /// This starts as false, so by default stored values are right-padded to their full field
        /// width instead of being trimmed.
        /// </summary>
        private bool _autoTrimFields;
        /// <summary>
        /// Backing fields start as empty strings, not padded ones. That still works, because the
        /// getter of tRecBuffer pads each value, so a new instance yields 300 spaces.
        /// </summary>
        private string _xARefID = string.Empty;
        private string _xAAgencyFromID = string.Empty;
        private string _xAAgencyToID = string.Empty;
        private string _stateCorrelationID = string.Empty;
        private string _officerID = string.Empty;
        private string _jur = string.Empty;
        private string _siteNumber = string.Empty;
        private string _location = string.Empty;
        private string _streetNum = string.Empty;
        private string _streetPreDir = string.Empty;
        private string _streetName = string.Empty;
        private string _streetSuf = string.Empty;
        private string _streetPostDir = string.Empty;
        private string _streetApt = string.Empty;
        private string _fireDistrict = string.Empty;
        private string _policeZone = string.Empty;
        private string _post = string.Empty;
        private string _lastName = string.Empty;
        private string _firstName = string.Empty;
        private string _dispatchCallNum = string.Empty;
        private string _includeInactiveSitesYN = string.Empty;
        private string _useNightModeYN = string.Empty;
        private string _xARegionID = string.Empty;
        private string _filler = string.Empty;
        #region Working Methods
        public MSGXALocalSiteQueryString()
        {
        }

        // Dispose

        public void Dispose()
        {
            // Disposal only sets the flag. The instance holds nothing but strings, and no member
            // checks the flag, so the object keeps working after Dispose.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The check makes repeated calls harmless: after the first call, later calls leave the
        /// state as it is.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        #endregion
        #region Abstract Methods
        /// <summary>
        /// Changing this flag affects values that are already stored, not just values assigned
        /// later.
        /// </summary>
        public bool AutoTrimFields
        {
            get
            {
                return _autoTrimFields;
            }
            set
            {
                _autoTrimFields = value;
                // This round-trips the record. The getter builds the padded 300-character record,
                // and the setter parses it again through the property setters, which apply the new
                // flag. For example, turning trimming on turns a stored LastName of "ABC" plus 17
                // spaces into "ABC". Turning it off again pads the value back out to 20.
                tRecBuffer = tRecBuffer;   // Apply the field trimming setting on all fields
            }
        }

        public int tFieldCount
        {
            get
            {
                return _fieldCount;
            }
        }

        public short tFixedRecLen
        {
            get
            {
                return _fixedRecordLength;
            }
        }

        /// <summary>
        /// This maps an index to a field name, and an index outside 0 to 23 returns an empty
        /// string. tRecBuffer compares this name with "VarPortion", but none of the names here
        /// match it, so every field in this record is padded to its fixed width.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return "XARefID";
                case 1: return "XAAgencyFromID";
                case 2: return "XAAgencyToID";
                case 3: return "StateCorrelationID";
                case 4: return "OfficerID";
                case 5: return "Jur";
                case 6: return "SiteNumber";
                case 7: return "Location";
                case 8: return "StreetNum";
                case 9: return "StreetPreDir";
                case 10: return "StreetName";
                case 11: return "StreetSuf";
                case 12: return "StreetPostDir";
                case 13: return "StreetApt";
                case 14: return "FireDistrict";
                case 15: return "PoliceZone";
                case 16: return "Post";
                case 17: return "LastName";
                case 18: return "FirstName";
                case 19: return "DispatchCallNum";
                case 20: return "IncludeInactiveSitesYN";
                case 21: return "UseNightModeYN";
                case 22: return "XARegionID";
                case 23: return "Filler";
                default: return string.Empty;
            }
        }

        /// <summary>
        /// This is the reverse of tFieldName. It uses an exact, case-sensitive match and returns -1
        /// for an unknown name, so callers must check for -1 before using the result as an index.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "XARefID": return 0;
                case "XAAgencyFromID": return 1;
                case "XAAgencyToID": return 2;
                case "StateCorrelationID": return 3;
                case "OfficerID": return 4;
                case "Jur": return 5;
                case "SiteNumber": return 6;
                case "Location": return 7;
                case "StreetNum": return 8;
                case "StreetPreDir": return 9;
                case "StreetName": return 10;
                case "StreetSuf": return 11;
                case "StreetPostDir": return 12;
                case "StreetApt": return 13;
                case "FireDistrict": return 14;
                case "PoliceZone": return 15;
                case "Post": return 16;
                case "LastName": return 17;
                case "FirstName": return 18;
                case "DispatchCallNum": return 19;
                case "IncludeInactiveSitesYN": return 20;
                case "UseNightModeYN": return 21;
                case "XARegionID": return 22;
                case "Filler": return 23;
                default: return -1;
            }
        }

        /// <summary>
        /// These are zero-based offsets, and each one equals the previous start plus the previous
        /// width: OfficerID starts at 70, which is 50 + 20. tRecBuffer never reads this table,
        /// because it walks the fields in order. An index outside the range returns 0, the same
        /// value as field 0.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 0;
                case 1: return 10;
                case 2: return 30;
                case 3: return 50;
                case 4: return 70;
                case 5: return 77;
                case 6: return 80;
                case 7: return 90;
                case 8: return 105;
                case 9: return 111;
                case 10: return 113;
                case 11: return 138;
                case 12: return 142;
                case 13: return 144;
                case 14: return 149;
                case 15: return 155;
                case 16: return 161;
                case 17: return 167;
                case 18: return 187;
                case 19: return 201;
                case 20: return 216;
                case 21: return 217;
                case 22: return 218;
                case 23: return 238;
                default: return 0;
            }
        }

        /// <summary>
        /// These widths set both the padding when a record is built and the slice size when one is
        /// parsed. The same numbers are repeated in each property setter, so changing a width means
        /// changing both places and the start offsets that follow. An index outside the range
        /// returns 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 10;
                case 1: return 20;
                case 2: return 20;
                case 3: return 20;
                case 4: return 7;
                case 5: return 3;
                case 6: return 10;
                case 7: return 15;
                case 8: return 6;
                case 9: return 2;
                case 10: return 25;
                case 11: return 4;
                case 12: return 2;
                case 13: return 5;
                case 14: return 6;
                case 15: return 6;
                case 16: return 6;
                case 17: return 20;
                case 18: return 14;
                case 19: return 15;
                case 20: return 1;
                case 21: return 1;
                case 22: return 20;
                case 23: return 62;
                default: return 0;
            }
        }

        /// <summary>
        /// This returns the stored value, which is already trimmed or padded according to
        /// AutoTrimFields. An index outside the range returns an empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return this.XARefID;
                case 1: return this.XAAgencyFromID;
                case 2: return this.XAAgencyToID;
                case 3: return this.StateCorrelationID;
                case 4: return this.OfficerID;
                case 5: return this.Jur;
                case 6: return this.SiteNumber;
                case 7: return this.Location;
                case 8: return this.StreetNum;
                case 9: return this.StreetPreDir;
                case 10: return this.StreetName;
                case 11: return this.StreetSuf;
                case 12: return this.StreetPostDir;
                case 13: return this.StreetApt;
                case 14: return this.FireDistrict;
                case 15: return this.PoliceZone;
                case 16: return this.Post;
                case 17: return this.LastName;
                case 18: return this.FirstName;
                case 19: return this.DispatchCallNum;
                case 20: return this.IncludeInactiveSitesYN;
                case 21: return this.UseNightModeYN;
                case 22: return this.XARegionID;
                case 23: return this.Filler;
                default: return String.Empty;
            }
        }

        /// <summary>
        /// Values go through the property setters, so the width limits and trimming apply here too.
        /// An index with no case is ignored. A null value throws when the setter reads its Length.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0: this.XARefID = fieldValue; break;
                case 1: this.XAAgencyFromID = fieldValue; break;
                case 2: this.XAAgencyToID = fieldValue; break;
                case 3: this.StateCorrelationID = fieldValue; break;
                case 4: this.OfficerID = fieldValue; break;
                case 5: this.Jur = fieldValue; break;
                case 6: this.SiteNumber = fieldValue; break;
                case 7: this.Location = fieldValue; break;
                case 8: this.StreetNum = fieldValue; break;
                case 9: this.StreetPreDir = fieldValue; break;
                case 10: this.StreetName = fieldValue; break;
                case 11: this.StreetSuf = fieldValue; break;
                case 12: this.StreetPostDir = fieldValue; break;
                case 13: this.StreetApt = fieldValue; break;
                case 14: this.FireDistrict = fieldValue; break;
                case 15: this.PoliceZone = fieldValue; break;
                case 16: this.Post = fieldValue; break;
                case 17: this.LastName = fieldValue; break;
                case 18: this.FirstName = fieldValue; break;
                case 19: this.DispatchCallNum = fieldValue; break;
                case 20: this.IncludeInactiveSitesYN = fieldValue; break;
                case 21: this.UseNightModeYN = fieldValue; break;
                case 22: this.XARegionID = fieldValue; break;
                case 23: this.Filler = fieldValue; break;
            }
        }

        /// <summary>
        /// Every field is set to an empty string. With trimming off, each field then holds spaces
        /// to its width, and with trimming on, each field holds an empty string.
        /// </summary>
        public void tClearRec()
        {
            for (short lnIterator = 0; lnIterator <= this.tFieldCount - 1; lnIterator++)
            {
                tSetFieldValue(lnIterator, String.Empty);
            }
        }

        /// <summary>
        /// This copies another record by round-tripping its built buffer. The check compares only
        /// the simple type names, so a type with the same name from another namespace passes it.
        /// Reading this type's property from that other object then throws, and the catch clears
        /// this record.
        /// </summary>
        public void tClone(Object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null && sourceRecObj.GetType().Name == this.GetType().Name)
                {
                    // The source buffer is re-parsed here, so the copied fields follow this
                    // instance's AutoTrimFields setting, not the source's.
                    this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                }
                else
                {
                    // Parsing an empty buffer sets every field to empty, the same result as
                    // tClearRec.
                    this.tRecBuffer = String.Empty;
                }
            }
            catch
            {
                // Any failure while reading the source also ends in an empty record, never in a
                // half-copied one.
                this.tRecBuffer = String.Empty;
            }
        }

        #endregion
        #region Record Handling

        /// <summary>
        /// The property setters call this only for values no longer than the field width. With
        /// trimming on, spaces are removed from both ends, so "  AB " becomes "AB". With trimming
        /// off, the value is right-padded to the width, and any leading spaces stay.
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

        /// <summary>
        /// The getter serializes all fields into one string, and the setter splits a string back
        /// into the fields. Each call rebuilds from, or overwrites, the current state of the
        /// object.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                // Build the outgoing record
                this.PrepAddToRecord();

                // The VarPortion branch is never taken in this class, because no field has that
                // name.
                for (short fieldCounter = 0; fieldCounter <= this.tFieldCount - 1; fieldCounter++)
                {
                    if (tFieldName(fieldCounter) != "VarPortion")
                    {
                        // Each value is padded here and passed to AddToRecord with -1, so it is
                        // not padded a second time. PadRight never shortens a string, so this
                        // relies on the setters having already capped each value at its width.
                        this.AddToRecord(this.tGetFieldValue(fieldCounter).PadRight(tFieldLength(fieldCounter)), -1);
                    }
                    else if (tFieldName(fieldCounter) == "VarPortion")
                    {
                        this.AddToRecord(this.tGetFieldValue(fieldCounter), -1);
                    }
                }
                // The field widths add up to 300, so the result is always exactly 300 characters.
                return this.GetRecord(this.tFixedRecLen);
            }
            set
            {
                // Parse the incoming record and set all fields
                this.PrepGetField(value);

                // Fields are read one after another from a moving cursor. For a 15-character
                // input, XARefID gets characters 1 to 10. The 20-character slice for
                // XAAgencyFromID then runs past the end, so that field and every field after it
                // are set to empty.
                for (short fieldCounter = 0; fieldCounter <= this.tFieldCount - 1; fieldCounter++)
                {
                    if (tFieldName(fieldCounter) != "VarPortion")
                    {
                        this.tSetFieldValue(fieldCounter, this.GetField(tFieldLength(fieldCounter)));
                    }
                    else if (tFieldName(fieldCounter) == "VarPortion")
                    {
                        this.tSetFieldValue(fieldCounter, this.GetField(-1));
                    }
                }
            }
        }

        /// <summary>
        /// This is the build buffer shared by PrepAddToRecord, AddToRecord and GetRecord. The
        /// getter of tRecBuffer resets it at the start of every call.
        /// </summary>
        private string _recordToBuild;

        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// A positive length pads the piece to that width before appending it. Zero or a negative
        /// length appends the piece as it is, which is how tRecBuffer calls this method.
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

        /// <summary>
        /// This holds the input being parsed for GetField. PrepGetField replaces it with each new
        /// input.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// This is a one-based read position into the input, and -1 means the input is used up or a
        /// read failed.
        /// </summary>
        private short _nextStartField;

        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;   // 1-based index
        }

        /// <summary>
        /// This returns the next slice of the requested width and moves the cursor past it. A width
        /// of zero or less returns the rest of the input. Once the cursor is -1, every call returns
        /// an empty string.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string lcReturnValue = string.Empty;

            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        lcReturnValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        // When a slice ends exactly at the end of the input, the cursor moves past
                        // the end. For a 300-character record, the cursor goes to 301, which is
                        // more than 300, so it becomes -1. Later fields then return empty instead
                        // of throwing.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // This is the rest-of-input case. In this class it is never reached,
                        // because tRecBuffer asks for it only for a field named VarPortion.
                        lcReturnValue = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // A slice that runs past the end of the input, or a null input, ends up here. The
                // partly available characters are dropped and parsing stops.
                _nextStartField = -1;
                return string.Empty;
            }


            return lcReturnValue;
        }

        /// <summary>
        /// A build shorter than smallestLength is padded up to that length, and a longer build is
        /// returned whole without being cut. A smallestLength of zero or less leaves the build as
        /// it is.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string lcReturnValue = string.Empty;

            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    lcReturnValue = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    lcReturnValue = _recordToBuild;
                }
            }
            else
            {
                lcReturnValue = _recordToBuild;
            }

            return lcReturnValue;
        }
        #endregion
        #region Transactional Support Methods
        /// <summary>
        /// Every property setter below follows this pattern. A value longer than the width keeps
        /// its first characters, so "ABCDEFGHIJKL" becomes "ABCDEFGHIJ". A shorter value goes to
        /// GetAutoTrimmedField, so "AB" becomes "AB" plus 8 spaces when trimming is off. A null
        /// value throws.
        /// </summary>
        public string XARefID
        {
            get
            {
                return _xARefID;
            }
            set
            {
                // The cutting branch skips trimming. With trimming on, " ABCDEFGHIJK" is stored as
                // " ABCDEFGHI", leading space included.
                if (value.Length > 10)
                {
                    _xARefID = value.Substring(0, 10);
                }
                else
                {
                    _xARefID = this.GetAutoTrimmedField(value, 10);
                }
            }
        }

        public string XAAgencyFromID
        {
            get
            {
                return _xAAgencyFromID;
            }
            set
            {
                if (value.Length > 20)
                {
                    _xAAgencyFromID = value.Substring(0, 20);
                }
                else
                {
                    _xAAgencyFromID = this.GetAutoTrimmedField(value, 20);
                }
            }
        }

        public string XAAgencyToID
        {
            get
            {
                return _xAAgencyToID;
            }
            set
            {
                if (value.Length > 20)
                {
                    _xAAgencyToID = value.Substring(0, 20);
                }
                else
                {
                    _xAAgencyToID = this.GetAutoTrimmedField(value, 20);
                }
            }
        }

        public string StateCorrelationID
        {
            get
            {
                return _stateCorrelationID;
            }
            set
            {
                if (value.Length > 20)
                {
                    _stateCorrelationID = value.Substring(0, 20);
                }
                else
                {
                    _stateCorrelationID = this.GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>
        /// At 7 wide, OfficerID covers offsets 70 to 76 of the record.
        /// </summary>
        public string OfficerID
        {
            get
            {
                return _officerID;
            }
            set
            {
                if (value.Length > 7)
                {
                    _officerID = value.Substring(0, 7);
                }
                else
                {
                    _officerID = this.GetAutoTrimmedField(value, 7);
                }
            }
        }

        /// <summary>
        /// Jur is 3 wide and fills offsets 77 to 79, right before SiteNumber at 80.
        /// </summary>
        public string Jur
        {
            get
            {
                return _jur;
            }
            set
            {
                if (value.Length > 3)
                {
                    _jur = value.Substring(0, 3);
                }
                else
                {
                    _jur = this.GetAutoTrimmedField(value, 3);
                }
            }
        }

        public string SiteNumber
        {
            get
            {
                return _siteNumber;
            }
            set
            {
                if (value.Length > 10)
                {
                    _siteNumber = value.Substring(0, 10);
                }
                else
                {
                    _siteNumber = this.GetAutoTrimmedField(value, 10);
                }
            }
        }

        public string Location
        {
            get
            {
                return _location;
            }
            set
            {
                if (value.Length > 15)
                {
                    _location = value.Substring(0, 15);
                }
                else
                {
                    _location = this.GetAutoTrimmedField(value, 15);
                }
            }
        }

        public string StreetNum
        {
            get
            {
                return _streetNum;
            }
            set
            {
                if (value.Length > 6)
                {
                    _streetNum = value.Substring(0, 6);
                }
                else
                {
                    _streetNum = this.GetAutoTrimmedField(value, 6);
                }
            }
        }

        public string StreetPreDir
        {
            get
            {
                return _streetPreDir;
            }
            set
            {
                if (value.Length > 2)
                {
                    _streetPreDir = value.Substring(0, 2);
                }
                else
                {
                    _streetPreDir = this.GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// At 25, StreetName is the widest field except Filler. It covers offsets 113 to 137.
        /// </summary>
        public string StreetName
        {
            get
            {
                return _streetName;
            }
            set
            {
                if (value.Length > 25)
                {
                    _streetName = value.Substring(0, 25);
                }
                else
                {
                    _streetName = this.GetAutoTrimmedField(value, 25);
                }
            }
        }

        public string StreetSuf
        {
            get
            {
                return _streetSuf;
            }
            set
            {
                if (value.Length > 4)
                {
                    _streetSuf = value.Substring(0, 4);
                }
                else
                {
                    _streetSuf = this.GetAutoTrimmedField(value, 4);
                }
            }
        }

        public string StreetPostDir
        {
            get
            {
                return _streetPostDir;
            }
            set
            {
                if (value.Length > 2)
                {
                    _streetPostDir = value.Substring(0, 2);
                }
                else
                {
                    _streetPostDir = this.GetAutoTrimmedField(value, 2);
                }
            }
        }

        public string StreetApt
        {
            get
            {
                return _streetApt;
            }
            set
            {
                if (value.Length > 5)
                {
                    _streetApt = value.Substring(0, 5);
                }
                else
                {
                    _streetApt = this.GetAutoTrimmedField(value, 5);
                }
            }
        }

        public string FireDistrict
        {
            get
            {
                return _fireDistrict;
            }
            set
            {
                if (value.Length > 6)
                {
                    _fireDistrict = value.Substring(0, 6);
                }
                else
                {
                    _fireDistrict = this.GetAutoTrimmedField(value, 6);
                }
            }
        }

        public string PoliceZone
        {
            get
            {
                return _policeZone;
            }
            set
            {
                if (value.Length > 6)
                {
                    _policeZone = value.Substring(0, 6);
                }
                else
                {
                    _policeZone = this.GetAutoTrimmedField(value, 6);
                }
            }
        }

        public string Post
        {
            get
            {
                return _post;
            }
            set
            {
                if (value.Length > 6)
                {
                    _post = value.Substring(0, 6);
                }
                else
                {
                    _post = this.GetAutoTrimmedField(value, 6);
                }
            }
        }

        public string LastName
        {
            get
            {
                return _lastName;
            }
            set
            {
                if (value.Length > 20)
                {
                    _lastName = value.Substring(0, 20);
                }
                else
                {
                    _lastName = this.GetAutoTrimmedField(value, 20);
                }
            }
        }

        public string FirstName
        {
            get
            {
                return _firstName;
            }
            set
            {
                if (value.Length > 14)
                {
                    _firstName = value.Substring(0, 14);
                }
                else
                {
                    _firstName = this.GetAutoTrimmedField(value, 14);
                }
            }
        }

        public string DispatchCallNum
        {
            get
            {
                return _dispatchCallNum;
            }
            set
            {
                if (value.Length > 15)
                {
                    _dispatchCallNum = value.Substring(0, 15);
                }
                else
                {
                    _dispatchCallNum = this.GetAutoTrimmedField(value, 15);
                }
            }
        }

        /// <summary>
        /// This is a one-character field, so longer input keeps only its first character: "Yes"
        /// becomes "Y". Nothing here limits the value to particular letters.
        /// </summary>
        public string IncludeInactiveSitesYN
        {
            get
            {
                return _includeInactiveSitesYN;
            }
            set
            {
                if (value.Length > 1)
                {
                    _includeInactiveSitesYN = value.Substring(0, 1);
                }
                else
                {
                    _includeInactiveSitesYN = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// This follows the same one-character rule as IncludeInactiveSitesYN and sits right after
        /// it, at offset 217.
        /// </summary>
        public string UseNightModeYN
        {
            get
            {
                return _useNightModeYN;
            }
            set
            {
                if (value.Length > 1)
                {
                    _useNightModeYN = value.Substring(0, 1);
                }
                else
                {
                    _useNightModeYN = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// At 20 wide, XARegionID covers offsets 218 to 237 and ends right where Filler begins.
        /// </summary>
        public string XARegionID
        {
            get
            {
                return _xARegionID;
            }
            set
            {
                if (value.Length > 20)
                {
                    _xARegionID = value.Substring(0, 20);
                }
                else
                {
                    _xARegionID = this.GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>
        /// This is the last field, at 62 wide, and it fills offsets 238 to 299 so the record comes
        /// out at exactly 300 characters.
        /// </summary>
        public string Filler
        {
            get
            {
                return _filler;
            }
            set
            {
                if (value.Length > 62)
                {
                    _filler = value.Substring(0, 62);
                }
                else
                {
                    _filler = this.GetAutoTrimmedField(value, 62);
                }
            }
        }

        #endregion
    }
}
