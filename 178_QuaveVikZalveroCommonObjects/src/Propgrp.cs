/*
 * Holds one fixed-width text record of thirteen string fields spanning 214 characters and converts
 * it to and from its separate field values. Setters cut a value longer than its width; otherwise
 * they trim it or right-pad it with spaces, according to AutoTrimFields. Reading tRecBuffer joins
 * the fields in index order, each padded to its tFieldLength. Writing tRecBuffer slices the string
 * left to right with a cursor and feeds each piece back through tSetFieldValue. Field order,
 * widths and start columns live in parallel switch tables that tRecBuffer, tClearRec and tClone
 * depend on, so a change to one field must be made in every table and in its property setter.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable]
    public class Propgrp : IDisposable, IZalveroCommonObject
    {
        #region Attributes

        private bool _disposed = false;

        /// <summary>
        /// Total of the thirteen widths: 10+10+60+10+8+4+7+4+1+8+4+7+81 = 214.
        /// </summary>
        private short _fixedRecordLength = 214;
        /// <summary>
        /// Loop bound for tRecBuffer and tClearRec. It must equal the number of indexes the field
        /// tables answer, 0 to 12.
        /// </summary>
        private int _fieldCount = 13;

        /// <summary>
        /// All values, including Price, Qty and the date and time fields, are kept as text; nothing
        /// here checks that they are numeric or well formed.
        /// </summary>
        private String _groupCode = String.Empty;
        private String _canteenCode = String.Empty;
        private String _comments = String.Empty;
        private String _price = String.Empty;
        private String _modifiedDate = String.Empty;
        private String _modifiedTime = String.Empty;
        private String _modifiedID = String.Empty;
        private String _qty = String.Empty;
        private String _chargedYN = String.Empty;
        private String _createdDate = String.Empty;
        private String _createdTime = String.Empty;
        private String _createdID = String.Empty;
        private String _filler = String.Empty;

        #endregion

        #region Constructors

        public Propgrp()
        {
        }

        #endregion

        #region Destructors

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Sets the flag only. There are no other resources to release, and disposing is not used.
        /// </summary>
        private void Dispose(Boolean disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// False by default, so values are padded to full width until this is switched on.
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
                // The flag must change before the re-parse below, since each setter reads it.
                // Example: switching trimming off turns a Qty held as "5" into "5" padded to 4
                // characters once the record is rebuilt and re-read.
                _autoTrimFields = value;

                //force a resync on the record buffer with the new field formatting settings,
                //otherwise things go out of wack if you send something to and from the client.
                //You must set fields, then reference tRecBuffer.
                tRecBuffer = tRecBuffer;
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

        public String tRecBuffer
        {
            get
            {
                PrepAddToRecord();

                // Each value is padded to its width before joining, so fields stored trimmed still
                // land in their columns; for example, a Price of "9.50" occupies columns 80 to 89.
                for (Int16 i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(i), -1);
                    }
                }

                // A normal build is already 214 characters, so GetRecord returns it as is; a
                // shorter build would be space-padded to 214.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Starts the slice cursor at position 1; without this, the cursor would continue
                // from the last parse.
                PrepGetField(value);

                for (Int16 i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Reads tFieldLength(i) characters per field. A record shorter than 214
                        // fails on the first field that does not fit, and that field and all after
                        // it are set from an empty string. Example: a 100-character record fills
                        // fields 0 through 4, which end at column 97; ModifiedTime then needs
                        // columns 98 to 101, fails, and it and the rest are blanked.
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        tSetFieldValue(i, GetField(-1));
                    }
                }
            }
        }

        public String GroupCode
        {
            get
            {
                return _groupCode;
            }
            set
            {
                // A null value throws on this Length read. A value over 10 characters keeps its
                // first 10 as they are, untrimmed even when AutoTrimFields is set.
                if (value.Length > 10)
                {
                    _groupCode = value.Substring(0, 10);
                }
                else
                {
                    // The value fits the width, so it is trimmed or padded: "G1" becomes "G1"
                    // followed by eight spaces when AutoTrimFields is false.
                    _groupCode = GetAutoTrimmedField(value, 10);
                }
            }
        }

        public String CanteenCode
        {
            get
            {
                return _canteenCode;
            }
            set
            {
                if (value.Length > 10)
                {
                    _canteenCode = value.Substring(0, 10);
                }
                else
                {
                    _canteenCode = GetAutoTrimmedField(value, 10);
                }
            }
        }

        public String Comments
        {
            get
            {
                return _comments;
            }
            set
            {
                // Comments is the widest named field. Its width of 60 here must match
                // tFieldLength(2), or everything after it moves in the built record.
                if (value.Length > 60)
                {
                    _comments = value.Substring(0, 60);
                }
                else
                {
                    _comments = GetAutoTrimmedField(value, 60);
                }
            }
        }

        public String Price
        {
            get
            {
                return _price;
            }
            set
            {
                // Price is not parsed as a number; an 11-character string simply loses its last
                // character.
                if (value.Length > 10)
                {
                    _price = value.Substring(0, 10);
                }
                else
                {
                    _price = GetAutoTrimmedField(value, 10);
                }
            }
        }

        public String ModifiedDate
        {
            get
            {
                return _modifiedDate;
            }
            set
            {
                // Same cap-then-trim-or-pad rule with a width of 8; no date format is checked.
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

        public String ModifiedTime
        {
            get
            {
                return _modifiedTime;
            }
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

        public String ModifiedID
        {
            get
            {
                return _modifiedID;
            }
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

        public String Qty
        {
            get
            {
                return _qty;
            }
            set
            {
                if (value.Length > 4)
                {
                    _qty = value.Substring(0, 4);
                }
                else
                {
                    _qty = GetAutoTrimmedField(value, 4);
                }
            }
        }

        public String ChargedYN
        {
            get
            {
                return _chargedYN;
            }
            set
            {
                // One-character field: "Yes" is cut to "Y", and an empty value becomes a single
                // space unless trimming is on.
                if (value.Length > 1)
                {
                    _chargedYN = value.Substring(0, 1);
                }
                else
                {
                    _chargedYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public String CreatedDate
        {
            get
            {
                return _createdDate;
            }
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

        public String CreatedTime
        {
            get
            {
                return _createdTime;
            }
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

        public String CreatedID
        {
            get
            {
                return _createdID;
            }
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

        public String Filler
        {
            get
            {
                return _filler;
            }
            set
            {
                // A width of 81 pads the record out to 214 after CreatedID, which ends at column
                // 132.
                if (value.Length > 81)
                {
                    _filler = value.Substring(0, 81);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 81);
                }
            }
        }

        #endregion

        #region Public Functions

        //getters

        public String tFieldName(Int16 fieldNumber)
        {
            // Maps an index to a property name; anything outside 0 to 12 returns an empty string.
            switch (fieldNumber)
            {
                case 0:
                    return "GroupCode";
                case 1:
                    return "CanteenCode";
                case 2:
                    return "Comments";
                case 3:
                    return "Price";
                case 4:
                    return "ModifiedDate";
                case 5:
                    return "ModifiedTime";
                case 6:
                    return "ModifiedID";
                case 7:
                    return "Qty";
                case 8:
                    return "ChargedYN";
                case 9:
                    return "CreatedDate";
                case 10:
                    return "CreatedTime";
                case 11:
                    return "CreatedID";
                case 12:
                    return "Filler";
            }
            return String.Empty;
        }

        public Int16 tFieldByName(String fieldName)
        {
            // Case-sensitive reverse lookup of tFieldName; an unmatched name returns -1.
            switch (fieldName)
            {
                case "GroupCode":
                    return 0;
                case "CanteenCode":
                    return 1;
                case "Comments":
                    return 2;
                case "Price":
                    return 3;
                case "ModifiedDate":
                    return 4;
                case "ModifiedTime":
                    return 5;
                case "ModifiedID":
                    return 6;
                case "Qty":
                    return 7;
                case "ChargedYN":
                    return 8;
                case "CreatedDate":
                    return 9;
                case "CreatedTime":
                    return 10;
                case "CreatedID":
                    return 11;
                case "Filler":
                    return 12;
            }
            return -1;
        }

        public Int16 tFieldStartPosition(Int16 fieldNumber)
        {
            // Zero-based start columns, each the previous start plus the previous width; for
            // example, Qty starts at 102 + 7 = 109. An unknown index returns 0, the same as field
            // 0.
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 10;
                case 2:
                    return 20;
                case 3:
                    return 80;
                case 4:
                    return 90;
                case 5:
                    return 98;
                case 6:
                    return 102;
                case 7:
                    return 109;
                case 8:
                    return 113;
                case 9:
                    return 114;
                case 10:
                    return 122;
                case 11:
                    return 126;
                case 12:
                    return 133;
            }
            return 0;
        }

        public Int16 tFieldLength(Int16 fieldNumber)
        {
            // Widths that both the record builder and the parser rely on. An unknown index returns
            // 0.
            switch (fieldNumber)
            {
                case 0:
                    return 10;
                case 1:
                    return 10;
                case 2:
                    return 60;
                case 3:
                    return 10;
                case 4:
                    return 8;
                case 5:
                    return 4;
                case 6:
                    return 7;
                case 7:
                    return 4;
                case 8:
                    return 1;
                case 9:
                    return 8;
                case 10:
                    return 4;
                case 11:
                    return 7;
                case 12:
                    return 81;
            }
            return 0;
        }

        public String tGetFieldValue(Int16 fieldNumber)
        {
            // Returns the stored text, which is padded or trimmed according to AutoTrimFields at
            // the time it was set.
            switch (fieldNumber)
            {
                case 0:
                    return GroupCode;
                case 1:
                    return CanteenCode;
                case 2:
                    return Comments;
                case 3:
                    return Price;
                case 4:
                    return ModifiedDate;
                case 5:
                    return ModifiedTime;
                case 6:
                    return ModifiedID;
                case 7:
                    return Qty;
                case 8:
                    return ChargedYN;
                case 9:
                    return CreatedDate;
                case 10:
                    return CreatedTime;
                case 11:
                    return CreatedID;
                case 12:
                    return Filler;
            }
            return String.Empty;
        }

        //setters

        public void tSetFieldValue(Int16 fieldNumber, String fieldValue)
        {
            // Goes through the property setters, so width caps and trimming apply. An unknown
            // index does nothing.
            switch (fieldNumber)
            {
                case 0:
                    GroupCode = fieldValue;
                    return;
                case 1:
                    CanteenCode = fieldValue;
                    return;
                case 2:
                    Comments = fieldValue;
                    return;
                case 3:
                    Price = fieldValue;
                    return;
                case 4:
                    ModifiedDate = fieldValue;
                    return;
                case 5:
                    ModifiedTime = fieldValue;
                    return;
                case 6:
                    ModifiedID = fieldValue;
                    return;
                case 7:
                    Qty = fieldValue;
                    return;
                case 8:
                    ChargedYN = fieldValue;
                    return;
                case 9:
                    CreatedDate = fieldValue;
                    return;
                case 10:
                    CreatedTime = fieldValue;
                    return;
                case 11:
                    CreatedID = fieldValue;
                    return;
                case 12:
                    Filler = fieldValue;
                    return;
            }
        }

        public void tClearRec()
        {
            // Each field ends as spaces of its width, or empty when AutoTrimFields is true. The
            // flag itself is left unchanged.
            for (Int16 i = 0; i <= tFieldCount - 1; i++)
            {
                tSetFieldValue(i, String.Empty);
            }
        }

        public void tClone(Object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the short type name is compared. The copy then reads the source's
                    // tRecBuffer through reflection, using this type's property.
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        // The source's built record is parsed with this instance's AutoTrimFields,
                        // so trimming follows the target, not the source.
                        tRecBuffer = (string)(GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
                    }
                    else
                    {
                        // A null source, a type with another name, or any exception from the copy
                        // leaves every field blank through an empty buffer.
                        tRecBuffer = String.Empty;
                    }
                }
                else
                {
                    tRecBuffer = String.Empty;
                }
            }
            catch
            {
                tRecBuffer = String.Empty;
            }
        }

        #endregion

        #region Private Functions

        /// <summary>
        /// Reached only for values no longer than fieldLength. Trim removes whitespace at both
        /// ends, and PadRight adds spaces up to the width.
        /// </summary>
        private String GetAutoTrimmedField(String fieldValue, Int16 fieldLength)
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
        /// Build buffer shared across calls. PrepAddToRecord clears it at the start of each
        /// tRecBuffer read.
        /// </summary>
        private String _recordToBuild = String.Empty;
        private void PrepAddToRecord()
        {
            _recordToBuild = String.Empty;
        }
        /// <summary>
        /// tRecBuffer passes -1, so pieces it has already padded are appended unchanged.
        /// </summary>
        private void AddToRecord(String field, Int16 fieldLength)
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

        private String _recordToSplit = String.Empty;
        /// <summary>
        /// One-based read position. It is 0 before any parse and -1 once the record is exhausted or
        /// a slice has failed, after which GetField returns empty strings.
        /// </summary>
        private Int16 _nextStartField = 0;
        private void PrepGetField(String entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }
        private String GetField(Int16 fieldLength)
        {
            String field = String.Empty;

            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Substring takes a zero-based start, hence the minus one. An out-of-range
                        // slice throws and is handled by the catch.
                        field = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // A full 214-character record leaves the cursor at 215 after Filler, so it
                        // is set to -1.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // A zero or negative length reads the remainder of the record in one
                        // piece.
                        field = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Any failure ends the parse: this field and every later one read as empty.
                _nextStartField = -1;
                return String.Empty;
            }
            return field;
        }

        private String GetRecord(Int16 smallestLength)
        {
            String theRecord = String.Empty;
            // Only a build shorter than smallestLength is padded; a longer one is returned whole.
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    theRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    theRecord = _recordToBuild.ToString();
                }
            }
            else
            {
                theRecord = _recordToBuild;
            }
            return theRecord;
        }

        #endregion
    }
}
