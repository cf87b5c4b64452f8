/*
 * Holds one fixed-width text record of 15 named string fields and converts it to and from a single
 * 4076-character string. Four parallel switch tables (name, index, start position, length)
 * describe the layout, and tGetFieldValue/tSetFieldValue route each index to its property. Reading
 * tRecBuffer builds the string field by field through PrepAddToRecord, AddToRecord and GetRecord.
 * Writing it splits the string in the same order through PrepGetField and GetField, which share a
 * cursor and must be called in field order. Each property setter enforces its field's width and
 * applies the AutoTrimFields mode, so every path into a field gets the same treatment.
 */
using System;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Fields are addressed either by property name or by index 0 to 14. The index order is the
    /// order in which they sit in the record string.
    /// </summary>
    [Serializable()]
    public class PCaution : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Equals the sum of all 15 field lengths: 3+10+10+1+1+4+1+8+4+7+8+4+7+3900+108 = 4076.
        /// Filler's start position (3968) plus its length (108) also gives 4076.
        /// </summary>
        private short _fixedRecordLength = 4076;
        /// <summary>
        /// Matches the switch cases 0 to 14 used by every field-index method. The loops in
        /// tRecBuffer and tClearRec use it as their bound.
        /// </summary>
        private int _fieldCount = 15;
        /// <summary>
        /// Each backing field holds either a trimmed value or one padded to its field width,
        /// depending on _autoTrimFields when it was last set. No backing field is ever longer than
        /// its width.
        /// </summary>
        private string _jur = String.Empty;
        private string _siteNum = String.Empty;
        private string _agencyID = String.Empty;
        private string _serviceType = String.Empty;
        private string _textType = String.Empty;
        private string _ordinal = String.Empty;
        private string _privateYN = String.Empty;
        private string _createDate = String.Empty;
        private string _createTime = String.Empty;
        private string _createID = String.Empty;
        private string _modifiedDate = String.Empty;
        private string _modifiedTime = String.Empty;
        private string _modifiedID = String.Empty;
        private string _text = String.Empty;
        private string _filler = String.Empty;
        private bool _disposed = false;
        /// <summary>
        /// Defaults to false, so values are padded to their field width unless trimming is switched
        /// on.
        /// </summary>
        private bool _autoTrimFields;
        /// <summary>
        /// Holds the record being parsed by the tRecBuffer setter. GetField reads it from the
        /// _nextStartField cursor.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// A 1-based position in _recordToSplit; PrepGetField sets it to 1. It is set to -1 once
        /// the record is used up or a read fails, and after that GetField returns only empty
        /// strings. Its largest value, 4077, fits in a short.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Accumulator for the tRecBuffer getter. PrepAddToRecord empties it, and AddToRecord
        /// appends to it.
        /// </summary>
        private string _recordToBuild;

        public PCaution()
        {
        }

        /// <summary>
        /// Runs the private overload with true and then asks the garbage collector to skip
        /// finalization for this instance.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            // The guard means repeated Dispose calls set the flag only once.
            if (!this._disposed)
            {
                this._disposed = true;
            }
        }

        /// <summary>
        /// Changing the mode re-applies it to values already stored, not only to later assignments.
        /// </summary>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                // Builds the current record and parses it straight back, so every field passes
                // through its setter again under the new mode. Example: Jur stored as "AB" with
                // trimming on becomes "AB " when trimming is switched off. Trimming also strips
                // leading spaces, so " 12" turned on and then off again becomes "12 ".
                this.tRecBuffer = this.tRecBuffer;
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

        /// <summary>
        /// The getter serializes all fields into one string, and the setter parses such a string
        /// back into the fields. Both use the layout tables and walk the fields in index order.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                string returnValue = String.Empty;

                // This must come first, because AddToRecord only appends. Without the reset, each
                // read would extend the string built by the previous one.
                this.PrepAddToRecord();

                // Field order here sets each field's position in the output, and it has to match
                // the start positions returned by tFieldStartPosition.
                for (short i = 0; i <= this.tFieldCount - 1; i++)
                {
                    if (this.tFieldName(i) != "VarPortion")
                    {
                        // None of the names for indexes 0 to 14 is VarPortion, so every field
                        // takes this branch. Each value is padded to its width. No stored value
                        // exceeds its width, so each field adds exactly tFieldLength characters.
                        this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
                    }
                    else if (this.tFieldName(i) == "VarPortion")
                    {
                        this.AddToRecord(this.tGetFieldValue(i), -1);
                    }
                }

                // By this point _recordToBuild is already 4076 characters long, so GetRecord
                // returns it unchanged.
                return GetRecord(this.tFixedRecLen);
            }
            set
            {
                // Resets the parse cursor to position 1. Without this, a second assignment would
                // continue from where the previous parse stopped.
                this.PrepGetField(value);

                for (short i = 0; i <= this.tFieldCount - 1; i++)
                {
                    if (this.tFieldName(i) != "VarPortion")
                    {
                        // Each GetField call consumes the next tFieldLength characters. The loop
                        // must therefore visit fields in index order, or values would land in the
                        // wrong properties. A record shorter than 4076 leaves later fields empty;
                        // characters past 4076 are ignored.
                        this.tSetFieldValue(i, this.GetField(this.tFieldLength(i)));
                    }
                    else if (this.tFieldName(i) == "VarPortion")
                    {
                        this.tSetFieldValue(i, this.GetField(-1));
                    }
                }
            }
        }

        /// <summary>
        /// A value longer than 3 characters is cut to its first 3 characters as given, without
        /// trimming. A shorter value is trimmed or padded to 3 according to AutoTrimFields. A null
        /// value throws when its Length is read.
        /// </summary>
        public String Jur
        {
            get { return _jur; }
            set
            {
                if (value.Length > 3)
                {
                    // The cut value is exactly the field width, so padding would not change it.
                    _jur = value.Substring(0, 3);
                }
                else
                {
                    // Example: "AB" is stored as "AB " when trimming is off, and as "AB" when it
                    // is on.
                    _jur = this.GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Same rule as Jur with a width of 10, which matches tFieldLength(1).
        /// </summary>
        public String SiteNum
        {
            get { return _siteNum; }
            set
            {
                if (value.Length > 10)
                {
                    _siteNum = value.Substring(0, 10);
                }
                else
                {
                    _siteNum = this.GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// Same rule with a width of 10, which matches tFieldLength(2).
        /// </summary>
        public String AgencyID
        {
            get { return _agencyID; }
            set
            {
                if (value.Length > 10)
                {
                    _agencyID = value.Substring(0, 10);
                }
                else
                {
                    _agencyID = this.GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// Width 1, matching tFieldLength(3). Any longer value keeps only its first character.
        /// </summary>
        public String ServiceType
        {
            get { return _serviceType; }
            set
            {
                if (value.Length > 1)
                {
                    _serviceType = value.Substring(0, 1);
                }
                else
                {
                    _serviceType = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Width 1, matching tFieldLength(4).
        /// </summary>
        public String TextType
        {
            get { return _textType; }
            set
            {
                if (value.Length > 1)
                {
                    _textType = value.Substring(0, 1);
                }
                else
                {
                    _textType = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Width 4, matching tFieldLength(5).
        /// </summary>
        public String Ordinal
        {
            get { return _ordinal; }
            set
            {
                if (value.Length > 4)
                {
                    _ordinal = value.Substring(0, 4);
                }
                else
                {
                    _ordinal = this.GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// Width 1, matching tFieldLength(6).
        /// </summary>
        public String PrivateYN
        {
            get { return _privateYN; }
            set
            {
                if (value.Length > 1)
                {
                    _privateYN = value.Substring(0, 1);
                }
                else
                {
                    _privateYN = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Width 8, matching tFieldLength(7). The value is stored as text, and its content is not
        /// checked.
        /// </summary>
        public String CreateDate
        {
            get { return _createDate; }
            set
            {
                if (value.Length > 8)
                {
                    _createDate = value.Substring(0, 8);
                }
                else
                {
                    _createDate = this.GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>
        /// Width 4, matching tFieldLength(8).
        /// </summary>
        public String CreateTime
        {
            get { return _createTime; }
            set
            {
                if (value.Length > 4)
                {
                    _createTime = value.Substring(0, 4);
                }
                else
                {
                    _createTime = this.GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// Width 7, matching tFieldLength(9).
        /// </summary>
        public String CreateID
        {
            get { return _createID; }
            set
            {
                if (value.Length > 7)
                {
                    _createID = value.Substring(0, 7);
                }
                else
                {
                    _createID = this.GetAutoTrimmedField(value, 7);
                }
            }
        }

        /// <summary>
        /// Width 8, matching tFieldLength(10).
        /// </summary>
        public String ModifiedDate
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
                    _modifiedDate = this.GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>
        /// Width 4, matching tFieldLength(11).
        /// </summary>
        public String ModifiedTime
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
                    _modifiedTime = this.GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// Width 7, matching tFieldLength(12).
        /// </summary>
        public String ModifiedID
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
                    _modifiedID = this.GetAutoTrimmedField(value, 7);
                }
            }
        }

        /// <summary>
        /// The widest field at 3900 characters, starting at offset 68. Longer input is cut to its
        /// first 3900 characters.
        /// </summary>
        public String Text
        {
            get { return _text; }
            set
            {
                if (value.Length > 3900)
                {
                    _text = value.Substring(0, 3900);
                }
                else
                {
                    _text = this.GetAutoTrimmedField(value, 3900);
                }
            }
        }

        /// <summary>
        /// Width 108, the last field in the record, covering offsets 3968 to 4075.
        /// </summary>
        public String Filler
        {
            get { return _filler; }
            set
            {
                if (value.Length > 108)
                {
                    _filler = value.Substring(0, 108);
                }
                else
                {
                    _filler = this.GetAutoTrimmedField(value, 108);
                }
            }
        }

        /// <summary>
        /// Maps an index to its property name. Any index outside 0 to 14 gives an empty string, so
        /// callers can test for that.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            string returnValue = String.Empty;

            switch (fieldNumber)
            {
                case 0:
                    {
                        returnValue = "Jur";
                        break;
                    }
                case 1:
                    {
                        returnValue = "SiteNum";
                        break;
                    }
                case 2:
                    {
                        returnValue = "AgencyID";
                        break;
                    }
                case 3:
                    {
                        returnValue = "ServiceType";
                        break;
                    }
                case 4:
                    {
                        returnValue = "TextType";
                        break;
                    }
                case 5:
                    {
                        returnValue = "Ordinal";
                        break;
                    }
                case 6:
                    {
                        returnValue = "PrivateYN";
                        break;
                    }
                case 7:
                    {
                        returnValue = "CreateDate";
                        break;
                    }
                case 8:
                    {
                        returnValue = "CreateTime";
                        break;
                    }
                case 9:
                    {
                        returnValue = "CreateID";
                        break;
                    }
                case 10:
                    {
                        returnValue = "ModifiedDate";
                        break;
                    }
                case 11:
                    {
                        returnValue = "ModifiedTime";
                        break;
                    }
                case 12:
                    {
                        returnValue = "ModifiedID";
                        break;
                    }
                case 13:
                    {
                        returnValue = "Text";
                        break;
                    }
                case 14:
                    {
                        returnValue = "Filler";
                        break;
                    }
                default:
                    {
                        returnValue = String.Empty;
                        break;
                    }
            }
            return returnValue;
        }

        /// <summary>
        /// The inverse of tFieldName, and it is case-sensitive: "jur" does not match "Jur".
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            short returnValue = 0;

            switch (fieldName)
            {
                case "Jur":
                    {
                        returnValue = 0;
                        break;
                    }
                case "SiteNum":
                    {
                        returnValue = 1;
                        break;
                    }
                case "AgencyID":
                    {
                        returnValue = 2;
                        break;
                    }
                case "ServiceType":
                    {
                        returnValue = 3;
                        break;
                    }
                case "TextType":
                    {
                        returnValue = 4;
                        break;
                    }
                case "Ordinal":
                    {
                        returnValue = 5;
                        break;
                    }
                case "PrivateYN":
                    {
                        returnValue = 6;
                        break;
                    }
                case "CreateDate":
                    {
                        returnValue = 7;
                        break;
                    }
                case "CreateTime":
                    {
                        returnValue = 8;
                        break;
                    }
                case "CreateID":
                    {
                        returnValue = 9;
                        break;
                    }
                case "ModifiedDate":
                    {
                        returnValue = 10;
                        break;
                    }
                case "ModifiedTime":
                    {
                        returnValue = 11;
                        break;
                    }
                case "ModifiedID":
                    {
                        returnValue = 12;
                        break;
                    }
                case "Text":
                    {
                        returnValue = 13;
                        break;
                    }
                case "Filler":
                    {
                        returnValue = 14;
                        break;
                    }
                default:
                    {
                        // An unknown name gives -1, which the index-based methods treat as
                        // unknown. They return empty or 0, or do nothing.
                        returnValue = -1;
                        break;
                    }
            }
            return returnValue;
        }

        /// <summary>
        /// Gives 0-based offsets, each equal to the previous offset plus the previous length: Jur 0
        /// + 3 gives SiteNum 3, SiteNum 3 + 10 gives AgencyID 13, and so on. GetField uses a
        /// 1-based cursor instead, so offset = cursor - 1.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            short returnValue = 0;

            switch (fieldNumber)
            {
                case 0:
                    {
                        returnValue = 0;
                        break;
                    }
                case 1:
                    {
                        returnValue = 3;
                        break;
                    }
                case 2:
                    {
                        returnValue = 13;
                        break;
                    }
                case 3:
                    {
                        returnValue = 23;
                        break;
                    }
                case 4:
                    {
                        returnValue = 24;
                        break;
                    }
                case 5:
                    {
                        returnValue = 25;
                        break;
                    }
                case 6:
                    {
                        returnValue = 29;
                        break;
                    }
                case 7:
                    {
                        returnValue = 30;
                        break;
                    }
                case 8:
                    {
                        returnValue = 38;
                        break;
                    }
                case 9:
                    {
                        returnValue = 42;
                        break;
                    }
                case 10:
                    {
                        returnValue = 49;
                        break;
                    }
                case 11:
                    {
                        returnValue = 57;
                        break;
                    }
                case 12:
                    {
                        returnValue = 61;
                        break;
                    }
                case 13:
                    {
                        returnValue = 68;
                        break;
                    }
                case 14:
                    {
                        returnValue = 3968;
                        break;
                    }
                default:
                    {
                        // An unknown index also returns 0, which is the same as Jur's real offset.
                        // A caller cannot tell the two apart from this value alone.
                        returnValue = 0;
                        break;
                    }
            }
            return returnValue;
        }

        /// <summary>
        /// These widths drive both padding in the getter and slicing in the setter. Each must equal
        /// the limit in the matching property setter, or the record layout would shift.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            short returnValue = 0;

            switch (fieldNumber)
            {
                case 0:
                    {
                        returnValue = 3;
                        break;
                    }
                case 1:
                    {
                        returnValue = 10;
                        break;
                    }
                case 2:
                    {
                        returnValue = 10;
                        break;
                    }
                case 3:
                    {
                        returnValue = 1;
                        break;
                    }
                case 4:
                    {
                        returnValue = 1;
                        break;
                    }
                case 5:
                    {
                        returnValue = 4;
                        break;
                    }
                case 6:
                    {
                        returnValue = 1;
                        break;
                    }
                case 7:
                    {
                        returnValue = 8;
                        break;
                    }
                case 8:
                    {
                        returnValue = 4;
                        break;
                    }
                case 9:
                    {
                        returnValue = 7;
                        break;
                    }
                case 10:
                    {
                        returnValue = 8;
                        break;
                    }
                case 11:
                    {
                        returnValue = 4;
                        break;
                    }
                case 12:
                    {
                        returnValue = 7;
                        break;
                    }
                case 13:
                    {
                        returnValue = 3900;
                        break;
                    }
                case 14:
                    {
                        returnValue = 108;
                        break;
                    }
                default:
                    {
                        // An unknown index gives length 0.
                        returnValue = 0;
                        break;
                    }
            }
            return returnValue;
        }

        /// <summary>
        /// Returns the value as stored, so its length depends on AutoTrimFields. A trimmed value
        /// can be shorter than its field width.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            string returnValue = String.Empty;

            switch (fieldNumber)
            {
                case 0:
                    {
                        returnValue = this.Jur;
                        break;
                    }
                case 1:
                    {
                        returnValue = this.SiteNum;
                        break;
                    }
                case 2:
                    {
                        returnValue = this.AgencyID;
                        break;
                    }
                case 3:
                    {
                        returnValue = this.ServiceType;
                        break;
                    }
                case 4:
                    {
                        returnValue = this.TextType;
                        break;
                    }
                case 5:
                    {
                        returnValue = this.Ordinal;
                        break;
                    }
                case 6:
                    {
                        returnValue = this.PrivateYN;
                        break;
                    }
                case 7:
                    {
                        returnValue = this.CreateDate;
                        break;
                    }
                case 8:
                    {
                        returnValue = this.CreateTime;
                        break;
                    }
                case 9:
                    {
                        returnValue = this.CreateID;
                        break;
                    }
                case 10:
                    {
                        returnValue = this.ModifiedDate;
                        break;
                    }
                case 11:
                    {
                        returnValue = this.ModifiedTime;
                        break;
                    }
                case 12:
                    {
                        returnValue = this.ModifiedID;
                        break;
                    }
                case 13:
                    {
                        returnValue = this.Text;
                        break;
                    }
                case 14:
                    {
                        returnValue = this.Filler;
                        break;
                    }
                default:
                    {
                        returnValue = String.Empty;
                        break;
                    }
            }
            return returnValue;
        }

        /// <summary>
        /// Goes through the property setters, so the width and trim rules apply. An index outside 0
        /// to 14 is silently ignored, and a null value throws inside the setter.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    {
                        this.Jur = fieldValue;
                        break;
                    }
                case 1:
                    {
                        this.SiteNum = fieldValue;
                        break;
                    }
                case 2:
                    {
                        this.AgencyID = fieldValue;
                        break;
                    }
                case 3:
                    {
                        this.ServiceType = fieldValue;
                        break;
                    }
                case 4:
                    {
                        this.TextType = fieldValue;
                        break;
                    }
                case 5:
                    {
                        this.Ordinal = fieldValue;
                        break;
                    }
                case 6:
                    {
                        this.PrivateYN = fieldValue;
                        break;
                    }
                case 7:
                    {
                        this.CreateDate = fieldValue;
                        break;
                    }
                case 8:
                    {
                        this.CreateTime = fieldValue;
                        break;
                    }
                case 9:
                    {
                        this.CreateID = fieldValue;
                        break;
                    }
                case 10:
                    {
                        this.ModifiedDate = fieldValue;
                        break;
                    }
                case 11:
                    {
                        this.ModifiedTime = fieldValue;
                        break;
                    }
                case 12:
                    {
                        this.ModifiedID = fieldValue;
                        break;
                    }
                case 13:
                    {
                        this.Text = fieldValue;
                        break;
                    }
                case 14:
                    {
                        this.Filler = fieldValue;
                        break;
                    }
            }
        }

        /// <summary>
        /// Empties each field through its setter. With trimming off, each field becomes spaces of
        /// its full width; with trimming on, each becomes an empty string.
        /// </summary>
        public void tClearRec()
        {
            for (short i = 0; i <= this.tFieldCount - 1; i++)
            {
                this.tSetFieldValue(i, String.Empty);
            }
        }

        /// <summary>
        /// Copies another record's fields by passing its serialized string through this instance's
        /// parser. The copy therefore takes this instance's AutoTrimFields mode, not the source's.
        /// A null source, a type mismatch, or any exception leaves every field empty, just as
        /// tClearRec does.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Compares only the short type name, so a type with the same name in another
                    // namespace passes this test.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // Reads tRecBuffer through this type's property info. For a source of a
                        // different actual type, GetValue throws, and the catch below clears the
                        // record.
                        this.tRecBuffer = (string)(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
                    }
                    else
                    {
                        this.tRecBuffer = String.Empty;
                    }
                }
                else
                {
                    this.tRecBuffer = String.Empty;
                }
            }
            catch
            {
                // Assigning an empty record makes the first GetField fail, so every field is set
                // to an empty value.
                this.tRecBuffer = String.Empty;
            }
        }

        #region Private & Protected Methods

        /// <summary>
        /// Used only for values within the field width. Longer values are truncated by the property
        /// setter before they reach here.
        /// </summary>
        private string GetAutoTrimmedField(String fieldValue, short fieldLength)
        {
            if (_autoTrimFields)
            {
                // Trim removes both leading and trailing whitespace, so a value can come out
                // shorter than its width or even empty.
                return fieldValue.Trim();
            }
            else
            {
                // PadRight only lengthens the value, and the value here is never longer than
                // fieldLength. The result is therefore exactly the field width.
                return fieldValue.PadRight(fieldLength);
            }
        }

        private void PrepAddToRecord()
        {
            this._recordToBuild = String.Empty;
        }

        /// <summary>
        /// A positive length pads the field to that width, while zero or a negative value appends
        /// it unchanged. tRecBuffer passes -1 and pads the value itself.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
            {
                this._recordToBuild = this._recordToBuild + field.PadRight(fieldLength);
            }
            else
            {
                this._recordToBuild = this._recordToBuild + field;
            }
        }

        /// <summary>
        /// The 1-based cursor start pairs with the "- 1" in GetField's Substring calls.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            this._recordToSplit = entireRecord;
            this._nextStartField = 1;
        }

        /// <summary>
        /// Returns the next fieldLength characters and moves the cursor past them. A length of zero
        /// or less takes the whole remainder instead. Once the cursor is -1, it only returns empty
        /// strings.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string returnValue = String.Empty;

            try
            {
                if (this._nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Throws if fewer than fieldLength characters remain, or if the record is
                        // null. A partial last field is then dropped entirely, not shortened.
                        // Example: with a 20-character record, SiteNum ends at 13 and AgencyID
                        // needs offsets 13 to 22, so AgencyID and every later field come back
                        // empty.
                        returnValue = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
                        this._nextStartField = (short)(this._nextStartField + fieldLength);

                        // Marks the record as used up when the cursor passes its end. Example: for
                        // a 4076-character record, the cursor reaches 4077 after Filler. For a
                        // 13-character record, it reaches 14 after SiteNum, so later fields are
                        // empty without an exception.
                        if (this._nextStartField > this._recordToSplit.Length)
                        {
                            this._nextStartField = -1;
                        }
                    }
                    else
                    {
                        // Takes everything from the cursor to the end of the record, and nothing
                        // is left after it.
                        returnValue = this._recordToSplit.Substring(this._nextStartField - 1);
                        this._nextStartField = -1;
                    }
                }
            }
            catch
            {
                // After any failure, the cursor is closed so that later calls return empty instead
                // of reading misaligned text.
                this._nextStartField = -1;
                return String.Empty;
            }
            return returnValue;
        }

        /// <summary>
        /// Pads the built record up to smallestLength. A record that is already that long or longer
        /// is returned unchanged, not truncated.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string returnValue = String.Empty;

            // A zero or negative smallestLength never enters the padding step, because the length
            // of a string cannot be below it.
            if (this._recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    // PadRight already yields exactly smallestLength characters here, so the
                    // Substring leaves the result unchanged.
                    returnValue = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    returnValue = this._recordToBuild;
                }
            }
            else
            {
                returnValue = this._recordToBuild;
            }
            return returnValue;
        }

        #endregion
    }
}
