/*
 * Holds one 36-field record as string properties and converts it to and from a single
 * 430-character fixed-width line of text. Reading tRecBuffer walks fields 0 to 35 in order, pads
 * each value to its width from tFieldLength and joins them. Writing tRecBuffer cuts the incoming
 * text into consecutive slices of those same widths and passes each slice through tSetFieldValue
 * to the matching property setter. Each setter truncates input that is too long; otherwise it
 * trims or right-pads the value, depending on AutoTrimFields. The name, length, start-position and
 * get/set switches must all use the same field order, because building and splitting depend only
 * on that order and on the widths. The build buffer and split cursor are instance fields, so
 * concurrent use of one instance interleaves them.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Marked serializable, so the private backing strings and the flags below are the state that
    /// travels with an instance. The record layout itself is fixed in code, not in that state.
    /// </summary>
    [Serializable()]
    public class Drink : IDisposable, IZalveroCommonObject
    {
        #region Constructor, Dispose, and AutoTrimming
        /// <summary>
        /// Set by Dispose and only read there. It keeps a second Dispose call from repeating the
        /// work, although the only work is setting this flag.
        /// </summary>
        private bool _disposed = false;
        /// <summary>
        /// Defaults to false, so new values are right-padded to their field width unless a caller
        /// opts into trimming.
        /// </summary>
        private bool _autoTrimFields;
        /// <summary>
        /// Controls how every field setter stores short values. When true, leading and trailing
        /// spaces are stripped. When false, the value is padded with spaces to the field width.
        /// Values that are too long are truncated either way.
        /// </summary>
        public bool AutoTrimFields
        {
            get {
                return _autoTrimFields;
            }
            set {
                _autoTrimFields = value;
                // Reading tRecBuffer builds the padded record, and assigning it back re-parses
                // that record through every setter. This re-stores each value in the new mode. For
                // example, turning trimming off changes City "Reno" into "Reno" followed by 21
                // spaces, and turning it back on reduces it to "Reno" again.
                tRecBuffer = tRecBuffer;
            }
        }
        /// <summary>
        /// Every backing field starts as an empty string, not padded, even though AutoTrimFields
        /// starts false. A value becomes padded only after it passes through its setter, for
        /// example by toggling AutoTrimFields or by assigning tRecBuffer.
        /// </summary>
        public Drink() { }
        /// <summary>
        /// Runs the private overload and then tells the runtime not to call a finalizer for this
        /// object.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Flips the disposed flag once. The disposing argument is not read, and no field values
        /// are cleared.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                this._disposed = true;
            }
        }
        #endregion

        #region Table Properties
        /// <summary>
        /// Minimum length of the built record. It equals the sum of the 36 field widths: the last
        /// field, Filler, starts at offset 330 and is 100 wide, which gives 430.
        /// </summary>
        private short _fixedRecordLength = 430;
        /// <summary>
        /// Upper bound for every field loop in the class (indexes 0 to 35). It must match the
        /// number of cases in the lookup and access switches.
        /// </summary>
        private int _fieldCount = 36;
        public int tFieldCount
        {
            get {
                return _fieldCount;
            }
        }
        public short tFixedRecLen
        {
            get {
                return _fixedRecordLength;
            }
        }
        #endregion

        #region Rec Buffer Property
        /// <summary>
        /// Serialized form of the whole record. The getter rebuilds the text from the current
        /// property values on each read. The setter overwrites every property from the given text.
        /// Neither direction keeps the text itself.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                // Empties the shared build buffer so text from an earlier read is not carried into
                // this one.
                PrepAddToRecord();
                // Field order here decides byte order in the record, so index 0 (DrinkGUID) always
                // occupies the first 32 characters.
                for (short i = 0; i <= (tFieldCount - 1); i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // PadRight only lengthens a value. It relies on the setters having already
                        // capped each value at its width, so every field adds exactly tFieldLength
                        // characters. This holds even when AutoTrimFields has shortened a stored
                        // value.
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)));
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        // A field named VarPortion would be appended unpadded, as a
                        // variable-length tail.
                        AddToRecord(tGetFieldValue(i));
                    }
                }
                // The assembled text is at least 430 characters. If it is shorter, GetRecord pads
                // it to 430; a longer text is returned unchanged.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Stores the text and rewinds the 1-based read cursor to its first character
                // before the slices are taken.
                PrepGetField(value);
                for (short i = 0; i <= (tFieldCount - 1); i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Each call takes the next tFieldLength characters and advances the
                        // cursor. For example, DrinkGUID takes characters 1 to 32, and CaseNumber
                        // then takes 33 to 52, which is offset 32 in tFieldStartPosition. Once the
                        // text runs out, this field and every later field receive an empty string,
                        // which the setter then trims or pads.
                        tSetFieldValue(i, this.GetField(tFieldLength(i)));
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        // A negative length tells GetField to return everything from the cursor to
                        // the end of the text.
                        tSetFieldValue(i, this.GetField(-1));
                    }
                }
            }
        }
        #endregion

        #region CALL FIELD DEFINITIONS

        #region - DrinkGUID - Field Property

        /// <summary>
        /// Backing value for field 0. It is capped at 32 characters by the setter below and by the
        /// record layout.
        /// </summary>
        private string _drinkGUID = string.Empty;
        /// <summary>
        /// Field 0, 32 characters at offset 0. Like every field property below, the setter reads
        /// value.Length first, so assigning null throws instead of clearing the field.
        /// </summary>
        public string DrinkGUID
        {
            get {
                return _drinkGUID;
            }
            set {
                // Input that is too long is cut to its first 32 characters and stored without
                // trimming, even when AutoTrimFields is true. Spaces inside the kept part are
                // preserved.
                if (value.Length > 32)
                {
                    _drinkGUID = value.Substring(0, 32);
                }
                else
                {
                    // Input of 32 characters or fewer is normalized: it is trimmed when
                    // AutoTrimFields is set, or right-padded to 32 otherwise.
                    _drinkGUID = this.GetAutoTrimmedField(value, 32);
                }
            }
        }
        #endregion

        #region - CaseNumber - Field Property

        private string _caseNumber = string.Empty;
        /// <summary>
        /// Field 1, 20 characters at offset 32. It follows the same truncate-or-normalize rule as
        /// DrinkGUID.
        /// </summary>
        public string CaseNumber
        {
            get {
                return _caseNumber;
            }
            set {
                if (value.Length > 20)
                {
                    _caseNumber = value.Substring(0, 20);
                }
                else
                {
                    _caseNumber = this.GetAutoTrimmedField(value, 20);
                }
            }
        }
        #endregion

        #region - AlcoholInvolvedYN - Field Property

        private string _alcoholInvolvedYN = string.Empty;
        /// <summary>
        /// Field 2, a single character at offset 52. Any longer input keeps only its first
        /// character, so "Yes" is stored as "Y". With trimming on, a single space is stored as an
        /// empty string.
        /// </summary>
        public string AlcoholInvolvedYN
        {
            get {
                return _alcoholInvolvedYN;
            }
            set {
                if (value.Length > 1)
                {
                    _alcoholInvolvedYN = value.Substring(0, 1);
                }
                else
                {
                    _alcoholInvolvedYN = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        #endregion

        #region - DrinkDate - Field Property

        private string _drinkDate = string.Empty;
        /// <summary>
        /// Field 3, 8 characters at offset 53. The value is stored as text; no date parsing or
        /// validation happens here.
        /// </summary>
        public string DrinkDate
        {
            get {
                return _drinkDate;
            }
            set {
                if (value.Length > 8)
                {
                    _drinkDate = value.Substring(0, 8);
                }
                else
                {
                    _drinkDate = this.GetAutoTrimmedField(value, 8);
                }
            }
        }
        #endregion

        #region - DrinkTime - Field Property

        private string _drinkTime = string.Empty;
        /// <summary>
        /// Field 4, 4 characters at offset 61. Like the other time fields, it is not checked for
        /// format.
        /// </summary>
        public string DrinkTime
        {
            get {
                return _drinkTime;
            }
            set {
                if (value.Length > 4)
                {
                    _drinkTime = value.Substring(0, 4);
                }
                else
                {
                    _drinkTime = this.GetAutoTrimmedField(value, 4);
                }
            }
        }
        #endregion

        #region - RefusedToAnswerYN - Field Property

        private string _refusedToAnswerYN = string.Empty;
        public string RefusedToAnswerYN
        {
            get {
                return _refusedToAnswerYN;
            }
            set {
                if (value.Length > 1)
                {
                    _refusedToAnswerYN = value.Substring(0, 1);
                }
                else
                {
                    _refusedToAnswerYN = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        #endregion

        #region - UnableToAnswerYN - Field Property

        private string _unableToAnswerYN = string.Empty;
        public string UnableToAnswerYN
        {
            get {
                return _unableToAnswerYN;
            }
            set {
                if (value.Length > 1)
                {
                    _unableToAnswerYN = value.Substring(0, 1);
                }
                else
                {
                    _unableToAnswerYN = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        #endregion

        #region - TimeIsApproximateYN - Field Property

        private string _timeIsApproximateYN = string.Empty;
        public string TimeIsApproximateYN
        {
            get {
                return _timeIsApproximateYN;
            }
            set {
                if (value.Length > 1)
                {
                    _timeIsApproximateYN = value.Substring(0, 1);
                }
                else
                {
                    _timeIsApproximateYN = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        #endregion

        #region - ArrivedDate - Field Property

        private string _arrivedDate = string.Empty;
        /// <summary>
        /// Field 8, 8 characters at offset 68. It is the first of the arrive group, which uses the
        /// same date, time and two one-character layout as fields 3 to 6.
        /// </summary>
        public string ArrivedDate
        {
            get {
                return _arrivedDate;
            }
            set {
                if (value.Length > 8)
                {
                    _arrivedDate = value.Substring(0, 8);
                }
                else
                {
                    _arrivedDate = this.GetAutoTrimmedField(value, 8);
                }
            }
        }
        #endregion

        #region - ArrivedTime - Field Property

        private string _arrivedTime = string.Empty;
        public string ArrivedTime
        {
            get {
                return _arrivedTime;
            }
            set {
                if (value.Length > 4)
                {
                    _arrivedTime = value.Substring(0, 4);
                }
                else
                {
                    _arrivedTime = this.GetAutoTrimmedField(value, 4);
                }
            }
        }
        #endregion

        #region - ArriveRefusedToAnswerYN - Field Property

        private string _arriveRefusedToAnswerYN = string.Empty;
        public string ArriveRefusedToAnswerYN
        {
            get {
                return _arriveRefusedToAnswerYN;
            }
            set {
                if (value.Length > 1)
                {
                    _arriveRefusedToAnswerYN = value.Substring(0, 1);
                }
                else
                {
                    _arriveRefusedToAnswerYN = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        #endregion

        #region - ArriveUnableToAnswerYN - Field Property

        private string _arriveUnableToAnswerYN = string.Empty;
        public string ArriveUnableToAnswerYN
        {
            get {
                return _arriveUnableToAnswerYN;
            }
            set {
                if (value.Length > 1)
                {
                    _arriveUnableToAnswerYN = value.Substring(0, 1);
                }
                else
                {
                    _arriveUnableToAnswerYN = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        #endregion

        #region - LeftDate - Field Property

        private string _leftDate = string.Empty;
        /// <summary>
        /// Field 12, 8 characters at offset 82. It begins the leave group, which mirrors the arrive
        /// group's widths.
        /// </summary>
        public string LeftDate
        {
            get {
                return _leftDate;
            }
            set {
                if (value.Length > 8)
                {
                    _leftDate = value.Substring(0, 8);
                }
                else
                {
                    _leftDate = this.GetAutoTrimmedField(value, 8);
                }
            }
        }
        #endregion

        #region - LeftTime - Field Property

        private string _leftTime = string.Empty;
        public string LeftTime
        {
            get {
                return _leftTime;
            }
            set {
                if (value.Length > 4)
                {
                    _leftTime = value.Substring(0, 4);
                }
                else
                {
                    _leftTime = this.GetAutoTrimmedField(value, 4);
                }
            }
        }
        #endregion

        #region - LeaveRefusedToAnswerYN - Field Property

        private string _leaveRefusedToAnswerYN = string.Empty;
        public string LeaveRefusedToAnswerYN
        {
            get {
                return _leaveRefusedToAnswerYN;
            }
            set {
                if (value.Length > 1)
                {
                    _leaveRefusedToAnswerYN = value.Substring(0, 1);
                }
                else
                {
                    _leaveRefusedToAnswerYN = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        #endregion

        #region - LeaveUnableToAnswerYN - Field Property

        private string _leaveUnableToAnswerYN = string.Empty;
        public string LeaveUnableToAnswerYN
        {
            get {
                return _leaveUnableToAnswerYN;
            }
            set {
                if (value.Length > 1)
                {
                    _leaveUnableToAnswerYN = value.Substring(0, 1);
                }
                else
                {
                    _leaveUnableToAnswerYN = this.GetAutoTrimmedField(value, 1);
                }
            }
        }
        #endregion

        #region - Jur - Field Property

        private string _jur = string.Empty;
        /// <summary>
        /// Field 16, 3 characters at offset 96.
        /// </summary>
        public string Jur
        {
            get {
                return _jur;
            }
            set {
                if (value.Length > 3)
                {
                    _jur = value.Substring(0, 3);
                }
                else
                {
                    _jur = this.GetAutoTrimmedField(value, 3);
                }
            }
        }
        #endregion

        #region - City - Field Property

        private string _city = string.Empty;
        /// <summary>
        /// Field 17, 25 characters at offset 99. For example, a 30-character city name keeps only
        /// its first 25 characters when stored.
        /// </summary>
        public string City
        {
            get {
                return _city;
            }
            set {
                if (value.Length > 25)
                {
                    _city = value.Substring(0, 25);
                }
                else
                {
                    _city = this.GetAutoTrimmedField(value, 25);
                }
            }
        }
        #endregion

        #region - State - Field Property

        private string _state = string.Empty;
        /// <summary>
        /// Field 18, 2 characters at offset 124. With padding on, "N" is stored as "N" followed by
        /// one space.
        /// </summary>
        public string State
        {
            get {
                return _state;
            }
            set {
                if (value.Length > 2)
                {
                    _state = value.Substring(0, 2);
                }
                else
                {
                    _state = this.GetAutoTrimmedField(value, 2);
                }
            }
        }
        #endregion

        #region - Zip - Field Property

        private string _zip = string.Empty;
        /// <summary>
        /// Field 19, 10 characters at offset 126. It is stored as text, so leading zeros and any
        /// hyphen are kept.
        /// </summary>
        public string Zip
        {
            get {
                return _zip;
            }
            set {
                if (value.Length > 10)
                {
                    _zip = value.Substring(0, 10);
                }
                else
                {
                    _zip = this.GetAutoTrimmedField(value, 10);
                }
            }
        }
        #endregion

        #region - StreetNum - Field Property

        private string _streetNum = string.Empty;
        public string StreetNum
        {
            get {
                return _streetNum;
            }
            set {
                if (value.Length > 6)
                {
                    _streetNum = value.Substring(0, 6);
                }
                else
                {
                    _streetNum = this.GetAutoTrimmedField(value, 6);
                }
            }
        }
        #endregion

        #region - StreetName - Field Property

        private string _streetName = string.Empty;
        public string StreetName
        {
            get {
                return _streetName;
            }
            set {
                if (value.Length > 25)
                {
                    _streetName = value.Substring(0, 25);
                }
                else
                {
                    _streetName = this.GetAutoTrimmedField(value, 25);
                }
            }
        }
        #endregion

        #region - StreetSuf - Field Property

        private string _streetSuf = string.Empty;
        public string StreetSuf
        {
            get {
                return _streetSuf;
            }
            set {
                if (value.Length > 4)
                {
                    _streetSuf = value.Substring(0, 4);
                }
                else
                {
                    _streetSuf = this.GetAutoTrimmedField(value, 4);
                }
            }
        }
        #endregion

        #region - StreetApt - Field Property

        private string _streetApt = string.Empty;
        public string StreetApt
        {
            get {
                return _streetApt;
            }
            set {
                if (value.Length > 5)
                {
                    _streetApt = value.Substring(0, 5);
                }
                else
                {
                    _streetApt = this.GetAutoTrimmedField(value, 5);
                }
            }
        }
        #endregion

        #region - StreetPreDir - Field Property

        private string _streetPreDir = string.Empty;
        public string StreetPreDir
        {
            get {
                return _streetPreDir;
            }
            set {
                if (value.Length > 2)
                {
                    _streetPreDir = value.Substring(0, 2);
                }
                else
                {
                    _streetPreDir = this.GetAutoTrimmedField(value, 2);
                }
            }
        }
        #endregion

        #region - StreetPostDir - Field Property

        private string _streetPostDir = string.Empty;
        public string StreetPostDir
        {
            get {
                return _streetPostDir;
            }
            set {
                if (value.Length > 2)
                {
                    _streetPostDir = value.Substring(0, 2);
                }
                else
                {
                    _streetPostDir = this.GetAutoTrimmedField(value, 2);
                }
            }
        }
        #endregion

        #region - SiteNumber - Field Property

        private string _siteNumber = string.Empty;
        public string SiteNumber
        {
            get {
                return _siteNumber;
            }
            set {
                if (value.Length > 10)
                {
                    _siteNumber = value.Substring(0, 10);
                }
                else
                {
                    _siteNumber = this.GetAutoTrimmedField(value, 10);
                }
            }
        }
        #endregion

        #region - LocationName - Field Property

        private string _locationName = string.Empty;
        /// <summary>
        /// Field 27, the widest field apart from Filler: 100 characters at offset 190, ending just
        /// before LocationType at offset 290.
        /// </summary>
        public string LocationName
        {
            get {
                return _locationName;
            }
            set {
                if (value.Length > 100)
                {
                    _locationName = value.Substring(0, 100);
                }
                else
                {
                    _locationName = this.GetAutoTrimmedField(value, 100);
                }
            }
        }
        #endregion

        #region - LocationType - Field Property

        private string _locationType = string.Empty;
        public string LocationType
        {
            get {
                return _locationType;
            }
            set {
                if (value.Length > 2)
                {
                    _locationType = value.Substring(0, 2);
                }
                else
                {
                    _locationType = this.GetAutoTrimmedField(value, 2);
                }
            }
        }
        #endregion

        #region - CreatedDate - Field Property

        private string _createdDate = string.Empty;
        public string CreatedDate
        {
            get {
                return _createdDate;
            }
            set {
                if (value.Length > 8)
                {
                    _createdDate = value.Substring(0, 8);
                }
                else
                {
                    _createdDate = this.GetAutoTrimmedField(value, 8);
                }
            }
        }
        #endregion

        #region - CreatedTime - Field Property

        private string _createdTime = string.Empty;
        public string CreatedTime
        {
            get {
                return _createdTime;
            }
            set {
                if (value.Length > 4)
                {
                    _createdTime = value.Substring(0, 4);
                }
                else
                {
                    _createdTime = this.GetAutoTrimmedField(value, 4);
                }
            }
        }
        #endregion

        #region - CreatedID - Field Property

        private string _createdID = string.Empty;
        /// <summary>
        /// Field 31, 7 characters at offset 304. It has the same width as ModifiedID.
        /// </summary>
        public string CreatedID
        {
            get {
                return _createdID;
            }
            set {
                if (value.Length > 7)
                {
                    _createdID = value.Substring(0, 7);
                }
                else
                {
                    _createdID = this.GetAutoTrimmedField(value, 7);
                }
            }
        }
        #endregion

        #region - ModifiedDate - Field Property

        private string _modifiedDate = string.Empty;
        public string ModifiedDate
        {
            get {
                return _modifiedDate;
            }
            set {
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
        #endregion

        #region - ModifiedTime - Field Property

        private string _modifiedTime = string.Empty;
        public string ModifiedTime
        {
            get {
                return _modifiedTime;
            }
            set {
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
        #endregion

        #region - ModifiedID - Field Property

        private string _modifiedID = string.Empty;
        public string ModifiedID
        {
            get {
                return _modifiedID;
            }
            set {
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
        #endregion

        #region - Filler - Field Property

        private string _filler = string.Empty;
        /// <summary>
        /// Field 35, 100 characters at offset 330. It fills the record out to the 430-character
        /// total and is read and written like any other field.
        /// </summary>
        public string Filler
        {
            get {
                return _filler;
            }
            set {
                if (value.Length > 100)
                {
                    _filler = value.Substring(0, 100);
                }
                else
                {
                    _filler = this.GetAutoTrimmedField(value, 100);
                }
            }
        }
        #endregion

        #endregion

        #region Table Functions
        /// <summary>
        /// Maps a field index to its property name. Callers such as the tRecBuffer loops compare
        /// these names, so renaming an entry here changes behaviour there.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: //--- DrinkGUID
                    return "DrinkGUID";
                case 1: //--- CaseNumber
                    return "CaseNumber";
                case 2: //--- AlcoholInvolvedYN
                    return "AlcoholInvolvedYN";
                case 3: //--- DrinkDate
                    return "DrinkDate";
                case 4: //--- DrinkTime
                    return "DrinkTime";
                case 5: //--- RefusedToAnswerYN
                    return "RefusedToAnswerYN";
                case 6: //--- UnableToAnswerYN
                    return "UnableToAnswerYN";
                case 7: //--- TimeIsApproximateYN
                    return "TimeIsApproximateYN";
                case 8: //--- ArrivedDate
                    return "ArrivedDate";
                case 9: //--- ArrivedTime
                    return "ArrivedTime";
                case 10: //--- ArriveRefusedToAnswerYN
                    return "ArriveRefusedToAnswerYN";
                case 11: //--- ArriveUnableToAnswerYN
                    return "ArriveUnableToAnswerYN";
                case 12: //--- LeftDate
                    return "LeftDate";
                case 13: //--- LeftTime
                    return "LeftTime";
                case 14: //--- LeaveRefusedToAnswerYN
                    return "LeaveRefusedToAnswerYN";
                case 15: //--- LeaveUnableToAnswerYN
                    return "LeaveUnableToAnswerYN";
                case 16: //--- Jur
                    return "Jur";
                case 17: //--- City
                    return "City";
                case 18: //--- State
                    return "State";
                case 19: //--- Zip
                    return "Zip";
                case 20: //--- StreetNum
                    return "StreetNum";
                case 21: //--- StreetName
                    return "StreetName";
                case 22: //--- StreetSuf
                    return "StreetSuf";
                case 23: //--- StreetApt
                    return "StreetApt";
                case 24: //--- StreetPreDir
                    return "StreetPreDir";
                case 25: //--- StreetPostDir
                    return "StreetPostDir";
                case 26: //--- SiteNumber
                    return "SiteNumber";
                case 27: //--- LocationName
                    return "LocationName";
                case 28: //--- LocationType
                    return "LocationType";
                case 29: //--- CreatedDate
                    return "CreatedDate";
                case 30: //--- CreatedTime
                    return "CreatedTime";
                case 31: //--- CreatedID
                    return "CreatedID";
                case 32: //--- ModifiedDate
                    return "ModifiedDate";
                case 33: //--- ModifiedTime
                    return "ModifiedTime";
                case 34: //--- ModifiedID
                    return "ModifiedID";
                case 35: //--- Filler
                    return "Filler";

                // Indexes outside 0 to 35 produce an empty name rather than an exception.
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Reverse of tFieldName: it returns the index for a property name. The match is exact and
        /// case-sensitive, so "city" does not find City.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "DrinkGUID": //--- 0
                    return 0;
                case "CaseNumber": //--- 1
                    return 1;
                case "AlcoholInvolvedYN": //--- 2
                    return 2;
                case "DrinkDate": //--- 3
                    return 3;
                case "DrinkTime": //--- 4
                    return 4;
                case "RefusedToAnswerYN": //--- 5
                    return 5;
                case "UnableToAnswerYN": //--- 6
                    return 6;
                case "TimeIsApproximateYN": //--- 7
                    return 7;
                case "ArrivedDate": //--- 8
                    return 8;
                case "ArrivedTime": //--- 9
                    return 9;
                case "ArriveRefusedToAnswerYN": //--- 10
                    return 10;
                case "ArriveUnableToAnswerYN": //--- 11
                    return 11;
                case "LeftDate": //--- 12
                    return 12;
                case "LeftTime": //--- 13
                    return 13;
                case "LeaveRefusedToAnswerYN": //--- 14
                    return 14;
                case "LeaveUnableToAnswerYN": //--- 15
                    return 15;
                case "Jur": //--- 16
                    return 16;
                case "City": //--- 17
                    return 17;
                case "State": //--- 18
                    return 18;
                case "Zip": //--- 19
                    return 19;
                case "StreetNum": //--- 20
                    return 20;
                case "StreetName": //--- 21
                    return 21;
                case "StreetSuf": //--- 22
                    return 22;
                case "StreetApt": //--- 23
                    return 23;
                case "StreetPreDir": //--- 24
                    return 24;
                case "StreetPostDir": //--- 25
                    return 25;
                case "SiteNumber": //--- 26
                    return 26;
                case "LocationName": //--- 27
                    return 27;
                case "LocationType": //--- 28
                    return 28;
                case "CreatedDate": //--- 29
                    return 29;
                case "CreatedTime": //--- 30
                    return 30;
                case "CreatedID": //--- 31
                    return 31;
                case "ModifiedDate": //--- 32
                    return 32;
                case "ModifiedTime": //--- 33
                    return 33;
                case "ModifiedID": //--- 34
                    return 34;
                case "Filler": //--- 35
                    return 35;

                // An unknown name returns -1. Passing that result to the other lookups gives an
                // empty name, a width of 0 and a start of 0.
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Zero-based character offset of each field in the record. Each entry is the previous
        /// offset plus the previous width; for example, State at 124 is City's 99 plus 25. Building
        /// and splitting do not read this table; they walk the fields by width. A change to any
        /// width must therefore be repeated here.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: //--- DrinkGUID
                    return 0;
                case 1: //--- CaseNumber
                    return 32;
                case 2: //--- AlcoholInvolvedYN
                    return 52;
                case 3: //--- DrinkDate
                    return 53;
                case 4: //--- DrinkTime
                    return 61;
                case 5: //--- RefusedToAnswerYN
                    return 65;
                case 6: //--- UnableToAnswerYN
                    return 66;
                case 7: //--- TimeIsApproximateYN
                    return 67;
                case 8: //--- ArrivedDate
                    return 68;
                case 9: //--- ArrivedTime
                    return 76;
                case 10: //--- ArriveRefusedToAnswerYN
                    return 80;
                case 11: //--- ArriveUnableToAnswerYN
                    return 81;
                case 12: //--- LeftDate
                    return 82;
                case 13: //--- LeftTime
                    return 90;
                case 14: //--- LeaveRefusedToAnswerYN
                    return 94;
                case 15: //--- LeaveUnableToAnswerYN
                    return 95;
                case 16: //--- Jur
                    return 96;
                case 17: //--- City
                    return 99;
                case 18: //--- State
                    return 124;
                case 19: //--- Zip
                    return 126;
                case 20: //--- StreetNum
                    return 136;
                case 21: //--- StreetName
                    return 142;
                case 22: //--- StreetSuf
                    return 167;
                case 23: //--- StreetApt
                    return 171;
                case 24: //--- StreetPreDir
                    return 176;
                case 25: //--- StreetPostDir
                    return 178;
                case 26: //--- SiteNumber
                    return 180;
                case 27: //--- LocationName
                    return 190;
                case 28: //--- LocationType
                    return 290;
                case 29: //--- CreatedDate
                    return 292;
                case 30: //--- CreatedTime
                    return 300;
                case 31: //--- CreatedID
                    return 304;
                case 32: //--- ModifiedDate
                    return 311;
                case 33: //--- ModifiedTime
                    return 319;
                case 34: //--- ModifiedID
                    return 323;
                case 35: //--- Filler
                    return 330;

                // An unknown index gives offset 0, which cannot be told apart from DrinkGUID's
                // real offset.
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Width of each field in characters. These widths drive both padding in the tRecBuffer
        /// getter and slicing in its setter. They must match the caps in the property setters, or a
        /// built record drifts out of alignment.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: //--- DrinkGUID
                    return 32;
                case 1: //--- CaseNumber
                    return 20;
                case 2: //--- AlcoholInvolvedYN
                    return 1;
                case 3: //--- DrinkDate
                    return 8;
                case 4: //--- DrinkTime
                    return 4;
                case 5: //--- RefusedToAnswerYN
                    return 1;
                case 6: //--- UnableToAnswerYN
                    return 1;
                case 7: //--- TimeIsApproximateYN
                    return 1;
                case 8: //--- ArrivedDate
                    return 8;
                case 9: //--- ArrivedTime
                    return 4;
                case 10: //--- ArriveRefusedToAnswerYN
                    return 1;
                case 11: //--- ArriveUnableToAnswerYN
                    return 1;
                case 12: //--- LeftDate
                    return 8;
                case 13: //--- LeftTime
                    return 4;
                case 14: //--- LeaveRefusedToAnswerYN
                    return 1;
                case 15: //--- LeaveUnableToAnswerYN
                    return 1;
                case 16: //--- Jur
                    return 3;
                case 17: //--- City
                    return 25;
                case 18: //--- State
                    return 2;
                case 19: //--- Zip
                    return 10;
                case 20: //--- StreetNum
                    return 6;
                case 21: //--- StreetName
                    return 25;
                case 22: //--- StreetSuf
                    return 4;
                case 23: //--- StreetApt
                    return 5;
                case 24: //--- StreetPreDir
                    return 2;
                case 25: //--- StreetPostDir
                    return 2;
                case 26: //--- SiteNumber
                    return 10;
                case 27: //--- LocationName
                    return 100;
                case 28: //--- LocationType
                    return 2;
                case 29: //--- CreatedDate
                    return 8;
                case 30: //--- CreatedTime
                    return 4;
                case 31: //--- CreatedID
                    return 7;
                case 32: //--- ModifiedDate
                    return 8;
                case 33: //--- ModifiedTime
                    return 4;
                case 34: //--- ModifiedID
                    return 7;
                case 35: //--- Filler
                    return 100;

                // An unknown index gives width 0. GetField would treat that as "take the rest of
                // the record".
                default:
                    return 0;
            }
        }

        #endregion

        #region Array Access Functions
        /// <summary>
        /// Index-based read of a property, used by the record builder. It returns the stored value
        /// as is, so the result may be trimmed or padded depending on how it was set.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: //--- DrinkGUID
                    return this.DrinkGUID;
                case 1: //--- CaseNumber
                    return this.CaseNumber;
                case 2: //--- AlcoholInvolvedYN
                    return this.AlcoholInvolvedYN;
                case 3: //--- DrinkDate
                    return this.DrinkDate;
                case 4: //--- DrinkTime
                    return this.DrinkTime;
                case 5: //--- RefusedToAnswerYN
                    return this.RefusedToAnswerYN;
                case 6: //--- UnableToAnswerYN
                    return this.UnableToAnswerYN;
                case 7: //--- TimeIsApproximateYN
                    return this.TimeIsApproximateYN;
                case 8: //--- ArrivedDate
                    return this.ArrivedDate;
                case 9: //--- ArrivedTime
                    return this.ArrivedTime;
                case 10: //--- ArriveRefusedToAnswerYN
                    return this.ArriveRefusedToAnswerYN;
                case 11: //--- ArriveUnableToAnswerYN
                    return this.ArriveUnableToAnswerYN;
                case 12: //--- LeftDate
                    return this.LeftDate;
                case 13: //--- LeftTime
                    return this.LeftTime;
                case 14: //--- LeaveRefusedToAnswerYN
                    return this.LeaveRefusedToAnswerYN;
                case 15: //--- LeaveUnableToAnswerYN
                    return this.LeaveUnableToAnswerYN;
                case 16: //--- Jur
                    return this.Jur;
                case 17: //--- City
                    return this.City;
                case 18: //--- State
                    return this.State;
                case 19: //--- Zip
                    return this.Zip;
                case 20: //--- StreetNum
                    return this.StreetNum;
                case 21: //--- StreetName
                    return this.StreetName;
                case 22: //--- StreetSuf
                    return this.StreetSuf;
                case 23: //--- StreetApt
                    return this.StreetApt;
                case 24: //--- StreetPreDir
                    return this.StreetPreDir;
                case 25: //--- StreetPostDir
                    return this.StreetPostDir;
                case 26: //--- SiteNumber
                    return this.SiteNumber;
                case 27: //--- LocationName
                    return this.LocationName;
                case 28: //--- LocationType
                    return this.LocationType;
                case 29: //--- CreatedDate
                    return this.CreatedDate;
                case 30: //--- CreatedTime
                    return this.CreatedTime;
                case 31: //--- CreatedID
                    return this.CreatedID;
                case 32: //--- ModifiedDate
                    return this.ModifiedDate;
                case 33: //--- ModifiedTime
                    return this.ModifiedTime;
                case 34: //--- ModifiedID
                    return this.ModifiedID;
                case 35: //--- Filler
                    return this.Filler;

                // An unknown index reads as an empty string.
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Index-based write that goes through the property setter, so truncation and trimming or
        /// padding still apply. An unknown index is silently ignored.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0: //--- DrinkGUID
                    this.DrinkGUID = fieldValue;
                    break;
                case 1: //--- CaseNumber
                    this.CaseNumber = fieldValue;
                    break;
                case 2: //--- AlcoholInvolvedYN
                    this.AlcoholInvolvedYN = fieldValue;
                    break;
                case 3: //--- DrinkDate
                    this.DrinkDate = fieldValue;
                    break;
                case 4: //--- DrinkTime
                    this.DrinkTime = fieldValue;
                    break;
                case 5: //--- RefusedToAnswerYN
                    this.RefusedToAnswerYN = fieldValue;
                    break;
                case 6: //--- UnableToAnswerYN
                    this.UnableToAnswerYN = fieldValue;
                    break;
                case 7: //--- TimeIsApproximateYN
                    this.TimeIsApproximateYN = fieldValue;
                    break;
                case 8: //--- ArrivedDate
                    this.ArrivedDate = fieldValue;
                    break;
                case 9: //--- ArrivedTime
                    this.ArrivedTime = fieldValue;
                    break;
                case 10: //--- ArriveRefusedToAnswerYN
                    this.ArriveRefusedToAnswerYN = fieldValue;
                    break;
                case 11: //--- ArriveUnableToAnswerYN
                    this.ArriveUnableToAnswerYN = fieldValue;
                    break;
                case 12: //--- LeftDate
                    this.LeftDate = fieldValue;
                    break;
                case 13: //--- LeftTime
                    this.LeftTime = fieldValue;
                    break;
                case 14: //--- LeaveRefusedToAnswerYN
                    this.LeaveRefusedToAnswerYN = fieldValue;
                    break;
                case 15: //--- LeaveUnableToAnswerYN
                    this.LeaveUnableToAnswerYN = fieldValue;
                    break;
                case 16: //--- Jur
                    this.Jur = fieldValue;
                    break;
                case 17: //--- City
                    this.City = fieldValue;
                    break;
                case 18: //--- State
                    this.State = fieldValue;
                    break;
                case 19: //--- Zip
                    this.Zip = fieldValue;
                    break;
                case 20: //--- StreetNum
                    this.StreetNum = fieldValue;
                    break;
                case 21: //--- StreetName
                    this.StreetName = fieldValue;
                    break;
                case 22: //--- StreetSuf
                    this.StreetSuf = fieldValue;
                    break;
                case 23: //--- StreetApt
                    this.StreetApt = fieldValue;
                    break;
                case 24: //--- StreetPreDir
                    this.StreetPreDir = fieldValue;
                    break;
                case 25: //--- StreetPostDir
                    this.StreetPostDir = fieldValue;
                    break;
                case 26: //--- SiteNumber
                    this.SiteNumber = fieldValue;
                    break;
                case 27: //--- LocationName
                    this.LocationName = fieldValue;
                    break;
                case 28: //--- LocationType
                    this.LocationType = fieldValue;
                    break;
                case 29: //--- CreatedDate
                    this.CreatedDate = fieldValue;
                    break;
                case 30: //--- CreatedTime
                    this.CreatedTime = fieldValue;
                    break;
                case 31: //--- CreatedID
                    this.CreatedID = fieldValue;
                    break;
                case 32: //--- ModifiedDate
                    this.ModifiedDate = fieldValue;
                    break;
                case 33: //--- ModifiedTime
                    this.ModifiedTime = fieldValue;
                    break;
                case 34: //--- ModifiedID
                    this.ModifiedID = fieldValue;
                    break;
                case 35: //--- Filler
                    this.Filler = fieldValue;
                    break;
            }
        }
        /// <summary>
        /// Resets every field through its setter. The result depends on AutoTrimFields: with it
        /// false, each field becomes spaces of its width; with it true, each becomes empty.
        /// </summary>
        public void tClearRec()
        {
            for (short fld = 0; (fld <= (this.tFieldCount - 1)); fld++)
            {
                this.tSetFieldValue(fld, string.Empty); 
            }
        }
        /// <summary>
        /// Copies another record's values by reading its tRecBuffer text and parsing it into this
        /// instance. This instance's AutoTrimFields decides whether the copied values end up
        /// trimmed or padded.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the simple type name is compared, not the namespace or assembly.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // Reads the source's property through this type's PropertyInfo. Any
                        // exception, for example when the source only shares the type name, is
                        // caught below and clears this record instead.
                        this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // Assigning an empty record makes the first GetField call fail. That sets
                        // every field to empty, which the setters then trim or pad, giving the
                        // same effect as tClearRec.
                        this.tRecBuffer = string.Empty;
                    }
                }
                else
                {
                    // A null source clears this record the same way an unmatched type does.
                    this.tRecBuffer = string.Empty;
                }
            }
            catch (Exception)
            {
                // Any failure during the copy leaves this record cleared, not partly copied.
                this.tRecBuffer = string.Empty;
            }
        }
        #endregion

        #region Private Functions
        /// <summary>
        /// Normalizes a value that is already known to be no longer than fieldLength. Trim strips
        /// spaces at both ends, so "  AB " becomes "AB". PadRight only adds trailing spaces up to
        /// the width, so "AB" becomes "AB " for a width of 3.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields)
                return fieldValue.Trim();
            else
                return fieldValue.PadRight(fieldLength);
        }
        #endregion

        #region Private Record Building and Splitting Variables and Methods
        /// <summary>
        /// Accumulates text during a tRecBuffer read. It is shared by PrepAddToRecord, AddToRecord
        /// and GetRecord, so these must be called in that order within one read.
        /// </summary>
        private string _recordToBuild;
        /// <summary>
        /// Must run before the first AddToRecord of a build; otherwise text from the previous build
        /// is extended.
        /// </summary>
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }
        /// <summary>
        /// Appends one field. A positive fieldLength pads the field first; the default of -1
        /// appends it unchanged, which the tRecBuffer getter uses because it pads beforehand.
        /// </summary>
        private void AddToRecord(string field, short fieldLength = -1)
        {
            if (fieldLength > 0)
                _recordToBuild += field.PadRight(fieldLength);
            else
                _recordToBuild += field;
        }
        /// <summary>
        /// Text being split by the tRecBuffer setter. It stays referenced after the split finishes.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// 1-based position of the next character to read. -1 means the text is exhausted or a read
        /// failed, and every later GetField returns an empty string.
        /// </summary>
        private short _nextStartField;

        /// <summary>
        /// Must be called before the first GetField of a split, because it sets the cursor back to
        /// the first character.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next slice of fieldLength characters, or the rest of the text when
        /// fieldLength is 0 or less. It returns an empty string once the cursor is -1. A slice that
        /// would run past the end is not shortened; the read fails and yields an empty string.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string returnField = string.Empty;

            try
            {
                // A cursor of -1 skips all reading, so fields after the end of the text receive an
                // empty string.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // The cursor is 1-based, so one is subtracted to get the zero-based
                        // Substring offset.
                        returnField = _recordToSplit.Substring((_nextStartField - 1), fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        // Once the cursor passes the last character, it becomes -1. For a full
                        // 430-character record this happens after Filler, when the cursor reaches
                        // 331 + 100 = 431. A text of exactly 430 characters therefore ends
                        // cleanly.
                        if (_nextStartField > _recordToSplit.Length)
                            _nextStartField = -1;
                    }
                    else // takes the rest
                    {
                        // Takes everything from the cursor to the end and marks the text as used
                        // up.
                        returnField = _recordToSplit.Substring((_nextStartField - 1));
                        _nextStartField = -1;
                    }
                }
            }
            catch (Exception)
            {
                // Reached when a slice runs past the end of a short text, or when the text is
                // null. For example, with a 100-character text, Jur leaves the cursor at 100. City
                // then asks for 25 characters from offset 99 and fails, so City and every later
                // field become empty.
                _nextStartField = -1;
                return string.Empty;
            }

            return returnField;
        }

        /// <summary>
        /// Returns the built text, padded with spaces to at least smallestLength. Text that is
        /// already long enough is returned without truncation.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string returnRecord = string.Empty;

            // Only a text shorter than the minimum is changed. For example, 400 built characters
            // with a minimum of 430 get 30 trailing spaces.
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    // After PadRight the text is exactly smallestLength long, so the Substring
                    // keeps all of it.
                    returnRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    returnRecord = _recordToBuild;
                }
            }
            else
            {
                // A text of 430 characters or more is passed through unchanged. The tRecBuffer
                // getter always produces exactly 430, because each setter caps its field at its
                // width.
                returnRecord = _recordToBuild;
            }

            return returnRecord;
        }
        #endregion
    }
}
