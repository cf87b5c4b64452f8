/*
 * Maps one 501-character fixed-width text record of 35 fields onto string properties. Assigning
 * tRecBuffer parses a string into the fields, and reading it rebuilds the string from them. Five
 * parallel switch tables, keyed by field number 0 to 34, give each field's name, offset, width and
 * property. tRecBuffer walks these tables in field order, cutting or padding each slice to its
 * width. Every write goes through the property setters, whether it comes from parsing,
 * tSetFieldValue, tClearRec or tClone; the setters truncate to the field width and then pad or
 * trim according to AutoTrimFields. Parsing keeps a cursor in instance fields and building keeps a
 * growing string there, so each prep call must come before its per-field calls, as tRecBuffer
 * does.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Marked serializable, so the runtime's binary serializer copies every instance field,
    /// including the trim flag and the parse and build buffers, not only the field values.
    /// </summary>
    [SerializableAttribute]
    public class Occupant : IDisposable, IZalveroCommonObject
    {
        #region Private Fields

        /// <summary>
        /// Set by the first Dispose call so that later calls change nothing.
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// False by default, so until AutoTrimFields is set, every value stored through a setter is
        /// right-padded with spaces to its field width.
        /// </summary>
        private bool _autoTrimFields;
        /// <summary>
        /// Record width in characters; it equals the start of field 34 (414) plus its width (87),
        /// so a record built from the 35 fields fills it exactly.
        /// </summary>
        private short _fixedRecordLength = 501;
        /// <summary>
        /// Number of fields; tRecBuffer, tClearRec and every switch table use field numbers 0 to
        /// 34, so this must change together with all of them.
        /// </summary>
        private int _fieldCount = 35;

        /// <summary>
        /// Record being parsed, set by PrepGetField and read by GetField.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// One-based read cursor into _recordToSplit; GetField moves it forward by each field width
        /// and sets it to -1 once the record is used up or a read fails, after which every read
        /// yields an empty string.
        /// </summary>
        private short _nextStartField;

        /// <summary>
        /// Record under construction; PrepAddToRecord empties it, AddToRecord appends to it and
        /// GetRecord pads it to the fixed length.
        /// </summary>
        private string _recordToBuild;

        /// <summary>
        /// Backing values for the 35 fields. They start as empty strings, not padded to width, so a
        /// new object reports empty properties until something is assigned, while tRecBuffer still
        /// pads them to spaces on output.
        /// </summary>
        private string _incidentNum = string.Empty;
        private string _exposureNum = string.Empty;
        private string _ownerBusiness = string.Empty;
        private string _ownerLastName = string.Empty;
        private string _ownerFirstName = string.Empty;
        private string _ownerMiddleName = string.Empty;
        private string _ownerNameQual = string.Empty;
        private string _ownerStreetNum = string.Empty;
        private string _ownerStreetName = string.Empty;
        private string _ownerStreetSuf = string.Empty;
        private string _ownerStreetApt = string.Empty;
        private string _ownerJur = string.Empty;
        private string _ownerCity = string.Empty;
        private string _ownerState = string.Empty;
        private string _ownerZip = string.Empty;
        private string _ownerPhone = string.Empty;
        private string _occupantBusiness = string.Empty;
        private string _occupantLastName = string.Empty;
        private string _occupantFirstName = string.Empty;
        private string _occupantMiddleName = string.Empty;
        private string _occupantNameQual = string.Empty;
        private string _occupantPhone = string.Empty;
        private string _occupantStreetNum = string.Empty;
        private string _occupantStreetName = string.Empty;
        private string _occupantStreetSuf = string.Empty;
        private string _occupantStreetApt = string.Empty;
        private string _occupantJur = string.Empty;
        private string _occupantCity = string.Empty;
        private string _occupantState = string.Empty;
        private string _occupantZip = string.Empty;
        private string _occupantStreetPreDir = string.Empty;
        private string _occupantStreetPostDir = string.Empty;
        private string _ownerStreetPreDir = string.Empty;
        private string _ownerStreetPostDir = string.Empty;
        private string _filler = string.Empty;

        #endregion Private Fields

        #region Public Constructors

        /// <summary>
        /// Leaves every field at its initializer: empty values, pad mode, 35 fields in a
        /// 501-character record.
        /// </summary>
        public Occupant()
        {
        }

        #endregion Public Constructors

        /// <summary>
        /// Chooses whether setters trim stored values or pad them to width; changing it re-stores
        /// every current value under the new mode.
        /// </summary>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                // The flag has to be set before the round trip below, because the property setters
                // read it while re-storing each value.
                _autoTrimFields = value;
                // Reads the whole record and assigns it back: the getter pads every field to
                // width, and the setter re-parses each slice through its property setter under the
                // new mode. Turning trimming on turns a 20-wide IncidentNum of "A1" plus 18 spaces
                // into "A1"; turning it off turns "A1" back into "A1" plus 18 spaces.
                this.tRecBuffer = this.tRecBuffer;
            }
        }

        /// <summary>
        /// Always 35, one per case in the field tables.
        /// </summary>
        public int tFieldCount
        {
            get { return _fieldCount; }
        }

        /// <summary>
        /// Always 501; tRecBuffer pads a shorter built record to this length.
        /// </summary>
        public short tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

        /// <summary>
        /// The whole record as one string: reading serializes the current field values, and
        /// assigning parses a string into them.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                string retVal = string.Empty;
                // Clears the build buffer; without this, each read would append to the previous
                // record.
                PrepAddToRecord();
                // Fields are appended strictly by field number, so the widths in tFieldLength, not
                // the offsets in tFieldStartPosition, decide where each value lands.
                for(short i = 0; i <= this.tFieldCount - 1; i++)
                {
                    if(this.tFieldName(i) != "VarPortion")
                    {
                        // Each value is padded to its width here, and AddToRecord receives -1 so
                        // it appends without padding again. Setters truncate, so no value exceeds
                        // its width and each slice is exactly that wide; in trim mode this step
                        // restores the spaces the setters removed.
                        this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
                    }
                    else if(this.tFieldName(i) == "VarPortion")
                    {
                        // A field named VarPortion is appended at its natural length, without
                        // padding to a width.
                        this.AddToRecord(this.tGetFieldValue(i), -1);
                    }
                }
                // The 35 padded slices sum to 501 characters, so this normally returns the built
                // string unchanged; GetRecord pads only a shorter result.
                return this.GetRecord(this.tFixedRecLen);
            }
            set
            {
                // Resets the cursor to the first character; assigning null or a short string does
                // not throw, because GetField catches the failed read.
                this.PrepGetField(value);
                // Each field consumes the next slice of its width in field-number order. For a
                // 501-character record, field 0 reads characters 0 to 19, field 1 reads 20 and 21,
                // and field 34 reads 414 to 500, after which the cursor passes the end.
                for (short i = 0; i <= this.tFieldCount - 1; i++)
                {
                    if(this.tFieldName(i) != "VarPortion")
                    {
                        // The slice passes through the field's setter, so trim mode strips the
                        // padding read from the record and pad mode keeps it. If the record ends
                        // early, this field and all later ones get an empty string: with 30
                        // characters, fields 0 and 1 are read, field 2 needs characters 22 to 66
                        // and fails, and fields 2 to 34 are set empty.
                        this.tSetFieldValue(i, this.GetField(this.tFieldLength(i)));
                    }
                    else if (this.tFieldName(i) == "VarPortion")
                    {
                        // A field named VarPortion takes everything from the cursor to the end of
                        // the record.
                        this.tSetFieldValue(i, this.GetField(-1));
                    }
                }
            }
        }

        #region Public Properties

        /// <summary>
        /// Field 0, 20 characters at offset 0. Every field property repeats the pattern shown here
        /// with its own width.
        /// </summary>
        public string IncidentNum
        {
            get { return _incidentNum; }
            // A value longer than the width is cut to that width and kept as cut, untrimmed even
            // in trim mode; a shorter or equal value is trimmed or padded by GetAutoTrimmedField.
            // The value must not be null, since its Length is read first.
            set
            {
                if(value.Length > 20)
                {
                    // A 22-character value keeps only its first 20 characters.
                    _incidentNum = value.Substring(0, 20);
                }
                else
                {
                    _incidentNum = this.GetAutoTrimmedField(value, 20);
                }
            }
        }
        /// <summary>
        /// Field 1, 2 characters at offset 20.
        /// </summary>
        public string ExposureNum
        {
            get { return _exposureNum; }
            set
            {
                if(value.Length > 2)
                {
                    _exposureNum = value.Substring(0, 2);
                }
                else
                {
                    _exposureNum = this.GetAutoTrimmedField(value, 2);
                }
            }
        }
        /// <summary>
        /// Field 2, 45 characters at offset 22.
        /// </summary>
        public string OwnerBusiness
        {
            get { return _ownerBusiness; }
            set
            {
                if(value.Length > 45)
                {
                    _ownerBusiness = value.Substring(0, 45);
                }
                else
                {
                    _ownerBusiness = this.GetAutoTrimmedField(value, 45);
                }
            }
        }
        /// <summary>
        /// Field 3, 20 characters at offset 67.
        /// </summary>
        public string OwnerLastName
        {
            get { return _ownerLastName; }
            set
            {
                if(value.Length > 20)
                {
                    _ownerLastName = value.Substring(0, 20);
                }
                else
                {
                    _ownerLastName = this.GetAutoTrimmedField(value, 20);
                }
            }
        }
        /// <summary>
        /// Field 4, 14 characters at offset 87.
        /// </summary>
        public string OwnerFirstName
        {
            get { return _ownerFirstName; }
            set
            {
                if(value.Length > 14)
                {
                    _ownerFirstName = value.Substring(0, 14);
                }
                else
                {
                    _ownerFirstName = this.GetAutoTrimmedField(value, 14);
                }
            }
        }
        /// <summary>
        /// Field 5, 14 characters at offset 101.
        /// </summary>
        public string OwnerMiddleName
        {
            get { return _ownerMiddleName; }
            set
            {
                if(value.Length > 14)
                {
                    _ownerMiddleName = value.Substring(0, 14);
                }
                else
                {
                    _ownerMiddleName = this.GetAutoTrimmedField(value, 14);
                }
            }
        }
        /// <summary>
        /// Field 6, 5 characters at offset 115.
        /// </summary>
        public string OwnerNameQual
        {
            get { return _ownerNameQual; }
            set
            {
                if(value.Length > 5)
                {
                    _ownerNameQual = value.Substring(0, 5);
                }
                else
                {
                    _ownerNameQual = this.GetAutoTrimmedField(value, 5);
                }
            }
        }
        /// <summary>
        /// Field 7, 5 characters at offset 120.
        /// </summary>
        public string OwnerStreetNum
        {
            get { return _ownerStreetNum; }
            set
            {
                if(value.Length > 5)
                {
                    _ownerStreetNum = value.Substring(0, 5);
                }
                else
                {
                    _ownerStreetNum = this.GetAutoTrimmedField(value, 5);
                }
            }
        }
        /// <summary>
        /// Field 8, 25 characters at offset 125.
        /// </summary>
        public string OwnerStreetName
        {
            get { return _ownerStreetName; }
            set
            {
                if(value.Length > 25)
                {
                    _ownerStreetName = value.Substring(0, 25);
                }
                else
                {
                    _ownerStreetName = this.GetAutoTrimmedField(value, 25);
                }
            }
        }
        /// <summary>
        /// Field 9, 5 characters at offset 150.
        /// </summary>
        public string OwnerStreetSuf
        {
            get { return _ownerStreetSuf; }
            set
            {
                if(value.Length > 5)
                {
                    _ownerStreetSuf = value.Substring(0, 5);
                }
                else
                {
                    _ownerStreetSuf = this.GetAutoTrimmedField(value, 5);
                }
            }
        }
        /// <summary>
        /// Field 10, 5 characters at offset 155.
        /// </summary>
        public string OwnerStreetApt
        {
            get { return _ownerStreetApt; }
            set
            {
                if(value.Length > 5)
                {
                    _ownerStreetApt = value.Substring(0, 5);
                }
                else
                {
                    _ownerStreetApt = this.GetAutoTrimmedField(value, 5);
                }
            }
        }
        /// <summary>
        /// Field 11, 3 characters at offset 160.
        /// </summary>
        public string OwnerJur
        {
            get { return _ownerJur; }
            set
            {
                if(value.Length > 3)
                {
                    _ownerJur = value.Substring(0, 3);
                }
                else
                {
                    _ownerJur = this.GetAutoTrimmedField(value, 3);
                }
            }
        }
        /// <summary>
        /// Field 12, 25 characters at offset 163.
        /// </summary>
        public string OwnerCity
        {
            get { return _ownerCity; }
            set
            {
                if(value.Length > 25)
                {
                    _ownerCity = value.Substring(0, 25);
                }
                else
                {
                    _ownerCity = this.GetAutoTrimmedField(value, 25);
                }
            }
        }
        /// <summary>
        /// Field 13, 2 characters at offset 188.
        /// </summary>
        public string OwnerState
        {
            get { return _ownerState; }
            set
            {
                if(value.Length > 2)
                {
                    _ownerState = value.Substring(0, 2);
                }
                else
                {
                    _ownerState = this.GetAutoTrimmedField(value, 2);
                }
            }
        }
        /// <summary>
        /// Field 14, 10 characters at offset 190.
        /// </summary>
        public string OwnerZip
        {
            get { return _ownerZip; }
            set
            {
                if(value.Length > 10)
                {
                    _ownerZip = value.Substring(0, 10);
                }
                else
                {
                    _ownerZip = this.GetAutoTrimmedField(value, 10);
                }
            }
        }
        /// <summary>
        /// Field 15, 14 characters at offset 200, placed after the owner's zip.
        /// </summary>
        public string OwnerPhone
        {
            get { return _ownerPhone; }
            set
            {
                if(value.Length > 14)
                {
                    _ownerPhone = value.Substring(0, 14);
                }
                else
                {
                    _ownerPhone = this.GetAutoTrimmedField(value, 14);
                }
            }
        }
        /// <summary>
        /// Field 16, 45 characters at offset 214, starting the occupant block.
        /// </summary>
        public string OccupantBusiness
        {
            get { return _occupantBusiness; }
            set
            {
                if(value.Length > 45)
                {
                    _occupantBusiness = value.Substring(0, 45);
                }
                else
                {
                    _occupantBusiness = this.GetAutoTrimmedField(value, 45);
                }
            }
        }
        /// <summary>
        /// Field 17, 20 characters at offset 259.
        /// </summary>
        public string OccupantLastName
        {
            get { return _occupantLastName; }
            set
            {
                if(value.Length > 20)
                {
                    _occupantLastName = value.Substring(0, 20);
                }
                else
                {
                    _occupantLastName = this.GetAutoTrimmedField(value, 20);
                }
            }
        }
        /// <summary>
        /// Field 18, 14 characters at offset 279.
        /// </summary>
        public string OccupantFirstName
        {
            get { return _occupantFirstName; }
            set
            {
                if(value.Length > 14)
                {
                    _occupantFirstName = value.Substring(0, 14);
                }
                else
                {
                    _occupantFirstName = this.GetAutoTrimmedField(value, 14);
                }
            }
        }
        /// <summary>
        /// Field 19, 14 characters at offset 293.
        /// </summary>
        public string OccupantMiddleName
        {
            get { return _occupantMiddleName; }
            set
            {
                if(value.Length > 14)
                {
                    _occupantMiddleName = value.Substring(0, 14);
                }
                else
                {
                    _occupantMiddleName = this.GetAutoTrimmedField(value, 14);
                }
            }
        }
        /// <summary>
        /// Field 20, 5 characters at offset 307.
        /// </summary>
        public string OccupantNameQual
        {
            get { return _occupantNameQual; }
            set
            {
                if(value.Length > 5)
                {
                    _occupantNameQual = value.Substring(0, 5);
                }
                else
                {
                    _occupantNameQual = this.GetAutoTrimmedField(value, 5);
                }
            }
        }
        /// <summary>
        /// Field 21, 14 characters at offset 312; unlike the owner block, the occupant phone comes
        /// before the street fields.
        /// </summary>
        public string OccupantPhone
        {
            get { return _occupantPhone; }
            set
            {
                if(value.Length > 14)
                {
                    _occupantPhone = value.Substring(0, 14);
                }
                else
                {
                    _occupantPhone = this.GetAutoTrimmedField(value, 14);
                }
            }
        }
        /// <summary>
        /// Field 22, 5 characters at offset 326.
        /// </summary>
        public string OccupantStreetNum
        {
            get { return _occupantStreetNum; }
            set
            {
                if(value.Length > 5)
                {
                    _occupantStreetNum = value.Substring(0, 5);
                }
                else
                {
                    _occupantStreetNum = this.GetAutoTrimmedField(value, 5);
                }
            }
        }
        /// <summary>
        /// Field 23, 25 characters at offset 331.
        /// </summary>
        public string OccupantStreetName
        {
            get { return _occupantStreetName; }
            set
            {
                if(value.Length > 25)
                {
                    _occupantStreetName = value.Substring(0, 25);
                }
                else
                {
                    _occupantStreetName = this.GetAutoTrimmedField(value, 25);
                }
            }
        }
        /// <summary>
        /// Field 24, 5 characters at offset 356.
        /// </summary>
        public string OccupantStreetSuf
        {
            get { return _occupantStreetSuf; }
            set
            {
                if(value.Length > 5)
                {
                    _occupantStreetSuf = value.Substring(0, 5);
                }
                else
                {
                    _occupantStreetSuf = this.GetAutoTrimmedField(value, 5);
                }
            }
        }
        /// <summary>
        /// Field 25, 5 characters at offset 361.
        /// </summary>
        public string OccupantStreetApt
        {
            get { return _occupantStreetApt; }
            set
            {
                if(value.Length > 5)
                {
                    _occupantStreetApt = value.Substring(0, 5);
                }
                else
                {
                    _occupantStreetApt = this.GetAutoTrimmedField(value, 5);
                }
            }
        }
        /// <summary>
        /// Field 26, 3 characters at offset 366.
        /// </summary>
        public string OccupantJur
        {
            get { return _occupantJur; }
            set
            {
                if(value.Length > 3)
                {
                    _occupantJur = value.Substring(0, 3);
                }
                else
                {
                    _occupantJur = this.GetAutoTrimmedField(value, 3);
                }
            }
        }
        /// <summary>
        /// Field 27, 25 characters at offset 369.
        /// </summary>
        public string OccupantCity
        {
            get { return _occupantCity; }
            set
            {
                if(value.Length > 25)
                {
                    _occupantCity = value.Substring(0, 25);
                }
                else
                {
                    _occupantCity = this.GetAutoTrimmedField(value, 25);
                }
            }
        }
        /// <summary>
        /// Field 28, 2 characters at offset 394.
        /// </summary>
        public string OccupantState
        {
            get { return _occupantState; }
            set
            {
                if(value.Length > 2)
                {
                    _occupantState = value.Substring(0, 2);
                }
                else
                {
                    _occupantState = this.GetAutoTrimmedField(value, 2);
                }
            }
        }
        /// <summary>
        /// Field 29, 10 characters at offset 396.
        /// </summary>
        public string OccupantZip
        {
            get { return _occupantZip; }
            set
            {
                if(value.Length > 10)
                {
                    _occupantZip = value.Substring(0, 10);
                }
                else
                {
                    _occupantZip = this.GetAutoTrimmedField(value, 10);
                }
            }
        }
        /// <summary>
        /// Field 30, 2 characters at offset 406, placed after the occupant zip rather than beside
        /// the street name.
        /// </summary>
        public string OccupantStreetPreDir
        {
            get { return _occupantStreetPreDir; }
            set
            {
                if(value.Length > 2)
                {
                    _occupantStreetPreDir = value.Substring(0, 2);
                }
                else
                {
                    _occupantStreetPreDir = this.GetAutoTrimmedField(value, 2);
                }
            }
        }
        /// <summary>
        /// Field 31, 2 characters at offset 408.
        /// </summary>
        public string OccupantStreetPostDir
        {
            get { return _occupantStreetPostDir; }
            set
            {
                if(value.Length > 2)
                {
                    _occupantStreetPostDir = value.Substring(0, 2);
                }
                else
                {
                    _occupantStreetPostDir = this.GetAutoTrimmedField(value, 2);
                }
            }
        }
        /// <summary>
        /// Field 32, 2 characters at offset 410; the owner's direction fields sit after the
        /// occupant block, away from the other owner street fields.
        /// </summary>
        public string OwnerStreetPreDir
        {
            get { return _ownerStreetPreDir; }
            set
            {
                if(value.Length > 2)
                {
                    _ownerStreetPreDir = value.Substring(0, 2);
                }
                else
                {
                    _ownerStreetPreDir = this.GetAutoTrimmedField(value, 2);
                }
            }
        }
        /// <summary>
        /// Field 33, 2 characters at offset 412.
        /// </summary>
        public string OwnerStreetPostDir
        {
            get { return _ownerStreetPostDir; }
            set
            {
                if(value.Length > 2)
                {
                    _ownerStreetPostDir = value.Substring(0, 2);
                }
                else
                {
                    _ownerStreetPostDir = this.GetAutoTrimmedField(value, 2);
                }
            }
        }
        /// <summary>
        /// Field 34, 87 characters at offset 414, running to the record's last character at offset
        /// 500.
        /// </summary>
        public string Filler
        {
            get { return _filler; }
            set
            {
                if(value.Length > 87)
                {
                    _filler = value.Substring(0, 87);
                }
                else
                {
                    _filler = this.GetAutoTrimmedField(value, 87);
                }
            }
        }
        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Runs the shared dispose path and tells the garbage collector not to run a finalizer for
        /// this object.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Sets the disposed flag only on the first call; the disposing argument is not consulted,
        /// and repeated calls change nothing.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }
        #endregion Private Methods

        #region Interface Methods

        /// <summary>
        /// Maps a field number to its property name; numbers outside 0 to 34 give an empty string.
        /// tFieldByName must stay its exact inverse.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "IncidentNum";
                case 1:
                    return "ExposureNum";
                case 2:
                    return "OwnerBusiness";
                case 3:
                    return "OwnerLastName";
                case 4:
                    return "OwnerFirstName";
                case 5:
                    return "OwnerMiddleName";
                case 6:
                    return "OwnerNameQual";
                case 7:
                    return "OwnerStreetNum";
                case 8:
                    return "OwnerStreetName";
                case 9:
                    return "OwnerStreetSuf";
                case 10:
                    return "OwnerStreetApt";
                case 11:
                    return "OwnerJur";
                case 12:
                    return "OwnerCity";
                case 13:
                    return "OwnerState";
                case 14:
                    return "OwnerZip";
                case 15:
                    return "OwnerPhone";
                case 16:
                    return "OccupantBusiness";
                case 17:
                    return "OccupantLastName";
                case 18:
                    return "OccupantFirstName";
                case 19:
                    return "OccupantMiddleName";
                case 20:
                    return "OccupantNameQual";
                case 21:
                    return "OccupantPhone";
                case 22:
                    return "OccupantStreetNum";
                case 23:
                    return "OccupantStreetName";
                case 24:
                    return "OccupantStreetSuf";
                case 25:
                    return "OccupantStreetApt";
                case 26:
                    return "OccupantJur";
                case 27:
                    return "OccupantCity";
                case 28:
                    return "OccupantState";
                case 29:
                    return "OccupantZip";
                case 30:
                    return "OccupantStreetPreDir";
                case 31:
                    return "OccupantStreetPostDir";
                case 32:
                    return "OwnerStreetPreDir";
                case 33:
                    return "OwnerStreetPostDir";
                case 34:
                    return "Filler";
                default:
                    return string.Empty;
            }
        }
        /// <summary>
        /// Inverse of tFieldName, using an exact, case-sensitive match on the property name; any
        /// other string, including null, gives -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "IncidentNum":
                    return 0;
                case "ExposureNum":
                    return 1;
                case "OwnerBusiness":
                    return 2;
                case "OwnerLastName":
                    return 3;
                case "OwnerFirstName":
                    return 4;
                case "OwnerMiddleName":
                    return 5;
                case "OwnerNameQual":
                    return 6;
                case "OwnerStreetNum":
                    return 7;
                case "OwnerStreetName":
                    return 8;
                case "OwnerStreetSuf":
                    return 9;
                case "OwnerStreetApt":
                    return 10;
                case "OwnerJur":
                    return 11;
                case "OwnerCity":
                    return 12;
                case "OwnerState":
                    return 13;
                case "OwnerZip":
                    return 14;
                case "OwnerPhone":
                    return 15;
                case "OccupantBusiness":
                    return 16;
                case "OccupantLastName":
                    return 17;
                case "OccupantFirstName":
                    return 18;
                case "OccupantMiddleName":
                    return 19;
                case "OccupantNameQual":
                    return 20;
                case "OccupantPhone":
                    return 21;
                case "OccupantStreetNum":
                    return 22;
                case "OccupantStreetName":
                    return 23;
                case "OccupantStreetSuf":
                    return 24;
                case "OccupantStreetApt":
                    return 25;
                case "OccupantJur":
                    return 26;
                case "OccupantCity":
                    return 27;
                case "OccupantState":
                    return 28;
                case "OccupantZip":
                    return 29;
                case "OccupantStreetPreDir":
                    return 30;
                case "OccupantStreetPostDir":
                    return 31;
                case "OwnerStreetPreDir":
                    return 32;
                case "OwnerStreetPostDir":
                    return 33;
                case "Filler":
                    return 34;
                default:
                    return -1;
            }
        }
        /// <summary>
        /// Zero-based offset of each field; each entry equals the previous offset plus the previous
        /// width, for example OwnerLastName at 67 = 22 + 45. tRecBuffer does not read these
        /// offsets, so they stay correct only while kept in step with tFieldLength. An unknown
        /// number returns 0, the same as field 0.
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
                    return 22;
                case 3:
                    return 67;
                case 4:
                    return 87;
                case 5:
                    return 101;
                case 6:
                    return 115;
                case 7:
                    return 120;
                case 8:
                    return 125;
                case 9:
                    return 150;
                case 10:
                    return 155;
                case 11:
                    return 160;
                case 12:
                    return 163;
                case 13:
                    return 188;
                case 14:
                    return 190;
                case 15:
                    return 200;
                case 16:
                    return 214;
                case 17:
                    return 259;
                case 18:
                    return 279;
                case 19:
                    return 293;
                case 20:
                    return 307;
                case 21:
                    return 312;
                case 22:
                    return 326;
                case 23:
                    return 331;
                case 24:
                    return 356;
                case 25:
                    return 361;
                case 26:
                    return 366;
                case 27:
                    return 369;
                case 28:
                    return 394;
                case 29:
                    return 396;
                case 30:
                    return 406;
                case 31:
                    return 408;
                case 32:
                    return 410;
                case 33:
                    return 412;
                case 34:
                    return 414;
                default:
                    return 0;
            }
        }
        /// <summary>
        /// Width of each field, matching the limit in that field's setter; tRecBuffer relies on
        /// these to slice and pad. An unknown number returns 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 20;
                case 1:
                    return 2;
                case 2:
                    return 45;
                case 3:
                    return 20;
                case 4:
                    return 14;
                case 5:
                    return 14;
                case 6:
                    return 5;
                case 7:
                    return 5;
                case 8:
                    return 25;
                case 9:
                    return 5;
                case 10:
                    return 5;
                case 11:
                    return 3;
                case 12:
                    return 25;
                case 13:
                    return 2;
                case 14:
                    return 10;
                case 15:
                    return 14;
                case 16:
                    return 45;
                case 17:
                    return 20;
                case 18:
                    return 14;
                case 19:
                    return 14;
                case 20:
                    return 5;
                case 21:
                    return 14;
                case 22:
                    return 5;
                case 23:
                    return 25;
                case 24:
                    return 5;
                case 25:
                    return 5;
                case 26:
                    return 3;
                case 27:
                    return 25;
                case 28:
                    return 2;
                case 29:
                    return 10;
                case 30:
                    return 2;
                case 31:
                    return 2;
                case 32:
                    return 2;
                case 33:
                    return 2;
                case 34:
                    return 87;
                default:
                    return 0;
            }
        }
        /// <summary>
        /// Reads a field by number through its property getter and returns what is stored, padded
        /// or trimmed per the mode in force when it was set; an unknown number gives an empty
        /// string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return this.IncidentNum;
                case 1:
                    return this.ExposureNum;
                case 2:
                    return this.OwnerBusiness;
                case 3:
                    return this.OwnerLastName;
                case 4:
                    return this.OwnerFirstName;
                case 5:
                    return this.OwnerMiddleName;
                case 6:
                    return this.OwnerNameQual;
                case 7:
                    return this.OwnerStreetNum;
                case 8:
                    return this.OwnerStreetName;
                case 9:
                    return this.OwnerStreetSuf;
                case 10:
                    return this.OwnerStreetApt;
                case 11:
                    return this.OwnerJur;
                case 12:
                    return this.OwnerCity;
                case 13:
                    return this.OwnerState;
                case 14:
                    return this.OwnerZip;
                case 15:
                    return this.OwnerPhone;
                case 16:
                    return this.OccupantBusiness;
                case 17:
                    return this.OccupantLastName;
                case 18:
                    return this.OccupantFirstName;
                case 19:
                    return this.OccupantMiddleName;
                case 20:
                    return this.OccupantNameQual;
                case 21:
                    return this.OccupantPhone;
                case 22:
                    return this.OccupantStreetNum;
                case 23:
                    return this.OccupantStreetName;
                case 24:
                    return this.OccupantStreetSuf;
                case 25:
                    return this.OccupantStreetApt;
                case 26:
                    return this.OccupantJur;
                case 27:
                    return this.OccupantCity;
                case 28:
                    return this.OccupantState;
                case 29:
                    return this.OccupantZip;
                case 30:
                    return this.OccupantStreetPreDir;
                case 31:
                    return this.OccupantStreetPostDir;
                case 32:
                    return this.OwnerStreetPreDir;
                case 33:
                    return this.OwnerStreetPostDir;
                case 34:
                    return this.Filler;
                default:
                    return string.Empty;
            }
        }
        /// <summary>
        /// Writes a field by number through its property setter, so truncation and padding or
        /// trimming apply. A number outside 0 to 34 matches no case and is ignored; a null value
        /// reaches the setter and fails at its Length check.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    this.IncidentNum = fieldValue;
                    break;
                case 1:
                    this.ExposureNum = fieldValue;
                    break;
                case 2:
                    this.OwnerBusiness = fieldValue;
                    break;
                case 3:
                    this.OwnerLastName = fieldValue;
                    break;
                case 4:
                    this.OwnerFirstName = fieldValue;
                    break;
                case 5:
                    this.OwnerMiddleName = fieldValue;
                    break;
                case 6:
                    this.OwnerNameQual = fieldValue;
                    break;
                case 7:
                    this.OwnerStreetNum = fieldValue;
                    break;
                case 8:
                    this.OwnerStreetName = fieldValue;
                    break;
                case 9:
                    this.OwnerStreetSuf = fieldValue;
                    break;
                case 10:
                    this.OwnerStreetApt = fieldValue;
                    break;
                case 11:
                    this.OwnerJur = fieldValue;
                    break;
                case 12:
                    this.OwnerCity = fieldValue;
                    break;
                case 13:
                    this.OwnerState = fieldValue;
                    break;
                case 14:
                    this.OwnerZip = fieldValue;
                    break;
                case 15:
                    this.OwnerPhone = fieldValue;
                    break;
                case 16:
                    this.OccupantBusiness = fieldValue;
                    break;
                case 17:
                    this.OccupantLastName = fieldValue;
                    break;
                case 18:
                    this.OccupantFirstName = fieldValue;
                    break;
                case 19:
                    this.OccupantMiddleName = fieldValue;
                    break;
                case 20:
                    this.OccupantNameQual = fieldValue;
                    break;
                case 21:
                    this.OccupantPhone = fieldValue;
                    break;
                case 22:
                    this.OccupantStreetNum = fieldValue;
                    break;
                case 23:
                    this.OccupantStreetName = fieldValue;
                    break;
                case 24:
                    this.OccupantStreetSuf = fieldValue;
                    break;
                case 25:
                    this.OccupantStreetApt = fieldValue;
                    break;
                case 26:
                    this.OccupantJur = fieldValue;
                    break;
                case 27:
                    this.OccupantCity = fieldValue;
                    break;
                case 28:
                    this.OccupantState = fieldValue;
                    break;
                case 29:
                    this.OccupantZip = fieldValue;
                    break;
                case 30:
                    this.OccupantStreetPreDir = fieldValue;
                    break;
                case 31:
                    this.OccupantStreetPostDir = fieldValue;
                    break;
                case 32:
                    this.OwnerStreetPreDir = fieldValue;
                    break;
                case 33:
                    this.OwnerStreetPostDir = fieldValue;
                    break;
                case 34:
                    this.Filler = fieldValue;
                    break;
            }
        }
        /// <summary>
        /// Resets every field by storing an empty string through its setter, so each field becomes
        /// spaces of its width in pad mode and empty in trim mode; tRecBuffer then yields 501
        /// spaces either way.
        /// </summary>
        public void tClearRec()
        {
            for (short i = 0; i <= this.tFieldCount - 1; i++)
            {
                this.tSetFieldValue(i, string.Empty);
            }
        }
        /// <summary>
        /// Copies another record by reading its tRecBuffer and parsing that string here, so the
        /// stored values follow this object's trim mode, not the source's.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the simple type name is compared, so any object whose class is also
                    // named Occupant passes this test.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // The getter comes from this type's PropertyInfo and is invoked on the
                        // source; if the source is not of this type, the reflection call throws
                        // and the catch below clears the record.
                        this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // Assigning an empty string clears the record, since the first
                        // 20-character read fails and every field is set empty.
                        this.tRecBuffer = string.Empty;
                    }
                }
                else
                {
                    // A null source clears the record in the same way.
                    this.tRecBuffer = string.Empty;
                }
            }
            catch
            {
                // Any exception while reading the source also clears this record.
                this.tRecBuffer = string.Empty;
            }
        }

        #endregion Interface Methods

        #region DataUtils Methods

        /// <summary>
        /// Trim mode removes whitespace from both ends, so leading spaces are lost too; otherwise
        /// the value is padded with spaces on the right to the width. Callers pass values no longer
        /// than the width, so padding gives exactly the width: "C" becomes "C " for a 2-wide field.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if(_autoTrimFields)
            {
                return fieldValue.Trim();
            }
            else
            {
                return fieldValue.PadRight(fieldLength);
            }
        }
        /// <summary>
        /// Must run before the first AddToRecord of each record.
        /// </summary>
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// A positive width pads the piece to that width, while zero or a negative width appends it
        /// unchanged. Padding never shortens, so an oversize piece is appended whole.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            if(fieldLength > 0)
            {
                _recordToBuild += field.PadRight(fieldLength);
            }
            else
            {
                _recordToBuild += field;
            }
        }
        /// <summary>
        /// Must run before the first GetField; the cursor is one-based, so 1 means the first
        /// character.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next slice of the given width, or everything left when the width is zero or
        /// less. The cursor moves past the slice and becomes -1 once it passes the end, so the next
        /// call returns empty.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string retVal = string.Empty;
            try
            {
                // A cursor of -1 means the record is used up, and retVal stays empty.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        retVal = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // For a record of exactly 501 characters, reading field 34 moves the
                        // cursor from 415 to 502, which exceeds the length and ends parsing.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        retVal = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Substring throws when the record is null or shorter than the requested slice.
                // Parsing then stops, and this field and every later one read as empty, so a
                // partial trailing field is dropped rather than returned short.
                _nextStartField = -1;
                return string.Empty;
            }
            return retVal;
        }

        /// <summary>
        /// Pads the built record with spaces up to smallestLength; a record already that long or
        /// longer is returned unchanged, not cut. With 501 and a built length of 480, 21 spaces are
        /// added.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string retVal = string.Empty;
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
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

        #endregion DataUtils Methods
    }
}
