/*
 * Maps a 433-character fixed-width record of 39 text fields to and from individual string
 * properties. Each field has a number (0–38), a name, a width and a zero-based start offset, each
 * held in its own parallel switch table; tGetFieldValue and tSetFieldValue route a number to its
 * property. The tRecBuffer property walks every field number in order to build or split the whole
 * record. Building pads each value to its width and concatenates it through _recordToBuild;
 * splitting reads consecutive slices of _recordToSplit with a one-based cursor. Both rely on the
 * widths summing to 433 in field-number order, and every property setter truncates to the field
 * width and then trims or pads according to AutoTrimFields.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Marked binary-serializable, so the scratch fields used while building and splitting
    /// (_recordToSplit, _nextStartField, _recordToBuild) are serialized along with the field
    /// values.
    /// </summary>
    [Serializable()]
	public class AcNyEnty : IDisposable, Zalvero.Common.Objects.IZalveroCommonObject
    {
        /// <summary>
        /// Set by Dispose; the remaining fields are only strings, numbers and flags, so disposing
        /// changes nothing else about the instance.
        /// </summary>
        private bool _disposed = false;
        /// <summary>
        /// When true, setters store values trimmed of surrounding whitespace; when false, they
        /// store values padded with trailing spaces to the field width. Padding is the default.
        /// </summary>
        private bool _autoTrimFields = false;
        /// <summary>
        /// Total record width: the last field starts at offset 403 and is 30 wide, so 403 + 30 =
        /// 433, which also equals the sum of all 39 widths in tFieldLength.
        /// </summary>
        private short _fixedRecordLength = 433;
        /// <summary>
        /// Must match the number of cases in tFieldName, tFieldLength and the other tables; the
        /// build, split and clear loops run field numbers 0 through _fieldCount - 1.
        /// </summary>
        private int _fieldCount = 39;
        /// <summary>
        /// Text being split by the tRecBuffer setter; PrepGetField stores it and GetField slices
        /// it.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// One-based position of the next character GetField will read. It becomes -1 once the
        /// record is used up or a slice fails, and from then on every GetField call returns an
        /// empty string.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Output accumulated by AddToRecord while the tRecBuffer getter runs; PrepAddToRecord
        /// resets it.
        /// </summary>
        private string _recordToBuild;
        /// <summary>
        /// Backing fields for the 39 record fields, in field-number order. They start as empty
        /// strings rather than padded ones, but the tRecBuffer getter pads them on output.
        /// </summary>
        private string _caseNumber = string.Empty;
        private string _entityNumber = string.Empty;
        private string _unlicensed = string.Empty;
        private string _vehicleOccupied = string.Empty;
        private string _vehiclePosition = string.Empty;
        private string _safetyEquipment = string.Empty;
        private string _ejection = string.Empty;
        private string _physicalComplaint = string.Empty;
        private string _typeofComplaint = string.Empty;
        private string _physicalStatus = string.Empty;
        private string _takenBy = string.Empty;
        private string _takenTo = string.Empty;
        private string _dateOfDeath = string.Empty;
        private string _citationNum3 = string.Empty;
        private string _citationNum4 = string.Empty;
        private string _courtComplaintCode1 = string.Empty;
        private string _chapter1 = string.Empty;
        private string _section1 = string.Empty;
        private string _chapSecSeq1 = string.Empty;
        private string _courtComplaintCode2 = string.Empty;
        private string _chapter2 = string.Empty;
        private string _section2 = string.Empty;
        private string _chapSecSeq2 = string.Empty;
        private string _courtComplaintCode3 = string.Empty;
        private string _chapter3 = string.Empty;
        private string _section3 = string.Empty;
        private string _chapSecSeq3 = string.Empty;
        private string _courtComplaintCode4 = string.Empty;
        private string _chapter4 = string.Empty;
        private string _section4 = string.Empty;
        private string _chapSecSeq4 = string.Empty;
        private string _deceasedYN = string.Empty;
        private string _timeOfDeath = string.Empty;
        private string _extricatedYN = string.Empty;
        private string _extricationType = string.Empty;
        private string _airbagsdeployedYN = string.Empty;
        private string _airbagsInVehYN = string.Empty;
        private string _initialImpact = string.Empty;
        private string _filler = string.Empty;
        
        
        /// <summary>
        /// All fields start empty, so until something is assigned tRecBuffer returns 433 spaces.
        /// </summary>
        public AcNyEnty()
        {
        }
        
        public void Dispose()
        {
            // Dispose(true) only flips the _disposed flag, so calling Dispose again has no further
            // effect.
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
        
        /// <summary>
        /// Changing this setting also re-normalizes the values already stored, not just later
        /// assignments.
        /// </summary>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                // Round-trips the record: the getter packs current values into 433 characters and
                // the setter splits them back through each property setter, which applies the new
                // rule. CaseNumber "AB" plus 18 spaces becomes "AB" when trimming is switched on,
                // and goes back to 20 characters when it is switched off. Trimming also drops
                // leading spaces, so " 7" in EntityNumber is packed as "7  " afterwards.
                tRecBuffer = tRecBuffer;
            }
        }
        
        /// <summary>
        /// Returns the property name for a field number, or an empty string for numbers outside
        /// 0–38. tFieldByName is its inverse, so the two switches must be changed together when a
        /// field is added or renamed.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "CaseNumber";
                case 1:
                    return "EntityNumber";
                case 2:
                    return "Unlicensed";
                case 3:
                    return "VehicleOccupied";
                case 4:
                    return "VehiclePosition";
                case 5:
                    return "SafetyEquipment";
                case 6:
                    return "Ejection";
                case 7:
                    return "PhysicalComplaint";
                case 8:
                    return "TypeofComplaint";
                case 9:
                    return "PhysicalStatus";
                case 10:
                    return "TakenBy";
                case 11:
                    return "TakenTo";
                case 12:
                    return "DateOfDeath";
                case 13:
                    return "CitationNum3";
                case 14:
                    return "CitationNum4";
                case 15:
                    return "CourtComplaintCode1";
                case 16:
                    return "Chapter1";
                case 17:
                    return "Section1";
                case 18:
                    return "ChapSecSeq1";
                case 19:
                    return "CourtComplaintCode2";
                case 20:
                    return "Chapter2";
                case 21:
                    return "Section2";
                case 22:
                    return "ChapSecSeq2";
                case 23:
                    return "CourtComplaintCode3";
                case 24:
                    return "Chapter3";
                case 25:
                    return "Section3";
                case 26:
                    return "ChapSecSeq3";
                case 27:
                    return "CourtComplaintCode4";
                case 28:
                    return "Chapter4";
                case 29:
                    return "Section4";
                case 30:
                    return "ChapSecSeq4";
                case 31:
                    return "DeceasedYN";
                case 32:
                    return "TimeOfDeath";
                case 33:
                    return "ExtricatedYN";
                case 34:
                    return "ExtricationType";
                case 35:
                    return "AirbagsdeployedYN";
                case 36:
                    return "AirbagsInVehYN";
                case 37:
                    return "InitialImpact";
                case 38:
                    return "Filler";
                default:
                    return string.Empty;
            }
        }
        
        /// <summary>
        /// Exact, case-sensitive match of a property name to its field number. Unknown names,
        /// including null, fall through to -1; for example "Chapter2" gives 20 but "chapter2" gives
        /// -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "CaseNumber":
                    return 0;
                case "EntityNumber":
                    return 1;
                case "Unlicensed":
                    return 2;
                case "VehicleOccupied":
                    return 3;
                case "VehiclePosition":
                    return 4;
                case "SafetyEquipment":
                    return 5;
                case "Ejection":
                    return 6;
                case "PhysicalComplaint":
                    return 7;
                case "TypeofComplaint":
                    return 8;
                case "PhysicalStatus":
                    return 9;
                case "TakenBy":
                    return 10;
                case "TakenTo":
                    return 11;
                case "DateOfDeath":
                    return 12;
                case "CitationNum3":
                    return 13;
                case "CitationNum4":
                    return 14;
                case "CourtComplaintCode1":
                    return 15;
                case "Chapter1":
                    return 16;
                case "Section1":
                    return 17;
                case "ChapSecSeq1":
                    return 18;
                case "CourtComplaintCode2":
                    return 19;
                case "Chapter2":
                    return 20;
                case "Section2":
                    return 21;
                case "ChapSecSeq2":
                    return 22;
                case "CourtComplaintCode3":
                    return 23;
                case "Chapter3":
                    return 24;
                case "Section3":
                    return 25;
                case "ChapSecSeq3":
                    return 26;
                case "CourtComplaintCode4":
                    return 27;
                case "Chapter4":
                    return 28;
                case "Section4":
                    return 29;
                case "ChapSecSeq4":
                    return 30;
                case "DeceasedYN":
                    return 31;
                case "TimeOfDeath":
                    return 32;
                case "ExtricatedYN":
                    return 33;
                case "ExtricationType":
                    return 34;
                case "AirbagsdeployedYN":
                    return 35;
                case "AirbagsInVehYN":
                    return 36;
                case "InitialImpact":
                    return 37;
                case "Filler":
                    return 38;
            }
            return -1;
        }
        
        /// <summary>
        /// Reports _fieldCount (39); callers iterating over field numbers stop at tFieldCount - 1.
        /// </summary>
        public int tFieldCount
        {
            get { return _fieldCount; }
        }
        
        /// <summary>
        /// Zero-based character offset of each field. Each entry equals the previous start plus the
        /// previous width, e.g. EntityNumber starts at 20 because CaseNumber is 20 wide. Packing
        /// and splitting advance by widths alone and never read this table, so it has to be kept
        /// consistent with tFieldLength by hand.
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
                    return 23;
                case 3:
                    return 24;
                case 4:
                    return 25;
                case 5:
                    return 26;
                case 6:
                    return 27;
                case 7:
                    return 28;
                case 8:
                    return 30;
                case 9:
                    return 32;
                case 10:
                    return 33;
                case 11:
                    return 63;
                case 12:
                    return 93;
                case 13:
                    return 101;
                case 14:
                    return 121;
                case 15:
                    return 141;
                case 16:
                    return 166;
                case 17:
                    return 176;
                case 18:
                    return 196;
                case 19:
                    return 199;
                case 20:
                    return 224;
                case 21:
                    return 234;
                case 22:
                    return 254;
                case 23:
                    return 257;
                case 24:
                    return 282;
                case 25:
                    return 292;
                case 26:
                    return 312;
                case 27:
                    return 315;
                case 28:
                    return 340;
                case 29:
                    return 350;
                case 30:
                    return 370;
                case 31:
                    return 373;
                case 32:
                    return 374;
                case 33:
                    return 378;
                case 34:
                    return 379;
                case 35:
                    return 399;
                case 36:
                    return 400;
                case 37:
                    return 401;
                case 38:
                    return 403;
            }
            // Unknown numbers yield 0, the same value as field 0, so this result alone cannot tell
            // an invalid number from CaseNumber.
            return 0;
        }
        
        /// <summary>
        /// Width of each field in characters. It pads values when building and sizes each slice
        /// when splitting. The widths sum to 433, and changing any one shifts every later field in
        /// the record.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 20;
                case 1:
                    return 3;
                case 2:
                    return 1;
                case 3:
                    return 1;
                case 4:
                    return 1;
                case 5:
                    return 1;
                case 6:
                    return 1;
                case 7:
                    return 2;
                case 8:
                    return 2;
                case 9:
                    return 1;
                case 10:
                    return 30;
                case 11:
                    return 30;
                case 12:
                    return 8;
                case 13:
                    return 20;
                case 14:
                    return 20;
                case 15:
                    return 25;
                case 16:
                    return 10;
                case 17:
                    return 20;
                case 18:
                    return 3;
                case 19:
                    return 25;
                case 20:
                    return 10;
                case 21:
                    return 20;
                case 22:
                    return 3;
                case 23:
                    return 25;
                case 24:
                    return 10;
                case 25:
                    return 20;
                case 26:
                    return 3;
                case 27:
                    return 25;
                case 28:
                    return 10;
                case 29:
                    return 20;
                case 30:
                    return 3;
                case 31:
                    return 1;
                case 32:
                    return 4;
                case 33:
                    return 1;
                case 34:
                    return 20;
                case 35:
                    return 1;
                case 36:
                    return 1;
                case 37:
                    return 2;
                case 38:
                    return 30;
            }
            // Unknown numbers get width 0.
            return 0;
        }
        
        public short tFixedRecLen
        {
            // The tRecBuffer getter pads shorter output up to this length.
            get { return _fixedRecordLength; }
        }
        
        /// <summary>
        /// Reads a field through its property, so the value comes back as stored: padded to width
        /// when AutoTrimFields is off, trimmed when it is on. Numbers outside 0–38 give an empty
        /// string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return CaseNumber;
                case 1:
                    return EntityNumber;
                case 2:
                    return Unlicensed;
                case 3:
                    return VehicleOccupied;
                case 4:
                    return VehiclePosition;
                case 5:
                    return SafetyEquipment;
                case 6:
                    return Ejection;
                case 7:
                    return PhysicalComplaint;
                case 8:
                    return TypeofComplaint;
                case 9:
                    return PhysicalStatus;
                case 10:
                    return TakenBy;
                case 11:
                    return TakenTo;
                case 12:
                    return DateOfDeath;
                case 13:
                    return CitationNum3;
                case 14:
                    return CitationNum4;
                case 15:
                    return CourtComplaintCode1;
                case 16:
                    return Chapter1;
                case 17:
                    return Section1;
                case 18:
                    return ChapSecSeq1;
                case 19:
                    return CourtComplaintCode2;
                case 20:
                    return Chapter2;
                case 21:
                    return Section2;
                case 22:
                    return ChapSecSeq2;
                case 23:
                    return CourtComplaintCode3;
                case 24:
                    return Chapter3;
                case 25:
                    return Section3;
                case 26:
                    return ChapSecSeq3;
                case 27:
                    return CourtComplaintCode4;
                case 28:
                    return Chapter4;
                case 29:
                    return Section4;
                case 30:
                    return ChapSecSeq4;
                case 31:
                    return DeceasedYN;
                case 32:
                    return TimeOfDeath;
                case 33:
                    return ExtricatedYN;
                case 34:
                    return ExtricationType;
                case 35:
                    return AirbagsdeployedYN;
                case 36:
                    return AirbagsInVehYN;
                case 37:
                    return InitialImpact;
                case 38:
                    return Filler;
                default:
                    return string.Empty;
            }
        }
        
        /// <summary>
        /// Writes through the property setter, so truncation and trimming or padding apply exactly
        /// as for direct assignment. Unknown numbers are ignored, while a null fieldValue reaches a
        /// setter that reads value.Length and throws NullReferenceException.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    CaseNumber = fieldValue;
                    break;
                case 1:
                    EntityNumber = fieldValue;
                    break;
                case 2:
                    Unlicensed = fieldValue;
                    break;
                case 3:
                    VehicleOccupied = fieldValue;
                    break;
                case 4:
                    VehiclePosition = fieldValue;
                    break;
                case 5:
                    SafetyEquipment = fieldValue;
                    break;
                case 6:
                    Ejection = fieldValue;
                    break;
                case 7:
                    PhysicalComplaint = fieldValue;
                    break;
                case 8:
                    TypeofComplaint = fieldValue;
                    break;
                case 9:
                    PhysicalStatus = fieldValue;
                    break;
                case 10:
                    TakenBy = fieldValue;
                    break;
                case 11:
                    TakenTo = fieldValue;
                    break;
                case 12:
                    DateOfDeath = fieldValue;
                    break;
                case 13:
                    CitationNum3 = fieldValue;
                    break;
                case 14:
                    CitationNum4 = fieldValue;
                    break;
                case 15:
                    CourtComplaintCode1 = fieldValue;
                    break;
                case 16:
                    Chapter1 = fieldValue;
                    break;
                case 17:
                    Section1 = fieldValue;
                    break;
                case 18:
                    ChapSecSeq1 = fieldValue;
                    break;
                case 19:
                    CourtComplaintCode2 = fieldValue;
                    break;
                case 20:
                    Chapter2 = fieldValue;
                    break;
                case 21:
                    Section2 = fieldValue;
                    break;
                case 22:
                    ChapSecSeq2 = fieldValue;
                    break;
                case 23:
                    CourtComplaintCode3 = fieldValue;
                    break;
                case 24:
                    Chapter3 = fieldValue;
                    break;
                case 25:
                    Section3 = fieldValue;
                    break;
                case 26:
                    ChapSecSeq3 = fieldValue;
                    break;
                case 27:
                    CourtComplaintCode4 = fieldValue;
                    break;
                case 28:
                    Chapter4 = fieldValue;
                    break;
                case 29:
                    Section4 = fieldValue;
                    break;
                case 30:
                    ChapSecSeq4 = fieldValue;
                    break;
                case 31:
                    DeceasedYN = fieldValue;
                    break;
                case 32:
                    TimeOfDeath = fieldValue;
                    break;
                case 33:
                    ExtricatedYN = fieldValue;
                    break;
                case 34:
                    ExtricationType = fieldValue;
                    break;
                case 35:
                    AirbagsdeployedYN = fieldValue;
                    break;
                case 36:
                    AirbagsInVehYN = fieldValue;
                    break;
                case 37:
                    InitialImpact = fieldValue;
                    break;
                case 38:
                    Filler = fieldValue;
                    break;
            }
        }
        
        public void tClearRec()
        {
            // Sends an empty string to every field setter. With AutoTrimFields off each field
            // becomes spaces of its width, and with it on each becomes empty; either way
            // tRecBuffer then returns 433 spaces.
            for (short i = 0; i <= (tFieldCount - 1); i++)
            {
                tSetFieldValue(i, string.Empty);
            }
        }
        
        /// <summary>
        /// Copies another record by moving its packed buffer rather than field by field, so this
        /// instance's own AutoTrimFields decides how the copied values are stored.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Compares simple type names only. A same-named type from another namespace
                    // passes this check, but reading it through this type's PropertyInfo then
                    // throws, and the catch clears the record.
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        // Reflection runs the source's tRecBuffer getter, which packs its fields
                        // into 433 characters; the setter here then splits them back into this
                        // instance's fields.
                        tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // An empty buffer empties every field, because the first 20-character
                        // slice of an empty string fails and stops all later reads.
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
                // Any failure while looking up or reading the source leaves this record cleared
                // rather than holding its previous values.
                tRecBuffer = string.Empty;
            }
        }

        public string tRecBuffer
        {
            get
            {
                string entireRecord = string.Empty;
                // Resets the build buffer; without it a second read would append to the previous
                // output.
                PrepAddToRecord();
                for (short i = 0; i <= (tFieldCount - 1); i++)
                {
                    // Each field is padded to its width so the next field lands at its fixed
                    // offset; a field named VarPortion would instead be appended unpadded. For
                    // example, EntityNumber "7" becomes "7  " and fills offsets 20–22.
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Stored values never exceed their width because the setters truncate, so
                        // PadRight only ever adds spaces. The -1 tells AddToRecord not to pad a
                        // second time.
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                        continue;
                    }
                    if (tFieldName(i) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(i), -1);
                    }
                }
                // Pads the joined fields to 433 if they are shorter; with every width honored the
                // result is exactly 433 characters.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Starts the cursor at position 1. A null value makes the first slice throw inside
                // GetField, so every field then receives an empty string.
                PrepGetField(value);
                // Fields are read strictly in number order, each slice beginning where the
                // previous one ended, so the order of widths in tFieldLength is the layout.
                for (short i = 0; i <= (tFieldCount - 1); i++)
                {
                    if ((tFieldName(i) != "VarPortion"))
                    {
                        // A short record fills the leading fields and empties the rest. With 25
                        // characters, fields 0–3 take offsets 0–19, 20–22, 23 and 24, and fields 4
                        // onward get empty strings. Text beyond 433 characters is ignored.
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                        continue;
                    }
                    if ((tFieldName(i) == "VarPortion"))
                    {
                        tSetFieldValue(i, GetField(-1));
                    }
                }
            }
        }
		
        /// <summary>
        /// Field 0, offsets 0–19. Every field setter follows this pattern: a value longer than the
        /// width is cut to its first width characters and stored as is, even when AutoTrimFields is
        /// on. A shorter value goes through GetAutoTrimmedField, and a null value throws on
        /// value.Length.
        /// </summary>
        public string CaseNumber
        {
            get { return _caseNumber; }
            set
            {
                // For example, a 25-character value keeps its first 20 characters, including any
                // spaces among them, without trimming.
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
        /// Field 1, offsets 20–22. A value of "12" is stored as "12 " with trimming off, or as "12"
        /// with it on.
        /// </summary>
        public string EntityNumber
        {
            get { return _entityNumber; }
            set
            {
                if (value.Length > 3)
                {
                    _entityNumber = value.Substring(0, 3);
                }
                else
                {
                    _entityNumber = GetAutoTrimmedField(value, 3);
                }
            }
        }
		
        /// <summary>
        /// Field 2, one character at offset 23. A longer value keeps only its first character; an
        /// empty string becomes one space with trimming off and stays empty with it on.
        /// </summary>
        public string Unlicensed
        {
            get { return _unlicensed; }
            set
            {
                if (value.Length > 1)
                {
                    _unlicensed = value.Substring(0, 1);
                }
                else
                {
                    _unlicensed = GetAutoTrimmedField(value, 1);
                }
            }
        }
		
        /// <summary>
        /// Field 3, one character at offset 24; same truncation and padding rules as Unlicensed.
        /// </summary>
        public string VehicleOccupied
        {
            get { return _vehicleOccupied; }
            set
            {
                if (value.Length > 1)
                {
                    _vehicleOccupied = value.Substring(0, 1);
                }
                else
                {
                    _vehicleOccupied = GetAutoTrimmedField(value, 1);
                }
            }
        }
		
        /// <summary>
        /// Field 4, one character at offset 25.
        /// </summary>
        public string VehiclePosition
        {
            get { return _vehiclePosition; }
            set
            {
                if (value.Length > 1)
                {
                    _vehiclePosition = value.Substring(0, 1);
                }
                else
                {
                    _vehiclePosition = GetAutoTrimmedField(value, 1);
                }
            }
        }
		
        /// <summary>
        /// Field 5, one character at offset 26.
        /// </summary>
        public string SafetyEquipment
        {
            get { return _safetyEquipment; }
            set
            {
                if (value.Length > 1)
                {
                    _safetyEquipment = value.Substring(0, 1);
                }
                else
                {
                    _safetyEquipment = GetAutoTrimmedField(value, 1);
                }
            }
        }
		
        /// <summary>
        /// Field 6, one character at offset 27.
        /// </summary>
        public string Ejection
        {
            get { return _ejection; }
            set
            {
                if (value.Length > 1)
                {
                    _ejection = value.Substring(0, 1);
                }
                else
                {
                    _ejection = GetAutoTrimmedField(value, 1);
                }
            }
        }
		
        /// <summary>
        /// Field 7, offsets 28–29. "ABC" is stored as "AB", while "A" becomes "A " with trimming
        /// off.
        /// </summary>
        public string PhysicalComplaint
        {
            get { return _physicalComplaint; }
            set
            {
                if (value.Length > 2)
                {
                    _physicalComplaint = value.Substring(0, 2);
                }
                else
                {
                    _physicalComplaint = GetAutoTrimmedField(value, 2);
                }
            }
        }
		
        /// <summary>
        /// Field 8, offsets 30–31; two characters wide like PhysicalComplaint.
        /// </summary>
        public string TypeofComplaint
        {
            get { return _typeofComplaint; }
            set
            {
                if (value.Length > 2)
                {
                    _typeofComplaint = value.Substring(0, 2);
                }
                else
                {
                    _typeofComplaint = GetAutoTrimmedField(value, 2);
                }
            }
        }
		
        /// <summary>
        /// Field 9, one character at offset 32.
        /// </summary>
        public string PhysicalStatus
        {
            get { return _physicalStatus; }
            set
            {
                if (value.Length > 1)
                {
                    _physicalStatus = value.Substring(0, 1);
                }
                else
                {
                    _physicalStatus = GetAutoTrimmedField(value, 1);
                }
            }
        }
		
        /// <summary>
        /// Field 10, offsets 33–62, 30 wide. A 35-character value loses its last 5 characters.
        /// </summary>
        public string TakenBy
        {
            get { return _takenBy; }
            set
            {
                if (value.Length > 30)
                {
                    _takenBy = value.Substring(0, 30);
                }
                else
                {
                    _takenBy = GetAutoTrimmedField(value, 30);
                }
            }
        }
		
        /// <summary>
        /// Field 11, offsets 63–92, directly after TakenBy and also 30 wide.
        /// </summary>
        public string TakenTo
        {
            get { return _takenTo; }
            set
            {
                if (value.Length > 30)
                {
                    _takenTo = value.Substring(0, 30);
                }
                else
                {
                    _takenTo = GetAutoTrimmedField(value, 30);
                }
            }
        }
		
        /// <summary>
        /// Field 12, offsets 93–100, 8 wide; a 10-character value keeps its first 8 characters.
        /// </summary>
        public string DateOfDeath
        {
            get { return _dateOfDeath; }
            set
            {
                if (value.Length > 8)
                {
                    _dateOfDeath = value.Substring(0, 8);
                }
                else
                {
                    _dateOfDeath = GetAutoTrimmedField(value, 8);
                }
            }
        }
		
        /// <summary>
        /// Field 13, offsets 101–120, 20 wide.
        /// </summary>
        public string CitationNum3
        {
            get { return _citationNum3; }
            set
            {
                if (value.Length > 20)
                {
                    _citationNum3 = value.Substring(0, 20);
                }
                else
                {
                    _citationNum3 = GetAutoTrimmedField(value, 20);
                }
            }
        }
		
        /// <summary>
        /// Field 14, offsets 121–140, 20 wide.
        /// </summary>
        public string CitationNum4
        {
            get { return _citationNum4; }
            set
            {
                if (value.Length > 20)
                {
                    _citationNum4 = value.Substring(0, 20);
                }
                else
                {
                    _citationNum4 = GetAutoTrimmedField(value, 20);
                }
            }
        }
		
        /// <summary>
        /// Field 15, offsets 141–165, 25 wide. This starts a group of four fields (25 + 10 + 20 + 3
        /// = 58 characters) that repeats four times, at offsets 141, 199, 257 and 315.
        /// </summary>
        public string CourtComplaintCode1
        {
            get { return _courtComplaintCode1; }
            set
            {
                if (value.Length > 25)
                {
                    _courtComplaintCode1 = value.Substring(0, 25);
                }
                else
                {
                    _courtComplaintCode1 = GetAutoTrimmedField(value, 25);
                }
            }
        }
		
        /// <summary>
        /// Field 16, offsets 166–175, 10 wide.
        /// </summary>
        public string Chapter1
        {
            get { return _chapter1; }
            set
            {
                if (value.Length > 10)
                {
                    _chapter1 = value.Substring(0, 10);
                }
                else
                {
                    _chapter1 = GetAutoTrimmedField(value, 10);
                }
            }
        }
		
        /// <summary>
        /// Field 17, offsets 176–195, 20 wide.
        /// </summary>
        public string Section1
        {
            get { return _section1; }
            set
            {
                if (value.Length > 20)
                {
                    _section1 = value.Substring(0, 20);
                }
                else
                {
                    _section1 = GetAutoTrimmedField(value, 20);
                }
            }
        }
		
        /// <summary>
        /// Field 18, offsets 196–198, 3 wide; closes the first group at 141 + 58 = 199.
        /// </summary>
        public string ChapSecSeq1
        {
            get { return _chapSecSeq1; }
            set
            {
                if (value.Length > 3)
                {
                    _chapSecSeq1 = value.Substring(0, 3);
                }
                else
                {
                    _chapSecSeq1 = GetAutoTrimmedField(value, 3);
                }
            }
        }
		
        /// <summary>
        /// Field 19, offsets 199–223, 25 wide; opens the second group.
        /// </summary>
        public string CourtComplaintCode2
        {
            get { return _courtComplaintCode2; }
            set
            {
                if (value.Length > 25)
                {
                    _courtComplaintCode2 = value.Substring(0, 25);
                }
                else
                {
                    _courtComplaintCode2 = GetAutoTrimmedField(value, 25);
                }
            }
        }
		
        /// <summary>
        /// Field 20, offsets 224–233, 10 wide.
        /// </summary>
        public string Chapter2
        {
            get { return _chapter2; }
            set
            {
                if (value.Length > 10)
                {
                    _chapter2 = value.Substring(0, 10);
                }
                else
                {
                    _chapter2 = GetAutoTrimmedField(value, 10);
                }
            }
        }
		
        /// <summary>
        /// Field 21, offsets 234–253, 20 wide.
        /// </summary>
        public string Section2
        {
            get { return _section2; }
            set
            {
                if (value.Length > 20)
                {
                    _section2 = value.Substring(0, 20);
                }
                else
                {
                    _section2 = GetAutoTrimmedField(value, 20);
                }
            }
        }
		
        /// <summary>
        /// Field 22, offsets 254–256, 3 wide.
        /// </summary>
        public string ChapSecSeq2
        {
            get { return _chapSecSeq2; }
            set
            {
                if (value.Length > 3)
                {
                    _chapSecSeq2 = value.Substring(0, 3);
                }
                else
                {
                    _chapSecSeq2 = GetAutoTrimmedField(value, 3);
                }
            }
        }
		
        /// <summary>
        /// Field 23, offsets 257–281, 25 wide; opens the third group.
        /// </summary>
        public string CourtComplaintCode3
        {
            get { return _courtComplaintCode3; }
            set
            {
                if (value.Length > 25)
                {
                    _courtComplaintCode3 = value.Substring(0, 25);
                }
                else
                {
                    _courtComplaintCode3 = GetAutoTrimmedField(value, 25);
                }
            }
        }
		
        /// <summary>
        /// Field 24, offsets 282–291, 10 wide.
        /// </summary>
        public string Chapter3
        {
            get { return _chapter3; }
            set
            {
                if (value.Length > 10)
                {
                    _chapter3 = value.Substring(0, 10);
                }
                else
                {
                    _chapter3 = GetAutoTrimmedField(value, 10);
                }
            }
        }
		
        /// <summary>
        /// Field 25, offsets 292–311, 20 wide.
        /// </summary>
        public string Section3
        {
            get { return _section3; }
            set
            {
                if (value.Length > 20)
                {
                    _section3 = value.Substring(0, 20);
                }
                else
                {
                    _section3 = GetAutoTrimmedField(value, 20);
                }
            }
        }
		
        /// <summary>
        /// Field 26, offsets 312–314, 3 wide.
        /// </summary>
        public string ChapSecSeq3
        {
            get { return _chapSecSeq3; }
            set
            {
                if (value.Length > 3)
                {
                    _chapSecSeq3 = value.Substring(0, 3);
                }
                else
                {
                    _chapSecSeq3 = GetAutoTrimmedField(value, 3);
                }
            }
        }
		
        /// <summary>
        /// Field 27, offsets 315–339, 25 wide; opens the fourth group.
        /// </summary>
        public string CourtComplaintCode4
        {
            get { return _courtComplaintCode4; }
            set
            {
                if (value.Length > 25)
                {
                    _courtComplaintCode4 = value.Substring(0, 25);
                }
                else
                {
                    _courtComplaintCode4 = GetAutoTrimmedField(value, 25);
                }
            }
        }
		
        /// <summary>
        /// Field 28, offsets 340–349, 10 wide.
        /// </summary>
        public string Chapter4
        {
            get { return _chapter4; }
            set
            {
                if (value.Length > 10)
                {
                    _chapter4 = value.Substring(0, 10);
                }
                else
                {
                    _chapter4 = GetAutoTrimmedField(value, 10);
                }
            }
        }
		
        /// <summary>
        /// Field 29, offsets 350–369, 20 wide.
        /// </summary>
        public string Section4
        {
            get { return _section4; }
            set
            {
                if (value.Length > 20)
                {
                    _section4 = value.Substring(0, 20);
                }
                else
                {
                    _section4 = GetAutoTrimmedField(value, 20);
                }
            }
        }
		
        /// <summary>
        /// Field 30, offsets 370–372, 3 wide; the last group ends at 315 + 58 = 373.
        /// </summary>
        public string ChapSecSeq4
        {
            get { return _chapSecSeq4; }
            set
            {
                if (value.Length > 3)
                {
                    _chapSecSeq4 = value.Substring(0, 3);
                }
                else
                {
                    _chapSecSeq4 = GetAutoTrimmedField(value, 3);
                }
            }
        }
		
        /// <summary>
        /// Field 31, one character at offset 373.
        /// </summary>
        public string DeceasedYN
        {
            get { return _deceasedYN; }
            set
            {
                if (value.Length > 1)
                {
                    _deceasedYN = value.Substring(0, 1);
                }
                else
                {
                    _deceasedYN = GetAutoTrimmedField(value, 1);
                }
            }
        }
		
        /// <summary>
        /// Field 32, offsets 374–377, 4 wide. A 3-character value gets one trailing space with
        /// trimming off.
        /// </summary>
        public string TimeOfDeath
        {
            get { return _timeOfDeath; }
            set
            {
                if (value.Length > 4)
                {
                    _timeOfDeath = value.Substring(0, 4);
                }
                else
                {
                    _timeOfDeath = GetAutoTrimmedField(value, 4);
                }
            }
        }
		
        /// <summary>
        /// Field 33, one character at offset 378.
        /// </summary>
        public string ExtricatedYN
        {
            get { return _extricatedYN; }
            set
            {
                if (value.Length > 1)
                {
                    _extricatedYN = value.Substring(0, 1);
                }
                else
                {
                    _extricatedYN = GetAutoTrimmedField(value, 1);
                }
            }
        }
		
        /// <summary>
        /// Field 34, offsets 379–398, 20 wide.
        /// </summary>
        public string ExtricationType
        {
            get { return _extricationType; }
            set
            {
                if (value.Length > 20)
                {
                    _extricationType = value.Substring(0, 20);
                }
                else
                {
                    _extricationType = GetAutoTrimmedField(value, 20);
                }
            }
        }
		
        /// <summary>
        /// Field 35, one character at offset 399.
        /// </summary>
        public string AirbagsdeployedYN
        {
            get { return _airbagsdeployedYN; }
            set
            {
                if (value.Length > 1)
                {
                    _airbagsdeployedYN = value.Substring(0, 1);
                }
                else
                {
                    _airbagsdeployedYN = GetAutoTrimmedField(value, 1);
                }
            }
        }
		
        /// <summary>
        /// Field 36, one character at offset 400.
        /// </summary>
        public string AirbagsInVehYN
        {
            get { return _airbagsInVehYN; }
            set
            {
                if (value.Length > 1)
                {
                    _airbagsInVehYN = value.Substring(0, 1);
                }
                else
                {
                    _airbagsInVehYN = GetAutoTrimmedField(value, 1);
                }
            }
        }
		
        /// <summary>
        /// Field 37, offsets 401–402, 2 wide.
        /// </summary>
        public string InitialImpact
        {
            get { return _initialImpact; }
            set
            {
                if (value.Length > 2)
                {
                    _initialImpact = value.Substring(0, 2);
                }
                else
                {
                    _initialImpact = GetAutoTrimmedField(value, 2);
                }
            }
        }
		
        /// <summary>
        /// Field 38, offsets 403–432, 30 wide; its end at 433 is the fixed record length.
        /// </summary>
        public string Filler
        {
            get { return _filler; }
            set
            {
                if (value.Length > 30)
                {
                    _filler = value.Substring(0, 30);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 30);
                }
            }
        }

        /// <summary>
        /// Normalizes a value already known to fit its width: trimming removes leading and trailing
        /// whitespace, and padding adds trailing spaces up to the width. With width 3, " 7" becomes
        /// "7" when trimming and " 7 " when padding.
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
        
        private void PrepAddToRecord()
        {
            // Must run before each build, because AddToRecord only ever appends.
            _recordToBuild = string.Empty;
        }
        
        /// <summary>
        /// Appends one field. A positive length pads it first, while zero or a negative length
        /// appends the text unchanged.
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
            // The cursor is one-based, so position 1 means offset 0 of the string.
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }
        
        /// <summary>
        /// Returns the next fieldLength characters and advances the cursor, or with a non-positive
        /// length returns everything that remains. Once the cursor is -1, it returns an empty
        /// string without reading.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string field = string.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Substring throws when fewer than fieldLength characters remain or the
                        // text is null, and the catch below then ends all reading.
                        field = _recordToSplit.Substring((_nextStartField - 1), fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        // Moving past the end marks the record used up. For a 433-character
                        // record, the last field starts at cursor 404 and advances to 434, which
                        // exceeds 433, so the cursor becomes -1.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // Takes the remainder for a non-positive length, then marks the record
                        // used up.
                        field = _recordToSplit.Substring((_nextStartField - 1));
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // A failed slice stops all later reads, so every following field gets an empty
                // string instead of misaligned text.
                _nextStartField = -1;
                return string.Empty;
            }
            return field;
        }
        
        /// <summary>
        /// Pads the built record up to smallestLength; output already at least that long is
        /// returned unchanged, not cut. The Substring after PadRight keeps exactly smallestLength
        /// characters, so 400 built characters become 433.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string returnString = string.Empty;
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    returnString = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    returnString = _recordToBuild;
                }
            }
            else
            {
                returnString = _recordToBuild;
            }
            return returnString;
        }
    }
}
