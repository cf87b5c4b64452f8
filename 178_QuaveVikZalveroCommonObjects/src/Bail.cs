/*
 * Holds a 25-field bail record as separate string properties and converts it to and from one
 * fixed-width 671-character line. The tRecBuffer getter walks the field table (tFieldName,
 * tFieldLength, tGetFieldValue) in index order. It pads each value to its width and appends it to
 * a shared build buffer. The setter walks the same table, slicing consecutive pieces from a shared
 * read cursor and passing each to the matching property setter through tSetFieldValue. Every
 * property setter cuts values to the field width, then pads or trims them according to
 * AutoTrimFields. tClone copies another instance by re-parsing its whole record text.
 */
using System;
using System.Reflection;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// The index order, widths and start offsets in the lookup methods must agree. Each field
    /// starts at the sum of the widths before it, and all 25 widths add up to _fixedRecordLength,
    /// 671.
    /// </summary>
    [Serializable]
    public class Bail : System.IDisposable, IZalveroCommonObject
    {

        #region Private Fields

        /// <summary>
        /// Set by Dispose; once true, later Dispose calls change nothing.
        /// </summary>
        private bool _disposed = false;
        /// <summary>
        /// When false, values shorter than their width are stored right-padded with spaces; when
        /// true, they are stored trimmed. Changing it through AutoTrimFields re-applies the mode to
        /// the values already held.
        /// </summary>
        private bool _autoTrimFields = false;
        /// <summary>
        /// _recordToSplit and _nextStartField are the parse state shared by PrepGetField and
        /// GetField. They hold the text being read and a 1-based cursor to its next unread
        /// character, or -1 once the end is reached or a read has failed.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// A short, so offsets must stay below 32767; the 671-character layout is well inside that.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Build buffer filled by PrepAddToRecord and AddToRecord during the tRecBuffer getter,
        /// then passed to GetRecord.
        /// </summary>
        private string _recordToBuild;
        /// <summary>
        /// Equals the sum of the 25 widths in tFieldLength, so a build with every field at full
        /// width needs no padding from GetRecord.
        /// </summary>
        private short _fixedRecordLength = 671;
        /// <summary>
        /// Loop bound for tRecBuffer and tClearRec; it must match the indexes 0 to 24 handled by
        /// the field lookup methods.
        /// </summary>
        private int _fieldCount = 25;
        /// <summary>
        /// Backing values, one per field index; they start as empty strings, not padded, until a
        /// setter or a parse runs.
        /// </summary>
        private string _autoBailId = string.Empty;
        private string _origAgencyCode = string.Empty;
        private string _courtCode = string.Empty;
        private string _bailSetDate = string.Empty;
        private string _bailSetTime = string.Empty;
        private string _bailSetByID = string.Empty;
        private string _bailSetByDesc = string.Empty;
        private string _bailSetMethod = string.Empty;
        private string _adminFee = string.Empty;
        private string _totalBailPaid = string.Empty;
        private string _bailDescription = string.Empty;
        private string _bailComment = string.Empty;
        private string _prosecutorFirstName = string.Empty;
        private string _prosecutorMiddleName = string.Empty;
        private string _prosecutorLastName = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _bailPaidYN = string.Empty;
        private string _realBailId = string.Empty;
        private string _courtRefBailDocketSeq = string.Empty;
        private string _modifiedID = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdID = string.Empty;
        private string _filler = string.Empty;

        #endregion

        #region Public Properties

        /// <summary>
        ///  Allows calls to the class to automatically trim off leading and trailing spaces
        ///  from string fields
        /// </summary>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                // The flag is set before the round trip below so that the re-parse applies the new
                // mode.
                _autoTrimFields = value;
                // Reading tRecBuffer builds the padded record from the current values, and writing
                // it back re-splits it, so every field passes through its property setter again.
                // With trimming turned on, a CourtCode held as "AB" plus eight spaces becomes
                // "AB"; turning it off pads it back to ten characters.
                this.tRecBuffer = this.tRecBuffer;
            }
        }

        /// <summary>
        /// Fixed at 25; there is no setter.
        /// </summary>
        public int tFieldCount
        {
            get { return _fieldCount; }
        }

        /// <summary>
        /// Passed to GetRecord as a minimum length only, since GetRecord never shortens a longer
        /// build.
        /// </summary>
        public short tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

        public string tRecBuffer
        {
            get
            {
                // Empties the build buffer first, because it is an instance field that still holds
                // the previous build.
                this.PrepAddToRecord();
                for (short counter = 0; counter <= this.tFieldCount - 1; counter++)
                {
                    // No name in tFieldName is VarPortion, so each field takes the first branch.
                    // It is padded to its width here and appended with -1, which tells AddToRecord
                    // not to pad again. A field with that name would be appended unpadded.
                    if (tFieldName(counter) != "VarPortion")
                        this.AddToRecord(tGetFieldValue(counter).PadRight(tFieldLength(counter)), -1);
                    else if (tFieldName(counter) == "VarPortion")
                        this.AddToRecord(tGetFieldValue(counter), -1);
                }
                // With every field at full width the build is exactly 671 characters, including
                // trimmed values, which the PadRight above restores to width.
                return this.GetRecord(this.tFixedRecLen);
            }
            set
            {
                // Resets the cursor to the first character; the loop then reads fields strictly in
                // index order, each starting where the previous one ended.
                this.PrepGetField(value);
                for (short counter = 0; counter <= this.tFieldCount - 1; counter++)
                {
                    // If the text runs short, the field that would cross its end and every later
                    // field get an empty string, which the setter pads or leaves empty. For a
                    // 100-character record, fields 0 to 8 fill positions 0 to 94; TotalBailPaid
                    // needs positions 95 to 106, so that read fails. Characters 95 to 99 are
                    // dropped, and fields 9 to 24 come out empty. A null record makes the first
                    // read fail the same way.
                    if (tFieldName(counter) != "VarPortion")
                        this.tSetFieldValue(counter, this.GetField(tFieldLength(counter)));
                    else if (tFieldName(counter) == "VarPortion")
                        this.tSetFieldValue(counter, this.GetField(-1));
                }
            }
        }
        //Property: AutoBailId
        public string AutoBailId
        {
            get { return _autoBailId; }
            set
            {
                // Values longer than 4 are cut to their first 4 characters and kept untrimmed even
                // when AutoTrimFields is on. Shorter values go through GetAutoTrimmedField. A null
                // value throws here on value.Length. The other property setters follow the same
                // pattern with their own widths.
                if (value.Length > 4)
                    _autoBailId = value.Substring(0, 4);
                else
                    _autoBailId = GetAutoTrimmedField(value, 4);
            }
        }
        //Property: OrigAgencyCode
        public string OrigAgencyCode
        {
            get { return _origAgencyCode; }
            set
            {
                if (value.Length > 10)
                    _origAgencyCode = value.Substring(0, 10);
                else
                    _origAgencyCode = GetAutoTrimmedField(value, 10);
            }
        }
        //Property: CourtCode
        public string CourtCode
        {
            get { return _courtCode; }
            set
            {
                if (value.Length > 10)
                    _courtCode = value.Substring(0, 10);
                else
                    _courtCode = GetAutoTrimmedField(value, 10);
            }
        }
        //Property: BailSetDate
        public string BailSetDate
        {
            get { return _bailSetDate; }
            set
            {
                // The 8-character width must match tFieldLength(3). If the setter allowed more
                // than tFieldLength, the getter's PadRight would not cut the extra, and every
                // later field in the built record would shift.
                if (value.Length > 8)
                    _bailSetDate = value.Substring(0, 8);
                else
                    _bailSetDate = GetAutoTrimmedField(value, 8);
            }
        }
        //Property: BailSetTime
        public string BailSetTime
        {
            get { return _bailSetTime; }
            set
            {
                if (value.Length > 4)
                    _bailSetTime = value.Substring(0, 4);
                else
                    _bailSetTime = GetAutoTrimmedField(value, 4);
            }
        }
        //Property: BailSetByID
        public string BailSetByID
        {
            get { return _bailSetByID; }
            set
            {
                if (value.Length > 7)
                    _bailSetByID = value.Substring(0, 7);
                else
                    _bailSetByID = GetAutoTrimmedField(value, 7);
            }
        }
        //Property: BailSetByDesc
        public string BailSetByDesc
        {
            get { return _bailSetByDesc; }
            set
            {
                if (value.Length > 40)
                    _bailSetByDesc = value.Substring(0, 40);
                else
                    _bailSetByDesc = GetAutoTrimmedField(value, 40);
            }
        }
        //Property: BailSetMethod
        public string BailSetMethod
        {
            get { return _bailSetMethod; }
            set
            {
                if (value.Length > 4)
                    _bailSetMethod = value.Substring(0, 4);
                else
                    _bailSetMethod = GetAutoTrimmedField(value, 4);
            }
        }
        //Property: AdminFee
        public string AdminFee
        {
            get { return _adminFee; }
            set
            {
                if (value.Length > 8)
                    _adminFee = value.Substring(0, 8);
                else
                    _adminFee = GetAutoTrimmedField(value, 8);
            }
        }

        //Property: TotalBailPaid
        public string TotalBailPaid
        {
            get { return _totalBailPaid; }
            set
            {
                if (value.Length > 12)
                    _totalBailPaid = value.Substring(0, 12);
                else
                    _totalBailPaid = GetAutoTrimmedField(value, 12);
            }
        }
        //Property: BailDescription
        public string BailDescription
        {
            get { return _bailDescription; }
            set
            {
                // The widest field, 200 characters, spanning offsets 107 to 306 of the record.
                if (value.Length > 200)
                    _bailDescription = value.Substring(0, 200);
                else
                    _bailDescription = GetAutoTrimmedField(value, 200);
            }
        }
        //Property: BailComment
        public string BailComment
        {
            get { return _bailComment; }
            set
            {
                if (value.Length > 120)
                    _bailComment = value.Substring(0, 120);
                else
                    _bailComment = GetAutoTrimmedField(value, 120);
            }
        }
        //Property: ProsecutorFirstName
        public string ProsecutorFirstName
        {
            get { return _prosecutorFirstName; }
            set
            {
                if (value.Length > 14)
                    _prosecutorFirstName = value.Substring(0, 14);
                else
                    _prosecutorFirstName = GetAutoTrimmedField(value, 14);
            }
        }
        //Property: ProsecutorMiddleName
        public string ProsecutorMiddleName
        {
            get { return _prosecutorMiddleName; }
            set
            {
                if (value.Length > 14)
                    _prosecutorMiddleName = value.Substring(0, 14);
                else
                    _prosecutorMiddleName = GetAutoTrimmedField(value, 14);
            }
        }
        //Property: ProsecutorLastName
        public string ProsecutorLastName
        {
            get { return _prosecutorLastName; }
            set
            {
                if (value.Length > 20)
                    _prosecutorLastName = value.Substring(0, 20);
                else
                    _prosecutorLastName = GetAutoTrimmedField(value, 20);
            }
        }
        //Property: ModifiedDate
        public string ModifiedDate
        {
            get { return _modifiedDate; }
            set
            {
                if (value.Length > 8)
                    _modifiedDate = value.Substring(0, 8);
                else
                    _modifiedDate = GetAutoTrimmedField(value, 8);
            }
        }
        //Property: ModifiedTime
        public string ModifiedTime
        {
            get { return _modifiedTime; }
            set
            {
                if (value.Length > 4)
                    _modifiedTime = value.Substring(0, 4);
                else
                    _modifiedTime = GetAutoTrimmedField(value, 4);
            }
        }
        //Property: BailPaidYN
        public string BailPaidYN
        {
            get { return _bailPaidYN; }
            set
            {
                // A one-character field: anything longer keeps only its first character, and an
                // empty value becomes a single space unless trimming is on.
                if (value.Length > 1)
                    _bailPaidYN = value.Substring(0, 1);
                else
                    _bailPaidYN = GetAutoTrimmedField(value, 1);
            }
        }
        //Property: RealBailId
        public string RealBailId
        {
            get { return _realBailId; }
            set
            {
                if (value.Length > 4)
                    _realBailId = value.Substring(0, 4);
                else
                    _realBailId = GetAutoTrimmedField(value, 4);
            }
        }
        //Property: CourtRefBailDocketSeq
        public string CourtRefBailDocketSeq
        {
            get { return _courtRefBailDocketSeq; }
            set
            {
                if (value.Length > 4)
                    _courtRefBailDocketSeq = value.Substring(0, 4);
                else
                    _courtRefBailDocketSeq = GetAutoTrimmedField(value, 4);
            }
        }
        //Property: ModifiedID
        public string ModifiedID
        {
            get { return _modifiedID; }
            set
            {
                if (value.Length > 7)
                    _modifiedID = value.Substring(0, 7);
                else
                    _modifiedID = GetAutoTrimmedField(value, 7);
            }
        }
        //Property: CreatedDate
        public string CreatedDate
        {
            get { return _createdDate; }
            set
            {
                if (value.Length > 8)
                    _createdDate = value.Substring(0, 8);
                else
                    _createdDate = GetAutoTrimmedField(value, 8);
            }
        }
        //Property: CreatedTime
        public string CreatedTime
        {
            get { return _createdTime; }
            set
            {
                if (value.Length > 4)
                    _createdTime = value.Substring(0, 4);
                else
                    _createdTime = GetAutoTrimmedField(value, 4);
            }
        }
        //Property: CreatedID
        public string CreatedID
        {
            get { return _createdID; }
            set
            {
                if (value.Length > 7)
                    _createdID = value.Substring(0, 7);
                else
                    _createdID = GetAutoTrimmedField(value, 7);
            }
        }
        //Property: Filler
        public string Filler
        {
            get { return _filler; }
            set
            {
                // Last field, at offset 522; 522 + 149 gives the 671-character record length.
                if (value.Length > 149)
                    _filler = value.Substring(0, 149);
                else
                    _filler = GetAutoTrimmedField(value, 149);
            }
        }
        #endregion

        #region Constructor

        /// <summary>
        /// Fields start as empty strings, so until something is assigned, the built record consists
        /// of spaces only.
        /// </summary>
        public Bail() { }

        #endregion

        #region Dispose

        public void Dispose()
        {
            // Dispose(true) only marks the instance disposed; GC.SuppressFinalize tells the
            // runtime not to run a finalizer for it.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            // The check makes repeat calls pass through without change.
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        #endregion

        #region Public Interface

        #region Field Methods

        public string tFieldName(short fieldNumber)
        {
            // Maps a 0-based field index to its property name; any index outside 0 to 24 yields an
            // empty string.
            switch (fieldNumber)
            {
                case 0:
                    return "AutoBailId";
                case 1:
                    return "OrigAgencyCode";
                case 2:
                    return "CourtCode";
                case 3:
                    return "BailSetDate";
                case 4:
                    return "BailSetTime";
                case 5:
                    return "BailSetByID";
                case 6:
                    return "BailSetByDesc";
                case 7:
                    return "BailSetMethod";
                case 8:
                    return "AdminFee";
                case 9:
                    return "TotalBailPaid";
                case 10:
                    return "BailDescription";
                case 11:
                    return "BailComment";
                case 12:
                    return "ProsecutorFirstName";
                case 13:
                    return "ProsecutorMiddleName";
                case 14:
                    return "ProsecutorLastName";
                case 15:
                    return "ModifiedDate";
                case 16:
                    return "ModifiedTime";
                case 17:
                    return "BailPaidYN";
                case 18:
                    return "RealBailId";
                case 19:
                    return "CourtRefBailDocketSeq";
                case 20:
                    return "ModifiedID";
                case 21:
                    return "CreatedDate";
                case 22:
                    return "CreatedTime";
                case 23:
                    return "CreatedID";
                case 24:
                    return "Filler";
                default:
                    return string.Empty;
            }
        }

        public short tFieldByName(string fieldName)
        {
            // Inverse of tFieldName. The comparison is exact and case-sensitive, and an unknown
            // name returns -1. Passed on to the other index methods, -1 gives an empty value, a
            // zero length, offset 0 or no change.
            switch (fieldName)
            {
                case "AutoBailId":
                    return 0;
                case "OrigAgencyCode":
                    return 1;
                case "CourtCode":
                    return 2;
                case "BailSetDate":
                    return 3;
                case "BailSetTime":
                    return 4;
                case "BailSetByID":
                    return 5;
                case "BailSetByDesc":
                    return 6;
                case "BailSetMethod":
                    return 7;
                case "AdminFee":
                    return 8;
                case "TotalBailPaid":
                    return 9;
                case "BailDescription":
                    return 10;
                case "BailComment":
                    return 11;
                case "ProsecutorFirstName":
                    return 12;
                case "ProsecutorMiddleName":
                    return 13;
                case "ProsecutorLastName":
                    return 14;
                case "ModifiedDate":
                    return 15;
                case "ModifiedTime":
                    return 16;
                case "BailPaidYN":
                    return 17;
                case "RealBailId":
                    return 18;
                case "CourtRefBailDocketSeq":
                    return 19;
                case "ModifiedID":
                    return 20;
                case "CreatedDate":
                    return 21;
                case "CreatedTime":
                    return 22;
                case "CreatedID":
                    return 23;
                case "Filler":
                    return 24;
                default:
                    return -1;
            }
        }

        public short tFieldStartPosition(short fieldNumber)
        {
            // Returns the 0-based offset of a field, the running sum of the widths before it. For
            // example, BailDescription (10) starts at 107 and is 200 wide, so BailComment (11)
            // starts at 307. An unknown index also returns 0, the same as field 0. tRecBuffer does
            // not read this table; it relies on fields following each other in index order.
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 4;
                case 2:
                    return 14;
                case 3:
                    return 24;
                case 4:
                    return 32;
                case 5:
                    return 36;
                case 6:
                    return 43;
                case 7:
                    return 83;
                case 8:
                    return 87;
                case 9:
                    return 95;
                case 10:
                    return 107;
                case 11:
                    return 307;
                case 12:
                    return 427;
                case 13:
                    return 441;
                case 14:
                    return 455;
                case 15:
                    return 475;
                case 16:
                    return 483;
                case 17:
                    return 487;
                case 18:
                    return 488;
                case 19:
                    return 492;
                case 20:
                    return 496;
                case 21:
                    return 503;
                case 22:
                    return 511;
                case 23:
                    return 515;
                case 24:
                    return 522;
                default:
                    return 0;
            }
        }

        public short tFieldLength(short fieldNumber)
        {
            // These widths set both the padding in the build and the slice sizes in the parse; an
            // unknown index returns 0.
            switch (fieldNumber)
            {
                case 0:
                    return 4;
                case 1:
                    return 10;
                case 2:
                    return 10;
                case 3:
                    return 8;
                case 4:
                    return 4;
                case 5:
                    return 7;
                case 6:
                    return 40;
                case 7:
                    return 4;
                case 8:
                    return 8;
                case 9:
                    return 12;
                case 10:
                    return 200;
                case 11:
                    return 120;
                case 12:
                    return 14;
                case 13:
                    return 14;
                case 14:
                    return 20;
                case 15:
                    return 8;
                case 16:
                    return 4;
                case 17:
                    return 1;
                case 18:
                    return 4;
                case 19:
                    return 4;
                case 20:
                    return 7;
                case 21:
                    return 8;
                case 22:
                    return 4;
                case 23:
                    return 7;
                case 24:
                    return 149;
                default:
                    return 0;
            }
        }

        public string tGetFieldValue(short fieldNumber)
        {
            // Returns the value as stored, already cut to width and either padded or trimmed; an
            // unknown index gives an empty string.
            switch (fieldNumber)
            {
                case 0:
                    return this.AutoBailId;
                case 1:
                    return this.OrigAgencyCode;
                case 2:
                    return this.CourtCode;
                case 3:
                    return this.BailSetDate;
                case 4:
                    return this.BailSetTime;
                case 5:
                    return this.BailSetByID;
                case 6:
                    return this.BailSetByDesc;
                case 7:
                    return this.BailSetMethod;
                case 8:
                    return this.AdminFee;
                case 9:
                    return this.TotalBailPaid;
                case 10:
                    return this.BailDescription;
                case 11:
                    return this.BailComment;
                case 12:
                    return this.ProsecutorFirstName;
                case 13:
                    return this.ProsecutorMiddleName;
                case 14:
                    return this.ProsecutorLastName;
                case 15:
                    return this.ModifiedDate;
                case 16:
                    return this.ModifiedTime;
                case 17:
                    return this.BailPaidYN;
                case 18:
                    return this.RealBailId;
                case 19:
                    return this.CourtRefBailDocketSeq;
                case 20:
                    return this.ModifiedID;
                case 21:
                    return this.CreatedDate;
                case 22:
                    return this.CreatedTime;
                case 23:
                    return this.CreatedID;
                case 24:
                    return this.Filler;
                default:
                    return string.Empty;
            }
        }

        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // Assigns through the property setters so the width and trim rules apply; an unknown
            // index is ignored, and a null value throws in the setter.
            switch (fieldNumber)
            {
                case 0:
                    this.AutoBailId = fieldValue;
                    break;
                case 1:
                    this.OrigAgencyCode = fieldValue;
                    break;
                case 2:
                    this.CourtCode = fieldValue;
                    break;
                case 3:
                    this.BailSetDate = fieldValue;
                    break;
                case 4:
                    this.BailSetTime = fieldValue;
                    break;
                case 5:
                    this.BailSetByID = fieldValue;
                    break;
                case 6:
                    this.BailSetByDesc = fieldValue;
                    break;
                case 7:
                    this.BailSetMethod = fieldValue;
                    break;
                case 8:
                    this.AdminFee = fieldValue;
                    break;
                case 9:
                    this.TotalBailPaid = fieldValue;
                    break;
                case 10:
                    this.BailDescription = fieldValue;
                    break;
                case 11:
                    this.BailComment = fieldValue;
                    break;
                case 12:
                    this.ProsecutorFirstName = fieldValue;
                    break;
                case 13:
                    this.ProsecutorMiddleName = fieldValue;
                    break;
                case 14:
                    this.ProsecutorLastName = fieldValue;
                    break;
                case 15:
                    this.ModifiedDate = fieldValue;
                    break;
                case 16:
                    this.ModifiedTime = fieldValue;
                    break;
                case 17:
                    this.BailPaidYN = fieldValue;
                    break;
                case 18:
                    this.RealBailId = fieldValue;
                    break;
                case 19:
                    this.CourtRefBailDocketSeq = fieldValue;
                    break;
                case 20:
                    this.ModifiedID = fieldValue;
                    break;
                case 21:
                    this.CreatedDate = fieldValue;
                    break;
                case 22:
                    this.CreatedTime = fieldValue;
                    break;
                case 23:
                    this.CreatedID = fieldValue;
                    break;
                case 24:
                    this.Filler = fieldValue;
                    break;
            }
        }

        public void tClearRec()
        {
            // Each empty string becomes spaces of the field's width when trimming is off, or stays
            // empty when it is on.
            for (short counter = 0; counter <= tFieldCount - 1; counter++)
                this.tSetFieldValue(counter, string.Empty);
        }

        public void tClone(object sourceRecObj)
        {

            try
            {
                // A null source or an object of another type name clears this record by assigning
                // an empty string; its first read fails, so every field gets an empty value.
                if (sourceRecObj != null)
                {
                    // Only simple type names are compared. For a same-named type from another
                    // namespace, the GetValue call below throws, because the PropertyInfo belongs
                    // to this type.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // The source's record text is re-parsed here, so values pass through this
                        // instance's setters and take this instance's AutoTrimFields mode, not the
                        // source's.
                        this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                        this.tRecBuffer = string.Empty;
                }
                else
                    this.tRecBuffer = string.Empty;
            }
            catch
            {
                // Any exception during the copy leaves the record cleared the same way.
                this.tRecBuffer = string.Empty;
            }
        }

        #endregion

        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // Only reached for values no longer than the width. Trim removes leading and trailing
            // whitespace; otherwise PadRight fills with spaces, so "12" in the 8-wide AdminFee
            // becomes "12" followed by six spaces.
            if (_autoTrimFields)
                return fieldValue.Trim();

            return fieldValue.PadRight(fieldLength);
        }

        private void PrepAddToRecord()
        {
            // Must run before a series of AddToRecord calls, since the buffer accumulates across
            // them.
            _recordToBuild = string.Empty;
        }

        private void AddToRecord(string field, short fieldLength)
        {
            // A positive length pads the piece first; zero or negative, as tRecBuffer passes,
            // appends it unchanged.
            if (fieldLength > 0)
                _recordToBuild = _recordToBuild + field.PadRight(fieldLength);
            else
                _recordToBuild = _recordToBuild + field;
        }

        private void PrepGetField(string entireRecord)
        {
            // Must come before the GetField calls of a parse. The cursor is 1-based, hence the -1
            // in each Substring.
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        private string GetField(short fieldLength)
        {
            string retVal = string.Empty;
            try
            {
                // A cursor of -1 means the end was reached or an earlier read failed; every
                // further read returns an empty string without touching the text.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Throws when fewer than fieldLength characters remain or the text is
                        // null; the catch turns that into an empty field and ends the parse.
                        retVal = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        // After the last field of a 671-character record the cursor is 672, past
                        // the end, so it is closed at -1.
                        if (_nextStartField > _recordToSplit.Length)
                            _nextStartField = -1;
                    }
                    else
                    {
                        // A non-positive length takes everything from the cursor to the end and
                        // closes the cursor.
                        retVal = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                _nextStartField = -1;
                return string.Empty;
            }

            return retVal;
        }

        private string GetRecord(short smallestLength)
        {
            string retVal = string.Empty;

            // A build shorter than smallestLength is padded up to it; a build of that length or
            // longer is returned as is. The Substring after PadRight keeps exactly smallestLength
            // characters.
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                    retVal = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                else
                    retVal = _recordToBuild;
            }
            else
            {
                retVal = _recordToBuild;
            }

            return retVal;
        }

        #endregion
    }
}
