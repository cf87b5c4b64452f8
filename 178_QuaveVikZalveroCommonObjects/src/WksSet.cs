/*
 * Maps a flat fixed-width text record onto thirteen fixed string fields plus a trailing
 * variable-length VarPortion, and maps the fields back into a record. The tables tFieldName,
 * tFieldLength and tFieldStartPosition describe the layout by field number, and tGetFieldValue and
 * tSetFieldValue route those numbers to the properties. Reading tRecBuffer pads each field to its
 * width and joins the fields through PrepAddToRecord, AddToRecord and GetRecord. Assigning
 * tRecBuffer walks the string with PrepGetField and GetField, which share the cursor
 * _nextStartField, so the fields must be read in order. Every fixed-field setter caps the value at
 * the field width and then pads or trims it, depending on AutoTrimFields.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable()]
    public class WksSet : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Width of the fixed part. The lengths of fields 0 to 12 add up to 228
        /// (10+50+3+10+10+7+8+4+7+8+4+7+100), which is also the start position of VarPortion.
        /// </summary>
        private short _fixedRecordLength = 228;
        /// <summary>
        /// Fields are numbered 0 to 13, and the build and split loops in tRecBuffer run over
        /// exactly that range.
        /// </summary>
        private int _fieldCount = 14;
        private string _agencyCode = String.Empty;
        private string _workstationName = String.Empty;
        private string _system = String.Empty;
        private string _settingID = String.Empty;
        private string _seqOrCode = String.Empty;
        private string _personnelID = String.Empty;
        private string _createdDate = String.Empty;
        private string _createdTime = String.Empty;
        private string _createdID = String.Empty;
        private string _modifiedDate = String.Empty;
        private string _modifiedTime = String.Empty;
        private string _modifiedID = String.Empty;
        private string _filler = String.Empty;
        private string _varPortion = String.Empty;
        private bool _disposed = false;
        /// <summary>
        /// When true, setters store values with surrounding whitespace trimmed off. When false,
        /// they store values right-padded with spaces to the field width.
        /// </summary>
        private bool _autoTrimFields = false;
        /// <summary>
        /// The string GetField is cutting up during a tRecBuffer assignment. It only has meaning
        /// between PrepGetField and the end of that loop.
        /// </summary>
        private string _recordToSplit = null;
        /// <summary>
        /// One-based position of the next character GetField will read, or -1 once the record is
        /// used up or a read has failed. After it becomes -1, every later GetField call returns an
        /// empty string.
        /// </summary>
        private short _nextStartField = 0;
        /// <summary>
        /// Accumulator that AddToRecord appends to while tRecBuffer is being read.
        /// </summary>
        private string _recordToBuild = null;

        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set 
            {
                _autoTrimFields = value; 
                // Round-trips the record through the getter and setter so that every stored field
                // is stored again under the new mode. For example, an AgencyCode held as "AB"
                // padded to 10 characters becomes "AB" when trimming is switched on.
                tRecBuffer = this.tRecBuffer;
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

        public string tRecBuffer
        {
            get
            {
                string recordBuffer = String.Empty;
                // Starts from an empty accumulator so that repeated reads don't append to an
                // earlier result.
                PrepAddToRecord();
                for (int i = 0; i <= this.tFieldCount - 1; i++)
                {
                    if (tFieldName(Convert.ToInt16(i)) != "VarPortion")
                    {
                        // Each fixed field is padded to its width here, so the fixed part always
                        // comes out 228 characters long and every field lands at its table offset.
                        // The setters already keep stored values no longer than the width, so
                        // nothing spills into the next field.
                        AddToRecord(tGetFieldValue(Convert.ToInt16(i)).PadRight(tFieldLength(Convert.ToInt16(i))), -1);
                    }
                    else if (tFieldName(Convert.ToInt16(i)) == "VarPortion")
                    {
                        // VarPortion is appended exactly as stored, with no padding or limit, so
                        // the record length is 228 plus the length of VarPortion.
                        AddToRecord(tGetFieldValue(Convert.ToInt16(i)), -1);
                    }
                }
                // The built string is never shorter than 228 here, so GetRecord returns it
                // unchanged, including any VarPortion text past that width.
                return GetRecord(this.tFixedRecLen);
            }
            set
            {
                // Puts the split cursor back on the first character. The loop below has to take
                // the fields in order because each GetField call advances that shared cursor.
                PrepGetField(value);
                for (int i = 0; i <= this.tFieldCount - 1; i++)
                {
                    if (tFieldName(Convert.ToInt16(i)) != "VarPortion")
                    {
                        // A record too short to hold a whole field gives an empty string for that
                        // field and for every field after it. For example, a 100-character record
                        // fills fields 0 to 6, but CreatedTime (start 98, width 4) overruns, so it
                        // and all later fields are set from an empty string.
                        tSetFieldValue(Convert.ToInt16(i), GetField(tFieldLength(Convert.ToInt16(i))));
                    }
                    else if (tFieldName(Convert.ToInt16(i)) == "VarPortion")
                    {
                        // Takes everything after the first 228 characters as VarPortion. If the
                        // record is 228 characters or shorter, the cursor is already -1 and
                        // VarPortion becomes empty.
                        tSetFieldValue(Convert.ToInt16(i), GetField(-1));
                    }
                }
            }
        }

        public string AgencyCode
        {
            get { return _agencyCode; }
            set
            {
                // Values longer than the width keep only their first 10 characters and are not
                // trimmed, even with AutoTrimFields on. Shorter values go through
                // GetAutoTrimmedField. A null value throws at value.Length.
                if (value.Length > tFieldLength(0))
                {
                    _agencyCode = value.Substring(0, Convert.ToInt32(tFieldLength(0)));
                }
                else
                {
                    _agencyCode = GetAutoTrimmedField(value, tFieldLength(0));
                }
            }
        }

        public string WorkstationName
        {
            get { return _workstationName; }
            set
            {
                // Same rule with width 50, so a 60-character name keeps its first 50 characters.
                if (value.Length > tFieldLength(1))
                {
                    _workstationName = value.Substring(0, Convert.ToInt32(tFieldLength(1)));
                }
                else
                {
                    _workstationName = GetAutoTrimmedField(value, tFieldLength(1));
                }
            }
        }

        /// <summary>
        /// Because this property is named System, it hides the System namespace everywhere inside
        /// the class. That is why Dispose has to reach GC through global::System.
        /// </summary>
        public string System
        {
            get { return _system; }
            set
            {
                if (value.Length > tFieldLength(2))
                {
                    _system = value.Substring(0, Convert.ToInt32(tFieldLength(2)));
                }
                else
                {
                    _system = GetAutoTrimmedField(value, tFieldLength(2));
                }
            }
        }

        public string SettingID
        {
            get { return _settingID; }
            set
            {
                if (value.Length > tFieldLength(3))
                {
                    _settingID = value.Substring(0, Convert.ToInt32(tFieldLength(3)));
                }
                else
                {
                    _settingID = GetAutoTrimmedField(value, tFieldLength(3));
                }
            }
        }

        public string SeqOrCode
        {
            get { return _seqOrCode; }
            set
            {
                if (value.Length > tFieldLength(4))
                {
                    _seqOrCode = value.Substring(0, Convert.ToInt32(tFieldLength(4)));
                }
                else
                {
                    _seqOrCode = GetAutoTrimmedField(value, tFieldLength(4));
                }
            }
        }

        public string PersonnelID
        {
            get { return _personnelID; }
            set
            {
                // With width 7, a value such as "12345678" is stored as "1234567".
                if (value.Length > tFieldLength(5))
                {
                    _personnelID = value.Substring(0, Convert.ToInt32(tFieldLength(5)));
                }
                else
                {
                    _personnelID = GetAutoTrimmedField(value, tFieldLength(5));
                }
            }
        }

        public string CreatedDate
        {
            get { return _createdDate; }
            set
            {
                if (value.Length > tFieldLength(6))
                {
                    _createdDate = value.Substring(0, Convert.ToInt32(tFieldLength(6)));
                }
                else
                {
                    _createdDate = GetAutoTrimmedField(value, tFieldLength(6));
                }
            }
        }

        public string CreatedTime
        {
            get { return _createdTime; }
            set
            {
                if (value.Length > tFieldLength(7))
                {
                    _createdTime = value.Substring(0, Convert.ToInt32(tFieldLength(7)));
                }
                else
                {
                    _createdTime = GetAutoTrimmedField(value, tFieldLength(7));
                }
            }
        }

        public string CreatedID
        {
            get { return _createdID; }
            set
            {
                if (value.Length > tFieldLength(8))
                {
                    _createdID = value.Substring(0, Convert.ToInt32(tFieldLength(8)));
                }
                else
                {
                    _createdID = GetAutoTrimmedField(value, tFieldLength(8));
                }
            }
        }

        public string ModifiedDate
        {
            get { return _modifiedDate; }
            set
            {
                if (value.Length > tFieldLength(9))
                {
                    _modifiedDate = value.Substring(0, Convert.ToInt32(tFieldLength(9)));
                }
                else
                {
                    _modifiedDate = GetAutoTrimmedField(value, tFieldLength(9));
                }
            }
        }

        public string ModifiedTime
        {
            get { return _modifiedTime; }
            set
            {
                if (value.Length > tFieldLength(10))
                {
                    _modifiedTime = value.Substring(0, Convert.ToInt32(tFieldLength(10)));
                }
                else
                {
                    _modifiedTime = GetAutoTrimmedField(value, tFieldLength(10));
                }
            }
        }

        public string ModifiedID
        {
            get { return _modifiedID; }
            set
            {
                if (value.Length > tFieldLength(11))
                {
                    _modifiedID = value.Substring(0, Convert.ToInt32(tFieldLength(11)));
                }
                else
                {
                    _modifiedID = GetAutoTrimmedField(value, tFieldLength(11));
                }
            }
        }

        public string Filler
        {
            get { return _filler; }
            set
            {
                // The widest fixed field, 100 characters. It ends at offset 228, where VarPortion
                // begins.
                if (value.Length > tFieldLength(12))
                {
                    _filler = value.Substring(0, Convert.ToInt32(tFieldLength(12)));
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, tFieldLength(12));
                }
            }
        }

        public string VarPortion
        {
            get { return _varPortion; }
            set
            {
                // Unlike the fixed fields, VarPortion is stored exactly as given. It is not cut to
                // the 16156 width in tFieldLength, not padded and not trimmed, and a null value is
                // accepted here.
                _varPortion = value;
            }
        }

        public void Dispose()
        {
            // Only sets _disposed, since the instance holds nothing but strings and flags.
            this.Dispose(true);
            // This object will be cleaned up by the Dispose method
            // Therefore, you should call GC.SupressFinalize to
            // prevent any future attempts at garbage collection    
            global::System.GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            // Sets the flag once; later calls change nothing.
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        /// <summary>
        /// Gives the property name for a field number, and numbers outside 0 to 13 yield an empty
        /// string. tFieldByName is the inverse: it returns -1 for an unknown name and matches case
        /// exactly.
        /// </summary>
        public String tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "AgencyCode";
                case 1:
                    return "WorkstationName";
                case 2:
                    return "System";
                case 3:
                    return "SettingID";
                case 4:
                    return "SeqOrCode";
                case 5:
                    return "PersonnelID";
                case 6:
                    return "CreatedDate";
                case 7:
                    return "CreatedTime";
                case 8:
                    return "CreatedID";
                case 9:
                    return "ModifiedDate";
                case 10:
                    return "ModifiedTime";
                case 11:
                    return "ModifiedID";
                case 12:
                    return "Filler";
                case 13:
                    return "VarPortion";
                default:
                    return String.Empty;
            }
        }

        public short tFieldByName(String fieldName)
        {
            switch (fieldName)
            {
                case "AgencyCode":
                    return 0;
                case "WorkstationName":
                    return 1;
                case "System":
                    return 2;
                case "SettingID":
                    return 3;
                case "SeqOrCode":
                    return 4;
                case "PersonnelID":
                    return 5;
                case "CreatedDate":
                    return 6;
                case "CreatedTime":
                    return 7;
                case "CreatedID":
                    return 8;
                case "ModifiedDate":
                    return 9;
                case "ModifiedTime":
                    return 10;
                case "ModifiedID":
                    return 11;
                case "Filler":
                    return 12;
                case "VarPortion":
                    return 13;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Zero-based offset of each field, which is always the previous start plus the previous
        /// width (SettingID is at 60 + 3 = 63). The build and split code never reads these offsets
        /// and derives positions from the widths alone, so the two tables must be kept in step. An
        /// unknown number returns 0, which looks the same as the start of field 0.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 10;
                case 2:
                    return 60;
                case 3:
                    return 63;
                case 4:
                    return 73;
                case 5:
                    return 83;
                case 6:
                    return 90;
                case 7:
                    return 98;
                case 8:
                    return 102;
                case 9:
                    return 109;
                case 10:
                    return 117;
                case 11:
                    return 121;
                case 12:
                    return 128;
                case 13:
                    return 228;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Width of each field, with 0 for an unknown number. The fixed widths total 228, and the
        /// 16156 for VarPortion brings the sum to 16384.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 10;
                case 1:
                    return 50;
                case 2:
                    return 3;
                case 3:
                    return 10;
                case 4:
                    return 10;
                case 5:
                    return 7;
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
                    return 100;
                case 13:
                    return 16156;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Reads through the properties, so values come back as stored: padded to width, or trimmed
        /// when AutoTrimFields is on.
        /// </summary>
        public String tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return AgencyCode;
                case 1:
                    return WorkstationName;
                case 2:
                    return this.System;
                case 3:
                    return SettingID;
                case 4:
                    return SeqOrCode;
                case 5:
                    return PersonnelID;
                case 6:
                    return CreatedDate;
                case 7:
                    return CreatedTime;
                case 8:
                    return CreatedID;
                case 9:
                    return ModifiedDate;
                case 10:
                    return ModifiedTime;
                case 11:
                    return ModifiedID;
                case 12:
                    return Filler;
                case 13:
                    return VarPortion;
                default:
                    return String.Empty;
            }
        }

        /// <summary>
        /// Writes through the property setters, so the width cap and the pad or trim rules apply.
        /// An unknown number is ignored, and for fields 0 to 12 a null value throws in the setter.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, String fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    AgencyCode = fieldValue;
                    break;
                case 1:
                    WorkstationName = fieldValue;
                    break;
                case 2:
                    this.System = fieldValue;
                    break;
                case 3:
                    SettingID = fieldValue;
                    break;
                case 4:
                    SeqOrCode = fieldValue;
                    break;
                case 5:
                    PersonnelID = fieldValue;
                    break;
                case 6:
                    CreatedDate = fieldValue;
                    break;
                case 7:
                    CreatedTime = fieldValue;
                    break;
                case 8:
                    CreatedID = fieldValue;
                    break;
                case 9:
                    ModifiedDate = fieldValue;
                    break;
                case 10:
                    ModifiedTime = fieldValue;
                    break;
                case 11:
                    ModifiedID = fieldValue;
                    break;
                case 12:
                    Filler = fieldValue;
                    break;
                case 13:
                    VarPortion = fieldValue;
                    break;
                default:
                    break;
            }
        }

        public void tClearRec()
        {
            // Sets each field to an empty string through the setters, so with AutoTrimFields off
            // each fixed field ends up as spaces of its width. Index 14, the last pass, matches no
            // case and changes nothing.
            for (short i = 0; i <= this.tFieldCount; i++)
            {
                tSetFieldValue(i, String.Empty);
            }
        }

        /// <summary>
        /// Copies another instance by reading its tRecBuffer and parsing that string into this one.
        /// Types are compared only by their simple Name. If the source is null, has a different
        /// name, or the reflective read throws, every field is cleared by parsing an empty string.
        /// </summary>
        public void tClone(Object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // The PropertyInfo comes from this object's type and is invoked on the
                        // source.
                        this.tRecBuffer = (String)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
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
                // Parsing String.Empty makes the first GetField fail and closes the cursor, so
                // every field is reset.
                this.tRecBuffer = String.Empty;
            }
        }

        #region Private helper methods

        /// <summary>
        /// Callers only pass values no longer than fieldLength. With width 10, " AB" becomes " AB"
        /// followed by seven spaces when trimming is off, and "AB" when it is on.
        /// </summary>
        private string GetAutoTrimmedField(String fieldValue, short fieldLength)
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

        private void PrepAddToRecord()
        {
            // Reset the string to build
            _recordToBuild = String.Empty;
        }

        /// <summary>
        /// tRecBuffer always passes -1, so fields are appended exactly as they were already padded.
        /// A positive length would make this method pad instead.
        /// </summary>
        private void AddToRecord(String field, short fieldLength)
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

        /// <summary>
        /// Positions are one-based from here on, and GetField subtracts one for each Substring
        /// call.
        /// </summary>
        private void PrepGetField(String entireRecord)
        {
            // Set the string to split to the string to split
            _recordToSplit = entireRecord;
            // Start the substring at the first position - regular VB numbering to start
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next fieldLength characters, or the whole remainder when fieldLength is 0 or
        /// less, and moves the cursor forward. Any exception, such as Substring running past the
        /// end or a null record, sets the cursor to -1 and yields an empty string, so all later
        /// calls also return empty.
        /// </summary>
        private String GetField(short fieldLength)
        {
            String fieldToReturn = String.Empty;
            try
            {
                // If the last value of nextstart position was -1, the string was passed in as empty.
                // Do nothing, we'll return an empty string below
                if (_nextStartField > 0)
                {
                    // If the field length doesn't equal -1, we're not at the end, return the substring of the desired length
                    if (fieldLength > 0)
                    {
                        // We haven't gotten to the end  of the field, return the field
                        fieldToReturn = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        // Advance the start to the next spot
                        _nextStartField = Convert.ToInt16(_nextStartField + fieldLength);
                        // If we're at the end of the field, flag it as the end
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            // The record ended exactly at or inside this field. A 228-character
                            // record leaves the cursor at 229 after Filler, so VarPortion reads as
                            // empty.
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // If we're at the end, return the whole thing and 
                        fieldToReturn = _recordToSplit.Substring(_nextStartField - 1);
                        // Nothing is left after the remainder is taken, so the cursor is closed.
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Also reached if Convert.ToInt16 overflows because the cursor would pass 32767.
                _nextStartField = -1;
                return String.Empty;
            }
            // Whatever we got in the try, send it back
            return fieldToReturn;
        }

        /// <summary>
        /// Pads the built string up to smallestLength when it falls short and otherwise returns it
        /// as it is. A longer string is never cut, and a length of 0 or less leaves the string
        /// untouched.
        /// </summary>
        private String GetRecord(short smallestLength)
        {
            String recordToReturn = String.Empty;
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    // The built record is less than the desired length, add the difference and return the string the entire length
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
    }
}
