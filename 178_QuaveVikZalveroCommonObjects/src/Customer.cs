/*
 * Maps a 297-character fixed-width text record of 35 fields to and from one string property per
 * field. Each field has a number from 0 to 34, and the tFieldName, tFieldByName,
 * tFieldStartPosition, tFieldLength, tGetFieldValue and tSetFieldValue switches all use that same
 * numbering, so they must change together. Reading tRecBuffer joins the fields in number order,
 * each padded to its width. Writing tRecBuffer walks the string with a cursor and passes each
 * slice to the matching property setter. Every setter cuts over-long values to the field width,
 * then pads or trims shorter ones according to AutoTrimFields. Building and splitting use shared
 * instance fields, so overlapping calls on one object would share the same buffer and cursor.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// The class holds only strings, numbers and flags, so binary serialization keeps the field
    /// values, the trim mode and the scratch buffers that tRecBuffer uses.
    /// </summary>
    [Serializable()]
    public class Customer : IDisposable, IZalveroCommonObject
    {
        // The fixed-length record is 297 bytes long
        private short _fixedRecordLength = 297;

        // There are 35 fields in the record
        private int _fieldCount = 35;

        /// <summary>
        /// This is false by default, so a new object pads stored values to full width until
        /// AutoTrimFields is set to true.
        /// </summary>
        private bool _autoTrimFields;

        #region Global Data
        /// <summary>
        /// Dispose sets this flag once, and later calls see it and do nothing.
        /// </summary>
        private bool _disposed = false;
        /// <summary>
        /// This holds the record being parsed by the tRecBuffer setter. PrepGetField stores it and
        /// GetField slices it.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// This is the one-based position of the next character GetField will read. A value of -1
        /// means the record is used up or a read failed, and every later GetField call then returns
        /// an empty string.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// This gathers the record while the tRecBuffer getter runs. PrepAddToRecord empties it,
        /// AddToRecord appends to it, and GetRecord returns it.
        /// </summary>
        private string _recordToBuild;
        #endregion

        #region Object Data Members

        /// <summary>
        /// Each backing field holds its value as its setter left it: never longer than the field
        /// width, and padded with spaces to that width unless auto-trim was on when it was set. All
        /// start as empty strings, so a new object returns "" from every property, but the
        /// tRecBuffer getter still pads each one to width.
        /// </summary>
        private string _vendorID = string.Empty;
        private string _vendorName = string.Empty;
        private string _vendorStreetNum = string.Empty;
        private string _vendorStreetName = string.Empty;
        private string _vendorStreetSuffix = string.Empty;
        private string _vendorAptNum = string.Empty;
        private string _vendorJur = string.Empty;
        private string _vendorCity = string.Empty;
        private string _vendorState = string.Empty;
        private string _vendorZip = string.Empty;
        private string _vendorPhone = string.Empty;
        private string _vendorExt = string.Empty;
        private string _vendorContact = string.Empty;
        private string _vendorAccountTypeVDB = string.Empty;
        private string _vendorPOBox = string.Empty;
        private string _vendorActiveInactive = string.Empty;
        private string _excludeAdminFee = string.Empty;
        private string _excludeOtherFee = string.Empty;
        private string _cashOnlyYN = string.Empty;
        private string _cashOnlySetDate = string.Empty;
        private string _cashOnlySetTime = string.Empty;
        private string _cashOnlySetID = string.Empty;
        private string _delinquentYN = string.Empty;
        private string _delinquentSetDate = string.Empty;
        private string _delinquentSetTime = string.Empty;
        private string _delinquentSetID = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdID = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _vendorStreetPreDir = string.Empty;
        private string _vendorStreetPostDir = string.Empty;
        /// <summary>
        /// Filler is the last field and covers offsets 283 to 296, which closes the record at 297
        /// characters.
        /// </summary>
        private string _filler = string.Empty;

        #endregion

        #region AutoTrim
        // By default, non-variable length fields are padded with spaces when updated.
        // If a field's value is updated with a string that is too long, the field
        // is filled (without padding). For example, if the field length is 7 and a
        // seven-character string is put in the field, then it becomes seven characters.
        // If the field length is 7 and a string that is 25 characters is put into the field,
        // then the field is filled and is 7 characters.
        //
        // Setting AutoTrimFields = true makes the properties behave like most normal
        // applications - i.e., the value allowed into each field is trimmed instead of padded.
        // A field that is length 7 and is updated with seven characters are the seven
        // characters, and a field that is length 7 and is updated with 25 characters 
        // is still cut to the first 7 characters.
        // 
        // Be careful when making data request - if you do not want any fields padded when
        // making the data request, you should set this property to true. This will ensure
        // that no trailing padding is on the end of the value.
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                // The flag must be stored before the round trip below, because the setters that
                // run during the re-parse read _autoTrimFields to choose between padding and
                // trimming.
                _autoTrimFields = value;

                // This will convert existing fields into new format.
                this.tRecBuffer = this.tRecBuffer;
            }
        }
        #endregion

        #region Object Properties
        public int tFieldCount
        {
            get { return _fieldCount; }
        }

        public short tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

        /// <summary>
        /// The getter turns all 35 fields into one record string. The setter splits a record string
        /// back into the fields, using the widths from tFieldLength in field-number order.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                string retVal = string.Empty;
                // This empties the build buffer first, so text from an earlier read of this
                // property is not carried into the new record.
                this.PrepAddToRecord();
                for (short i = 0; i <= (this.tFieldCount - 1); i++)
                {
                    // None of the 35 names returned by tFieldName is "VarPortion", so every field
                    // here takes the fixed-width branch. The other branch would append a value as
                    // it stands, without padding.
                    if (this.tFieldName(i) != "VarPortion")
                    {
                        // Values are padded here even when auto-trim stores them trimmed, so each
                        // field fills exactly its width and later fields stay at their offsets.
                        // For example, VendorID "A12" is written as "A12    ". The -1 tells
                        // AddToRecord not to pad a second time.
                        this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
                    }
                    else if (this.tFieldName(i) == "VarPortion")
                    {
                        this.AddToRecord(this.tGetFieldValue(i), -1);
                    }
                }
                // Setters never store a value longer than its width, so the padded pieces add up
                // to 297 characters. GetRecord pads a shorter result to 297 and returns a longer
                // one as it stands.
                retVal = this.GetRecord(this.tFixedRecLen);
                return retVal;
            }
            set
            {
                // This resets the cursor to position 1 before the loop. Without it, a second
                // assignment would carry on from where the last parse stopped.
                this.PrepGetField(value);
                for (short i = 0; i <= (this.tFieldCount - 1); i++)
                {
                    if (this.tFieldName(i) != "VarPortion")
                    {
                        // Slices are taken in field-number order, so the widths alone place each
                        // field. In a 297-character record, VendorID is characters 0 to 6 and
                        // VendorName is 7 to 51. For a 100-character record, fields 0 to 6 are
                        // filled; the VendorCity read at offset 95 runs past the end, so it and
                        // every later field get "". A null or empty value makes the first read
                        // fail, so every field gets "". Each slice then goes through its property
                        // setter, which pads or trims it.
                        this.tSetFieldValue(i, this.GetField(this.tFieldLength(i)));
                    }
                    else if (this.tFieldName(i) == "VarPortion")
                    {
                        this.tSetFieldValue(i, this.GetField(-1));
                    }
                }
            }
        }

        /// <summary>
        /// Every setter reads value.Length first, so assigning null throws NullReferenceException.
        /// </summary>
        public string VendorID
        {
            get { return _vendorID; }
            set
            {
                // A value longer than 7 is cut to its first 7 characters and is not trimmed, even
                // with auto-trim on. So "  ABCDEFGH" is stored as "  ABCDE", with the leading
                // spaces kept. Values of 7 characters or fewer go to GetAutoTrimmedField.
                if (value.Length > 7) { _vendorID = value.Substring(0, 7); }
                else
                {
                    _vendorID = GetAutoTrimmedField(value, 7);
                }
            }
        }

        /// <summary>
        /// This is the widest field, 45 characters at offsets 7 to 51. A 50-character name keeps
        /// only its first 45 characters.
        /// </summary>
        public string VendorName
        {
            get { return _vendorName; }
            set
            {
                if (value.Length > 45) { _vendorName = value.Substring(0, 45); }
                else
                {
                    _vendorName = GetAutoTrimmedField(value, 45);
                }
            }
        }

        /// <summary>
        /// This field is 6 characters at offsets 52 to 57. With auto-trim off, "12" is stored as
        /// "12" followed by four spaces.
        /// </summary>
        public string VendorStreetNum
        {
            get { return _vendorStreetNum; }
            set
            {
                if (value.Length > 6) { _vendorStreetNum = value.Substring(0, 6); }
                else
                {
                    _vendorStreetNum = GetAutoTrimmedField(value, 6);
                }
            }
        }

        /// <summary>
        /// This field is 25 characters at offsets 58 to 82, the same width as VendorCity.
        /// </summary>
        public string VendorStreetName
        {
            get { return _vendorStreetName; }
            set
            {
                if (value.Length > 25) { _vendorStreetName = value.Substring(0, 25); }
                else
                {
                    _vendorStreetName = GetAutoTrimmedField(value, 25);
                }
            }
        }

        public string VendorStreetSuffix
        {
            get { return _vendorStreetSuffix; }
            set
            {
                if (value.Length > 4) { _vendorStreetSuffix = value.Substring(0, 4); }
                else
                {
                    _vendorStreetSuffix = GetAutoTrimmedField(value, 4);
                }
            }
        }

        public string VendorAptNum
        {
            get { return _vendorAptNum; }
            set
            {
                if (value.Length > 5) { _vendorAptNum = value.Substring(0, 5); }
                else
                {
                    _vendorAptNum = GetAutoTrimmedField(value, 5);
                }
            }
        }

        /// <summary>
        /// This field is 3 characters at offsets 92 to 94. A record that ends right after this
        /// field still parses without an exception; see GetField.
        /// </summary>
        public string VendorJur
        {
            get { return _vendorJur; }
            set
            {
                if (value.Length > 3) { _vendorJur = value.Substring(0, 3); }
                else
                {
                    _vendorJur = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// This field is 25 characters at offsets 95 to 119. It is the first field lost when a
        /// record is shorter than 120 characters.
        /// </summary>
        public string VendorCity
        {
            get { return _vendorCity; }
            set
            {
                if (value.Length > 25) { _vendorCity = value.Substring(0, 25); }
                else
                {
                    _vendorCity = GetAutoTrimmedField(value, 25);
                }
            }
        }

        public string VendorState
        {
            get { return _vendorState; }
            set
            {
                if (value.Length > 2) { _vendorState = value.Substring(0, 2); }
                else
                {
                    _vendorState = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// This field is 10 characters at offsets 122 to 131.
        /// </summary>
        public string VendorZip
        {
            get { return _vendorZip; }
            set
            {
                if (value.Length > 10) { _vendorZip = value.Substring(0, 10); }
                else
                {
                    _vendorZip = GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// This field is 14 characters at offsets 132 to 145.
        /// </summary>
        public string VendorPhone
        {
            get { return _vendorPhone; }
            set
            {
                if (value.Length > 14) { _vendorPhone = value.Substring(0, 14); }
                else
                {
                    _vendorPhone = GetAutoTrimmedField(value, 14);
                }
            }
        }

        public string VendorExt
        {
            get { return _vendorExt; }
            set
            {
                if (value.Length > 6) { _vendorExt = value.Substring(0, 6); }
                else
                {
                    _vendorExt = GetAutoTrimmedField(value, 6);
                }
            }
        }

        /// <summary>
        /// This field is 35 characters at offsets 152 to 186.
        /// </summary>
        public string VendorContact
        {
            get { return _vendorContact; }
            set
            {
                if (value.Length > 35) { _vendorContact = value.Substring(0, 35); }
                else
                {
                    _vendorContact = GetAutoTrimmedField(value, 35);
                }
            }
        }

        /// <summary>
        /// This is a one-character field at offset 187. A longer value keeps only its first
        /// character, so "Yes" becomes "Y". An empty value becomes one space with auto-trim off,
        /// and "" with it on.
        /// </summary>
        public string VendorAccountTypeVDB
        {
            get { return _vendorAccountTypeVDB; }
            set
            {
                if (value.Length > 1) { _vendorAccountTypeVDB = value.Substring(0, 1); }
                else
                {
                    _vendorAccountTypeVDB = GetAutoTrimmedField(value, 1);
                }
            }
        }
        public string VendorPOBox
        {
            get { return _vendorPOBox; }
            set
            {
                if (value.Length > 10) { _vendorPOBox = value.Substring(0, 10); }
                else
                {
                    _vendorPOBox = GetAutoTrimmedField(value, 10);
                }
            }
        }
        /// <summary>
        /// This is a one-character field at offset 198, right after the 10-character VendorPOBox at
        /// 188 to 197.
        /// </summary>
        public string VendorActiveInactive
        {
            get { return _vendorActiveInactive; }
            set
            {
                if (value.Length > 1) { _vendorActiveInactive = value.Substring(0, 1); }
                else
                {
                    _vendorActiveInactive = GetAutoTrimmedField(value, 1);
                }
            }
        }
        public string ExcludeAdminFee
        {
            get { return _excludeAdminFee; }
            set
            {
                if (value.Length > 1) { _excludeAdminFee = value.Substring(0, 1); }
                else
                {
                    _excludeAdminFee = GetAutoTrimmedField(value, 1);
                }
            }
        }
        public string ExcludeOtherFee
        {
            get { return _excludeOtherFee; }
            set
            {
                if (value.Length > 1) { _excludeOtherFee = value.Substring(0, 1); }
                else
                {
                    _excludeOtherFee = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// CashOnlyYN starts a group of four fields: flag, date, time and ID, at offsets 201 to
        /// 220. The Delinquent, Created and Modified groups repeat the same 8, 4 and 7 widths.
        /// </summary>
        public string CashOnlyYN
        {
            get { return _cashOnlyYN; }
            set
            {
                if (value.Length > 1) { _cashOnlyYN = value.Substring(0, 1); }
                else
                {
                    _cashOnlyYN = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// This field is 8 characters at offsets 202 to 209. No check is made on the content, only
        /// on the length.
        /// </summary>
        public string CashOnlySetDate
        {
            get { return _cashOnlySetDate; }
            set
            {
                if (value.Length > 8) { _cashOnlySetDate = value.Substring(0, 8); }
                else
                {
                    _cashOnlySetDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        /// <summary>
        /// This field is 4 characters at offsets 210 to 213.
        /// </summary>
        public string CashOnlySetTime
        {
            get { return _cashOnlySetTime; }
            set
            {
                if (value.Length > 4) { _cashOnlySetTime = value.Substring(0, 4); }
                else
                {
                    _cashOnlySetTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        public string CashOnlySetID
        {
            get { return _cashOnlySetID; }
            set
            {
                if (value.Length > 7) { _cashOnlySetID = value.Substring(0, 7); }
                else
                {
                    _cashOnlySetID = GetAutoTrimmedField(value, 7);
                }
            }
        }
        /// <summary>
        /// This is a one-character field at offset 221. It starts the Delinquent group, which fills
        /// offsets 221 to 240.
        /// </summary>
        public string DelinquentYN
        {
            get { return _delinquentYN; }
            set
            {
                if (value.Length > 1) { _delinquentYN = value.Substring(0, 1); }
                else
                {
                    _delinquentYN = GetAutoTrimmedField(value, 1);
                }
            }
        }
        public string DelinquentSetDate
        {
            get { return _delinquentSetDate; }
            set
            {
                if (value.Length > 8) { _delinquentSetDate = value.Substring(0, 8); }
                else
                {
                    _delinquentSetDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        public string DelinquentSetTime
        {
            get { return _delinquentSetTime; }
            set
            {
                if (value.Length > 4) { _delinquentSetTime = value.Substring(0, 4); }
                else
                {
                    _delinquentSetTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        public string DelinquentSetID
        {
            get { return _delinquentSetID; }
            set
            {
                if (value.Length > 7) { _delinquentSetID = value.Substring(0, 7); }
                else
                {
                    _delinquentSetID = GetAutoTrimmedField(value, 7);
                }
            }
        }
        /// <summary>
        /// This field is 8 characters at offsets 241 to 248.
        /// </summary>
        public string CreatedDate
        {
            get { return _createdDate; }
            set
            {
                if (value.Length > 8) { _createdDate = value.Substring(0, 8); }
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
                if (value.Length > 4) { _createdTime = value.Substring(0, 4); }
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
                if (value.Length > 7) { _createdID = value.Substring(0, 7); }
                else
                {
                    _createdID = GetAutoTrimmedField(value, 7);
                }
            }
        }
        /// <summary>
        /// This field is 8 characters at offsets 260 to 267.
        /// </summary>
        public string ModifiedDate
        {
            get { return _modifiedDate; }
            set
            {
                if (value.Length > 8) { _modifiedDate = value.Substring(0, 8); }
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
                if (value.Length > 4) { _modifiedTime = value.Substring(0, 4); }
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
                if (value.Length > 7) { _modifiedID = value.Substring(0, 7); }
                else
                {
                    _modifiedID = GetAutoTrimmedField(value, 7);
                }
            }
        }
        /// <summary>
        /// This field is 2 characters at offsets 279 to 280, and VendorStreetPostDir follows at 281
        /// to 282.
        /// </summary>
        public string VendorStreetPreDir
        {
            get { return _vendorStreetPreDir; }
            set
            {
                if (value.Length > 2) { _vendorStreetPreDir = value.Substring(0, 2); }
                else
                {
                    _vendorStreetPreDir = GetAutoTrimmedField(value, 2);
                }
            }
        }
        public string VendorStreetPostDir
        {
            get { return _vendorStreetPostDir; }
            set
            {
                if (value.Length > 2) { _vendorStreetPostDir = value.Substring(0, 2); }
                else
                {
                    _vendorStreetPostDir = GetAutoTrimmedField(value, 2);
                }
            }
        }
        /// <summary>
        /// Filler is the last field, 14 characters at offsets 283 to 296. Its end sets the
        /// 297-character record length.
        /// </summary>
        public string Filler
        {
            get { return _filler; }
            set
            {
                if (value.Length > 14) { _filler = value.Substring(0, 14); }
                else
                {
                    _filler = GetAutoTrimmedField(value, 14);
                }
            }
        }
        #endregion

        #region Functions

        #region Dispose
        /// <summary>
        /// This only records that disposal happened. Properties and tRecBuffer keep working
        /// afterwards.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);

            System.GC.SuppressFinalize(this);
        }
        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }
        #endregion

        #region tFieldName
        /// <summary>
        /// This returns the property name for a field number. Numbers outside 0 to 34 return "".
        /// The tRecBuffer loops compare these names with "VarPortion".
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "VendorID";
                case 1:
                    return "VendorName";
                case 2:
                    return "VendorStreetNum";
                case 3:
                    return "VendorStreetName";
                case 4:
                    return "VendorStreetSuffix";
                case 5:
                    return "VendorAptNum";
                case 6:
                    return "VendorJur";
                case 7:
                    return "VendorCity";
                case 8:
                    return "VendorState";
                case 9:
                    return "VendorZip";
                case 10:
                    return "VendorPhone";
                case 11:
                    return "VendorExt";
                case 12:
                    return "VendorContact";
                case 13:
                    return "VendorAccountTypeVDB";
                case 14:
                    return "VendorPOBox";
                case 15:
                    return "VendorActiveInactive";
                case 16:
                    return "ExcludeAdminFee";
                case 17:
                    return "ExcludeOtherFee";
                case 18:
                    return "CashOnlyYN";
                case 19:
                    return "CashOnlySetDate";
                case 20:
                    return "CashOnlySetTime";
                case 21:
                    return "CashOnlySetID";
                case 22:
                    return "DelinquentYN";
                case 23:
                    return "DelinquentSetDate";
                case 24:
                    return "DelinquentSetTime";
                case 25:
                    return "DelinquentSetID";
                case 26:
                    return "CreatedDate";
                case 27:
                    return "CreatedTime";
                case 28:
                    return "CreatedID";
                case 29:
                    return "ModifiedDate";
                case 30:
                    return "ModifiedTime";
                case 31:
                    return "ModifiedID";
                case 32:
                    return "VendorStreetPreDir";
                case 33:
                    return "VendorStreetPostDir";
                case 34:
                    return "Filler";
                default:
                    return string.Empty;
            }
        }
        #endregion

        #region tFieldByName
        /// <summary>
        /// This is the inverse of tFieldName. The string switch matches case-sensitively, so
        /// "vendorid" returns -1, just like any unknown name.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "VendorID":
                    return 0;
                case "VendorName":
                    return 1;
                case "VendorStreetNum":
                    return 2;
                case "VendorStreetName":
                    return 3;
                case "VendorStreetSuffix":
                    return 4;
                case "VendorAptNum":
                    return 5;
                case "VendorJur":
                    return 6;
                case "VendorCity":
                    return 7;
                case "VendorState":
                    return 8;
                case "VendorZip":
                    return 9;
                case "VendorPhone":
                    return 10;
                case "VendorExt":
                    return 11;
                case "VendorContact":
                    return 12;
                case "VendorAccountTypeVDB":
                    return 13;
                case "VendorPOBox":
                    return 14;
                case "VendorActiveInactive":
                    return 15;
                case "ExcludeAdminFee":
                    return 16;
                case "ExcludeOtherFee":
                    return 17;
                case "CashOnlyYN":
                    return 18;
                case "CashOnlySetDate":
                    return 19;
                case "CashOnlySetTime":
                    return 20;
                case "CashOnlySetID":
                    return 21;
                case "DelinquentYN":
                    return 22;
                case "DelinquentSetDate":
                    return 23;
                case "DelinquentSetTime":
                    return 24;
                case "DelinquentSetID":
                    return 25;
                case "CreatedDate":
                    return 26;
                case "CreatedTime":
                    return 27;
                case "CreatedID":
                    return 28;
                case "ModifiedDate":
                    return 29;
                case "ModifiedTime":
                    return 30;
                case "ModifiedID":
                    return 31;
                case "VendorStreetPreDir":
                    return 32;
                case "VendorStreetPostDir":
                    return 33;
                case "Filler":
                    return 34;
                default:
                    return -1;
            }
        }
        #endregion

        #region tFieldStartPosition
        /// <summary>
        /// This gives the zero-based character offset of each field in the record. Each offset is
        /// the previous start plus the previous length from tFieldLength; for example,
        /// VendorStreetNum starts at 52, which is 7 + 45. The tRecBuffer parse uses only the
        /// lengths, so these offsets must be kept in step with tFieldLength by hand. Numbers
        /// outside 0 to 34 return 0, the same as field 0.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 7;
                case 2:
                    return 52;
                case 3:
                    return 58;
                case 4:
                    return 83;
                case 5:
                    return 87;
                case 6:
                    return 92;
                case 7:
                    return 95;
                case 8:
                    return 120;
                case 9:
                    return 122;
                case 10:
                    return 132;
                case 11:
                    return 146;
                case 12:
                    return 152;
                case 13:
                    return 187;
                case 14:
                    return 188;
                case 15:
                    return 198;
                case 16:
                    return 199;
                case 17:
                    return 200;
                case 18:
                    return 201;
                case 19:
                    return 202;
                case 20:
                    return 210;
                case 21:
                    return 214;
                case 22:
                    return 221;
                case 23:
                    return 222;
                case 24:
                    return 230;
                case 25:
                    return 234;
                case 26:
                    return 241;
                case 27:
                    return 249;
                case 28:
                    return 253;
                case 29:
                    return 260;
                case 30:
                    return 268;
                case 31:
                    return 272;
                case 32:
                    return 279;
                case 33:
                    return 281;
                case 34:
                    return 283;
                default:
                    return 0;
            }
        }
        #endregion

        #region tFieldLength
        /// <summary>
        /// This gives the width of each field. These widths must match the limits written into each
        /// property setter, because tRecBuffer pads and slices with these widths while the setters
        /// cut values with their own limits. Numbers outside 0 to 34 return 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 7;
                case 1:
                    return 45;
                case 2:
                    return 6;
                case 3:
                    return 25;
                case 4:
                    return 4;
                case 5:
                    return 5;
                case 6:
                    return 3;
                case 7:
                    return 25;
                case 8:
                    return 2;
                case 9:
                    return 10;
                case 10:
                    return 14;
                case 11:
                    return 6;
                case 12:
                    return 35;
                case 13:
                    return 1;
                case 14:
                    return 10;
                case 15:
                    return 1;
                case 16:
                    return 1;
                case 17:
                    return 1;
                case 18:
                    return 1;
                case 19:
                    return 8;
                case 20:
                    return 4;
                case 21:
                    return 7;
                case 22:
                    return 1;
                case 23:
                    return 8;
                case 24:
                    return 4;
                case 25:
                    return 7;
                case 26:
                    return 8;
                case 27:
                    return 4;
                case 28:
                    return 7;
                case 29:
                    return 8;
                case 30:
                    return 4;
                case 31:
                    return 7;
                case 32:
                    return 2;
                case 33:
                    return 2;
                case 34:
                    return 14;
                default:
                    return 0;
            }
        }
        #endregion

        #region tGetFieldValue
        /// <summary>
        /// Values are read through the properties, so they come back as stored, either padded or
        /// trimmed. Numbers outside 0 to 34 return "".
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return this.VendorID;
                case 1:
                    return this.VendorName;
                case 2:
                    return this.VendorStreetNum;
                case 3:
                    return this.VendorStreetName;
                case 4:
                    return this.VendorStreetSuffix;
                case 5:
                    return this.VendorAptNum;
                case 6:
                    return this.VendorJur;
                case 7:
                    return this.VendorCity;
                case 8:
                    return this.VendorState;
                case 9:
                    return this.VendorZip;
                case 10:
                    return this.VendorPhone;
                case 11:
                    return this.VendorExt;
                case 12:
                    return this.VendorContact;
                case 13:
                    return this.VendorAccountTypeVDB;
                case 14:
                    return this.VendorPOBox;
                case 15:
                    return this.VendorActiveInactive;
                case 16:
                    return this.ExcludeAdminFee;
                case 17:
                    return this.ExcludeOtherFee;
                case 18:
                    return this.CashOnlyYN;
                case 19:
                    return this.CashOnlySetDate;
                case 20:
                    return this.CashOnlySetTime;
                case 21:
                    return this.CashOnlySetID;
                case 22:
                    return this.DelinquentYN;
                case 23:
                    return this.DelinquentSetDate;
                case 24:
                    return this.DelinquentSetTime;
                case 25:
                    return this.DelinquentSetID;
                case 26:
                    return this.CreatedDate;
                case 27:
                    return this.CreatedTime;
                case 28:
                    return this.CreatedID;
                case 29:
                    return this.ModifiedDate;
                case 30:
                    return this.ModifiedTime;
                case 31:
                    return this.ModifiedID;
                case 32:
                    return this.VendorStreetPreDir;
                case 33:
                    return this.VendorStreetPostDir;
                case 34:
                    return this.Filler;
                default:
                    return string.Empty;
            }
        }
        #endregion

        #region tSetFieldValue
        /// <summary>
        /// Values are written through the property setters, so their cut, pad and trim rules apply.
        /// A null fieldValue throws from the setter. Numbers outside 0 to 34 match no case and
        /// change nothing.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    this.VendorID = fieldValue;

                    break;
                case 1:
                    this.VendorName = fieldValue;

                    break;
                case 2:
                    this.VendorStreetNum = fieldValue;

                    break;
                case 3:
                    this.VendorStreetName = fieldValue;

                    break;
                case 4:
                    this.VendorStreetSuffix = fieldValue;

                    break;
                case 5:
                    this.VendorAptNum = fieldValue;

                    break;
                case 6:
                    this.VendorJur = fieldValue;

                    break;
                case 7:
                    this.VendorCity = fieldValue;

                    break;
                case 8:
                    this.VendorState = fieldValue;

                    break;
                case 9:
                    this.VendorZip = fieldValue;

                    break;
                case 10:
                    this.VendorPhone = fieldValue;

                    break;
                case 11:
                    this.VendorExt = fieldValue;

                    break;
                case 12:
                    this.VendorContact = fieldValue;

                    break;
                case 13:
                    this.VendorAccountTypeVDB = fieldValue;

                    break;
                case 14:
                    this.VendorPOBox = fieldValue;

                    break;
                case 15:
                    this.VendorActiveInactive = fieldValue;

                    break;
                case 16:
                    this.ExcludeAdminFee = fieldValue;

                    break;
                case 17:
                    this.ExcludeOtherFee = fieldValue;

                    break;
                case 18:
                    this.CashOnlyYN = fieldValue;

                    break;
                case 19:
                    this.CashOnlySetDate = fieldValue;

                    break;
                case 20:
                    this.CashOnlySetTime = fieldValue;

                    break;
                case 21:
                    this.CashOnlySetID = fieldValue;

                    break;
                case 22:
                    this.DelinquentYN = fieldValue;

                    break;
                case 23:
                    this.DelinquentSetDate = fieldValue;

                    break;
                case 24:
                    this.DelinquentSetTime = fieldValue;

                    break;
                case 25:
                    this.DelinquentSetID = fieldValue;

                    break;
                case 26:
                    this.CreatedDate = fieldValue;

                    break;
                case 27:
                    this.CreatedTime = fieldValue;

                    break;
                case 28:
                    this.CreatedID = fieldValue;

                    break;
                case 29:
                    this.ModifiedDate = fieldValue;

                    break;
                case 30:
                    this.ModifiedTime = fieldValue;

                    break;
                case 31:
                    this.ModifiedID = fieldValue;

                    break;
                case 32:
                    this.VendorStreetPreDir = fieldValue;

                    break;
                case 33:
                    this.VendorStreetPostDir = fieldValue;

                    break;
                case 34:
                    this.Filler = fieldValue;

                    break;
            }
        }
        #endregion

        #region tClearRec
        /// <summary>
        /// Each field goes through its setter, so a cleared field becomes spaces of full width when
        /// auto-trim is off, and "" when it is on.
        /// </summary>
        public void tClearRec()
        {
            for (short i = 0; i <= (this.tFieldCount - 1); i++)
            {
                this.tSetFieldValue(i, string.Empty);
            }
        }
        #endregion

        #region tClone
        /// <summary>
        /// This copies another object's fields by reading its record string. A null source, a type
        /// mismatch or any exception leaves this object in the same state as tClearRec.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the simple type names are compared. A type with the same name from
                    // another namespace passes this test, but GetValue then throws because the
                    // PropertyInfo belongs to this type, and the catch clears the fields.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // The copy goes through the source's padded record string, so the fields
                        // are stored again under this object's AutoTrimFields setting, not the
                        // source's.
                        this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // Assigning an empty string makes the first GetField read fail, so every
                        // field is set to "" and then padded or trimmed by its setter.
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
                // This includes failures inside the source's tRecBuffer getter or inside this
                // object's parse. In every case the object is left cleared and nothing is thrown
                // to the caller.
                this.tRecBuffer = string.Empty;
            }
        }
        #endregion

        #region GetAutoTrimmedField
        /// <summary>
        /// Trim removes leading as well as trailing whitespace, so " 12" becomes "12". PadRight
        /// never shortens a string, so callers pass only values no longer than fieldLength. With
        /// auto-trim off, a 3-character value in a width-7 field gets 4 trailing spaces.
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
        #endregion

        #region PrepAddToRecord
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }
        #endregion

        #region AddToRecord
        /// <summary>
        /// A positive length pads the piece to that width before appending. The tRecBuffer getter
        /// passes -1 and pads the pieces itself, so they are appended as given.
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
        #endregion

        #region PrepGetField
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            // The cursor is one-based, so GetField subtracts 1 before each Substring call.
            _nextStartField = 1;
        }
        #endregion

        #region GetField
        private string GetField(short fieldLength)
        {
            string retVal = string.Empty;
            try
            {
                // Once the cursor is -1, calls return "" and do not touch the record.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Substring throws if the field runs past the end of the record, and the
                        // catch below handles that.
                        retVal = _recordToSplit.Substring((_nextStartField - 1), fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        // Reaching the end marks the record used up. In a 297-character record,
                        // the cursor is 298 after Filler. In a 95-character record, the cursor is
                        // 96 after VendorJur, so the remaining fields get "" without an exception.
                        if (_nextStartField > _recordToSplit.Length) { _nextStartField = -1; }
                    }
                    else
                    {
                        // A length of zero or less takes the rest of the record from the cursor on
                        // and ends the parse.
                        retVal = _recordToSplit.Substring((_nextStartField - 1));
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // This covers a record too short for the field and a null record, since Substring
                // on null throws. From here on, every remaining field reads "".
                _nextStartField = -1;
                return string.Empty;
            }
            return retVal;
        }
        #endregion

        #region GetRecord
        /// <summary>
        /// This pads a built record shorter than smallestLength with spaces and returns a longer
        /// record uncut. For example, a 290-character build gets 7 spaces and becomes 297
        /// characters, while a 300-character build is returned as it is.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string retVal = string.Empty;
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    // After PadRight the string is exactly smallestLength characters long, so the
                    // Substring keeps all of it.
                    retVal = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    retVal = _recordToBuild;
                }
            }
            else
            {
                retVal = _recordToBuild;
            }
            return retVal;
        }
        #endregion

        #endregion
    }
}
