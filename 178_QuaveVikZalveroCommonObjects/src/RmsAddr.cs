/*
 * Holds one fixed-width text record of 27 fields totalling 500 characters and converts it to and
 * from a single string through tRecBuffer. The fields run from CaseNumber (20 characters at offset
 * 0) to Filler (111 characters at offset 389). Building walks the field indexes, pads each stored
 * value to its tFieldLength width and joins them; parsing moves a 1-based cursor through the
 * input, slicing one width at a time and handing each slice to tSetFieldValue. Every property
 * setter caps the value at its width, then pads or trims it according to AutoTrimFields, and
 * changing that flag re-parses the whole record. The name, index, offset and width switches must
 * keep the same field order.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Serializable, so all private fields, including the parse cursor and build buffer, travel
    /// with a serialized instance.
    /// </summary>
    [Serializable]
    public class RmsAddr : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Set only by Dispose(bool).
        /// </summary>
        private bool _disposed = false;

        private bool _autoTrimFields = false;
        /// <summary>
        /// Controls how setters store values that fit their width: off keeps them space-padded to
        /// full width, on trims both ends. Values longer than the width are cut and stored
        /// untrimmed either way.
        /// </summary>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;

                // The get builds the 500-character record and the set parses it straight back, so
                // every field passes through its setter again under the new flag. For example,
                // StreetName stored as "MAIN" plus 21 spaces becomes "MAIN" when trimming is
                // turned on, and returns to 25 characters when it is turned off.
                tRecBuffer = tRecBuffer; // This is to re-parse the current record with the new value of the _autoTrimFields property
            }
        }


        #region Specialized Helper methods

        /// <summary>
        /// Cursor state shared by PrepGetField and successive GetField calls. _nextStartField is
        /// 1-based, so after CaseNumber it is 21; -1 marks the end of the record.
        /// </summary>
        string _recordToSplit;
        short _nextStartField;
        /// <summary>
        /// The tRecBuffer setter calls this before reading field 0; without it, parsing would
        /// continue from the last record's cursor.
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
                // A cursor of -1 makes every remaining call return an empty string.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Slices at the cursor minus one because Substring is zero-based. For
                        // example, PersonType is read as Substring(20, 2), matching its offset of
                        // 20 in tFieldStartPosition.
                        field = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);

                        // A record that ends exactly on a field boundary stops cleanly. A
                        // 271-character record ends with EffectiveDate, so the cursor becomes 272,
                        // and all later fields parse as empty without an exception.
                        if (_nextStartField > _recordToSplit.Length)
                            _nextStartField = -1; // no more fields in the record
                    }
                    else
                    {
                        // A non-positive length returns the rest of the record and ends parsing.
                        field = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1; // no more fields in the record
                    }
                }
            }
            catch
            {
                // Reached when the record is null or a slice runs past the end. A 300-character
                // record, for example, fails on Comments, which needs 80 characters from offset
                // 271; Comments and every later field then come back empty.
                _nextStartField = -1;
                return string.Empty;
            }

            return field;
        }

        private string _recordToBuild;
        /// <summary>
        /// Must run before the first AddToRecord of a build, since AddToRecord only appends.
        /// </summary>
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// With width 0 the field is appended as given, which is how tRecBuffer calls it after
        /// padding the value itself.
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

            // A build shorter than smallestLength is padded: a 480-character build with
            // smallestLength 500 gets 20 trailing spaces.
            if (_recordToBuild.Length < smallestLength) // we have insufficient length record: try to fix it to a fixed length
            {
                if (smallestLength > 0)
                {
                    retVal = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    retVal = _recordToBuild;
                }
            }
            else // the record is longer than the fixed length
            {
                // A build that is at least smallestLength long passes through uncut.
                retVal = _recordToBuild; // send the whole record without trimming it
            }

            return retVal;
        }

        #endregion

        /// <summary>
        /// 500 is the sum of the 27 widths in tFieldLength, and also Filler's offset 389 plus its
        /// width 111.
        /// </summary>
        short _fixedRecordLength = 500; // zero-length fields at the end are ignored and not counted in the record length
        public short tFixedRecLen { get { return _fixedRecordLength; } }

        /// <summary>
        /// Drives every loop over indexes 0 to 26; adding a field means updating this count and
        /// every switch below together.
        /// </summary>
        int _fieldCount = 27; // includes zero-length fields
        public int tFieldCount { get { return _fieldCount; } }

        /// <summary>
        /// Backing values start as unpadded empty strings; tRecBuffer pads them when building.
        /// </summary>
        string _caseNumber = string.Empty;
        string _personType = string.Empty;
        string _personSeq = string.Empty;
        string _addressType = string.Empty;
        string _primary = string.Empty;
        string _aorI = string.Empty;
        string _streetNum = string.Empty;
        string _streetName = string.Empty;
        string _streetSuf = string.Empty;
        string _streetApt = string.Empty;
        string _jur = string.Empty;
        string _city = string.Empty;
        string _state = string.Empty;
        string _zip = string.Empty;
        string _streetPreDir = string.Empty;
        string _streetPostDir = string.Empty;
        string _addressLine1 = string.Empty;
        string _addressLine2 = string.Empty;
        string _effectiveDate = string.Empty;
        string _comments = string.Empty;
        string _modifiedDate = string.Empty;
        string _modifiedTime = string.Empty;
        string _modifiedID = string.Empty;
        string _createdDate = string.Empty;
        string _createdTime = string.Empty;
        string _createdID = string.Empty;
        string _filler = string.Empty;

        public RmsAddr() { }

        /// <summary>
        /// Only flags the instance as disposed; there are no owned objects or handles to free.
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
        /// This index order is the record's left-to-right field order. Out-of-range indexes give an
        /// empty string.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "CaseNumber";
                case 1:
                    return "PersonType";
                case 2:
                    return "PersonSeq";
                case 3:
                    return "AddressType";
                case 4:
                    return "Primary";
                case 5:
                    return "AorI";
                case 6:
                    return "StreetNum";
                case 7:
                    return "StreetName";
                case 8:
                    return "StreetSuf";
                case 9:
                    return "StreetApt";
                case 10:
                    return "Jur";
                case 11:
                    return "City";
                case 12:
                    return "State";
                case 13:
                    return "Zip";
                case 14:
                    return "StreetPreDir";
                case 15:
                    return "StreetPostDir";
                case 16:
                    return "AddressLine1";
                case 17:
                    return "AddressLine2";
                case 18:
                    return "EffectiveDate";
                case 19:
                    return "Comments";
                case 20:
                    return "ModifiedDate";
                case 21:
                    return "ModifiedTime";
                case 22:
                    return "ModifiedID";
                case 23:
                    return "CreatedDate";
                case 24:
                    return "CreatedTime";
                case 25:
                    return "CreatedID";
                case 26:
                    return "Filler";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Case-sensitive. Unknown names return -1, which tGetFieldValue maps to an empty string,
        /// tSetFieldValue ignores, and tFieldStartPosition and tFieldLength answer with 0.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "CaseNumber":
                    return 0;
                case "PersonType":
                    return 1;
                case "PersonSeq":
                    return 2;
                case "AddressType":
                    return 3;
                case "Primary":
                    return 4;
                case "AorI":
                    return 5;
                case "StreetNum":
                    return 6;
                case "StreetName":
                    return 7;
                case "StreetSuf":
                    return 8;
                case "StreetApt":
                    return 9;
                case "Jur":
                    return 10;
                case "City":
                    return 11;
                case "State":
                    return 12;
                case "Zip":
                    return 13;
                case "StreetPreDir":
                    return 14;
                case "StreetPostDir":
                    return 15;
                case "AddressLine1":
                    return 16;
                case "AddressLine2":
                    return 17;
                case "EffectiveDate":
                    return 18;
                case "Comments":
                    return 19;
                case "ModifiedDate":
                    return 20;
                case "ModifiedTime":
                    return 21;
                case "ModifiedID":
                    return 22;
                case "CreatedDate":
                    return 23;
                case "CreatedTime":
                    return 24;
                case "CreatedID":
                    return 25;
                case "Filler":
                    return 26;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Zero-based offsets, each the previous offset plus the previous width; StreetName at 35,
        /// for example, is StreetNum's 29 plus 6. The parser does not read these and advances by
        /// widths alone, so they must be kept in step with tFieldLength by hand. Unknown indexes
        /// return 0.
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
                    return 22;
                case 3:
                    return 25;
                case 4:
                    return 27;
                case 5:
                    return 28;
                case 6:
                    return 29;
                case 7:
                    return 35;
                case 8:
                    return 60;
                case 9:
                    return 64;
                case 10:
                    return 69;
                case 11:
                    return 72;
                case 12:
                    return 97;
                case 13:
                    return 99;
                case 14:
                    return 109;
                case 15:
                    return 111;
                case 16:
                    return 113;
                case 17:
                    return 188;
                case 18:
                    return 263;
                case 19:
                    return 271;
                case 20:
                    return 351;
                case 21:
                    return 359;
                case 22:
                    return 363;
                case 23:
                    return 370;
                case 24:
                    return 378;
                case 25:
                    return 382;
                case 26:
                    return 389;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// These widths set both the padding in the built record and the slice length when parsing.
        /// Changing one moves every later field, so tFieldStartPosition and tFixedRecLen must
        /// change with it. Unknown indexes return 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 20;
                case 1:
                    return 2;
                case 2:
                    return 3;
                case 3:
                    return 2;
                case 4:
                    return 1;
                case 5:
                    return 1;
                case 6:
                    return 6;
                case 7:
                    return 25;
                case 8:
                    return 4;
                case 9:
                    return 5;
                case 10:
                    return 3;
                case 11:
                    return 25;
                case 12:
                    return 2;
                case 13:
                    return 10;
                case 14:
                    return 2;
                case 15:
                    return 2;
                case 16:
                    return 75;
                case 17:
                    return 75;
                case 18:
                    return 8;
                case 19:
                    return 80;
                case 20:
                    return 8;
                case 21:
                    return 4;
                case 22:
                    return 7;
                case 23:
                    return 8;
                case 24:
                    return 4;
                case 25:
                    return 7;
                case 26:
                    return 111;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Returns the stored value, which is padded or trimmed according to AutoTrimFields at the
        /// time it was set.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return this.CaseNumber;
                case 1:
                    return this.PersonType;
                case 2:
                    return this.PersonSeq;
                case 3:
                    return this.AddressType;
                case 4:
                    return this.Primary;
                case 5:
                    return this.AorI;
                case 6:
                    return this.StreetNum;
                case 7:
                    return this.StreetName;
                case 8:
                    return this.StreetSuf;
                case 9:
                    return this.StreetApt;
                case 10:
                    return this.Jur;
                case 11:
                    return this.City;
                case 12:
                    return this.State;
                case 13:
                    return this.Zip;
                case 14:
                    return this.StreetPreDir;
                case 15:
                    return this.StreetPostDir;
                case 16:
                    return this.AddressLine1;
                case 17:
                    return this.AddressLine2;
                case 18:
                    return this.EffectiveDate;
                case 19:
                    return this.Comments;
                case 20:
                    return this.ModifiedDate;
                case 21:
                    return this.ModifiedTime;
                case 22:
                    return this.ModifiedID;
                case 23:
                    return this.CreatedDate;
                case 24:
                    return this.CreatedTime;
                case 25:
                    return this.CreatedID;
                case 26:
                    return this.Filler;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Assigns through each property, so capping, padding and trimming apply. Unknown indexes
        /// fall through with no effect.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    this.CaseNumber = fieldValue; break;
                case 1:
                    this.PersonType = fieldValue; break;
                case 2:
                    this.PersonSeq = fieldValue; break;
                case 3:
                    this.AddressType = fieldValue; break;
                case 4:
                    this.Primary = fieldValue; break;
                case 5:
                    this.AorI = fieldValue; break;
                case 6:
                    this.StreetNum = fieldValue; break;
                case 7:
                    this.StreetName = fieldValue; break;
                case 8:
                    this.StreetSuf = fieldValue; break;
                case 9:
                    this.StreetApt = fieldValue; break;
                case 10:
                    this.Jur = fieldValue; break;
                case 11:
                    this.City = fieldValue; break;
                case 12:
                    this.State = fieldValue; break;
                case 13:
                    this.Zip = fieldValue; break;
                case 14:
                    this.StreetPreDir = fieldValue; break;
                case 15:
                    this.StreetPostDir = fieldValue; break;
                case 16:
                    this.AddressLine1 = fieldValue; break;
                case 17:
                    this.AddressLine2 = fieldValue; break;
                case 18:
                    this.EffectiveDate = fieldValue; break;
                case 19:
                    this.Comments = fieldValue; break;
                case 20:
                    this.ModifiedDate = fieldValue; break;
                case 21:
                    this.ModifiedTime = fieldValue; break;
                case 22:
                    this.ModifiedID = fieldValue; break;
                case 23:
                    this.CreatedDate = fieldValue; break;
                case 24:
                    this.CreatedTime = fieldValue; break;
                case 25:
                    this.CreatedID = fieldValue; break;
                case 26:
                    this.Filler = fieldValue; break;
            }
        }

        #region properties for all fields

        /// <summary>
        /// Width 20: a 25-character value keeps its first 20 characters untrimmed, and shorter ones
        /// are padded to 20 or trimmed. A null value throws on the Length check, as in every setter
        /// here.
        /// </summary>
        public string CaseNumber
        {
            get { return _caseNumber; }
            set
            {
                if (value.Length > 20)
                {
                    _caseNumber = value.Substring(0, 20);
                }
                else
                {
                    _caseNumber = GetAutoTrimmedField(value, 20);
                }
            }
        }
        /// <summary>
        /// Width 2, so "ABC" is stored as "AB".
        /// </summary>
        public string PersonType
        {
            get { return _personType; }
            set
            {
                if (value.Length > 2)
                {
                    _personType = value.Substring(0, 2);
                }
                else
                {
                    _personType = GetAutoTrimmedField(value, 2);
                }
            }
        }
        /// <summary>
        /// Width 3; "7" is stored as "7" plus two spaces when AutoTrimFields is off, and as "7"
        /// when it is on.
        /// </summary>
        public string PersonSeq
        {
            get { return _personSeq; }
            set
            {
                if (value.Length > 3)
                {
                    _personSeq = value.Substring(0, 3);
                }
                else
                {
                    _personSeq = GetAutoTrimmedField(value, 3);
                }
            }
        }
        /// <summary>
        /// Width 2, at offset 25 in the record.
        /// </summary>
        public string AddressType
        {
            get { return _addressType; }
            set
            {
                if (value.Length > 2)
                {
                    _addressType = value.Substring(0, 2);
                }
                else
                {
                    _addressType = GetAutoTrimmedField(value, 2);
                }
            }
        }
        /// <summary>
        /// A single character; only the first character of a longer value is kept.
        /// </summary>
        public string Primary
        {
            get { return _primary; }
            set
            {
                if (value.Length > 1)
                {
                    _primary = value.Substring(0, 1);
                }
                else
                {
                    _primary = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// Also one character wide, at offset 28.
        /// </summary>
        public string AorI
        {
            get { return _aorI; }
            set
            {
                if (value.Length > 1)
                {
                    _aorI = value.Substring(0, 1);
                }
                else
                {
                    _aorI = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// Width 6: "123" becomes "123" plus three spaces, or stays "123" with trimming on.
        /// </summary>
        public string StreetNum
        {
            get { return _streetNum; }
            set
            {
                if (value.Length > 6)
                {
                    _streetNum = value.Substring(0, 6);
                }
                else
                {
                    _streetNum = GetAutoTrimmedField(value, 6);
                }
            }
        }
        /// <summary>
        /// Width 25 at offset 35; longer names are cut, not rejected.
        /// </summary>
        public string StreetName
        {
            get { return _streetName; }
            set
            {
                if (value.Length > 25)
                {
                    _streetName = value.Substring(0, 25);
                }
                else
                {
                    _streetName = GetAutoTrimmedField(value, 25);
                }
            }
        }
        /// <summary>
        /// Width 4 at offset 60.
        /// </summary>
        public string StreetSuf
        {
            get { return _streetSuf; }
            set
            {
                if (value.Length > 4)
                {
                    _streetSuf = value.Substring(0, 4);
                }
                else
                {
                    _streetSuf = GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// Width 5 at offset 64.
        /// </summary>
        public string StreetApt
        {
            get { return _streetApt; }
            set
            {
                if (value.Length > 5)
                {
                    _streetApt = value.Substring(0, 5);
                }
                else
                {
                    _streetApt = GetAutoTrimmedField(value, 5);
                }
            }
        }
        /// <summary>
        /// Width 3 at offset 69.
        /// </summary>
        public string Jur
        {
            get { return _jur; }
            set
            {
                if (value.Length > 3)
                {
                    _jur = value.Substring(0, 3);
                }
                else
                {
                    _jur = GetAutoTrimmedField(value, 3);
                }
            }
        }
        /// <summary>
        /// Width 25 at offset 72, the same cap as StreetName.
        /// </summary>
        public string City
        {
            get { return _city; }
            set
            {
                if (value.Length > 25)
                {
                    _city = value.Substring(0, 25);
                }
                else
                {
                    _city = GetAutoTrimmedField(value, 25);
                }
            }
        }
        /// <summary>
        /// Width 2 at offset 97.
        /// </summary>
        public string State
        {
            get { return _state; }
            set
            {
                if (value.Length > 2)
                {
                    _state = value.Substring(0, 2);
                }
                else
                {
                    _state = GetAutoTrimmedField(value, 2);
                }
            }
        }
        /// <summary>
        /// Width 10. A value of exactly 10 characters is stored unchanged with trimming off, since
        /// PadRight adds nothing.
        /// </summary>
        public string Zip
        {
            get { return _zip; }
            set
            {
                if (value.Length > 10)
                {
                    _zip = value.Substring(0, 10);
                }
                else
                {
                    _zip = GetAutoTrimmedField(value, 10);
                }
            }
        }
        /// <summary>
        /// Width 2 at offset 109.
        /// </summary>
        public string StreetPreDir
        {
            get { return _streetPreDir; }
            set
            {
                if (value.Length > 2)
                {
                    _streetPreDir = value.Substring(0, 2);
                }
                else
                {
                    _streetPreDir = GetAutoTrimmedField(value, 2);
                }
            }
        }
        /// <summary>
        /// Width 2 at offset 111, directly before AddressLine1.
        /// </summary>
        public string StreetPostDir
        {
            get { return _streetPostDir; }
            set
            {
                if (value.Length > 2)
                {
                    _streetPostDir = value.Substring(0, 2);
                }
                else
                {
                    _streetPostDir = GetAutoTrimmedField(value, 2);
                }
            }
        }
        /// <summary>
        /// Width 75 at offset 113.
        /// </summary>
        public string AddressLine1
        {
            get { return _addressLine1; }
            set
            {
                if (value.Length > 75)
                {
                    _addressLine1 = value.Substring(0, 75);
                }
                else
                {
                    _addressLine1 = GetAutoTrimmedField(value, 75);
                }
            }
        }
        /// <summary>
        /// Width 75 at offset 188; the two address lines together take 150 characters of the
        /// record.
        /// </summary>
        public string AddressLine2
        {
            get { return _addressLine2; }
            set
            {
                if (value.Length > 75)
                {
                    _addressLine2 = value.Substring(0, 75);
                }
                else
                {
                    _addressLine2 = GetAutoTrimmedField(value, 75);
                }
            }
        }
        /// <summary>
        /// Width 8 at offset 263; content is not checked, so any eight characters are accepted.
        /// </summary>
        public string EffectiveDate
        {
            get { return _effectiveDate; }
            set
            {
                if (value.Length > 8)
                {
                    _effectiveDate = value.Substring(0, 8);
                }
                else
                {
                    _effectiveDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        /// <summary>
        /// Width 80 at offset 271, the widest field apart from Filler.
        /// </summary>
        public string Comments
        {
            get { return _comments; }
            set
            {
                if (value.Length > 80)
                {
                    _comments = value.Substring(0, 80);
                }
                else
                {
                    _comments = GetAutoTrimmedField(value, 80);
                }
            }
        }
        /// <summary>
        /// Width 8 at offset 351; like the other date fields, it stores text without validation.
        /// </summary>
        public string ModifiedDate
        {
            get { return _modifiedDate; }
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
        /// Width 4 at offset 359.
        /// </summary>
        public string ModifiedTime
        {
            get { return _modifiedTime; }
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
        /// Width 7 at offset 363.
        /// </summary>
        public string ModifiedID
        {
            get { return _modifiedID; }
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
        /// Width 8 at offset 370.
        /// </summary>
        public string CreatedDate
        {
            get { return _createdDate; }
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
        /// Width 4 at offset 378.
        /// </summary>
        public string CreatedTime
        {
            get { return _createdTime; }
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
        /// Width 7 at offset 382, the last field before Filler.
        /// </summary>
        public string CreatedID
        {
            get { return _createdID; }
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
        /// Width 111 at offset 389, which brings the record to 500 characters.
        /// </summary>
        public string Filler
        {
            get { return _filler; }
            set
            {
                if (value.Length > 111)
                {
                    _filler = value.Substring(0, 111);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 111);
                }
            }
        }
        #endregion
        #region Record Buffer
        /// <summary>
        /// The get always returns exactly 500 characters, because setters never store more than a
        /// field's width and the loop pads each field back up.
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
                        // Padding here restores full width for values stored trimmed, so a trimmed
                        // CaseNumber still occupies 20 characters and later fields keep their
                        // offsets.
                        this.AddToRecord(this.tGetFieldValue(a).PadRight(this.tFieldLength(a)), 0);
                    }
                    else if (tFieldName(a) == "VarPortion")
                    {
                        this.AddToRecord(this.tGetFieldValue(a), 0);
                    }
                }

                // The build is 500 long, which is not less than tFixedRecLen, so GetRecord returns
                // it as is.
                record = this.GetRecord(this.tFixedRecLen);

                return record;
            }
            set
            {
                // Resets the cursor to the start of the new value.
                this.PrepGetField(value);
                for (short a = 0; a <= tFieldCount - 1; a++)
                {
                    if (tFieldName(a) != "VarPortion")
                    {
                        // Reads fields left to right by width. Input longer than 500 characters
                        // has its extra characters ignored, since Filler takes only 111 characters
                        // from offset 389.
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
        /// Each setter receives an empty string, so afterwards tRecBuffer yields 500 spaces whether
        /// AutoTrimFields is on or off.
        /// </summary>
        public void tClearRec()
        {
            for (short a = 0; a <= tFieldCount - 1; a++)
            {
                this.tSetFieldValue(a, string.Empty);
            }
        }

        /// <summary>
        /// Copies by reading the source's tRecBuffer string and parsing it here, so the result
        /// follows this instance's AutoTrimFields setting.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // Reads the property through reflection on the source object. The parse
                        // then overwrites every field of this instance.
                        this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // A source with another type name clears this record: parsing an empty
                        // string gives empty fields, which the setters pad or trim.
                        this.tRecBuffer = string.Empty;
                    }
                }
                else
                {
                    // A null source also clears the record in the same way.
                    this.tRecBuffer = string.Empty;
                }
            }
            catch
            {
                // Any exception during the copy, such as GetValue rejecting a same-named type from
                // another namespace, leaves this record cleared rather than partly copied.
                this.tRecBuffer = string.Empty;
            }
        }

        #endregion

        /// <summary>
        /// Used only for values at or below the width. With trimming off it pads with spaces to
        /// fieldLength, so "" becomes 20 spaces for CaseNumber. With trimming on it trims both
        /// ends, so " OAK " becomes "OAK".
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
