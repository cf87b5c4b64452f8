/*
 * Maps a session record to twenty-four string properties and back. The record is twenty-three
 * fixed-width fields totalling 204 characters, followed by VarPortion, a tail of any length.
 * Reading tRecBuffer pads each fixed field to its width and appends VarPortion without padding.
 * Assigning tRecBuffer slices the fixed fields off the front with a one-based cursor and gives
 * whatever remains to VarPortion. The fixed fields' setters cap each value at its width and pad or
 * trim it according to AutoTrimFields, while VarPortion is stored exactly as given.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Marked serializable, so a serialized instance carries every private field. That includes the
    /// parse cursor and build buffer from the last tRecBuffer call, along with the full VarPortion
    /// text.
    /// </summary>
    [Serializable()]
    public class AcSess: IDisposable, IZalveroCommonObject
    {
        // Created File Scan
        //
        // File Name: ACTsess.DAT
        // File Description: Scanned PL Property File
        //
        // Field count: 24
        //
        // Field Name       Data Type      Start Pos Length Decimal Num
        // ------------------------------------------------------------
        // SessionNumber    CHARACTER      1         4      0
        // Status           CHARACTER      5         2      0
        // StartDate        CHARACTER      7         8      0
        // StartTime        CHARACTER      15        4      0
        // EndDate          CHARACTER      19        8      0
        // EndTime          CHARACTER      27        4      0
        // CreatedDate      CHARACTER      31        8      0
        // CreatedTime      CHARACTER      39        4      0
        // CreatedID        CHARACTER      43        7      0
        // ModifiedDate     CHARACTER      50        8      0
        // ModifiedTime     CHARACTER      58        4      0
        // ModifiedID       CHARACTER      62        7      0
        // Discrepancy      CHARACTER      69        1      0
        // Misplaced        CHARACTER      70        1      0
        // Missing          CHARACTER      71        1      0
        // Destroy          CHARACTER      72        1      0
        // Duplicates       CHARACTER      73        1      0
        // Quantity         CHARACTER      74        1      0
        // Modified         CHARACTER      75        1      0
        // Description      CHARACTER      76        60     0
        // LocationID       CHARACTER      136       20     0
        // UnderLocation    CHARACTER      156       1      0
        // Filler           CHARACTER      157       48     0
        // VarPortion       CHARACTER      205       16180  0
        //

        // Record Length = 204


        #region member variables

        // record positioning
        private short _fixedRecordLength = 204;
        // field count
        private int _fieldCount = 24;

        // field descriptions
        private string _sessionNumber = string.Empty;                           // CHARACTER  1   4   0
        /// <summary>
        /// Each fixed-field backing string holds what its setter left: at most the field width. It
        /// is space-padded to that width while AutoTrimFields is false and trimmed while it is
        /// true.
        /// </summary>
        private string _status = string.Empty;                                  // CHARACTER  5   2   0
        private string _startDate = string.Empty;                               // CHARACTER  7   8   0
        private string _startTime = string.Empty;                               // CHARACTER  15  4   0
        private string _endDate = string.Empty;                                 // CHARACTER  19  8   0
        private string _endTime = string.Empty;                                 // CHARACTER  27  4   0
        private string _createdDate = string.Empty;                             // CHARACTER  31  8   0
        private string _createdTime = string.Empty;                             // CHARACTER  39  4   0
        private string _createdID = string.Empty;                               // CHARACTER  43  7   0
        private string _modifiedDate = string.Empty;                            // CHARACTER  50  8   0
        private string _modifiedTime = string.Empty;                            // CHARACTER  58  4   0
        private string _modifiedID = string.Empty;                              // CHARACTER  62  7   0
        /// <summary>
        /// Discrepancy through Modified are seven one-character slots at zero-based offsets 68 to
        /// 74; each setter keeps only the first character of a longer value.
        /// </summary>
        private string _discrepancy = string.Empty;                             // CHARACTER  69  1   0
        private string _misplaced = string.Empty;                               // CHARACTER  70  1   0
        private string _missing = string.Empty;                                 // CHARACTER  71  1   0
        private string _destroy = string.Empty;                                 // CHARACTER  72  1   0
        private string _duplicates = string.Empty;                              // CHARACTER  73  1   0
        /// <summary>
        /// Quantity in this record is a single character, so a multi-digit value keeps only its
        /// first digit: "25" is stored as "2".
        /// </summary>
        private string _quantity = string.Empty;                                // CHARACTER  74  1   0
        private string _modified = string.Empty;                                // CHARACTER  75  1   0
        /// <summary>
        /// Description is the widest fixed field, 60 characters starting at offset 75; everything
        /// after it lies at offset 135 and beyond.
        /// </summary>
        private string _description = string.Empty;                             // CHARACTER  76  60  0
        private string _locationID = string.Empty;                              // CHARACTER  136 20  0
        private string _underLocation = string.Empty;                           // CHARACTER  156 1   0
        private string _filler = string.Empty;                                  // CHARACTER  157 48  0
        /// <summary>
        /// Unlike the fixed fields, this one has no width limit and no padding, so its length adds
        /// directly to the length of the built record.
        /// </summary>
        private string _varPortion = string.Empty;                              // CHARACTER  205 16180 0

        #endregion


        #region Constructors/Destructors/Cleanup

        // This constructor is empty to use the SIN Common Object as a generic object
        public AcSess()
        {
        }

        #endregion
        #region IDisposable implementation
        /// <summary>
        /// Set by the first Dispose call. The class holds only strings, numbers and flags, so this
        /// flag just keeps the cleanup body from running twice.
        /// </summary>
        private bool _disposed = false;

        /// <summary>
        /// Implements the Dispose() function of the IDisposable interface
        /// </summary>
        public void Dispose()
        {
            // A second Dispose call finds _disposed already set and does nothing.
            Dispose(true);

            // Since we've cleaned up the unmanaged resources, we don't need the Finalize() function
            // to be called anymore (which would lead to a double-cleanup)
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Actual implementation of the IDisposable's Dispose() function
        /// </summary>
        /// <param name="disposing"></param>
        private void Dispose(bool disposing)
        {
            // do not re-clean up after ourselves...
            if (!_disposed)
            {
                // do not clean up after ourselves again
                _disposed = true;
            }
        }

        #endregion

        #region exposed member variables

        /// <summary>
        /// Switches between padded and trimmed storage of the fixed fields. Changing it reformats
        /// values already held. VarPortion is never trimmed or padded in either mode.
        /// </summary>
        public bool AutoTrimFields
        {
            set
            {
                // The flag must be stored before the buffer round trip that follows. Reading
                // tRecBuffer builds the padded record, and writing it back re-runs each fixed
                // value through its setter under the new mode. Example: Status "A " becomes "A"
                // when trimming is turned on and returns to "A " when it is turned off. VarPortion
                // passes through the round trip unchanged, except that a null tail comes back as
                // string.Empty.
                _autoTrimFields = value;
                // Re-adjust the data to the new format
                tRecBuffer = tRecBuffer;
            }
            get { return _autoTrimFields; }
        }

        /// <summary>
        /// Fixed at 24, counting VarPortion; the buffer loops walk indexes 0 through 23.
        /// </summary>
        public int tFieldCount
        {
            get { return _fieldCount; }
        }

        /// <summary>
        /// 204, the combined width of the twenty-three fixed fields and the zero-based offset where
        /// VarPortion begins.
        /// </summary>
        public short tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

        /// <summary>
        /// The whole record as one string. Reading it builds fixed fields plus tail; writing it
        /// splits a string into the properties. Fields are located by adding the widths in index
        /// order, not by tFieldStartPosition.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                string recordOutput = string.Empty;

                // initialize the record to be built
                PrepAddToRecord();

                // add the extracted variables to the record - classifications
                for (short fieldNumber = 0; fieldNumber <= tFieldCount - 1; fieldNumber++)
                {
                    // Only index 23 returns the name VarPortion, so fields 0 to 22 take this
                    // padded branch and VarPortion is appended with no padding.
                    if (tFieldName(fieldNumber) != "VarPortion")
                    {
                        // Padding each fixed value keeps later fields at their offsets even when
                        // values are stored trimmed: Description "Shelf A" is written as 60
                        // characters, so LocationID still starts at offset 135.
                        AddToRecord(tGetFieldValue(fieldNumber).PadRight(tFieldLength(fieldNumber)), -1);
                    }
                    else if (tFieldName(fieldNumber) == "VarPortion")
                    {
                        // any remaining text goes at the end
                        AddToRecord(tGetFieldValue(fieldNumber), -1);
                    }
                }

                // The fixed part already totals 204 characters, so GetRecord returns the build
                // unchanged. The result is 204 characters plus the VarPortion length, e.g. 250 for
                // a 46-character tail.
                return GetRecord(tFixedRecLen);
            }
            // Each slice goes through the matching property setter, so incoming fixed fields are
            // capped and padded or trimmed like assigned values.
            set
            {
                // initialize the data to be extracted
                PrepGetField(value);

                // extract the classification values from the record
                for (short fieldNumber = 0; fieldNumber <= tFieldCount - 1; fieldNumber++)
                {
                    // Fixed fields are sliced back to back by width. A record of exactly 204
                    // characters fills all of them and ends parsing, leaving VarPortion empty. A
                    // 250-character record leaves the last 46 characters for VarPortion. A record
                    // shorter than 204 characters fills only the fields it fully covers, and the
                    // rest, including VarPortion, become empty.
                    if (tFieldName(fieldNumber) != "VarPortion")
                    {
                        // For fixed fields the width from tFieldLength sets how far the cursor
                        // moves; the 16180 listed for VarPortion is never used here.
                        tSetFieldValue(fieldNumber, GetField(tFieldLength(fieldNumber)));
                    }
                    else if (tFieldName(fieldNumber) == "VarPortion")
                    {
                        // any remaining text goes at the end
                        tSetFieldValue(fieldNumber, GetField(-1));
                    }
                }
            }
        }

        /// <summary>
        /// File SessionNumber  Field Type CHARACTER Start Pos 1 Length 4 Decimal 0
        /// </summary>
        public string SessionNumber
        {
            // Values longer than 4 are cut to their first 4 characters without trimming, even when
            // AutoTrimFields is true: "  1234" becomes "  12". Values of 4 or fewer go through
            // GetAutoTrimmedField, so "9" is stored as "9   " or as "9".
            set
            {
                // A null value throws here on the Length check; pass string.Empty to blank the
                // field. The same holds for every fixed-field setter.
                if (value.Length > 4)
                {
                    _sessionNumber = value.Substring(0, 4);
                }
                else
                {
                    _sessionNumber = GetAutoTrimmedField(value, 4);
                }
            }
            get { return _sessionNumber; }
        }

        /// <summary>
        /// File Status  Field Type CHARACTER Start Pos 5 Length 2 Decimal 0
        /// </summary>
        public string Status
        {
            // Two characters: "ABC" is stored as "AB", and "A" as "A " while trimming is off.
            set
            {
                if (value.Length > 2)
                {
                    _status = value.Substring(0, 2);
                }
                else
                {
                    _status = GetAutoTrimmedField(value, 2);
                }
            }
            get { return _status; }
        }

        /// <summary>
        /// File StartDate  Field Type CHARACTER Start Pos 7 Length 8 Decimal 0
        /// </summary>
        public string StartDate
        {
            // Any 8 characters are accepted with no date check; a longer value keeps only its
            // first 8.
            set
            {
                if (value.Length > 8)
                {
                    _startDate = value.Substring(0, 8);
                }
                else
                {
                    _startDate = GetAutoTrimmedField(value, 8);
                }
            }
            get { return _startDate; }
        }

        /// <summary>
        /// File StartTime  Field Type CHARACTER Start Pos 15 Length 4 Decimal 0
        /// </summary>
        public string StartTime
        {
            // Four characters of unchecked text; a six-character time keeps only its first four.
            set
            {
                if (value.Length > 4)
                {
                    _startTime = value.Substring(0, 4);
                }
                else
                {
                    _startTime = GetAutoTrimmedField(value, 4);
                }
            }
            get { return _startTime; }
        }

        /// <summary>
        /// File EndDate  Field Type CHARACTER Start Pos 19 Length 8 Decimal 0
        /// </summary>
        public string EndDate
        {
            // Eight characters, cut and padded like StartDate.
            set
            {
                if (value.Length > 8)
                {
                    _endDate = value.Substring(0, 8);
                }
                else
                {
                    _endDate = GetAutoTrimmedField(value, 8);
                }
            }
            get { return _endDate; }
        }

        /// <summary>
        /// File EndTime  Field Type CHARACTER Start Pos 27 Length 4 Decimal 0
        /// </summary>
        public string EndTime
        {
            // Four characters, handled like StartTime.
            set
            {
                if (value.Length > 4)
                {
                    _endTime = value.Substring(0, 4);
                }
                else
                {
                    _endTime = GetAutoTrimmedField(value, 4);
                }
            }
            get { return _endTime; }
        }

        /// <summary>
        /// File CreatedDate  Field Type CHARACTER Start Pos 31 Length 8 Decimal 0
        /// </summary>
        public string CreatedDate
        {
            // Eight characters starting at offset 30, directly after EndTime.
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
            get { return _createdDate; }
        }

        /// <summary>
        /// File CreatedTime  Field Type CHARACTER Start Pos 39 Length 4 Decimal 0
        /// </summary>
        public string CreatedTime
        {
            // Four characters; "930" is stored as "930 " under the default padding mode, not
            // zero-filled.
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
            get { return _createdTime; }
        }

        /// <summary>
        /// File CreatedID  Field Type CHARACTER Start Pos 43 Length 7 Decimal 0
        /// </summary>
        public string CreatedID
        {
            // Seven characters; longer identifiers are cut without notice.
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
            get { return _createdID; }
        }

        /// <summary>
        /// File ModifiedDate  Field Type CHARACTER Start Pos 50 Length 8 Decimal 0
        /// </summary>
        public string ModifiedDate
        {
            // Eight characters at offset 49, the first field after CreatedID.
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
            get { return _modifiedDate; }
        }

        /// <summary>
        /// File ModifiedTime  Field Type CHARACTER Start Pos 58 Length 4 Decimal 0
        /// </summary>
        public string ModifiedTime
        {
            // Four characters, the same width as CreatedTime.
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
            get { return _modifiedTime; }
        }

        /// <summary>
        /// File ModifiedID  Field Type CHARACTER Start Pos 62 Length 7 Decimal 0
        /// </summary>
        public string ModifiedID
        {
            // Seven characters, the same width and rules as CreatedID.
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
            get { return _modifiedID; }
        }

        /// <summary>
        /// File Discrepancy  Field Type CHARACTER Start Pos 69 Length 1 Decimal 0
        /// </summary>
        public string Discrepancy
        {
            // A one-character slot; "" is stored as a single space while trimming is off and as ""
            // while it is on.
            set
            {
                if (value.Length > 1)
                {
                    _discrepancy = value.Substring(0, 1);
                }
                else
                {
                    _discrepancy = GetAutoTrimmedField(value, 1);
                }
            }
            get { return _discrepancy; }
        }

        /// <summary>
        /// File Misplaced  Field Type CHARACTER Start Pos 70 Length 1 Decimal 0
        /// </summary>
        public string Misplaced
        {
            set
            {
                if (value.Length > 1)
                {
                    _misplaced = value.Substring(0, 1);
                }
                else
                {
                    _misplaced = GetAutoTrimmedField(value, 1);
                }
            }
            get { return _misplaced; }
        }

        /// <summary>
        /// File Missing  Field Type CHARACTER Start Pos 71 Length 1 Decimal 0
        /// </summary>
        public string Missing
        {
            set
            {
                if (value.Length > 1)
                {
                    _missing = value.Substring(0, 1);
                }
                else
                {
                    _missing = GetAutoTrimmedField(value, 1);
                }
            }
            get { return _missing; }
        }

        /// <summary>
        /// File Destroy  Field Type CHARACTER Start Pos 72 Length 1 Decimal 0
        /// </summary>
        public string Destroy
        {
            set
            {
                if (value.Length > 1)
                {
                    _destroy = value.Substring(0, 1);
                }
                else
                {
                    _destroy = GetAutoTrimmedField(value, 1);
                }
            }
            get { return _destroy; }
        }

        /// <summary>
        /// File Duplicates  Field Type CHARACTER Start Pos 73 Length 1 Decimal 0
        /// </summary>
        public string Duplicates
        {
            set
            {
                if (value.Length > 1)
                {
                    _duplicates = value.Substring(0, 1);
                }
                else
                {
                    _duplicates = GetAutoTrimmedField(value, 1);
                }
            }
            get { return _duplicates; }
        }

        /// <summary>
        /// File Quantity  Field Type CHARACTER Start Pos 74 Length 1 Decimal 0
        /// </summary>
        public string Quantity
        {
            // A single character here, so a count such as "12" is stored as "1".
            set
            {
                if (value.Length > 1)
                {
                    _quantity = value.Substring(0, 1);
                }
                else
                {
                    _quantity = GetAutoTrimmedField(value, 1);
                }
            }
            get { return _quantity; }
        }

        /// <summary>
        /// File Modified  Field Type CHARACTER Start Pos 75 Length 1 Decimal 0
        /// </summary>
        public string Modified
        {
            set
            {
                if (value.Length > 1)
                {
                    _modified = value.Substring(0, 1);
                }
                else
                {
                    _modified = GetAutoTrimmedField(value, 1);
                }
            }
            get { return _modified; }
        }

        /// <summary>
        /// File Description  Field Type CHARACTER Start Pos 76 Length 60 Decimal 0
        /// </summary>
        public string Description
        {
            // A 70-character description keeps its first 60 characters. One of exactly 60
            // characters still goes through GetAutoTrimmedField and loses spaces at its edges when
            // trimming is on.
            set
            {
                if (value.Length > 60)
                {
                    _description = value.Substring(0, 60);
                }
                else
                {
                    _description = GetAutoTrimmedField(value, 60);
                }
            }
            get { return _description; }
        }

        /// <summary>
        /// File LocationID  Field Type CHARACTER Start Pos 136 Length 20 Decimal 0
        /// </summary>
        public string LocationID
        {
            // Twenty characters starting at offset 135.
            set
            {
                if (value.Length > 20)
                {
                    _locationID = value.Substring(0, 20);
                }
                else
                {
                    _locationID = GetAutoTrimmedField(value, 20);
                }
            }
            get { return _locationID; }
        }

        /// <summary>
        /// File UnderLocation  Field Type CHARACTER Start Pos 156 Length 1 Decimal 0
        /// </summary>
        public string UnderLocation
        {
            // A one-character slot at offset 155, just before Filler.
            set
            {
                if (value.Length > 1)
                {
                    _underLocation = value.Substring(0, 1);
                }
                else
                {
                    _underLocation = GetAutoTrimmedField(value, 1);
                }
            }
            get { return _underLocation; }
        }

        /// <summary>
        /// File Filler  Field Type CHARACTER Start Pos 157 Length 48 Decimal 0
        /// </summary>
        public string Filler
        {
            // Forty-eight characters ending at position 204. Cleared or empty-parsed records hold
            // 48 spaces here while trimming is off.
            set
            {
                if (value.Length > 48)
                {
                    _filler = value.Substring(0, 48);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 48);
                }
            }
            get { return _filler; }
        }

        /// <summary>
        /// File VarPortion  Field Type CHARACTER Start Pos 205 Length 16180 Decimal 0
        /// </summary>
        public string VarPortion
        {
            // Stored exactly as given, with no cut at 16180, no padding and no trim, and null is
            // accepted. A null tail adds nothing when the record is built.
            set
            {
                _varPortion = value;
            }
            get { return _varPortion; }
        }

        #endregion

        #region exposed methods

        /// <summary>
        /// Names match the property names exactly, so they can be passed back to tFieldByName; any
        /// index outside 0 to 23 gives string.Empty.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return "SessionNumber";
                case 1: return "Status";
                case 2: return "StartDate";
                case 3: return "StartTime";
                case 4: return "EndDate";
                case 5: return "EndTime";
                case 6: return "CreatedDate";
                case 7: return "CreatedTime";
                case 8: return "CreatedID";
                case 9: return "ModifiedDate";
                case 10: return "ModifiedTime";
                case 11: return "ModifiedID";
                case 12: return "Discrepancy";
                case 13: return "Misplaced";
                case 14: return "Missing";
                case 15: return "Destroy";
                case 16: return "Duplicates";
                case 17: return "Quantity";
                case 18: return "Modified";
                case 19: return "Description";
                case 20: return "LocationID";
                case 21: return "UnderLocation";
                case 22: return "Filler";
                case 23: return "VarPortion";
                default: return string.Empty;
            }
        }

        /// <summary>
        /// Reverse of tFieldName with exact, case-sensitive matching. An unknown name returns -1,
        /// which the other index methods answer with their defaults: empty name, zero length, empty
        /// value, or no change on set.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "SessionNumber": return 0;
                case "Status": return 1;
                case "StartDate": return 2;
                case "StartTime": return 3;
                case "EndDate": return 4;
                case "EndTime": return 5;
                case "CreatedDate": return 6;
                case "CreatedTime": return 7;
                case "CreatedID": return 8;
                case "ModifiedDate": return 9;
                case "ModifiedTime": return 10;
                case "ModifiedID": return 11;
                case "Discrepancy": return 12;
                case "Misplaced": return 13;
                case "Missing": return 14;
                case "Destroy": return 15;
                case "Duplicates": return 16;
                case "Quantity": return 17;
                case "Modified": return 18;
                case "Description": return 19;
                case "LocationID": return 20;
                case "UnderLocation": return 21;
                case "Filler": return 22;
                case "VarPortion": return 23;
                default: return -1;
            }
        }

        /// <summary>
        /// Zero-based offsets, one less than the one-based positions in the layout table; each
        /// equals the sum of the earlier widths, e.g. LocationID at 135 = 75 + 60. VarPortion's 204
        /// equals the fixed record length. An unknown index also returns 0, the same as
        /// SessionNumber.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 0;
                case 1: return 4;
                case 2: return 6;
                case 3: return 14;
                case 4: return 18;
                case 5: return 26;
                case 6: return 30;
                case 7: return 38;
                case 8: return 42;
                case 9: return 49;
                case 10: return 57;
                case 11: return 61;
                case 12: return 68;
                case 13: return 69;
                case 14: return 70;
                case 15: return 71;
                case 16: return 72;
                case 17: return 73;
                case 18: return 74;
                case 19: return 75;
                case 20: return 135;
                case 21: return 155;
                case 22: return 156;
                case 23: return 204;
                default: return 0;
            }
        }

        /// <summary>
        /// The fixed widths drive building and parsing of tRecBuffer. Changing one shifts every
        /// later field, so the offsets, the setter caps and the 204 total must change with it. The
        /// 16180 for VarPortion is only reported, because the tail is read to the end instead.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 4;
                case 1: return 2;
                case 2: return 8;
                case 3: return 4;
                case 4: return 8;
                case 5: return 4;
                case 6: return 8;
                case 7: return 4;
                case 8: return 7;
                case 9: return 8;
                case 10: return 4;
                case 11: return 7;
                case 12: return 1;
                case 13: return 1;
                case 14: return 1;
                case 15: return 1;
                case 16: return 1;
                case 17: return 1;
                case 18: return 1;
                case 19: return 60;
                case 20: return 20;
                case 21: return 1;
                case 22: return 48;
                case 23: return 16180;
                default: return 0;
            }
        }

        /// <summary>
        /// Returns the stored string as its setter left it; VarPortion may be null if null was
        /// assigned. Out-of-range indexes return string.Empty.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return SessionNumber;
                case 1: return Status;
                case 2: return StartDate;
                case 3: return StartTime;
                case 4: return EndDate;
                case 5: return EndTime;
                case 6: return CreatedDate;
                case 7: return CreatedTime;
                case 8: return CreatedID;
                case 9: return ModifiedDate;
                case 10: return ModifiedTime;
                case 11: return ModifiedID;
                case 12: return Discrepancy;
                case 13: return Misplaced;
                case 14: return Missing;
                case 15: return Destroy;
                case 16: return Duplicates;
                case 17: return Quantity;
                case 18: return Modified;
                case 19: return Description;
                case 20: return LocationID;
                case 21: return UnderLocation;
                case 22: return Filler;
                case 23: return VarPortion;
                default: return string.Empty;
            }
        }

        /// <summary>
        /// Routes through the property setters, so fixed fields are capped and padded or trimmed,
        /// while VarPortion takes the value as it is. Unknown indexes are ignored.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0: SessionNumber = fieldValue; break;
                case 1: Status = fieldValue; break;
                case 2: StartDate = fieldValue; break;
                case 3: StartTime = fieldValue; break;
                case 4: EndDate = fieldValue; break;
                case 5: EndTime = fieldValue; break;
                case 6: CreatedDate = fieldValue; break;
                case 7: CreatedTime = fieldValue; break;
                case 8: CreatedID = fieldValue; break;
                case 9: ModifiedDate = fieldValue; break;
                case 10: ModifiedTime = fieldValue; break;
                case 11: ModifiedID = fieldValue; break;
                case 12: Discrepancy = fieldValue; break;
                case 13: Misplaced = fieldValue; break;
                case 14: Missing = fieldValue; break;
                case 15: Destroy = fieldValue; break;
                case 16: Duplicates = fieldValue; break;
                case 17: Quantity = fieldValue; break;
                case 18: Modified = fieldValue; break;
                case 19: Description = fieldValue; break;
                case 20: LocationID = fieldValue; break;
                case 21: UnderLocation = fieldValue; break;
                case 22: Filler = fieldValue; break;
                case 23: VarPortion = fieldValue; break;
                default: break;
            }
        }

        /// <summary>
        /// Each fixed field becomes full-width blanks, or "" when trimming is on, and VarPortion
        /// becomes "". The loop bound includes tFieldCount itself; index 24 matches no case in
        /// tSetFieldValue, so that last pass changes nothing.
        /// </summary>
        public void tClearRec()
        {
            // walk through all fields, clearing them out...
            for (short x = 0; x <= tFieldCount; x++)
            {
                tSetFieldValue(x, string.Empty);
            }
        }

        /// <summary>
        /// Copies another session record by reading its tRecBuffer and parsing it here, including
        /// the VarPortion tail.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            // The type check compares only the short type Name. On a match, the source's
            // tRecBuffer is read through reflection, and the copy is reformatted under this
            // object's own AutoTrimFields.
            try
            {
                // A null source blanks every field instead of throwing.
                if (sourceRecObj != null)
                {
                    // Ensure the two objects are the same
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        // do the deed
                        tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // A source with a different type name is not copied; this record is
                        // blanked instead.
                        tRecBuffer = string.Empty;
                    }
                }
                else
                {
                    tRecBuffer = string.Empty;
                }
            }
            catch
            {
                // Any exception while reading the source ends in a blank record, so failures show
                // up as empty fields instead of an exception.
                tRecBuffer = string.Empty;
            }
        }

        #endregion
        #region private methods, variables, and handlers

        #region private variables

        /// <summary>
        /// Off by default, so new and cleared records hold space-padded fixed fields.
        /// </summary>
        private bool _autoTrimFields = false;

        /// <summary>
        /// The string being parsed by the current tRecBuffer assignment; set by PrepGetField and
        /// read only by GetField.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// One-based position of the next character GetField will read. A value of -1 means parsing
        /// has ended, so every later GetField, including the one for VarPortion, returns
        /// string.Empty.
        /// </summary>
        private short _nextStartField;

        /// <summary>
        /// Collects the record during a tRecBuffer read; PrepAddToRecord resets it at the start of
        /// each read.
        /// </summary>
        private string _recordToBuild;

        #endregion

        #region private functions

        /// <summary>
        /// Applied only to values no longer than the field width. Trim removes spaces at both ends,
        /// so " AB " becomes "AB"; PadRight only adds trailing spaces and never shortens a value.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // Return a trimmed field - if property is set
            if (_autoTrimFields)
            {
                return fieldValue.Trim();
            }
            else
            {
                return fieldValue.PadRight(fieldLength);
            }
        }
        #endregion

        #region get record building functions

        /// <summary>
        /// Must run before the first AddToRecord of a build, or new fields would be appended to the
        /// previous record.
        /// </summary>
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// The buffer getter always passes -1 and appends each field as it is. Fixed fields arrive
        /// already padded, and VarPortion arrives at its own length.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            // If the field length is provided, extract that much
            // Otherwise, grab it all
            if (fieldLength > 0)
            {
                _recordToBuild += field.PadRight(fieldLength);
            }
            else
            {
                _recordToBuild += field;
            }
        }

        #endregion
        #region set record content functions

        /// <summary>
        /// Resets the cursor to 1 so parsing starts at the first character; it must be called
        /// before the first GetField of each record.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next slice and moves the cursor past it. A positive length takes exactly
        /// that many characters; -1 takes everything left and ends parsing, which is how VarPortion
        /// is read. Once the cursor is -1, it returns string.Empty.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string fieldToReturn = string.Empty;

            try
            {
                if (_nextStartField > 0)
                {
                    // extract the field from the record
                    if (fieldLength > 0)
                    {
                        // Substring throws when fewer than fieldLength characters remain, or when
                        // the record is null; the catch below handles both cases.
                        fieldToReturn = _recordToSplit.Substring(_nextStartField - 1, fieldLength);

                        // Adjust the pointer for the next field
                        _nextStartField += fieldLength;

                        // have we done it all?
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            // Landing past the last character ends parsing. For a 204-character
                            // record the cursor becomes 205 after Filler and is set to -1, so
                            // VarPortion receives "". With a longer record the cursor stays at 205
                            // and VarPortion takes the rest.
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // grab it all
                        fieldToReturn = _recordToSplit.Substring(_nextStartField - 1);

                        // ensure we're finished
                        _nextStartField = -1;
                    }
                }

            }
            catch
            {
                // make sure we don't continue
                _nextStartField = -1;

                // A failed slice returns empty and stops the cursor. The partial text of the field
                // that ran off the end is discarded, along with all later fields and the tail.
                return string.Empty;
            }

            return fieldToReturn;
        }

        #endregion
        #region get built record functions

        /// <summary>
        /// Pads a short build up to smallestLength. A build that is already that long, which is
        /// every build here because of VarPortion, comes back unchanged and uncut. A zero or
        /// negative smallestLength also returns the build as it is.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string recordToReturn = string.Empty;

            // Return no more than the array/string smallestLength size
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    // PadRight already yields exactly smallestLength characters here, so the
                    // Substring keeps all of it.
                    recordToReturn = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    recordToReturn = _recordToBuild;
                }
            }
            else
            {
                recordToReturn = _recordToBuild;
            }

            return recordToReturn;
        }

        #endregion
        #endregion
    }
}
