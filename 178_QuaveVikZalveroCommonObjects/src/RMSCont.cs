/*
 * Maps a 360-character fixed-width text record, plus an optional variable tail, to sixteen string
 * properties and back. Field numbers 0 to 15 index parallel lookup tables for name, zero-based
 * start offset and width, and tGetFieldValue and tSetFieldValue route those numbers to the
 * properties. Reading tRecBuffer pads each fixed field to its width and concatenates the fields in
 * number order, then appends VarPortion unpadded. Writing tRecBuffer walks the same order and cuts
 * consecutive slices from a one-based cursor. Property setters cut over-long input to the field
 * width and otherwise trim or right-pad it according to AutoTrimFields, so changing that flag
 * re-parses the current buffer.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable]
    public class RMSCont : IDisposable, IZalveroCommonObject
    {
        private bool _disposed;
        /// <summary>
        /// Width of the fixed part of the record. It equals the sum of the fifteen fixed widths in
        /// tFieldLength (20+2+11+5+100+6+8+4+7+8+4+7+1+32+145 = 360) and also the start offset
        /// given for VarPortion. GetRecord pads shorter output up to this width.
        /// </summary>
        private short _fixedRecordLength = 360;
        /// <summary>
        /// Number of fields, numbered 0 through 15; the tRecBuffer loops run from 0 to this value
        /// minus one.
        /// </summary>
        private int _fieldCount = 16;
        private string _caseNumber = string.Empty;
        private string _caseType = string.Empty;
        private string _sSN = string.Empty;
        private string _infoType = string.Empty;
        private string _contactInfo = string.Empty;
        private string _phoneExt = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdID = string.Empty;
        private string _primaryIndicator = string.Empty;
        private string _contactID = string.Empty;
        private string _filler = string.Empty;
        /// <summary>
        /// Variable tail that follows the fixed part. Unlike the other fields, it is stored exactly
        /// as given and is never cut, trimmed or padded.
        /// </summary>
        private string _varPortion = string.Empty;
        /// <summary>
        /// When true, setters store values with surrounding whitespace trimmed. When false, which
        /// is the default, values shorter than the field width are right-padded with spaces.
        /// </summary>
        private bool _autoTrimFields;
        /// <summary>
        /// Parsing state: the record being split and the one-based position of its next slice, or
        /// -1 once the end is passed or a slice fails. Both are rewritten on each tRecBuffer
        /// assignment, so concurrent parses on one instance would share them.
        /// </summary>
        private string _recordToSplit;
        private short _nextStartField;
        /// <summary>
        /// Accumulator for the record being built; PrepAddToRecord resets it at the start of each
        /// tRecBuffer read.
        /// </summary>
        private string _recordToBuild;

        public RMSCont()
            : base()
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only sets the disposed flag the first time it runs. No resources are released, and no
        /// member of this class reads the flag, so the object keeps working after Dispose.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if(!this._disposed)
            {
                this._disposed = true;
            }
        }

        /// <summary>
        /// Returns the property name for a field number, or an empty string outside 0-15.
        /// tRecBuffer compares these names to "VarPortion" to decide how each field is handled, so
        /// renaming that entry changes how records are built and parsed.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "CaseNumber";
                case 1:
                    return "CaseType";
                case 2:
                    return "SSN";
                case 3:
                    return "InfoType";
                case 4:
                    return "ContactInfo";
                case 5:
                    return "PhoneExt";
                case 6:
                    return "ModifiedDate";
                case 7:
                    return "ModifiedTime";
                case 8:
                    return "ModifiedID";
                case 9:
                    return "CreatedDate";
                case 10:
                    return "CreatedTime";
                case 11:
                    return "CreatedID";
                case 12:
                    return "PrimaryIndicator";
                case 13:
                    return "ContactID";
                case 14:
                    return "Filler";
                case 15:
                    return "VarPortion";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Inverse of tFieldName, using an exact, case-sensitive match; any unknown name, such as
        /// "caseNumber", gives -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "CaseNumber":
                    return 0;
                case "CaseType":
                    return 1;
                case "SSN":
                    return 2;
                case "InfoType":
                    return 3;
                case "ContactInfo":
                    return 4;
                case "PhoneExt":
                    return 5;
                case "ModifiedDate":
                    return 6;
                case "ModifiedTime":
                    return 7;
                case "ModifiedID":
                    return 8;
                case "CreatedDate":
                    return 9;
                case "CreatedTime":
                    return 10;
                case "CreatedID":
                    return 11;
                case "PrimaryIndicator":
                    return 12;
                case "ContactID":
                    return 13;
                case "Filler":
                    return 14;
                case "VarPortion":
                    return 15;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Zero-based offset of each field within the record. Each entry is the previous start plus
        /// the previous width; for example, SSN starts at 20 + 2 = 22. tRecBuffer does not read
        /// this table and instead derives positions from the widths in order. Unknown numbers
        /// return 0, the same as field 0.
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
                    return 33;
                case 4:
                    return 38;
                case 5:
                    return 138;
                case 6:
                    return 144;
                case 7:
                    return 152;
                case 8:
                    return 156;
                case 9:
                    return 163;
                case 10:
                    return 171;
                case 11:
                    return 175;
                case 12:
                    return 182;
                case 13:
                    return 183;
                case 14:
                    return 215;
                case 15:
                    return 360;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Width of each field, used both to pad on output and to slice on input; out-of-range
        /// numbers give 0. tRecBuffer never reads VarPortion's entry, because it appends and slices
        /// that field without a length.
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
                    return 11;
                case 3:
                    return 5;
                case 4:
                    return 100;
                case 5:
                    return 6;
                case 6:
                    return 8;
                case 7:
                    return 4;
                case 8:
                    return 7;
                case 9:
                    return 8;
                case 10:
                    return 4;
                case 11:
                    return 7;
                case 12:
                    return 1;
                case 13:
                    return 32;
                case 14:
                    return 145;
                case 15:
                    return 16024;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Reads through the property, so a value comes back as it was stored: trimmed or padded
        /// according to the AutoTrimFields setting at the time it was set.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return this.CaseNumber;
                case 1:
                    return this.CaseType;
                case 2:
                    return this.SSN;
                case 3:
                    return this.InfoType;
                case 4:
                    return this.ContactInfo;
                case 5:
                    return this.PhoneExt;
                case 6:
                    return this.ModifiedDate;
                case 7:
                    return this.ModifiedTime;
                case 8:
                    return this.ModifiedID;
                case 9:
                    return this.CreatedDate;
                case 10:
                    return this.CreatedTime;
                case 11:
                    return this.CreatedID;
                case 12:
                    return this.PrimaryIndicator;
                case 13:
                    return this.ContactID;
                case 14:
                    return this.Filler;
                case 15:
                    return this.VarPortion;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Writes through the property setter, so width limits and trimming apply. Numbers outside
        /// 0-15 change nothing.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    this.CaseNumber = fieldValue;
                    break;
                case 1:
                    this.CaseType = fieldValue;
                    break;
                case 2:
                    this.SSN = fieldValue;
                    break;
                case 3:
                    this.InfoType = fieldValue;
                    break;
                case 4:
                    this.ContactInfo = fieldValue;
                    break;
                case 5:
                    this.PhoneExt = fieldValue;
                    break;
                case 6:
                    this.ModifiedDate = fieldValue;
                    break;
                case 7:
                    this.ModifiedTime = fieldValue;
                    break;
                case 8:
                    this.ModifiedID = fieldValue;
                    break;
                case 9:
                    this.CreatedDate = fieldValue;
                    break;
                case 10:
                    this.CreatedTime = fieldValue;
                    break;
                case 11:
                    this.CreatedID = fieldValue;
                    break;
                case 12:
                    this.PrimaryIndicator = fieldValue;
                    break;
                case 13:
                    this.ContactID = fieldValue;
                    break;
                case 14:
                    this.Filler = fieldValue;
                    break;
                case 15:
                    this.VarPortion = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Assigns an empty string to each field through its setter. With AutoTrimFields off, the
        /// fixed fields therefore become runs of spaces as wide as the field, not empty strings.
        /// </summary>
        public void tClearRec()
        {
            for (short i = 0; i <= this.tFieldCount; i++)
            {
                this.tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        /// Copies another record by passing its tRecBuffer string into this one. The type check
        /// compares only the simple type Name, not the namespace or assembly. A null source, a
        /// different type name, or any exception during the reflective read all lead to assigning
        /// an empty buffer, which blanks every field.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if ((sourceRecObj) != null)
                {
                    if ((sourceRecObj.GetType().Name == this.GetType().Name))
                    {
                        // The PropertyInfo comes from this type and is applied to the source
                        // object. If the source is a same-named type from another namespace,
                        // GetValue throws, and the catch below blanks the record.
                        this.tRecBuffer = ((string)(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null)));
                    }
                    else
                    {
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

        public bool AutoTrimFields
        {
            get
            {
                return this._autoTrimFields;
            }
            set
            {
                this._autoTrimFields = value;
                // Assigning the buffer to itself builds the record string and then re-parses it,
                // so every stored field passes through its setter again under the new mode.
                // Switching the flag on turns "AB  " into "AB"; switching it off pads "AB" back
                // out to the field width.
                this.tRecBuffer = this.tRecBuffer;
            }
        }

        public int tFieldCount
        {
            get
            {
                return this._fieldCount;
            }
        }

        public short tFixedRecLen
        {
            get
            {
                return this._fixedRecordLength;
            }
        }

        public string tRecBuffer
        {
            get
            {
                // Starts from an empty accumulator so output from an earlier read is not carried
                // over.
                this.PrepAddToRecord();
                for (short i = 0; i <= this.tFieldCount - 1; i++)
                {
                    if ((this.tFieldName(i) != "VarPortion"))
                    {
                        // Each fixed field is padded to its width here, so AddToRecord receives -1
                        // and adds no further padding. The padded value is exactly the width,
                        // because the setters never store more than the width.
                        this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
                    }
                    else
                    {
                        if ((this.tFieldName(i) == "VarPortion"))
                        {
                            // VarPortion is appended as is, so the record length is 360 plus the
                            // length of VarPortion.
                            this.AddToRecord(this.tGetFieldValue(i), -1);
                        }
                    }
                }
                // Pads the result to at least 360 characters. A record with a non-empty VarPortion
                // is longer and is returned whole.
                return this.GetRecord(this.tFixedRecLen);
            }
            set
            {
                // Sets the cursor to position 1; GetField subtracts one when it slices.
                this.PrepGetField(value);
                for (short i = 0; i <= this.tFieldCount - 1; i++)
                {
                    if ((this.tFieldName(i) != "VarPortion"))
                    {
                        // Each fixed field takes the next slice of its width. If the input is too
                        // short for a field, that field and every later one receive empty strings,
                        // which the setters pad with spaces when AutoTrimFields is off. For a
                        // 100-character input, fields 0-3 fill positions 1-38, and ContactInfo,
                        // which needs positions 39-138, is blanked along with everything after it.
                        this.tSetFieldValue(i, this.GetField(this.tFieldLength(i)));
                    }
                    else
                    {
                        if ((this.tFieldName(i) == "VarPortion"))
                        {
                            // VarPortion takes whatever follows position 360. A 360-character
                            // input leaves the cursor at 361, which is past the end, so the cursor
                            // is set to -1 and VarPortion becomes empty. A 365-character input
                            // gives VarPortion the last 5 characters.
                            this.tSetFieldValue(i, this.GetField(-1));
                        }
                    }
                }
            }
        }

        public string CaseNumber
        {
            get
            {
                return this._caseNumber;
            }
            set
            {
                // Input longer than 20 characters is cut to its first 20 without trimming, even
                // when AutoTrimFields is on. Shorter input is trimmed or padded. The value must
                // not be null, because its Length is read first. The fixed-field setters below
                // follow the same rule with their own widths.
                if ((value.Length > 20))
                {
                    this._caseNumber = value.Substring(0, 20);
                }
                else
                {
                    this._caseNumber = this.GetAutoTrimmedField(value, 20);
                }
            }
        }

        public string CaseType
        {
            get
            {
                return this._caseType;
            }
            set
            {
                if ((value.Length > 2))
                {
                    this._caseType = value.Substring(0, 2);
                }
                else
                {
                    this._caseType = this.GetAutoTrimmedField(value, 2);
                }
            }
        }

        public string SSN
        {
            get
            {
                return this._sSN;
            }
            set
            {
                if ((value.Length > 11))
                {
                    this._sSN = value.Substring(0, 11);
                }
                else
                {
                    this._sSN = this.GetAutoTrimmedField(value, 11);
                }
            }
        }

        public string InfoType
        {
            get
            {
                return this._infoType;
            }
            set
            {
                if ((value.Length > 5))
                {
                    this._infoType = value.Substring(0, 5);
                }
                else
                {
                    this._infoType = this.GetAutoTrimmedField(value, 5);
                }
            }
        }

        public string ContactInfo
        {
            get
            {
                return this._contactInfo;
            }
            set
            {
                if ((value.Length > 100))
                {
                    this._contactInfo = value.Substring(0, 100);
                }
                else
                {
                    this._contactInfo = this.GetAutoTrimmedField(value, 100);
                }
            }
        }

        public string PhoneExt
        {
            get
            {
                return this._phoneExt;
            }
            set
            {
                if ((value.Length > 6))
                {
                    this._phoneExt = value.Substring(0, 6);
                }
                else
                {
                    this._phoneExt = this.GetAutoTrimmedField(value, 6);
                }
            }
        }

        public string ModifiedDate
        {
            get
            {
                return this._modifiedDate;
            }
            set
            {
                if ((value.Length > 8))
                {
                    this._modifiedDate = value.Substring(0, 8);
                }
                else
                {
                    this._modifiedDate = this.GetAutoTrimmedField(value, 8);
                }
            }
        }

        public string ModifiedTime
        {
            get
            {
                return this._modifiedTime;
            }
            set
            {
                if ((value.Length > 4))
                {
                    this._modifiedTime = value.Substring(0, 4);
                }
                else
                {
                    this._modifiedTime = this.GetAutoTrimmedField(value, 4);
                }
            }
        }

        public string ModifiedID
        {
            get
            {
                return this._modifiedID;
            }
            set
            {
                if ((value.Length > 7))
                {
                    this._modifiedID = value.Substring(0, 7);
                }
                else
                {
                    this._modifiedID = this.GetAutoTrimmedField(value, 7);
                }
            }
        }

        public string CreatedDate
        {
            get
            {
                return this._createdDate;
            }
            set
            {
                if ((value.Length > 8))
                {
                    this._createdDate = value.Substring(0, 8);
                }
                else
                {
                    this._createdDate = this.GetAutoTrimmedField(value, 8);
                }
            }
        }

        public string CreatedTime
        {
            get
            {
                return this._createdTime;
            }
            set
            {
                if ((value.Length > 4))
                {
                    this._createdTime = value.Substring(0, 4);
                }
                else
                {
                    this._createdTime = this.GetAutoTrimmedField(value, 4);
                }
            }
        }

        public string CreatedID
        {
            get
            {
                return this._createdID;
            }
            set
            {
                if ((value.Length > 7))
                {
                    this._createdID = value.Substring(0, 7);
                }
                else
                {
                    this._createdID = this.GetAutoTrimmedField(value, 7);
                }
            }
        }

        public string PrimaryIndicator
        {
            get
            {
                return this._primaryIndicator;
            }
            set
            {
                if ((value.Length > 1))
                {
                    this._primaryIndicator = value.Substring(0, 1);
                }
                else
                {
                    this._primaryIndicator = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string ContactID
        {
            get
            {
                return this._contactID;
            }
            set
            {
                if ((value.Length > 32))
                {
                    this._contactID = value.Substring(0, 32);
                }
                else
                {
                    this._contactID = this.GetAutoTrimmedField(value, 32);
                }
            }
        }

        public string Filler
        {
            get
            {
                return this._filler;
            }
            set
            {
                // Filler covers the last 145 characters of the fixed part, positions 216-360
                // counted from one.
                if ((value.Length > 145))
                {
                    this._filler = value.Substring(0, 145);
                }
                else
                {
                    this._filler = this.GetAutoTrimmedField(value, 145);
                }
            }
        }

        public string VarPortion
        {
            get
            {
                return this._varPortion;
            }
            set
            {
                // No length limit and no trimming. A null value is stored as given, and the string
                // concatenation in AddToRecord then treats it as empty.
                this._varPortion = value;
            }
        }

        /// <summary>
        /// Applies the AutoTrimFields mode to a value that already fits its width. Trim removes
        /// whitespace at both ends; PadRight fills to the width with spaces, so "42" with width 5
        /// becomes "42   ".
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if ((this._autoTrimFields == true))
            {
                return fieldValue.Trim();
            }
            else
            {
                return fieldValue.PadRight(fieldLength);
            }
        }

        private void PrepAddToRecord()
        {
            this._recordToBuild = string.Empty;
        }

        /// <summary>
        /// Appends a field to the record being built. A positive fieldLength pads the field to that
        /// length; zero or a negative value appends it unchanged.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            if ((fieldLength > 0))
            {
                this._recordToBuild = (this._recordToBuild + field.PadRight(fieldLength));
            }
            else
            {
                this._recordToBuild = (this._recordToBuild + field);
            }
        }

        /// <summary>
        /// Must run before a series of GetField calls, because it resets a cursor that an earlier
        /// parse may have left at -1.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            this._recordToSplit = entireRecord;
            this._nextStartField = 1;
        }

        /// <summary>
        /// Returns the next slice and advances the one-based cursor. When fieldLength is zero or
        /// negative, it returns everything from the cursor to the end. Once the cursor is -1, every
        /// call returns an empty string.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string value = string.Empty;
            try
            {
                if ((this._nextStartField > 0))
                {
                    if ((fieldLength > 0))
                    {
                        // Substring throws when the slice runs past the end, so the catch returns
                        // an empty string instead of a partial field.
                        value = this._recordToSplit.Substring((this._nextStartField - 1), fieldLength);
                        this._nextStartField += fieldLength;
                        // A slice that ends exactly on the last character also ends parsing, so a
                        // following tail read returns nothing.
                        if ((this._nextStartField > this._recordToSplit.Length))
                        {
                            this._nextStartField = -1;
                        }
                    }
                    else
                    {
                        value = this._recordToSplit.Substring((this._nextStartField - 1));
                        this._nextStartField = -1;
                    }
                }
            }
            catch
            {
                // A null record also reaches this catch, so a null buffer blanks every field.
                this._nextStartField = -1;
                return string.Empty;
            }
            return value;
        }

        /// <summary>
        /// Pads the built record up to smallestLength. Records at or above that length are returned
        /// unchanged, as is any record when smallestLength is not positive. The Substring never
        /// removes characters, because it runs on a string already padded to exactly that length.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string record = string.Empty;
            if ((this._recordToBuild.Length < smallestLength))
            {
                if ((smallestLength > 0))
                {
                    record = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    record = this._recordToBuild;
                }
            }
            else
            {
                record = this._recordToBuild;
            }
            return record;
        }
    }
}
