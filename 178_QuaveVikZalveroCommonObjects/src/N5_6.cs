/*
 * Maps one fixed-width text record of 331 characters onto 43 string properties and back again.
 * tRecBuffer is the hub. Reading it pads each property value to its width and joins them in
 * field-number order. Writing it slices the input by the same widths and sends each slice through
 * tSetFieldValue to the matching property setter. Each setter cuts overlong input and then trims
 * or right-pads according to AutoTrimFields, so every stored value fits its width. The numbered
 * lookups all share the same 0 to 42 numbering, and tClearRec and tClone are built on them or on
 * tRecBuffer.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Each instance holds both the field values and the scratch state used to build and split
    /// records. That state is reset at the start of every tRecBuffer get or set, so such calls must
    /// not overlap on one instance.
    /// </summary>
    [Serializable]
    public class N5_6: IDisposable, IZalveroCommonObject
    {
        private bool _disposed;
        /// <summary>
        /// Defaults to false, so values shorter than their width are right-padded with spaces until
        /// AutoTrimFields is switched on.
        /// </summary>
        private bool _autoTrimFields;
        public bool AutoTrimFields
        {
            get
            {
                return _autoTrimFields;
            }
            set
            {
                _autoTrimFields = value;
                // Builds the record from the current values and parses it straight back, so every
                // property setter runs again under the new mode. Example: with trimming off, Age
                // "5" is stored as "5  ". After switching trimming on, the round trip passes "5  "
                // to the Age setter, which trims it to "5". Switching trimming off pads trimmed
                // values back out to full width.
                tRecBuffer = tRecBuffer;
            }
        }
        /// <summary>
        /// Total record width. It equals the Filler start 189 plus its width 142, and the
        /// tRecBuffer getter passes it to GetRecord as the minimum output length.
        /// </summary>
        private short _fixedRecordLength = 331;
        /// <summary>
        /// Fields are numbered 0 to 42 in every switch below. tClearRec and both tRecBuffer loops
        /// run from 0 to this count minus one.
        /// </summary>
        private int _fieldCount = 43;
        /// <summary>
        /// Backing values start as empty strings rather than padded blanks, so a getter returns ""
        /// until its setter has run. The tRecBuffer getter still pads each value to its width.
        /// </summary>
        private string _deptState = string.Empty;
        private string _deptFDID = string.Empty;
        private string _incidentNum = string.Empty;
        private string _exposure = string.Empty;
        private string _seqDate = string.Empty;
        private string _seqTime = string.Empty;
        private string _arrivedDate = string.Empty;
        private string _arrivedTime = string.Empty;
        private string _transferDate = string.Empty;
        private string _transferTime = string.Empty;
        private string _impression = string.Empty;
        private string _age = string.Empty;
        private string _dOB = string.Empty;
        private string _gender = string.Empty;
        private string _race = string.Empty;
        private string _ethnicity = string.Empty;
        private string _otherFactor = string.Empty;
        private string _body1 = string.Empty;
        private string _body2 = string.Empty;
        private string _body3 = string.Empty;
        private string _body4 = string.Empty;
        private string _body5 = string.Empty;
        private string _injuryType1 = string.Empty;
        private string _injuryType2 = string.Empty;
        private string _injuryType3 = string.Empty;
        private string _injuryType4 = string.Empty;
        private string _injuryType5 = string.Empty;
        private string _causeOfInjury = string.Empty;
        private string _arrest = string.Empty;
        private string _initialRhythm = string.Empty;
        private string _initialCare = string.Empty;
        private string _highestCare = string.Empty;
        private string _status = string.Empty;
        private string _pulse = string.Empty;
        private string _disposition = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdID = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _pcrNum = string.Empty;
        private string _filler = string.Empty;
        public N5_6()
        { }
        /// <summary>
        /// Marks the instance disposed and suppresses finalization; the class holds only strings,
        /// so there is nothing else to release.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        private void Dispose(bool disposing)
        {
            // The flag makes a second Dispose call do nothing.
            if (!_disposed)
            {
                _disposed = true;
            }
        }
        /// <summary>
        /// Maps a field number to the name that tFieldByName accepts; numbers outside 0 to 42 give
        /// an empty string.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "DeptState";
                case 1:
                    return "DeptFDID";
                case 2:
                    return "IncidentNum";
                case 3:
                    return "Exposure";
                case 4:
                    return "SeqDate";
                case 5:
                    return "SeqTime";
                case 6:
                    return "ArrivedDate";
                case 7:
                    return "ArrivedTime";
                case 8:
                    return "TransferDate";
                case 9:
                    return "TransferTime";
                case 10:
                    return "Impression";
                case 11:
                    return "Age";
                case 12:
                    return "DOB";
                case 13:
                    return "Gender";
                case 14:
                    return "Race";
                case 15:
                    return "Ethnicity";
                case 16:
                    return "OtherFactor";
                case 17:
                    return "Body1";
                case 18:
                    return "Body2";
                case 19:
                    return "Body3";
                case 20:
                    return "Body4";
                case 21:
                    return "Body5";
                case 22:
                    return "InjuryType1";
                case 23:
                    return "InjuryType2";
                case 24:
                    return "InjuryType3";
                case 25:
                    return "InjuryType4";
                case 26:
                    return "InjuryType5";
                case 27:
                    return "CauseOfInjury";
                case 28:
                    return "Arrest";
                case 29:
                    return "InitialRhythm";
                case 30:
                    return "InitialCare";
                case 31:
                    return "HighestCare";
                case 32:
                    return "Status";
                case 33:
                    return "Pulse";
                case 34:
                    return "Disposition";
                case 35:
                    return "CreatedDate";
                case 36:
                    return "CreatedTime";
                case 37:
                    return "CreatedID";
                case 38:
                    return "ModifiedDate";
                case 39:
                    return "ModifiedTime";
                case 40:
                    return "ModifiedID";
                case 41:
                    return "pcrNum";
                case 42:
                    return "Filler";
            }
            // Reached for any number without a case, including negatives.
            return "";
        }
        /// <summary>
        /// Inverse of tFieldName. The string switch compares exactly and is case-sensitive, so
        /// "deptstate" or "PcrNum" return -1 just as unknown names do. A null name matches no case
        /// and also returns -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "DeptState":
                    return 0;
                case "DeptFDID":
                    return 1;
                case "IncidentNum":
                    return 2;
                case "Exposure":
                    return 3;
                case "SeqDate":
                    return 4;
                case "SeqTime":
                    return 5;
                case "ArrivedDate":
                    return 6;
                case "ArrivedTime":
                    return 7;
                case "TransferDate":
                    return 8;
                case "TransferTime":
                    return 9;
                case "Impression":
                    return 10;
                case "Age":
                    return 11;
                case "DOB":
                    return 12;
                case "Gender":
                    return 13;
                case "Race":
                    return 14;
                case "Ethnicity":
                    return 15;
                case "OtherFactor":
                    return 16;
                case "Body1":
                    return 17;
                case "Body2":
                    return 18;
                case "Body3":
                    return 19;
                case "Body4":
                    return 20;
                case "Body5":
                    return 21;
                case "InjuryType1":
                    return 22;
                case "InjuryType2":
                    return 23;
                case "InjuryType3":
                    return 24;
                case "InjuryType4":
                    return 25;
                case "InjuryType5":
                    return 26;
                case "CauseOfInjury":
                    return 27;
                case "Arrest":
                    return 28;
                case "InitialRhythm":
                    return 29;
                case "InitialCare":
                    return 30;
                case "HighestCare":
                    return 31;
                case "Status":
                    return 32;
                case "Pulse":
                    return 33;
                case "Disposition":
                    return 34;
                case "CreatedDate":
                    return 35;
                case "CreatedTime":
                    return 36;
                case "CreatedID":
                    return 37;
                case "ModifiedDate":
                    return 38;
                case "ModifiedTime":
                    return 39;
                case "ModifiedID":
                    return 40;
                case "pcrNum":
                    return 41;
                case "Filler":
                    return 42;
                default:
                    return -1;
            }
        }
        /// <summary>
        /// Zero-based offset of each field in the record. Each value is the previous start plus the
        /// previous width from tFieldLength: IncidentNum starts at 7 = 2 + 5, and Exposure at 27 =
        /// 7 + 20. tRecBuffer does not read this table and gets positions from field order and
        /// widths alone, so this table and tFieldLength must change together when a field is
        /// resized.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 2;
                case 2:
                    return 7;
                case 3:
                    return 27;
                case 4:
                    return 30;
                case 5:
                    return 38;
                case 6:
                    return 44;
                case 7:
                    return 52;
                case 8:
                    return 56;
                case 9:
                    return 64;
                case 10:
                    return 68;
                case 11:
                    return 71;
                case 12:
                    return 74;
                case 13:
                    return 82;
                case 14:
                    return 83;
                case 15:
                    return 85;
                case 16:
                    return 87;
                case 17:
                    return 89;
                case 18:
                    return 91;
                case 19:
                    return 93;
                case 20:
                    return 95;
                case 21:
                    return 97;
                case 22:
                    return 99;
                case 23:
                    return 102;
                case 24:
                    return 105;
                case 25:
                    return 108;
                case 26:
                    return 111;
                case 27:
                    return 114;
                case 28:
                    return 117;
                case 29:
                    return 119;
                case 30:
                    return 121;
                case 31:
                    return 123;
                case 32:
                    return 125;
                case 33:
                    return 127;
                case 34:
                    return 129;
                case 35:
                    return 131;
                case 36:
                    return 139;
                case 37:
                    return 143;
                case 38:
                    return 150;
                case 39:
                    return 158;
                case 40:
                    return 162;
                case 41:
                    return 169;
                case 42:
                    return 189;
                default:
                    // Unknown numbers return 0, the same as field 0, so this value alone cannot
                    // tell them apart from DeptState.
                    return 0;
            }
        }
        /// <summary>
        /// Width in characters of each field. These widths drive the padding in the tRecBuffer
        /// getter and the slicing in its setter, and they match the limits coded into each property
        /// setter. The 43 widths add up to 331, the value of tFixedRecLen.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 2;
                case 1:
                    return 5;
                case 2:
                    return 20;
                case 3:
                    return 3;
                case 4:
                    return 8;
                case 5:
                    return 6;
                case 6:
                    return 8;
                case 7:
                    return 4;
                case 8:
                    return 8;
                case 9:
                    return 4;
                case 10:
                    return 3;
                case 11:
                    return 3;
                case 12:
                    return 8;
                case 13:
                    return 1;
                case 14:
                    return 2;
                case 15:
                    return 2;
                case 16:
                    return 2;
                case 17:
                    return 2;
                case 18:
                    return 2;
                case 19:
                    return 2;
                case 20:
                    return 2;
                case 21:
                    return 2;
                case 22:
                    return 3;
                case 23:
                    return 3;
                case 24:
                    return 3;
                case 25:
                    return 3;
                case 26:
                    return 3;
                case 27:
                    return 3;
                case 28:
                    return 2;
                case 29:
                    return 2;
                case 30:
                    return 2;
                case 31:
                    return 2;
                case 32:
                    return 2;
                case 33:
                    return 2;
                case 34:
                    return 2;
                case 35:
                    return 8;
                case 36:
                    return 4;
                case 37:
                    return 7;
                case 38:
                    return 8;
                case 39:
                    return 4;
                case 40:
                    return 7;
                case 41:
                    return 20;
                case 42:
                    return 142;
                default:
                    // Width 0 for unknown numbers; the tRecBuffer loops only ask for 0 to 42.
                    return 0;
            }
        }
        /// <summary>
        /// Reads the property for a field number, so the result is the value as its setter left it,
        /// padded or trimmed. Out-of-range numbers give an empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return DeptState;
                case 1:
                    return DeptFDID;
                case 2:
                    return IncidentNum;
                case 3:
                    return Exposure;
                case 4:
                    return SeqDate;
                case 5:
                    return SeqTime;
                case 6:
                    return ArrivedDate;
                case 7:
                    return ArrivedTime;
                case 8:
                    return TransferDate;
                case 9:
                    return TransferTime;
                case 10:
                    return Impression;
                case 11:
                    return Age;
                case 12:
                    return DOB;
                case 13:
                    return Gender;
                case 14:
                    return Race;
                case 15:
                    return Ethnicity;
                case 16:
                    return OtherFactor;
                case 17:
                    return Body1;
                case 18:
                    return Body2;
                case 19:
                    return Body3;
                case 20:
                    return Body4;
                case 21:
                    return Body5;
                case 22:
                    return InjuryType1;
                case 23:
                    return InjuryType2;
                case 24:
                    return InjuryType3;
                case 25:
                    return InjuryType4;
                case 26:
                    return InjuryType5;
                case 27:
                    return CauseOfInjury;
                case 28:
                    return Arrest;
                case 29:
                    return InitialRhythm;
                case 30:
                    return InitialCare;
                case 31:
                    return HighestCare;
                case 32:
                    return Status;
                case 33:
                    return Pulse;
                case 34:
                    return Disposition;
                case 35:
                    return CreatedDate;
                case 36:
                    return CreatedTime;
                case 37:
                    return CreatedID;
                case 38:
                    return ModifiedDate;
                case 39:
                    return ModifiedTime;
                case 40:
                    return ModifiedID;
                case 41:
                    return pcrNum;
                case 42:
                    return Filler;
            }
            return "";
        }
        /// <summary>
        /// Assigns through the property, not the backing field, so truncation and trimming or
        /// padding apply to every value written by number, including slices from tRecBuffer.
        /// Out-of-range numbers are ignored without error. A null value reaches the setter and
        /// throws on its Length check.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    DeptState = fieldValue;
                    break;
                case 1:
                    DeptFDID = fieldValue;
                    break;
                case 2:
                    IncidentNum = fieldValue;
                    break;
                case 3:
                    Exposure = fieldValue;
                    break;
                case 4:
                    SeqDate = fieldValue;
                    break;
                case 5:
                    SeqTime = fieldValue;
                    break;
                case 6:
                    ArrivedDate = fieldValue;
                    break;
                case 7:
                    ArrivedTime = fieldValue;
                    break;
                case 8:
                    TransferDate = fieldValue;
                    break;
                case 9:
                    TransferTime = fieldValue;
                    break;
                case 10:
                    Impression = fieldValue;
                    break;
                case 11:
                    Age = fieldValue;
                    break;
                case 12:
                    DOB = fieldValue;
                    break;
                case 13:
                    Gender = fieldValue;
                    break;
                case 14:
                    Race = fieldValue;
                    break;
                case 15:
                    Ethnicity = fieldValue;
                    break;
                case 16:
                    OtherFactor = fieldValue;
                    break;
                case 17:
                    Body1 = fieldValue;
                    break;
                case 18:
                    Body2 = fieldValue;
                    break;
                case 19:
                    Body3 = fieldValue;
                    break;
                case 20:
                    Body4 = fieldValue;
                    break;
                case 21:
                    Body5 = fieldValue;
                    break;
                case 22:
                    InjuryType1 = fieldValue;
                    break;
                case 23:
                    InjuryType2 = fieldValue;
                    break;
                case 24:
                    InjuryType3 = fieldValue;
                    break;
                case 25:
                    InjuryType4 = fieldValue;
                    break;
                case 26:
                    InjuryType5 = fieldValue;
                    break;
                case 27:
                    CauseOfInjury = fieldValue;
                    break;
                case 28:
                    Arrest = fieldValue;
                    break;
                case 29:
                    InitialRhythm = fieldValue;
                    break;
                case 30:
                    InitialCare = fieldValue;
                    break;
                case 31:
                    HighestCare = fieldValue;
                    break;
                case 32:
                    Status = fieldValue;
                    break;
                case 33:
                    Pulse = fieldValue;
                    break;
                case 34:
                    Disposition = fieldValue;
                    break;
                case 35:
                    CreatedDate = fieldValue;
                    break;
                case 36:
                    CreatedTime = fieldValue;
                    break;
                case 37:
                    CreatedID = fieldValue;
                    break;
                case 38:
                    ModifiedDate = fieldValue;
                    break;
                case 39:
                    ModifiedTime = fieldValue;
                    break;
                case 40:
                    ModifiedID = fieldValue;
                    break;
                case 41:
                    pcrNum = fieldValue;
                    break;
                case 42:
                    Filler = fieldValue;
                    break;
            }
        }
        /// <summary>
        /// Writes an empty string to all 43 fields through their setters, so the result depends on
        /// AutoTrimFields. With trimming off, each field becomes spaces of its full width (Gender "
        /// ", Filler 142 spaces); with trimming on, each becomes "".
        /// </summary>
        public void tClearRec()
        {
            for (short i = 0; i <= tFieldCount - 1; i++)
            {
                tSetFieldValue(i, string.Empty);
            }
        }
        /// <summary>
        /// Copies another record by moving its whole tRecBuffer string across. The copy's values
        /// are therefore re-parsed under this instance's AutoTrimFields setting, not the source's.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Compares only the simple type name, not the namespace. The property is then
                    // looked up on this instance's type, so a same-named type from another
                    // namespace makes GetValue throw, and the catch below clears the record.
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // A source of another type clears this record instead of keeping the old
                        // values. An empty buffer makes every GetField call return empty, so each
                        // field ends up "" or padded spaces.
                        tRecBuffer = string.Empty;
                    }
                }
                else
                {
                    // A null source is treated the same way as a mismatched one.
                    tRecBuffer = string.Empty;
                }
            }
            catch
            {
                // Any exception while reading the source also leaves this record cleared.
                tRecBuffer = string.Empty;
            }
        }
        /// <summary>
        /// Returned as int while field numbers are short; the loops compare a short counter against
        /// tFieldCount - 1, which is 42.
        /// </summary>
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
        public string tRecBuffer
        {
            get
            {
                // Resets the builder so each read starts from an empty string; without it, a read
                // would append to the previous read's output.
                PrepAddToRecord();
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Pads each value to its width and appends it; passing -1 turns off
                        // AddToRecord's own padding. Every setter keeps values within their width,
                        // so each piece is exactly that wide: Age "5" becomes "5  " at offset 71.
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(i), -1);
                    }
                }
                // The joined string is already exactly 331 characters, so this step returns it
                // unchanged; it pads only when the pieces come up short.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Stores the input and puts the read cursor at one-based position 1 before slicing
                // starts.
                PrepGetField(value);
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Slices the next piece of this field's width and hands it to the property
                        // setter, which pads or trims it. Example: with a 100-character input,
                        // fields 0 to 21 read normally, since Body5 ends at index 98. InjuryType1
                        // would need indexes 99 to 101, so Substring fails, and that field and
                        // every later one are set from an empty string. Characters past index 330
                        // of a longer input are never read.
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        tSetFieldValue(i, GetField(-1));
                    }
                }
            }
        }
        /// <summary>
        /// Finishes a value that already fits its width. With AutoTrimFields on, it strips leading
        /// and trailing whitespace; otherwise it right-pads with spaces to exactly fieldLength.
        /// Example with width 5: " 123" becomes "123" when trimming and " 123 " when not.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields)
            {
                return fieldValue.Trim();
            }
            return fieldValue.PadRight(fieldLength);
        }
        /// <summary>
        /// Width 2 at offset 0, the first field of the record.
        /// </summary>
        public string DeptState
        {
            get
            {
                return _deptState;
            }
            set
            {
                // Overlong input is cut to its first characters and stored as-is, skipping
                // GetAutoTrimmedField. Spaces inside the kept part therefore survive even with
                // trimming on: " TX" becomes " T".
                if (value.Length > 2)
                {
                    _deptState = value.Substring(0, 2);
                    return;
                }
                _deptState = GetAutoTrimmedField(value, 2);
            }
        }
        /// <summary>
        /// Width 5 at offset 2. A 7-character input keeps its first 5 characters, and a 3-character
        /// one gets two trailing spaces unless trimming is on.
        /// </summary>
        public string DeptFDID
        {
            get
            {
                return _deptFDID;
            }
            set
            {
                if (value.Length > 5)
                {
                    _deptFDID = value.Substring(0, 5);
                    return;
                }
                _deptFDID = GetAutoTrimmedField(value, 5);
            }
        }
        /// <summary>
        /// Width 20 at offset 7; a 25-character value loses its last 5 characters.
        /// </summary>
        public string IncidentNum
        {
            get
            {
                return _incidentNum;
            }
            set
            {
                if (value.Length > 20)
                {
                    _incidentNum = value.Substring(0, 20);
                    return;
                }
                _incidentNum = GetAutoTrimmedField(value, 20);
            }
        }
        /// <summary>
        /// Width 3 at offset 27. An empty value is stored as three spaces with trimming off and as
        /// "" with it on.
        /// </summary>
        public string Exposure
        {
            get
            {
                return _exposure;
            }
            set
            {
                if (value.Length > 3)
                {
                    _exposure = value.Substring(0, 3);
                    return;
                }
                _exposure = GetAutoTrimmedField(value, 3);
            }
        }
        /// <summary>
        /// Width 8 at offset 30. The setter checks only length, so any 8 characters are accepted as
        /// they are.
        /// </summary>
        public string SeqDate
        {
            get
            {
                return _seqDate;
            }
            set
            {
                if (value.Length > 8)
                {
                    _seqDate = value.Substring(0, 8);
                    return;
                }
                _seqDate = GetAutoTrimmedField(value, 8);
            }
        }
        /// <summary>
        /// Width 6 at offset 38, two more than the other time-named fields, which take 4.
        /// </summary>
        public string SeqTime
        {
            get
            {
                return _seqTime;
            }
            set
            {
                if (value.Length > 6)
                {
                    _seqTime = value.Substring(0, 6);
                    return;
                }
                _seqTime = GetAutoTrimmedField(value, 6);
            }
        }
        /// <summary>
        /// Width 8 at offset 44. Like every setter here it reads value.Length first, so a null
        /// value throws instead of clearing the field.
        /// </summary>
        public string ArrivedDate
        {
            get
            {
                return _arrivedDate;
            }
            set
            {
                if (value.Length > 8)
                {
                    _arrivedDate = value.Substring(0, 8);
                    return;
                }
                _arrivedDate = GetAutoTrimmedField(value, 8);
            }
        }
        /// <summary>
        /// Width 4 at offset 52; "12345" is stored as "1234".
        /// </summary>
        public string ArrivedTime
        {
            get
            {
                return _arrivedTime;
            }
            set
            {
                if (value.Length > 4)
                {
                    _arrivedTime = value.Substring(0, 4);
                    return;
                }
                _arrivedTime = GetAutoTrimmedField(value, 4);
            }
        }
        /// <summary>
        /// Width 8 at offset 56, ending at index 63 just before TransferTime.
        /// </summary>
        public string TransferDate
        {
            get
            {
                return _transferDate;
            }
            set
            {
                if (value.Length > 8)
                {
                    _transferDate = value.Substring(0, 8);
                    return;
                }
                _transferDate = GetAutoTrimmedField(value, 8);
            }
        }
        /// <summary>
        /// Width 4 at offset 64.
        /// </summary>
        public string TransferTime
        {
            get
            {
                return _transferTime;
            }
            set
            {
                if (value.Length > 4)
                {
                    _transferTime = value.Substring(0, 4);
                    return;
                }
                _transferTime = GetAutoTrimmedField(value, 4);
            }
        }
        /// <summary>
        /// Width 3 at offset 68.
        /// </summary>
        public string Impression
        {
            get
            {
                return _impression;
            }
            set
            {
                if (value.Length > 3)
                {
                    _impression = value.Substring(0, 3);
                    return;
                }
                _impression = GetAutoTrimmedField(value, 3);
            }
        }
        /// <summary>
        /// Width 3 at offset 71. The value is kept as text, so "7" is stored as "7  " or "7" and is
        /// never right-aligned or zero-filled.
        /// </summary>
        public string Age
        {
            get
            {
                return _age;
            }
            set
            {
                if (value.Length > 3)
                {
                    _age = value.Substring(0, 3);
                    return;
                }
                _age = GetAutoTrimmedField(value, 3);
            }
        }
        /// <summary>
        /// Width 8 at offset 74. Input of exactly 8 characters still goes through
        /// GetAutoTrimmedField, where trimming can shorten it if it has outer spaces.
        /// </summary>
        public string DOB
        {
            get
            {
                return _dOB;
            }
            set
            {
                if (value.Length > 8)
                {
                    _dOB = value.Substring(0, 8);
                    return;
                }
                _dOB = GetAutoTrimmedField(value, 8);
            }
        }
        /// <summary>
        /// Width 1 at offset 82, the narrowest field. "F " is cut to "F", while a lone space stays
        /// " " with trimming off and becomes "" with it on.
        /// </summary>
        public string Gender
        {
            get
            {
                return _gender;
            }
            set
            {
                if (value.Length > 1)
                {
                    _gender = value.Substring(0, 1);
                    return;
                }
                _gender = GetAutoTrimmedField(value, 1);
            }
        }
        /// <summary>
        /// Width 2 at offset 83.
        /// </summary>
        public string Race
        {
            get
            {
                return _race;
            }
            set
            {
                if (value.Length > 2)
                {
                    _race = value.Substring(0, 2);
                    return;
                }
                _race = GetAutoTrimmedField(value, 2);
            }
        }
        /// <summary>
        /// Width 2 at offset 85.
        /// </summary>
        public string Ethnicity
        {
            get
            {
                return _ethnicity;
            }
            set
            {
                if (value.Length > 2)
                {
                    _ethnicity = value.Substring(0, 2);
                    return;
                }
                _ethnicity = GetAutoTrimmedField(value, 2);
            }
        }
        /// <summary>
        /// Width 2 at offset 87.
        /// </summary>
        public string OtherFactor
        {
            get
            {
                return _otherFactor;
            }
            set
            {
                if (value.Length > 2)
                {
                    _otherFactor = value.Substring(0, 2);
                    return;
                }
                _otherFactor = GetAutoTrimmedField(value, 2);
            }
        }
        /// <summary>
        /// Body1 to Body5 are five consecutive 2-character fields at offsets 89, 91, 93, 95 and 97,
        /// each with the same cut-then-pad-or-trim setter.
        /// </summary>
        public string Body1
        {
            get
            {
                return _body1;
            }
            set
            {
                if (value.Length > 2)
                {
                    _body1 = value.Substring(0, 2);
                    return;
                }
                _body1 = GetAutoTrimmedField(value, 2);
            }
        }
        /// <summary>
        /// Second of the Body fields, offset 91.
        /// </summary>
        public string Body2
        {
            get
            {
                return _body2;
            }
            set
            {
                if (value.Length > 2)
                {
                    _body2 = value.Substring(0, 2);
                    return;
                }
                _body2 = GetAutoTrimmedField(value, 2);
            }
        }
        /// <summary>
        /// Third of the Body fields, offset 93.
        /// </summary>
        public string Body3
        {
            get
            {
                return _body3;
            }
            set
            {
                if (value.Length > 2)
                {
                    _body3 = value.Substring(0, 2);
                    return;
                }
                _body3 = GetAutoTrimmedField(value, 2);
            }
        }
        /// <summary>
        /// Fourth of the Body fields, offset 95.
        /// </summary>
        public string Body4
        {
            get
            {
                return _body4;
            }
            set
            {
                if (value.Length > 2)
                {
                    _body4 = value.Substring(0, 2);
                    return;
                }
                _body4 = GetAutoTrimmedField(value, 2);
            }
        }
        /// <summary>
        /// Last of the Body fields, offset 97; it ends at index 98.
        /// </summary>
        public string Body5
        {
            get
            {
                return _body5;
            }
            set
            {
                if (value.Length > 2)
                {
                    _body5 = value.Substring(0, 2);
                    return;
                }
                _body5 = GetAutoTrimmedField(value, 2);
            }
        }
        /// <summary>
        /// InjuryType1 to InjuryType5 are five consecutive 3-character fields at offsets 99, 102,
        /// 105, 108 and 111.
        /// </summary>
        public string InjuryType1
        {
            get
            {
                return _injuryType1;
            }
            set
            {
                if (value.Length > 3)
                {
                    _injuryType1 = value.Substring(0, 3);
                    return;
                }
                _injuryType1 = GetAutoTrimmedField(value, 3);
            }
        }
        /// <summary>
        /// Second injury type field, offset 102.
        /// </summary>
        public string InjuryType2
        {
            get
            {
                return _injuryType2;
            }
            set
            {
                if (value.Length > 3)
                {
                    _injuryType2 = value.Substring(0, 3);
                    return;
                }
                _injuryType2 = GetAutoTrimmedField(value, 3);
            }
        }
        /// <summary>
        /// Third injury type field, offset 105.
        /// </summary>
        public string InjuryType3
        {
            get
            {
                return _injuryType3;
            }
            set
            {
                if (value.Length > 3)
                {
                    _injuryType3 = value.Substring(0, 3);
                    return;
                }
                _injuryType3 = GetAutoTrimmedField(value, 3);
            }
        }
        /// <summary>
        /// Fourth injury type field, offset 108.
        /// </summary>
        public string InjuryType4
        {
            get
            {
                return _injuryType4;
            }
            set
            {
                if (value.Length > 3)
                {
                    _injuryType4 = value.Substring(0, 3);
                    return;
                }
                _injuryType4 = GetAutoTrimmedField(value, 3);
            }
        }
        /// <summary>
        /// Fifth injury type field, offset 111.
        /// </summary>
        public string InjuryType5
        {
            get
            {
                return _injuryType5;
            }
            set
            {
                if (value.Length > 3)
                {
                    _injuryType5 = value.Substring(0, 3);
                    return;
                }
                _injuryType5 = GetAutoTrimmedField(value, 3);
            }
        }
        /// <summary>
        /// Width 3 at offset 114, directly after InjuryType5.
        /// </summary>
        public string CauseOfInjury
        {
            get
            {
                return _causeOfInjury;
            }
            set
            {
                if (value.Length > 3)
                {
                    _causeOfInjury = value.Substring(0, 3);
                    return;
                }
                _causeOfInjury = GetAutoTrimmedField(value, 3);
            }
        }
        /// <summary>
        /// Arrest through Disposition are eight consecutive 2-character fields at offsets 117 to
        /// 129 in steps of 2.
        /// </summary>
        public string Arrest
        {
            get
            {
                return _arrest;
            }
            set
            {
                if (value.Length > 2)
                {
                    _arrest = value.Substring(0, 2);
                    return;
                }
                _arrest = GetAutoTrimmedField(value, 2);
            }
        }
        /// <summary>
        /// Width 2 at offset 119.
        /// </summary>
        public string InitialRhythm
        {
            get
            {
                return _initialRhythm;
            }
            set
            {
                if (value.Length > 2)
                {
                    _initialRhythm = value.Substring(0, 2);
                    return;
                }
                _initialRhythm = GetAutoTrimmedField(value, 2);
            }
        }
        /// <summary>
        /// Width 2 at offset 121.
        /// </summary>
        public string InitialCare
        {
            get
            {
                return _initialCare;
            }
            set
            {
                if (value.Length > 2)
                {
                    _initialCare = value.Substring(0, 2);
                    return;
                }
                _initialCare = GetAutoTrimmedField(value, 2);
            }
        }
        /// <summary>
        /// Width 2 at offset 123.
        /// </summary>
        public string HighestCare
        {
            get
            {
                return _highestCare;
            }
            set
            {
                if (value.Length > 2)
                {
                    _highestCare = value.Substring(0, 2);
                    return;
                }
                _highestCare = GetAutoTrimmedField(value, 2);
            }
        }
        /// <summary>
        /// Width 2 at offset 125.
        /// </summary>
        public string Status
        {
            get
            {
                return _status;
            }
            set
            {
                if (value.Length > 2)
                {
                    _status = value.Substring(0, 2);
                    return;
                }
                _status = GetAutoTrimmedField(value, 2);
            }
        }
        /// <summary>
        /// Width 2 at offset 127.
        /// </summary>
        public string Pulse
        {
            get
            {
                return _pulse;
            }
            set
            {
                if (value.Length > 2)
                {
                    _pulse = value.Substring(0, 2);
                    return;
                }
                _pulse = GetAutoTrimmedField(value, 2);
            }
        }
        /// <summary>
        /// Width 2 at offset 129, the last of the 2-character run.
        /// </summary>
        public string Disposition
        {
            get
            {
                return _disposition;
            }
            set
            {
                if (value.Length > 2)
                {
                    _disposition = value.Substring(0, 2);
                    return;
                }
                _disposition = GetAutoTrimmedField(value, 2);
            }
        }
        /// <summary>
        /// Width 8 at offset 131. The Created and Modified groups share the same 8, 4, 7 width
        /// pattern, starting at 131 and 150.
        /// </summary>
        public string CreatedDate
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
                    return;
                }
                _createdDate = GetAutoTrimmedField(value, 8);
            }
        }
        /// <summary>
        /// Width 4 at offset 139.
        /// </summary>
        public string CreatedTime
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
                    return;
                }
                _createdTime = GetAutoTrimmedField(value, 4);
            }
        }
        /// <summary>
        /// Width 7 at offset 143.
        /// </summary>
        public string CreatedID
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
                    return;
                }
                _createdID = GetAutoTrimmedField(value, 7);
            }
        }
        /// <summary>
        /// Width 8 at offset 150.
        /// </summary>
        public string ModifiedDate
        {
            get
            {
                return _modifiedDate;
            }
            set
            {
                if (value.Length > 8)
                {
                    _modifiedDate = value.Substring(0, 8);
                    return;
                }
                _modifiedDate = GetAutoTrimmedField(value, 8);
            }
        }
        /// <summary>
        /// Width 4 at offset 158.
        /// </summary>
        public string ModifiedTime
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
                    return;
                }
                _modifiedTime = GetAutoTrimmedField(value, 4);
            }
        }
        /// <summary>
        /// Width 7 at offset 162.
        /// </summary>
        public string ModifiedID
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
                    return;
                }
                _modifiedID = GetAutoTrimmedField(value, 7);
            }
        }
        /// <summary>
        /// Width 20 at offset 169. Its number-based name is "pcrNum", lowercase first letter
        /// included, and tFieldByName accepts only that exact spelling.
        /// </summary>
        public string pcrNum
        {
            get
            {
                return _pcrNum;
            }
            set
            {
                if (value.Length > 20)
                {
                    _pcrNum = value.Substring(0, 20);
                    return;
                }
                _pcrNum = GetAutoTrimmedField(value, 20);
            }
        }
        /// <summary>
        /// Width 142 at offset 189, the last field, so it ends at 331, the value of tFixedRecLen.
        /// With trimming off, an empty Filler still adds 142 spaces to the record.
        /// </summary>
        public string Filler
        {
            get
            {
                return _filler;
            }
            set
            {
                if (value.Length > 142)
                {
                    _filler = value.Substring(0, 142);
                    return;
                }
                _filler = GetAutoTrimmedField(value, 142);
            }
        }
        /// <summary>
        /// Input being parsed; used only between PrepGetField and the GetField calls of one
        /// tRecBuffer set.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// One-based read cursor into _recordToSplit. The value -1 means the input is used up or a
        /// read failed, after which every GetField returns empty.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Collects the record during one tRecBuffer get.
        /// </summary>
        private string _recordToBuild;
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }
        /// <summary>
        /// A positive fieldLength pads the piece to that width. Zero or negative appends it
        /// unchanged, which is how the tRecBuffer getter calls it after padding the value itself.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
            {
                _recordToBuild += field.PadRight(fieldLength);
                return;
            }
            _recordToBuild += field;
        }
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }
        /// <summary>
        /// Returns the next fieldLength characters and moves the cursor past them; a non-positive
        /// length returns everything from the cursor to the end. Example: with 331 characters and
        /// the cursor at 190 for Filler, it reads indexes 189 to 330, and the cursor becomes 332,
        /// past the length, so it is set to -1.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string field = string.Empty;
            try
            {
                // Once the cursor is -1, no more reads happen and the initial empty string is
                // returned.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        field = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // Landing exactly on the last character does not end reading. With 10
                        // characters, a cursor that moves to 10 stays, and one more character can
                        // be read; a move to 11 sets it to -1.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // The whole remainder is taken and the cursor is closed, so this form
                        // suits only a final field.
                        field = _recordToSplit.Substring((_nextStartField - 1));
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Substring throws when the requested piece runs past the end of the input or when
                // the input is null. The cursor then stops, and this field and all later ones come
                // back empty. A partly available piece is dropped: with a 5-character input,
                // DeptFDID needs indexes 2 to 6, only 3 characters remain, so it gets "".
                _nextStartField = -1;
                return string.Empty;
            }
            return field;
        }
        /// <summary>
        /// Pads a short record with spaces up to smallestLength but never cuts a longer one. A
        /// smallestLength of zero or less returns the built string as it is. The Substring after
        /// PadRight takes exactly the padded length, so it changes nothing.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string recordBuffer = string.Empty;
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    recordBuffer = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    recordBuffer = _recordToBuild;
                }
            }
            else
            {
                recordBuffer = _recordToBuild;
            }
            return recordBuffer;
        }
    }
}
