/*
 * Maps one fixed-width text record of 102 characters onto 23 string fields, E1 to E23, and back.
 * Each field has a hard-coded position and width, kept in parallel switch tables (name, index,
 * start, length, value get and set) that all use the indexes 0 to 22. Reading tRecBuffer pads
 * every field to its width and joins the fields in index order. Writing tRecBuffer walks a cursor
 * through the input string, cuts one slice per field and passes each slice to that field's setter,
 * which truncates, pads or trims it. Changing AutoTrimFields re-parses the current record, so
 * values already stored follow the new mode.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Every table below must agree: the widths add up to _fixedRecordLength (8+2+8+...+10 = 102),
    /// each start position is the running sum of the widths before it, and each index maps to the
    /// same field in every switch. Adding or resizing a field means editing all of them and
    /// _fieldCount together.
    /// </summary>
    [Serializable]
    public class Olddisp : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Set on the first Dispose call, so any later call returns early.
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// When true, the setters store values trimmed of surrounding whitespace instead of padded
        /// to full width; GetAutoTrimmedField reads it.
        /// </summary>
        private bool _autoTrimFields;

        /// <summary>
        /// Setting this does more than store the flag: it rebuilds every stored value so that
        /// existing fields match the new mode.
        /// </summary>
        public bool AutoTrimFields
        {
            get => _autoTrimFields;
            set
            {
                _autoTrimFields = value;
                // Round-trips the record. The getter pads each current value to its width, and the
                // setter splits that string and passes every slice back through the field setters,
                // which now trim or pad under the new flag. Example: E1 stored as "AB" with
                // trimming on becomes "AB      " when trimming is turned off.
                tRecBuffer = tRecBuffer;
            }
        }

        /// <summary>
        /// Number of fields the record loops walk, 23 here. Every index from 0 to tFieldCount - 1
        /// must have an entry in every switch table.
        /// </summary>
        public int tFieldCount => _fieldCount;

        /// <summary>
        /// Minimum length of the string the tRecBuffer getter returns. It equals the sum of all
        /// field widths, so a full record is exactly 102 characters.
        /// </summary>
        public short tFixedRecLen => _fixedRecordLength;

        /// <summary>
        /// Whole-record view of the object. The getter never returns fewer than tFixedRecLen
        /// characters. The setter accepts any string, and any field that falls past the end of the
        /// input comes out blank.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                // Clears the shared build buffer so output from an earlier read does not carry
                // over; it must run before the first AddToRecord.
                PrepAddToRecord();
                // Walks the fields in index order, which is also their order in the record,
                // because the start positions rise with the index.
                for (short num = 0;
                     num <= tFieldCount - 1;
                     num = (short)(num + 1))
                    if (tFieldName(num) != "VarPortion")
                    {
                        // Pads here and passes -1, so AddToRecord appends the piece unchanged. A
                        // value stored trimmed, such as "7" in the 4-wide E4, goes out as "7   ".
                        // The setters truncate, so a stored value never exceeds its width and each
                        // piece is exactly tFieldLength long.
                        AddToRecord(tGetFieldValue(num).PadRight(tFieldLength(num)), -1);
                    }
                    else
                    {
                        // No field in this class is named VarPortion, so every field goes through
                        // the padded branch above. A field with that name would be appended
                        // unpadded and read back with GetField(-1) as everything left in the
                        // input.
                        if (tFieldName(num) == "VarPortion")
                            AddToRecord(tGetFieldValue(num), -1);
                    }

                // Pads the joined string up to 102 characters if it is shorter; when every piece
                // is at full width it is already 102 long.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Stores the input and resets the read cursor to its first character; this must
                // run before the first GetField call of this pass.
                PrepGetField(value);
                for (short num = 0;
                     num <= tFieldCount - 1;
                     num = (short)(num + 1))
                    if (tFieldName(num) != "VarPortion")
                    {
                        // Takes the next slice of exactly this field's width and hands it to the
                        // property setter. Example: for "ABCDEFGH12..." E1 gets "ABCDEFGH" and E2
                        // gets "12". Once the input runs out, GetField returns empty and the
                        // setter stores a blank field: spaces of full width, or an empty string
                        // when trimming is on.
                        tSetFieldValue(num, GetField(tFieldLength(num)));
                    }
                    else
                    {
                        // Would give a VarPortion field the whole remaining tail of the input.
                        if (tFieldName(num) == "VarPortion")
                            tSetFieldValue(num, GetField(-1));
                    }
            }
        }

        public Olddisp()
        {
        }

        /// <summary>
        /// Marks the object disposed and suppresses finalization.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Sets _disposed on the first call and returns early on later ones; no field other than
        /// the flag is touched.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (_disposed)
                return;
            _disposed = true;
        }

        /// <summary>
        /// Returns the field name for an index, E1 to E23 for 0 to 22; it is the inverse of
        /// tFieldByName.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            string result;
            switch (fieldNumber)
            {
                case 0:
                    result = "E1";
                    break;
                case 1:
                    result = "E2";
                    break;
                case 2:
                    result = "E3";
                    break;
                case 3:
                    result = "E4";
                    break;
                case 4:
                    result = "E5";
                    break;
                case 5:
                    result = "E6";
                    break;
                case 6:
                    result = "E7";
                    break;
                case 7:
                    result = "E8";
                    break;
                case 8:
                    result = "E9";
                    break;
                case 9:
                    result = "E10";
                    break;
                case 10:
                    result = "E11";
                    break;
                case 11:
                    result = "E12";
                    break;
                case 12:
                    result = "E13";
                    break;
                case 13:
                    result = "E14";
                    break;
                case 14:
                    result = "E15";
                    break;
                case 15:
                    result = "E16";
                    break;
                case 16:
                    result = "E17";
                    break;
                case 17:
                    result = "E18";
                    break;
                case 18:
                    result = "E19";
                    break;
                case 19:
                    result = "E20";
                    break;
                case 20:
                    result = "E21";
                    break;
                case 21:
                    result = "E22";
                    break;
                case 22:
                    result = "E23";
                    break;
                // Any index outside 0 to 22, including a negative one, yields an empty name rather
                // than an error.
                default:
                    result = string.Empty;
                    break;
            }

            return result;
        }

        /// <summary>
        /// Looks up a field index by exact, case-sensitive name, so "e1" and " E1" do not match.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            short result;
            switch (fieldName)
            {
                case "E1":
                    result = 0;
                    break;
                case "E2":
                    result = 1;
                    break;
                case "E3":
                    result = 2;
                    break;
                case "E4":
                    result = 3;
                    break;
                case "E5":
                    result = 4;
                    break;
                case "E6":
                    result = 5;
                    break;
                case "E7":
                    result = 6;
                    break;
                case "E8":
                    result = 7;
                    break;
                case "E9":
                    result = 8;
                    break;
                case "E10":
                    result = 9;
                    break;
                case "E11":
                    result = 10;
                    break;
                case "E12":
                    result = 11;
                    break;
                case "E13":
                    result = 12;
                    break;
                case "E14":
                    result = 13;
                    break;
                case "E15":
                    result = 14;
                    break;
                case "E16":
                    result = 15;
                    break;
                case "E17":
                    result = 16;
                    break;
                case "E18":
                    result = 17;
                    break;
                case "E19":
                    result = 18;
                    break;
                case "E20":
                    result = 19;
                    break;
                case "E21":
                    result = 20;
                    break;
                case "E22":
                    result = 21;
                    break;
                case "E23":
                    result = 22;
                    break;
                // Unknown names, and a null name, return -1. That index is outside every table, so
                // passing it on gives an empty name, zero start, zero length and an empty value.
                default:
                    result = -1;
                    break;
            }

            return result;
        }

        /// <summary>
        /// Returns a field's zero-based offset in the record, the running sum of the earlier
        /// widths: E3 starts at 10 because E1 and E2 take 8 + 2 characters. GetField does not read
        /// this table; it advances its own one-based cursor by the widths.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            short result;
            switch (fieldNumber)
            {
                case 0:
                    result = 0;
                    break;
                case 1:
                    result = 8;
                    break;
                case 2:
                    result = 10;
                    break;
                case 3:
                    result = 18;
                    break;
                case 4:
                    result = 22;
                    break;
                case 5:
                    result = 26;
                    break;
                case 6:
                    result = 30;
                    break;
                case 7:
                    result = 34;
                    break;
                case 8:
                    result = 38;
                    break;
                case 9:
                    result = 40;
                    break;
                case 10:
                    result = 44;
                    break;
                case 11:
                    result = 74;
                    break;
                case 12:
                    result = 75;
                    break;
                case 13:
                    result = 76;
                    break;
                case 14:
                    result = 77;
                    break;
                case 15:
                    result = 78;
                    break;
                case 16:
                    result = 79;
                    break;
                case 17:
                    result = 80;
                    break;
                case 18:
                    result = 84;
                    break;
                case 19:
                    result = 88;
                    break;
                case 20:
                    result = 89;
                    break;
                case 21:
                    result = 91;
                    break;
                case 22:
                    result = 92;
                    break;
                // An out-of-range index returns offset 0, the same as E1, so this value alone
                // cannot tell the two apart.
                default:
                    result = 0;
                    break;
            }

            return result;
        }

        /// <summary>
        /// Width of each field in characters. These values set both the padding on output and the
        /// slice sizes on input, and they must match the limits in the E1 to E23 setters.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            short result;
            switch (fieldNumber)
            {
                case 0:
                    result = 8;
                    break;
                case 1:
                    result = 2;
                    break;
                case 2:
                    result = 8;
                    break;
                case 3:
                    result = 4;
                    break;
                case 4:
                    result = 4;
                    break;
                case 5:
                    result = 4;
                    break;
                case 6:
                    result = 4;
                    break;
                case 7:
                    result = 4;
                    break;
                case 8:
                    result = 2;
                    break;
                case 9:
                    result = 4;
                    break;
                // E11 is the widest field at 30 characters, occupying offsets 44 to 73.
                case 10:
                    result = 30;
                    break;
                case 11:
                    result = 1;
                    break;
                case 12:
                    result = 1;
                    break;
                case 13:
                    result = 1;
                    break;
                case 14:
                    result = 1;
                    break;
                case 15:
                    result = 1;
                    break;
                case 16:
                    result = 1;
                    break;
                case 17:
                    result = 4;
                    break;
                case 18:
                    result = 4;
                    break;
                case 19:
                    result = 1;
                    break;
                case 20:
                    result = 2;
                    break;
                case 21:
                    result = 1;
                    break;
                case 22:
                    result = 10;
                    break;
                // Width 0 for unknown indexes; GetField treats any width of 0 or less as the rest
                // of the input.
                default:
                    result = 0;
                    break;
            }

            return result;
        }

        /// <summary>
        /// Returns the stored value, which is shorter than the field width when trimming is on.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            string result;
            switch (fieldNumber)
            {
                case 0:
                    result = E1;
                    break;
                case 1:
                    result = E2;
                    break;
                case 2:
                    result = E3;
                    break;
                case 3:
                    result = E4;
                    break;
                case 4:
                    result = E5;
                    break;
                case 5:
                    result = E6;
                    break;
                case 6:
                    result = E7;
                    break;
                case 7:
                    result = E8;
                    break;
                case 8:
                    result = E9;
                    break;
                case 9:
                    result = E10;
                    break;
                case 10:
                    result = E11;
                    break;
                case 11:
                    result = E12;
                    break;
                case 12:
                    result = E13;
                    break;
                case 13:
                    result = E14;
                    break;
                case 14:
                    result = E15;
                    break;
                case 15:
                    result = E16;
                    break;
                case 16:
                    result = E17;
                    break;
                case 17:
                    result = E18;
                    break;
                case 18:
                    result = E19;
                    break;
                case 19:
                    result = E20;
                    break;
                case 20:
                    result = E21;
                    break;
                case 21:
                    result = E22;
                    break;
                case 22:
                    result = E23;
                    break;
                // Unknown indexes read as an empty string.
                default:
                    result = string.Empty;
                    break;
            }

            return result;
        }

        /// <summary>
        /// Routes the value through the matching property setter, so truncation, padding and
        /// trimming all apply. Indexes outside 0 to 22 are ignored silently. A null value throws
        /// when the setter reads its Length.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    E1 = fieldValue;
                    break;
                case 1:
                    E2 = fieldValue;
                    break;
                case 2:
                    E3 = fieldValue;
                    break;
                case 3:
                    E4 = fieldValue;
                    break;
                case 4:
                    E5 = fieldValue;
                    break;
                case 5:
                    E6 = fieldValue;
                    break;
                case 6:
                    E7 = fieldValue;
                    break;
                case 7:
                    E8 = fieldValue;
                    break;
                case 8:
                    E9 = fieldValue;
                    break;
                case 9:
                    E10 = fieldValue;
                    break;
                case 10:
                    E11 = fieldValue;
                    break;
                case 11:
                    E12 = fieldValue;
                    break;
                case 12:
                    E13 = fieldValue;
                    break;
                case 13:
                    E14 = fieldValue;
                    break;
                case 14:
                    E15 = fieldValue;
                    break;
                case 15:
                    E16 = fieldValue;
                    break;
                case 16:
                    E17 = fieldValue;
                    break;
                case 17:
                    E18 = fieldValue;
                    break;
                case 18:
                    E19 = fieldValue;
                    break;
                case 19:
                    E20 = fieldValue;
                    break;
                case 20:
                    E21 = fieldValue;
                    break;
                case 21:
                    E22 = fieldValue;
                    break;
                case 22:
                    E23 = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Sets every field to an empty string through the setters. With trimming off, each field
        /// ends up as spaces of its own width and the record reads as 102 spaces.
        /// </summary>
        public void tClearRec()
        {
            for (short num = 0;
                 num <= tFieldCount - 1;
                 num = (short)(num + 1))
                tSetFieldValue(num, string.Empty);
        }

        /// <summary>
        /// Copies another record by reading its tRecBuffer and parsing it into this one; any
        /// failure leaves this object blanked instead of throwing.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Compares simple type names only, so the check ignores namespaces and
                    // assemblies.
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        var type = GetType();
                        // Reads the source's record through reflection, using this type's
                        // property. If the source is a different type that shares the name,
                        // GetValue throws and the catch below blanks this record.
                        tRecBuffer = (string)type.GetProperty("tRecBuffer")
                                                 .GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // A source of another type clears this record: parsing an empty string
                        // fails on the first slice, so every field becomes blank.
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
                // Any exception during the copy ends with the same blank record.
                tRecBuffer = string.Empty;
            }
        }

        /// <summary>
        /// The setters call this for values no longer than the width. Trimming removes whitespace
        /// from both ends, so " 12" in a 4-wide field becomes "12"; padding only adds spaces on the
        /// right, giving " 12 ".
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            string result;
            if (_autoTrimFields)
                result = fieldValue.Trim();
            else
                result = fieldValue.PadRight(fieldLength);
            return result;
        }

        /// <summary>
        /// Starts a new output record. The getter calls this on every read, so nothing accumulates
        /// across reads.
        /// </summary>
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// A positive width pads the piece on the right but never shortens it; a zero or negative
        /// width appends the piece as given.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
                _recordToBuild += field.PadRight(fieldLength);
            else
                _recordToBuild += field;
        }

        /// <summary>
        /// Resets the one-based cursor to 1, so the first slice begins at index 0 of the input.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next slice of the input and advances the cursor. A cursor of -1 means the
        /// input is used up, and every later call returns an empty string.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string result = string.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // The cursor is one-based, hence the - 1. If fewer than fieldLength
                        // characters remain, Substring throws and the catch returns empty, so a
                        // short tail is dropped rather than returned in part. Example: a
                        // 50-character record fills E1 to E10 (44 characters) and leaves E11 and
                        // every later field blank.
                        result = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // Landing exactly one past the end, as after E23 on a 102-character input,
                        // marks the input used up. Characters beyond the last field are never
                        // read.
                        if (_nextStartField > _recordToSplit.Length)
                            _nextStartField = -1;
                    }
                    else
                    {
                        // A width of 0 or less takes everything from the cursor to the end and
                        // marks the input used up.
                        result = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // A null input or a slice past the end both land here. The cursor stays exhausted,
                // so no later field reads a shifted slice.
                _nextStartField = -1;
                result = string.Empty;
            }

            return result;
        }

        /// <summary>
        /// Pads the built record on the right to at least smallestLength; a longer record is
        /// returned unchanged and never cut.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string result;

            if (_recordToBuild.Length < smallestLength)
            {
                // PadRight gives exactly smallestLength characters here, so the Substring keeps
                // the whole padded string.
                if (smallestLength > 0)
                    result = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                else
                    result = _recordToBuild;
            }
            else
            {
                result = _recordToBuild;
            }

            return result;
        }

        /// <summary>
        /// One-based read position in _recordToSplit, or -1 once the input is used up; only
        /// PrepGetField and GetField change it.
        /// </summary>
        private short _nextStartField;

        /// <summary>
        /// Output accumulated by the tRecBuffer getter; null until the first read.
        /// </summary>
        private string _recordToBuild;

        /// <summary>
        /// Input held by the tRecBuffer setter for one parse.
        /// </summary>
        private string _recordToSplit;

        /// <summary>
        /// Must equal the sum of the widths in tFieldLength.
        /// </summary>
        private short _fixedRecordLength = 102;

        /// <summary>
        /// Must match the number of indexes the switch tables handle. Extra indexes would get width
        /// 0, which GetField reads as the rest of the input.
        /// </summary>
        private int _fieldCount = 23;

        /// <summary>
        /// The backing fields start as empty strings rather than padded ones. A new object's fields
        /// therefore read as empty, while tRecBuffer still emits 102 spaces.
        /// </summary>
        private string _e1 = string.Empty;

        private string _e2 = string.Empty;

        private string _e3 = string.Empty;

        private string _e4 = string.Empty;

        private string _e5 = string.Empty;

        private string _e6 = string.Empty;

        private string _e7 = string.Empty;

        private string _e8 = string.Empty;

        private string _e9 = string.Empty;

        private string _e10 = string.Empty;

        private string _e11 = string.Empty;

        private string _e12 = string.Empty;

        private string _e13 = string.Empty;

        private string _e14 = string.Empty;

        private string _e15 = string.Empty;

        private string _e16 = string.Empty;

        private string _e17 = string.Empty;

        private string _e18 = string.Empty;

        private string _e19 = string.Empty;

        private string _e20 = string.Empty;

        private string _e21 = string.Empty;

        private string _e22 = string.Empty;

        private string _e23 = string.Empty;

        /// <summary>
        /// Each property below follows the same rule with its own width, here 8: a longer value is
        /// cut to the width, and anything else goes through GetAutoTrimmedField. Assigning null
        /// throws on Length.
        /// </summary>
        public string E1
        {
            get => _e1;
            set
            {
                // The cut skips trimming. With trimming on, "ABCDEF  XYZ" is stored as "ABCDEF  ",
                // and the spaces that were inside the value become trailing spaces.
                if (value.Length > 8)
                    _e1 = value.Substring(0, 8);
                else
                    _e1 = GetAutoTrimmedField(value, 8);
            }
        }

        public string E2
        {
            get => _e2;
            set
            {
                if (value.Length > 2)
                    _e2 = value.Substring(0, 2);
                else
                    _e2 = GetAutoTrimmedField(value, 2);
            }
        }

        public string E3
        {
            get => _e3;
            set
            {
                if (value.Length > 8)
                    _e3 = value.Substring(0, 8);
                else
                    _e3 = GetAutoTrimmedField(value, 8);
            }
        }

        public string E4
        {
            get => _e4;
            set
            {
                if (value.Length > 4)
                    _e4 = value.Substring(0, 4);
                else
                    _e4 = GetAutoTrimmedField(value, 4);
            }
        }

        public string E5
        {
            get => _e5;
            set
            {
                if (value.Length > 4)
                    _e5 = value.Substring(0, 4);
                else
                    _e5 = GetAutoTrimmedField(value, 4);
            }
        }

        public string E6
        {
            get => _e6;
            set
            {
                if (value.Length > 4)
                    _e6 = value.Substring(0, 4);
                else
                    _e6 = GetAutoTrimmedField(value, 4);
            }
        }

        public string E7
        {
            get => _e7;
            set
            {
                if (value.Length > 4)
                    _e7 = value.Substring(0, 4);
                else
                    _e7 = GetAutoTrimmedField(value, 4);
            }
        }

        public string E8
        {
            get => _e8;
            set
            {
                if (value.Length > 4)
                    _e8 = value.Substring(0, 4);
                else
                    _e8 = GetAutoTrimmedField(value, 4);
            }
        }

        public string E9
        {
            get => _e9;
            set
            {
                if (value.Length > 2)
                    _e9 = value.Substring(0, 2);
                else
                    _e9 = GetAutoTrimmedField(value, 2);
            }
        }

        public string E10
        {
            get => _e10;
            set
            {
                if (value.Length > 4)
                    _e10 = value.Substring(0, 4);
                else
                    _e10 = GetAutoTrimmedField(value, 4);
            }
        }

        /// <summary>
        /// The 30-character field; a shorter value is padded to 30 unless trimming is on.
        /// </summary>
        public string E11
        {
            get => _e11;
            set
            {
                if (value.Length > 30)
                    _e11 = value.Substring(0, 30);
                else
                    _e11 = GetAutoTrimmedField(value, 30);
            }
        }

        public string E12
        {
            get => _e12;
            set
            {
                if (value.Length > 1)
                    _e12 = value.Substring(0, 1);
                else
                    _e12 = GetAutoTrimmedField(value, 1);
            }
        }

        public string E13
        {
            get => _e13;
            set
            {
                if (value.Length > 1)
                    _e13 = value.Substring(0, 1);
                else
                    _e13 = GetAutoTrimmedField(value, 1);
            }
        }

        public string E14
        {
            get => _e14;
            set
            {
                if (value.Length > 1)
                    _e14 = value.Substring(0, 1);
                else
                    _e14 = GetAutoTrimmedField(value, 1);
            }
        }

        public string E15
        {
            get => _e15;
            set
            {
                if (value.Length > 1)
                    _e15 = value.Substring(0, 1);
                else
                    _e15 = GetAutoTrimmedField(value, 1);
            }
        }

        public string E16
        {
            get => _e16;
            set
            {
                if (value.Length > 1)
                    _e16 = value.Substring(0, 1);
                else
                    _e16 = GetAutoTrimmedField(value, 1);
            }
        }

        public string E17
        {
            get => _e17;
            set
            {
                if (value.Length > 1)
                    _e17 = value.Substring(0, 1);
                else
                    _e17 = GetAutoTrimmedField(value, 1);
            }
        }

        public string E18
        {
            get => _e18;
            set
            {
                if (value.Length > 4)
                    _e18 = value.Substring(0, 4);
                else
                    _e18 = GetAutoTrimmedField(value, 4);
            }
        }

        public string E19
        {
            get => _e19;
            set
            {
                if (value.Length > 4)
                    _e19 = value.Substring(0, 4);
                else
                    _e19 = GetAutoTrimmedField(value, 4);
            }
        }

        public string E20
        {
            get => _e20;
            set
            {
                if (value.Length > 1)
                    _e20 = value.Substring(0, 1);
                else
                    _e20 = GetAutoTrimmedField(value, 1);
            }
        }

        public string E21
        {
            get => _e21;
            set
            {
                if (value.Length > 2)
                    _e21 = value.Substring(0, 2);
                else
                    _e21 = GetAutoTrimmedField(value, 2);
            }
        }

        public string E22
        {
            get => _e22;
            set
            {
                if (value.Length > 1)
                    _e22 = value.Substring(0, 1);
                else
                    _e22 = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// Last field, 10 characters at offset 92, ending exactly at the 102-character record
        /// length.
        /// </summary>
        public string E23
        {
            get => _e23;
            set
            {
                if (value.Length > 10)
                    _e23 = value.Substring(0, 10);
                else
                    _e23 = GetAutoTrimmedField(value, 10);
            }
        }
    }
}
