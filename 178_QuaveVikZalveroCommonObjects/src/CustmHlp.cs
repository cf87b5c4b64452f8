/*
 * Holds one fixed-width text record as fifteen string fields and converts between those fields and
 * a single buffer string. Fields 0 to 13 have fixed widths that add up to 687 characters, and
 * VarPortion is a variable-length tail that takes whatever follows. Reading tRecBuffer pads each
 * fixed field and joins them through PrepAddToRecord, AddToRecord and GetRecord. Writing it walks
 * a 1-based cursor through the string with PrepGetField and GetField, and feeds each slice through
 * the property setters. The setters cut values that are too long and then trim or space-pad the
 * rest, depending on AutoTrimFields. The index-based helpers all share the same 0 to 14 field
 * numbering.
 */
using System;
using QuaveVik.Zalvero.Common.Objects;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Every piece of state is a string, bool or integer, so the whole record, including the trim
    /// mode and the parsing cursors, is captured when the object is serialized.
    /// </summary>
    [System.Serializable()]
    public class CustmHlp : IDisposable, IZalveroCommonObject
    {
        #region Global Variables / Constants

        bool _disposed = false;
        /// <summary>
        /// False by default, so the setters pad each fixed field with spaces to its full width;
        /// when true they trim instead.
        /// </summary>
        bool _autoTrimFields = false;

        /// <summary>
        /// Equals the sum of the widths of fields 0 to 13 (3+20+20+50+50+8+4+7+3+8+4+7+3+500),
        /// which is also where VarPortion starts; the tRecBuffer getter pads its output to at least
        /// this length.
        /// </summary>
        private Int16 _fixedRecordLength = 687;
        /// <summary>
        /// Matches the fifteen indexes 0 to 14 handled by every switch below; loops that use
        /// tFieldCount depend on this value staying in step with those cases.
        /// </summary>
        private Int32 _fieldCount = 15;

        private string _system = String.Empty;
        private string _section = String.Empty;
        private string _subSection = String.Empty;
        private string _frmName = String.Empty;
        private string _ctrlName = String.Empty;
        private string _createdDate = String.Empty;
        private string _createdTime = String.Empty;
        private string _createdID = String.Empty;
        private string _createdInSystem = String.Empty;
        private string _modifiedDate = String.Empty;
        private string _modifiedTime = String.Empty;
        private string _modifiedID = String.Empty;
        private string _modifiedInSystem = String.Empty;
        private string _filler = String.Empty;
        /// <summary>
        /// Has no width limit and is never padded or trimmed, unlike the fixed fields.
        /// </summary>
        private string _varPortion = String.Empty;
        #endregion

        #region Constructor / Destructor
        public CustmHlp()
        {
        }

        /// <summary>
        /// Nothing is released here. Disposal only sets the _disposed flag, and the object stays
        /// usable afterwards.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // global:: is required because inside this class the name System resolves to the
            // System property rather than to the namespace.
            global::System.GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            // Repeated calls find the flag already set and do nothing further.
            if (!_disposed)
            {
                _disposed = true;
            }
        }
        #endregion

        #region Public Procedures/Functions
        public bool AutoTrimFields
        {
            set
            {
                _autoTrimFields = value;
                // Sets the flag first and then round-trips the buffer, so every stored field is
                // re-parsed through its setter under the new mode. For example, turning trimming
                // on changes System "AB " to "AB", and turning it off changes "AB" back to "AB ".
                // VarPortion is not affected.
                tRecBuffer = tRecBuffer;
            }
            get { return _autoTrimFields; }
        }

        /// <summary>
        /// Maps an index to its property name. Indexes outside 0 to 14 give String.Empty, which
        /// tFieldByName in turn maps to -1.
        /// </summary>
        public String tFieldName(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: { return "System"; }
                case 1: { return "Section"; }
                case 2: { return "SubSection"; }
                case 3: { return "FrmName"; }
                case 4: { return "CtrlName"; }
                case 5: { return "CreatedDate"; }
                case 6: { return "CreatedTime"; }
                case 7: { return "CreatedID"; }
                case 8: { return "CreatedInSystem"; }
                case 9: { return "ModifiedDate"; }
                case 10: { return "ModifiedTime"; }
                case 11: { return "ModifiedID"; }
                case 12: { return "ModifiedInSystem"; }
                case 13: { return "Filler"; }
                case 14: { return "VarPortion"; }
                default: { return String.Empty; }
            }
        }

        /// <summary>
        /// The match is exact and case-sensitive. An unknown name, or null, falls to the default
        /// and returns -1.
        /// </summary>
        public Int16 tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "System": { return 0; }
                case "Section": { return 1; }
                case "SubSection": { return 2; }
                case "FrmName": { return 3; }
                case "CtrlName": { return 4; }
                case "CreatedDate": { return 5; }
                case "CreatedTime": { return 6; }
                case "CreatedID": { return 7; }
                case "CreatedInSystem": { return 8; }
                case "ModifiedDate": { return 9; }
                case "ModifiedTime": { return 10; }
                case "ModifiedID": { return 11; }
                case "ModifiedInSystem": { return 12; }
                case "Filler": { return 13; }
                case "VarPortion": { return 14; }
                default: { return -1; }
            }
        }

        /// <summary>
        /// Returns 0-based offsets into tRecBuffer, where each offset is the previous offset plus
        /// the previous length, e.g. Section starts at 0+3=3. An unknown index also returns 0,
        /// which cannot be told apart from field 0.
        /// </summary>
        public Int16 tFieldStartPosition(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: { return 0; }
                case 1: { return 3; }
                case 2: { return 23; }
                case 3: { return 43; }
                case 4: { return 93; }
                case 5: { return 143; }
                case 6: { return 151; }
                case 7: { return 155; }
                case 8: { return 162; }
                case 9: { return 165; }
                case 10: { return 173; }
                case 11: { return 177; }
                case 12: { return 184; }
                case 13: { return 187; }
                case 14: { return 687; }
                default: { return 0; }
            }
        }

        /// <summary>
        /// The getter and setter of tRecBuffer do not use the VarPortion length: the getter appends
        /// that field at whatever length it has, and the setter takes the rest of the string.
        /// </summary>
        public Int16 tFieldLength(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: { return 3; }
                case 1: { return 20; }
                case 2: { return 20; }
                case 3: { return 50; }
                case 4: { return 50; }
                case 5: { return 8; }
                case 6: { return 4; }
                case 7: { return 7; }
                case 8: { return 3; }
                case 9: { return 8; }
                case 10: { return 4; }
                case 11: { return 7; }
                case 12: { return 3; }
                case 13: { return 500; }
                case 14: { return 15697; }
                default: { return 0; }
            }
        }

        /// <summary>
        /// Reads through the properties, so the value comes back already truncated and trimmed or
        /// padded. Unknown indexes give String.Empty.
        /// </summary>
        public string tGetFieldValue(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: { return this.System; }
                case 1: { return Section; }
                case 2: { return SubSection; }
                case 3: { return FrmName; }
                case 4: { return CtrlName; }
                case 5: { return CreatedDate; }
                case 6: { return CreatedTime; }
                case 7: { return CreatedID; }
                case 8: { return CreatedInSystem; }
                case 9: { return ModifiedDate; }
                case 10: { return ModifiedTime; }
                case 11: { return ModifiedID; }
                case 12: { return ModifiedInSystem; }
                case 13: { return Filler; }
                case 14: { return VarPortion; }
                default: { return String.Empty; }
            }
        }

        /// <summary>
        /// Each assignment goes through the matching property setter, so truncation and trimming or
        /// padding apply. An index outside 0 to 14 matches no case and changes nothing.
        /// </summary>
        public void tSetFieldValue(Int16 fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0: { this.System = fieldValue; break; }
                case 1: { Section = fieldValue; break; }
                case 2: { SubSection = fieldValue; break; }
                case 3: { FrmName = fieldValue; break; }
                case 4: { CtrlName = fieldValue; break; }
                case 5: { CreatedDate = fieldValue; break; }
                case 6: { CreatedTime = fieldValue; break; }
                case 7: { CreatedID = fieldValue; break; }
                case 8: { CreatedInSystem = fieldValue; break; }
                case 9: { ModifiedDate = fieldValue; break; }
                case 10: { ModifiedTime = fieldValue; break; }
                case 11: { ModifiedID = fieldValue; break; }
                case 12: { ModifiedInSystem = fieldValue; break; }
                case 13: { Filler = fieldValue; break; }
                case 14: { VarPortion = fieldValue; break; }
            }
        }

        /// <summary>
        /// The upper bound is inclusive, so the last pass uses index 15, which tSetFieldValue
        /// ignores. With AutoTrimFields off, each fixed field ends up as spaces of its full width
        /// rather than empty.
        /// </summary>
        public void tClearRec()
        {
            for (Int16 x = 0; x <= tFieldCount; x++)
            {
                tSetFieldValue(x, String.Empty);
            }
        }

        /// <summary>
        /// Copies another record by reading its tRecBuffer and parsing it into this one. A null
        /// source, a source of another type, or any exception produces an empty buffer, which
        /// clears every field.
        /// </summary>
        public void tClone(Object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the short type name is compared, not the namespace. A same-named type
                    // from elsewhere passes this check, but GetValue with this type's PropertyInfo
                    // then throws, and the catch below clears the record.
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        tRecBuffer = (String)(GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
                    }
                    else
                    {
                        tRecBuffer = String.Empty;
                    }
                }
                else
                {
                    tRecBuffer = String.Empty;
                }
            }
            catch { tRecBuffer = String.Empty; }
        }
        #endregion

        #region Private Procedures/Functions

        /// <summary>
        /// Example: with trimming off, "AB" for a width of 3 becomes "AB "; with trimming on, " AB
        /// " becomes "AB". Callers pass only values no longer than the width.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, Int16 fieldLength)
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
        /// Parsing state shared by PrepGetField and GetField. It holds the string being split and a
        /// 1-based cursor, where -1 means the string is used up.
        /// </summary>
        private String _recordToSplit;
        private Int16 _nextStartField;

        /// <summary>
        /// Accumulates the record built by AddToRecord; PrepAddToRecord must reset it before each
        /// build.
        /// </summary>
        private String _recordToBuild;

        private void PrepAddToRecord()
        {
            _recordToBuild = String.Empty;
        }

        /// <summary>
        /// A length of 0 or less appends the text unchanged. tRecBuffer always passes -1 because it
        /// pads each value itself beforehand.
        /// </summary>
        private void AddToRecord(string field, Int16 fieldLength)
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

        private void PrepGetField(String entireRecord)
        {
            _recordToSplit = entireRecord;
            // The cursor is 1-based, so GetField subtracts 1 before calling Substring.
            _nextStartField = 1;
        }

        private String GetField(Int16 fieldLength)
        {
            String fieldValue = String.Empty;

            try
            {
                // Once the cursor is -1, every later call returns String.Empty without reading.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        fieldValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (Int16)(_nextStartField + fieldLength);
                        // A record of exactly 687 characters leaves the cursor at 688 after
                        // Filler, so VarPortion comes back empty instead of throwing.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // A non-positive length takes everything from the cursor to the end; this
                        // is how VarPortion gets the remainder of the record.
                        fieldValue = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // A record that ends partway through a field makes Substring throw, which loses
                // that partial field too. For example, with 10 characters, System gets chars 0 to
                // 2, Section's Substring(3, 20) throws, and Section and every later field become
                // empty.
                _nextStartField = -1;
                return String.Empty;
            }

            return fieldValue;
        }

        /// <summary>
        /// Gets the completed record string of data
        /// </summary>
        /// <param name="smallestLength">Pad the record string to this length (only if the string is shorter than the specified length)</param>
        /// <returns>
        /// Returns the record string built up using AddToRecord
        /// </returns>
        private string GetRecord(Int16 smallestLength)
        {
            String recordToReturn = String.Empty;

            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    // PadRight already yields exactly smallestLength characters, so the Substring
                    // keeps all of them.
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

        #region Public Properties
        public string tRecBuffer
        {
            get
            {
                PrepAddToRecord();
                // Runs over indexes 0 to 14 in order, which must match the start positions,
                // because the offsets come only from appending in sequence.
                for (Int16 x = 0; x <= tFieldCount - 1; x++)
                {
                    if (tFieldName(x) != "VarPortion")
                    {
                        // Padding here keeps each fixed field at its full width even when
                        // AutoTrimFields has stored it trimmed, so the offsets stay fixed. Setters
                        // have already cut over-long values, so the fixed part always comes out at
                        // 687 characters.
                        AddToRecord(tGetFieldValue(x).PadRight(tFieldLength(x)), -1);
                    }
                    else if (tFieldName(x) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(x), -1);
                    }
                }
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // The fields are assigned one by one through the setters, so a short or empty
                // string still overwrites every field (with spaces or empty strings) rather than
                // leaving old values in place.
                PrepGetField(value);
                for (Int16 x = 0; x <= tFieldCount - 1; x++)
                {
                    if (tFieldName(x) != "VarPortion")
                    {
                        tSetFieldValue(x, GetField(tFieldLength(x)));
                    }
                    else if (tFieldName(x) == "VarPortion")
                    {
                        tSetFieldValue(x, GetField(-1));
                    }
                }
            }
        }

        public Int32 tFieldCount { get { return _fieldCount; } }

        public Int16 tFixedRecLen { get { return _fixedRecordLength; } }

        /// <summary>
        /// This and the other fixed-width setters share one rule. A value longer than the width is
        /// cut to the width without trimming, and anything else goes to GetAutoTrimmedField. A null
        /// value throws on value.Length.
        /// </summary>
        public string System
        {
            set
            {
                // Example: "ABCD" becomes "ABC" whatever the trim mode, while "A" becomes "A  "
                // with trimming off or "A" with it on.
                if (value.Length > 3)
                {
                    _system = value.Substring(0, 3);
                }
                else
                {
                    _system = GetAutoTrimmedField(value, 3);
                }
            }
            get
            {
                return _system;
            }
        }

        public string Section
        {
            set
            {
                if (value.Length > 20)
                {
                    _section = value.Substring(0, 20);
                }
                else
                {
                    _section = GetAutoTrimmedField(value, 20);
                }
            }
            get
            {
                return _section;
            }
        }

        public string SubSection
        {
            set
            {
                if (value.Length > 20)
                {
                    _subSection = value.Substring(0, 20);
                }
                else
                {
                    _subSection = GetAutoTrimmedField(value, 20);
                }
            }
            get
            {
                return _subSection;
            }
        }

        public string FrmName
        {
            set
            {
                if (value.Length > 50)
                {
                    _frmName = value.Substring(0, 50);
                }
                else
                {
                    _frmName = GetAutoTrimmedField(value, 50);
                }
            }
            get
            {
                return _frmName;
            }
        }

        public string CtrlName
        {
            set
            {
                if (value.Length > 50)
                {
                    _ctrlName = value.Substring(0, 50);
                }
                else
                {
                    _ctrlName = GetAutoTrimmedField(value, 50);
                }
            }
            get
            {
                return _ctrlName;
            }
        }

        public string CreatedDate
        {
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
            get
            {
                return _createdDate;
            }
        }

        public string CreatedTime
        {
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
            get
            {
                return _createdTime;
            }
        }

        public string CreatedID
        {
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
            get
            {
                return _createdID;
            }
        }

        public string CreatedInSystem
        {
            set
            {
                if (value.Length > 3)
                {
                    _createdInSystem = value.Substring(0, 3);
                }
                else
                {
                    _createdInSystem = GetAutoTrimmedField(value, 3);
                }
            }
            get
            {
                return _createdInSystem;
            }
        }

        public string ModifiedDate
        {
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
            get
            {
                return _modifiedDate;
            }
        }

        public string ModifiedTime
        {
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
            get
            {
                return _modifiedTime;
            }
        }

        public string ModifiedID
        {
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
            get
            {
                return _modifiedID;
            }
        }

        public string ModifiedInSystem
        {
            set
            {
                if (value.Length > 3)
                {
                    _modifiedInSystem = value.Substring(0, 3);
                }
                else
                {
                    _modifiedInSystem = GetAutoTrimmedField(value, 3);
                }
            }
            get
            {
                return _modifiedInSystem;
            }
        }

        public string Filler
        {
            set
            {
                // A 600-character value keeps only its first 500 characters. Shorter values are
                // padded to 500 spaces-wide or trimmed, depending on the mode.
                if (value.Length > 500)
                {
                    _filler = value.Substring(0, 500);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 500);
                }
            }
            get
            {
                return _filler;
            }
        }

        public string VarPortion
        {
            // Stored unchanged, with no truncation, padding or null check, so tRecBuffer's length
            // beyond 687 depends entirely on this value.
            set
            {
                _varPortion = value;
            }
            get
            {
                return _varPortion;
            }
        }

        #endregion
    }
}
