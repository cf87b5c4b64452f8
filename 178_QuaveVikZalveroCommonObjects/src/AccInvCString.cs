/*
 * Converts between one fixed-width text record of 378 characters and 39 string properties, in both
 * directions. Each property setter caps its value at the field's width. It then trims the value or
 * pads it with spaces to that width, depending on AutoTrimFields. Reading tRecBuffer joins the
 * fields in index order, each padded to its width; assigning tRecBuffer cuts the text into
 * consecutive slices of those widths and passes each slice through the matching setter. The index
 * tables (names, positions, lengths, get and set) all share the numbering 0 to 38, and building
 * and parsing share one buffer and cursor, so an instance should run one conversion at a time.
 */
#region Using Directives

using System;

#endregion

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Marked serializable, so every instance field is part of serialized state, including the
    /// build buffer, split buffer and cursor below.
    /// </summary>
    [Serializable]
    public class AccInvCString : IDisposable, IZalveroCommonObject
    {
        #region Private Properties

        //Private Members
        private short _fixedRecordLength = 378;
        /// <summary>
        /// Number of fields. The loops in tRecBuffer and tClearRec run indices 0 to 38, and every
        /// switch table below has a case for each of those indices.
        /// </summary>
        private int _fieldCount = 39;
        //Public properties as private members
        private string _accidentNum = String.Empty;
        private string _personNum = String.Empty;
        private string _ownerRecord = String.Empty;
        private string _accidentDate = String.Empty;
        private string _involvedType = String.Empty;
        private string _vehNum = String.Empty;
        private string _lastName = String.Empty;
        private string _firstName = String.Empty;
        private string _middleName = String.Empty;
        private string _nameQual = String.Empty;
        private string _streetNum = String.Empty;
        private string _streetName = String.Empty;
        private string _streetSuf = String.Empty;
        private string _streetApt = String.Empty;
        private string _jur = String.Empty;
        private string _city = String.Empty;
        private string _state = String.Empty;
        private string _zip = String.Empty;
        private string _sSN = String.Empty;
        private string _dOB = String.Empty;
        private string _age = String.Empty;
        private string _sex = String.Empty;
        private string _injuredYNFatal = String.Empty;
        private string _homeTel = String.Empty;
        private string _workTel = String.Empty;
        private string _licenseState = String.Empty;
        private string _licenseNum = String.Empty;
        private string _licenseClass = String.Empty;
        private string _insuranceCo = String.Empty;
        private string _policyNum = String.Empty;
        private string _citation1 = String.Empty;
        private string _citation2 = String.Empty;
        private string _ownerInfoYNS = String.Empty;
        private string _filler1 = String.Empty;
        private string _dispatchCarNum = String.Empty;
        private string _eyes = String.Empty;
        private string _streetPreDir = String.Empty;
        private string _steetPostDir = String.Empty;
        /// <summary>
        /// FixedFiller is index 38 and occupies the last 7 characters of the record, positions 371
        /// to 377.
        /// </summary>
        private string _fixedFiller = String.Empty;

        //Other Private Information
        private bool _disposed;
        /// <summary>
        /// False by default, so setters pad short values with spaces to full width unless trimming
        /// is switched on.
        /// </summary>
        private bool _autoTrimFields;
        /// <summary>
        /// _recordToSplit and _nextStartField form the parse cursor used by PrepGetField and
        /// GetField. The cursor is 1-based, and -1 means the record is exhausted.
        /// </summary>
        private string _recordToSplit;
        private short _nextStartField;
        /// <summary>
        /// Holds the output text built up between PrepAddToRecord and GetRecord.
        /// </summary>
        private string _recordToBuild;

        #endregion

        #region Public Properties

        //Public Properties

        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                // Stores the new mode first, because the round trip below runs the setters, which
                // read this flag.
                _autoTrimFields = value;
                // Building and reparsing the record sends every field through its setter again
                // under the new mode. Switching trimming on turns "Smith" padded to 20 back into
                // "Smith"; switching it off pads the value out to its width again. Trimming drops
                // only the whitespace around a value.
                tRecBuffer = tRecBuffer;
            }
        }

        /// <summary>
        /// tFieldCount and tFixedRecLen expose the layout constants as read-only values.
        /// </summary>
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
                // Clears the buffer on each read, so repeated reads don't pile up text.
                PrepAddToRecord();
                // The loop index is short because all the index methods take short. It covers 0
                // through tFieldCount - 1.
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    // For indices 0 to 38, tFieldName returns one of its listed names, so each
                    // field here takes the padded branch. A field named VarPortion would be
                    // appended as it is, without padding.
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Padding to tFieldLength fills out fields that are stored trimmed or
                        // empty. Setters cap each value at that width, so every slice is exactly
                        // its width and each field lands at the offset tFieldStartPosition lists.
                        // The -1 stops AddToRecord from padding a second time.
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(i), -1);
                    }
                }
                // GetRecord pads a shorter buffer to 378 characters but never cuts a longer one.
                // Because every field is capped, the result is exactly 378 characters long.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Resets the cursor to the first character. The loop relies on field order and
                // lengths alone and never consults tFieldStartPosition.
                PrepGetField(value);
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Each slice goes through the property setter, so AutoTrimFields decides
                        // whether it is trimmed or kept padded. Worked example with a 30-character
                        // input: AccidentNum takes characters 0 to 19, PersonNum 20 to 22 and
                        // OwnerRecord 23. AccidentDate would need 24 to 31, so its Substring
                        // fails, and it and every later field get String.Empty.
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        // A VarPortion field would take everything from the cursor to the end of
                        // the text.
                        tSetFieldValue(i, GetField(-1));
                    }
                }
            }
        }

        /// <summary>
        /// Values longer than the 20-character width are cut to their first 20 characters without
        /// trimming, even when AutoTrimFields is on. Shorter values go through GetAutoTrimmedField.
        /// A null value throws at value.Length. Every other field property follows this pattern
        /// with its own width, and that width must equal tFieldLength for its index.
        /// </summary>
        public string AccidentNum
        {
            get { return _accidentNum; }
            set
            {
                if (value.Length > 20)
                    _accidentNum = value.Substring(0, 20);
                else
                    _accidentNum = GetAutoTrimmedField(value, 20);
            }
        }

        /// <summary>
        /// Width 3 at offset 20, index 1.
        /// </summary>
        public string PersonNum
        {
            get { return _personNum; }
            set
            {
                if (value.Length > 3)
                    _personNum = value.Substring(0, 3);
                else
                    _personNum = GetAutoTrimmedField(value, 3);
            }
        }

        public string OwnerRecord
        {
            get { return _ownerRecord; }
            set
            {
                if (value.Length > 1)
                    _ownerRecord = value.Substring(0, 1);
                else
                    _ownerRecord = GetAutoTrimmedField(value, 1);
            }
        }

        public string AccidentDate
        {
            get { return _accidentDate; }
            set
            {
                if (value.Length > 8)
                    _accidentDate = value.Substring(0, 8);
                else
                    _accidentDate = GetAutoTrimmedField(value, 8);
            }
        }

        public string InvolvedType
        {
            get { return _involvedType; }
            set
            {
                if (value.Length > 1)
                    _involvedType = value.Substring(0, 1);
                else
                    _involvedType = GetAutoTrimmedField(value, 1);
            }
        }

        public string VehNum
        {
            get { return _vehNum; }
            set
            {
                if (value.Length > 2)
                    _vehNum = value.Substring(0, 2);
                else
                    _vehNum = GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Width 20 at offset 35. With AutoTrimFields off, "Smith" is stored as "Smith" followed by
        /// 15 spaces.
        /// </summary>
        public string LastName
        {
            get { return _lastName; }
            set
            {
                if (value.Length > 20)
                    _lastName = value.Substring(0, 20);
                else
                    _lastName = GetAutoTrimmedField(value, 20);
            }
        }

        public string FirstName
        {
            get { return _firstName; }
            set
            {
                if (value.Length > 14)
                    _firstName = value.Substring(0, 14);
                else
                    _firstName = GetAutoTrimmedField(value, 14);
            }
        }

        public string MiddleName
        {
            get { return _middleName; }
            set
            {
                if (value.Length > 14)
                    _middleName = value.Substring(0, 14);
                else
                    _middleName = GetAutoTrimmedField(value, 14);
            }
        }

        public string NameQual
        {
            get { return _nameQual; }
            set
            {
                if (value.Length > 5)
                    _nameQual = value.Substring(0, 5);
                else
                    _nameQual = GetAutoTrimmedField(value, 5);
            }
        }

        public string StreetNum
        {
            get { return _streetNum; }
            set
            {
                if (value.Length > 6)
                    _streetNum = value.Substring(0, 6);
                else
                    _streetNum = GetAutoTrimmedField(value, 6);
            }
        }

        public string StreetName
        {
            get { return _streetName; }
            set
            {
                if (value.Length > 25)
                    _streetName = value.Substring(0, 25);
                else
                    _streetName = GetAutoTrimmedField(value, 25);
            }
        }

        public string StreetSuf
        {
            get { return _streetSuf; }
            set
            {
                if (value.Length > 4)
                    _streetSuf = value.Substring(0, 4);
                else
                    _streetSuf = GetAutoTrimmedField(value, 4);
            }
        }

        public string StreetApt
        {
            get { return _streetApt; }
            set
            {
                if (value.Length > 5)
                    _streetApt = value.Substring(0, 5);
                else
                    _streetApt = GetAutoTrimmedField(value, 5);
            }
        }

        public string Jur
        {
            get { return _jur; }
            set
            {
                if (value.Length > 3)
                    _jur = value.Substring(0, 3);
                else
                    _jur = GetAutoTrimmedField(value, 3);
            }
        }

        /// <summary>
        /// Width 25 at offset 131; State follows it at offset 156.
        /// </summary>
        public string City
        {
            get { return _city; }
            set
            {
                if (value.Length > 25)
                    _city = value.Substring(0, 25);
                else
                    _city = GetAutoTrimmedField(value, 25);
            }
        }

        public string State
        {
            get { return _state; }
            set
            {
                if (value.Length > 2)
                    _state = value.Substring(0, 2);
                else
                    _state = GetAutoTrimmedField(value, 2);
            }
        }

        public string Zip
        {
            get { return _zip; }
            set
            {
                if (value.Length > 10)
                    _zip = value.Substring(0, 10);
                else
                    _zip = GetAutoTrimmedField(value, 10);
            }
        }

        /// <summary>
        /// Width 11 at offset 168, index 18.
        /// </summary>
        public string SSN
        {
            get { return _sSN; }
            set
            {
                if (value.Length > 11)
                    _sSN = value.Substring(0, 11);
                else
                    _sSN = GetAutoTrimmedField(value, 11);
            }
        }

        public string DOB
        {
            get { return _dOB; }
            set
            {
                if (value.Length > 8)
                    _dOB = value.Substring(0, 8);
                else
                    _dOB = GetAutoTrimmedField(value, 8);
            }
        }

        public string Age
        {
            get { return _age; }
            set
            {
                if (value.Length > 4)
                    _age = value.Substring(0, 4);
                else
                    _age = GetAutoTrimmedField(value, 4);
            }
        }

        public string Sex
        {
            get { return _sex; }
            set
            {
                if (value.Length > 1)
                    _sex = value.Substring(0, 1);
                else
                    _sex = GetAutoTrimmedField(value, 1);
            }
        }

        public string InjuredYNFatal
        {
            get { return _injuredYNFatal; }
            set
            {
                if (value.Length > 1)
                    _injuredYNFatal = value.Substring(0, 1);
                else
                    _injuredYNFatal = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// HomeTel and WorkTel are each 14 characters wide, at offsets 193 and 207.
        /// </summary>
        public string HomeTel
        {
            get { return _homeTel; }
            set
            {
                if (value.Length > 14)
                    _homeTel = value.Substring(0, 14);
                else
                    _homeTel = GetAutoTrimmedField(value, 14);
            }
        }

        public string WorkTel
        {
            get { return _workTel; }
            set
            {
                if (value.Length > 14)
                    _workTel = value.Substring(0, 14);
                else
                    _workTel = GetAutoTrimmedField(value, 14);
            }
        }

        public string LicenseState
        {
            get { return _licenseState; }
            set
            {
                if (value.Length > 2)
                    _licenseState = value.Substring(0, 2);
                else
                    _licenseState = GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Width 30, the widest field, covering offsets 223 to 252.
        /// </summary>
        public string LicenseNum
        {
            get { return _licenseNum; }
            set
            {
                if (value.Length > 30)
                    _licenseNum = value.Substring(0, 30);
                else
                    _licenseNum = GetAutoTrimmedField(value, 30);
            }
        }

        public string LicenseClass
        {
            get { return _licenseClass; }
            set
            {
                if (value.Length > 20)
                    _licenseClass = value.Substring(0, 20);
                else
                    _licenseClass = GetAutoTrimmedField(value, 20);
            }
        }

        public string InsuranceCo
        {
            get { return _insuranceCo; }
            set
            {
                if (value.Length > 25)
                    _insuranceCo = value.Substring(0, 25);
                else
                    _insuranceCo = GetAutoTrimmedField(value, 25);
            }
        }

        public string PolicyNum
        {
            get { return _policyNum; }
            set
            {
                if (value.Length > 20)
                    _policyNum = value.Substring(0, 20);
                else
                    _policyNum = GetAutoTrimmedField(value, 20);
            }
        }

        public string Citation1
        {
            get { return _citation1; }
            set
            {
                if (value.Length > 20)
                    _citation1 = value.Substring(0, 20);
                else
                    _citation1 = GetAutoTrimmedField(value, 20);
            }
        }

        public string Citation2
        {
            get { return _citation2; }
            set
            {
                if (value.Length > 20)
                    _citation2 = value.Substring(0, 20);
                else
                    _citation2 = GetAutoTrimmedField(value, 20);
            }
        }

        public string OwnerInfoYNS
        {
            get { return _ownerInfoYNS; }
            set
            {
                if (value.Length > 1)
                    _ownerInfoYNS = value.Substring(0, 1);
                else
                    _ownerInfoYNS = GetAutoTrimmedField(value, 1);
            }
        }

        /// <summary>
        /// A regular 3-character field at offset 359, parsed and rebuilt like any other.
        /// </summary>
        public string Filler1
        {
            get { return _filler1; }
            set
            {
                if (value.Length > 3)
                    _filler1 = value.Substring(0, 3);
                else
                    _filler1 = GetAutoTrimmedField(value, 3);
            }
        }

        public string DispatchCarNum
        {
            get { return _dispatchCarNum; }
            set
            {
                if (value.Length > 2)
                    _dispatchCarNum = value.Substring(0, 2);
                else
                    _dispatchCarNum = GetAutoTrimmedField(value, 2);
            }
        }

        public string Eyes
        {
            get { return _eyes; }
            set
            {
                if (value.Length > 3)
                    _eyes = value.Substring(0, 3);
                else
                    _eyes = GetAutoTrimmedField(value, 3);
            }
        }

        public string StreetPreDir
        {
            get { return _streetPreDir; }
            set
            {
                if (value.Length > 2)
                    _streetPreDir = value.Substring(0, 2);
                else
                    _streetPreDir = GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// Index 37, 2 characters at offset 369. The property name matches the string used for it
        /// in tFieldName and tFieldByName.
        /// </summary>
        public string SteetPostDir
        {
            get { return _steetPostDir; }
            set
            {
                if (value.Length > 2)
                    _steetPostDir = value.Substring(0, 2);
                else
                    _steetPostDir = GetAutoTrimmedField(value, 2);
            }
        }

        /// <summary>
        /// The last field: 7 characters at offset 371, which brings the record to 378.
        /// </summary>
        public string FixedFiller
        {
            get { return _fixedFiller; }
            set
            {
                if (value.Length > 7)
                    _fixedFiller = value.Substring(0, 7);
                else
                    _fixedFiller = GetAutoTrimmedField(value, 7);
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Leaves every field as an empty string. Assign tRecBuffer or individual properties to
        /// fill the record.
        /// </summary>
        public AccInvCString()
        {
        }

        /// <summary>
        /// Calls Dispose(true), then tells the garbage collector not to run a finalizer. The object
        /// holds only strings and flags.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only records that disposal happened. A second call finds the flag already set and does
        /// nothing more.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if(!_disposed)
            {
                _disposed = true;
            }
        }

        /// <summary>
        /// Maps an index to its property name, and any index outside 0 to 38 yields String.Empty.
        /// tRecBuffer calls this for each field to decide whether padding applies.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "AccidentNum";
                case 1:
                    return "PersonNum";
                case 2:
                    return "OwnerRecord";
                case 3:
                    return "AccidentDate";
                case 4:
                    return "InvolvedType";
                case 5:
                    return "VehNum";
                case 6:
                    return "LastName";
                case 7:
                    return "FirstName";
                case 8:
                    return "MiddleName";
                case 9:
                    return "NameQual";
                case 10:
                    return "StreetNum";
                case 11:
                    return "StreetName";
                case 12:
                    return "StreetSuf";
                case 13:
                    return "StreetApt";
                case 14:
                    return "Jur";
                case 15:
                    return "City";
                case 16:
                    return "State";
                case 17:
                    return "Zip";
                case 18:
                    return "SSN";
                case 19:
                    return "DOB";
                case 20:
                    return "Age";
                case 21:
                    return "Sex";
                case 22:
                    return "InjuredYNFatal";
                case 23:
                    return "HomeTel";
                case 24:
                    return "WorkTel";
                case 25:
                    return "LicenseState";
                case 26:
                    return "LicenseNum";
                case 27:
                    return "LicenseClass";
                case 28:
                    return "InsuranceCo";
                case 29:
                    return "PolicyNum";
                case 30:
                    return "Citation1";
                case 31:
                    return "Citation2";
                case 32:
                    return "OwnerInfoYNS";
                case 33:
                    return "Filler1";
                case 34:
                    return "DispatchCarNum";
                case 35:
                    return "Eyes";
                case 36:
                    return "StreetPreDir";
                case 37:
                    return "SteetPostDir";
                case 38:
                    return "FixedFiller";
                default:
                    return String.Empty;
            }
        }

        /// <summary>
        /// Reverse of tFieldName. Matching is exact and case-sensitive, and an unknown name yields
        /// -1, so callers must check for -1 before passing the result to the other index methods.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "AccidentNum":
                    return 0;
                case "PersonNum":
                    return 1;
                case "OwnerRecord":
                    return 2;
                case "AccidentDate":
                    return 3;
                case "InvolvedType":
                    return 4;
                case "VehNum":
                    return 5;
                case "LastName":
                    return 6;
                case "FirstName":
                    return 7;
                case "MiddleName":
                    return 8;
                case "NameQual":
                    return 9;
                case "StreetNum":
                    return 10;
                case "StreetName":
                    return 11;
                case "StreetSuf":
                    return 12;
                case "StreetApt":
                    return 13;
                case "Jur":
                    return 14;
                case "City":
                    return 15;
                case "State":
                    return 16;
                case "Zip":
                    return 17;
                case "SSN":
                    return 18;
                case "DOB":
                    return 19;
                case "Age":
                    return 20;
                case "Sex":
                    return 21;
                case "InjuredYNFatal":
                    return 22;
                case "HomeTel":
                    return 23;
                case "WorkTel":
                    return 24;
                case "LicenseState":
                    return 25;
                case "LicenseNum":
                    return 26;
                case "LicenseClass":
                    return 27;
                case "InsuranceCo":
                    return 28;
                case "PolicyNum":
                    return 29;
                case "Citation1":
                    return 30;
                case "Citation2":
                    return 31;
                case "OwnerInfoYNS":
                    return 32;
                case "Filler1":
                    return 33;
                case "DispatchCarNum":
                    return 34;
                case "Eyes":
                    return 35;
                case "StreetPreDir":
                    return 36;
                case "SteetPostDir":
                    return 37;
                case "FixedFiller":
                    return 38;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Gives each field's 0-based offset in the record. Each offset is the previous offset plus
        /// the previous field's length; PersonNum starts at 20 because AccidentNum spans 0 to 19.
        /// An unknown index returns 0, the same as AccidentNum, so the result alone cannot signal a
        /// bad index.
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
                    return 32;
                case 5:
                    return 33;
                case 6:
                    return 35;
                case 7:
                    return 55;
                case 8:
                    return 69;
                case 9:
                    return 83;
                case 10:
                    return 88;
                case 11:
                    return 94;
                case 12:
                    return 119;
                case 13:
                    return 123;
                case 14:
                    return 128;
                case 15:
                    return 131;
                case 16:
                    return 156;
                case 17:
                    return 158;
                case 18:
                    return 168;
                case 19:
                    return 179;
                case 20:
                    return 187;
                case 21:
                    return 191;
                case 22:
                    return 192;
                case 23:
                    return 193;
                case 24:
                    return 207;
                case 25:
                    return 221;
                case 26:
                    return 223;
                case 27:
                    return 253;
                case 28:
                    return 273;
                case 29:
                    return 298;
                case 30:
                    return 318;
                case 31:
                    return 338;
                case 32:
                    return 358;
                case 33:
                    return 359;
                case 34:
                    return 362;
                case 35:
                    return 364;
                case 36:
                    return 367;
                case 37:
                    return 369;
                case 38:
                    return 371;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Field widths that drive both building and parsing. They must match the caps in the
        /// property setters and add up to 378. An unknown index returns 0, and GetField given 0
        /// would take the rest of the record instead of a fixed slice.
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
                    return 8;
                case 4:
                    return 1;
                case 5:
                    return 2;
                case 6:
                    return 20;
                case 7:
                    return 14;
                case 8:
                    return 14;
                case 9:
                    return 5;
                case 10:
                    return 6;
                case 11:
                    return 25;
                case 12:
                    return 4;
                case 13:
                    return 5;
                case 14:
                    return 3;
                case 15:
                    return 25;
                case 16:
                    return 2;
                case 17:
                    return 10;
                case 18:
                    return 11;
                case 19:
                    return 8;
                case 20:
                    return 4;
                case 21:
                    return 1;
                case 22:
                    return 1;
                case 23:
                    return 14;
                case 24:
                    return 14;
                case 25:
                    return 2;
                case 26:
                    return 30;
                case 27:
                    return 20;
                case 28:
                    return 25;
                case 29:
                    return 20;
                case 30:
                    return 20;
                case 31:
                    return 20;
                case 32:
                    return 1;
                case 33:
                    return 3;
                case 34:
                    return 2;
                case 35:
                    return 3;
                case 36:
                    return 2;
                case 37:
                    return 2;
                case 38:
                    return 7;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Returns the stored property value for an index, which may be padded or trimmed. An
        /// out-of-range index gives String.Empty.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return AccidentNum;
                case 1:
                    return PersonNum;
                case 2:
                    return OwnerRecord;
                case 3:
                    return AccidentDate;
                case 4:
                    return InvolvedType;
                case 5:
                    return VehNum;
                case 6:
                    return LastName;
                case 7:
                    return FirstName;
                case 8:
                    return MiddleName;
                case 9:
                    return NameQual;
                case 10:
                    return StreetNum;
                case 11:
                    return StreetName;
                case 12:
                    return StreetSuf;
                case 13:
                    return StreetApt;
                case 14:
                    return Jur;
                case 15:
                    return City;
                case 16:
                    return State;
                case 17:
                    return Zip;
                case 18:
                    return SSN;
                case 19:
                    return DOB;
                case 20:
                    return Age;
                case 21:
                    return Sex;
                case 22:
                    return InjuredYNFatal;
                case 23:
                    return HomeTel;
                case 24:
                    return WorkTel;
                case 25:
                    return LicenseState;
                case 26:
                    return LicenseNum;
                case 27:
                    return LicenseClass;
                case 28:
                    return InsuranceCo;
                case 29:
                    return PolicyNum;
                case 30:
                    return Citation1;
                case 31:
                    return Citation2;
                case 32:
                    return OwnerInfoYNS;
                case 33:
                    return Filler1;
                case 34:
                    return DispatchCarNum;
                case 35:
                    return Eyes;
                case 36:
                    return StreetPreDir;
                case 37:
                    return SteetPostDir;
                case 38:
                    return FixedFiller;
                default:
                    return String.Empty;
            }
        }

        /// <summary>
        /// Assigns through the property setter, so the truncation and trim-or-pad rules apply. An
        /// index outside 0 to 38 matches no case and is ignored without error.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    AccidentNum = fieldValue;
                    break;
                case 1:
                    PersonNum = fieldValue;
                    break;
                case 2:
                    OwnerRecord = fieldValue;
                    break;
                case 3:
                    AccidentDate = fieldValue;
                    break;
                case 4:
                    InvolvedType = fieldValue;
                    break;
                case 5:
                    VehNum = fieldValue;
                    break;
                case 6:
                    LastName = fieldValue;
                    break;
                case 7:
                    FirstName = fieldValue;
                    break;
                case 8:
                    MiddleName = fieldValue;
                    break;
                case 9:
                    NameQual = fieldValue;
                    break;
                case 10:
                    StreetNum = fieldValue;
                    break;
                case 11:
                    StreetName = fieldValue;
                    break;
                case 12:
                    StreetSuf = fieldValue;
                    break;
                case 13:
                    StreetApt = fieldValue;
                    break;
                case 14:
                    Jur = fieldValue;
                    break;
                case 15:
                    City = fieldValue;
                    break;
                case 16:
                    State = fieldValue;
                    break;
                case 17:
                    Zip = fieldValue;
                    break;
                case 18:
                    SSN = fieldValue;
                    break;
                case 19:
                    DOB = fieldValue;
                    break;
                case 20:
                    Age = fieldValue;
                    break;
                case 21:
                    Sex = fieldValue;
                    break;
                case 22:
                    InjuredYNFatal = fieldValue;
                    break;
                case 23:
                    HomeTel = fieldValue;
                    break;
                case 24:
                    WorkTel = fieldValue;
                    break;
                case 25:
                    LicenseState = fieldValue;
                    break;
                case 26:
                    LicenseNum = fieldValue;
                    break;
                case 27:
                    LicenseClass = fieldValue;
                    break;
                case 28:
                    InsuranceCo = fieldValue;
                    break;
                case 29:
                    PolicyNum = fieldValue;
                    break;
                case 30:
                    Citation1 = fieldValue;
                    break;
                case 31:
                    Citation2 = fieldValue;
                    break;
                case 32:
                    OwnerInfoYNS = fieldValue;
                    break;
                case 33:
                    Filler1 = fieldValue;
                    break;
                case 34:
                    DispatchCarNum = fieldValue;
                    break;
                case 35:
                    Eyes = fieldValue;
                    break;
                case 36:
                    StreetPreDir = fieldValue;
                    break;
                case 37:
                    SteetPostDir = fieldValue;
                    break;
                case 38:
                    FixedFiller = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Sets every field to String.Empty through its setter. With AutoTrimFields off each field
        /// becomes spaces of its width; with it on, an empty string.
        /// </summary>
        public void tClearRec()
        {
            for (short i = 0; i <= tFieldCount - 1; i++)
            {
                tSetFieldValue(i, String.Empty);
            }
        }

        /// <summary>
        /// Copies another record by reading its tRecBuffer and parsing it into this instance. The
        /// type check compares only the simple type name, not the namespace. A null source, a
        /// differently named type or any exception during the read all fall back to assigning an
        /// empty record, which clears every field.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        // The property is looked up on this instance's type and read from the
                        // source. If the source is another type that shares the name, the
                        // reflective call throws and the catch clears this record.
                        tRecBuffer = (string )GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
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
                tRecBuffer = String.Empty;
            }
        }

        #region Private Methods

        /// <summary>
        /// Applies only to values no longer than the width. Trimming removes leading and trailing
        /// whitespace, while padding appends spaces up to fieldLength. When not trimming, a value
        /// already at full width comes back unchanged.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            return (_autoTrimFields) ? fieldValue.Trim() : fieldValue.PadRight(fieldLength);
        }

        private void PrepAddToRecord()
        {
            // Must run before the AddToRecord calls; otherwise text from an earlier build would
            // lead the new record.
            _recordToBuild = String.Empty;
        }

        private void AddToRecord(string field, short fieldLength)
        {
            // A positive length pads the piece to that width. Zero or a negative length appends
            // the piece as it is, which is how tRecBuffer appends its already padded fields.
            if (fieldLength > 0)
                _recordToBuild += field.PadRight(fieldLength);
            else
                _recordToBuild += field;
        }

        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            // The cursor starts at 1 so that 0 or less can mean exhaustion; GetField subtracts 1
            // before calling Substring.
            _nextStartField = 1;
        }

        private string GetField(short fieldLength)
        {
            string fieldValue = String.Empty;
            try
            {
                // Once the cursor is -1, every later call returns String.Empty, so fields past the
                // end of a short record are blanked rather than read.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Substring throws when the slice would run past the end of the text. The
                        // partial slice is then dropped rather than returned.
                        fieldValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // Moving past the text's length marks it exhausted. With a 378-character
                        // record, the cursor reaches 379 after FixedFiller and becomes -1.
                        if (_nextStartField > _recordToSplit.Length)
                            _nextStartField = -1;
                    }
                    else
                    {
                        // A length of zero or less takes the rest of the record and exhausts the
                        // cursor.
                        fieldValue = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Reached when the slice overruns the text or the record is null. This field gets
                // String.Empty and the cursor stays closed for every field after it.
                _nextStartField = -1;
                return String.Empty;
            }
            return fieldValue;
        }

        /// <summary>
        /// Pads a short buffer to exactly smallestLength with PadRight followed by Substring. A
        /// buffer already at or above that length comes back unchanged, so this sets a minimum
        /// length, not a maximum.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string outMessage = String.Empty;
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                    outMessage = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                else
                    outMessage = _recordToBuild;
            }
            else
            {
                outMessage = _recordToBuild;
            }
            return outMessage;
        }

        #endregion

        #endregion
    }
}
