/*
 * Maps a 654-character fixed-width record to twenty-five text properties and back. Widths range
 * from 1 to 493 characters, most fields are one character wide, and the layout ends with a
 * 493-character Filler. Every property setter truncates its value to the field width, then pads or
 * trims it according to AutoTrimFields, so a stored value is never longer than its width. The
 * tRecBuffer getter joins the padded values in field-number order, and its setter slices an input
 * string at the same widths with a shared cursor, assigning each slice through tSetFieldValue. The
 * switch tables for name, number, start, width, get and set all index field numbers 0 to 24 and
 * must change together.
 */
namespace QuaveVik.Zalvero.Common.Objects
{
    using System;

    [System.Serializable]
    public class EDepartString : System.IDisposable, QuaveVik.Zalvero.Common.Objects.IZalveroCommonObject
    {

        #region "Member Variables"
        /// <summary>
        /// Set by Dispose; the private Dispose checks it so that repeated calls do nothing.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// Defaults to false, so the setters of a new object pad values to the field width rather
        /// than trimming them.
        /// </summary>
        private bool _autoTrimFields;
        /// <summary>
        /// Backing fields start as empty strings; the getters return them unpadded until a setter
        /// runs, while tRecBuffer pads them with spaces when it builds the record.
        /// </summary>
        private string _agencyName = string.Empty;
        private string _zalveRoRegString = string.Empty;
        private string _localAreaNetworkYN = string.Empty;
        private string _agencyState = string.Empty;
        private string _multiAgencyYN = string.Empty;
        private string _agencyCode = string.Empty;
        private string _securityYN = string.Empty;
        private string _geoYN = string.Empty;
        private string _mailYN = string.Empty;
        private string _secondMailLogonYN = string.Empty;
        private string _allowAllThatApplyYN = string.Empty;
        private string _allowCaseNumGenYNM = string.Empty;
        private string _defaultJur = string.Empty;
        private string _area = string.Empty;
        private string _exchange = string.Empty;
        private string _imagingOption = string.Empty;
        private string _mapYN = string.Empty;
        private string _mobileActivated = string.Empty;
        private string _eMSIntYN = string.Empty;
        private string _useTxtToSpkYN = string.Empty;
        private string _preferencesSavedYN = string.Empty;
        private string _sweetBillingYN = string.Empty;
        private string _maximumFileSize = string.Empty;
        private string _fileSizeUnitType = string.Empty;
        private string _filler = string.Empty;
        #endregion

        #region "Constructors"
        public EDepartString()
        {
        }
        #endregion

