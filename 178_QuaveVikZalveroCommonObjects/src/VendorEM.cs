/*
 * Holds one vendor record of 27 fixed-width text fields and converts it to and from an
 * 851-character string. Parallel switch tables give each field's name, 0-based index, start offset
 * and width. tRecBuffer walks those indexes in order: its getter pads every value to its width and
 * joins them, and its setter cuts an incoming string into consecutive slices and passes each slice
 * to the matching property setter. The property setters cut overlong input to the field width, and
 * otherwise pad or trim it depending on AutoTrimFields. The private helpers keep a build buffer
 * and a parse cursor between calls, so each conversion must start with its Prep method before the
 * per-field calls.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable]
    public class VendorEM : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Total width of the record: the last field, Filler, starts at 355 and is 496 wide, so 355
        /// + 496 = 851.
        /// </summary>
        private short _fixedRecordLength = 851;
        /// <summary>
        /// Number of field indexes, 0 through 26, covered by the switch tables and by the loops in
        /// tRecBuffer and tClearRec.
        /// </summary>
        private int _fieldCount = 27;
        /// <summary>
        /// Backing values for the fields. Each property setter keeps its value no longer than its
        /// field width.
        /// </summary>
        private string _vendorID = string.Empty;
        private string _vendorEmSeq = string.Empty;
        private string _title = string.Empty;
        private string _firstName = string.Empty;
        private string _middleName = string.Empty;
        private string _lastName = string.Empty;
        private string _nameSuf = string.Empty;
        private string _activeYN = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdID = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _jur = string.Empty;
        private string _siteNum = string.Empty;
        private string _location = string.Empty;
        private string _streetNum = string.Empty;
        private string _streetName = string.Empty;
        private string _streetSuf = string.Empty;
        private string _streetApt = string.Empty;
        private string _city = string.Empty;
        private string _state = string.Empty;
        private string _zip = string.Empty;
        private string _streetPreDir = string.Empty;
        private string _streetPostDir = string.Empty;
        private string _filler = string.Empty;
        /// <summary>
        /// Input string that GetField is cutting into fields. PrepGetField sets it.
        /// </summary>
        private string _recordToSplit = string.Empty;
        /// <summary>
        /// 1-based position in _recordToSplit where the next field starts. It becomes -1 once the
        /// input is used up or a slice fails, and after that GetField returns empty strings.
        /// </summary>
        private short _nextStartField = 0;
        /// <summary>
        /// Output that AddToRecord builds up while the tRecBuffer getter assembles a record.
        /// </summary>
        private string _recordToBuild = string.Empty;
        /// <summary>
        /// When true, property setters store trimmed values. When false, short values are padded
        /// with spaces to the field width.
        /// </summary>
        private bool _autoTrimFields = false;
        /// <summary>
        /// Set by Dispose. Nothing in this class reads it.
        /// </summary>
        private bool _disposed = false;

        #region "~~~~~~~~~Data Accessors~~~~~~~~~"

        /// <summary>
        /// Changing the mode stores every field again in the new form.
        /// </summary>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                // Reading tRecBuffer and writing it back sends every field through its setter
                // again. Example: with trimming off, VendorID "AB" is held as "AB" plus 18 spaces.
                // After switching trimming on, the getter emits those 20 characters, the setter
                // slices them back, and GetAutoTrimmedField trims them to "AB".
                this.tRecBuffer = this.tRecBuffer;
            }
        }

        public System.Int32 tFieldCount
        {
            get { return _fieldCount; }
        }

        public System.Int16 tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

        /// <summary>
        /// The whole record as one string. The getter serializes the properties, and the setter
        /// parses a string into them.
        /// </summary>
        public System.String tRecBuffer
        {
            get
            {
                // Clears the build buffer so output from an earlier read is not carried into this
                // one.
                PrepAddToRecord();

                for (short ix = 0; ix <= (this.tFieldCount - 1); ix++)
                {
                    // No field in this class is named VarPortion, so every index takes this branch
                    // and is padded to its width from tFieldLength.
                    if (this.tFieldName(ix) != "VarPortion")
                    {
                        // Passing -1 makes AddToRecord append the padded text unchanged. Setters
                        // never store more than the width, so each piece is exactly its width; for
                        // example, VendorID "AB" becomes 20 characters at offsets 0 to 19.
                        AddToRecord(this.tGetFieldValue(ix).PadRight(this.tFieldLength(ix)), -1);
                    }
                    else if (this.tFieldName(ix) == "VarPortion")
                    {
                        AddToRecord(this.tGetFieldValue(ix), -1);
                    }
                }
                // Pads the result to 851 if it is shorter; a longer string is returned as built.
                return GetRecord(this.tFixedRecLen);
            }
            set
            {
                // Resets the parse cursor to the start of the new string. This must run before the
                // GetField calls below.
                PrepGetField(value);
                for (short ix = 0; ix <= (this.tFieldCount - 1); ix++)
                {
                    if (this.tFieldName(ix) != "VarPortion")
                    {
                        // Slices are taken by width in index order, so the field order here must
                        // match tFieldStartPosition. If the string runs out, that field and every
                        // later field get empty text, which their setters then pad or trim.
                        // Example: a 100-character input fills VendorID (20) and VendorEmSeq (5),
                        // but Title needs 100 characters while only 75 remain, so Title through
                        // Filler all become empty.
                        this.tSetFieldValue(ix, GetField(this.tFieldLength(ix)));
                    }
                    else if (this.tFieldName(ix) == "VarPortion")
                    {
                        // Takes whatever remains of the input. No field of this class reaches this
                        // branch.
                        this.tSetFieldValue(ix, GetField(-1));
                    }
                }
            }
        }

        /// <summary>
        /// Values over 20 characters are cut to their first 20 without trimming, even when
        /// AutoTrimFields is on. Shorter values go through GetAutoTrimmedField. A null value throws
        /// because its Length is read.
        /// </summary>
        public string VendorID
        {
            get { return _vendorID; }
            set
            {
                // Example: a 25-character ID keeps characters 0 to 19. An 18-character ID with
                // trimming off is padded with 2 spaces to 20.
                if (value.Length > 20)
                {
                    _vendorID = value.Substring(0, 20);
                }
                else
                {
                    _vendorID = GetAutoTrimmedField(value, 20);
                }
            }
        }

        public string VendorEmSeq
        {
            get { return _vendorEmSeq; }
            set
            {
                if (value.Length > 5)
                {
                    _vendorEmSeq = value.Substring(0, 5);
                }
                else
                {
                    _vendorEmSeq = GetAutoTrimmedField(value, 5);
                }
            }
        }

        /// <summary>
        /// Follows the VendorID rule with a width of 100, the widest field after Filler.
        /// </summary>
        public string Title
        {
            get { return _title; }
            set
            {
                if (value.Length > 100)
                {
                    _title = value.Substring(0, 100);
                }
                else
                {
                    _title = GetAutoTrimmedField(value, 100);
                }
            }
        }

        public string FirstName
        {
            get { return _firstName; }
            set
            {
                if (value.Length > 14)
                {
                    _firstName = value.Substring(0, 14);
                }
                else
                {
                    _firstName = GetAutoTrimmedField(value, 14);
                }
            }
        }

        public string MiddleName
        {
            get { return _middleName; }
            set
            {
                if (value.Length > 14)
                {
                    _middleName = value.Substring(0, 14);
                }
                else
                {
                    _middleName = GetAutoTrimmedField(value, 14);
                }
            }
        }

        public string LastName
        {
            get { return _lastName; }
            set
            {
                if (value.Length > 20)
                {
                    _lastName = value.Substring(0, 20);
                }
                else
                {
                    _lastName = GetAutoTrimmedField(value, 20);
                }
            }
        }

        public string NameSuf
        {
            get { return _nameSuf; }
            set
            {
                if (value.Length > 4)
                {
                    _nameSuf = value.Substring(0, 4);
                }
                else
                {
                    _nameSuf = GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// Follows the VendorID rule with a width of one character. An empty value with trimming
        /// off becomes a single space.
        /// </summary>
        public string ActiveYN
        {
            get { return _activeYN; }
            set
            {
                if (value.Length > 1)
                {
                    _activeYN = value.Substring(0, 1);
                }
                else
                {
                    _activeYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string CreatedDate
        {
            get { return _createdDate; }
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
        }

        public string CreatedTime
        {
            get { return _createdTime; }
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
        }

        public string CreatedID
        {
            get { return _createdID; }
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

        public string Jur
        {
            get { return _jur; }
            set
            {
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

        public string SiteNum
        {
            get { return _siteNum; }
            set
            {
                if (value.Length > 10)
                {
                    _siteNum = value.Substring(0, 10);
                }
                else
                {
                    _siteNum = GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// Follows the VendorID rule with a width of 45, matching the gap between offsets 229 and
        /// 274.
        /// </summary>
        public string Location
        {
            get { return _location; }
            set
            {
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

        public string StreetApt
        {
            get { return _streetApt; }
            set
            {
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

        public string City
        {
            get { return _city; }
            set
            {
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

        public string Zip
        {
            get { return _zip; }
            set
            {
                if (value.Length > 10)
                {
                    _zip = value.Substring(0, 10);
                }
                else
                {
                    _zip = GetAutoTrimmedField(value, 10);
                }
            }
        }

        public string StreetPreDir
        {
            get { return _streetPreDir; }
            set
            {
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

        /// <summary>
        /// Follows the VendorID rule with a width of 496, which fills the record from offset 355 to
        /// 851.
        /// </summary>
        public string Filler
        {
            get { return _filler; }
            set
            {
                if (value.Length > 496)
                {
                    _filler = value.Substring(0, 496);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 496);
                }
            }
        }
        #endregion

        #region "~~~~~~~~~Constructor~~~~~~~~~"

        /// <summary>
        /// Fields start as empty strings, not padded. The tRecBuffer getter still yields 851 spaces
        /// because it pads each value.
        /// </summary>
        public VendorEM()
        {
        }
        #endregion

        #region "~~~~~~~~~Dispose~~~~~~~~~"

        /// <summary>
        /// Only marks the instance disposed. Every field here is a string, number or flag, so there
        /// is nothing else to release.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Tells the runtime that no finalizer call is needed for this object.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Repeated calls leave the flag set. The disposing argument is not consulted.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }
        #endregion

        #region "~~~~~~~~~Public Functions~~~~~~~~~"

        /// <summary>
        /// Maps an index to its property name. The order here defines the layout order of the
        /// record, and an out-of-range index gives an empty string.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "VendorID";
                case 1:
                    return "VendorEmSeq";
                case 2:
                    return "Title";
                case 3:
                    return "FirstName";
                case 4:
                    return "MiddleName";
                case 5:
                    return "LastName";
                case 6:
                    return "NameSuf";
                case 7:
                    return "ActiveYN";
                case 8:
                    return "CreatedDate";
                case 9:
                    return "CreatedTime";
                case 10:
                    return "CreatedID";
                case 11:
                    return "ModifiedDate";
                case 12:
                    return "ModifiedTime";
                case 13:
                    return "ModifiedID";
                case 14:
                    return "Jur";
                case 15:
                    return "SiteNum";
                case 16:
                    return "Location";
                case 17:
                    return "StreetNum";
                case 18:
                    return "StreetName";
                case 19:
                    return "StreetSuf";
                case 20:
                    return "StreetApt";
                case 21:
                    return "City";
                case 22:
                    return "State";
                case 23:
                    return "Zip";
                case 24:
                    return "StreetPreDir";
                case 25:
                    return "StreetPostDir";
                case 26:
                    return "Filler";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Inverse of tFieldName. Matching is case-sensitive, and an unknown name gives -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "VendorID":
                    return 0;
                case "VendorEmSeq":
                    return 1;
                case "Title":
                    return 2;
                case "FirstName":
                    return 3;
                case "MiddleName":
                    return 4;
                case "LastName":
                    return 5;
                case "NameSuf":
                    return 6;
                case "ActiveYN":
                    return 7;
                case "CreatedDate":
                    return 8;
                case "CreatedTime":
                    return 9;
                case "CreatedID":
                    return 10;
                case "ModifiedDate":
                    return 11;
                case "ModifiedTime":
                    return 12;
                case "ModifiedID":
                    return 13;
                case "Jur":
                    return 14;
                case "SiteNum":
                    return 15;
                case "Location":
                    return 16;
                case "StreetNum":
                    return 17;
                case "StreetName":
                    return 18;
                case "StreetSuf":
                    return 19;
                case "StreetApt":
                    return 20;
                case "City":
                    return 21;
                case "State":
                    return 22;
                case "Zip":
                    return 23;
                case "StreetPreDir":
                    return 24;
                case "StreetPostDir":
                    return 25;
                case "Filler":
                    return 26;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// 0-based offset of each field in the record, each equal to the previous start plus the
        /// previous width; for example, Title starts at 20 + 5 = 25. Unknown indexes give 0.
        /// tRecBuffer does not call this and depends on field order instead.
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
                    return 25;
                case 3:
                    return 125;
                case 4:
                    return 139;
                case 5:
                    return 153;
                case 6:
                    return 173;
                case 7:
                    return 177;
                case 8:
                    return 178;
                case 9:
                    return 186;
                case 10:
                    return 190;
                case 11:
                    return 197;
                case 12:
                    return 205;
                case 13:
                    return 209;
                case 14:
                    return 216;
                case 15:
                    return 219;
                case 16:
                    return 229;
                case 17:
                    return 274;
                case 18:
                    return 280;
                case 19:
                    return 305;
                case 20:
                    return 309;
                case 21:
                    return 314;
                case 22:
                    return 339;
                case 23:
                    return 341;
                case 24:
                    return 351;
                case 25:
                    return 353;
                case 26:
                    return 355;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Width of each field. These must agree with the limits in the property setters and sum to
        /// 851. Unknown indexes give 0, which the tRecBuffer setter would treat as "take the rest".
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 20;
                case 1:
                    return 5;
                case 2:
                    return 100;
                case 3:
                    return 14;
                case 4:
                    return 14;
                case 5:
                    return 20;
                case 6:
                    return 4;
                case 7:
                    return 1;
                case 8:
                    return 8;
                case 9:
                    return 4;
                case 10:
                    return 7;
                case 11:
                    return 8;
                case 12:
                    return 4;
                case 13:
                    return 7;
                case 14:
                    return 3;
                case 15:
                    return 10;
                case 16:
                    return 45;
                case 17:
                    return 6;
                case 18:
                    return 25;
                case 19:
                    return 4;
                case 20:
                    return 5;
                case 21:
                    return 25;
                case 22:
                    return 2;
                case 23:
                    return 10;
                case 24:
                    return 2;
                case 25:
                    return 2;
                case 26:
                    return 496;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Reads through the properties, so each value comes back as stored: padded or trimmed,
        /// depending on the mode in force when it was set.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return this.VendorID;
                case 1:
                    return this.VendorEmSeq;
                case 2:
                    return this.Title;
                case 3:
                    return this.FirstName;
                case 4:
                    return this.MiddleName;
                case 5:
                    return this.LastName;
                case 6:
                    return this.NameSuf;
                case 7:
                    return this.ActiveYN;
                case 8:
                    return this.CreatedDate;
                case 9:
                    return this.CreatedTime;
                case 10:
                    return this.CreatedID;
                case 11:
                    return this.ModifiedDate;
                case 12:
                    return this.ModifiedTime;
                case 13:
                    return this.ModifiedID;
                case 14:
                    return this.Jur;
                case 15:
                    return this.SiteNum;
                case 16:
                    return this.Location;
                case 17:
                    return this.StreetNum;
                case 18:
                    return this.StreetName;
                case 19:
                    return this.StreetSuf;
                case 20:
                    return this.StreetApt;
                case 21:
                    return this.City;
                case 22:
                    return this.State;
                case 23:
                    return this.Zip;
                case 24:
                    return this.StreetPreDir;
                case 25:
                    return this.StreetPostDir;
                case 26:
                    return this.Filler;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Writes through the property setters, so truncation, padding and trimming all apply. An
        /// unknown index is ignored.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    this.VendorID = fieldValue;
                    break;
                case 1:
                    this.VendorEmSeq = fieldValue;
                    break;
                case 2:
                    this.Title = fieldValue;
                    break;
                case 3:
                    this.FirstName = fieldValue;
                    break;
                case 4:
                    this.MiddleName = fieldValue;
                    break;
                case 5:
                    this.LastName = fieldValue;
                    break;
                case 6:
                    this.NameSuf = fieldValue;
                    break;
                case 7:
                    this.ActiveYN = fieldValue;
                    break;
                case 8:
                    this.CreatedDate = fieldValue;
                    break;
                case 9:
                    this.CreatedTime = fieldValue;
                    break;
                case 10:
                    this.CreatedID = fieldValue;
                    break;
                case 11:
                    this.ModifiedDate = fieldValue;
                    break;
                case 12:
                    this.ModifiedTime = fieldValue;
                    break;
                case 13:
                    this.ModifiedID = fieldValue;
                    break;
                case 14:
                    this.Jur = fieldValue;
                    break;
                case 15:
                    this.SiteNum = fieldValue;
                    break;
                case 16:
                    this.Location = fieldValue;
                    break;
                case 17:
                    this.StreetNum = fieldValue;
                    break;
                case 18:
                    this.StreetName = fieldValue;
                    break;
                case 19:
                    this.StreetSuf = fieldValue;
                    break;
                case 20:
                    this.StreetApt = fieldValue;
                    break;
                case 21:
                    this.City = fieldValue;
                    break;
                case 22:
                    this.State = fieldValue;
                    break;
                case 23:
                    this.Zip = fieldValue;
                    break;
                case 24:
                    this.StreetPreDir = fieldValue;
                    break;
                case 25:
                    this.StreetPostDir = fieldValue;
                    break;
                case 26:
                    this.Filler = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Sets every field to empty through its setter, so with trimming off each field ends up as
        /// spaces of its own width.
        /// </summary>
        public void tClearRec()
        {
            for (short ix = 0; ix <= (this.tFieldCount - 1); ix++)
            {
                this.tSetFieldValue(ix, string.Empty);
            }
        }

        /// <summary>
        /// Copies another record by reading its buffer string and parsing it into this one.
        /// </summary>
        public void tClone(System.Object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Compares only the short type names, then reads tRecBuffer by reflection
                    // using this type's property.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // An empty buffer makes every GetField call return empty, so this clears
                        // all fields.
                        this.tRecBuffer = string.Empty;
                    }
                }
                else
                {
                    // A null source also clears this record.
                    this.tRecBuffer = string.Empty;
                }
            }
            catch
            {
                // Any exception while reading or parsing the source leaves this record cleared
                // too.
                this.tRecBuffer = string.Empty;
            }
        }

        /// <summary>
        /// Only called for values no longer than the width. Trimming removes spaces on both sides,
        /// so "  AB " becomes "AB". Padding turns "AB" into "AB" plus 18 spaces for width 20.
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

        /// <summary>
        /// Must run before a sequence of AddToRecord calls.
        /// </summary>
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// A positive width pads the piece. Zero or a negative width appends it unchanged, which is
        /// how tRecBuffer calls it.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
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

        /// <summary>
        /// Cursor 1 is the first character; GetField subtracts 1 to get the Substring index.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        private string GetField(short fieldLength)
        {
            string fieldValue = string.Empty;
            try
            {
                // A cursor of -1 or 0 means nothing is left, so the empty default is returned.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Throws when fewer than fieldLength characters remain or when the input
                        // is null. The catch below handles both.
                        fieldValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // Example: for an 851-character record, after Filler the cursor is 356 +
                        // 496 = 852, which is over 851, so it becomes -1.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // A non-positive width takes everything from the cursor to the end.
                        fieldValue = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Marks the input as used up, so all later fields also come back empty instead of
                // reading out of step.
                _nextStartField = -1;
                return string.Empty;
            }
            return fieldValue;
        }

        /// <summary>
        /// Pads output shorter than smallestLength but never shortens longer output.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string currentRecord = string.Empty;
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    // For example, an empty build with smallestLength 851 yields 851 spaces.
                    currentRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    currentRecord = _recordToBuild;
                }
            }
            else
            {
                currentRecord = _recordToBuild;
            }
            return currentRecord;
        }
        #endregion
    }
}
