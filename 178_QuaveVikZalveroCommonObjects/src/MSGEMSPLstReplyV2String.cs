/*
 * Converts one flat text record to a set of string properties and back. Seventeen fixed-width
 * fields fill offsets 0 to 179, and everything from offset 180 on is kept in VarPortion. Switches
 * keyed by field number give each field's name, start, width and value, so tRecBuffer can loop
 * over numbers: reading it pads and joins the stored values, and assigning it walks a cursor
 * through the string and hands each slice to the property setters. Those setters cut values to
 * width and then pad or trim them according to AutoTrimFields, so changing that flag or cloning
 * runs every value through them again. The build buffer and the parse cursor are instance fields
 * that each call reuses.
 */
using System;

// ReSharper disable RedundantPropertyCountingForLoopCondition

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable()]
    public class MSGEMSPLstReplyV2String : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// The sum of the widths of fields 0 to 16 (7 + 20 + 14 + 14 + 9 + 8 + 5 + 5 + 2 + 30 + 25
        /// + 2 + 6 + 25 + 4 + 2 + 2 = 180), which is also VarPortion's start offset; the tRecBuffer
        /// getter returns at least this many characters.
        /// </summary>
        private short _fixedRecordLength = 180;
        /// <summary>
        /// Includes VarPortion, so loops over field numbers run from 0 to 17.
        /// </summary>
        private int _fieldCount = 18;

            #region IDisposable Support

        private bool _disposed;

        /// <summary>
        /// Dispose(true) only sets _disposed; a repeated call sees the flag and does nothing more.
        /// </summary>
        public void Dispose()
        {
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

        #endregion

        /// <summary>
        /// Number-to-name table; tRecBuffer compares its result with "VarPortion" to choose how a
        /// field is read and written. A number outside 0 to 17 yields an empty string instead of an
        /// exception.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "lrOfficerID";
                case 1:
                    return "lrLastName";
                case 2:
                    return "lrFirstName";
                case 3:
                    return "lrMiddleName";
                case 4:
                    return "lrSSN";
                case 5:
                    return "lrDOB";
                case 6:
                    return "lrSex";
                case 7:
                    return "lrRace";
                case 8:
                    return "lrLicState";
                case 9:
                    return "lrLicNumber";
                case 10:
                    return "lrCity";
                case 11:
                    return "lrState";
                case 12:
                    return "lrStreetNum";
                case 13:
                    return "lrStreetName";
                case 14:
                    return "lrStreetSuf";
                case 15:
                    return "lrStreetPreDir";
                case 16:
                    return "lrStreetPostDir";
                case 17:
                    return "VarPortion";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Reverse of tFieldName. The string switch is an exact, case-sensitive match, so
        /// "lrlastname", or a name with spaces around it, returns -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "lrOfficerID":
                    return 0;
                case "lrLastName":
                    return 1;
                case "lrFirstName":
                    return 2;
                case "lrMiddleName":
                    return 3;
                case "lrSSN":
                    return 4;
                case "lrDOB":
                    return 5;
                case "lrSex":
                    return 6;
                case "lrRace":
                    return 7;
                case "lrLicState":
                    return 8;
                case "lrLicNumber":
                    return 9;
                case "lrCity":
                    return 10;
                case "lrState":
                    return 11;
                case "lrStreetNum":
                    return 12;
                case "lrStreetName":
                    return 13;
                case "lrStreetSuf":
                    return 14;
                case "lrStreetPreDir":
                    return 15;
                case "lrStreetPostDir":
                    return 16;
                case "VarPortion":
                    return 17;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Zero-based offsets, each the previous start plus the previous width: lrFirstName starts
        /// at 27 = 7 + 20. An unknown number also returns 0, the same as field 0, so a result of 0
        /// does not prove the number was valid.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 7;
                case 2:
                    return 27;
                case 3:
                    return 41;
                case 4:
                    return 55;
                case 5:
                    return 64;
                case 6:
                    return 72;
                case 7:
                    return 77;
                case 8:
                    return 82;
                case 9:
                    return 84;
                case 10:
                    return 114;
                case 11:
                    return 139;
                case 12:
                    return 141;
                case 13:
                    return 147;
                case 14:
                    return 172;
                case 15:
                    return 176;
                case 16:
                    return 178;
                case 17:
                    return 180;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// The tRecBuffer getter pads fields to these widths and its setter slices by them, so each
        /// must match the limit in the matching property setter or every later field shifts.
        /// tRecBuffer handles VarPortion at its actual length rather than at this width.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 7;
                case 1:
                    return 20;
                case 2:
                    return 14;
                case 3:
                    return 14;
                case 4:
                    return 9;
                case 5:
                    return 8;
                case 6:
                    return 5;
                case 7:
                    return 5;
                case 8:
                    return 2;
                case 9:
                    return 30;
                case 10:
                    return 25;
                case 11:
                    return 2;
                case 12:
                    return 6;
                case 13:
                    return 25;
                case 14:
                    return 4;
                case 15:
                    return 2;
                case 16:
                    return 2;
                case 17:
                    return 16204;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Returns the value as its setter stored it, already padded or trimmed; unknown numbers
        /// give an empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return lrOfficerID;
                case 1:
                    return lrLastName;
                case 2:
                    return lrFirstName;
                case 3:
                    return lrMiddleName;
                case 4:
                    return lrSSN;
                case 5:
                    return lrDOB;
                case 6:
                    return lrSex;
                case 7:
                    return lrRace;
                case 8:
                    return lrLicState;
                case 9:
                    return lrLicNumber;
                case 10:
                    return lrCity;
                case 11:
                    return lrState;
                case 12:
                    return lrStreetNum;
                case 13:
                    return lrStreetName;
                case 14:
                    return lrStreetSuf;
                case 15:
                    return lrStreetPreDir;
                case 16:
                    return lrStreetPostDir;
                case 17:
                    return VarPortion;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Assigns through the property setters, so truncation, padding and trimming apply here as
        /// well; an unknown number changes nothing.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    lrOfficerID = fieldValue;
                    break;
                case 1:
                    lrLastName = fieldValue;
                    break;
                case 2:
                    lrFirstName = fieldValue;
                    break;
                case 3:
                    lrMiddleName = fieldValue;
                    break;
                case 4:
                    lrSSN = fieldValue;
                    break;
                case 5:
                    lrDOB = fieldValue;
                    break;
                case 6:
                    lrSex = fieldValue;
                    break;
                case 7:
                    lrRace = fieldValue;
                    break;
                case 8:
                    lrLicState = fieldValue;
                    break;
                case 9:
                    lrLicNumber = fieldValue;
                    break;
                case 10:
                    lrCity = fieldValue;
                    break;
                case 11:
                    lrState = fieldValue;
                    break;
                case 12:
                    lrStreetNum = fieldValue;
                    break;
                case 13:
                    lrStreetName = fieldValue;
                    break;
                case 14:
                    lrStreetSuf = fieldValue;
                    break;
                case 15:
                    lrStreetPreDir = fieldValue;
                    break;
                case 16:
                    lrStreetPostDir = fieldValue;
                    break;
                case 17:
                    VarPortion = fieldValue;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Clears by assigning empty strings through the setters. With AutoTrimFields off, each
        /// fixed field becomes spaces of its full width (lrLastName becomes 20 spaces); with it on,
        /// they become empty strings. VarPortion becomes empty either way.
        /// </summary>
        public void tClearRec()
        {
            for (short z = 0; z <= tFieldCount; z++)
            {
                tSetFieldValue(z, string.Empty);
            }
        }

        /// <summary>
        /// Copies a record of the same class by reading its tRecBuffer and assigning that string
        /// here, so this object's AutoTrimFields, not the source's, decides the padding. A null
        /// source, a different type name or any exception leaves this record cleared instead of
        /// throwing.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the short type name is compared. A same-named class from another
                    // namespace passes this test, but GetValue then throws because the
                    // PropertyInfo belongs to this type, and the catch clears the record.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // An empty buffer clears every field: the first Substring in GetField
                        // throws, the cursor becomes -1, and each later read returns an empty
                        // string.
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

        private bool _autoTrimFields;
        /// <summary>
        /// Setting the flag applies it again to values already stored, not only to later
        /// assignments.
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
                // The getter builds the record from the current values and the setter parses it
                // back, so each field passes through its setter under the new flag. Turning the
                // flag on turns a stored lrLastName of "ABC" plus 17 spaces into "ABC"; turning it
                // off pads it back to 20. The flag has to be assigned before this line.
                tRecBuffer = tRecBuffer; // Refresh our fixed-length string
            }
        }

        /// <summary>
        /// Only reached for values no longer than the width. Trim strips whitespace at both ends,
        /// so leading blanks are lost too; without the flag, the value is right-padded to exactly
        /// fieldLength.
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
        /// Scratch state shared by the helpers below. _recordToSplit and _nextStartField form the
        /// parse cursor for the tRecBuffer setter, and _recordToBuild holds the output of its
        /// getter. PrepGetField or PrepAddToRecord must run before the matching calls, and each use
        /// of tRecBuffer overwrites this state.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// One-based position of the next unread character; -1 marks the cursor as spent, after
        /// which GetField returns empty strings.
        /// </summary>
        private short _nextStartField;
        private string _recordToBuild;

        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// A positive length pads the field first. tRecBuffer passes -1 after padding the value
        /// itself, so here the text is appended as given.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
            {
                _recordToBuild = _recordToBuild + field.PadRight(fieldLength);
            }
            else
            {
                _recordToBuild = _recordToBuild + field;
            }
        }

        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next fieldLength characters and advances, or, with a length of zero or less,
        /// everything that is left. A slice that runs past the end throws in Substring; the catch
        /// returns an empty string and spends the cursor. A short record therefore gives empty
        /// values for that field and every later one, never a partial value.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string _returnField = string.Empty;

            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        _returnField = _recordToSplit.Substring((_nextStartField - 1), fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);

                        // A 180-character record ends exactly after lrStreetPostDir (position 179,
                        // width 2). The cursor moves to 181, exceeds the length and becomes -1, so
                        // VarPortion reads as empty.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // Takes everything from the cursor on: with the cursor at 181 in a
                        // 190-character string, this takes 190 - 181 + 1 = 10 characters from
                        // index 180.
                        _returnField = _recordToSplit.Substring(_nextStartField - 1, _recordToSplit.Length - _nextStartField + 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch (Exception)
            {
                _nextStartField = -1;
                return string.Empty;
            }

            return _returnField;
        }

        /// <summary>
        /// Pads a shorter build with spaces to exactly smallestLength, and the Substring then keeps
        /// all of it. A build of that length or longer is returned whole, so the VarPortion tail is
        /// not cut.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string _returnRecord = string.Empty;

            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    _returnRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    _returnRecord = _recordToBuild;
                }
            }
            else
            {
                _returnRecord = _recordToBuild;
            }

            return _returnRecord;
        }

        public int tFieldCount
        {
            get { return _fieldCount; }
        }

        public short tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

        /// <summary>
        /// The record as a single string, rebuilt from the field values on every read and parsed
        /// back into them on every assignment.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                string _returnRecord = string.Empty;

                PrepAddToRecord();

                // Each fixed value is padded to its width so the offsets match
                // tFieldStartPosition: an lrOfficerID of "12" becomes "12" plus 5 spaces, which
                // puts lrLastName at offset 7.
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        // VarPortion is appended unpadded, so the record is 180 characters plus
                        // its length.
                        AddToRecord(tGetFieldValue(i), -1);
                    }
                }

                _returnRecord = GetRecord(tFixedRecLen);

                return _returnRecord;
            }
            set
            {
                // Fields are read in number order, since each GetField call continues where the
                // previous one stopped.
                PrepGetField(value);

                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // For a 100-character input, lrLicState (offset 82, width 2) is still
                        // read. lrLicNumber would need characters up to offset 113, so it and all
                        // later fields are set to empty.
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        // -1 makes GetField return everything after the fixed part, unpadded and
                        // untrimmed.
                        tSetFieldValue(i, GetField(-1));
                    }
                }
            }
        }



        /// <summary>
        /// Each fixed-field property below works the same way with its own width. A longer value is
        /// cut to its first characters with no trimming, even with AutoTrimFields on, while a
        /// shorter or equal one goes through GetAutoTrimmedField. A null value throws on
        /// value.Length.
        /// </summary>
        private string _lrOfficerID = string.Empty;

        public string lrOfficerID
        {
            get { return _lrOfficerID; }
            set
            {
                // With AutoTrimFields on, "  ABCDEFGH" (10 characters) is stored as "  ABCDE": the
                // cut keeps the leading blanks that trimming would have removed.
                if (value.Length > 7)
                {
                    _lrOfficerID = value.Substring(0, 7);
                }
                else
                {
                    _lrOfficerID = GetAutoTrimmedField(value, 7);
                }
            }
        }

        private string _lrLastName = string.Empty;

        public string lrLastName
        {
            get { return _lrLastName; }
            set
            {
                if (value.Length > 20)
                {
                    _lrLastName = value.Substring(0, 20);
                }
                else
                {
                    _lrLastName = GetAutoTrimmedField(value, 20);
                }
            }
        }

        private string _lrFirstName = string.Empty;

        public string lrFirstName
        {
            get { return _lrFirstName; }
            set
            {
                if (value.Length > 14)
                {
                    _lrFirstName = value.Substring(0, 14);
                }
                else
                {
                    _lrFirstName = GetAutoTrimmedField(value, 14);
                }
            }
        }

        private string _lrMiddleName = string.Empty;

        public string lrMiddleName
        {
            get { return _lrMiddleName; }
            set
            {
                if (value.Length > 14)
                {
                    _lrMiddleName = value.Substring(0, 14);
                }
                else
                {
                    _lrMiddleName = GetAutoTrimmedField(value, 14);
                }
            }
        }

        private string _lrSSN = string.Empty;

        public string lrSSN
        {
            get { return _lrSSN; }
            set
            {
                if (value.Length > 9)
                {
                    _lrSSN = value.Substring(0, 9);
                }
                else
                {
                    _lrSSN = GetAutoTrimmedField(value, 9);
                }
            }
        }

        private string _lrDOB = string.Empty;

        public string lrDOB
        {
            get { return _lrDOB; }
            set
            {
                if (value.Length > 8)
                {
                    _lrDOB = value.Substring(0, 8);
                }
                else
                {
                    _lrDOB = GetAutoTrimmedField(value, 8);
                }
            }
        }

        private string _lrSex = string.Empty;

        public string lrSex
        {
            get { return _lrSex; }
            set
            {
                if (value.Length > 5)
                {
                    _lrSex = value.Substring(0, 5);
                }
                else
                {
                    _lrSex = GetAutoTrimmedField(value, 5);
                }
            }
        }

        private string _lrRace = string.Empty;

        public string lrRace
        {
            get { return _lrRace; }
            set
            {
                if (value.Length > 5)
                {
                    _lrRace = value.Substring(0, 5);
                }
                else
                {
                    _lrRace = GetAutoTrimmedField(value, 5);
                }
            }
        }

        private string _lrLicState = string.Empty;

        public string lrLicState
        {
            get { return _lrLicState; }
            set
            {
                if (value.Length > 2)
                {
                    _lrLicState = value.Substring(0, 2);
                }
                else
                {
                    _lrLicState = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Width 30, the widest fixed field, covering offsets 84 to 113.
        /// </summary>
        private string _lrLicNumber = string.Empty;

        public string lrLicNumber
        {
            get { return _lrLicNumber; }
            set
            {
                if (value.Length > 30)
                {
                    _lrLicNumber = value.Substring(0, 30);
                }
                else
                {
                    _lrLicNumber = GetAutoTrimmedField(value, 30);
                }
            }
        }

        private string _lrCity = string.Empty;

        public string lrCity
        {
            get { return _lrCity; }
            set
            {
                if (value.Length > 25)
                {
                    _lrCity = value.Substring(0, 25);
                }
                else
                {
                    _lrCity = GetAutoTrimmedField(value, 25);
                }
            }
        }

        private string _lrState = string.Empty;

        public string lrState
        {
            get { return _lrState; }
            set
            {
                if (value.Length > 2)
                {
                    _lrState = value.Substring(0, 2);
                }
                else
                {
                    _lrState = GetAutoTrimmedField(value, 2);
                }
            }
        }

        private string _lrStreetNum = string.Empty;

        public string lrStreetNum
        {
            get { return _lrStreetNum; }
            set
            {
                if (value.Length > 6)
                {
                    _lrStreetNum = value.Substring(0, 6);
                }
                else
                {
                    _lrStreetNum = GetAutoTrimmedField(value, 6);
                }
            }
        }

        private string _lrStreetName = string.Empty;

        public string lrStreetName
        {
            get { return _lrStreetName; }
            set
            {
                if (value.Length > 25)
                {
                    _lrStreetName = value.Substring(0, 25);
                }
                else
                {
                    _lrStreetName = GetAutoTrimmedField(value, 25);
                }
            }
        }

        private string _lrStreetSuf = string.Empty;

        public string lrStreetSuf
        {
            get { return _lrStreetSuf; }
            set
            {
                if (value.Length > 4)
                {
                    _lrStreetSuf = value.Substring(0, 4);
                }
                else
                {
                    _lrStreetSuf = GetAutoTrimmedField(value, 4);
                }
            }
        }

        private string _lrStreetPreDir = string.Empty;

        public string lrStreetPreDir
        {
            get { return _lrStreetPreDir; }
            set
            {
                if (value.Length > 2)
                {
                    _lrStreetPreDir = value.Substring(0, 2);
                }
                else
                {
                    _lrStreetPreDir = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Last fixed field, at offsets 178 and 179; when a parsed record stops here, VarPortion is
        /// left empty.
        /// </summary>
        private string _lrStreetPostDir = string.Empty;

        public string lrStreetPostDir
        {
            get { return _lrStreetPostDir; }
            set
            {
                if (value.Length > 2)
                {
                    _lrStreetPostDir = value.Substring(0, 2);
                }
                else
                {
                    _lrStreetPostDir = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Stored with no width limit, padding or trimming, and placed after offset 180 exactly as
        /// held.
        /// </summary>
        private string _varPortion = string.Empty;

        public string VarPortion
        {
            get { return _varPortion; }
            // Unlike the fixed fields, this accepts null; string concatenation in the tRecBuffer
            // getter then adds nothing for it.
            set { _varPortion = value; }
        }
    }

}