        #region IDisposable implementation
        /// <summary>
        /// Dispose the object.
        /// </summary>
        public void Dispose()
        {
            // Only marks the object disposed; no held field needs releasing.
            this.Dispose(true);
            // Avoids calling finalize
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Method to call when object is disposed.
        /// </summary>
        /// <param name="disposing">True when called from Dispose.</param>
        private void Dispose(bool disposing)
        {
            // The disposing argument is not read; the first call sets the flag, and later calls
            // find it set and return.
            if (!this._disposed)
            {
                this._disposed = true;
            }
        }
        #endregion

        /// <summary>
        /// Allows piecemeal adds into the record instead of one whole field 
        /// value. This makes it safe for fields places into records that have 
        /// different versions between components and databases.
        /// </summary>
        #region "Properties
        private short _fixedRecordLength = 654;
        /// <summary>
        /// Loop bound for every whole-record pass; it must equal the 25 cases in the lookup
        /// switches so that each field is visited once.
        /// </summary>
        public int tFieldCount
        {
            get
            {
                return _fieldCount;
            }
        }
        /// <summary>
        /// 654 equals 60 + 61 + 2 + 10 + (4 × 3) + 493 plus sixteen one-character fields, so the
        /// built string already has this length and GetRecord does not need to pad it.
        /// </summary>
        public short tFixedRecLen
        {
            get
            {
                return _fixedRecordLength;
            }
        }
        /// <summary>
        /// Field numbers therefore run from 0 to 24.
        /// </summary>
        private int _fieldCount = 25;
        /// <summary>
        /// The record as one 654-character string: reading serialises the current fields, and
        /// writing parses a string into them.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                string completeRec = string.Empty;
                // Empties the shared build string so this read does not carry text from an earlier
                // one.
                this.PrepAddToRecord();
                for (short lv_i = 0; lv_i <= (this.tFieldCount - 1); lv_i++)
                {
                    // None of the 25 field names is VarPortion, so each field takes the
                    // fixed-width branch.
                    if (this.tFieldName(lv_i) != "VarPortion")
                    {
                        // Pads to the width from tFieldLength and appends unchanged through the -1
                        // argument; because setters cap values at their width, each piece has
                        // exactly that width.
                        this.AddToRecord(this.tGetFieldValue(lv_i).PadRight(this.tFieldLength(lv_i)), -1);
                    }
                    else if (this.tFieldName(lv_i) == "VarPortion")
                    {
                        this.AddToRecord((this.tGetFieldValue(lv_i)), -1);
                    }
                }

                // Pads a short build to 654 characters; a build longer than that would pass
                // through uncut.
                completeRec = this.GetRecord(this.tFixedRecLen);

                return completeRec;
            }
            set
            {
                // Loads the input and puts the cursor on character 1; a null or empty input fails
                // on the first slice and leaves every field empty.
                this.PrepGetField(value);

                for (short lv_i = 0; lv_i <= (this.tFieldCount - 1); lv_i++)
                {
                    if (this.tFieldName(lv_i) != "VarPortion")
                    {
                        // Example: a 130-character input fills AgencyName (offsets 0-59),
                        // ZALVERORegString (60-120), LocalAreaNetworkYN (121), AgencyState
                        // (122-123) and MultiAgencyYN (124); AgencyCode would need 125-134, so
                        // Substring throws and AgencyCode and all later fields receive empty
                        // strings.
                        this.tSetFieldValue(lv_i, this.GetField(this.tFieldLength(lv_i)));
                    }
                    else if (this.tFieldName(lv_i) == "VarPortion")
                    {
                        this.tSetFieldValue(lv_i, this.GetField(-1));
                    }
                }
            }
        }
        // ++++++++++++++++++++++++++++++++++++++++++++
        // Field Section:0/0
        // ++++++++++++++++++++++++++++++++++++++++++++
        public string AgencyName
        {
            get
            {
                return this._agencyName;
            }
            set
            {
                // Example: a 75-character name keeps its first 60 characters with no trimming,
                // while a 20-character name gets 40 trailing spaces when AutoTrimFields is off. A
                // null value throws when Length is read.
                if (value.Length > 60)
                {
                    this._agencyName = value.Substring(0, 60);
                }
                else
                {
                    this._agencyName = this.GetAutoTrimmedField(value, 60);
                }
            }
        }
        // ===============================
        // ++++++++++++++++++++++++++++++++++++++++++++
        // Field Section:60/60
        // ++++++++++++++++++++++++++++++++++++++++++++
        public string ZALVERORegString
        {
            get
            {
                return this._zalveRoRegString;
            }
            set
            {
                // Width 61 makes this field end at offset 120, leaving LocalAreaNetworkYN at 121.
                if (value.Length > 61)
                {
                    this._zalveRoRegString = value.Substring(0, 61);
                }
                else
                {
                    this._zalveRoRegString = this.GetAutoTrimmedField(value, 61);
                }
            }
        }
        // ===============================
        // ++++++++++++++++++++++++++++++++++++++++++++
        // Field Section:121/121
        // ++++++++++++++++++++++++++++++++++++++++++++
        public string LocalAreaNetworkYN
        {
            get
            {
                return this._localAreaNetworkYN;
            }
            set
            {
                // One character: "Yes" is stored as "Y", and an empty string becomes a single
                // space when padding is in effect.
                if (value.Length > 1)
                {
                    this._localAreaNetworkYN = value.Substring(0, 1);
                }
                else
                {
                    this._localAreaNetworkYN = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        // ===============================
        // ++++++++++++++++++++++++++++++++++++++++++++
        // Field Section:122/122
        // ++++++++++++++++++++++++++++++++++++++++++++
        public string AgencyState
        {
            get
            {
                return this._agencyState;
            }
            set
            {
                // A three-character value keeps only its first two characters; " A" stays " A"
                // when padding and becomes "A" when trimming.
                if (value.Length > 2)
                {
                    this._agencyState = value.Substring(0, 2);
                }
                else
                {
                    this._agencyState = this.GetAutoTrimmedField(value, 2);
                }
            }
        }
        // ===============================
        // ++++++++++++++++++++++++++++++++++++++++++++
        // Field Section:124/124
        // ++++++++++++++++++++++++++++++++++++++++++++
        public string MultiAgencyYN
        {
            get
            {
                return this._multiAgencyYN;
            }
            set
            {
                // Single character at offset 124; a longer value keeps only its first character.
                if (value.Length > 1)
                {
                    this._multiAgencyYN = value.Substring(0, 1);
                }
                else
                {
                    this._multiAgencyYN = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        // ===============================
        // ++++++++++++++++++++++++++++++++++++++++++++
        // Field Section:125/125
        // ++++++++++++++++++++++++++++++++++++++++++++
        public string AgencyCode
        {
            get
            {
                return this._agencyCode;
            }
            set
            {
                // Ten characters at offsets 125-134; a longer code loses its tail, and a shorter
                // one is padded or trimmed.
                if (value.Length > 10)
                {
                    this._agencyCode = value.Substring(0, 10);
                }
                else
                {
                    this._agencyCode = this.GetAutoTrimmedField(value, 10);
                }
            }
        }
        // ===============================
        // ++++++++++++++++++++++++++++++++++++++++++++
        // Field Section:135/135
        // ++++++++++++++++++++++++++++++++++++++++++++
        public string SecurityYN
        {
            get
            {
                return this._securityYN;
            }
            set
            {
                // Any input of two or more characters keeps only its first character, so "No" is
                // stored as "N".
                if (value.Length > 1)
                {
                    this._securityYN = value.Substring(0, 1);
                }
                else
                {
                    this._securityYN = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        // ===============================
        // ++++++++++++++++++++++++++++++++++++++++++++
        // Field Section:136/136
        // ++++++++++++++++++++++++++++++++++++++++++++
        public string GeoYN
        {
            get
            {
                return this._geoYN;
            }
            set
            {
                if (value.Length > 1)
                {
                    this._geoYN = value.Substring(0, 1);
                }
                else
                {
                    this._geoYN = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        // ===============================
        // ++++++++++++++++++++++++++++++++++++++++++++
        // Field Section:137/137
        // ++++++++++++++++++++++++++++++++++++++++++++
        public string MailYN
        {
            get
            {
                return this._mailYN;
            }
            set
            {
                if (value.Length > 1)
                {
                    this._mailYN = value.Substring(0, 1);
                }
                else
                {
                    this._mailYN = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        // ===============================
        // ++++++++++++++++++++++++++++++++++++++++++++
        // Field Section:138/138
        // ++++++++++++++++++++++++++++++++++++++++++++
        public string SecondMailLogonYN
        {
            get
            {
                return this._secondMailLogonYN;
            }
            set
            {
                // Single character at offset 138, between MailYN and AllowAllThatApplyYN.
                if (value.Length > 1)
                {
                    this._secondMailLogonYN = value.Substring(0, 1);
                }
                else
                {
                    this._secondMailLogonYN = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        // ===============================
        // ++++++++++++++++++++++++++++++++++++++++++++
        // Field Section:139/139
        // ++++++++++++++++++++++++++++++++++++++++++++
        public string AllowAllThatApplyYN
        {
            get
            {
                return this._allowAllThatApplyYN;
            }
            set
            {
                if (value.Length > 1)
                {
                    this._allowAllThatApplyYN = value.Substring(0, 1);
                }
                else
                {
                    this._allowAllThatApplyYN = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        // ===============================
        // ++++++++++++++++++++++++++++++++++++++++++++
        // Field Section:140/140
        // ++++++++++++++++++++++++++++++++++++++++++++
        public string AllowCaseNumGenYNM
        {
            get
            {
                return this._allowCaseNumGenYNM;
            }
            set
            {
                // Width 1, like the flags before it; only the first character of a longer value is
                // kept.
                if (value.Length > 1)
                {
                    this._allowCaseNumGenYNM = value.Substring(0, 1);
                }
                else
                {
                    this._allowCaseNumGenYNM = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        // ===============================
        // ++++++++++++++++++++++++++++++++++++++++++++
        // Field Section:141/141
        // ++++++++++++++++++++++++++++++++++++++++++++
        public string DefaultJur
        {
            get
            {
                return this._defaultJur;
            }
            set
            {
                // Three characters at offsets 141-143; as in every setter here, a null value
                // throws when Length is read.
                if (value.Length > 3)
                {
                    this._defaultJur = value.Substring(0, 3);
                }
                else
                {
                    this._defaultJur = this.GetAutoTrimmedField(value, 3);
                }
            }
        }
        // ===============================
        // ++++++++++++++++++++++++++++++++++++++++++++
        // Field Section:144/144
        // ++++++++++++++++++++++++++++++++++++++++++++
        public string Area
        {
            get
            {
                return this._area;
            }
            set
            {
                // Three characters at offsets 144-146; "12" is padded to "12 " unless
                // AutoTrimFields is on.
                if (value.Length > 3)
                {
                    this._area = value.Substring(0, 3);
                }
                else
                {
                    this._area = this.GetAutoTrimmedField(value, 3);
                }
            }
        }
        // ===============================
        // ++++++++++++++++++++++++++++++++++++++++++++
        // Field Section:147/147
        // ++++++++++++++++++++++++++++++++++++++++++++
        public string Exchange
        {
            get
            {
                return this._exchange;
            }
            set
            {
                // Three characters at offsets 147-149, directly after Area.
                if (value.Length > 3)
                {
                    this._exchange = value.Substring(0, 3);
                }
                else
                {
                    this._exchange = this.GetAutoTrimmedField(value, 3);
                }
            }
        }
        // ===============================
        // ++++++++++++++++++++++++++++++++++++++++++++
        // Field Section:150/150
        // ++++++++++++++++++++++++++++++++++++++++++++
        public string ImagingOption
        {
            get
            {
                return this._imagingOption;
            }
            set
            {
                // One character at offset 150; "AB" is cut to "A".
                if (value.Length > 1)
                {
                    this._imagingOption = value.Substring(0, 1);
                }
                else
                {
                    this._imagingOption = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        // ===============================
        // ++++++++++++++++++++++++++++++++++++++++++++
        // Field Section:151/151
        // ++++++++++++++++++++++++++++++++++++++++++++
        public string MapYN
        {
            get
            {
                return this._mapYN;
            }
            set
            {
                if (value.Length > 1)
                {
                    this._mapYN = value.Substring(0, 1);
                }
                else
                {
                    this._mapYN = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        // ===============================
        // ++++++++++++++++++++++++++++++++++++++++++++
        // Field Section:152/152
        // ++++++++++++++++++++++++++++++++++++++++++++
        public string MobileActivated
        {
            get
            {
                return this._mobileActivated;
            }
            set
            {
                if (value.Length > 1)
                {
                    this._mobileActivated = value.Substring(0, 1);
                }
                else
                {
                    this._mobileActivated = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        // ===============================
        // ++++++++++++++++++++++++++++++++++++++++++++
        // Field Section:153/153
        // ++++++++++++++++++++++++++++++++++++++++++++
        public string EMSIntYN
        {
            get
            {
                return this._eMSIntYN;
            }
            set
            {
                // One character at offset 153; a longer value keeps only its first character.
                if (value.Length > 1)
                {
                    this._eMSIntYN = value.Substring(0, 1);
                }
                else
                {
                    this._eMSIntYN = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        // ===============================
        // ++++++++++++++++++++++++++++++++++++++++++++
        // Field Section:154/154
        // ++++++++++++++++++++++++++++++++++++++++++++
        public string UseTxtToSpkYN
        {
            get
            {
                return this._useTxtToSpkYN;
            }
            set
            {
                if (value.Length > 1)
                {
                    this._useTxtToSpkYN = value.Substring(0, 1);
                }
                else
                {
                    this._useTxtToSpkYN = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        // ===============================
        // ++++++++++++++++++++++++++++++++++++++++++++
        // Field Section:155/155
        // ++++++++++++++++++++++++++++++++++++++++++++
        public string PreferencesSavedYN
        {
            get
            {
                return this._preferencesSavedYN;
            }
            set
            {
                if (value.Length > 1)
                {
                    this._preferencesSavedYN = value.Substring(0, 1);
                }
                else
                {
                    this._preferencesSavedYN = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        // ===============================
        // ++++++++++++++++++++++++++++++++++++++++++++
        // Field Section:156/156
        // ++++++++++++++++++++++++++++++++++++++++++++
        public string SweetBillingYN
        {
            get
            {
                return this._sweetBillingYN;
            }
            set
            {
                // One character at offset 156, just before MaximumFileSize.
                if (value.Length > 1)
                {
                    this._sweetBillingYN = value.Substring(0, 1);
                }
                else
                {
                    this._sweetBillingYN = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        // ===============================
        // ++++++++++++++++++++++++++++++++++++++++++++
        // Field Section:157/157
        // ++++++++++++++++++++++++++++++++++++++++++++
        public string MaximumFileSize
        {
            get
            {
                return this._maximumFileSize;
            }
            set
            {
                // Stored as text with width 3 and no numeric check, so "1000" is cut to "100" and
                // "5" becomes "5  " when padding.
                if (value.Length > 3)
                {
                    this._maximumFileSize = value.Substring(0, 3);
                }
                else
                {
                    this._maximumFileSize = this.GetAutoTrimmedField(value, 3);
                }
            }
        }
        // ===============================
        // ++++++++++++++++++++++++++++++++++++++++++++
        // Field Section:160/160
        // ++++++++++++++++++++++++++++++++++++++++++++
        public string FileSizeUnitType
        {
            get
            {
                return this._fileSizeUnitType;
            }
            set
            {
                // One character at offset 160, immediately before Filler.
                if (value.Length > 1)
                {
                    this._fileSizeUnitType = value.Substring(0, 1);
                }
                else
                {
                    this._fileSizeUnitType = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        // ===============================
        // ++++++++++++++++++++++++++++++++++++++++++++
        // Field Section:161/161
        // ++++++++++++++++++++++++++++++++++++++++++++
        public string Filler
        {
            get
            {
                return this._filler;
            }
            set
            {
                // 493 characters cover offsets 161 to 653, the remainder of the 654-character
                // record.
                if (value.Length > 493)
                {
                    this._filler = value.Substring(0, 493);
                }
                else
                {
                    this._filler = this.GetAutoTrimmedField(value, 493);
                }
            }
        }
        // ===============================
        public bool AutoTrimFields
        {
            get
            {
                return this._autoTrimFields;
            }
            set
            {
                // Setting the flag before the write-back matters, because the setters called by
                // that write-back read it.
                this._autoTrimFields = value;
                // Serialises and re-parses the record so every field passes through its setter
                // again: turning trimming on strips each stored value, and turning it off pads
                // each one back to its width.
                this.tRecBuffer = this.tRecBuffer;
            }
        }
        #endregion

        #region "Functions"
        /// <summary>
        /// Return the field name for the field number specified.
        /// </summary>
        /// <param name="fieldNumber">Field number whose name is to be returned.</param>
        /// <returns>Field name for the field number specified.</returns>
        public string tFieldName(short fieldNumber)
        {
            // Numbers outside 0-24 return an empty string, which no loop here treats as
            // VarPortion.
            switch (fieldNumber)
            {
                case 0:
                    return "AgencyName";
                case 1:
                    return "ZALVERORegString";
                case 2:
                    return "LocalAreaNetworkYN";
                case 3:
                    return "AgencyState";
                case 4:
                    return "MultiAgencyYN";
                case 5:
                    return "AgencyCode";
                case 6:
                    return "SecurityYN";
                case 7:
                    return "GeoYN";
                case 8:
                    return "MailYN";
                case 9:
                    return "SecondMailLogonYN";
                case 10:
                    return "AllowAllThatApplyYN";
                case 11:
                    return "AllowCaseNumGenYNM";
                case 12:
                    return "DefaultJur";
                case 13:
                    return "Area";
                case 14:
                    return "Exchange";
                case 15:
                    return "ImagingOption";
                case 16:
                    return "MapYN";
                case 17:
                    return "MobileActivated";
                case 18:
                    return "EMSIntYN";
                case 19:
                    return "UseTxtToSpkYN";
                case 20:
                    return "PreferencesSavedYN";
                case 21:
                    return "SweetBillingYN";
                case 22:
                    return "MaximumFileSize";
                case 23:
                    return "FileSizeUnitType";
                case 24:
                    return "Filler";
                default:
                    return string.Empty;
            }
        }
        /// <summary>
        /// Return the field number for the given field field name.
        /// </summary>
        /// <param name="fieldName">Field name whose field number is to be returned.</param>
        /// <returns>Field number for the field name given.</returns>
        public short tFieldByName(string fieldName)
        {
            // Case-sensitive match on the exact property name; an unknown or differently cased
            // name returns -1.
            switch (fieldName)
            {
                case "AgencyName":
                    return 0;
                case "ZALVERORegString":
                    return 1;
                case "LocalAreaNetworkYN":
                    return 2;
                case "AgencyState":
                    return 3;
                case "MultiAgencyYN":
                    return 4;
                case "AgencyCode":
                    return 5;
                case "SecurityYN":
                    return 6;
                case "GeoYN":
                    return 7;
                case "MailYN":
                    return 8;
                case "SecondMailLogonYN":
                    return 9;
                case "AllowAllThatApplyYN":
                    return 10;
                case "AllowCaseNumGenYNM":
                    return 11;
                case "DefaultJur":
                    return 12;
                case "Area":
                    return 13;
                case "Exchange":
                    return 14;
                case "ImagingOption":
                    return 15;
                case "MapYN":
                    return 16;
                case "MobileActivated":
                    return 17;
                case "EMSIntYN":
                    return 18;
                case "UseTxtToSpkYN":
                    return 19;
                case "PreferencesSavedYN":
                    return 20;
                case "SweetBillingYN":
                    return 21;
                case "MaximumFileSize":
                    return 22;
                case "FileSizeUnitType":
                    return 23;
                case "Filler":
                    return 24;
                default:
                    return -1;
            }
        }
        /// <summary>
        /// Return the start position of the field number specified.
        /// </summary>
        /// <param name="fieldNumber">Field number whose start position is to be returned.</param>
        /// <returns>Start position of the field number given.</returns>
        public short tFieldStartPosition(short fieldNumber)
        {
            // Each start equals the previous start plus the previous width, for example AgencyCode
            // at 125 plus 10 gives SecurityYN at 135; unknown numbers return 0, which cannot be
            // told apart from field 0.
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 60;
                case 2:
                    return 121;
                case 3:
                    return 122;
                case 4:
                    return 124;
                case 5:
                    return 125;
                case 6:
                    return 135;
                case 7:
                    return 136;
                case 8:
                    return 137;
                case 9:
                    return 138;
                case 10:
                    return 139;
                case 11:
                    return 140;
                case 12:
                    return 141;
                case 13:
                    return 144;
                case 14:
                    return 147;
                case 15:
                    return 150;
                case 16:
                    return 151;
                case 17:
                    return 152;
                case 18:
                    return 153;
                case 19:
                    return 154;
                case 20:
                    return 155;
                case 21:
                    return 156;
                case 22:
                    return 157;
                case 23:
                    return 160;
                case 24:
                    return 161;
                default:
                    return 0;
            }
        }
        /// <summary>
        /// Return the length of the field number specified.
        /// </summary>
        /// <param name="fieldNumber">Field number whose length is to be returned.</param>
        /// <returns>Length of the field number given.</returns>
        public short tFieldLength(short fieldNumber)
        {
            // These widths drive both serialising and parsing, and must match the caps in the
            // property setters and add up to tFixedRecLen; unknown numbers return 0.
            switch (fieldNumber)
            {
                case 0:
                    return 60;
                case 1:
                    return 61;
                case 2:
                    return 1;
                case 3:
                    return 2;
                case 4:
                    return 1;
                case 5:
                    return 10;
                case 6:
                    return 1;
                case 7:
                    return 1;
                case 8:
                    return 1;
                case 9:
                    return 1;
                case 10:
                    return 1;
                case 11:
                    return 1;
                case 12:
                    return 3;
                case 13:
                    return 3;
                case 14:
                    return 3;
                case 15:
                    return 1;
                case 16:
                    return 1;
                case 17:
                    return 1;
                case 18:
                    return 1;
                case 19:
                    return 1;
                case 20:
                    return 1;
                case 21:
                    return 1;
                case 22:
                    return 3;
                case 23:
                    return 1;
                case 24:
                    return 493;
                default:
                    return 0;
            }
        }
        /// <summary>
        /// Return the value for the specified field number.
        /// </summary>
        /// <param name="fieldNumber">Field number whose field value is to be returned.</param>
        /// <returns>Value of the field number given.</returns>
        public string tGetFieldValue(short fieldNumber)
        {
            // Returns the stored value, padded or trimmed according to AutoTrimFields when it was
            // set; unknown numbers return an empty string.
            switch (fieldNumber)
            {
                case 0:
                    return this.AgencyName;
                case 1:
                    return this.ZALVERORegString;
                case 2:
                    return this.LocalAreaNetworkYN;
                case 3:
                    return this.AgencyState;
                case 4:
                    return this.MultiAgencyYN;
                case 5:
                    return this.AgencyCode;
                case 6:
                    return this.SecurityYN;
                case 7:
                    return this.GeoYN;
                case 8:
                    return this.MailYN;
                case 9:
                    return this.SecondMailLogonYN;
                case 10:
                    return this.AllowAllThatApplyYN;
                case 11:
                    return this.AllowCaseNumGenYNM;
                case 12:
                    return this.DefaultJur;
                case 13:
                    return this.Area;
                case 14:
                    return this.Exchange;
                case 15:
                    return this.ImagingOption;
                case 16:
                    return this.MapYN;
                case 17:
                    return this.MobileActivated;
                case 18:
                    return this.EMSIntYN;
                case 19:
                    return this.UseTxtToSpkYN;
                case 20:
                    return this.PreferencesSavedYN;
                case 21:
                    return this.SweetBillingYN;
                case 22:
                    return this.MaximumFileSize;
                case 23:
                    return this.FileSizeUnitType;
                case 24:
                    return this.Filler;
                default:
                    return string.Empty;
            }
        }
        /// <summary>
        /// Set the value for the specified field number.
        /// </summary>
        /// <param name="fieldNumber">Field number whose field value is to be set or returned.</param>
        /// <param name="fieldValue">Value to be set in the field number given.</param>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // Goes through the property setters so truncation and padding apply; any number
            // outside 0-24 is ignored without error.
            switch (fieldNumber)
            {
                case 0:
                    this.AgencyName = fieldValue;
                    break;
                case 1:
                    this.ZALVERORegString = fieldValue;
                    break;
                case 2:
                    this.LocalAreaNetworkYN = fieldValue;
                    break;
                case 3:
                    this.AgencyState = fieldValue;
                    break;
                case 4:
                    this.MultiAgencyYN = fieldValue;
                    break;
                case 5:
                    this.AgencyCode = fieldValue;
                    break;
                case 6:
                    this.SecurityYN = fieldValue;
                    break;
                case 7:
                    this.GeoYN = fieldValue;
                    break;
                case 8:
                    this.MailYN = fieldValue;
                    break;
                case 9:
                    this.SecondMailLogonYN = fieldValue;
                    break;
                case 10:
                    this.AllowAllThatApplyYN = fieldValue;
                    break;
                case 11:
                    this.AllowCaseNumGenYNM = fieldValue;
                    break;
                case 12:
                    this.DefaultJur = fieldValue;
                    break;
                case 13:
                    this.Area = fieldValue;
                    break;
                case 14:
                    this.Exchange = fieldValue;
                    break;
                case 15:
                    this.ImagingOption = fieldValue;
                    break;
                case 16:
                    this.MapYN = fieldValue;
                    break;
                case 17:
                    this.MobileActivated = fieldValue;
                    break;
                case 18:
                    this.EMSIntYN = fieldValue;
                    break;
                case 19:
                    this.UseTxtToSpkYN = fieldValue;
                    break;
                case 20:
                    this.PreferencesSavedYN = fieldValue;
                    break;
                case 21:
                    this.SweetBillingYN = fieldValue;
                    break;
                case 22:
                    this.MaximumFileSize = fieldValue;
                    break;
                case 23:
                    this.FileSizeUnitType = fieldValue;
                    break;
                case 24:
                    this.Filler = fieldValue;
                    break;
            }
        }
        /// <summary>
        /// Clears the record by setting the values of all fields to string.Empty.
        /// </summary>
        public void tClearRec()
        {
            // Empty strings still pass through the setters, so with AutoTrimFields off each field
            // ends up as spaces of its width, and with it on each field ends up empty.
            for (short lv_i = 0; lv_i <= (this.tFieldCount - 1); lv_i++)
            {
                this.tSetFieldValue(lv_i, string.Empty);
            }
        }

        /// <summary>
        /// Copy the record buffer of another EDepartString object; any other object clears the record.
        /// </summary>
        /// <param name="sourceRecObj">Record object to copy from.</param>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the simple type name is compared, and the source's tRecBuffer is read
                    // by reflection through this type's property; if another type has the same
                    // name, GetValue throws and the catch clears the record.
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        // Assignment statement
                        this.tRecBuffer = (string)(GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
                    }
                    else
                    {
                        // Assigning an empty buffer makes the first slice fail, so every field
                        // receives an empty value.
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
                // Any exception raised while copying leaves this record cleared.
                this.tRecBuffer = string.Empty;
            }
        }

        /// <summary>
        /// Called only for values no longer than fieldLength; Trim removes white space at both
        /// ends, and PadRight fills with spaces up to the width.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (this._autoTrimFields)
            {
                return fieldValue.Trim();
            }
            else
            {
                return fieldValue.PadRight(fieldLength);
            }
        }

        /// <summary>
        /// String being parsed by the tRecBuffer setter; it is kept between GetField calls.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// 1-based index of the next character to read; -1 means the input is used up or a read has
        /// failed.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Build buffer for the tRecBuffer getter, reset by PrepAddToRecord before each read.
        /// </summary>
        private string _recordToBuild;

        private void PrepAddToRecord()
        {
            // Must run before the first AddToRecord call of a build, or old text stays at the
            // front.
            this._recordToBuild = string.Empty;
        }
        private void AddToRecord(string field, short fieldLength)
        {
            // A positive width pads the piece; the getter passes -1, so its already padded pieces
            // are appended unchanged.
            if (fieldLength > 0)
            {
                this._recordToBuild = this._recordToBuild + (field.PadRight(fieldLength));
            }
            else
            {
                this._recordToBuild = this._recordToBuild + field;
            }
        }
        private void PrepGetField(string entireRecord)
        {
            this._recordToSplit = entireRecord;
            // Cursor positions are 1-based here; GetField subtracts one when it calls Substring.
            this._nextStartField = 1;
        }
        private string GetField(short fieldLength)
        {
            string returnValue = string.Empty;

            try
            {
                // After the cursor becomes -1, all remaining calls return empty strings without
                // reading.
                if (this._nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Throws if the slice runs past the end of the string or the string is
                        // null; the catch then returns an empty value and stops further reads.
                        returnValue = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
                        this._nextStartField += fieldLength;
                        // Example: for a 654-character record, the cursor after Filler is 162 +
                        // 493 = 655, one past the end, so it becomes -1.
                        if (this._nextStartField > this._recordToSplit.Length)
                        {
                            this._nextStartField = -1;
                        }
                    }
                    else
                    {
                        // A zero or negative width takes the whole remainder of the string and
                        // ends parsing.
                        returnValue = this._recordToSplit.Substring(this._nextStartField - 1);
                        this._nextStartField = -1;
                    }
                }
            }
            catch
            {
                this._nextStartField = -1;
                return string.Empty;
            }
            return returnValue;
        }
        private string GetRecord(short smallestLength)
        {
            string returnValue = string.Empty;
            // Only a build shorter than smallestLength is padded; a longer one is returned as it
            // is.
            if (this._recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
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
