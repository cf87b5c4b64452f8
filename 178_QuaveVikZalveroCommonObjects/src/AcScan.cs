/*
 * Maps one 128-character fixed-width scan record to eighteen string properties and back. Reading
 * tRecBuffer concatenates every field, right-padded to its width, in index order. Assigning
 * tRecBuffer walks the same order with a one-based cursor, cuts each field off the front of the
 * string and passes it through its property setter. The setters cap a value at its width, then pad
 * it to full width or trim it, depending on AutoTrimFields. The index-based members address fields
 * by number 0 to 17, so their switches must keep the same order.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Marked serializable, so a serialized instance carries every private field. That includes the
    /// parse cursor and build buffer left over from the last tRecBuffer call, not only the eighteen
    /// values.
    /// </summary>
    [Serializable()]
    public class AcScan: IDisposable, IZalveroCommonObject
    {
        // Created File Scan
        //
        // File Name: ACTscan.DAT
        // File Description: Scanned PL Property File
        //
        // Field count: 18
        //
        // Field Name      Data Type      Start Pos Length Decimal Num
        // -----------------------------------------------------------
        // SessionNumber   CHARACTER      1         4      0
        // PropertyNumber  CHARACTER      5         20     0
        // DiscrepancyType CHARACTER      25        1      0
        // ScanStorageLoc  CHARACTER      26        20     0
        // ScanDate        CHARACTER      46        8      0
        // ScanTime        CHARACTER      54        6      0
        // MovedToScan     CHARACTER      60        1      0
        // MovedToCorrectLoc CHARACTER    61        1      0
        // MovedToNewLoc   CHARACTER      62        1      0
        // PrTrackSeq      CHARACTER      63        3      0
        // Destroyed       CHARACTER      66        1      0
        // Quantity        CHARACTER      67        13     0
        // duplicateScan   CHARACTER      80        1      0
        // ScannedID       CHARACTER      81        10     0
        // CreatedDate     CHARACTER      91        8      0
        // CreatedTime     CHARACTER      99        4      0
        // CreatedID       CHARACTER      103       7      0
        // Filler          CHARACTER      110       19     0
        //

        // Record Length = 128


        #region member variables

        // record positioning
        private short _fixedRecordLength = 128;
        // field count
        private int _fieldCount = 18;

        // field descriptions
        private string _sessionNumber = string.Empty;                           // CHARACTER  1   4   0
        /// <summary>
        /// Each backing field holds what its setter left: never more than the field width. While
        /// AutoTrimFields is false the value is right-padded with spaces to that width; while it is
        /// true the value is trimmed. The getters return these strings unchanged.
        /// </summary>
        private string _propertyNumber = string.Empty;                          // CHARACTER  5   20  0
        private string _discrepancyType = string.Empty;                         // CHARACTER  25  1   0
        private string _scanStorageLoc = string.Empty;                          // CHARACTER  26  20  0
        private string _scanDate = string.Empty;                                // CHARACTER  46  8   0
        private string _scanTime = string.Empty;                                // CHARACTER  54  6   0
        private string _movedToScan = string.Empty;                             // CHARACTER  60  1   0
        private string _movedToCorrectLoc = string.Empty;                       // CHARACTER  61  1   0
        private string _movedToNewLoc = string.Empty;                           // CHARACTER  62  1   0
        private string _prTrackSeq = string.Empty;                              // CHARACTER  63  3   0
        private string _destroyed = string.Empty;                               // CHARACTER  66  1   0
        /// <summary>
        /// Quantity is kept as 13 characters of text; nothing here parses or checks it as a number,
        /// so leading zeros or signs pass through as given.
        /// </summary>
        private string _quantity = string.Empty;                                // CHARACTER  67  13  0
        private string _duplicateScan = string.Empty;                           // CHARACTER  80  1   0
        private string _scannedID = string.Empty;                               // CHARACTER  81  10  0
        private string _createdDate = string.Empty;                             // CHARACTER  91  8   0
        private string _createdTime = string.Empty;                             // CHARACTER  99  4   0
        private string _createdID = string.Empty;                               // CHARACTER  103 7   0
        /// <summary>
        /// Filler closes the record: its 19 characters end at position 128, so the widths of all
        /// eighteen fields add up to exactly the fixed record length.
        /// </summary>
        private string _filler = string.Empty;                                  // CHARACTER  110 19  0

        #endregion


        #region Constructors/Destructors/Cleanup

        // This constructor is empty to use the SIN Common Object as a generic object
        public AcScan()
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
            // Calling Dispose more than once is harmless: a second call finds _disposed already
            // set and does nothing.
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
        /// Switches between padded and trimmed storage of field values. Changing it reformats the
        /// values already held, not only values assigned later.
        /// </summary>
        public bool AutoTrimFields
        {
            set
            {
                // The flag must be stored before the buffer round trip that follows. Reading
                // tRecBuffer rebuilds the padded record, and writing it back runs every value
                // through the setters under the new mode. Example with SessionNumber "12  " and
                // the flag turned on: the record carries "12  ", the setter trims it, and the
                // property then reads "12". Turning the flag off again pads "12" back to "12  ".
                _autoTrimFields = value;
                // Re-adjust the data to the new format
                tRecBuffer = tRecBuffer;
            }
            get { return _autoTrimFields; }
        }

        /// <summary>
        /// Fixed at 18. The buffer loops and tClearRec walk indexes 0 through tFieldCount - 1, so
        /// this count must match the number of cases in the index switches.
        /// </summary>
        public int tFieldCount
        {
            get { return _fieldCount; }
        }

        /// <summary>
        /// 128, the sum of all field widths; passed to GetRecord as the minimum length of a built
        /// record.
        /// </summary>
        public short tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

        /// <summary>
        /// The whole record as one string. Reading it builds the record from the current property
        /// values; writing it splits a string into the properties. Neither direction uses
        /// tFieldStartPosition: positions come from adding the widths from tFieldLength in index
        /// order.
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
                    if (tFieldName(fieldNumber) != "VarPortion")
                    {
                        // Each value is padded to its width before it is appended, so a trimmed
                        // value still fills its slot. PropertyNumber "A1" takes 20 characters,
                        // which keeps DiscrepancyType at offset 24. No value exceeds its width,
                        // because the setters cut longer ones, so every slot is exact.
                        AddToRecord(tGetFieldValue(fieldNumber).PadRight(tFieldLength(fieldNumber)), -1);
                    }
                    else if (tFieldName(fieldNumber) == "VarPortion")
                    {
                        // any remaining text goes at the end
                        AddToRecord(tGetFieldValue(fieldNumber), -1);
                    }
                }

                // The eighteen padded slots already total 128 characters, so GetRecord returns
                // them as built; even a fresh or cleared object yields 128 characters.
                return GetRecord(tFixedRecLen);
            }
            // Parsing starts at the front of the given string and hands each slice to the matching
            // property setter, so the setters' truncation and trim rules also apply to incoming
            // records.
            set
            {
                // initialize the data to be extracted
                PrepGetField(value);

                // extract the classification values from the record
                for (short fieldNumber = 0; fieldNumber <= tFieldCount - 1; fieldNumber++)
                {
                    if (tFieldName(fieldNumber) != "VarPortion")
                    {
                        // Slices are taken back to back by width. A string shorter than 128
                        // characters fills only the fields it fully covers. The field it ends
                        // inside, and every field after it, get an empty value, which becomes
                        // blanks while AutoTrimFields is false. For example, a 10-character string
                        // sets SessionNumber only. Characters past position 128 are ignored.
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
            // GetAutoTrimmedField, so "7" is stored as "7   " or as "7".
            set
            {
                // A null value throws here on the Length check, so callers must pass a string;
                // string.Empty blanks the field.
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
        /// File PropertyNumber  Field Type CHARACTER Start Pos 5 Length 20 Decimal 0
        /// </summary>
        public string PropertyNumber
        {
            // A 25-character property number keeps only its first 20 characters; the other 5 are
            // dropped without any error.
            set
            {
                if (value.Length > 20)
                {
                    _propertyNumber = value.Substring(0, 20);
                }
                else
                {
                    _propertyNumber = GetAutoTrimmedField(value, 20);
                }
            }
            get { return _propertyNumber; }
        }

        /// <summary>
        /// File DiscrepancyType  Field Type CHARACTER Start Pos 25 Length 1 Decimal 0
        /// </summary>
        public string DiscrepancyType
        {
            // One-character slot: "XY" is stored as "X", and "" is stored as a single space while
            // trimming is off.
            set
            {
                if (value.Length > 1)
                {
                    _discrepancyType = value.Substring(0, 1);
                }
                else
                {
                    _discrepancyType = GetAutoTrimmedField(value, 1);
                }
            }
            get { return _discrepancyType; }
        }

        /// <summary>
        /// File ScanStorageLoc  Field Type CHARACTER Start Pos 26 Length 20 Decimal 0
        /// </summary>
        public string ScanStorageLoc
        {
            // Same 20-character cap as PropertyNumber. A location of exactly 20 characters still
            // goes through GetAutoTrimmedField and loses spaces at its edges when trimming is on.
            set
            {
                if (value.Length > 20)
                {
                    _scanStorageLoc = value.Substring(0, 20);
                }
                else
                {
                    _scanStorageLoc = GetAutoTrimmedField(value, 20);
                }
            }
            get { return _scanStorageLoc; }
        }

        /// <summary>
        /// File ScanDate  Field Type CHARACTER Start Pos 46 Length 8 Decimal 0
        /// </summary>
        public string ScanDate
        {
            // Any 8 characters are accepted with no date check, and a longer value keeps only its
            // first 8.
            set
            {
                if (value.Length > 8)
                {
                    _scanDate = value.Substring(0, 8);
                }
                else
                {
                    _scanDate = GetAutoTrimmedField(value, 8);
                }
            }
            get { return _scanDate; }
        }

        /// <summary>
        /// File ScanTime  Field Type CHARACTER Start Pos 54 Length 6 Decimal 0
        /// </summary>
        public string ScanTime
        {
            // Six characters of unchecked text; a 4-character value is padded to 6 with trailing
            // spaces while trimming is off.
            set
            {
                if (value.Length > 6)
                {
                    _scanTime = value.Substring(0, 6);
                }
                else
                {
                    _scanTime = GetAutoTrimmedField(value, 6);
                }
            }
            get { return _scanTime; }
        }

        /// <summary>
        /// File MovedToScan  Field Type CHARACTER Start Pos 60 Length 1 Decimal 0
        /// </summary>
        public string MovedToScan
        {
            // MovedToScan, MovedToCorrectLoc and MovedToNewLoc are consecutive one-character slots
            // at offsets 59, 60 and 61. Each setter keeps only the first character of a longer
            // value.
            set
            {
                if (value.Length > 1)
                {
                    _movedToScan = value.Substring(0, 1);
                }
                else
                {
                    _movedToScan = GetAutoTrimmedField(value, 1);
                }
            }
            get { return _movedToScan; }
        }

        /// <summary>
        /// File MovedToCorrectLoc  Field Type CHARACTER Start Pos 61 Length 1 Decimal 0
        /// </summary>
        public string MovedToCorrectLoc
        {
            set
            {
                if (value.Length > 1)
                {
                    _movedToCorrectLoc = value.Substring(0, 1);
                }
                else
                {
                    _movedToCorrectLoc = GetAutoTrimmedField(value, 1);
                }
            }
            get { return _movedToCorrectLoc; }
        }

        /// <summary>
        /// File MovedToNewLoc  Field Type CHARACTER Start Pos 62 Length 1 Decimal 0
        /// </summary>
        public string MovedToNewLoc
        {
            set
            {
                if (value.Length > 1)
                {
                    _movedToNewLoc = value.Substring(0, 1);
                }
                else
                {
                    _movedToNewLoc = GetAutoTrimmedField(value, 1);
                }
            }
            get { return _movedToNewLoc; }
        }

        /// <summary>
        /// File PrTrackSeq  Field Type CHARACTER Start Pos 63 Length 3 Decimal 0
        /// </summary>
        public string PrTrackSeq
        {
            // Three characters wide; "1" is stored as "1  " rather than zero-filled, because
            // padding is always added on the right.
            set
            {
                if (value.Length > 3)
                {
                    _prTrackSeq = value.Substring(0, 3);
                }
                else
                {
                    _prTrackSeq = GetAutoTrimmedField(value, 3);
                }
            }
            get { return _prTrackSeq; }
        }

        /// <summary>
        /// File Destroyed  Field Type CHARACTER Start Pos 66 Length 1 Decimal 0
        /// </summary>
        public string Destroyed
        {
            // Kept as one character; no set of allowed values is checked.
            set
            {
                if (value.Length > 1)
                {
                    _destroyed = value.Substring(0, 1);
                }
                else
                {
                    _destroyed = GetAutoTrimmedField(value, 1);
                }
            }
            get { return _destroyed; }
        }

        /// <summary>
        /// File Quantity  Field Type CHARACTER Start Pos 67 Length 13 Decimal 0
        /// </summary>
        public string Quantity
        {
            // A value longer than 13 characters loses its rightmost characters, which for a number
            // changes its magnitude: "12345678901234" becomes "1234567890123".
            set
            {
                if (value.Length > 13)
                {
                    _quantity = value.Substring(0, 13);
                }
                else
                {
                    _quantity = GetAutoTrimmedField(value, 13);
                }
            }
            get { return _quantity; }
        }

        /// <summary>
        /// File duplicateScan  Field Type CHARACTER Start Pos 80 Length 1 Decimal 0
        /// </summary>
        public string duplicateScan
        {
            // One-character slot at offset 79, directly after Quantity. The lowercase name is also
            // the key used by tFieldName and tFieldByName.
            set
            {
                if (value.Length > 1)
                {
                    _duplicateScan = value.Substring(0, 1);
                }
                else
                {
                    _duplicateScan = GetAutoTrimmedField(value, 1);
                }
            }
            get { return _duplicateScan; }
        }

        /// <summary>
        /// File ScannedID  Field Type CHARACTER Start Pos 81 Length 10 Decimal 0
        /// </summary>
        public string ScannedID
        {
            // Ten characters; "ABC" is stored as "ABC" followed by seven spaces under the default
            // padding mode.
            set
            {
                if (value.Length > 10)
                {
                    _scannedID = value.Substring(0, 10);
                }
                else
                {
                    _scannedID = GetAutoTrimmedField(value, 10);
                }
            }
            get { return _scannedID; }
        }

        /// <summary>
        /// File CreatedDate  Field Type CHARACTER Start Pos 91 Length 8 Decimal 0
        /// </summary>
        public string CreatedDate
        {
            // Eight characters of text, cut and padded the same way as ScanDate.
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
        /// File CreatedTime  Field Type CHARACTER Start Pos 99 Length 4 Decimal 0
        /// </summary>
        public string CreatedTime
        {
            // Four characters, two fewer than ScanTime, so a six-character time keeps only its
            // first four.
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
        /// File CreatedID  Field Type CHARACTER Start Pos 103 Length 7 Decimal 0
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
        /// File Filler  Field Type CHARACTER Start Pos 110 Length 19 Decimal 0
        /// </summary>
        public string Filler
        {
            // Nineteen characters filling the tail of the record. tClearRec and an empty
            // tRecBuffer leave it as 19 spaces while trimming is off.
            set
            {
                if (value.Length > 19)
                {
                    _filler = value.Substring(0, 19);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 19);
                }
            }
            get { return _filler; }
        }

        #endregion

        #region exposed methods

        /// <summary>
        /// Names match the property names exactly, including the lowercase duplicateScan, so they
        /// can be passed back to tFieldByName. Any index outside 0 to 17 gives string.Empty.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return "SessionNumber";
                case 1: return "PropertyNumber";
                case 2: return "DiscrepancyType";
                case 3: return "ScanStorageLoc";
                case 4: return "ScanDate";
                case 5: return "ScanTime";
                case 6: return "MovedToScan";
                case 7: return "MovedToCorrectLoc";
                case 8: return "MovedToNewLoc";
                case 9: return "PrTrackSeq";
                case 10: return "Destroyed";
                case 11: return "Quantity";
                case 12: return "duplicateScan";
                case 13: return "ScannedID";
                case 14: return "CreatedDate";
                case 15: return "CreatedTime";
                case 16: return "CreatedID";
                case 17: return "Filler";
                default: return string.Empty;
            }
        }

        /// <summary>
        /// Reverse of tFieldName. Matching is exact and case-sensitive, so "DuplicateScan" is not
        /// found. An unknown name returns -1, and the other index methods answer -1 with their
        /// defaults: an empty name, zero length, an empty value, or a set that does nothing.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "SessionNumber": return 0;
                case "PropertyNumber": return 1;
                case "DiscrepancyType": return 2;
                case "ScanStorageLoc": return 3;
                case "ScanDate": return 4;
                case "ScanTime": return 5;
                case "MovedToScan": return 6;
                case "MovedToCorrectLoc": return 7;
                case "MovedToNewLoc": return 8;
                case "PrTrackSeq": return 9;
                case "Destroyed": return 10;
                case "Quantity": return 11;
                case "duplicateScan": return 12;
                case "ScannedID": return 13;
                case "CreatedDate": return 14;
                case "CreatedTime": return 15;
                case "CreatedID": return 16;
                case "Filler": return 17;
                default: return -1;
            }
        }

        /// <summary>
        /// Zero-based offsets, one less than the one-based positions in the layout table. Each
        /// equals the sum of the earlier widths, e.g. CreatedID at 102 = 98 + 4. An unknown index
        /// also returns 0, the same as SessionNumber, so check the index before relying on the
        /// result.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 0;
                case 1: return 4;
                case 2: return 24;
                case 3: return 25;
                case 4: return 45;
                case 5: return 53;
                case 6: return 59;
                case 7: return 60;
                case 8: return 61;
                case 9: return 62;
                case 10: return 65;
                case 11: return 66;
                case 12: return 79;
                case 13: return 80;
                case 14: return 90;
                case 15: return 98;
                case 16: return 102;
                case 17: return 109;
                default: return 0;
            }
        }

        /// <summary>
        /// These widths drive both building and parsing of tRecBuffer. Changing one shifts every
        /// later field, so tFieldStartPosition, the setter caps and the 128 total must change with
        /// it. Unknown indexes return 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 4;
                case 1: return 20;
                case 2: return 1;
                case 3: return 20;
                case 4: return 8;
                case 5: return 6;
                case 6: return 1;
                case 7: return 1;
                case 8: return 1;
                case 9: return 3;
                case 10: return 1;
                case 11: return 13;
                case 12: return 1;
                case 13: return 10;
                case 14: return 8;
                case 15: return 4;
                case 16: return 7;
                case 17: return 19;
                default: return 0;
            }
        }

        /// <summary>
        /// Returns the stored string, padded or trimmed as its setter left it; out-of-range indexes
        /// return string.Empty.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return SessionNumber;
                case 1: return PropertyNumber;
                case 2: return DiscrepancyType;
                case 3: return ScanStorageLoc;
                case 4: return ScanDate;
                case 5: return ScanTime;
                case 6: return MovedToScan;
                case 7: return MovedToCorrectLoc;
                case 8: return MovedToNewLoc;
                case 9: return PrTrackSeq;
                case 10: return Destroyed;
                case 11: return Quantity;
                case 12: return duplicateScan;
                case 13: return ScannedID;
                case 14: return CreatedDate;
                case 15: return CreatedTime;
                case 16: return CreatedID;
                case 17: return Filler;
                default: return string.Empty;
            }
        }

        /// <summary>
        /// Routes through the property setters, so truncation and trimming apply; unknown indexes
        /// are ignored without error.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0: SessionNumber = fieldValue; break;
                case 1: PropertyNumber = fieldValue; break;
                case 2: DiscrepancyType = fieldValue; break;
                case 3: ScanStorageLoc = fieldValue; break;
                case 4: ScanDate = fieldValue; break;
                case 5: ScanTime = fieldValue; break;
                case 6: MovedToScan = fieldValue; break;
                case 7: MovedToCorrectLoc = fieldValue; break;
                case 8: MovedToNewLoc = fieldValue; break;
                case 9: PrTrackSeq = fieldValue; break;
                case 10: Destroyed = fieldValue; break;
                case 11: Quantity = fieldValue; break;
                case 12: duplicateScan = fieldValue; break;
                case 13: ScannedID = fieldValue; break;
                case 14: CreatedDate = fieldValue; break;
                case 15: CreatedTime = fieldValue; break;
                case 16: CreatedID = fieldValue; break;
                case 17: Filler = fieldValue; break;
                default: break;
            }
        }

        /// <summary>
        /// Each field receives string.Empty, which the setters turn into full-width blanks while
        /// AutoTrimFields is false and into empty strings while it is true.
        /// </summary>
        public void tClearRec()
        {
            // walk through all fields, clearing them out...
            for (short x = 0; x <= tFieldCount - 1; x++)
            {
                tSetFieldValue(x, string.Empty);
            }
        }

        public void tClone(object sourceRecObj)
        {
            // The type check compares only the short type Name, not the namespace or assembly. On
            // a match, the source's tRecBuffer is read through reflection and parsed here. The
            // copy therefore holds the source's padded values, reformatted under this object's own
            // AutoTrimFields.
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
                // Any exception while reading the source, such as a reflection failure, also ends
                // in a blank record, so failures show up as an empty record instead of an
                // exception.
                tRecBuffer = string.Empty;
            }
        }

        #endregion
        #region private methods, variables, and handlers

        #region private variables

        /// <summary>
        /// Off by default, so new and cleared records hold space-padded values.
        /// </summary>
        private bool _autoTrimFields = false;

        /// <summary>
        /// The string being parsed by the current tRecBuffer assignment; set by PrepGetField and
        /// read only by GetField.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// One-based position of the next character GetField will read. A value of -1 means parsing
        /// has ended, and every later GetField returns string.Empty.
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
        /// so leading spaces are lost as well: " 12 " becomes "12". Without trimming, PadRight only
        /// adds spaces on the right and never shortens the value.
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
        /// Must run before the first AddToRecord of a build, or the new fields would be appended to
        /// the previous record.
        /// </summary>
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// The buffer getter always passes -1 and appends the already-padded field as it is. A
        /// positive length would pad again, and padding never shortens a value.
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
        /// that many characters; zero or a negative length takes everything left. Once the cursor
        /// is -1, it returns string.Empty without reading the record.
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
                            // Reaching past the last character ends parsing: for a 128-character
                            // record the cursor becomes 129 after Filler and is then set to -1.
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
                // that ran off the end is discarded, and so are all later fields.
                return string.Empty;
            }

            return fieldToReturn;
        }

        #endregion
        #region get built record functions

        /// <summary>
        /// Pads a short build up to smallestLength. A build that is already that long or longer
        /// comes back unchanged, not cut. A zero or negative smallestLength also returns the build
        /// as it is.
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
