/*
 * Maps a department record to and from one fixed-width text line of 30 fields and 393 characters,
 * with one string property per field. The tRecBuffer getter pads each property value to its field
 * length and joins them in field-number order. The setter slices an incoming line into those
 * widths and passes each slice through the property setters. The numbered lookups (tFieldName,
 * tFieldLength, tFieldStartPosition, tGetFieldValue, tSetFieldValue) describe that layout field by
 * field and must stay in step with each other, with _fieldCount and with _fixedRecordLength.
 * AutoTrimFields decides whether stored values keep their padding or are trimmed.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Marking the class serializable takes in every instance field, including the scratch buffers
    /// that tRecBuffer uses while building or parsing a line.
    /// </summary>
    [Serializable]
    public class RdepartString : IDisposable, IZalveroCommonObject
    {
        #region Private Variables

        //These are just for internally keeping track of things
        private bool _disposed;

        //Library support properties
        private bool _autoTrimFields;
        /// <summary>
        /// Holds the line that the tRecBuffer setter is slicing. PrepGetField sets it and GetField
        /// reads it.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// One-based position of the next unread character in _recordToSplit. It becomes -1 once
        /// the line is used up or a slice fails, and GetField returns an empty string whenever it
        /// is not positive.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Collects the padded field values while the tRecBuffer getter runs. PrepAddToRecord
        /// resets it to empty.
        /// </summary>
        private string _recordToBuild;

        /// <summary>
        /// 393 is the Filler start of 301 plus its length of 92, which is the sum of all 30 field
        /// lengths. It must change whenever tFieldLength changes.
        /// </summary>
        private short _fixedRecordLength = 393;
        /// <summary>
        /// Loop bound for tRecBuffer and tClearRec, so the fields are numbered 0 through 29. Every
        /// switch below needs a case for each of those numbers.
        /// </summary>
        private int _fieldCount = 30;
        /// <summary>
        /// Field values start out as unpadded empty strings, so a new object's tRecBuffer is 393
        /// spaces. Only the property setters pad or trim.
        /// </summary>
        private string _deptName = string.Empty;
        private string _address1 = string.Empty;
        private string _address2 = string.Empty;
        private string _city = string.Empty;
        private string _state = string.Empty;
        private string _zip = string.Empty;
        private string _county = string.Empty;
        private string _phone = string.Empty;
        private string _statePoliceYN = string.Empty;
        private string _securityYN = string.Empty;
        private string _geoYN = string.Empty;
        private string _geoForceIntersectionYN = string.Empty;
        private string _troop = string.Empty;
        private string _barracks = string.Empty;
        private string _registryDesignator = string.Empty;
        private string _oBTNcode = string.Empty;
        private string _oRI = string.Empty;
        private string _area = string.Empty;
        private string _exchange = string.Empty;
        private string _jur = string.Empty;
        private string _zalveRoRegString = string.Empty;
        private string _useMailYN = string.Empty;
        private string _backfillJurYN = string.Empty;
        private string _multiJurYN = string.Empty;
        private string _imagingOption = string.Empty;
        private string _centralDBYN = string.Empty;
        private string _useSecondMailLogonYN = string.Empty;
        private string _localAreaNetworkYN = string.Empty;
        private string _cargoTheftIbrImpDate = string.Empty;
        private string _filler = string.Empty;

        #endregion Private Variables

        #region Public Properties

        /// <summary>
        /// getter/setter to determine if values assigned via property name are trimmed to PropertySize
        /// </summary>
        public bool AutoTrimFields
        {
            get
            {
                return _autoTrimFields;
            }
            set
            {
                // The flag must be stored before the round trip below, because that round trip
                // re-runs every property setter under the new mode. For example, with trimming
                // turned on, a DeptName held as "Main" plus 56 spaces is written out at 60
                // characters and read back as "Main".
                _autoTrimFields = value;

                // Trigger a re-assignment. This is to fix bugs in 
                // the core with auto trim not actually trimming.
                tRecBuffer = tRecBuffer;
            }
        }

        /// <summary>
        /// Returns the number of Fields for this object.
        /// </summary>
        public int tFieldCount
        {
            get
            {
                // Counts every field in the layout, and both tRecBuffer loops use it as their
                // bound.
                return _fieldCount;
            }
        }

        /// <summary>
        /// Returns the fixed record length (in characters) for this object.
        /// </summary>
        public short tFixedRecLen
        {
            get
            {
                // Passed to GetRecord as the minimum length of the built line.
                return _fixedRecordLength;
            }
        }

        /// <summary>
        /// Gets or sets the actual (fixed + var) record buffer.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                // Clears what the previous read left in _recordToBuild; without this the old text
                // would prefix the new line.
                PrepAddToRecord();

                // Fields are appended in field-number order, so the order of cases in tFieldName
                // is the order of the text line.
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (!(tFieldName(i) == "VarPortion"))
                    {
                        // PadRight only widens a value and never cuts it. The setters already hold
                        // each value to at most its field length, so every field adds exactly
                        // tFieldLength(i) characters. The -1 makes AddToRecord append without
                        // padding again.
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(i), -1);
                    }
                }
                // The built line is already 393 characters, so GetRecord returns it unchanged.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Points the reader at the first character of the incoming line.
                PrepGetField(value);
                // Slices are taken one after another by length. tFieldStartPosition is never
                // consulted, so the layout depends only on field order and tFieldLength.
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (!(tFieldName(i) == "VarPortion"))
                    {
                        // With a 100-character line, DeptName gets characters 0–59 and Address1
                        // gets 60–84. Address2 needs 85–109, so Substring throws, GetField returns
                        // empty and stops the reader, and every later field receives an empty
                        // string that its setter then pads or trims. A null line also throws on
                        // its first slice and takes the same path.
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        tSetFieldValue(i, GetField(-1));
                    }
                }
            }
        }

        public string DeptName
        {
            get
            {
                return _deptName;
            }
            set
            {
                // A null value throws at value.Length. A value longer than 60 characters is cut to
                // its first 60 characters without trimming, even when AutoTrimFields is true. A
                // shorter value goes to GetAutoTrimmedField, so "  Acme " becomes "Acme" when
                // trimming and "  Acme " padded to 60 characters when not.
                if ((value.Length) > 60)
                {
                    _deptName = value.Substring(0, 60);
                }
                else
                {
                    _deptName = GetAutoTrimmedField(value, 60);
                }
            }
        }
        /// <summary>
        /// Field 1, 25 characters at offsets 60–84. A 30-character street line keeps its first 25
        /// characters.
        /// </summary>
        public string Address1
        {
            get
            {
                return _address1;
            }
            set
            {
                if ((value.Length) > 25)
                {
                    _address1 = value.Substring(0, 25);
                }
                else
                {
                    _address1 = GetAutoTrimmedField(value, 25);
                }
            }
        }
        /// <summary>
        /// Field 2, 25 characters at offsets 85–109.
        /// </summary>
        public string Address2
        {
            get
            {
                return _address2;
            }
            set
            {
                if ((value.Length) > 25)
                {
                    _address2 = value.Substring(0, 25);
                }
                else
                {
                    _address2 = GetAutoTrimmedField(value, 25);
                }
            }
        }
        /// <summary>
        /// Field 3, 25 characters at offsets 110–134.
        /// </summary>
        public string City
        {
            get
            {
                return _city;
            }
            set
            {
                if ((value.Length) > 25)
                {
                    _city = value.Substring(0, 25);
                }
                else
                {
                    _city = GetAutoTrimmedField(value, 25);
                }
            }
        }
        /// <summary>
        /// Field 4, 2 characters at offsets 135–136. "ABC" is stored as "AB".
        /// </summary>
        public string State
        {
            get
            {
                return _state;
            }
            set
            {
                if ((value.Length) > 2)
                {
                    _state = value.Substring(0, 2);
                }
                else
                {
                    _state = GetAutoTrimmedField(value, 2);
                }
            }
        }
        /// <summary>
        /// Field 5, 10 characters at offsets 137–146.
        /// </summary>
        public string Zip
        {
            get
            {
                return _zip;
            }
            set
            {
                if ((value.Length) > 10)
                {
                    _zip = value.Substring(0, 10);
                }
                else
                {
                    _zip = GetAutoTrimmedField(value, 10);
                }
            }
        }
        /// <summary>
        /// Field 6, 25 characters at offsets 147–171.
        /// </summary>
        public string County
        {
            get
            {
                return _county;
            }
            set
            {
                if ((value.Length) > 25)
                {
                    _county = value.Substring(0, 25);
                }
                else
                {
                    _county = GetAutoTrimmedField(value, 25);
                }
            }
        }
        /// <summary>
        /// Field 7, 14 characters at offsets 172–185.
        /// </summary>
        public string Phone
        {
            get
            {
                return _phone;
            }
            set
            {
                if ((value.Length) > 14)
                {
                    _phone = value.Substring(0, 14);
                }
                else
                {
                    _phone = GetAutoTrimmedField(value, 14);
                }
            }
        }
        /// <summary>
        /// Field 8, one character at offset 186. "Yes" is stored as "Y", and "" becomes a single
        /// space unless trimming is on.
        /// </summary>
        public string StatePoliceYN
        {
            get
            {
                return _statePoliceYN;
            }
            set
            {
                if ((value.Length) > 1)
                {
                    _statePoliceYN = value.Substring(0, 1);
                }
                else
                {
                    _statePoliceYN = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// Field 9, one character at offset 187.
        /// </summary>
        public string SecurityYN
        {
            get
            {
                return _securityYN;
            }
            set
            {
                if ((value.Length) > 1)
                {
                    _securityYN = value.Substring(0, 1);
                }
                else
                {
                    _securityYN = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// Field 10, one character at offset 188.
        /// </summary>
        public string GeoYN
        {
            get
            {
                return _geoYN;
            }
            set
            {
                if ((value.Length) > 1)
                {
                    _geoYN = value.Substring(0, 1);
                }
                else
                {
                    _geoYN = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// Field 11, one character at offset 189.
        /// </summary>
        public string GeoForceIntersectionYN
        {
            get
            {
                return _geoForceIntersectionYN;
            }
            set
            {
                if ((value.Length) > 1)
                {
                    _geoForceIntersectionYN = value.Substring(0, 1);
                }
                else
                {
                    _geoForceIntersectionYN = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// Field 12, 3 characters at offsets 190–192.
        /// </summary>
        public string Troop
        {
            get
            {
                return _troop;
            }
            set
            {
                if ((value.Length) > 3)
                {
                    _troop = value.Substring(0, 3);
                }
                else
                {
                    _troop = GetAutoTrimmedField(value, 3);
                }
            }
        }
        /// <summary>
        /// Field 13, 3 characters at offsets 193–195.
        /// </summary>
        public string Barracks
        {
            get
            {
                return _barracks;
            }
            set
            {
                if ((value.Length) > 3)
                {
                    _barracks = value.Substring(0, 3);
                }
                else
                {
                    _barracks = GetAutoTrimmedField(value, 3);
                }
            }
        }
        /// <summary>
        /// Field 14, 10 characters at offsets 196–205.
        /// </summary>
        public string RegistryDesignator
        {
            get
            {
                return _registryDesignator;
            }
            set
            {
                if ((value.Length) > 10)
                {
                    _registryDesignator = value.Substring(0, 10);
                }
                else
                {
                    _registryDesignator = GetAutoTrimmedField(value, 10);
                }
            }
        }
        /// <summary>
        /// Field 15, 3 characters at offsets 206–208.
        /// </summary>
        public string OBTNcode
        {
            get
            {
                return _oBTNcode;
            }
            set
            {
                if ((value.Length) > 3)
                {
                    _oBTNcode = value.Substring(0, 3);
                }
                else
                {
                    _oBTNcode = GetAutoTrimmedField(value, 3);
                }
            }
        }
        /// <summary>
        /// Field 16, 9 characters at offsets 209–217.
        /// </summary>
        public string ORI
        {
            get
            {
                return _oRI;
            }
            set
            {
                if ((value.Length) > 9)
                {
                    _oRI = value.Substring(0, 9);
                }
                else
                {
                    _oRI = GetAutoTrimmedField(value, 9);
                }
            }
        }
        /// <summary>
        /// Field 17, 3 characters at offsets 218–220.
        /// </summary>
        public string Area
        {
            get
            {
                return _area;
            }
            set
            {
                if ((value.Length) > 3)
                {
                    _area = value.Substring(0, 3);
                }
                else
                {
                    _area = GetAutoTrimmedField(value, 3);
                }
            }
        }
        /// <summary>
        /// Field 18, 3 characters at offsets 221–223.
        /// </summary>
        public string Exchange
        {
            get
            {
                return _exchange;
            }
            set
            {
                if ((value.Length) > 3)
                {
                    _exchange = value.Substring(0, 3);
                }
                else
                {
                    _exchange = GetAutoTrimmedField(value, 3);
                }
            }
        }
        /// <summary>
        /// Field 19, 3 characters at offsets 224–226.
        /// </summary>
        public string Jur
        {
            get
            {
                return _jur;
            }
            set
            {
                if ((value.Length) > 3)
                {
                    _jur = value.Substring(0, 3);
                }
                else
                {
                    _jur = GetAutoTrimmedField(value, 3);
                }
            }
        }
        /// <summary>
        /// Field 20, 61 characters at offsets 227–287, the widest field after DeptName and Filler.
        /// </summary>
        public string ZALVERORegString
        {
            get
            {
                return _zalveRoRegString;
            }
            set
            {
                if ((value.Length) > 61)
                {
                    _zalveRoRegString = value.Substring(0, 61);
                }
                else
                {
                    _zalveRoRegString = GetAutoTrimmedField(value, 61);
                }
            }
        }
        /// <summary>
        /// Field 21, one character at offset 288. Fields 21 through 27 are single characters at
        /// consecutive offsets 288–294.
        /// </summary>
        public string UseMailYN
        {
            get
            {
                return _useMailYN;
            }
            set
            {
                if ((value.Length) > 1)
                {
                    _useMailYN = value.Substring(0, 1);
                }
                else
                {
                    _useMailYN = GetAutoTrimmedField(value, 1);
                }
            }
        }
        public string BackfillJurYN
        {
            get
            {
                return _backfillJurYN;
            }
            set
            {
                if ((value.Length) > 1)
                {
                    _backfillJurYN = value.Substring(0, 1);
                }
                else
                {
                    _backfillJurYN = GetAutoTrimmedField(value, 1);
                }
            }
        }
        public string MultiJurYN
        {
            get
            {
                return _multiJurYN;
            }
            set
            {
                if ((value.Length) > 1)
                {
                    _multiJurYN = value.Substring(0, 1);
                }
                else
                {
                    _multiJurYN = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// Field 24, one character at offset 291.
        /// </summary>
        public string ImagingOption
        {
            get
            {
                return _imagingOption;
            }
            set
            {
                if ((value.Length) > 1)
                {
                    _imagingOption = value.Substring(0, 1);
                }
                else
                {
                    _imagingOption = GetAutoTrimmedField(value, 1);
                }
            }
        }
        public string CentralDBYN
        {
            get
            {
                return _centralDBYN;
            }
            set
            {
                if ((value.Length) > 1)
                {
                    _centralDBYN = value.Substring(0, 1);
                }
                else
                {
                    _centralDBYN = GetAutoTrimmedField(value, 1);
                }
            }
        }
        public string UseSecondMailLogonYN
        {
            get
            {
                return _useSecondMailLogonYN;
            }
            set
            {
                if ((value.Length) > 1)
                {
                    _useSecondMailLogonYN = value.Substring(0, 1);
                }
                else
                {
                    _useSecondMailLogonYN = GetAutoTrimmedField(value, 1);
                }
            }
        }
        public string LocalAreaNetworkYN
        {
            get
            {
                return _localAreaNetworkYN;
            }
            set
            {
                if ((value.Length) > 1)
                {
                    _localAreaNetworkYN = value.Substring(0, 1);
                }
                else
                {
                    _localAreaNetworkYN = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// Date cargo theft data was imported
        /// </summary>
        public string CargoTheftIbrImpDate
        {
            get
            {
                return _cargoTheftIbrImpDate;
            }
            // Field 28, 6 characters at offsets 295–300. The value is kept as text with no date
            // parsing; a 10-character value keeps only its first 6 characters.
            set
            {
                if ((value.Length) > 6)
                {
                    _cargoTheftIbrImpDate = value.Substring(0, 6);
                }
                else
                {
                    _cargoTheftIbrImpDate = GetAutoTrimmedField(value, 6);
                }
            }
        }
        /// <summary>
        /// Field 29, 92 characters at offsets 301–392. It closes the line at exactly 393
        /// characters.
        /// </summary>
        public string Filler
        {
            get
            {
                return _filler;
            }
            set
            {
                if ((value.Length) > 92)
                {
                    _filler = value.Substring(0, 92);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 92);
                }
            }
        }
        #endregion Public Properties

        #region Private Properties

        #endregion Private Properties

        #region Public Sub New()

        /// <summary>
        /// Normal Constructor
        /// </summary>
        public RdepartString()
        {

        }
        #endregion Public Sub New()

        #region Private Sub New()

        #endregion Private Sub New()

        #region Public Shared Functions

        #endregion Public Shared Functions

        #region Private Shared Functions

        #endregion Private Shared Functions

        #region Public Methods

        /// <summary>
        /// Cleanup
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Cleanup
        /// </summary>
        private void Dispose(bool disposing)
        {
            // Only sets the flag, the first time Dispose is called. Later calls do nothing, and
            // the field values stay readable.
            if (!this._disposed)
            {
                this._disposed = true;
            }
        }

        /// <summary>
        /// Returns the string name for the given field.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            // Field numbers 0–29 in line order. Each name matches a property name and the keys of
            // tFieldByName. Any other number returns an empty string.
            switch (fieldNumber)
            {
                case 0: return "DeptName";
                case 1: return "Address1";
                case 2: return "Address2";
                case 3: return "City";
                case 4: return "State";
                case 5: return "Zip";
                case 6: return "County";
                case 7: return "Phone";
                case 8: return "StatePoliceYN";
                case 9: return "SecurityYN";
                case 10: return "GeoYN";
                case 11: return "GeoForceIntersectionYN";
                case 12: return "Troop";
                case 13: return "Barracks";
                case 14: return "RegistryDesignator";
                case 15: return "OBTNcode";
                case 16: return "ORI";
                case 17: return "Area";
                case 18: return "Exchange";
                case 19: return "Jur";
                case 20: return "ZALVERORegString";
                case 21: return "UseMailYN";
                case 22: return "BackfillJurYN";
                case 23: return "MultiJurYN";
                case 24: return "ImagingOption";
                case 25: return "CentralDBYN";
                case 26: return "UseSecondMailLogonYN";
                case 27: return "LocalAreaNetworkYN";
                case 28: return "CargoTheftIbrImpDate";
                case 29: return "Filler";
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns the field number for the given field name.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            // Inverse of tFieldName, using an exact, case-sensitive match. An unknown name returns
            // -1.
            switch (fieldName)
            {
                case "DeptName": return 0;
                case "Address1": return 1;
                case "Address2": return 2;
                case "City": return 3;
                case "State": return 4;
                case "Zip": return 5;
                case "County": return 6;
                case "Phone": return 7;
                case "StatePoliceYN": return 8;
                case "SecurityYN": return 9;
                case "GeoYN": return 10;
                case "GeoForceIntersectionYN": return 11;
                case "Troop": return 12;
                case "Barracks": return 13;
                case "RegistryDesignator": return 14;
                case "OBTNcode": return 15;
                case "ORI": return 16;
                case "Area": return 17;
                case "Exchange": return 18;
                case "Jur": return 19;
                case "ZALVERORegString": return 20;
                case "UseMailYN": return 21;
                case "BackfillJurYN": return 22;
                case "MultiJurYN": return 23;
                case "ImagingOption": return 24;
                case "CentralDBYN": return 25;
                case "UseSecondMailLogonYN": return 26;
                case "LocalAreaNetworkYN": return 27;
                case "CargoTheftIbrImpDate": return 28;
                case "Filler": return 29;
            }
            return -1;
        }

        /// <summary>
        /// Returns the start position for the given field number
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            // Zero-based offsets, each one the previous start plus its length; for example, State
            // at 135 is City's 110 plus 25. An unknown number returns 0, the same value as
            // DeptName's real offset.
            switch (fieldNumber)
            {
                case 0: return 0;
                case 1: return 60;
                case 2: return 85;
                case 3: return 110;
                case 4: return 135;
                case 5: return 137;
                case 6: return 147;
                case 7: return 172;
                case 8: return 186;
                case 9: return 187;
                case 10: return 188;
                case 11: return 189;
                case 12: return 190;
                case 13: return 193;
                case 14: return 196;
                case 15: return 206;
                case 16: return 209;
                case 17: return 218;
                case 18: return 221;
                case 19: return 224;
                case 20: return 227;
                case 21: return 288;
                case 22: return 289;
                case 23: return 290;
                case 24: return 291;
                case 25: return 292;
                case 26: return 293;
                case 27: return 294;
                case 28: return 295;
                case 29: return 301;
            }
            return 0;
        }

        /// <summary>
        /// Returns the length of the given field number
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            // These lengths drive both the padding in the tRecBuffer getter and the slicing in its
            // setter. They must match the limits written into each property setter. An unknown
            // number returns 0.
            switch (fieldNumber)
            {
                case 0: return 60;
                case 1: return 25;
                case 2: return 25;
                case 3: return 25;
                case 4: return 2;
                case 5: return 10;
                case 6: return 25;
                case 7: return 14;
                case 8: return 1;
                case 9: return 1;
                case 10: return 1;
                case 11: return 1;
                case 12: return 3;
                case 13: return 3;
                case 14: return 10;
                case 15: return 3;
                case 16: return 9;
                case 17: return 3;
                case 18: return 3;
                case 19: return 3;
                case 20: return 61;
                case 21: return 1;
                case 22: return 1;
                case 23: return 1;
                case 24: return 1;
                case 25: return 1;
                case 26: return 1;
                case 27: return 1;
                case 28: return 6;
                case 29: return 92;
            }
            return 0;
        }

        /// <summary>
        /// Returns the value of the given field number
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            // Reads through the property getters. An unknown number returns an empty string.
            switch (fieldNumber)
            {
                case 0: return DeptName;
                case 1: return Address1;
                case 2: return Address2;
                case 3: return City;
                case 4: return State;
                case 5: return Zip;
                case 6: return County;
                case 7: return Phone;
                case 8: return StatePoliceYN;
                case 9: return SecurityYN;
                case 10: return GeoYN;
                case 11: return GeoForceIntersectionYN;
                case 12: return Troop;
                case 13: return Barracks;
                case 14: return RegistryDesignator;
                case 15: return OBTNcode;
                case 16: return ORI;
                case 17: return Area;
                case 18: return Exchange;
                case 19: return Jur;
                case 20: return ZALVERORegString;
                case 21: return UseMailYN;
                case 22: return BackfillJurYN;
                case 23: return MultiJurYN;
                case 24: return ImagingOption;
                case 25: return CentralDBYN;
                case 26: return UseSecondMailLogonYN;
                case 27: return LocalAreaNetworkYN;
                case 28: return CargoTheftIbrImpDate;
                case 29: return Filler;
            }
            return string.Empty;
        }

        /// <summary>
        /// Sets the value of the given field number
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // Writes through the property setters, so truncation and trim-or-pad apply, and a null
            // value throws there. An unknown number is ignored.
            switch (fieldNumber)
            {
                case 0:
                    DeptName = fieldValue;
                    break;
                case 1:
                    Address1 = fieldValue;
                    break;
                case 2:
                    Address2 = fieldValue;
                    break;
                case 3:
                    City = fieldValue;
                    break;
                case 4:
                    State = fieldValue;
                    break;
                case 5:
                    Zip = fieldValue;
                    break;
                case 6:
                    County = fieldValue;
                    break;
                case 7:
                    Phone = fieldValue;
                    break;
                case 8:
                    StatePoliceYN = fieldValue;
                    break;
                case 9:
                    SecurityYN = fieldValue;
                    break;
                case 10:
                    GeoYN = fieldValue;
                    break;
                case 11:
                    GeoForceIntersectionYN = fieldValue;
                    break;
                case 12:
                    Troop = fieldValue;
                    break;
                case 13:
                    Barracks = fieldValue;
                    break;
                case 14:
                    RegistryDesignator = fieldValue;
                    break;
                case 15:
                    OBTNcode = fieldValue;
                    break;
                case 16:
                    ORI = fieldValue;
                    break;
                case 17:
                    Area = fieldValue;
                    break;
                case 18:
                    Exchange = fieldValue;
                    break;
                case 19:
                    Jur = fieldValue;
                    break;
                case 20:
                    ZALVERORegString = fieldValue;
                    break;
                case 21:
                    UseMailYN = fieldValue;
                    break;
                case 22:
                    BackfillJurYN = fieldValue;
                    break;
                case 23:
                    MultiJurYN = fieldValue;
                    break;
                case 24:
                    ImagingOption = fieldValue;
                    break;
                case 25:
                    CentralDBYN = fieldValue;
                    break;
                case 26:
                    UseSecondMailLogonYN = fieldValue;
                    break;
                case 27:
                    LocalAreaNetworkYN = fieldValue;
                    break;
                case 28:
                    CargoTheftIbrImpDate = fieldValue;
                    break;
                case 29:
                    Filler = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Clears the field values in this object.
        /// </summary>
        public void tClearRec()
        {
            // Each setter receives an empty string, so with trimming off every field becomes
            // spaces of its own length, and with trimming on every field becomes "".
            for (short i = 0; i <= tFieldCount - 1; i++)
            {
                tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        /// Clone this object's values from another object of the same type
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            // Copies by reading the source's whole line and parsing it here, so this object's
            // AutoTrimFields decides how the copied values are trimmed or padded. Only the simple
            // type names are compared, not namespaces.
            try
            {
                if (sourceRecObj != null)
                {
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // The PropertyInfo comes from this object's type and is invoked on the
                        // source. Any exception from that call lands in the catch below.
                        this.tRecBuffer = (string)(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
                    }
                    else
                    {
                        // An empty line makes the first slice fail, so every field is set from an
                        // empty string.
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
                // Every failure is swallowed and leaves this object with empty field values rather
                // than an exception.
                this.tRecBuffer = string.Empty;
            }
        }
        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Receives only values no longer than fieldLength, because the property setters cut longer
        /// values before calling it.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields)
            {
                // Removes whitespace from both ends and does not pad, so a stored value can be
                // shorter than its field until tRecBuffer pads it.
                return fieldValue.Trim();
            }
            else
            {
                // Pads on the right to the field width, so a 4-character value in a 25-character
                // field gains 21 spaces.
                return fieldValue.PadRight(fieldLength);
            }
        }
 
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// A positive fieldLength pads before appending; otherwise the text is appended as it is.
        /// tRecBuffer pads each value itself and always passes -1.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            if ((fieldLength > 0))
            {
                _recordToBuild = (_recordToBuild + field.PadRight(fieldLength));
            }
            else
            {
                _recordToBuild = (_recordToBuild + field);
            }
        }

        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            // Positions are one-based here; GetField subtracts 1 before calling Substring.
            _nextStartField = 1;
        }

        private string GetField(short fieldLength)
        {
            string field = string.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // For Address1 the reader is at 61 and the length is 25, so this takes
                        // Substring(60, 25) and moves the reader to 86.
                        field = _recordToSplit.Substring((_nextStartField - 1), fieldLength);
                        _nextStartField += fieldLength;
                        // When a slice ends exactly at the end of the line, the reader is marked
                        // finished, so later fields get "" without throwing.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // A zero or negative length takes everything from the reader position to
                        // the end of the line and finishes the reader.
                        field = _recordToSplit.Substring((_nextStartField - 1));
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Substring throws when the line is shorter than the requested slice. The partial
                // field is dropped and no later field is read.
                _nextStartField = -1;
                return string.Empty;
            }
            return field;
        }

        /// <summary>
        /// Pads a line shorter than smallestLength with spaces up to that length and returns longer
        /// lines unchanged, so it never truncates. For example, a 120-character build comes back as
        /// 393 characters.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string record = string.Empty;
            if ((_recordToBuild.Length < smallestLength))
            {
                if ((smallestLength > 0))
                {
                    record = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    record = _recordToBuild;
                }
            }
            else
            {
                record = _recordToBuild;
            }

            return record;
        }

        #endregion Private Methods
    }
}
