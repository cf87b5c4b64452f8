/*
 * Maps a 319-character fixed-width text record onto 25 string properties and back. Each property
 * setter cuts its value to the field's width. Depending on AutoTrimFields, it then either trims
 * the value or space-pads it to that width. The tRecBuffer getter walks the fields in index order
 * through tGetFieldValue and tFieldLength, appending each padded value to _recordToBuild. Its
 * setter walks the same order with a 1-based cursor over _recordToSplit and feeds each slice back
 * through tSetFieldValue. The index-based t-methods give generic access by field number or name,
 * and tClone and tClearRec reuse the same buffer and setter paths.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Marked serializable, so the build and parse scratch state in _recordToBuild, _recordToSplit
    /// and _nextStartField is serialized together with the field values.
    /// </summary>
    [Serializable]
    public class OthInv : IDisposable, IZalveroCommonObject
    {
        private bool _disposed;
        /// <summary>
        /// Equals the sum of the 25 widths in tFieldLength (20+5+8+...+48 = 319), which is also the
        /// last start position 271 plus its width 48; the tRecBuffer getter pads the built record
        /// up to this length.
        /// </summary>
        private readonly short _fixedRecordLength = 319;
        /// <summary>
        /// Loop bound for tRecBuffer and tClearRec; it must match the indices 0 to 24 handled by
        /// tFieldName, tFieldLength, tGetFieldValue and tSetFieldValue.
        /// </summary>
        private readonly int _fieldCount = 25;

        /// <summary>
        /// Backing fields start as empty strings rather than padded ones, so until a setter or
        /// tRecBuffer runs, the getters return empty strings whatever AutoTrimFields says.
        /// </summary>
        private string _investigativeNum = string.Empty;
        private string _seq = string.Empty;
        private string _entryDate = string.Empty;
        private string _entryTime = string.Empty;
        private string _connectToSuspectNum = string.Empty;
        private string _propertyCode = string.Empty;
        private string _propertyDesc = string.Empty;
        private string _originOfProperty = string.Empty;
        private string _serialNum = string.Empty;
        private string _quantity = string.Empty;
        private string _eSTValue = string.Empty;
        private string _gunCaliber = string.Empty;
        private string _gunMake = string.Empty;
        private string _gunType = string.Empty;
        private string _gunColor = string.Empty;
        private string _gunOrigin = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdID = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _otherID = string.Empty;
        private string _propertyNumIfUsed = string.Empty;
        private string _filler = string.Empty;

        /// <summary>
        /// When true, setters store short values trimmed; when false, they space-pad them to the
        /// field width. It defaults to false.
        /// </summary>
        private bool _autoTrimFields;
        /// <summary>
        /// Parse state set by PrepGetField and advanced by GetField; _nextStartField is a 1-based
        /// position, and -1 means the record is exhausted or a read failed.
        /// </summary>
        private string _recordToSplit;
        private Int16 _nextStartField;
        /// <summary>
        /// Accumulator appended by AddToRecord and read by GetRecord; PrepAddToRecord resets it at
        /// the start of each tRecBuffer read.
        /// </summary>
        private string _recordToBuild;

        public OthInv()
        {
        }

        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                // Round-trips the record so every stored value is re-run through its setter under
                // the new flag. For example, Seq stored as "12   " is padded to "12   " by the
                // getter, sliced back out, and stored as "12" once trimming is on. Turning
                // trimming off pads values back to width.
                tRecBuffer = tRecBuffer;
            }
        }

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
                // The record is rebuilt from the properties on every read, so no cached copy can
                // go stale.
                string RecBuffer = string.Empty;
                PrepAddToRecord();

                for (Int16 i = 0; i <= (tFieldCount - 1); i++)
                {
                    // PadRight restores full width even when a trimmed value was stored, and
                    // setters keep values no wider than their field. Each value therefore lands at
                    // the offset tFieldStartPosition reports, and AddToRecord gets -1 because
                    // padding is already done.
                    if (tFieldName(i) != "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(i), -1);
                    }
                }
                // Since every field is padded to its width, the build already has 319 characters
                // here, and GetRecord returns it unchanged.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Resets the cursor to position 1 of the incoming string; fields are cut strictly
                // in index order, so this loop's order must agree with the start positions.
                PrepGetField(value);

                for (Int16 i = 0; i <= (tFieldCount - 1); i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // A shorter record empties every field from the first one that doesn't
                        // fit. For a 30-character input, field 0 takes characters 1-20 and field 1
                        // takes 21-25. Field 2 needs 26-33, so Substring throws inside GetField
                        // and fields 2 to 24 receive empty strings. A null record clears all
                        // fields the same way, and characters past 319 are ignored.
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        tSetFieldValue(i, GetField(-1));
                    }
                }
            }
        }

        public String InvestigativeNum
        {
            get { return _investigativeNum; }
            set
            {
                // All 25 setters follow this pattern with the width from tFieldLength. A longer
                // value is cut to width without trimming, even with AutoTrimFields on, and a
                // shorter or equal one goes through GetAutoTrimmedField. A null value throws
                // NullReferenceException at the Length check.
                if (value.Length > 20)
                {
                    _investigativeNum = value.Substring(0, 20);
                }
                else
                {
                    _investigativeNum = GetAutoTrimmedField(value, 20);
                }
            }
        }

        public String Seq
        {
            get { return _seq; }
            set
            {
                // Width 5 at offset 20, for example. With trimming on, " AB  " (5 characters) is
                // stored as "AB", while "  ABCD" (6 characters) is only cut, to "  ABC".
                if (value.Length > 5)
                {
                    _seq = value.Substring(0, 5);
                }
                else
                {
                    _seq = GetAutoTrimmedField(value, 5);
                }
            }
        }

        public String EntryDate
        {
            get { return _entryDate; }
            set
            {
                // Width 8 at offset 25; a 9-character value keeps its first 8 characters, and a
                // 6-character one gains 2 trailing spaces when trimming is off.
                if (value.Length > 8)
                {
                    _entryDate = value.Substring(0, 8);
                }
                else
                {
                    _entryDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        public String EntryTime
        {
            get { return _entryTime; }
            set
            {
                if (value.Length > 4)
                {
                    _entryTime = value.Substring(0, 4);
                }
                else
                {
                    _entryTime = GetAutoTrimmedField(value, 4);
                }
            }
        }

        public String ConnectToSuspectNum
        {
            get { return _connectToSuspectNum; }
            set
            {
                // Width 2 at offset 37; "123" is stored as "12", and "1" as "1 " with trimming
                // off.
                if (value.Length > 2)
                {
                    _connectToSuspectNum = value.Substring(0, 2);
                }
                else
                {
                    _connectToSuspectNum = GetAutoTrimmedField(value, 2);
                }
            }
        }

        public String PropertyCode
        {
            get { return _propertyCode; }
            set
            {
                if (value.Length > 4)
                {
                    _propertyCode = value.Substring(0, 4);
                }
                else
                {
                    _propertyCode = GetAutoTrimmedField(value, 4);
                }
            }
        }

        public String PropertyDesc
        {
            get { return _propertyDesc; }
            set
            {
                // Width 40 at offset 43; the two 40-wide text fields take characters 44 to 123 of
                // the record between them.
                if (value.Length > 40)
                {
                    _propertyDesc = value.Substring(0, 40);
                }
                else
                {
                    _propertyDesc = GetAutoTrimmedField(value, 40);
                }
            }
        }

        public String OriginOfProperty
        {
            get { return _originOfProperty; }
            set
            {
                if (value.Length > 40)
                {
                    _originOfProperty = value.Substring(0, 40);
                }
                else
                {
                    _originOfProperty = GetAutoTrimmedField(value, 40);
                }
            }
        }

        public String SerialNum
        {
            get { return _serialNum; }
            set
            {
                // Width 30 at offset 123, running to offset 152, just before Quantity at 153.
                if (value.Length > 30)
                {
                    _serialNum = value.Substring(0, 30);
                }
                else
                {
                    _serialNum = GetAutoTrimmedField(value, 30);
                }
            }
        }

        public String Quantity
        {
            get { return _quantity; }
            set
            {
                // Width 5 at offset 153; the value is kept as text, and nothing here checks that
                // it is numeric.
                if (value.Length > 5)
                {
                    _quantity = value.Substring(0, 5);
                }
                else
                {
                    _quantity = GetAutoTrimmedField(value, 5);
                }
            }
        }

        public String ESTValue
        {
            get { return _eSTValue; }
            set
            {
                // Width 9 at offset 158; "1234567890" is stored as "123456789".
                if (value.Length > 9)
                {
                    _eSTValue = value.Substring(0, 9);
                }
                else
                {
                    _eSTValue = GetAutoTrimmedField(value, 9);
                }
            }
        }

        public String GunCaliber
        {
            get { return _gunCaliber; }
            set
            {
                if (value.Length > 4)
                {
                    _gunCaliber = value.Substring(0, 4);
                }
                else
                {
                    _gunCaliber = GetAutoTrimmedField(value, 4);
                }
            }
        }

        public String GunMake
        {
            get { return _gunMake; }
            set
            {
                // Width 3 at offset 171; "ABCD" becomes "ABC".
                if (value.Length > 3)
                {
                    _gunMake = value.Substring(0, 3);
                }
                else
                {
                    _gunMake = GetAutoTrimmedField(value, 3);
                }
            }
        }

        public String GunType
        {
            get { return _gunType; }
            set
            {
                // Width 2 at offset 174, sitting between the 3-wide GunMake and GunColor fields.
                if (value.Length > 2)
                {
                    _gunType = value.Substring(0, 2);
                }
                else
                {
                    _gunType = GetAutoTrimmedField(value, 2);
                }
            }
        }

        public String GunColor
        {
            get { return _gunColor; }
            set
            {
                if (value.Length > 3)
                {
                    _gunColor = value.Substring(0, 3);
                }
                else
                {
                    _gunColor = GetAutoTrimmedField(value, 3);
                }
            }
        }

        public String GunOrigin
        {
            get { return _gunOrigin; }
            set
            {
                if (value.Length > 2)
                {
                    _gunOrigin = value.Substring(0, 2);
                }
                else
                {
                    _gunOrigin = GetAutoTrimmedField(value, 2);
                }
            }
        }

        public String CreatedDate
        {
            get { return _createdDate; }
            set
            {
                // Width 8 at offset 181; content is stored as given apart from cutting and
                // padding, with no format check.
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

        public String CreatedTime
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

        public String CreatedID
        {
            get { return _createdID; }
            set
            {
                // Width 7 at offset 193; the same width is used for ModifiedID at offset 212.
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

        public String ModifiedDate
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

        public String ModifiedTime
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

        public String ModifiedID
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

        public String OtherID
        {
            get { return _otherID; }
            set
            {
                // Width 32 at offset 219, followed by the 20-wide PropertyNumIfUsed at 251.
                if (value.Length > 32)
                {
                    _otherID = value.Substring(0, 32);
                }
                else
                {
                    _otherID = GetAutoTrimmedField(value, 32);
                }
            }
        }

        public String PropertyNumIfUsed
        {
            get { return _propertyNumIfUsed; }
            set
            {
                if (value.Length > 20)
                {
                    _propertyNumIfUsed = value.Substring(0, 20);
                }
                else
                {
                    _propertyNumIfUsed = GetAutoTrimmedField(value, 20);
                }
            }
        }

        public String Filler
        {
            get { return _filler; }
            set
            {
                // Width 48 at offset 271, ending exactly at the record length of 319.
                if (value.Length > 48)
                {
                    _filler = value.Substring(0, 48);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 48);
                }
            }
        }

        public void Dispose()
        {
            // Dispose(bool) only sets _disposed, and the field values stay readable afterwards.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            // The flag check turns a second Dispose call into a no-op.
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        /// <summary>
        /// Index-to-name table whose names match the property names; tFieldByName is its inverse.
        /// An out-of-range index, including a negative one, returns an empty string.
        /// </summary>
        public String tFieldName(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "InvestigativeNum";
                case 1:
                    return "Seq";
                case 2:
                    return "EntryDate";
                case 3:
                    return "EntryTime";
                case 4:
                    return "ConnectToSuspectNum";
                case 5:
                    return "PropertyCode";
                case 6:
                    return "PropertyDesc";
                case 7:
                    return "OriginOfProperty";
                case 8:
                    return "SerialNum";
                case 9:
                    return "Quantity";
                case 10:
                    return "ESTValue";
                case 11:
                    return "GunCaliber";
                case 12:
                    return "GunMake";
                case 13:
                    return "GunType";
                case 14:
                    return "GunColor";
                case 15:
                    return "GunOrigin";
                case 16:
                    return "CreatedDate";
                case 17:
                    return "CreatedTime";
                case 18:
                    return "CreatedID";
                case 19:
                    return "ModifiedDate";
                case 20:
                    return "ModifiedTime";
                case 21:
                    return "ModifiedID";
                case 22:
                    return "OtherID";
                case 23:
                    return "PropertyNumIfUsed";
                case 24:
                    return "Filler";
                default:
                    return String.Empty;
            }
        }

        /// <summary>
        /// The switch is case-sensitive, so "seq" returns -1, as does any unknown name. Check for
        /// -1 before passing the result on, because the other index methods quietly fall to their
        /// defaults for it.
        /// </summary>
        public Int16 tFieldByName(String fieldName)
        {
            switch (fieldName)
            {
                case "InvestigativeNum":
                    return 0;
                case "Seq":
                    return 1;
                case "EntryDate":
                    return 2;
                case "EntryTime":
                    return 3;
                case "ConnectToSuspectNum":
                    return 4;
                case "PropertyCode":
                    return 5;
                case "PropertyDesc":
                    return 6;
                case "OriginOfProperty":
                    return 7;
                case "SerialNum":
                    return 8;
                case "Quantity":
                    return 9;
                case "ESTValue":
                    return 10;
                case "GunCaliber":
                    return 11;
                case "GunMake":
                    return 12;
                case "GunType":
                    return 13;
                case "GunColor":
                    return 14;
                case "GunOrigin":
                    return 15;
                case "CreatedDate":
                    return 16;
                case "CreatedTime":
                    return 17;
                case "CreatedID":
                    return 18;
                case "ModifiedDate":
                    return 19;
                case "ModifiedTime":
                    return 20;
                case "ModifiedID":
                    return 21;
                case "OtherID":
                    return 22;
                case "PropertyNumIfUsed":
                    return 23;
                case "Filler":
                    return 24;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Zero-based offsets, each the previous start plus the previous width: field 6 is at 43 =
        /// 39 + 4. tRecBuffer derives positions from the widths in index order rather than from
        /// this table, so changing a width means updating every later start here. The default 0 for
        /// an unknown index equals field 0's offset.
        /// </summary>
        public Int16 tFieldStartPosition(Int16 fieldNumber)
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
                    return 33;
                case 4:
                    return 37;
                case 5:
                    return 39;
                case 6:
                    return 43;
                case 7:
                    return 83;
                case 8:
                    return 123;
                case 9:
                    return 153;
                case 10:
                    return 158;
                case 11:
                    return 167;
                case 12:
                    return 171;
                case 13:
                    return 174;
                case 14:
                    return 176;
                case 15:
                    return 179;
                case 16:
                    return 181;
                case 17:
                    return 189;
                case 18:
                    return 193;
                case 19:
                    return 200;
                case 20:
                    return 208;
                case 21:
                    return 212;
                case 22:
                    return 219;
                case 23:
                    return 251;
                case 24:
                    return 271;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Drives padding in the tRecBuffer getter and slicing in its setter. These widths must
        /// equal the cut lengths in the property setters and sum to tFixedRecLen (319); unknown
        /// indices return 0.
        /// </summary>
        public Int16 tFieldLength(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 20;
                case 1:
                    return 5;
                case 2:
                    return 8;
                case 3:
                    return 4;
                case 4:
                    return 2;
                case 5:
                    return 4;
                case 6:
                    return 40;
                case 7:
                    return 40;
                case 8:
                    return 30;
                case 9:
                    return 5;
                case 10:
                    return 9;
                case 11:
                    return 4;
                case 12:
                    return 3;
                case 13:
                    return 2;
                case 14:
                    return 3;
                case 15:
                    return 2;
                case 16:
                    return 8;
                case 17:
                    return 4;
                case 18:
                    return 7;
                case 19:
                    return 8;
                case 20:
                    return 4;
                case 21:
                    return 7;
                case 22:
                    return 32;
                case 23:
                    return 20;
                case 24:
                    return 48;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Reads through the property getters, so a value comes back trimmed or padded according to
        /// how it was stored; an unknown index yields an empty string.
        /// </summary>
        public String tGetFieldValue(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return InvestigativeNum;
                case 1:
                    return Seq;
                case 2:
                    return EntryDate;
                case 3:
                    return EntryTime;
                case 4:
                    return ConnectToSuspectNum;
                case 5:
                    return PropertyCode;
                case 6:
                    return PropertyDesc;
                case 7:
                    return OriginOfProperty;
                case 8:
                    return SerialNum;
                case 9:
                    return Quantity;
                case 10:
                    return ESTValue;
                case 11:
                    return GunCaliber;
                case 12:
                    return GunMake;
                case 13:
                    return GunType;
                case 14:
                    return GunColor;
                case 15:
                    return GunOrigin;
                case 16:
                    return CreatedDate;
                case 17:
                    return CreatedTime;
                case 18:
                    return CreatedID;
                case 19:
                    return ModifiedDate;
                case 20:
                    return ModifiedTime;
                case 21:
                    return ModifiedID;
                case 22:
                    return OtherID;
                case 23:
                    return PropertyNumIfUsed;
                case 24:
                    return Filler;
                default:
                    return String.Empty;
            }
        }

        /// <summary>
        /// Writes through the property setters, so cutting and AutoTrimFields apply; an index
        /// outside 0 to 24 matches no case and changes nothing.
        /// </summary>
        public void tSetFieldValue(Int16 fieldNumber, String fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    InvestigativeNum = fieldValue;
                    break;
                case 1:
                    Seq = fieldValue;
                    break;
                case 2:
                    EntryDate = fieldValue;
                    break;
                case 3:
                    EntryTime = fieldValue;
                    break;
                case 4:
                    ConnectToSuspectNum = fieldValue;
                    break;
                case 5:
                    PropertyCode = fieldValue;
                    break;
                case 6:
                    PropertyDesc = fieldValue;
                    break;
                case 7:
                    OriginOfProperty = fieldValue;
                    break;
                case 8:
                    SerialNum = fieldValue;
                    break;
                case 9:
                    Quantity = fieldValue;
                    break;
                case 10:
                    ESTValue = fieldValue;
                    break;
                case 11:
                    GunCaliber = fieldValue;
                    break;
                case 12:
                    GunMake = fieldValue;
                    break;
                case 13:
                    GunType = fieldValue;
                    break;
                case 14:
                    GunColor = fieldValue;
                    break;
                case 15:
                    GunOrigin = fieldValue;
                    break;
                case 16:
                    CreatedDate = fieldValue;
                    break;
                case 17:
                    CreatedTime = fieldValue;
                    break;
                case 18:
                    CreatedID = fieldValue;
                    break;
                case 19:
                    ModifiedDate = fieldValue;
                    break;
                case 20:
                    ModifiedTime = fieldValue;
                    break;
                case 21:
                    ModifiedID = fieldValue;
                    break;
                case 22:
                    OtherID = fieldValue;
                    break;
                case 23:
                    PropertyNumIfUsed = fieldValue;
                    break;
                case 24:
                    Filler = fieldValue;
                    break;
            }
        }

        public void tClearRec()
        {
            // Each field is set to an empty string through its setter. Fields end up as spaces of
            // their width when AutoTrimFields is off and empty when it is on, and tRecBuffer
            // yields 319 spaces either way.
            for (Int16 i = 0; i <= (tFieldCount - 1); i++)
            {
                tSetFieldValue(i, String.Empty);
            }
        }

        /// <summary>
        /// Copies the source's values by reading its tRecBuffer through reflection and parsing it
        /// into this instance, so the result follows this instance's AutoTrimFields rather than the
        /// source's.
        /// </summary>
        public void tClone(Object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the simple type name is compared, not namespace or assembly; if the
                    // read through this type's PropertyInfo then throws, the catch clears the
                    // record.
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        tRecBuffer = (String) GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // A null or differently named source clears this record by parsing an
                        // empty string, which gives every field an empty value.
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
                // Any exception from the reflection read also clears the record.
                tRecBuffer = String.Empty;
            }
        }

        /// <summary>
        /// Only called with values no longer than fieldLength. Trim removes leading as well as
        /// trailing whitespace, so with trimming on, "  7" is stored as "7".
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, Int16 fieldLength)
        {
            if (_autoTrimFields)
            {
                return fieldValue.Trim();
            }
            // PadRight never shortens, so the result is exactly fieldLength characters only
            // because callers cut longer values first.
            return fieldValue.PadRight(fieldLength);
        }

        private void PrepAddToRecord()
        {
            // Must run before each build's AddToRecord calls; otherwise the new fields would be
            // appended to the previous record.
            _recordToBuild = string.Empty;
        }

        private void AddToRecord(string field, Int16 fieldLength)
        {
            // Adds a field to a variable that will represent the record later
            // FIELDLENGTH pads the field to a specific length; use -1 to skip padding
            if (fieldLength > 0)
            {
                // Both calls in this class pass -1, because tRecBuffer pads each field before it
                // gets here.
                _recordToBuild += field.PadRight(fieldLength);
            }
            else
            {
                _recordToBuild += field;
            }
        }

        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            // Starts at 1 because GetField treats the cursor as 1-based and subtracts 1 for
            // Substring.
            _nextStartField = 1;
        }

        private string GetField(Int16 fieldLength)
        {
            //Gets the value of a field in the record
            // First call PrepGetField to initialize internal variables
            // FIELDLENGTH: pass -1 to take the rest of the record

            string field = string.Empty;
            try
            {
                // A cursor of -1 means an earlier read reached the end or failed, so this and
                // every later call return an empty string.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        field = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        // At cursor 1, width 20 reads indices 0-19 and moves the cursor to 21.
                        // After the last field of a 319-character record the cursor becomes 320,
                        // exceeds the length, and is set to -1.
                        _nextStartField += fieldLength;
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // Takes everything from the cursor to the end and closes the cursor, so
                        // later calls return empty strings.
                        field = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Substring throws when the slice runs past the end or the record is null. The
                // cursor is parked at -1 so later fields also come back empty instead of reading
                // misaligned text.
                _nextStartField = -1;
                return string.Empty;
            }
            return field;
        }

        private string GetRecord(Int16 smallestLength)
        {
            // Returns the record; Pads it to a minimum length if needed
            // Length, SMALLESTLENGTH, can be 0 if no padding is required

            string returnRecord = String.Empty;
            // A build longer than smallestLength is returned whole, not cut; a shorter one is
            // space-padded, so a 300-character build comes back with 319 characters.
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    returnRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    // Reached only when smallestLength is zero or negative, which means no padding
                    // is wanted.
                    returnRecord = _recordToBuild;
                }
            }
            else
            {
                returnRecord = _recordToBuild;
            }
            return returnRecord;
        }
    }
}
