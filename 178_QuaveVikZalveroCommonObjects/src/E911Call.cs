/*
 * Converts between one flat text record and 36 string properties: 35 fixed-width fields that total
 * 809 characters, followed by a variable-length tail held in VarPortion. Assigning tRecBuffer
 * walks field numbers 0 to 35. It cuts each field off a 1-based cursor kept in _recordToSplit and
 * _nextStartField and passes it through tSetFieldValue to the matching property setter. Reading
 * tRecBuffer walks the same numbers, pads each value from tGetFieldValue into _recordToBuild and
 * returns it through GetRecord. The lookup methods share one field numbering and must stay in
 * step, while AutoTrimFields decides whether stored values are padded to width or trimmed.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Serializable covers every instance field, so the parse cursor, the build buffer and the
    /// disposed flag are serialized along with the field values.
    /// </summary>
    [Serializable]
    public class E911Call : IZalveroCommonObject, IDisposable
    {
        //--------------------
        // Private Field Data
        //--------------------
        private bool _disposed;
        /// <summary>
        /// When false, the property setters pad each value with spaces to its field width. When
        /// true, they trim it instead. GetAutoTrimmedField reads this flag on every fixed-field
        /// assignment.
        /// </summary>
        private bool _autoTrimFields = false;

        /// <summary>
        /// Text being parsed by the tRecBuffer setter. PrepGetField sets it and GetField reads it.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// 1-based position in _recordToSplit where the next GetField call starts. The value -1
        /// means the record is exhausted or a read failed. After that, every GetField call returns
        /// an empty string until PrepGetField resets the cursor to 1.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Accumulates the record built by the tRecBuffer getter. PrepAddToRecord resets it to
        /// empty and AddToRecord grows it one field at a time.
        /// </summary>
        private string _recordToBuild;
        /// <summary>
        /// Equals the sum of the 35 fixed widths in tFieldLength (32 + 1 + 8 + ... + 487 = 809) and
        /// also the start position of VarPortion. It therefore marks where the variable tail
        /// begins, and GetRecord pads a built record up to this length.
        /// </summary>
        private short _fixedRecordLength = 809;

        /// <summary>
        /// Number of entries in the field tables, numbered 0 to 35 with VarPortion last. The
        /// tRecBuffer loops run nx from 0 to this value minus one.
        /// </summary>
        private int _fieldCount = 36;

        //-------------------
        // Record Definition
        //-------------------
        private string _gUID = string.Empty; // field definition
        /// <summary>
        /// Backing fields are declared in field-number order. They start as empty strings rather
        /// than padded ones, but the tRecBuffer getter still pads each to full width when a record
        /// is built from a new object.
        /// </summary>
        private string _activeYN = string.Empty; // field definition
        private string _e911Date = string.Empty; // field definition
        private string _e911Time = string.Empty; // field definition
        private string _phoneNumber = string.Empty; // field definition
        private string _customerName = string.Empty; // field definition
        private string _location = string.Empty; // field definition
        private string _streetNum = string.Empty; // field definition
        private string _streetName = string.Empty; // field definition
        private string _streetSuf = string.Empty; // field definition
        private string _city = string.Empty; // field definition
        private string _state = string.Empty; // field definition
        private string _streetApt = string.Empty; // field definition
        private string _classofService = string.Empty; // field definition
        private string _latitude = string.Empty; // field definition
        private string _longitude = string.Empty; // field definition
        private string _elevation = string.Empty; // field definition
        private string _uncertaintyFactor_COF = string.Empty; // field definition
        private string _confidencePercent_COP = string.Empty; // field definition
        private string _emergencyServiceNumber = string.Empty; // field definition
        private string _createdDate = string.Empty; // field definition
        private string _createdTime = string.Empty; // field definition
        private string _createdID = string.Empty; // field definition
        private string _modifiedDate = string.Empty; // field definition
        private string _modifiedTime = string.Empty; // field definition
        private string _modifiedID = string.Empty; // field definition
        private string _jur = string.Empty; // field definition
        private string _streetPreDir = string.Empty; // field definition
        private string _streetPostDir = string.Empty; // field definition
        private string _aPU = string.Empty; // field definition
        private string _dateTimeEstimatedYN = string.Empty; // field definition
        private string _rebidYN = string.Empty; // field definition
        private string _rebidDate = string.Empty; // field definition
        private string _rebidTime = string.Empty; // field definition
        /// <summary>
        /// The widest fixed field, 487 characters, occupying offsets 322 through 808 just before
        /// the variable tail.
        /// </summary>
        private string _filler = string.Empty; // field definition
        /// <summary>
        /// Holds everything from offset 809 of a parsed record onward. Unlike the other fields, it
        /// has no width limit and is never padded or trimmed.
        /// </summary>
        private string _varPortion = string.Empty;

        /// <summary>
        /// Changing this reformats values already stored, so toggling it after loading a record
        /// converts padded values to trimmed ones or back.
        /// </summary>
        public bool AutoTrimFields
        {
            set
            {
                _autoTrimFields = value;
                // Reading tRecBuffer rebuilds the record from the current values, padding each to
                // its width. Writing it back reparses every field through its setter, which now
                // applies the new flag. The flag must be stored first, because otherwise the
                // reparse would use the old setting. For example, with a stored State of "X " and
                // the flag switched on, the round trip stores "X", and switching it off again
                // restores "X ".
                tRecBuffer = tRecBuffer; // Trigger field trimming
            }

            get { return _autoTrimFields; }
        }

        /// <summary>
        /// Bounds the field numbers walked by the tRecBuffer loops.
        /// </summary>
        public int tFieldCount
        {
            get { return _fieldCount; }
        }

        /// <summary>
        /// Passed to GetRecord as the minimum length of a built record.
        /// </summary>
        public short tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

        /// <summary>
        /// The full record text for this object. Assigning it overwrites every field, and reading
        /// it builds a fresh string from the current values on each call.
        /// </summary>
        public string tRecBuffer
        {
            set
            {
                // Loads the text and puts the cursor at position 1, which every GetField call
                // below depends on.
                PrepGetField(value);
                // Fields must be read in number order because each GetField call continues where
                // the previous one stopped. The order of widths in tFieldLength is therefore the
                // layout of the record.
                for (short nx = 0; nx <= tFieldCount - 1; nx++)
                {
                    // Fixed fields take exactly their table width. Only VarPortion is read with
                    // -1, so it receives the whole remainder however long it is.
                    if (tFieldName(nx) != "VarPortion")
                    {
                        // Each value passes through its property setter, so it is truncated to
                        // width and then padded or trimmed according to AutoTrimFields. If the
                        // record is too short to supply this field in full, GetField returns an
                        // empty string and marks the cursor exhausted. This field and every later
                        // one are then set from empty strings, and a partly present field is
                        // dropped rather than cut short.
                        tSetFieldValue(nx, GetField(tFieldLength(nx)));
                    }
                    else if (tFieldName(nx) == "VarPortion")
                    {
                        // Grab what's left
                        tSetFieldValue(nx, GetField(-1));
                    }
                }
            }


            get
            {
                // Clears any previous build so the result contains only the fields added by this
                // call.
                PrepAddToRecord();

                for (short nx = 0; nx <= tFieldCount - 1; nx++)
                {
                    if (tFieldName(nx) != "VarPortion")
                    {
                        // PadRight restores trimmed values to their width but never shortens a
                        // string, so the width limit relies on the property setters having already
                        // truncated longer values. Passing -1 tells AddToRecord to append without
                        // further padding.
                        AddToRecord(tGetFieldValue(nx).PadRight(tFieldLength(nx)), -1);
                    }
                    else if (tFieldName(nx) == "VarPortion")
                    {
                        // Include it in its entirety
                        AddToRecord(tGetFieldValue(nx), -1);
                    }
                }
                // The 35 padded fixed fields already add up to 809 characters, so the result is at
                // least that long. Any VarPortion text follows from offset 809 on.
                return GetRecord(tFixedRecLen);
            }
        }

        //------------------
        // Field Properties
        //------------------
        public string GUID
        {
            get { return _gUID; }
            // A value longer than 32 characters is cut to 32 without trimming, even when
            // AutoTrimFields is on. A value of 32 or fewer goes through GetAutoTrimmedField, so
            // with the flag off "AB" is stored as "AB" followed by 30 spaces. A null value throws
            // on the Length check. Every fixed-field setter below follows this same pattern with
            // its own width.
            set
            {
                // GUID can be up to 32 characters long.
                if (value.Length > 32)
                {
                    // Substring keeps the first 32 characters as they are, including any leading
                    // spaces, and drops the rest.
                    _gUID = value.Substring(0, 32);
                }
                else
                {
                    // At exactly 32 characters, as with every value parsed from a record, padding
                    // changes nothing and trimming removes surrounding spaces.
                    _gUID = GetAutoTrimmedField(value, 32);
                }
            }
        }

        public string ActiveYN
        {
            get { return _activeYN; }
            set
            {
                // ActiveYN can be up to 1 characters long.
                if (value.Length > 1)
                {
                    // A one-character field, so longer input such as "YES" is stored as "Y".
                    _activeYN = value.Substring(0, 1);
                }
                else
                {
                    _activeYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string E911Date
        {
            get { return _e911Date; }
            set
            {
                // E911Date can be up to 8 characters long.
                if (value.Length > 8)
                {
                    _e911Date = value.Substring(0, 8);
                }
                else
                {
                    _e911Date = GetAutoTrimmedField(value, 8);
                }
            }
        }

        public string E911Time
        {
            get { return _e911Time; }
            set
            {
                // E911Time can be up to 6 characters long.
                if (value.Length > 6)
                {
                    _e911Time = value.Substring(0, 6);
                }
                else
                {
                    _e911Time = GetAutoTrimmedField(value, 6);
                }
            }
        }

        public string PhoneNumber
        {
            get { return _phoneNumber; }
            set
            {
                // PhoneNumber can be up to 10 characters long.
                if (value.Length > 10)
                {
                    _phoneNumber = value.Substring(0, 10);
                }
                else
                {
                    _phoneNumber = GetAutoTrimmedField(value, 10);
                }
            }
        }

        public string CustomerName
        {
            get { return _customerName; }
            set
            {
                // CustomerName can be up to 45 characters long.
                if (value.Length > 45)
                {
                    _customerName = value.Substring(0, 45);
                }
                else
                {
                    _customerName = GetAutoTrimmedField(value, 45);
                }
            }
        }

        public string Location
        {
            get { return _location; }
            set
            {
                // Location can be up to 45 characters long.
                if (value.Length > 45)
                {
                    _location = value.Substring(0, 45);
                }
                else
                {
                    _location = GetAutoTrimmedField(value, 45);
                }
            }
        }

        public string StreetNum
        {
            get { return _streetNum; }
            set
            {
                // StreetNum can be up to 6 characters long.
                if (value.Length > 6)
                {
                    _streetNum = value.Substring(0, 6);
                }
                else
                {
                    _streetNum = GetAutoTrimmedField(value, 6);
                }
            }
        }

        public string StreetName
        {
            get { return _streetName; }
            set
            {
                // StreetName can be up to 25 characters long.
                if (value.Length > 25)
                {
                    _streetName = value.Substring(0, 25);
                }
                else
                {
                    _streetName = GetAutoTrimmedField(value, 25);
                }
            }
        }

        public string StreetSuf
        {
            get { return _streetSuf; }
            set
            {
                // StreetSuf can be up to 4 characters long.
                if (value.Length > 4)
                {
                    _streetSuf = value.Substring(0, 4);
                }
                else
                {
                    _streetSuf = GetAutoTrimmedField(value, 4);
                }
            }
        }

        public string City
        {
            get { return _city; }
            set
            {
                // City can be up to 25 characters long.
                if (value.Length > 25)
                {
                    _city = value.Substring(0, 25);
                }
                else
                {
                    _city = GetAutoTrimmedField(value, 25);
                }
            }
        }

        public string State
        {
            get { return _state; }
            set
            {
                // State can be up to 2 characters long.
                if (value.Length > 2)
                {
                    _state = value.Substring(0, 2);
                }
                else
                {
                    _state = GetAutoTrimmedField(value, 2);
                }
            }
        }

        public string StreetApt
        {
            get { return _streetApt; }
            set
            {
                // StreetApt can be up to 5 characters long.
                if (value.Length > 5)
                {
                    _streetApt = value.Substring(0, 5);
                }
                else
                {
                    _streetApt = GetAutoTrimmedField(value, 5);
                }
            }
        }

        public string ClassofService
        {
            get { return _classofService; }
            set
            {
                // ClassofService can be up to 4 characters long.
                if (value.Length > 4)
                {
                    _classofService = value.Substring(0, 4);
                }
                else
                {
                    _classofService = GetAutoTrimmedField(value, 4);
                }
            }
        }

        public string Latitude
        {
            get { return _latitude; }
            set
            {
                // Latitude can be up to 11 characters long.
                if (value.Length > 11)
                {
                    _latitude = value.Substring(0, 11);
                }
                else
                {
                    _latitude = GetAutoTrimmedField(value, 11);
                }
            }
        }

        public string Longitude
        {
            get { return _longitude; }
            set
            {
                // Longitude can be up to 11 characters long.
                if (value.Length > 11)
                {
                    _longitude = value.Substring(0, 11);
                }
                else
                {
                    _longitude = GetAutoTrimmedField(value, 11);
                }
            }
        }

        public string Elevation
        {
            get { return _elevation; }
            set
            {
                // Elevation can be up to 6 characters long.
                if (value.Length > 6)
                {
                    _elevation = value.Substring(0, 6);
                }
                else
                {
                    _elevation = GetAutoTrimmedField(value, 6);
                }
            }
        }

        public string UncertaintyFactor_COF
        {
            get { return _uncertaintyFactor_COF; }
            set
            {
                // UncertaintyFactor_COF can be up to 7 characters long.
                if (value.Length > 7)
                {
                    _uncertaintyFactor_COF = value.Substring(0, 7);
                }
                else
                {
                    _uncertaintyFactor_COF = GetAutoTrimmedField(value, 7);
                }
            }
        }

        public string ConfidencePercent_COP
        {
            get { return _confidencePercent_COP; }
            set
            {
                // ConfidencePercent_COP can be up to 3 characters long.
                if (value.Length > 3)
                {
                    _confidencePercent_COP = value.Substring(0, 3);
                }
                else
                {
                    _confidencePercent_COP = GetAutoTrimmedField(value, 3);
                }
            }
        }

        public string EmergencyServiceNumber
        {
            get { return _emergencyServiceNumber; }
            set
            {
                // EmergencyServiceNumber can be up to 3 characters long.
                if (value.Length > 3)
                {
                    _emergencyServiceNumber = value.Substring(0, 3);
                }
                else
                {
                    _emergencyServiceNumber = GetAutoTrimmedField(value, 3);
                }
            }
        }

        public string CreatedDate
        {
            get { return _createdDate; }
            set
            {
                // CreatedDate can be up to 8 characters long.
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
                // CreatedTime can be up to 4 characters long.
                if (value.Length > 4)
                {
                    // Width 4 here, while E911Time and RebidTime take 6, so a six-digit time
                    // assigned to this field keeps only its first four characters.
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
                // CreatedID can be up to 7 characters long.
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
                // ModifiedDate can be up to 8 characters long.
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
                // ModifiedTime can be up to 4 characters long.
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
                // ModifiedID can be up to 7 characters long.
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

        public string Jur
        {
            get { return _jur; }
            set
            {
                // Jur can be up to 3 characters long.
                if (value.Length > 3)
                {
                    _jur = value.Substring(0, 3);
                }
                else
                {
                    _jur = GetAutoTrimmedField(value, 3);
                }
            }
        }

        public string StreetPreDir
        {
            get { return _streetPreDir; }
            set
            {
                // StreetPreDir can be up to 2 characters long.
                if (value.Length > 2)
                {
                    _streetPreDir = value.Substring(0, 2);
                }
                else
                {
                    _streetPreDir = GetAutoTrimmedField(value, 2);
                }
            }
        }

        public string StreetPostDir
        {
            get { return _streetPostDir; }
            set
            {
                // StreetPostDir can be up to 2 characters long.
                if (value.Length > 2)
                {
                    _streetPostDir = value.Substring(0, 2);
                }
                else
                {
                    _streetPostDir = GetAutoTrimmedField(value, 2);
                }
            }
        }

        public string APU
        {
            get { return _aPU; }
            set
            {
                // APU can be up to 2 characters long.
                if (value.Length > 2)
                {
                    _aPU = value.Substring(0, 2);
                }
                else
                {
                    _aPU = GetAutoTrimmedField(value, 2);
                }
            }
        }

        public string DateTimeEstimatedYN
        {
            get { return _dateTimeEstimatedYN; }
            set
            {
                // DateTimeEstimatedYN can be up to 1 characters long.
                if (value.Length > 1)
                {
                    _dateTimeEstimatedYN = value.Substring(0, 1);
                }
                else
                {
                    _dateTimeEstimatedYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string rebidYN
        {
            get { return _rebidYN; }
            set
            {
                // rebidYN can be up to 1 characters long.
                if (value.Length > 1)
                {
                    _rebidYN = value.Substring(0, 1);
                }
                else
                {
                    _rebidYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string RebidDate
        {
            get { return _rebidDate; }
            set
            {
                // RebidDate can be up to 8 characters long.
                if (value.Length > 8)
                {
                    _rebidDate = value.Substring(0, 8);
                }
                else
                {
                    _rebidDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        public string RebidTime
        {
            get { return _rebidTime; }
            set
            {
                // RebidTime can be up to 6 characters long.
                if (value.Length > 6)
                {
                    _rebidTime = value.Substring(0, 6);
                }
                else
                {
                    _rebidTime = GetAutoTrimmedField(value, 6);
                }
            }
        }

        public string Filler
        {
            get { return _filler; }
            set
            {
                // Filler can be up to 487 characters long.
                if (value.Length > 487)
                {
                    _filler = value.Substring(0, 487);
                }
                else
                {
                    // Filler is treated like any other field: its contents are kept and written
                    // back, not replaced with spaces.
                    _filler = GetAutoTrimmedField(value, 487);
                }
            }
        }

        public string VarPortion
        {
            get { return _varPortion; }
            // No truncation or trimming applies here, and AutoTrimFields has no effect on this
            // value. The tRecBuffer getter appends it unchanged after the fixed part.
            set { _varPortion = value; }
        }

        //-----------------------------
        // Record Handling Subroutines
        //-----------------------------

        public void Dispose()
        {
            // Marks the object disposed and tells the runtime not to run a finalizer for it.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only sets the _disposed flag, so a second call has no further effect.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        /// <summary>
        /// Maps a field number to its property name. The tRecBuffer loops compare these strings to
        /// find VarPortion, and tFieldByName performs the reverse lookup.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "GUID";
                case 1:
                    return "ActiveYN";
                case 2:
                    return "E911Date";
                case 3:
                    return "E911Time";
                case 4:
                    return "PhoneNumber";
                case 5:
                    return "CustomerName";
                case 6:
                    return "Location";
                case 7:
                    return "StreetNum";
                case 8:
                    return "StreetName";
                case 9:
                    return "StreetSuf";
                case 10:
                    return "City";
                case 11:
                    return "State";
                case 12:
                    return "StreetApt";
                case 13:
                    return "ClassofService";
                case 14:
                    return "Latitude";
                case 15:
                    return "Longitude";
                case 16:
                    return "Elevation";
                case 17:
                    return "UncertaintyFactor_COF";
                case 18:
                    return "ConfidencePercent_COP";
                case 19:
                    return "EmergencyServiceNumber";
                case 20:
                    return "CreatedDate";
                case 21:
                    return "CreatedTime";
                case 22:
                    return "CreatedID";
                case 23:
                    return "ModifiedDate";
                case 24:
                    return "ModifiedTime";
                case 25:
                    return "ModifiedID";
                case 26:
                    return "Jur";
                case 27:
                    return "StreetPreDir";
                case 28:
                    return "StreetPostDir";
                case 29:
                    return "APU";
                case 30:
                    return "DateTimeEstimatedYN";
                case 31:
                    return "rebidYN";
                case 32:
                    return "RebidDate";
                case 33:
                    return "RebidTime";
                case 34:
                    return "Filler";
                case 35:
                    return "VarPortion";
                default:
                    // Numbers outside 0 to 35 give an empty string rather than an exception.
                    return string.Empty;
            }
        }

        /// <summary>
        /// Reverse of tFieldName. The switch compares strings exactly, so case matters: "rebidYN"
        /// matches but "RebidYN" does not.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "GUID":
                    return 0;
                case "ActiveYN":
                    return 1;
                case "E911Date":
                    return 2;
                case "E911Time":
                    return 3;
                case "PhoneNumber":
                    return 4;
                case "CustomerName":
                    return 5;
                case "Location":
                    return 6;
                case "StreetNum":
                    return 7;
                case "StreetName":
                    return 8;
                case "StreetSuf":
                    return 9;
                case "City":
                    return 10;
                case "State":
                    return 11;
                case "StreetApt":
                    return 12;
                case "ClassofService":
                    return 13;
                case "Latitude":
                    return 14;
                case "Longitude":
                    return 15;
                case "Elevation":
                    return 16;
                case "UncertaintyFactor_COF":
                    return 17;
                case "ConfidencePercent_COP":
                    return 18;
                case "EmergencyServiceNumber":
                    return 19;
                case "CreatedDate":
                    return 20;
                case "CreatedTime":
                    return 21;
                case "CreatedID":
                    return 22;
                case "ModifiedDate":
                    return 23;
                case "ModifiedTime":
                    return 24;
                case "ModifiedID":
                    return 25;
                case "Jur":
                    return 26;
                case "StreetPreDir":
                    return 27;
                case "StreetPostDir":
                    return 28;
                case "APU":
                    return 29;
                case "DateTimeEstimatedYN":
                    return 30;
                case "rebidYN":
                    return 31;
                case "RebidDate":
                    return 32;
                case "RebidTime":
                    return 33;
                case "Filler":
                    return 34;
                case "VarPortion":
                    return 35;
                default:
                    // -1 marks an unknown name, and passing it to the other lookup methods reaches
                    // their default branches.
                    return -1;
            }
        }

        /// <summary>
        /// Returns the 0-based offset of a field in the record. Each value is the previous offset
        /// plus the previous width from tFieldLength: ActiveYN sits at 32 = 0 + 32, and E911Date at
        /// 33 = 32 + 1. The tRecBuffer property tracks position with its own cursor and does not
        /// read these offsets, so changing a width means updating both tables.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 32;
                case 2:
                    return 33;
                case 3:
                    return 41;
                case 4:
                    return 47;
                case 5:
                    return 57;
                case 6:
                    return 102;
                case 7:
                    return 147;
                case 8:
                    return 153;
                case 9:
                    return 178;
                case 10:
                    return 182;
                case 11:
                    return 207;
                case 12:
                    return 209;
                case 13:
                    return 214;
                case 14:
                    return 218;
                case 15:
                    return 229;
                case 16:
                    return 240;
                case 17:
                    return 246;
                case 18:
                    return 253;
                case 19:
                    return 256;
                case 20:
                    return 259;
                case 21:
                    return 267;
                case 22:
                    return 271;
                case 23:
                    return 278;
                case 24:
                    return 286;
                case 25:
                    return 290;
                case 26:
                    return 297;
                case 27:
                    return 300;
                case 28:
                    return 302;
                case 29:
                    return 304;
                case 30:
                    return 306;
                case 31:
                    return 307;
                case 32:
                    return 308;
                case 33:
                    return 316;
                case 34:
                    return 322;
                case 35:
                    // VarPortion starts at 809, the end of the fixed part and the value of
                    // _fixedRecordLength.
                    return 809;
                default:
                    // Unknown numbers return 0, which cannot be told apart from the GUID offset.
                    return 0;
            }
        }

        /// <summary>
        /// Width of each field, matching the limits in the property setters and consumed in order
        /// by the tRecBuffer loops. Fields 0 to 34 sum to 809.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 32;
                case 1:
                    return 1;
                case 2:
                    return 8;
                case 3:
                    return 6;
                case 4:
                    return 10;
                case 5:
                    return 45;
                case 6:
                    return 45;
                case 7:
                    return 6;
                case 8:
                    return 25;
                case 9:
                    return 4;
                case 10:
                    return 25;
                case 11:
                    return 2;
                case 12:
                    return 5;
                case 13:
                    return 4;
                case 14:
                    return 11;
                case 15:
                    return 11;
                case 16:
                    return 6;
                case 17:
                    return 7;
                case 18:
                    return 3;
                case 19:
                    return 3;
                case 20:
                    return 8;
                case 21:
                    return 4;
                case 22:
                    return 7;
                case 23:
                    return 8;
                case 24:
                    return 4;
                case 25:
                    return 7;
                case 26:
                    return 3;
                case 27:
                    return 2;
                case 28:
                    return 2;
                case 29:
                    return 2;
                case 30:
                    return 1;
                case 31:
                    return 1;
                case 32:
                    return 8;
                case 33:
                    return 6;
                case 34:
                    return 487;
                case 35:
                    // The tRecBuffer setter reads VarPortion with -1 instead of this width, and
                    // the getter appends it unpadded, so neither limits the tail to this length.
                    return 15575;
                default:
                    // Unknown numbers give width 0. GetField treats 0 like -1 and reads to the end
                    // of the record.
                    return 0;
            }
        }

        /// <summary>
        /// Reads a field through its property getter. The value comes back as stored: padded or
        /// trimmed according to the flag in effect when it was set.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return GUID;
                case 1:
                    return ActiveYN;
                case 2:
                    return E911Date;
                case 3:
                    return E911Time;
                case 4:
                    return PhoneNumber;
                case 5:
                    return CustomerName;
                case 6:
                    return Location;
                case 7:
                    return StreetNum;
                case 8:
                    return StreetName;
                case 9:
                    return StreetSuf;
                case 10:
                    return City;
                case 11:
                    return State;
                case 12:
                    return StreetApt;
                case 13:
                    return ClassofService;
                case 14:
                    return Latitude;
                case 15:
                    return Longitude;
                case 16:
                    return Elevation;
                case 17:
                    return UncertaintyFactor_COF;
                case 18:
                    return ConfidencePercent_COP;
                case 19:
                    return EmergencyServiceNumber;
                case 20:
                    return CreatedDate;
                case 21:
                    return CreatedTime;
                case 22:
                    return CreatedID;
                case 23:
                    return ModifiedDate;
                case 24:
                    return ModifiedTime;
                case 25:
                    return ModifiedID;
                case 26:
                    return Jur;
                case 27:
                    return StreetPreDir;
                case 28:
                    return StreetPostDir;
                case 29:
                    return APU;
                case 30:
                    return DateTimeEstimatedYN;
                case 31:
                    return rebidYN;
                case 32:
                    return RebidDate;
                case 33:
                    return RebidTime;
                case 34:
                    return Filler;
                case 35:
                    return VarPortion;
                default:
                    // Unknown numbers yield an empty string.
                    return string.Empty;
            }
        }

        /// <summary>
        /// Writes a field through its property setter, so the truncation and padding or trimming
        /// rules apply. Unknown numbers are ignored because the switch has no default branch.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    GUID = fieldValue;
                    break;
                case 1:
                    ActiveYN = fieldValue;
                    break;
                case 2:
                    E911Date = fieldValue;
                    break;
                case 3:
                    E911Time = fieldValue;
                    break;
                case 4:
                    PhoneNumber = fieldValue;
                    break;
                case 5:
                    CustomerName = fieldValue;
                    break;
                case 6:
                    Location = fieldValue;
                    break;
                case 7:
                    StreetNum = fieldValue;
                    break;
                case 8:
                    StreetName = fieldValue;
                    break;
                case 9:
                    StreetSuf = fieldValue;
                    break;
                case 10:
                    City = fieldValue;
                    break;
                case 11:
                    State = fieldValue;
                    break;
                case 12:
                    StreetApt = fieldValue;
                    break;
                case 13:
                    ClassofService = fieldValue;
                    break;
                case 14:
                    Latitude = fieldValue;
                    break;
                case 15:
                    Longitude = fieldValue;
                    break;
                case 16:
                    Elevation = fieldValue;
                    break;
                case 17:
                    UncertaintyFactor_COF = fieldValue;
                    break;
                case 18:
                    ConfidencePercent_COP = fieldValue;
                    break;
                case 19:
                    EmergencyServiceNumber = fieldValue;
                    break;
                case 20:
                    CreatedDate = fieldValue;
                    break;
                case 21:
                    CreatedTime = fieldValue;
                    break;
                case 22:
                    CreatedID = fieldValue;
                    break;
                case 23:
                    ModifiedDate = fieldValue;
                    break;
                case 24:
                    ModifiedTime = fieldValue;
                    break;
                case 25:
                    ModifiedID = fieldValue;
                    break;
                case 26:
                    Jur = fieldValue;
                    break;
                case 27:
                    StreetPreDir = fieldValue;
                    break;
                case 28:
                    StreetPostDir = fieldValue;
                    break;
                case 29:
                    APU = fieldValue;
                    break;
                case 30:
                    DateTimeEstimatedYN = fieldValue;
                    break;
                case 31:
                    rebidYN = fieldValue;
                    break;
                case 32:
                    RebidDate = fieldValue;
                    break;
                case 33:
                    RebidTime = fieldValue;
                    break;
                case 34:
                    Filler = fieldValue;
                    break;
                case 35:
                    VarPortion = fieldValue;
                    break;
            }
        }


        /// <summary>
        /// Sets every field to an empty string through its setter. With AutoTrimFields off, each
        /// fixed field becomes spaces of its full width; with it on, each becomes empty. VarPortion
        /// becomes empty either way.
        /// </summary>
        public void tClearRec()
        {
            // The loop runs up to tFieldCount itself, 36. That number matches no case in
            // tSetFieldValue, so it changes nothing.
            for (short nx = 0; nx <= tFieldCount; nx++)
            {
                tSetFieldValue(nx, string.Empty);
            }
        }

        /// <summary>
        /// Copies another object's values by round-tripping its record text through tRecBuffer. The
        /// copy therefore gets this object's AutoTrimFields formatting rather than the source's.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Types are compared by simple Name only, without the namespace.
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        // The property is read by reflection because the parameter is typed as
                        // object. The source's record text is then parsed into this object's
                        // fields.
                        tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // Assigning an empty string clears all fields. Parsing "" fails on the
                        // first field, so every field is set from an empty string, with the same
                        // result as tClearRec.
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
                // Any exception while reading or parsing the source is swallowed and leaves this
                // object cleared the same way.
                tRecBuffer = string.Empty;
            }
        }

        /// <summary>
        /// Applies the AutoTrimFields rule to a value already known to fit its width. With the flag
        /// on, " X " becomes "X"; with it off, "X" at width 2 becomes "X ". Trim removes leading as
        /// well as trailing whitespace.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields)
                return fieldValue.Trim();
            else
                return fieldValue.PadRight(fieldLength);
        }

        /// <summary>
        /// Must run before the first AddToRecord of a build, or text from the previous build would
        /// remain at the front.
        /// </summary>
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// Appends one field. A positive length pads it with spaces to that width but does not cut
        /// longer text; zero or a negative value appends it as is.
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

        /// <summary>
        /// Starts a new parse by returning the cursor to position 1, so the next GetField reads
        /// from the first character.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next fieldLength characters from the cursor and advances the cursor, or
        /// returns the whole remainder when fieldLength is zero or negative. The cursor is 1-based,
        /// hence the -1 in each Substring. Starting at 1, a read of 32 takes offsets 0 to 31 and
        /// leaves the cursor at 33 for the ActiveYN read at offset 32.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string tempResult = string.Empty; // holder for reminder of record
            try
            {
                // A cursor of -1 skips all reading and returns the empty initial value.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0) // read only xx chars
                    {
                        // Substring throws when fewer than fieldLength characters remain, and the
                        // catch below handles that case.
                        tempResult = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        // Once the cursor passes the end, it becomes -1. A record of exactly 809
                        // characters leaves the cursor at 810 after Filler, so VarPortion then
                        // comes back empty.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        } // if NextStartPos
                    }
                    else // read to end of record
                    {
                        // Taking the remainder ends the parse, so any later call returns an empty
                        // string.
                        tempResult = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    } // if FieldLength
                } // if NextStartPos
            }
            catch
            {
                // The partial text is discarded and parsing stops. A 100-character record fills
                // GUID through PhoneNumber, offsets 0 to 56. Every later field comes back empty,
                // including CustomerName, whose 43 present characters are lost.
                _nextStartField = -1;
                return string.Empty;
            }
            return tempResult;
        }

        /// <summary>
        /// Returns the built record padded with spaces to at least smallestLength characters. A
        /// longer record is returned whole, and a zero or negative minimum leaves the record
        /// unchanged.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string tempResult = string.Empty; // holder for rest of record
            // min length specified?
            if (_recordToBuild.Length < smallestLength)
            {
                // Because the built text is shorter here, PadRight yields exactly smallestLength
                // characters and the Substring takes the whole padded string.
                if (smallestLength > 0)
                {
                    // adjust final record length to length specified
                    tempResult = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    tempResult = _recordToBuild;
                }
            }
            else
            {
                // built string is longer in length than specified
                // so truncation not needed
                tempResult = _recordToBuild;
            }
            return tempResult;
        }
    }

}
