/*
 * Maps one 759-character fixed-width text record of 51 fields onto string properties, and maps
 * them back. Each property setter cuts over-long input to its field width and otherwise trims or
 * right-pads it according to AutoTrimFields. The number-indexed methods (tFieldName, tFieldByName,
 * tFieldStartPosition, tFieldLength, tGetFieldValue, tSetFieldValue) expose the same fields
 * through parallel switch tables keyed 0 to 50. The tRecBuffer getter concatenates every field,
 * padded to its width, through PrepAddToRecord, AddToRecord and GetRecord. Its setter moves a
 * cursor that starts at 1 along an input line through PrepGetField and GetField, feeding each
 * slice to tSetFieldValue. tClearRec, tClone and the AutoTrimFields setter all send values back
 * through those same setters, so the width rules apply on every path.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Provides access to the Direct record type
    /// </summary>
    /// <remarks>
    /// Use this record type by publicly instantiating the record, then using the PUBLIC PROPERTIES (preferred) - OR - the START_POSITION method and the LENGTH method to get at individual fields.
    /// 
    /// "Start" (or "start position" or "StartPos") refers to a 0 based character position within a record.
    /// 
    /// "Length" (or "field length") refers to the number of CHARACTERS in a field.
    /// 
    /// PROPERTIES have setters that cut off the right side of strings that are larger than the field length; whether shorter strings are trimmed or right-padded is controlled via the AutoTrimFields property.
    /// </remarks>
    [Serializable()]
    public class Direct : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Set by the first Dispose call; a second call sees it and returns without doing anything.
        /// </summary>
        private bool _disposed = false;
        /// <summary>
        /// Defaults to false, so a new instance right-pads every value it is given to the field's
        /// full width instead of trimming it.
        /// </summary>
        private bool _autoTrimFields;

        /// <summary>
        /// Set this property to True to trim values in property setters, or to False to right-pad them to their field length.
        /// </summary>
        public bool AutoTrimFields
        {
            get
            {
                return _autoTrimFields;
            }
            set
            {
                // The mode must be stored before the buffer round trip below, because each field
                // setter reads _autoTrimFields when it receives its slice. Example: LastName "Lee"
                // is stored padded to 20 characters; switching to true makes the getter emit that
                // 20-character slice and the setter store "Lee"; switching back to false pads it
                // to 20 again. Leading spaces removed by a trim are not restored.
                this._autoTrimFields = value;

                // Below line causes AutoTrimFields to be applied to all fields that are already set
                tRecBuffer = tRecBuffer;
            }
        }

        /// <summary>
        /// 759 is where the last field ends: Filler2 starts at 758 and is 1 wide. GetRecord pads a
        /// shorter built record up to this length.
        /// </summary>
        private short _fixedRecordLength = 759;

        /// <summary>
        /// Must equal the number of cases, 0 to 50, in each switch table; tRecBuffer and tClearRec
        /// loop from 0 to this count minus one.
        /// </summary>
        private int _fieldCount = 51;

        /// <summary>
        /// Field 0, characters 0 to 6 of the record. Like every backing field it starts as an empty
        /// string, so until it is assigned (directly, through tRecBuffer or through tClearRec) the
        /// getter returns "" rather than seven spaces, even with AutoTrimFields false.
        /// </summary>
        private string _iD = string.Empty;

        /// <summary>
        /// Right side trims off extra characters and stores the data when setting.
        /// </summary>
        public string ID
        {
            get
            {
                return this._iD;
            }
            // Every field setter follows this pattern with its own width. FIELD_LENGTH must match
            // the field's tFieldLength entry. If it were larger, a value wider than tFieldLength
            // would survive PadRight in the tRecBuffer getter, lengthen the built record and shift
            // every later field.
            set
            {
                const short FIELD_LENGTH = 7;
                // Over-long input is cut to its first FIELD_LENGTH characters and stored without
                // trimming or padding, even when AutoTrimFields is true: "  ABCDEFG" (9
                // characters) becomes "  ABCDE". Input of exact or shorter length goes to
                // GetAutoTrimmedField. A null value throws here, because Length is read first.
                if (value.Length > FIELD_LENGTH)
                    this._iD = value.Substring(0, FIELD_LENGTH);
                else
                    this._iD = GetAutoTrimmedField(value, FIELD_LENGTH);
            }
        }

        /// <summary>
        /// Field 1, characters 7 and 8; "123" is stored as "12".
        /// </summary>
        private string _seq = string.Empty;

        public string Seq
        {
            get
            {
                return this._seq;
            }
            set
            {
                const short FIELD_LENGTH = 2;
                if (value.Length > FIELD_LENGTH)
                    this._seq = value.Substring(0, FIELD_LENGTH);
                else
                    this._seq = GetAutoTrimmedField(value, FIELD_LENGTH);
            }
        }

        /// <summary>
        /// Field 2, the single character at position 9. A longer value keeps only its first
        /// character, and "" becomes one space while AutoTrimFields is false.
        /// </summary>
        private string _borP = string.Empty;

        public string BorP
        {
            get
            {
                return this._borP;
            }
            set
            {
                const short FIELD_LENGTH = 1;
                if (value.Length > FIELD_LENGTH)
                    this._borP = value.Substring(0, FIELD_LENGTH);
                else
                    this._borP = GetAutoTrimmedField(value, FIELD_LENGTH);
            }
        }

        /// <summary>
        /// Field 3, the single character at position 10, with the same one-character rules as the
        /// field before it.
        /// </summary>
        private string _uSAddressYN = string.Empty;

        public string USAddressYN
        {
            get
            {
                return this._uSAddressYN;
            }
            set
            {
                const short FIELD_LENGTH = 1;
                if (value.Length > FIELD_LENGTH)
                    this._uSAddressYN = value.Substring(0, FIELD_LENGTH);
                else
                    this._uSAddressYN = GetAutoTrimmedField(value, FIELD_LENGTH);
            }
        }

        /// <summary>
        /// Field 4, characters 11 to 55, the widest field before the phone block at 45 characters.
        /// </summary>
        private string _business = string.Empty;

        public string Business
        {
            get
            {
                return this._business;
            }
            set
            {
                const short FIELD_LENGTH = 45;
                if (value.Length > FIELD_LENGTH)
                    this._business = value.Substring(0, FIELD_LENGTH);
                else
                    this._business = GetAutoTrimmedField(value, FIELD_LENGTH);
            }
        }

        /// <summary>
        /// Field 5, characters 56 to 75 (20 wide).
        /// </summary>
        private string _lastName = string.Empty;

        public string LastName
        {
            get
            {
                return this._lastName;
            }
            set
            {
                const short FIELD_LENGTH = 20;
                if (value.Length > FIELD_LENGTH)
                    this._lastName = value.Substring(0, FIELD_LENGTH);
                else
                    this._lastName = GetAutoTrimmedField(value, FIELD_LENGTH);
            }
        }

        /// <summary>
        /// Field 6, characters 76 to 89 (14 wide).
        /// </summary>
        private string _firstName = string.Empty;

        public string FirstName
        {
            get
            {
                return this._firstName;
            }
            set
            {
                const short FIELD_LENGTH = 14;
                if (value.Length > FIELD_LENGTH)
                    this._firstName = value.Substring(0, FIELD_LENGTH);
                else
                    this._firstName = GetAutoTrimmedField(value, FIELD_LENGTH);
            }
        }

        /// <summary>
        /// Field 7, characters 90 to 103 (14 wide); a 100-character buffer string ends inside this
        /// slot, so this field and all later ones come back empty.
        /// </summary>
        private string _middleName = string.Empty;

        public string MiddleName
        {
            get
            {
                return this._middleName;
            }
            set
            {
                const short FIELD_LENGTH = 14;
                if (value.Length > FIELD_LENGTH)
                    this._middleName = value.Substring(0, FIELD_LENGTH);
                else
                    this._middleName = GetAutoTrimmedField(value, FIELD_LENGTH);
            }
        }

        /// <summary>
        /// Field 8, characters 104 to 113 (10 wide).
        /// </summary>
        private string _nameSuf = string.Empty;

        public string NameSuf
        {
            get
            {
                return this._nameSuf;
            }
            set
            {
                const short FIELD_LENGTH = 10;
                if (value.Length > FIELD_LENGTH)
                    this._nameSuf = value.Substring(0, FIELD_LENGTH);
                else
                    this._nameSuf = GetAutoTrimmedField(value, FIELD_LENGTH);
            }
        }

        /// <summary>
        /// Field 9, characters 114 to 143 (30 wide).
        /// </summary>
        private string _address1 = string.Empty;

        public string Address1
        {
            get
            {
                return this._address1;
            }
            set
            {
                const short FIELD_LENGTH = 30;
                if (value.Length > FIELD_LENGTH)
                    this._address1 = value.Substring(0, FIELD_LENGTH);
                else
                    this._address1 = GetAutoTrimmedField(value, FIELD_LENGTH);
            }
        }

        /// <summary>
        /// Field 10, characters 144 to 173, the same 30-character width as Address1.
        /// </summary>
        private string _address2 = string.Empty;

        public string Address2
        {
            get
            {
                return this._address2;
            }
            set
            {
                const short FIELD_LENGTH = 30;
                if (value.Length > FIELD_LENGTH)
                    this._address2 = value.Substring(0, FIELD_LENGTH);
                else
                    this._address2 = GetAutoTrimmedField(value, FIELD_LENGTH);
            }
        }

        /// <summary>
        /// Field 11, characters 174 to 193 (20 wide).
        /// </summary>
        private string _city = string.Empty;

        public string City
        {
            get
            {
                return this._city;
            }
            set
            {
                const short FIELD_LENGTH = 20;
                if (value.Length > FIELD_LENGTH)
                    this._city = value.Substring(0, FIELD_LENGTH);
                else
                    this._city = GetAutoTrimmedField(value, FIELD_LENGTH);
            }
        }

        /// <summary>
        /// Field 12, characters 194 and 195; "ABC" is stored as "AB".
        /// </summary>
        private string _state = string.Empty;

        public string State
        {
            get
            {
                return this._state;
            }
            set
            {
                const short FIELD_LENGTH = 2;
                if (value.Length > FIELD_LENGTH)
                    this._state = value.Substring(0, FIELD_LENGTH);
                else
                    this._state = GetAutoTrimmedField(value, FIELD_LENGTH);
            }
        }

        /// <summary>
        /// Field 13, characters 196 to 205 (10 wide).
        /// </summary>
        private string _zip = string.Empty;

        public string Zip
        {
            get
            {
                return this._zip;
            }
            set
            {
                const short FIELD_LENGTH = 10;
                if (value.Length > FIELD_LENGTH)
                    this._zip = value.Substring(0, FIELD_LENGTH);
                else
                    this._zip = GetAutoTrimmedField(value, FIELD_LENGTH);
            }
        }

        /// <summary>
        /// Field 14, characters 206 to 235 (30 wide).
        /// </summary>
        private string _province = string.Empty;

        public string Province
        {
            get
            {
                return this._province;
            }
            set
            {
                const short FIELD_LENGTH = 30;
                if (value.Length > FIELD_LENGTH)
                    this._province = value.Substring(0, FIELD_LENGTH);
                else
                    this._province = GetAutoTrimmedField(value, FIELD_LENGTH);
            }
        }

        /// <summary>
        /// Field 15, characters 236 to 265 (30 wide).
        /// </summary>
        private string _county = string.Empty;

        public string County
        {
            get
            {
                return this._county;
            }
            set
            {
                const short FIELD_LENGTH = 30;
                if (value.Length > FIELD_LENGTH)
                    this._county = value.Substring(0, FIELD_LENGTH);
                else
                    this._county = GetAutoTrimmedField(value, FIELD_LENGTH);
            }
        }

        /// <summary>
        /// Field 16, characters 266 to 295 (30 wide).
        /// </summary>
        private string _country = string.Empty;

        public string Country
        {
            get
            {
                return this._country;
            }
            set
            {
                const short FIELD_LENGTH = 30;
                if (value.Length > FIELD_LENGTH)
                    this._country = value.Substring(0, FIELD_LENGTH);
                else
                    this._country = GetAutoTrimmedField(value, FIELD_LENGTH);
            }
        }

        /// <summary>
        /// Field 17, characters 296 to 311 (16 wide). It opens five identical groups of number
        /// (16), Ext (10) and Com (20), 46 characters each, covering positions 296 to 525.
        /// </summary>
        private string _phone1 = string.Empty;

        public string Phone1
        {
            get
            {
                return this._phone1;
            }
            set
            {
                const short FIELD_LENGTH = 16;
                if (value.Length > FIELD_LENGTH)
                    this._phone1 = value.Substring(0, FIELD_LENGTH);
                else
                    this._phone1 = GetAutoTrimmedField(value, FIELD_LENGTH);
            }
        }

        /// <summary>
        /// Field 18, characters 312 to 321 (10 wide).
        /// </summary>
        private string _phone1Ext = string.Empty;

        public string Phone1Ext
        {
            get
            {
                return this._phone1Ext;
            }
            set
            {
                const short FIELD_LENGTH = 10;
                if (value.Length > FIELD_LENGTH)
                    this._phone1Ext = value.Substring(0, FIELD_LENGTH);
                else
                    this._phone1Ext = GetAutoTrimmedField(value, FIELD_LENGTH);
            }
        }

        /// <summary>
        /// Field 19, characters 322 to 341 (20 wide).
        /// </summary>
        private string _phone1Com = string.Empty;

        public string Phone1Com
        {
            get
            {
                return this._phone1Com;
            }
            set
            {
                const short FIELD_LENGTH = 20;
                if (value.Length > FIELD_LENGTH)
                    this._phone1Com = value.Substring(0, FIELD_LENGTH);
                else
                    this._phone1Com = GetAutoTrimmedField(value, FIELD_LENGTH);
            }
        }

        /// <summary>
        /// Field 20, characters 342 to 357, starting exactly 46 after Phone1.
        /// </summary>
        private string _phone2 = string.Empty;

        public string Phone2
        {
            get
            {
                return this._phone2;
            }
            set
            {
                const short FIELD_LENGTH = 16;
                if (value.Length > FIELD_LENGTH)
                    this._phone2 = value.Substring(0, FIELD_LENGTH);
                else
                    this._phone2 = GetAutoTrimmedField(value, FIELD_LENGTH);
            }
        }

        /// <summary>
        /// Field 21, characters 358 to 367.
        /// </summary>
        private string _phone2Ext = string.Empty;

        public string Phone2Ext
        {
            get
            {
                return this._phone2Ext;
            }
            set
            {
                const short FIELD_LENGTH = 10;
                if (value.Length > FIELD_LENGTH)
                    this._phone2Ext = value.Substring(0, FIELD_LENGTH);
                else
                    this._phone2Ext = GetAutoTrimmedField(value, FIELD_LENGTH);
            }
        }

        /// <summary>
        /// Field 22, characters 368 to 387.
        /// </summary>
        private string _phone2Com = string.Empty;

        public string Phone2Com
        {
            get
            {
                return this._phone2Com;
            }
            set
            {
                const short FIELD_LENGTH = 20;
                if (value.Length > FIELD_LENGTH)
                    this._phone2Com = value.Substring(0, FIELD_LENGTH);
                else
                    this._phone2Com = GetAutoTrimmedField(value, FIELD_LENGTH);
            }
        }

        /// <summary>
        /// Field 23, characters 388 to 403.
        /// </summary>
        private string _phone3 = string.Empty;

        public string Phone3
        {
            get
            {
                return this._phone3;
            }
            set
            {
                const short FIELD_LENGTH = 16;
                if (value.Length > FIELD_LENGTH)
                    this._phone3 = value.Substring(0, FIELD_LENGTH);
                else
                    this._phone3 = GetAutoTrimmedField(value, FIELD_LENGTH);
            }
        }

        /// <summary>
        /// Field 24, characters 404 to 413.
        /// </summary>
        private string _phone3Ext = string.Empty;

        public string Phone3Ext
        {
            get
            {
                return this._phone3Ext;
            }
            set
            {
                const short FIELD_LENGTH = 10;
                if (value.Length > FIELD_LENGTH)
                    this._phone3Ext = value.Substring(0, FIELD_LENGTH);
                else
                    this._phone3Ext = GetAutoTrimmedField(value, FIELD_LENGTH);
            }
        }

        /// <summary>
        /// Field 25, characters 414 to 433.
        /// </summary>
        private string _phone3Com = string.Empty;

        public string Phone3Com
        {
            get
            {
                return this._phone3Com;
            }
            set
            {
                const short FIELD_LENGTH = 20;
                if (value.Length > FIELD_LENGTH)
                    this._phone3Com = value.Substring(0, FIELD_LENGTH);
                else
                    this._phone3Com = GetAutoTrimmedField(value, FIELD_LENGTH);
            }
        }

        /// <summary>
        /// Field 26, characters 434 to 449.
        /// </summary>
        private string _phone4 = string.Empty;

        public string Phone4
        {
            get
            {
                return this._phone4;
            }
            set
            {
                const short FIELD_LENGTH = 16;
                if (value.Length > FIELD_LENGTH)
                    this._phone4 = value.Substring(0, FIELD_LENGTH);
                else
                    this._phone4 = GetAutoTrimmedField(value, FIELD_LENGTH);
            }
        }

        /// <summary>
        /// Field 27, characters 450 to 459.
        /// </summary>
        private string _phone4Ext = string.Empty;

        public string Phone4Ext
        {
            get
            {
                return this._phone4Ext;
            }
            set
            {
                const short FIELD_LENGTH = 10;
                if (value.Length > FIELD_LENGTH)
                    this._phone4Ext = value.Substring(0, FIELD_LENGTH);
                else
                    this._phone4Ext = GetAutoTrimmedField(value, FIELD_LENGTH);
            }
        }

        /// <summary>
        /// Field 28, characters 460 to 479.
        /// </summary>
        private string _phone4Com = string.Empty;

        public string Phone4Com
        {
            get
            {
                return this._phone4Com;
            }
            set
            {
                const short FIELD_LENGTH = 20;
                if (value.Length > FIELD_LENGTH)
                    this._phone4Com = value.Substring(0, FIELD_LENGTH);
                else
                    this._phone4Com = GetAutoTrimmedField(value, FIELD_LENGTH);
            }
        }

        /// <summary>
        /// Field 29, characters 480 to 495.
        /// </summary>
        private string _phone5 = string.Empty;

        public string Phone5
        {
            get
            {
                return this._phone5;
            }
            set
            {
                const short FIELD_LENGTH = 16;
                if (value.Length > FIELD_LENGTH)
                    this._phone5 = value.Substring(0, FIELD_LENGTH);
                else
                    this._phone5 = GetAutoTrimmedField(value, FIELD_LENGTH);
            }
        }

        /// <summary>
        /// Field 30, characters 496 to 505.
        /// </summary>
        private string _phone5Ext = string.Empty;

        public string Phone5Ext
        {
            get
            {
                return this._phone5Ext;
            }
            set
            {
                const short FIELD_LENGTH = 10;
                if (value.Length > FIELD_LENGTH)
                    this._phone5Ext = value.Substring(0, FIELD_LENGTH);
                else
                    this._phone5Ext = GetAutoTrimmedField(value, FIELD_LENGTH);
            }
        }

        /// <summary>
        /// Field 31, characters 506 to 525, closing the last phone group.
        /// </summary>
        private string _phone5Com = string.Empty;

        public string Phone5Com
        {
            get
            {
                return this._phone5Com;
            }
            set
            {
                const short FIELD_LENGTH = 20;
                if (value.Length > FIELD_LENGTH)
                    this._phone5Com = value.Substring(0, FIELD_LENGTH);
                else
                    this._phone5Com = GetAutoTrimmedField(value, FIELD_LENGTH);
            }
        }

        /// <summary>
        /// Field 32, characters 526 to 585 (60 wide).
        /// </summary>
        private string _webAddress = string.Empty;

        public string WebAddress
        {
            get
            {
                return this._webAddress;
            }
            set
            {
                const short FIELD_LENGTH = 60;
                if (value.Length > FIELD_LENGTH)
                    this._webAddress = value.Substring(0, FIELD_LENGTH);
                else
                    this._webAddress = GetAutoTrimmedField(value, FIELD_LENGTH);
            }
        }

        /// <summary>
        /// Field 33, characters 586 to 593 (8 wide). The record order differs from the name pairs:
        /// this field comes before the created fields, and CreatedDate sits at index 38.
        /// </summary>
        private string _modifiedDate = string.Empty;

        public string ModifiedDate
        {
            get
            {
                return this._modifiedDate;
            }
            set
            {
                const short FIELD_LENGTH = 8;
                if (value.Length > FIELD_LENGTH)
                    this._modifiedDate = value.Substring(0, FIELD_LENGTH);
                else
                    this._modifiedDate = GetAutoTrimmedField(value, FIELD_LENGTH);
            }
        }

        /// <summary>
        /// Field 34, characters 594 to 597 (4 wide).
        /// </summary>
        private string _createdTime = string.Empty;

        public string CreatedTime
        {
            get
            {
                return this._createdTime;
            }
            set
            {
                const short FIELD_LENGTH = 4;
                if (value.Length > FIELD_LENGTH)
                    this._createdTime = value.Substring(0, FIELD_LENGTH);
                else
                    this._createdTime = GetAutoTrimmedField(value, FIELD_LENGTH);
            }
        }

        /// <summary>
        /// Field 35, characters 598 to 604 (7 wide).
        /// </summary>
        private string _createdID = string.Empty;

        public string CreatedID
        {
            get
            {
                return this._createdID;
            }
            set
            {
                const short FIELD_LENGTH = 7;
                if (value.Length > FIELD_LENGTH)
                    this._createdID = value.Substring(0, FIELD_LENGTH);
                else
                    this._createdID = GetAutoTrimmedField(value, FIELD_LENGTH);
            }
        }

        /// <summary>
        /// Field 36, characters 605 to 608 (4 wide).
        /// </summary>
        private string _modifiedTime = string.Empty;

        public string ModifiedTime
        {
            get
            {
                return this._modifiedTime;
            }
            set
            {
                const short FIELD_LENGTH = 4;
                if (value.Length > FIELD_LENGTH)
                    this._modifiedTime = value.Substring(0, FIELD_LENGTH);
                else
                    this._modifiedTime = GetAutoTrimmedField(value, FIELD_LENGTH);
            }
        }

        /// <summary>
        /// Field 37, characters 609 to 615 (7 wide).
        /// </summary>
        private string _modifiedID = string.Empty;

        public string ModifiedID
        {
            get
            {
                return this._modifiedID;
            }
            set
            {
                const short FIELD_LENGTH = 7;
                if (value.Length > FIELD_LENGTH)
                    this._modifiedID = value.Substring(0, FIELD_LENGTH);
                else
                    this._modifiedID = GetAutoTrimmedField(value, FIELD_LENGTH);
            }
        }

        /// <summary>
        /// Field 38, characters 616 to 623 (8 wide), placed after ModifiedID rather than beside
        /// CreatedTime.
        /// </summary>
        private string _createdDate = string.Empty;

        public string CreatedDate
        {
            get
            {
                return this._createdDate;
            }
            set
            {
                const short FIELD_LENGTH = 8;
                if (value.Length > FIELD_LENGTH)
                    this._createdDate = value.Substring(0, FIELD_LENGTH);
                else
                    this._createdDate = GetAutoTrimmedField(value, FIELD_LENGTH);
            }
        }

        /// <summary>
        /// Field 39, characters 624 to 630. It opens five 7-character slots that run back to back
        /// up to position 658.
        /// </summary>
        private string _owner1 = string.Empty;

        public string Owner1
        {
            get
            {
                return this._owner1;
            }
            set
            {
                const short FIELD_LENGTH = 7;
                if (value.Length > FIELD_LENGTH)
                    this._owner1 = value.Substring(0, FIELD_LENGTH);
                else
                    this._owner1 = GetAutoTrimmedField(value, FIELD_LENGTH);
            }
        }

        /// <summary>
        /// Field 40, characters 631 to 637.
        /// </summary>
        private string _owner2 = string.Empty;

        public string Owner2
        {
            get
            {
                return this._owner2;
            }
            set
            {
                const short FIELD_LENGTH = 7;
                if (value.Length > FIELD_LENGTH)
                    this._owner2 = value.Substring(0, FIELD_LENGTH);
                else
                    this._owner2 = GetAutoTrimmedField(value, FIELD_LENGTH);
            }
        }

        /// <summary>
        /// Field 41, characters 638 to 644.
        /// </summary>
        private string _owner3 = string.Empty;

        public string Owner3
        {
            get
            {
                return this._owner3;
            }
            set
            {
                const short FIELD_LENGTH = 7;
                if (value.Length > FIELD_LENGTH)
                    this._owner3 = value.Substring(0, FIELD_LENGTH);
                else
                    this._owner3 = GetAutoTrimmedField(value, FIELD_LENGTH);
            }
        }

        /// <summary>
        /// Field 42, characters 645 to 651.
        /// </summary>
        private string _owner4 = string.Empty;

        public string Owner4
        {
            get
            {
                return this._owner4;
            }
            set
            {
                const short FIELD_LENGTH = 7;
                if (value.Length > FIELD_LENGTH)
                    this._owner4 = value.Substring(0, FIELD_LENGTH);
                else
                    this._owner4 = GetAutoTrimmedField(value, FIELD_LENGTH);
            }
        }

        /// <summary>
        /// Field 43, characters 652 to 658.
        /// </summary>
        private string _owner5 = string.Empty;

        public string Owner5
        {
            get
            {
                return this._owner5;
            }
            set
            {
                const short FIELD_LENGTH = 7;
                if (value.Length > FIELD_LENGTH)
                    this._owner5 = value.Substring(0, FIELD_LENGTH);
                else
                    this._owner5 = GetAutoTrimmedField(value, FIELD_LENGTH);
            }
        }

        /// <summary>
        /// Field 44, the single character at position 659.
        /// </summary>
        private string _aorI = string.Empty;

        public string AorI
        {
            get
            {
                return this._aorI;
            }
            set
            {
                const short FIELD_LENGTH = 1;
                if (value.Length > FIELD_LENGTH)
                    this._aorI = value.Substring(0, FIELD_LENGTH);
                else
                    this._aorI = GetAutoTrimmedField(value, FIELD_LENGTH);
            }
        }

        /// <summary>
        /// Field 45, characters 660 to 674 (15 wide).
        /// </summary>
        private string _namePre = string.Empty;

        public string NamePre
        {
            get
            {
                return this._namePre;
            }
            set
            {
                const short FIELD_LENGTH = 15;
                if (value.Length > FIELD_LENGTH)
                    this._namePre = value.Substring(0, FIELD_LENGTH);
                else
                    this._namePre = GetAutoTrimmedField(value, FIELD_LENGTH);
            }
        }

        /// <summary>
        /// Field 46, characters 675 to 734 (60 wide).
        /// </summary>
        private string _emailAddress = string.Empty;

        public string EmailAddress
        {
            get
            {
                return this._emailAddress;
            }
            set
            {
                const short FIELD_LENGTH = 60;
                if (value.Length > FIELD_LENGTH)
                    this._emailAddress = value.Substring(0, FIELD_LENGTH);
                else
                    this._emailAddress = GetAutoTrimmedField(value, FIELD_LENGTH);
            }
        }

        /// <summary>
        /// Field 47, characters 735 to 737 (3 wide).
        /// </summary>
        private string _jur = string.Empty;

        public string Jur
        {
            get
            {
                return this._jur;
            }
            set
            {
                const short FIELD_LENGTH = 3;
                if (value.Length > FIELD_LENGTH)
                    this._jur = value.Substring(0, FIELD_LENGTH);
                else
                    this._jur = GetAutoTrimmedField(value, FIELD_LENGTH);
            }
        }

        /// <summary>
        /// Field 48, characters 738 to 747 (10 wide).
        /// </summary>
        private string _siteNum = string.Empty;

        public string SiteNum
        {
            get
            {
                return this._siteNum;
            }
            set
            {
                const short FIELD_LENGTH = 10;
                if (value.Length > FIELD_LENGTH)
                    this._siteNum = value.Substring(0, FIELD_LENGTH);
                else
                    this._siteNum = GetAutoTrimmedField(value, FIELD_LENGTH);
            }
        }

        /// <summary>
        /// Field 49, characters 748 to 757 (10 wide). It is handled like any other field, so a
        /// value set here appears in the buffer.
        /// </summary>
        private string _filler = string.Empty;

        public string Filler
        {
            get
            {
                return this._filler;
            }
            set
            {
                const short FIELD_LENGTH = 10;
                if (value.Length > FIELD_LENGTH)
                    this._filler = value.Substring(0, FIELD_LENGTH);
                else
                    this._filler = GetAutoTrimmedField(value, FIELD_LENGTH);
            }
        }

        /// <summary>
        /// Field 50, the final character at position 758; with it the record reaches tFixedRecLen.
        /// </summary>
        private string _filler2 = string.Empty;

        public string Filler2
        {
            get
            {
                return this._filler2;
            }
            set
            {
                const short FIELD_LENGTH = 1;
                if (value.Length > FIELD_LENGTH)
                    this._filler2 = value.Substring(0, FIELD_LENGTH);
                else
                    this._filler2 = GetAutoTrimmedField(value, FIELD_LENGTH);
            }
        }

        /// <summary>
        /// Sets nothing, so every field stays an empty string and AutoTrimFields stays false until
        /// values arrive through the properties, tSetFieldValue or tRecBuffer.
        /// </summary>
        public Direct()
        {
        }

        /// <summary>
        /// Disposal method
        /// </summary>
        public void Dispose()
        {
            // Only marks the instance disposed. No field is cleared, so the properties and
            // tRecBuffer still work after disposal.
            Dispose(true);

            // Standard dispose-pattern step that tells the garbage collector to skip finalization
            // of this instance.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposal method
        /// </summary>
        /// <param name="disposing">Disposal flag</param>
        private void Dispose(bool disposing)
        {
            // A repeat call stops here. The disposing argument does not change what happens.
            if (_disposed) return;
            _disposed = true;
        }

        /// <summary>
        /// Returns the field name (as defined in RecType.txt) for the field number.
        /// </summary>
        /// <param name="fieldNumber">Start at 0.</param>
        /// <returns>
        /// Returns the field name (as defined in RecType.txt) for the field number, but beginning with 0.
        /// </returns>
        public string tFieldName(short fieldNumber)
        {
            // Index-to-name table whose names match the property names exactly. tFieldByName is
            // its inverse, so tFieldByName(tFieldName(n)) equals n for every n from 0 to 50.
            switch (fieldNumber)
            {
                case 0:
                    return "ID";
                case 1:
                    return "Seq";
                case 2:
                    return "BorP";
                case 3:
                    return "USAddressYN";
                case 4:
                    return "Business";
                case 5:
                    return "LastName";
                case 6:
                    return "FirstName";
                case 7:
                    return "MiddleName";
                case 8:
                    return "NameSuf";
                case 9:
                    return "Address1";
                case 10:
                    return "Address2";
                case 11:
                    return "City";
                case 12:
                    return "State";
                case 13:
                    return "Zip";
                case 14:
                    return "Province";
                case 15:
                    return "County";
                case 16:
                    return "Country";
                case 17:
                    return "Phone1";
                case 18:
                    return "Phone1Ext";
                case 19:
                    return "Phone1Com";
                case 20:
                    return "Phone2";
                case 21:
                    return "Phone2Ext";
                case 22:
                    return "Phone2Com";
                case 23:
                    return "Phone3";
                case 24:
                    return "Phone3Ext";
                case 25:
                    return "Phone3Com";
                case 26:
                    return "Phone4";
                case 27:
                    return "Phone4Ext";
                case 28:
                    return "Phone4Com";
                case 29:
                    return "Phone5";
                case 30:
                    return "Phone5Ext";
                case 31:
                    return "Phone5Com";
                case 32:
                    return "WebAddress";
                case 33:
                    return "ModifiedDate";
                case 34:
                    return "CreatedTime";
                case 35:
                    return "CreatedID";
                case 36:
                    return "ModifiedTime";
                case 37:
                    return "ModifiedID";
                case 38:
                    return "CreatedDate";
                case 39:
                    return "Owner1";
                case 40:
                    return "Owner2";
                case 41:
                    return "Owner3";
                case 42:
                    return "Owner4";
                case 43:
                    return "Owner5";
                case 44:
                    return "AorI";
                case 45:
                    return "NamePre";
                case 46:
                    return "EmailAddress";
                case 47:
                    return "Jur";
                case 48:
                    return "SiteNum";
                case 49:
                    return "Filler";
                case 50:
                    return "Filler2";
                default:
                    // Any number outside 0 to 50, negatives included, yields an empty string
                    // rather than an exception.
                    return string.Empty;
            }
        }

        /// <summary>
        /// Returns the field number by name, beginning with 0.
        /// </summary>
        /// <param name="fieldName">Matching is case-sensitive.</param>
        /// <returns>
        /// Returns the field number by name, beginning with 0. Returns -1 if not found.
        /// </returns>
        public short tFieldByName(string fieldName)
        {
            // A C# string switch compares ordinally, so "id" or " ID" does not match, and a null
            // name falls through to default.
            switch (fieldName)
            {
                case "ID":
                    return 0;
                case "Seq":
                    return 1;
                case "BorP":
                    return 2;
                case "USAddressYN":
                    return 3;
                case "Business":
                    return 4;
                case "LastName":
                    return 5;
                case "FirstName":
                    return 6;
                case "MiddleName":
                    return 7;
                case "NameSuf":
                    return 8;
                case "Address1":
                    return 9;
                case "Address2":
                    return 10;
                case "City":
                    return 11;
                case "State":
                    return 12;
                case "Zip":
                    return 13;
                case "Province":
                    return 14;
                case "County":
                    return 15;
                case "Country":
                    return 16;
                case "Phone1":
                    return 17;
                case "Phone1Ext":
                    return 18;
                case "Phone1Com":
                    return 19;
                case "Phone2":
                    return 20;
                case "Phone2Ext":
                    return 21;
                case "Phone2Com":
                    return 22;
                case "Phone3":
                    return 23;
                case "Phone3Ext":
                    return 24;
                case "Phone3Com":
                    return 25;
                case "Phone4":
                    return 26;
                case "Phone4Ext":
                    return 27;
                case "Phone4Com":
                    return 28;
                case "Phone5":
                    return 29;
                case "Phone5Ext":
                    return 30;
                case "Phone5Com":
                    return 31;
                case "WebAddress":
                    return 32;
                case "ModifiedDate":
                    return 33;
                case "CreatedTime":
                    return 34;
                case "CreatedID":
                    return 35;
                case "ModifiedTime":
                    return 36;
                case "ModifiedID":
                    return 37;
                case "CreatedDate":
                    return 38;
                case "Owner1":
                    return 39;
                case "Owner2":
                    return 40;
                case "Owner3":
                    return 41;
                case "Owner4":
                    return 42;
                case "Owner5":
                    return 43;
                case "AorI":
                    return 44;
                case "NamePre":
                    return 45;
                case "EmailAddress":
                    return 46;
                case "Jur":
                    return 47;
                case "SiteNum":
                    return 48;
                case "Filler":
                    return 49;
                case "Filler2":
                    return 50;
                default:
                    // -1 for an unknown name; passing it to the other lookups gives "" or 0, and
                    // tSetFieldValue ignores it.
                    return -1;
            }
        }

        /// <summary>
        /// Use to build a message one field at a time by retrieving a 0-based location for a field, and using it as a "Start" (or "startPos") parameter.
        /// </summary>
        /// <param name="fieldNumber">The field number of the field you wish to find the "Start" (or "startPos") for, beginning with 0.</param>
        /// <returns>
        /// Returns the position of the field number passed into the method, or 0 if it is not found.
        /// </returns>
        public short tFieldStartPosition(short fieldNumber)
        {
            // Each start equals the previous start plus the previous field's tFieldLength, e.g.
            // Business at 11 plus 45 gives LastName at 56. tRecBuffer does not read this table; it
            // slices by consecutive lengths. A width change must therefore be repeated here by
            // hand to keep the two views in agreement.
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 7;
                case 2:
                    return 9;
                case 3:
                    return 10;
                case 4:
                    return 11;
                case 5:
                    return 56;
                case 6:
                    return 76;
                case 7:
                    return 90;
                case 8:
                    return 104;
                case 9:
                    return 114;
                case 10:
                    return 144;
                case 11:
                    return 174;
                case 12:
                    return 194;
                case 13:
                    return 196;
                case 14:
                    return 206;
                case 15:
                    return 236;
                case 16:
                    return 266;
                case 17:
                    return 296;
                case 18:
                    return 312;
                case 19:
                    return 322;
                case 20:
                    return 342;
                case 21:
                    return 358;
                case 22:
                    return 368;
                case 23:
                    return 388;
                case 24:
                    return 404;
                case 25:
                    return 414;
                case 26:
                    return 434;
                case 27:
                    return 450;
                case 28:
                    return 460;
                case 29:
                    return 480;
                case 30:
                    return 496;
                case 31:
                    return 506;
                case 32:
                    return 526;
                case 33:
                    return 586;
                case 34:
                    return 594;
                case 35:
                    return 598;
                case 36:
                    return 605;
                case 37:
                    return 609;
                case 38:
                    return 616;
                case 39:
                    return 624;
                case 40:
                    return 631;
                case 41:
                    return 638;
                case 42:
                    return 645;
                case 43:
                    return 652;
                case 44:
                    return 659;
                case 45:
                    return 660;
                case 46:
                    return 675;
                case 47:
                    return 735;
                case 48:
                    return 738;
                case 49:
                    return 748;
                case 50:
                    return 758;
                default:
                    // An unknown number also returns 0, the same as field 0's real start; check
                    // tFieldLength for 0 to tell an invalid number apart.
                    return 0;
            }
        }

        /// <summary>
        /// Returns the length of a field as defined in the RecType.txt file.
        /// </summary>
        /// <param name="fieldNumber">The field number, start at 0.</param>
        /// <returns>
        /// Returns the absolute length of the given field (field number input beginning with 0) as a character count. If not found, 0 is returned.
        /// </returns>
        public short tFieldLength(short fieldNumber)
        {
            // The widths add up to 759, matching tFixedRecLen. The same numbers appear as the
            // FIELD_LENGTH constants in the setters and control both the padding in the tRecBuffer
            // getter and the slicing in its setter.
            switch (fieldNumber)
            {
                case 0:
                    return 7;
                case 1:
                    return 2;
                case 2:
                    return 1;
                case 3:
                    return 1;
                case 4:
                    return 45;
                case 5:
                    return 20;
                case 6:
                    return 14;
                case 7:
                    return 14;
                case 8:
                    return 10;
                case 9:
                    return 30;
                case 10:
                    return 30;
                case 11:
                    return 20;
                case 12:
                    return 2;
                case 13:
                    return 10;
                case 14:
                    return 30;
                case 15:
                    return 30;
                case 16:
                    return 30;
                case 17:
                    return 16;
                case 18:
                    return 10;
                case 19:
                    return 20;
                case 20:
                    return 16;
                case 21:
                    return 10;
                case 22:
                    return 20;
                case 23:
                    return 16;
                case 24:
                    return 10;
                case 25:
                    return 20;
                case 26:
                    return 16;
                case 27:
                    return 10;
                case 28:
                    return 20;
                case 29:
                    return 16;
                case 30:
                    return 10;
                case 31:
                    return 20;
                case 32:
                    return 60;
                case 33:
                    return 8;
                case 34:
                    return 4;
                case 35:
                    return 7;
                case 36:
                    return 4;
                case 37:
                    return 7;
                case 38:
                    return 8;
                case 39:
                    return 7;
                case 40:
                    return 7;
                case 41:
                    return 7;
                case 42:
                    return 7;
                case 43:
                    return 7;
                case 44:
                    return 1;
                case 45:
                    return 15;
                case 46:
                    return 60;
                case 47:
                    return 3;
                case 48:
                    return 10;
                case 49:
                    return 10;
                case 50:
                    return 1;
                default:
                    // 0 marks an unknown number; every real field is at least one character wide.
                    return 0;
            }
        }

        /// <summary>
        /// Identical to using the properties for the class.
        /// </summary>
        /// <param name="fieldNumber">Starts at 0 and maps to the defined RecType.txt file</param>
        /// <returns>Identical to using the properties for the class.</returns>
        public string tGetFieldValue(short fieldNumber)
        {
            // Returns the stored string exactly as the property getter does. It may be "" (never
            // set, or trimmed to nothing), trimmed, or padded to full width, depending on
            // AutoTrimFields at the time it was set.
            switch (fieldNumber)
            {
                case 0:
                    return ID;
                case 1:
                    return Seq;
                case 2:
                    return BorP;
                case 3:
                    return USAddressYN;
                case 4:
                    return Business;
                case 5:
                    return LastName;
                case 6:
                    return FirstName;
                case 7:
                    return MiddleName;
                case 8:
                    return NameSuf;
                case 9:
                    return Address1;
                case 10:
                    return Address2;
                case 11:
                    return City;
                case 12:
                    return State;
                case 13:
                    return Zip;
                case 14:
                    return Province;
                case 15:
                    return County;
                case 16:
                    return Country;
                case 17:
                    return Phone1;
                case 18:
                    return Phone1Ext;
                case 19:
                    return Phone1Com;
                case 20:
                    return Phone2;
                case 21:
                    return Phone2Ext;
                case 22:
                    return Phone2Com;
                case 23:
                    return Phone3;
                case 24:
                    return Phone3Ext;
                case 25:
                    return Phone3Com;
                case 26:
                    return Phone4;
                case 27:
                    return Phone4Ext;
                case 28:
                    return Phone4Com;
                case 29:
                    return Phone5;
                case 30:
                    return Phone5Ext;
                case 31:
                    return Phone5Com;
                case 32:
                    return WebAddress;
                case 33:
                    return ModifiedDate;
                case 34:
                    return CreatedTime;
                case 35:
                    return CreatedID;
                case 36:
                    return ModifiedTime;
                case 37:
                    return ModifiedID;
                case 38:
                    return CreatedDate;
                case 39:
                    return Owner1;
                case 40:
                    return Owner2;
                case 41:
                    return Owner3;
                case 42:
                    return Owner4;
                case 43:
                    return Owner5;
                case 44:
                    return AorI;
                case 45:
                    return NamePre;
                case 46:
                    return EmailAddress;
                case 47:
                    return Jur;
                case 48:
                    return SiteNum;
                case 49:
                    return Filler;
                case 50:
                    return Filler2;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Identical to using the properties for the class.
        /// </summary>
        /// <param name="fieldNumber">Starts at 0 and maps to the defined RecType.txt file</param>
        /// <param name="fieldValue">Value to set the field to; identical to setting each of the fields by using the properties for the class.</param>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // Each case assigns through the property, so truncation and trim-or-pad apply exactly
            // as for a direct assignment; a null fieldValue throws in the setter for any valid
            // number.
            switch (fieldNumber)
            {
                case 0:
                    ID = fieldValue;
                    break;
                case 1:
                    Seq = fieldValue;
                    break;
                case 2:
                    BorP = fieldValue;
                    break;
                case 3:
                    USAddressYN = fieldValue;
                    break;
                case 4:
                    Business = fieldValue;
                    break;
                case 5:
                    LastName = fieldValue;
                    break;
                case 6:
                    FirstName = fieldValue;
                    break;
                case 7:
                    MiddleName = fieldValue;
                    break;
                case 8:
                    NameSuf = fieldValue;
                    break;
                case 9:
                    Address1 = fieldValue;
                    break;
                case 10:
                    Address2 = fieldValue;
                    break;
                case 11:
                    City = fieldValue;
                    break;
                case 12:
                    State = fieldValue;
                    break;
                case 13:
                    Zip = fieldValue;
                    break;
                case 14:
                    Province = fieldValue;
                    break;
                case 15:
                    County = fieldValue;
                    break;
                case 16:
                    Country = fieldValue;
                    break;
                case 17:
                    Phone1 = fieldValue;
                    break;
                case 18:
                    Phone1Ext = fieldValue;
                    break;
                case 19:
                    Phone1Com = fieldValue;
                    break;
                case 20:
                    Phone2 = fieldValue;
                    break;
                case 21:
                    Phone2Ext = fieldValue;
                    break;
                case 22:
                    Phone2Com = fieldValue;
                    break;
                case 23:
                    Phone3 = fieldValue;
                    break;
                case 24:
                    Phone3Ext = fieldValue;
                    break;
                case 25:
                    Phone3Com = fieldValue;
                    break;
                case 26:
                    Phone4 = fieldValue;
                    break;
                case 27:
                    Phone4Ext = fieldValue;
                    break;
                case 28:
                    Phone4Com = fieldValue;
                    break;
                case 29:
                    Phone5 = fieldValue;
                    break;
                case 30:
                    Phone5Ext = fieldValue;
                    break;
                case 31:
                    Phone5Com = fieldValue;
                    break;
                case 32:
                    WebAddress = fieldValue;
                    break;
                case 33:
                    ModifiedDate = fieldValue;
                    break;
                case 34:
                    CreatedTime = fieldValue;
                    break;
                case 35:
                    CreatedID = fieldValue;
                    break;
                case 36:
                    ModifiedTime = fieldValue;
                    break;
                case 37:
                    ModifiedID = fieldValue;
                    break;
                case 38:
                    CreatedDate = fieldValue;
                    break;
                case 39:
                    Owner1 = fieldValue;
                    break;
                case 40:
                    Owner2 = fieldValue;
                    break;
                case 41:
                    Owner3 = fieldValue;
                    break;
                case 42:
                    Owner4 = fieldValue;
                    break;
                case 43:
                    Owner5 = fieldValue;
                    break;
                case 44:
                    AorI = fieldValue;
                    break;
                case 45:
                    NamePre = fieldValue;
                    break;
                case 46:
                    EmailAddress = fieldValue;
                    break;
                case 47:
                    Jur = fieldValue;
                    break;
                case 48:
                    SiteNum = fieldValue;
                    break;
                case 49:
                    Filler = fieldValue;
                    break;
                case 50:
                    Filler2 = fieldValue;
                    break;
                // An out-of-range number changes nothing and raises no error, so a -1 from
                // tFieldByName is silently ignored.
                default:
                    break;
            }
        }

        /// <summary>
        /// Sets all fields to string.empty
        /// </summary>
        public void tClearRec()
        {
            // Passes "" to each setter, so the result depends on AutoTrimFields: with false each
            // field becomes spaces of its full width (ID becomes seven spaces), with true each
            // becomes "". Either way tRecBuffer then returns 759 spaces.
            for (short i = 0; i <= tFieldCount - 1; i++)
            {
                tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        /// Will clone a record (but not a message) by accepting another record object of the same name and using it as the source.
        /// </summary>
        /// <param name="sourceRecObj">MUST be a record object of the same record name</param>
        public void tClone(object sourceRecObj)
        {
            // Any exception from the reflection read below, such as a missing property or a target
            // of the wrong type, lands in the catch and clears this record instead of propagating.
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the simple type name is compared, so a class named Direct in another
                    // namespace passes this check; reading it with this type's PropertyInfo then
                    // throws, and the catch clears the record.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // Copies by text: the source's getter builds its padded 759-character
                        // buffer, which is then parsed into this instance. This instance's
                        // AutoTrimFields therefore decides whether values end up trimmed or
                        // padded, and the source's own mode is not copied.
                        tRecBuffer = (string)(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
                    }
                    else
                    {
                        // A source of another type clears this record rather than throwing:
                        // parsing the empty buffer leaves every field empty or all spaces,
                        // according to AutoTrimFields.
                        tRecBuffer = string.Empty;
                    }
                }
                else
                {
                    // A null source is treated the same way and clears this record.
                    tRecBuffer = string.Empty;
                }
            }
            catch
            {
                // Clears this record on any failure, so a failed clone never leaves a mix of old
                // and new values.
                tRecBuffer = string.Empty;
            }
        }

        /// <summary>
        /// The number of fields in this record
        /// </summary>
        public int tFieldCount
        {
            get
            {
                return _fieldCount;
            }
        }

        /// <summary>
        /// Get a raw representation of the entire record buffer, field by field; set the same raw representation to initialize all fields in the record.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                string result = string.Empty;
                // Resets the builder string kept in an instance field; without this each read
                // would append to the record from the previous read.
                PrepAddToRecord();
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    // Fields not named VarPortion are padded to their table width before
                    // appending, so a short or empty value still fills its slot; an unset ID
                    // contributes seven spaces.
                    if (tFieldName(i) != "VarPortion")
                    {
                        // AddToRecord receives -1, so it appends the already padded text
                        // unchanged. PadRight never shortens, so the truncation in the setters is
                        // what keeps each slot at its width.
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        // A field named VarPortion would be appended unpadded, with no fixed width
                        // of its own.
                        AddToRecord(tGetFieldValue(i), -1);
                    }
                }

                // Pads the built string to tFixedRecLen if it came out shorter. With all 51 fields
                // at full width it is already exactly 759 characters and is returned unchanged.
                result = GetRecord(tFixedRecLen);
                return result;
            }
            set
            {
                // Places the read cursor at the start of the incoming string. Fields are then
                // taken strictly in order 0 to 50, each GetField call continuing where the last
                // one stopped.
                PrepGetField(value);
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Takes tFieldLength(i) characters and passes them to the field's setter,
                        // which trims them or keeps the padding. A 100-character string fills
                        // fields 0 to 6 (up to position 89). The slice for MiddleName (90 to 103)
                        // then fails, so it and every later field receive "". Characters beyond
                        // 759 are not read by any field.
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        // A VarPortion field would receive the rest of the string from the cursor
                        // onward.
                        tSetFieldValue(i, GetField(-1));
                    }
                }
            }
        }

        /// <summary>
        /// The minimum fixed record length for this record, does not include any extended data.
        /// </summary>
        public short tFixedRecLen
        {
            get
            {
                // Returns 759, which the tRecBuffer getter passes to GetRecord as the minimum
                // output length.
                return _fixedRecordLength;
            }
        }

        /// <summary>
        /// Use to return a trimmed or right-padded value for SET values in properties.
        /// </summary>
        /// <param name="fieldValue">fieldValue parameter in setter for property</param>
        /// <param name="fieldLength">absolute length of field; pass for right-padding</param>
        /// <returns>
        /// Use to return a trimmed or right-padded value for SET values in properties. Set AutoTrimFields to True to disable right-padding.
        /// </returns>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // Checked at each assignment, so values stored before a mode change keep their old
            // form until reassigned; the AutoTrimFields setter forces that reassignment for every
            // field.
            if (this._autoTrimFields)
            {
                // Trim removes both leading and trailing whitespace, so "  Lee " is stored as
                // "Lee" and any leading spaces in the record are lost.
                return fieldValue.Trim();
            }
            else
            {
                // PadRight only lengthens: "Lee" with length 20 becomes "Lee" plus 17 spaces. The
                // setters call this only with values no longer than fieldLength, so nothing needs
                // cutting here.
                return fieldValue.PadRight(fieldLength);
            }
        }

        /// <summary>
        /// The string currently being parsed by GetField, set by PrepGetField.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// One-based position of the next character to read. -1 means the string is used up or a
        /// slice failed; after that GetField returns "".
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Collects the record during a tRecBuffer read and is reset by PrepAddToRecord.
        /// </summary>
        private string _recordToBuild;

        private void PrepAddToRecord()
        {
            // Must run before the first AddToRecord of a new record, or text from an earlier read
            // would stay at the front.
            this._recordToBuild = string.Empty;
        }

        private void AddToRecord(string field, short fieldLength)
        {
            // A positive length pads the piece to that width without cutting it; zero or a
            // negative length, as tRecBuffer passes, appends it exactly as given.
            if (fieldLength > 0)
            {
                this._recordToBuild += field.PadRight(fieldLength);
            }
            else
            {
                this._recordToBuild += field;
            }
        }

        private void PrepGetField(string entireRecord)
        {
            this._recordToSplit = entireRecord;
            // Starts at 1, not 0, because GetField subtracts one when it calls Substring.
            this._nextStartField = 1;
        }

        private string GetField(short fieldLength)
        {
            string result = string.Empty;
            try
            {
                // Once the cursor is -1, every call skips the slicing and returns "" without
                // touching the string.
                if (this._nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Example: with the cursor at 57 and length 20, Substring(56, 20) takes
                        // characters 56 to 75 (the LastName slot) and the cursor moves to 77.
                        // Substring throws if fewer than 20 characters remain, and the catch turns
                        // that into "".
                        result = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
                        this._nextStartField += fieldLength;
                        // Going past the last character ends the read: on a 759-character string
                        // the cursor becomes 760 after Filler2 and is set to -1. A string that
                        // ends exactly at a field boundary also sets -1 there, so the following
                        // fields get "" without an exception.
                        if (this._nextStartField > this._recordToSplit.Length)
                        {
                            this._nextStartField = -1;
                        }
                    }
                    else
                    {
                        // A zero or negative length takes everything from the cursor to the end
                        // and finishes the read.
                        result = this._recordToSplit.Substring(this._nextStartField - 1);
                        this._nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Covers a string shorter than the requested slice, and a null string: the cursor
                // is set to -1, so this field and every later one come back empty.
                this._nextStartField = -1;
                return string.Empty;
            }

            return result;
        }

        private string GetRecord(short smallestLength)
        {
            string result = string.Empty;
            // Only ever lengthens: a built string at or above smallestLength is returned
            // unchanged, so nothing is cut here.
            if (this._recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    // Pads to smallestLength and keeps exactly that many characters. Example: a
                    // 700-character build gains 59 trailing spaces to reach 759.
                    result = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    result = this._recordToBuild;
                }
            }
            else
            {
                result = this._recordToBuild;
            }

            return result;
        }
    }
}
