/*
 * Converts between one fixed-width 209-character text record of twenty-one fields and a set of
 * string properties, in both directions. The getter of tRecBuffer pads each property to its
 * tFieldLength width and joins them in field-number order. Its setter walks the input with a
 * one-based cursor in GetField and passes each slice through tSetFieldValue to the property
 * setter. Each setter cuts over-long input to the field width and otherwise trims or pads it, as
 * AutoTrimFields selects. The switch-based layout methods (name, number, start, width, get, set)
 * all use the same zero-based field numbers and must be changed together with _fieldCount and
 * _fixedRecordLength.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable]
    public class DVSA3 : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Set to true by the first Dispose call and never reset.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// Selects how setters treat input that fits: trimmed when true, right-padded to the field
        /// width when false. Over-long input is cut either way, so when false every value set
        /// through a setter is exactly its width.
        /// </summary>
        private bool _autoTrimFields;
        /// <summary>
        /// _recordToSplit and _nextStartField hold the parse position used by GetField while the
        /// tRecBuffer setter runs, so parsing is not safe to interleave with another parse on the
        /// same instance.
        /// </summary>
        private string _recordToSplit;
        private short _nextStartField;
        /// <summary>
        /// Filled by the tRecBuffer getter between PrepAddToRecord and GetRecord.
        /// </summary>
        private string _recordToBuild;

        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                // The flag is stored first, then the whole record is rebuilt and parsed again, so
                // each stored value passes its setter under the new mode. Example: turning
                // trimming off turns a ChildAge of "4" into "4 ".
                tRecBuffer = tRecBuffer;                   //Forces fields to be auto trimmmed (or not).
            }
        }
        //---------------------------------
        //Unneeded properties (not exposed to the client).
        private short _fixedRecordLength = 209;
        /// <summary>
        /// 21 fields whose widths add up to the 209 above: 36 + 20 for the two identifiers, 15
        /// across the twelve short fields, 38 across the six created and modified fields, and 100
        /// for Filler.
        /// </summary>
        private int _fieldCount = 21;
        //-------------------------------
        //Record Level Properties.
        public int tFieldCount
        {
            get { return _fieldCount; }
        }
        public short tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }
        /// <summary>
        /// The getter and setter both run over fields 0 to tFieldCount - 1 in order, so field order
        /// in the switches is the order of characters in the record.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                // Clears the build buffer before each read so that output from an earlier read is
                // not carried over.
                PrepAddToRecord();
                for (short f = 0; f <= tFieldCount - 1; f++)
                {
                    // None of this layout's names is "VarPortion", so every field goes through the
                    // fixed-width branch.
                    if (tFieldName(f) != "VarPortion")
                    {
                        // Values never exceed their width because the setters cut them, so padding
                        // yields exactly tFieldLength(f) characters; passing -1 makes AddToRecord
                        // append without further padding.
                        AddToRecord(tGetFieldValue(f).PadRight(tFieldLength(f)), -1);
                    }
                    else if (tFieldName(f) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(f), -1);
                    }
                }
                // With every piece at full width the result is exactly 209 characters, and
                // GetRecord returns it as built.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Sets the cursor to character 1 of the new input.
                PrepGetField(value);
                for (short f = 0; f <= tFieldCount - 1; f++)
                {
                    if (tFieldName(f) != "VarPortion")
                    {
                        // A short input fills fields up to where it ends. Example: with 60
                        // characters, fields 0-4 take characters 1-36, 37-56, 57, 58-59 and 60,
                        // the cursor then reaches 61, which is past the length, so it is set to -1
                        // and fields 5-20 get empty values without any exception.
                        tSetFieldValue(f, GetField(tFieldLength(f)));
                    }
                    else if (tFieldName(f) == "VarPortion")
                    {
                        tSetFieldValue(f, GetField(-1));
                    }
                }
            }
        }
        //-------------------------------

        private string _dVSAChildID = string.Empty;
        private string _dVSANumber = string.Empty;
        private string _livesInTheHome = string.Empty;
        private string _childAge = string.Empty;
        private string _presentDuringIncident = string.Empty;
        private string _sawIncident = string.Empty;
        private string _heardIncident = string.Empty;
        private string _officerInterviewed = string.Empty;
        private string _childOf = string.Empty;
        private string _isRelativeOfVictim = string.Empty;
        private string _isRelativeOfSuspect = string.Empty;
        private string _isNeighbor = string.Empty;
        private string _isFriend = string.Empty;
        private string _parentInformation = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdID = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _filler = string.Empty; 

        public string DVSAChildID
        {
            get { return _dVSAChildID; }
            set
            {
                // Input of 37 or more characters keeps its first 36 untrimmed, even when trimming
                // is on; input of 36 or fewer is trimmed or padded by GetAutoTrimmedField. Null
                // throws at value.Length.
                if (value.Length > 36)
                {
                    _dVSAChildID = value.Substring(0, 36);
                }
                else
                {
                    _dVSAChildID = GetAutoTrimmedField(value, 36);
                }
            }
        }
        public string DVSANumber
        {
            get { return _dVSANumber; }
            set
            {
                // Occupies characters 37-56, offset 36, with the same cut-or-adjust rule at width
                // 20.
                if (value.Length > 20)
                {
                    _dVSANumber = value.Substring(0, 20);
                }
                else
                {
                    _dVSANumber = GetAutoTrimmedField(value, 20);
                }
            }
        }
        public string LivesInTheHome
        {
            get { return _livesInTheHome; }
            set
            {
                // A one-character field at offset 56: input "ab" keeps "a", and empty input
                // becomes a single space unless trimming is on.
                if (value.Length > 1)
                {
                    _livesInTheHome = value.Substring(0, 1);
                }
                else
                {
                    _livesInTheHome = GetAutoTrimmedField(value, 1);
                }
            }
        }
        public string ChildAge
        {
            get { return _childAge; }
            set
            {
                // Two characters at offset 57; a three-character input such as "123" keeps "12",
                // with no numeric check.
                if (value.Length > 2)
                {
                    _childAge = value.Substring(0, 2);
                }
                else
                {
                    _childAge = GetAutoTrimmedField(value, 2);
                }
            }
        }
        public string PresentDuringIncident
        {
            get { return _presentDuringIncident; }
            set
            {
                // The one-character rule again, at offset 59.
                if (value.Length > 1)
                {
                    _presentDuringIncident = value.Substring(0, 1);
                }
                else
                {
                    _presentDuringIncident = GetAutoTrimmedField(value, 1);
                }
            }
        }
        public string SawIncident
        {
            get { return _sawIncident; }
            set
            {
                // The one-character rule again, at offset 60.
                if (value.Length > 1)
                {
                    _sawIncident = value.Substring(0, 1);
                }
                else
                {
                    _sawIncident = GetAutoTrimmedField(value, 1);
                }
            }
        }
        public string HeardIncident
        {
            get { return _heardIncident; }
            set
            {
                if (value.Length > 1)
                {
                    _heardIncident = value.Substring(0, 1);
                }
                else
                {
                    _heardIncident = GetAutoTrimmedField(value, 1);
                }
            }
        }
        public string OfficerInterviewed
        {
            get { return _officerInterviewed; }
            set
            {
                if (value.Length > 1)
                {
                    _officerInterviewed = value.Substring(0, 1);
                }
                else
                {
                    _officerInterviewed = GetAutoTrimmedField(value, 1);
                }
            }
        }
        public string ChildOf
        {
            get { return _childOf; }
            set
            {
                // Two characters at offset 63; with trimming on, an input of " x" is stored as
                // "x".
                if (value.Length > 2)
                {
                    _childOf = value.Substring(0, 2);
                }
                else
                {
                    _childOf = GetAutoTrimmedField(value, 2);
                }
            }
        }
        public string IsRelativeOfVictim
        {
            get { return _isRelativeOfVictim; }
            set
            {
                if (value.Length > 1)
                {
                    _isRelativeOfVictim = value.Substring(0, 1);
                }
                else
                {
                    _isRelativeOfVictim = GetAutoTrimmedField(value, 1);
                }
            }
        }
        public string IsRelativeOfSuspect
        {
            get { return _isRelativeOfSuspect; }
            set
            {
                if (value.Length > 1)
                {
                    _isRelativeOfSuspect = value.Substring(0, 1);
                }
                else
                {
                    _isRelativeOfSuspect = GetAutoTrimmedField(value, 1);
                }
            }
        }
        public string IsNeighbor
        {
            get { return _isNeighbor; }
            set
            {
                if (value.Length > 1)
                {
                    _isNeighbor = value.Substring(0, 1);
                }
                else
                {
                    _isNeighbor = GetAutoTrimmedField(value, 1);
                }
            }
        }
        public string IsFriend
        {
            get { return _isFriend; }
            set
            {
                if (value.Length > 1)
                {
                    _isFriend = value.Substring(0, 1);
                }
                else
                {
                    _isFriend = GetAutoTrimmedField(value, 1);
                }
            }
        }
        public string ParentInformation
        {
            get { return _parentInformation; }
            set
            {
                // Two characters at offset 69, the last of the short fields before the created
                // data at offset 71.
                if (value.Length > 2)
                {
                    _parentInformation = value.Substring(0, 2);
                }
                else
                {
                    _parentInformation = GetAutoTrimmedField(value, 2);
                }
            }
        }
        public string CreatedDate
        {
            get { return _createdDate; }
            set
            {
                // Eight characters at offset 71; stored as text, with no date validation.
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
        public string CreatedTime
        {
            get { return _createdTime; }
            set
            {
                // Four characters at offset 79; an input of "12345" keeps "1234".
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
        public string CreatedID
        {
            get { return _createdID; }
            set
            {
                // Seven characters at offset 83; with trimming off, an input of "ab" is stored as
                // "ab" followed by five spaces.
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
        public string ModifiedDate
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
                    _modifiedDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        public string ModifiedTime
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
                    _modifiedTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        public string ModifiedID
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
                    _modifiedID = GetAutoTrimmedField(value, 7);
                }
            }
        }
        public string Filler
        {
            get { return _filler; }
            set
            {
                // Final 100 characters at offset 109, ending at character 209; cut at 100 like the
                // other fields.
                if (value.Length > 100)
                {
                    _filler = value.Substring(0, 100);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 100);
                }
            }
        }
        
        //-------------------------------
        //Disposable Methods.
        public void Dispose()
        {
            // The private overload only sets the disposed flag, and finalization is suppressed
            // afterwards.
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
        //-------------------------------
        //Record layout methods.
        public string tFieldName(short fieldNumber)
        {
            // Zero-based numbers 0-20 map to property names; any other number gives an empty
            // string.
            switch (fieldNumber)
            {
                case 0:
                    return "DVSAChildID";
                case 1:
                    return "DVSANumber";
                case 2:
                    return "LivesInTheHome";
                case 3:
                    return "ChildAge";
                case 4:
                    return "PresentDuringIncident";
                case 5:
                    return "SawIncident";
                case 6:
                    return "HeardIncident";
                case 7:
                    return "OfficerInterviewed";
                case 8:
                    return "ChildOf";
                case 9:
                    return "IsRelativeOfVictim";
                case 10:
                    return "IsRelativeOfSuspect";
                case 11:
                    return "IsNeighbor";
                case 12:
                    return "IsFriend";
                case 13:
                    return "ParentInformation";
                case 14:
                    return "CreatedDate";
                case 15:
                    return "CreatedTime";
                case 16:
                    return "CreatedID";
                case 17:
                    return "ModifiedDate";
                case 18:
                    return "ModifiedTime";
                case 19:
                    return "ModifiedID";
                case 20:
                    return "Filler";
                default:
                    return string.Empty;
            }
        }
        public short tFieldByName(string fieldName)
        {
            // Exact, case-sensitive lookup of the names above; an unknown name gives -1, for which
            // tFieldLength returns 0 and tSetFieldValue does nothing.
            switch (fieldName)
            {
                case "DVSAChildID":
                    return 0;
                case "DVSANumber":
                    return 1;
                case "LivesInTheHome":
                    return 2;
                case "ChildAge":
                    return 3;
                case "PresentDuringIncident":
                    return 4;
                case "SawIncident":
                    return 5;
                case "HeardIncident":
                    return 6;
                case "OfficerInterviewed":
                    return 7;
                case "ChildOf":
                    return 8;
                case "IsRelativeOfVictim":
                    return 9;
                case "IsRelativeOfSuspect":
                    return 10;
                case "IsNeighbor":
                    return 11;
                case "IsFriend":
                    return 12;
                case "ParentInformation":
                    return 13;
                case "CreatedDate":
                    return 14;
                case "CreatedTime":
                    return 15;
                case "CreatedID":
                    return 16;
                case "ModifiedDate":
                    return 17;
                case "ModifiedTime":
                    return 18;
                case "ModifiedID":
                    return 19;
                case "Filler":
                    return 20;
                default:
                    return -1;
            }
        }
        public short tFieldStartPosition(short fieldNumber)
        {
            // Each offset is the previous offset plus the previous width, e.g. ParentInformation
            // at 68 + 1 = 69 and CreatedDate at 69 + 2 = 71. An unknown number gives 0, the same
            // as field 0. Parsing and building use tFieldLength only, so this table must be kept
            // consistent by hand.
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 36;
                case 2:
                    return 56;
                case 3:
                    return 57;
                case 4:
                    return 59;
                case 5:
                    return 60;
                case 6:
                    return 61;
                case 7:
                    return 62;
                case 8:
                    return 63;
                case 9:
                    return 65;
                case 10:
                    return 66;
                case 11:
                    return 67;
                case 12:
                    return 68;
                case 13:
                    return 69;
                case 14:
                    return 71;
                case 15:
                    return 79;
                case 16:
                    return 83;
                case 17:
                    return 90;
                case 18:
                    return 98;
                case 19:
                    return 102;
                case 20:
                    return 109;
                default:
                    return 0;
            }
        }
        public short tFieldLength(short fieldNumber)
        {
            // These widths must match each property setter's cap, or values set directly would be
            // cut differently from values parsed from a record.
            switch (fieldNumber)
            {
                case 0:
                    return 36;
                case 1:
                    return 20;
                case 2:
                    return 1;
                case 3:
                    return 2;
                case 4:
                    return 1;
                case 5:
                    return 1;
                case 6:
                    return 1;
                case 7:
                    return 1;
                case 8:
                    return 2;
                case 9:
                    return 1;
                case 10:
                    return 1;
                case 11:
                    return 1;
                case 12:
                    return 1;
                case 13:
                    return 2;
                case 14:
                    return 8;
                case 15:
                    return 4;
                case 16:
                    return 7;
                case 17:
                    return 8;
                case 18:
                    return 4;
                case 19:
                    return 7;
                case 20:
                    return 100;
                default:
                    return 0;
            }
        }
        public string tGetFieldValue(short fieldNumber)
        {
            // Returns the stored value, which is exactly the field width when trimming is off and
            // may be shorter when it is on; an unknown number gives an empty string.
            switch (fieldNumber)
            {
                case 0:
                    return DVSAChildID;
                case 1:
                    return DVSANumber;
                case 2:
                    return LivesInTheHome;
                case 3:
                    return ChildAge;
                case 4:
                    return PresentDuringIncident;
                case 5:
                    return SawIncident;
                case 6:
                    return HeardIncident;
                case 7:
                    return OfficerInterviewed;
                case 8:
                    return ChildOf;
                case 9:
                    return IsRelativeOfVictim;
                case 10:
                    return IsRelativeOfSuspect;
                case 11:
                    return IsNeighbor;
                case 12:
                    return IsFriend;
                case 13:
                    return ParentInformation;
                case 14:
                    return CreatedDate;
                case 15:
                    return CreatedTime;
                case 16:
                    return CreatedID;
                case 17:
                    return ModifiedDate;
                case 18:
                    return ModifiedTime;
                case 19:
                    return ModifiedID;
                case 20:
                    return Filler;
                default:
                    return string.Empty;
            }
        }

        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // Assigning through the properties applies their cut and trim rules; numbers outside
            // 0-20 fall through with no effect.
            switch (fieldNumber)
            {
                case 0:
                    DVSAChildID = fieldValue;
                    break;
                case 1:
                    DVSANumber = fieldValue;
                    break;
                case 2:
                    LivesInTheHome = fieldValue;
                    break;
                case 3:
                    ChildAge = fieldValue;
                    break;
                case 4:
                    PresentDuringIncident = fieldValue;
                    break;
                case 5:
                    SawIncident = fieldValue;
                    break;
                case 6:
                    HeardIncident = fieldValue;
                    break;
                case 7:
                    OfficerInterviewed = fieldValue;
                    break;
                case 8:
                    ChildOf = fieldValue;
                    break;
                case 9:
                    IsRelativeOfVictim = fieldValue;
                    break;
                case 10:
                    IsRelativeOfSuspect = fieldValue;
                    break;
                case 11:
                    IsNeighbor = fieldValue;
                    break;
                case 12:
                    IsFriend = fieldValue;
                    break;
                case 13:
                    ParentInformation = fieldValue;
                    break;
                case 14:
                    CreatedDate = fieldValue;
                    break;
                case 15:
                    CreatedTime = fieldValue;
                    break;
                case 16:
                    CreatedID = fieldValue;
                    break;
                case 17:
                    ModifiedDate = fieldValue;
                    break;
                case 18:
                    ModifiedTime = fieldValue;
                    break;
                case 19:
                    ModifiedID = fieldValue;
                    break;
                case 20:
                    Filler = fieldValue;
                    break;
            }
        }
        public void tClearRec()
        {
            // Each field is set from empty, so the fields end up empty when trimming is on and
            // full-width spaces when it is off.
            for (short f = 0; f <= tFieldCount - 1; f++)
            {
                tSetFieldValue(f, string.Empty);
            }
        }
        public void tClone(object sourceRecObj)
        {
            // Every path ends by assigning tRecBuffer, so this record is always overwritten,
            // either with the source's values or with cleared fields.
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the simple type name is compared, so a type with the same name in
                    // another namespace passes this check.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // Reads the source's padded tRecBuffer via reflection and parses it into
                        // this instance, so the result follows this instance's AutoTrimFields
                        // setting.
                        tRecBuffer = (string)(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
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
            catch
            {
                // An exception, such as GetValue rejecting a source of a different type that
                // shares the name, leads to the same cleared state as a null source.
                tRecBuffer = String.Empty;
            }
        }
        //-------------------------------
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // When trimming, whitespace at both ends is removed; otherwise PadRight adds trailing
            // spaces up to the width and leaves longer input as it is.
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
            _recordToBuild = string.Empty;
        }
        /// <summary>
        /// A width above zero pads the piece before appending; tRecBuffer passes -1, so pieces are
        /// appended exactly as given.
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
            // Starting at 1 makes the first Substring start at index 0.
            _nextStartField = 1;
        }
        /// <summary>
        /// Returns the next slice and moves the cursor forward. Once the cursor is -1, each later
        /// call returns an empty string without reading.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string _fieldToParse = string.Empty;

            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        _fieldToParse = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // A cursor past the length means the record is used up. For a full
                        // 209-character record this happens after Filler, at 210.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // A width of zero or less takes everything that remains, then stops
                        // parsing.
                        _fieldToParse = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Reached when a slice runs past the end or the record is null. Example: with 58
                // characters, ChildAge needs characters 58-59, the slice fails, ChildAge becomes
                // empty, and every later field is empty too.
                _nextStartField = -1;
                return string.Empty;
            }
            return _fieldToParse;
        }

        /// <summary>
        /// Output is never shorter than smallestLength; a longer record is returned whole.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string _record = string.Empty;

            if (_recordToBuild.Length < smallestLength)      // IF THE RECORD LENGTH IS SHORTER THAN "smallestLength", THEN PAD IT OUT
            {
                if (smallestLength > 0)
                {
                    // PadRight already gives exactly smallestLength characters here, so the
                    // Substring does not shorten anything.
                    _record = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    _record = _recordToBuild;
                }
            }
            else
            {
                _record = _recordToBuild;
            }
            return _record;
        }
    }
}
