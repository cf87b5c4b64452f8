using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    #region Class MPSCont
    /// <summary>
    /// One contact record, converted to and from a single text record through tRecBuffer. It has 22
    /// fixed-width fields laid end to end over the first 360 columns, then VarPortion, which runs
    /// to the end of the record with no fixed width. The six t-prefixed switches must agree on
    /// every field number, because tRecBuffer walks them by number.
    /// </summary>
    [Serializable()]
    public class MPSCont : IDisposable, QuaveVik.Zalvero.Common.Objects.IZalveroCommonObject
    {
        #region Private Variables
        private bool _disposed;
        private bool _autoTrimFields;
        private string _recordToSplit;
        /// <summary>
        /// One-based read position into _recordToSplit while tRecBuffer is being set; -1 means the
        /// record is used up.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Scratch buffer rebuilt from empty on every read of tRecBuffer.
        /// </summary>
        private string _recordToBuild;
        #endregion

        #region Constructor / Destructor
        /// <summary>
        /// 360 is the sum of the 22 fixed widths (20 + 2 + 11 + ... + 89) and the column where
        /// VarPortion starts. Changing any width means changing this total and every start position
        /// after that field.
        /// </summary>
        private short _fixedRecordLength = 360;
        private string _caseNumber = string.Empty;
        private string _caseType = string.Empty;
        private string _sSN = string.Empty;
        private string _infoType = string.Empty;
        private string _contactInfo = string.Empty;
        private string _phoneExt = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdID = string.Empty;
        private string _primaryIndicator = string.Empty;
        private string _contactID = string.Empty;
        private string _callCreatedDate = string.Empty;
        private string _callCreatedTime = string.Empty;
        private string _callCreatedSec = string.Empty;
        private string _callCreatedID = string.Empty;
        private string _callType = string.Empty;
        private string _toDelete = string.Empty;
        private string _mPSContGUID = string.Empty;
        private string _filler = string.Empty;
        private string _varPortion = string.Empty;
        /// <summary>
        /// Counts VarPortion too. The loops visit field numbers 0 to 22, so a new field needs this
        /// count raised and a case in each of the six switches.
        /// </summary>
        private int _fieldCount = 23;

        public MPSCont()
            : base()
        {
        }

        /// <summary>
        /// Only sets _disposed; no other member reads it, so the record keeps working after
        /// Dispose.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }
        #endregion

        #region tRec Methods
        /// <summary>
        /// Out-of-range numbers return an empty string. tRecBuffer compares these names to
        /// "VarPortion", so that spelling decides which field is read as the open-ended rest.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            //returns the Field Name given a Field Number
            switch (fieldNumber)
            {
                case 0:
                    return "CaseNumber";
                case 1:
                    return "CaseType";
                case 2:
                    return "SSN";
                case 3:
                    return "InfoType";
                case 4:
                    return "ContactInfo";
                case 5:
                    return "PhoneExt";
                case 6:
                    return "ModifiedDate";
                case 7:
                    return "ModifiedTime";
                case 8:
                    return "ModifiedID";
                case 9:
                    return "CreatedDate";
                case 10:
                    return "CreatedTime";
                case 11:
                    return "CreatedID";
                case 12:
                    return "PrimaryIndicator";
                case 13:
                    return "ContactID";
                case 14:
                    return "CallCreatedDate";
                case 15:
                    return "CallCreatedTime";
                case 16:
                    return "CallCreatedSec";
                case 17:
                    return "CallCreatedID";
                case 18:
                    return "CallType";
                case 19:
                    return "ToDelete";
                case 20:
                    return "MPSContGUID";
                case 21:
                    return "Filler";
                case 22:
                    return "VarPortion";
                default:
                    return string.Empty;
            }
        }
		
        /// <summary>
        /// Inverse of tFieldName. Matching is case-sensitive, and an unknown name gives -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            //returns the Field Number given a Field Name
            switch (fieldName)
            {
                case "CaseNumber":
                    return 0;
                case "CaseType":
                    return 1;
                case "SSN":
                    return 2;
                case "InfoType":
                    return 3;
                case "ContactInfo":
                    return 4;
                case "PhoneExt":
                    return 5;
                case "ModifiedDate":
                    return 6;
                case "ModifiedTime":
                    return 7;
                case "ModifiedID":
                    return 8;
                case "CreatedDate":
                    return 9;
                case "CreatedTime":
                    return 10;
                case "CreatedID":
                    return 11;
                case "PrimaryIndicator":
                    return 12;
                case "ContactID":
                    return 13;
                case "CallCreatedDate":
                    return 14;
                case "CallCreatedTime":
                    return 15;
                case "CallCreatedSec":
                    return 16;
                case "CallCreatedID":
                    return 17;
                case "CallType":
                    return 18;
                case "ToDelete":
                    return 19;
                case "MPSContGUID":
                    return 20;
                case "Filler":
                    return 21;
                case "VarPortion":
                    return 22;
                default:
                    return -1;
            }
        }
		
        /// <summary>
        /// Each start is the previous start plus the previous length; for example, PhoneExt starts
        /// at 138 = 38 + 100. tRecBuffer never reads these positions: layout comes only from field
        /// order and tFieldLength, so editing a start here moves nothing in the record. Unknown
        /// numbers return 0, the same as field 0.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            //returns the zero-based field start position given a field number
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 20;
                case 2:
                    return 22;
                case 3:
                    return 33;
                case 4:
                    return 38;
                case 5:
                    return 138;
                case 6:
                    return 144;
                case 7:
                    return 152;
                case 8:
                    return 156;
                case 9:
                    return 163;
                case 10:
                    return 171;
                case 11:
                    return 175;
                case 12:
                    return 182;
                case 13:
                    return 183;
                case 14:
                    return 215;
                case 15:
                    return 223;
                case 16:
                    return 227;
                case 17:
                    return 229;
                case 18:
                    return 236;
                case 19:
                    return 238;
                case 20:
                    return 239;
                case 21:
                    return 271;
                case 22:
                    // VarPortion starts where the fixed part ends: Filler at 271 plus 89 = 360.
                    return 360;
                default:
                    return 0;
            }
        }
		
        /// <summary>
        /// Used to pad on build and to cut on parse. Each width must equal the cap in its property
        /// setter; a setter allowing more would let a value overrun its slot and shift every later
        /// field. Unknown numbers return 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            //returns the field length given a field number
            switch (fieldNumber)
            {
                case 0:
                    return 20;
                case 1:
                    return 2;
                case 2:
                    return 11;
                case 3:
                    return 5;
                case 4:
                    return 100;
                case 5:
                    return 6;
                case 6:
                    return 8;
                case 7:
                    return 4;
                case 8:
                    return 7;
                case 9:
                    return 8;
                case 10:
                    return 4;
                case 11:
                    return 7;
                case 12:
                    return 1;
                case 13:
                    return 32;
                case 14:
                    return 8;
                case 15:
                    return 4;
                case 16:
                    return 2;
                case 17:
                    return 7;
                case 18:
                    return 2;
                case 19:
                    return 1;
                case 20:
                    return 32;
                case 21:
                    return 89;
                case 22:
                    // tRecBuffer appends and reads VarPortion as the unbounded rest of the record,
                    // and its setter does not cut it, so this width bounds nothing there.
                    return 16024;
                default:
                    return 0;
            }
        }
		
        public string tGetFieldValue(short fieldNumber)
        {
            //returns the assigned FieldValue contained in GET and SET Fields
            switch (fieldNumber)
            {
                case 0:
                    return CaseNumber;
                case 1:
                    return CaseType;
                case 2:
                    return SSN;
                case 3:
                    return InfoType;
                case 4:
                    return ContactInfo;
                case 5:
                    return PhoneExt;
                case 6:
                    return ModifiedDate;
                case 7:
                    return ModifiedTime;
                case 8:
                    return ModifiedID;
                case 9:
                    return CreatedDate;
                case 10:
                    return CreatedTime;
                case 11:
                    return CreatedID;
                case 12:
                    return PrimaryIndicator;
                case 13:
                    return ContactID;
                case 14:
                    return CallCreatedDate;
                case 15:
                    return CallCreatedTime;
                case 16:
                    return CallCreatedSec;
                case 17:
                    return CallCreatedID;
                case 18:
                    return CallType;
                case 19:
                    return ToDelete;
                case 20:
                    return MPSContGUID;
                case 21:
                    return Filler;
                case 22:
                    return VarPortion;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Goes through the property setters, so cutting, trimming and padding apply. A null value
        /// throws in every setter except VarPortion's. Unknown numbers are ignored.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            //sets the assigned FieldValue contained in GET and SET Fields via field number
            switch (fieldNumber)
            {
                case 0:
                    CaseNumber = fieldValue;
                    break;
                case 1:
                    CaseType = fieldValue;
                    break;
                case 2:
                    SSN = fieldValue;
                    break;
                case 3:
                    InfoType = fieldValue;
                    break;
                case 4:
                    ContactInfo = fieldValue;
                    break;
                case 5:
                    PhoneExt = fieldValue;
                    break;
                case 6:
                    ModifiedDate = fieldValue;
                    break;
                case 7:
                    ModifiedTime = fieldValue;
                    break;
                case 8:
                    ModifiedID = fieldValue;
                    break;
                case 9:
                    CreatedDate = fieldValue;
                    break;
                case 10:
                    CreatedTime = fieldValue;
                    break;
                case 11:
                    CreatedID = fieldValue;
                    break;
                case 12:
                    PrimaryIndicator = fieldValue;
                    break;
                case 13:
                    ContactID = fieldValue;
                    break;
                case 14:
                    CallCreatedDate = fieldValue;
                    break;
                case 15:
                    CallCreatedTime = fieldValue;
                    break;
                case 16:
                    CallCreatedSec = fieldValue;
                    break;
                case 17:
                    CallCreatedID = fieldValue;
                    break;
                case 18:
                    CallType = fieldValue;
                    break;
                case 19:
                    ToDelete = fieldValue;
                    break;
                case 20:
                    MPSContGUID = fieldValue;
                    break;
                case 21:
                    Filler = fieldValue;
                    break;
                case 22:
                    VarPortion = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// With AutoTrimFields off each fixed field ends up as spaces of its full width, because
        /// the setters pad the empty string; VarPortion becomes empty.
        /// </summary>
        public void tClearRec()
        {
            //sets all the assigned FieldValues equal to empty strings
            for (short i = 0; i <= tFieldCount; i++)
            {
                // The loop runs through tFieldCount inclusive. The last pass, 23, matches no case
                // in tSetFieldValue and changes nothing.
                tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        /// Copies through the source's built record, so this instance's AutoTrimFields, not the
        /// source's, decides how the copied values are stored. A null source, a type with a
        /// different Name, or any failure clears this record instead.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            //sets all the assigned FieldValues equal to those found in the passed in recObject
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the simple type name is compared. A same-named type from another
                    // namespace passes here, but GetValue then throws because the PropertyInfo
                    // belongs to this type, and the catch clears the record.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        this.tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        this.tRecBuffer = string.Empty;
                    }
                }
                else
                {
                    tRecBuffer = string.Empty;
                }
            }
            catch
            {
                // Any failure leaves every field cleared; no exception reaches the caller.
                tRecBuffer = string.Empty;
                return;
            }
        }

        public int tFieldCount
        {
            get
            {
                // returns how many fields there are in this record
                return _fieldCount;
            }
        }

        /// <summary>
        /// Minimum length of a built record. Parsing does not check it, so shorter input is
        /// accepted.
        /// </summary>
        public short tFixedRecLen
        {
            get
            {
                // returns the fixed record length
                return _fixedRecordLength;
            }
        }

        public string tRecBuffer
        {
            //used for all object manipulation of a fixed length -> outside data formats
            get
            {
                //prep the record, then build it field by field
                PrepAddToRecord();
                // Each fixed value is padded here and AddToRecord gets -1, so it is not padded
                // twice. The setters keep values no longer than their width, so each padded value
                // fills exactly its slot and the next field starts where tFieldStartPosition says.
                // For example, CaseType "A" becomes "A " in columns 20-21.
                for (short i = 0; (i <= (tFieldCount - 1)); i++)
                {
                    if (tFieldName(i) != "VarPortion")
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    else if (tFieldName(i) == "VarPortion")
                        AddToRecord(tGetFieldValue(i), -1);
                }
                // A record with no VarPortion comes out as exactly 360 columns; a new MPSCont
                // builds 360 spaces. Longer records are returned whole.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                //used for all object population from a fixed length -> outside data formats
                PrepGetField(value);
                // Reads fields in number order from a one-based cursor. On a short record, fields
                // wholly inside it are read, and the field that crosses the end and all later ones
                // get empty strings. A 30-character record keeps CaseNumber (0-19) and CaseType
                // (20-21); SSN needs columns 22-32, so it and every later field are set empty.
                // With AutoTrimFields off those empty values are then padded to spaces by their
                // setters.
                for (var i = (short)0; (i <= (tFieldCount - 1)); i++)
                {
                    // The name test decides the parsing rule: only "VarPortion" is read as the
                    // rest of the record. If that name changed, it would be cut to its listed
                    // width of 16024 like a fixed field.
                    if (tFieldName(i) != "VarPortion")
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    else if (tFieldName(i) == "VarPortion")
                        tSetFieldValue(i, GetField(-1));
                }
            }
        }
        #endregion

        #region tObj Methods
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                // Round-trips the record through the setters so stored values follow the new rule
                // at once. Turning trimming on trims every stored fixed field, and turning it off
                // pads each one back to its width. Leading spaces lost while trimming are not
                // restored: PhoneExt "  12" becomes "12" and is rebuilt as "12    ".
                tRecBuffer = tRecBuffer;
            }
        }

        /// <summary>
        /// Setter rule shared by every fixed field below, each with its own width. A null value
        /// throws on value.Length. A value longer than the width is cut to the width and not
        /// trimmed, so with AutoTrimFields on "AB" plus 19 spaces keeps its spaces inside the first
        /// 20. Shorter or equal values go through GetAutoTrimmedField.
        /// </summary>
        public string CaseNumber
        {
            get
            {
                //returns the field value in it's assigned data type
                return _caseNumber;
            }
            set
            {
                //Allow developers to set the value even if it's too long
                if (value.Length > 20)
                {
                    _caseNumber = value.Substring(0, 20);
                }
                else
                {
                    //set the CaseNumber field value in it's assigned data type
                    _caseNumber = GetAutoTrimmedField(value, 20);
                }
            }
        }

        public string CaseType
        {
            get
            {
                //returns the field value in it's assigned data type
                return _caseType;
            }
            set
            {
                //Allow developers to set the value even if it's too long
                if (value.Length > 2)
                {
                    _caseType = value.Substring(0, 2);
                }
                else
                {
                    //set the CaseType field value in it's assigned data type
                    _caseType = GetAutoTrimmedField(value, 2);
                }
            }
        }

        public string SSN
        {
            get
            {
                //returns the field value in it's assigned data type
                return _sSN;
            }
            set
            {
                //Allow developers to set the value even if it's too long
                if (value.Length > 11)
                {
                    _sSN = value.Substring(0, 11);
                }
                else
                {
                    //set the SSN field value in it's assigned data type
                    _sSN = GetAutoTrimmedField(value, 11);
                }
            }
        }

        public string InfoType
        {
            get
            {
                //returns the field value in it's assigned data type
                return _infoType;
            }
            set
            {
                //Allow developers to set the value even if it's too long
                if (value.Length > 5)
                {
                    _infoType = value.Substring(0, 5);
                }
                else
                {
                    //set the InfoType field value in it's assigned data type
                    _infoType = GetAutoTrimmedField(value, 5);
                }
            }
        }

        public string ContactInfo
        {
            get
            {
                //returns the field value in it's assigned data type
                return _contactInfo;
            }
            set
            {
                //Allow developers to set the value even if it's too long
                if (value.Length > 100)
                {
                    _contactInfo = value.Substring(0, 100);
                }
                else
                {
                    //set the ContactInfo field value in it's assigned data type
                    _contactInfo = GetAutoTrimmedField(value, 100);
                }
            }
        }

        public string PhoneExt
        {
            get
            {
                //returns the field value in it's assigned data type
                return _phoneExt;
            }
            set
            {
                //Allow developers to set the value even if it's too long
                if (value.Length > 6)
                {
                    _phoneExt = value.Substring(0, 6);
                }
                else
                {
                    //set the PhoneExt field value in it's assigned data type
                    _phoneExt = GetAutoTrimmedField(value, 6);
                }
            }
        }

        public string ModifiedDate
        {
            get
            {
                //returns the field value in it's assigned data type
                return _modifiedDate;
            }
            set
            {
                //Allow developers to set the value even if it's too long
                if (value.Length > 8)
                {
                    _modifiedDate = value.Substring(0, 8);
                }
                else
                {
                    //set the ModifiedDate field value in it's assigned data type
                    _modifiedDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        public string ModifiedTime
        {
            get
            {
                //returns the field value in it's assigned data type
                return _modifiedTime;
            }
            set
            {
                //Allow developers to set the value even if it's too long
                if (value.Length > 4)
                {
                    _modifiedTime = value.Substring(0, 4);
                }
                else
                {
                    //set the ModifiedTime field value in it's assigned data type
                    _modifiedTime = GetAutoTrimmedField(value, 4);
                }
            }
        }

        public string ModifiedID
        {
            get
            {
                //returns the field value in it's assigned data type
                return _modifiedID;
            }
            set
            {
                //Allow developers to set the value even if it's too long
                if (value.Length > 7)
                {
                    _modifiedID = value.Substring(0, 7);
                }
                else
                {
                    //set the ModifiedID field value in it's assigned data type
                    _modifiedID = GetAutoTrimmedField(value, 7);
                }
            }
        }

        public string CreatedDate
        {
            get
            {
                //returns the field value in it's assigned data type
                return _createdDate;
            }
            set
            {
                //Allow developers to set the value even if it's too long
                if (value.Length > 8)
                {
                    _createdDate = value.Substring(0, 8);
                }
                else
                {
                    //set the CreatedDate field value in it's assigned data type
                    _createdDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        public string CreatedTime
        {
            get
            {
                //returns the field value in it's assigned data type
                return _createdTime;
            }
            set
            {
                //Allow developers to set the value even if it's too long
                if (value.Length > 4)
                {
                    _createdTime = value.Substring(0, 4);
                }
                else
                {
                    //set the CreatedTime field value in it's assigned data type
                    _createdTime = GetAutoTrimmedField(value, 4);
                }
            }
        }

        public string CreatedID
        {
            get
            {
                //returns the field value in it's assigned data type
                return _createdID;
            }
            set
            {
                //Allow developers to set the value even if it's too long
                if (value.Length > 7)
                {
                    _createdID = value.Substring(0, 7);
                }
                else
                {
                    //set the CreatedID field value in it's assigned data type
                    _createdID = GetAutoTrimmedField(value, 7);
                }
            }
        }

        public string PrimaryIndicator
        {
            get
            {
                //returns the field value in it's assigned data type
                return _primaryIndicator;
            }
            set
            {
                //Allow developers to set the value even if it's too long
                if (value.Length > 1)
                {
                    _primaryIndicator = value.Substring(0, 1);
                }
                else
                {
                    //set the PrimaryIndicator field value in it's assigned data type
                    _primaryIndicator = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string ContactID
        {
            get
            {
                //returns the field value in it's assigned data type
                return _contactID;
            }
            set
            {
                //Allow developers to set the value even if it's too long
                if (value.Length > 32)
                {
                    _contactID = value.Substring(0, 32);
                }
                else
                {
                    //set the ContactID field value in it's assigned data type
                    _contactID = GetAutoTrimmedField(value, 32);
                }
            }
        }

        public string CallCreatedDate
        {
            get
            {
                //returns the field value in it's assigned data type
                return _callCreatedDate;
            }
            set
            {
                //Allow developers to set the value even if it's too long
                if (value.Length > 8)
                {
                    _callCreatedDate = value.Substring(0, 8);
                }
                else
                {
                    //set the CallCreatedDate field value in it's assigned data type
                    _callCreatedDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        public string CallCreatedTime
        {
            get
            {
                //returns the field value in it's assigned data type
                return _callCreatedTime;
            }
            set
            {
                //Allow developers to set the value even if it's too long
                if (value.Length > 4)
                {
                    _callCreatedTime = value.Substring(0, 4);
                }
                else
                {
                    //set the CallCreatedTime field value in it's assigned data type
                    _callCreatedTime = GetAutoTrimmedField(value, 4);
                }
            }
        }

        public string CallCreatedSec
        {
            get
            {
                //returns the field value in it's assigned data type
                return _callCreatedSec;
            }
            set
            {
                //Allow developers to set the value even if it's too long
                if (value.Length > 2)
                {
                    _callCreatedSec = value.Substring(0, 2);
                }
                else
                {
                    //set the CallCreatedSec field value in it's assigned data type
                    _callCreatedSec = GetAutoTrimmedField(value, 2);
                }
            }
        }

        public string CallCreatedID
        {
            get
            {
                //returns the field value in it's assigned data type
                return _callCreatedID;
            }
            set
            {
                //Allow developers to set the value even if it's too long
                if (value.Length > 7)
                {
                    _callCreatedID = value.Substring(0, 7);
                }
                else
                {
                    //set the CallCreatedID field value in it's assigned data type
                    _callCreatedID = GetAutoTrimmedField(value, 7);
                }
            }
        }

        public string CallType
        {
            get
            {
                //returns the field value in it's assigned data type
                return _callType;
            }
            set
            {
                //Allow developers to set the value even if it's too long
                if (value.Length > 2)
                {
                    _callType = value.Substring(0, 2);
                }
                else
                {
                    //set the CallType field value in it's assigned data type
                    _callType = GetAutoTrimmedField(value, 2);
                }
            }
        }

        public string ToDelete
        {
            get
            {
                //returns the field value in it's assigned data type
                return _toDelete;
            }
            set
            {
                //Allow developers to set the value even if it's too long
                if (value.Length > 1)
                {
                    _toDelete = value.Substring(0, 1);
                }
                else
                {
                    //set the ToDelete field value in it's assigned data type
                    _toDelete = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string MPSContGUID
        {
            get
            {
                //returns the field value in it's assigned data type
                return _mPSContGUID;
            }
            set
            {
                //Allow developers to set the value even if it's too long
                if (value.Length > 32)
                {
                    _mPSContGUID = value.Substring(0, 32);
                }
                else
                {
                    //set the MPSContGUID field value in it's assigned data type
                    _mPSContGUID = GetAutoTrimmedField(value, 32);
                }
            }
        }

        public string Filler
        {
            get
            {
                //returns the field value in it's assigned data type
                return _filler;
            }
            set
            {
                //Allow developers to set the value even if it's too long
                if (value.Length > 89)
                {
                    _filler = value.Substring(0, 89);
                }
                else
                {
                    //set the Filler field value in it's assigned data type
                    _filler = GetAutoTrimmedField(value, 89);
                }
            }
        }

        /// <summary>
        /// Unlike the fixed fields, this is stored as given, with no cap, trim or padding.
        /// </summary>
        public string VarPortion
        {
            get
            {
                //returns the field value in it's assigned data type
                return _varPortion;
            }
            set
            {
                _varPortion = value;
            }
        }
        #endregion

        #region Private/Protected Methods
        /// <summary>
        /// Trim removes leading as well as trailing whitespace, so a trimmed value can be shorter
        /// than its slot and shifted left when rebuilt. The padded branch keeps every stored fixed
        /// value at its full width.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields)
            {
                //automatically trim the data in the field
                return fieldValue.Trim();
            }
            else
            {
                //make sure it stays exactly as long as the fixed definition says
                return fieldValue.PadRight(fieldLength);
            }
        }

        #region Fixed Delimited Property Get/Set Helpers
        private void PrepAddToRecord()
        {
            //wipe out the recordToBuild
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// tRecBuffer passes -1 and pads beforehand. A positive length pads but never cuts.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            //add this field to the record to build, and prepad it to it's proper length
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
        /// The cursor is one-based; GetField subtracts 1 before Substring.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            //set the field properties based on the entire passed in record
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns fieldLength characters from the cursor and advances it. A length of zero or less
        /// returns the rest of the record. Once the cursor is -1, every call returns empty.
        /// </summary>
        private string GetField(short fieldLength)
        {
            //declare and initialize
            string fieldToReturn = string.Empty;

            //obtain field
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        fieldToReturn = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // The cursor goes to -1 once it passes the end. For a 360-character record
                        // this happens after Filler (cursor 361), so VarPortion then reads as
                        // empty.
                        if (_nextStartField > _recordToSplit.Length)
                            _nextStartField = -1;
                    }
                    else
                    {
                        // The variable part takes everything left; for MPSCont that is everything
                        // from column 360 on.
                        fieldToReturn = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // A field running past the end, or a null record, throws in Substring and lands
                // here. Reading then stops, so a null record sets every field empty.
                _nextStartField = -1;
                return string.Empty;
            }
            return fieldToReturn;
        }

        /// <summary>
        /// Pads a short record up to smallestLength but never cuts a longer one, so VarPortion text
        /// beyond column 360 is returned whole. PadRight gives exactly smallestLength characters,
        /// so the Substring keeps them all.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            //declarations
            string recordToReturn = string.Empty;

            //make sure the record being built is of the minimum length the calling method thinks we should be
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    recordToReturn = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    recordToReturn = _recordToBuild;
                }
            }
            else
            {
                recordToReturn = _recordToBuild;
            }

            //return the record
            return recordToReturn;
        }
        #endregion
        #endregion
    }
    #endregion
    #region Class Mpsd01
    /// <summary>
    /// One activity record: 20 fixed-width fields laid end to end over exactly 128 columns, with no
    /// variable part. Field order and tFieldLength define the layout, and the t-prefixed switches
    /// must agree on every field number.
    /// </summary>
    [Serializable()]
    public class Mpsd01 : IDisposable, QuaveVik.Zalvero.Common.Objects.IZalveroCommonObject
    {
        #region Constructor / Destructor
        private bool _disposed;
        private bool _autoTrimFields;
        private string _recordToSplit;
        /// <summary>
        /// One-based read position into _recordToSplit while tRecBuffer is being set; -1 means the
        /// record is used up.
        /// </summary>
        private short _nextStartField;
        private string _recordToBuild;
        /// <summary>
        /// 128 is the sum of the 20 widths: Filler starts at 78 and is 50 wide.
        /// </summary>
        private short _fixedRecordLength = 128;
        private string _troop = string.Empty;
        private string _barracks = string.Empty;
        private string _forYear = string.Empty;
        private string _forMonth = string.Empty;
        private string _reason = string.Empty;
        private string _service = string.Empty;
        private string _zone = string.Empty;
        private string _jur = string.Empty;
        private string _occurences = string.Empty;
        private string _founded = string.Empty;
        private string _dupOccurences = string.Empty;
        private string _dupFounded = string.Empty;
        private string _accidents = string.Empty;
        private string _arrests = string.Empty;
        private string _incidents = string.Empty;
        private string _fireIncidents = string.Empty;
        private string _fieldInterviews = string.Empty;
        private string _citations = string.Empty;
        private string _eMS = string.Empty;
        private string _filler = string.Empty;
        /// <summary>
        /// The loops visit field numbers 0 to 19, one for each case in the switches.
        /// </summary>
        private int _fieldCount = 20;

        public Mpsd01()
            : base()
        {
        }

        /// <summary>
        /// Only sets _disposed; no other member reads it, so the record keeps working after
        /// Dispose.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }
        #endregion

        #region tRec Methods
        /// <summary>
        /// Out-of-range numbers return an empty string. No name here is "VarPortion", so tRecBuffer
        /// treats every field as fixed-width.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            //returns the Field Name given a Field Number
            switch (fieldNumber)
            {
                case 0:
                    return "Troop";
                case 1:
                    return "Barracks";
                case 2:
                    return "ForYear";
                case 3:
                    return "ForMonth";
                case 4:
                    return "Reason";
                case 5:
                    return "Service";
                case 6:
                    return "Zone";
                case 7:
                    return "Jur";
                case 8:
                    return "Occurences";
                case 9:
                    return "Founded";
                case 10:
                    return "DupOccurences";
                case 11:
                    return "DupFounded";
                case 12:
                    return "Accidents";
                case 13:
                    return "Arrests";
                case 14:
                    return "Incidents";
                case 15:
                    return "FireIncidents";
                case 16:
                    return "FieldInterviews";
                case 17:
                    return "Citations";
                case 18:
                    return "EMS";
                case 19:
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
            //returns the Field Number given a Field Name
            switch (fieldName)
            {
                case "Troop":
                    return 0;
                case "Barracks":
                    return 1;
                case "ForYear":
                    return 2;
                case "ForMonth":
                    return 3;
                case "Reason":
                    return 4;
                case "Service":
                    return 5;
                case "Zone":
                    return 6;
                case "Jur":
                    return 7;
                case "Occurences":
                    return 8;
                case "Founded":
                    return 9;
                case "DupOccurences":
                    return 10;
                case "DupFounded":
                    return 11;
                case "Accidents":
                    return 12;
                case "Arrests":
                    return 13;
                case "Incidents":
                    return 14;
                case "FireIncidents":
                    return 15;
                case "FieldInterviews":
                    return 16;
                case "Citations":
                    return 17;
                case "EMS":
                    return 18;
                case "Filler":
                    return 19;
                default:
                    return -1;
            }
        }
		
        /// <summary>
        /// Each start is the previous start plus the previous length; for example, Zone starts at
        /// 17 = 16 + 1. tRecBuffer does not read these positions, so they must be kept in step with
        /// tFieldLength by hand. Unknown numbers return 0, the same as field 0.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            //returns the zero-based field start position given a field number
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 3;
                case 2:
                    return 6;
                case 3:
                    return 10;
                case 4:
                    return 12;
                case 5:
                    return 16;
                case 6:
                    return 17;
                case 7:
                    return 23;
                case 8:
                    return 26;
                case 9:
                    return 32;
                case 10:
                    return 38;
                case 11:
                    return 44;
                case 12:
                    return 50;
                case 13:
                    return 54;
                case 14:
                    return 58;
                case 15:
                    return 62;
                case 16:
                    return 66;
                case 17:
                    return 70;
                case 18:
                    return 74;
                case 19:
                    return 78;
                default:
                    return 0;
            }
        }
		
        /// <summary>
        /// Each width must equal the cap in its property setter, or a value could overrun its slot
        /// and shift every later field. The widths sum to 128. Unknown numbers return 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            //returns the field length given a field number
            switch (fieldNumber)
            {
                case 0:
                    return 3;
                case 1:
                    return 3;
                case 2:
                    return 4;
                case 3:
                    return 2;
                case 4:
                    return 4;
                case 5:
                    return 1;
                case 6:
                    return 6;
                case 7:
                    return 3;
                case 8:
                    return 6;
                case 9:
                    return 6;
                case 10:
                    return 6;
                case 11:
                    return 6;
                case 12:
                    return 4;
                case 13:
                    return 4;
                case 14:
                    return 4;
                case 15:
                    return 4;
                case 16:
                    return 4;
                case 17:
                    return 4;
                case 18:
                    return 4;
                case 19:
                    return 50;
                default:
                    return 0;
            }
        }
		
        public string tGetFieldValue(short fieldNumber)
        {
            //returns the assigned FieldValue contained in GET and SET Fields
            switch (fieldNumber)
            {
                case 0:
                    return Troop;
                case 1:
                    return Barracks;
                case 2:
                    return ForYear;
                case 3:
                    return ForMonth;
                case 4:
                    return Reason;
                case 5:
                    return Service;
                case 6:
                    return Zone;
                case 7:
                    return Jur;
                case 8:
                    return Occurences;
                case 9:
                    return Founded;
                case 10:
                    return DupOccurences;
                case 11:
                    return DupFounded;
                case 12:
                    return Accidents;
                case 13:
                    return Arrests;
                case 14:
                    return Incidents;
                case 15:
                    return FireIncidents;
                case 16:
                    return FieldInterviews;
                case 17:
                    return Citations;
                case 18:
                    return EMS;
                case 19:
                    return Filler;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Goes through the property setters, so cutting, trimming and padding apply; a null value
        /// throws. Unknown numbers are ignored.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            //sets the assigned FieldValue contained in GET and SET Fields via field number
            switch (fieldNumber)
            {
                case 0:
                    Troop = fieldValue;
                    break;
                case 1:
                    Barracks = fieldValue;
                    break;
                case 2:
                    ForYear = fieldValue;
                    break;
                case 3:
                    ForMonth = fieldValue;
                    break;
                case 4:
                    Reason = fieldValue;
                    break;
                case 5:
                    Service = fieldValue;
                    break;
                case 6:
                    Zone = fieldValue;
                    break;
                case 7:
                    Jur = fieldValue;
                    break;
                case 8:
                    Occurences = fieldValue;
                    break;
                case 9:
                    Founded = fieldValue;
                    break;
                case 10:
                    DupOccurences = fieldValue;
                    break;
                case 11:
                    DupFounded = fieldValue;
                    break;
                case 12:
                    Accidents = fieldValue;
                    break;
                case 13:
                    Arrests = fieldValue;
                    break;
                case 14:
                    Incidents = fieldValue;
                    break;
                case 15:
                    FireIncidents = fieldValue;
                    break;
                case 16:
                    FieldInterviews = fieldValue;
                    break;
                case 17:
                    Citations = fieldValue;
                    break;
                case 18:
                    EMS = fieldValue;
                    break;
                case 19:
                    Filler = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// With AutoTrimFields off each field ends up as spaces of its full width, because the
        /// setters pad the empty string.
        /// </summary>
        public void tClearRec()
        {
            //sets all the assigned FieldValues equal to empty strings
            for (short i = 0; i <= (tFieldCount - 1); i++)
            {
                tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        /// Copies through the source's built record, so this instance's AutoTrimFields decides how
        /// copied values are stored. A null or differently named source clears this record.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            //sets all the assigned FieldValues equal to those found in the passed in recObject
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the simple type name is compared. A same-named type from another
                    // namespace makes GetValue throw, and the catch clears the record.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        this.tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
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
                // Any failure leaves every field cleared; no exception reaches the caller.
                this.tRecBuffer = string.Empty;
                return;
            }
        }

        public int tFieldCount
        {
            get
            {
                // returns how many fields there are in this record
                return _fieldCount;
            }
        }

        public short tFixedRecLen
        {
            get
            {
                // returns the fixed record length
                return _fixedRecordLength;
            }
        }

        public string tRecBuffer
        {
            //used for all object manipulation of a fixed length -> outside data formats
            get
            {
                //prep the record, then build it field by field
                PrepAddToRecord();
                // Every field is padded to its width and the widths sum to 128, so the built
                // record is always exactly 128 columns.
                for (short i = 0; (i <= (tFieldCount - 1)); i++)
                {
                    if (tFieldName(i) != "VarPortion")
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    else if (tFieldName(i) == "VarPortion")
                        AddToRecord(tGetFieldValue(i), -1);
                }
                // A new Mpsd01 builds 128 spaces.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                //used for all object population from a fixed length -> outside data formats
                PrepGetField(value);
                // Reads the 20 fields in order from a one-based cursor. A record shorter than 128
                // keeps the fields wholly inside it and empties the rest. With 10 characters,
                // Troop, Barracks and ForYear are read, the cursor moves to 11, which is past the
                // end, and ForMonth onward are set empty.
                for (var i = (short)0; (i <= (tFieldCount - 1)); i++)
                {
                    if (tFieldName(i) != "VarPortion")
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    else if (tFieldName(i) == "VarPortion")
                        tSetFieldValue(i, GetField(-1));
                }
            }
        }
        #endregion

        #region tObj Methods
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                // Round-trips the record through the setters so stored values follow the new rule.
                // Turning trimming on trims every field, and turning it off pads each back to its
                // width. Right-aligned counts lose their leading spaces: Occurences "    12"
                // becomes "12" and is rebuilt as "12    ".
                tRecBuffer = tRecBuffer;
            }
        }

        /// <summary>
        /// Setter rule shared by every field below, each with its own width. A null value throws on
        /// value.Length. A longer value is cut to the width and not trimmed, so "A   " stays "A  "
        /// for this 3-wide field even with AutoTrimFields on. Shorter or equal values go through
        /// GetAutoTrimmedField.
        /// </summary>
        public string Troop
        {
            get
            {
                //returns the field value in it's assigned data type
                return _troop;
            }
            set
            {
                //Allow developers to set the value even if it's too long
                if (value.Length > 3)
                {
                    _troop = value.Substring(0, 3);
                }
                else
                {
                    //set the Troop field value in it's assigned data type
                    _troop = GetAutoTrimmedField(value, 3);
                }
            }
        }

        public string Barracks
        {
            get
            {
                //returns the field value in it's assigned data type
                return _barracks;
            }
            set
            {
                //Allow developers to set the value even if it's too long
                if (value.Length > 3)
                {
                    _barracks = value.Substring(0, 3);
                }
                else
                {
                    //set the Barracks field value in it's assigned data type
                    _barracks = GetAutoTrimmedField(value, 3);
                }
            }
        }

        public string ForYear
        {
            get
            {
                //returns the field value in it's assigned data type
                return _forYear;
            }
            set
            {
                //Allow developers to set the value even if it's too long
                if (value.Length > 4)
                {
                    _forYear = value.Substring(0, 4);
                }
                else
                {
                    //set the ForYear field value in it's assigned data type
                    _forYear = GetAutoTrimmedField(value, 4);
                }
            }
        }

        public string ForMonth
        {
            get
            {
                //returns the field value in it's assigned data type
                return _forMonth;
            }
            set
            {
                //Allow developers to set the value even if it's too long
                if (value.Length > 2)
                {
                    _forMonth = value.Substring(0, 2);
                }
                else
                {
                    //set the ForMonth field value in it's assigned data type
                    _forMonth = GetAutoTrimmedField(value, 2);
                }
            }
        }

        public string Reason
        {
            get
            {
                //returns the field value in it's assigned data type
                return _reason;
            }
            set
            {
                //Allow developers to set the value even if it's too long
                if (value.Length > 4)
                {
                    _reason = value.Substring(0, 4);
                }
                else
                {
                    //set the Reason field value in it's assigned data type
                    _reason = GetAutoTrimmedField(value, 4);
                }
            }
        }

        public string Service
        {
            get
            {
                //returns the field value in it's assigned data type
                return _service;
            }
            set
            {
                //Allow developers to set the value even if it's too long
                if (value.Length > 1)
                {
                    _service = value.Substring(0, 1);
                }
                else
                {
                    //set the Service field value in it's assigned data type
                    _service = GetAutoTrimmedField(value, 1);
                }
            }
        }

        public string Zone
        {
            get
            {
                //returns the field value in it's assigned data type
                return _zone;
            }
            set
            {
                //Allow developers to set the value even if it's too long
                if (value.Length > 6)
                {
                    _zone = value.Substring(0, 6);
                }
                else
                {
                    //set the Zone field value in it's assigned data type
                    _zone = GetAutoTrimmedField(value, 6);
                }
            }
        }

        public string Jur
        {
            get
            {
                //returns the field value in it's assigned data type
                return _jur;
            }
            set
            {
                //Allow developers to set the value even if it's too long
                if (value.Length > 3)
                {
                    _jur = value.Substring(0, 3);
                }
                else
                {
                    //set the Jur field value in it's assigned data type
                    _jur = GetAutoTrimmedField(value, 3);
                }
            }
        }

        public string Occurences
        {
            get
            {
                //returns the field value in it's assigned data type
                return _occurences;
            }
            set
            {
                //Allow developers to set the value even if it's too long
                if (value.Length > 6)
                {
                    _occurences = value.Substring(0, 6);
                }
                else
                {
                    //set the Occurences field value in it's assigned data type
                    _occurences = GetAutoTrimmedField(value, 6);
                }
            }
        }

        public string Founded
        {
            get
            {
                //returns the field value in it's assigned data type
                return _founded;
            }
            set
            {
                //Allow developers to set the value even if it's too long
                if (value.Length > 6)
                {
                    _founded = value.Substring(0, 6);
                }
                else
                {
                    //set the Founded field value in it's assigned data type
                    _founded = GetAutoTrimmedField(value, 6);
                }
            }
        }

        public string DupOccurences
        {
            get
            {
                //returns the field value in it's assigned data type
                return _dupOccurences;
            }
            set
            {
                //Allow developers to set the value even if it's too long
                if (value.Length > 6)
                {
                    _dupOccurences = value.Substring(0, 6);
                }
                else
                {
                    //set the DupOccurences field value in it's assigned data type
                    _dupOccurences = GetAutoTrimmedField(value, 6);
                }
            }
        }

        public string DupFounded
        {
            get
            {
                //returns the field value in it's assigned data type
                return _dupFounded;
            }
            set
            {
                //Allow developers to set the value even if it's too long
                if (value.Length > 6)
                {
                    _dupFounded = value.Substring(0, 6);
                }
                else
                {
                    //set the DupFounded field value in it's assigned data type
                    _dupFounded = GetAutoTrimmedField(value, 6);
                }
            }
        }

        public string Accidents
        {
            get
            {
                //returns the field value in it's assigned data type
                return _accidents;
            }
            set
            {
                //Allow developers to set the value even if it's too long
                if (value.Length > 4)
                {
                    _accidents = value.Substring(0, 4);
                }
                else
                {
                    //set the Accidents field value in it's assigned data type
                    _accidents = GetAutoTrimmedField(value, 4);
                }
            }
        }

        public string Arrests
        {
            get
            {
                //returns the field value in it's assigned data type
                return _arrests;
            }
            set
            {
                //Allow developers to set the value even if it's too long
                if (value.Length > 4)
                {
                    _arrests = value.Substring(0, 4);
                }
                else
                {
                    //set the Arrests field value in it's assigned data type
                    _arrests = GetAutoTrimmedField(value, 4);
                }
            }
        }

        public string Incidents
        {
            get
            {
                //returns the field value in it's assigned data type
                return _incidents;
            }
            set
            {
                //Allow developers to set the value even if it's too long
                if (value.Length > 4)
                {
                    _incidents = value.Substring(0, 4);
                }
                else
                {
                    //set the Incidents field value in it's assigned data type
                    _incidents = GetAutoTrimmedField(value, 4);
                }
            }
        }

        public string FireIncidents
        {
            get
            {
                //returns the field value in it's assigned data type
                return _fireIncidents;
            }
            set
            {
                //Allow developers to set the value even if it's too long
                if (value.Length > 4)
                {
                    _fireIncidents = value.Substring(0, 4);
                }
                else
                {
                    //set the FireIncidents field value in it's assigned data type
                    _fireIncidents = GetAutoTrimmedField(value, 4);
                }
            }
        }

        public string FieldInterviews
        {
            get
            {
                //returns the field value in it's assigned data type
                return _fieldInterviews;
            }
            set
            {
                //Allow developers to set the value even if it's too long
                if (value.Length > 4)
                {
                    _fieldInterviews = value.Substring(0, 4);
                }
                else
                {
                    //set the FieldInterviews field value in it's assigned data type
                    _fieldInterviews = GetAutoTrimmedField(value, 4);
                }
            }
        }

        public string Citations
        {
            get
            {
                //returns the field value in it's assigned data type
                return _citations;
            }
            set
            {
                //Allow developers to set the value even if it's too long
                if (value.Length > 4)
                {
                    _citations = value.Substring(0, 4);
                }
                else
                {
                    //set the Citations field value in it's assigned data type
                    _citations = GetAutoTrimmedField(value, 4);
                }
            }
        }

        public string EMS
        {
            get
            {
                //returns the field value in it's assigned data type
                return _eMS;
            }
            set
            {
                //Allow developers to set the value even if it's too long
                if (value.Length > 4)
                {
                    _eMS = value.Substring(0, 4);
                }
                else
                {
                    //set the EMS field value in it's assigned data type
                    _eMS = GetAutoTrimmedField(value, 4);
                }
            }
        }

        public string Filler
        {
            get
            {
                //returns the field value in it's assigned data type
                return _filler;
            }
            set
            {
                //Allow developers to set the value even if it's too long
                if (value.Length > 50)
                {
                    _filler = value.Substring(0, 50);
                }
                else
                {
                    //set the Filler field value in it's assigned data type
                    _filler = GetAutoTrimmedField(value, 50);
                }
            }
        }
        #endregion

        #region Private/Protected Methods
        /// <summary>
        /// Trim removes leading as well as trailing whitespace, so right-aligned numbers move left
        /// when the record is rebuilt. The padded branch keeps every stored value at its full
        /// width.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields)
            {
                //automatically trim the data in the field
                return fieldValue.Trim();
            }
            else
            {
                //make sure it stays exactly as long as the fixed definition says
                return fieldValue.PadRight(fieldLength);
            }
        }

        #region Fixed Delimited Property Get/Set Helpers
        private void PrepAddToRecord()
        {
            //wipe out the recordToBuild
            _recordToBuild = string.Empty;
        }

        private void AddToRecord(string field, short fieldLength)
        {
            //add this field to the record to build, and prepad it to it's proper length
            if (fieldLength > 0)
            {
                _recordToBuild += field.PadRight(fieldLength);
            }
            else
            {
                _recordToBuild += field;
            }
        }

        private void PrepGetField(string entireRecord)
        {
            //set the field properties based on the entire passed in record
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns fieldLength characters from the one-based cursor and advances it. A length of
        /// zero or less returns the rest. A cursor of -1 makes every later call return empty.
        /// </summary>
        private string GetField(short fieldLength)
        {
            //declare and initialize
            string fieldToReturn = string.Empty;

            //obtain field
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        fieldToReturn = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // A 128-character record ends reading exactly after Filler (cursor 129).
                        if (_nextStartField > _recordToSplit.Length)
                            _nextStartField = -1;
                    }
                    else
                    {
                        fieldToReturn = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // A field running past the end, or a null record, throws in Substring and lands
                // here; all later fields then read as empty.
                _nextStartField = -1;
                return string.Empty;
            }
            return fieldToReturn;
        }

        /// <summary>
        /// Pads a short record to smallestLength and never cuts a longer one. tRecBuffer always
        /// builds exactly 128 columns here, so the record passes through unchanged.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            //declarations
            string recordToReturn = string.Empty;

            //make sure the record being built is of the minimum length the calling method thinks we should be
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    recordToReturn = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    recordToReturn = _recordToBuild;
                }
            }
            else
            {
                recordToReturn = _recordToBuild;
            }

            //return the record
            return recordToReturn;
        }
        #endregion
        #endregion
    }
    #endregion
}
