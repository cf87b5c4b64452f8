/*
 * Turns one 402-character fixed-width text record into 48 string properties and back. Each
 * property setter cuts its value to the field's width, then either pads it with trailing spaces or
 * trims it, depending on AutoTrimFields. Reading tRecBuffer walks field indexes 0 through 47 in
 * order, pads each value to the width from tFieldLength and joins them. Assigning tRecBuffer cuts
 * the string into consecutive slices of those widths and hands each slice to the matching setter
 * through tSetFieldValue. The private buffer helpers share scratch state in instance fields, so
 * PrepAddToRecord must run before AddToRecord and GetRecord, and PrepGetField must run before
 * GetField.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Every backing field starts as an empty string, so a new instance's tRecBuffer reads as 402
    /// spaces. Once a setter has run without auto-trim, the stored value is already padded to its
    /// width.
    /// </summary>
    [Serializable]
    ///<summary>Encapsulates the record layout for Other.</summary>
    public class Other : IDisposable, IZalveroCommonObject
    {
        /// <summary>Indicates whether this instance has been disposed.</summary>
        private bool _disposed = false;
        
        /// <summary>
        /// 402 is the sum of the 48 widths in tFieldLength, which also equals Filler's start of 370
        /// plus its width of 32. GetRecord pads a shorter built record up to this length.
        /// </summary>
        private const short _fixedRecordLength = 402;
        /// <summary>
        /// Matches the 48 cases, 0 to 47, in each index switch below. The loops in tRecBuffer and
        /// tClearRec run from 0 to this count minus one.
        /// </summary>
        private const int _fieldCount = 48;
        /// <summary>
        /// When false, which is the default, setters store values right-padded to their width. When
        /// true, they store them with leading and trailing whitespace removed.
        /// </summary>
        private bool _autoTrimFields = false;
        /// <summary>
        /// Backing fields are listed in record order, and each holds at most its field width once
        /// set through its property. The column ranges in the setter comments below are 0-based.
        /// </summary>
        private string _casenum = string.Empty;
        private string _seq = string.Empty;
        private string _linkedToOffenseNum = string.Empty;
        private string _linkedToPersonType = string.Empty;
        private string _linkedToPersonNum = string.Empty;
        private string _typeOfLoss = string.Empty;
        private string _propertyCode = string.Empty;
        private string _propertyDesc = string.Empty;
        private string _propertyOrIncident = string.Empty;
        private string _propertyNumIfUsed = string.Empty;
        private string _serialNum = string.Empty;
        private string _quantity = string.Empty;
        private string _eSTValue = string.Empty;
        private string _recoveredDate = string.Empty;
        private string _recoveredQuantity = string.Empty;
        private string _recoveredValue = string.Empty;
        private string _orgCaseNum = string.Empty;
        private string _orgCaseSeq = string.Empty;
        private string _createdInArrest = string.Empty;
        private string _enteredDate = string.Empty;
        private string _usedAsEvidence = string.Empty;
        private string _stateRefStat = string.Empty;
        private string _stateRefDate = string.Empty;
        private string _stateRefNum = string.Empty;
        private string _nCICRefStat = string.Empty;
        private string _nCICRefDate = string.Empty;
        private string _nCICRefNum = string.Empty;
        private string _troop = string.Empty;
        private string _barracks = string.Empty;
        private string _gunCaliber = string.Empty;
        private string _gunMake = string.Empty;
        private string _gunType = string.Empty;
        private string _gunColor = string.Empty;
        private string _gunOrigin = string.Empty;
        private string _iBRdirty = string.Empty;
        private string _departmentCode = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdID = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _otherID = string.Empty;
        private string _ownerGUID = string.Empty;
        private string _furYN = string.Empty;
        private string _firearmMake = string.Empty;
        private string _assaultFirearmO = string.Empty;
        private string _filler = string.Empty;
      
        public bool AutoTrimFields
        {
            get
            {
                return this._autoTrimFields;
            }
            set
            {
                // The flag must be set before the self-assignment below. The getter pads every
                // field to full width, and the setter re-parses the fields through the property
                // setters, which then apply the new mode. For example, turning trimming on changes
                // Casenum "ABC" plus 17 spaces to "ABC", and turning it off pads "ABC" back to 20
                // characters. Leading spaces are also lost when trimming is turned on.
                this._autoTrimFields = value;
                //Field lengths have changed -  need to force a full rebuild of the record buffer.
                tRecBuffer = tRecBuffer;
            }
        }
        
        /// <summary>Used to set & get the entire record.</summary>
        public string tRecBuffer
        {
            // Setters cap each value at its width, so the PadRight here only fills and never
            // overflows, and each field lands at its tFieldStartPosition. With trimmed values this
            // padding restores the fixed layout; for example, Seq "7" is written as "7" plus two
            // spaces at columns 20 to 22.
            get
            {
                //Build record buffer from object properties...
                this.PrepAddToRecord();
                for (short index = 0; index <= this.tFieldCount - 1; index++)
                {
                    if (this.tFieldName(index) != "VarPortion")
                    {
                        // AddToRecord is passed -1 so it appends the text unchanged; the padding
                        // to tFieldLength is done here instead.
                        this.AddToRecord(this.tGetFieldValue(index).PadRight(this.tFieldLength(index)), -1);
                    }
                    else if (this.tFieldName(index) == "VarPortion")
                    {
                        this.AddToRecord(this.tGetFieldValue(index), -1);
                    }
                }
                // With every field padded, the built string is already 402 characters, so
                // GetRecord normally returns it as it is.
                return this.GetRecord(this.tFixedRecLen);
            }
            // Parsing starts at the first character. A string that ends before a field's end
            // leaves that field and all later ones empty, and characters past 402 are ignored. A
            // null buffer acts like an empty one, because GetField's catch absorbs the exception
            // from Substring.
            set
            {
                //Set object properties from given record buffer...
                this.PrepGetField(value);
                for (short index = 0; index <= this.tFieldCount - 1; index++)
                {
                    if (this.tFieldName(index) != "VarPortion")
                    {
                        // Each slice goes through the property setter, so auto-trim applies to
                        // parsed values too. For example, if the first 20 characters are "CASE1"
                        // plus 15 spaces, Casenum keeps that padded text, or becomes "CASE1" when
                        // trimming is on.
                        this.tSetFieldValue(index, this.GetField(this.tFieldLength(index)));
                    }
                    else if (this.tFieldName(index) == "VarPortion")
                    {
                        this.tSetFieldValue(index, this.GetField(-1));
                    }
                }
            }
        }

        /// <summary>Fixed rec length.</summary>
        public short tFixedRecLen
        {
            get
            {
                return _fixedRecordLength;
            }
        }

        /// <summary>Count of fields.</summary>
        public int tFieldCount
        {
            get
            {
                return _fieldCount;
            }
        }

        /// <summary>Casenum Property.</summary>
        public string Casenum
        {
            get
            {
                return _casenum;
            }
            set
            {
                // The limit of 20 must match tFieldLength(0). A value of up to 20 characters is
                // padded or trimmed. A longer value is cut to its first 20 characters and is not
                // trimmed, even in auto-trim mode. A null value throws here, because Length is
                // read before any check.
                if (value.Length <= 20)
                {
                    _casenum = this.GetAutoTrimmedField(value, 20);
                }
                else
                {
                    // For example, a 25-character value keeps characters 0 to 19, and any spaces
                    // at the end of that cut stay in place.
                    _casenum = value.Substring(0, 20);
                }
            }
        }

        /// <summary>Seq Property.</summary>
        public string Seq
        {
            get
            {
                return _seq;
            }
            set
            {
                // Field 1, columns 20 to 22. For example, "12345" is stored as "123", and "7" is
                // stored as "7" plus two spaces unless trimming is on.
                if (value.Length <= 3)
                {
                    _seq = this.GetAutoTrimmedField(value, 3);
                }
                else
                {
                    _seq = value.Substring(0, 3);
                }
            }
        }

        /// <summary>LinkedToOffenseNum Property.</summary>
        public string LinkedToOffenseNum
        {
            get
            {
                return _linkedToOffenseNum;
            }
            set
            {
                // Field 2, columns 23 to 25. The 3 here must agree with tFieldLength(2), or the
                // built record would shift every later field.
                if (value.Length <= 3)
                {
                    _linkedToOffenseNum = this.GetAutoTrimmedField(value, 3);
                }
                else
                {
                    _linkedToOffenseNum = value.Substring(0, 3);
                }
            }
        }

        /// <summary>LinkedToPersonType Property.</summary>
        public string LinkedToPersonType
        {
            get
            {
                return _linkedToPersonType;
            }
            set
            {
                // Single-character field 3 at column 26. A longer value keeps only its first
                // character, and an empty value becomes one space when auto-trim is off.
                if (value.Length <= 1)
                {
                    _linkedToPersonType = this.GetAutoTrimmedField(value, 1);
                }
                else
                {
                    _linkedToPersonType = value.Substring(0, 1);
                }
            }
        }

        /// <summary>LinkedToPersonNum Property.</summary>
        public string LinkedToPersonNum
        {
            get
            {
                return _linkedToPersonNum;
            }
            set
            {
                // Field 4, columns 27 to 29.
                if (value.Length <= 3)
                {
                    _linkedToPersonNum = this.GetAutoTrimmedField(value, 3);
                }
                else
                {
                    _linkedToPersonNum = value.Substring(0, 3);
                }
            }
        }

        /// <summary>TypeOfLoss Property.</summary>
        public string TypeOfLoss
        {
            get
            {
                return _typeOfLoss;
            }
            set
            {
                // Field 5, columns 30 to 31.
                if (value.Length <= 2)
                {
                    _typeOfLoss = this.GetAutoTrimmedField(value, 2);
                }
                else
                {
                    _typeOfLoss = value.Substring(0, 2);
                }
            }
        }

        /// <summary>PropertyCode Property.</summary>
        public string PropertyCode
        {
            get
            {
                return _propertyCode;
            }
            set
            {
                // Field 6, columns 32 to 35.
                if (value.Length <= 4)
                {
                    _propertyCode = this.GetAutoTrimmedField(value, 4);
                }
                else
                {
                    _propertyCode = value.Substring(0, 4);
                }
            }
        }

        /// <summary>PropertyDesc Property.</summary>
        public string PropertyDesc
        {
            get
            {
                return _propertyDesc;
            }
            set
            {
                // Field 7, the widest at 40 characters, covering columns 36 to 75. For example, a
                // 45-character description loses its last 5 characters.
                if (value.Length <= 40)
                {
                    _propertyDesc = this.GetAutoTrimmedField(value, 40);
                }
                else
                {
                    _propertyDesc = value.Substring(0, 40);
                }
            }
        }

        /// <summary>PropertyOrIncident Property.</summary>
        public string PropertyOrIncident
        {
            get
            {
                return _propertyOrIncident;
            }
            set
            {
                // Field 8 at column 76.
                if (value.Length <= 1)
                {
                    _propertyOrIncident = this.GetAutoTrimmedField(value, 1);
                }
                else
                {
                    _propertyOrIncident = value.Substring(0, 1);
                }
            }
        }

        /// <summary>PropertyNumIfUsed Property.</summary>
        public string PropertyNumIfUsed
        {
            get
            {
                return _propertyNumIfUsed;
            }
            set
            {
                // Field 9, columns 77 to 96.
                if (value.Length <= 20)
                {
                    _propertyNumIfUsed = this.GetAutoTrimmedField(value, 20);
                }
                else
                {
                    _propertyNumIfUsed = value.Substring(0, 20);
                }
            }
        }

        /// <summary>SerialNum Property.</summary>
        public string SerialNum
        {
            get
            {
                return _serialNum;
            }
            set
            {
                // Field 10, columns 97 to 126. With auto-trim on, a serial surrounded by spaces is
                // stored without them.
                if (value.Length <= 30)
                {
                    _serialNum = this.GetAutoTrimmedField(value, 30);
                }
                else
                {
                    _serialNum = value.Substring(0, 30);
                }
            }
        }

        /// <summary>Quantity Property.</summary>
        public string Quantity
        {
            get
            {
                return _quantity;
            }
            set
            {
                // Field 11, columns 127 to 131. It is stored as text, and no numeric check is
                // made.
                if (value.Length <= 5)
                {
                    _quantity = this.GetAutoTrimmedField(value, 5);
                }
                else
                {
                    _quantity = value.Substring(0, 5);
                }
            }
        }

        /// <summary>ESTValue Property.</summary>
        public string ESTValue
        {
            get
            {
                return _eSTValue;
            }
            set
            {
                // Field 12, columns 132 to 143. A 13-character entry is cut to 12 with no error.
                if (value.Length <= 12)
                {
                    _eSTValue = this.GetAutoTrimmedField(value, 12);
                }
                else
                {
                    _eSTValue = value.Substring(0, 12);
                }
            }
        }

        /// <summary>RecoveredDate Property.</summary>
        public string RecoveredDate
        {
            get
            {
                return _recoveredDate;
            }
            set
            {
                // Field 13, columns 144 to 151. Only the 8-character width is enforced; no date
                // format is checked.
                if (value.Length <= 8)
                {
                    _recoveredDate = this.GetAutoTrimmedField(value, 8);
                }
                else
                {
                    _recoveredDate = value.Substring(0, 8);
                }
            }
        }

        /// <summary>RecoveredQuantity Property.</summary>
        public string RecoveredQuantity
        {
            get
            {
                return _recoveredQuantity;
            }
            set
            {
                // Field 14, columns 152 to 156.
                if (value.Length <= 5)
                {
                    _recoveredQuantity = this.GetAutoTrimmedField(value, 5);
                }
                else
                {
                    _recoveredQuantity = value.Substring(0, 5);
                }
            }
        }

        /// <summary>RecoveredValue Property.</summary>
        public string RecoveredValue
        {
            get
            {
                return _recoveredValue;
            }
            set
            {
                // Field 15, columns 157 to 168.
                if (value.Length <= 12)
                {
                    _recoveredValue = this.GetAutoTrimmedField(value, 12);
                }
                else
                {
                    _recoveredValue = value.Substring(0, 12);
                }
            }
        }

        /// <summary>OrgCaseNum Property.</summary>
        public string OrgCaseNum
        {
            get
            {
                return _orgCaseNum;
            }
            set
            {
                // Field 16, columns 169 to 188.
                if (value.Length <= 20)
                {
                    _orgCaseNum = this.GetAutoTrimmedField(value, 20);
                }
                else
                {
                    _orgCaseNum = value.Substring(0, 20);
                }
            }
        }

        /// <summary>OrgCaseSeq Property.</summary>
        public string OrgCaseSeq
        {
            get
            {
                return _orgCaseSeq;
            }
            set
            {
                // Field 17, columns 189 to 191.
                if (value.Length <= 3)
                {
                    _orgCaseSeq = this.GetAutoTrimmedField(value, 3);
                }
                else
                {
                    _orgCaseSeq = value.Substring(0, 3);
                }
            }
        }

        /// <summary>CreatedInArrest Property.</summary>
        public string CreatedInArrest
        {
            get
            {
                return _createdInArrest;
            }
            set
            {
                // Field 18 at column 192.
                if (value.Length <= 1)
                {
                    _createdInArrest = this.GetAutoTrimmedField(value, 1);
                }
                else
                {
                    _createdInArrest = value.Substring(0, 1);
                }
            }
        }

        /// <summary>EnteredDate Property.</summary>
        public string EnteredDate
        {
            get
            {
                return _enteredDate;
            }
            set
            {
                // Field 19, columns 193 to 200.
                if (value.Length <= 8)
                {
                    _enteredDate = this.GetAutoTrimmedField(value, 8);
                }
                else
                {
                    _enteredDate = value.Substring(0, 8);
                }
            }
        }

        /// <summary>UsedAsEvidence Property.</summary>
        public string UsedAsEvidence
        {
            get
            {
                return _usedAsEvidence;
            }
            set
            {
                // Field 20 at column 201.
                if (value.Length <= 1)
                {
                    _usedAsEvidence = this.GetAutoTrimmedField(value, 1);
                }
                else
                {
                    _usedAsEvidence = value.Substring(0, 1);
                }
            }
        }

        /// <summary>StateRefStat Property.</summary>
        public string StateRefStat
        {
            get
            {
                return _stateRefStat;
            }
            set
            {
                // Field 21 at column 202.
                if (value.Length <= 1)
                {
                    _stateRefStat = this.GetAutoTrimmedField(value, 1);
                }
                else
                {
                    _stateRefStat = value.Substring(0, 1);
                }
            }
        }

        /// <summary>StateRefDate Property.</summary>
        public string StateRefDate
        {
            get
            {
                return _stateRefDate;
            }
            set
            {
                // Field 22, columns 203 to 210.
                if (value.Length <= 8)
                {
                    _stateRefDate = this.GetAutoTrimmedField(value, 8);
                }
                else
                {
                    _stateRefDate = value.Substring(0, 8);
                }
            }
        }

        /// <summary>StateRefNum Property.</summary>
        public string StateRefNum
        {
            get
            {
                return _stateRefNum;
            }
            set
            {
                // Field 23, columns 211 to 220.
                if (value.Length <= 10)
                {
                    _stateRefNum = this.GetAutoTrimmedField(value, 10);
                }
                else
                {
                    _stateRefNum = value.Substring(0, 10);
                }
            }
        }

        /// <summary>NCICRefStat Property.</summary>
        public string NCICRefStat
        {
            get
            {
                return _nCICRefStat;
            }
            set
            {
                // Field 24 at column 221.
                if (value.Length <= 1)
                {
                    _nCICRefStat = this.GetAutoTrimmedField(value, 1);
                }
                else
                {
                    _nCICRefStat = value.Substring(0, 1);
                }
            }
        }

        /// <summary>NCICRefDate Property.</summary>
        public string NCICRefDate
        {
            get
            {
                return _nCICRefDate;
            }
            set
            {
                // Field 25, columns 222 to 229.
                if (value.Length <= 8)
                {
                    _nCICRefDate = this.GetAutoTrimmedField(value, 8);
                }
                else
                {
                    _nCICRefDate = value.Substring(0, 8);
                }
            }
        }

        /// <summary>NCICRefNum Property.</summary>
        public string NCICRefNum
        {
            get
            {
                return _nCICRefNum;
            }
            set
            {
                // Field 26, columns 230 to 239.
                if (value.Length <= 10)
                {
                    _nCICRefNum = this.GetAutoTrimmedField(value, 10);
                }
                else
                {
                    _nCICRefNum = value.Substring(0, 10);
                }
            }
        }

        /// <summary>Troop Property.</summary>
        public string Troop
        {
            get
            {
                return _troop;
            }
            set
            {
                // Field 27, columns 240 to 242.
                if (value.Length <= 3)
                {
                    _troop = this.GetAutoTrimmedField(value, 3);
                }
                else
                {
                    _troop = value.Substring(0, 3);
                }
            }
        }

        /// <summary>Barracks Property.</summary>
        public string Barracks
        {
            get
            {
                return _barracks;
            }
            set
            {
                // Field 28, columns 243 to 245.
                if (value.Length <= 3)
                {
                    _barracks = this.GetAutoTrimmedField(value, 3);
                }
                else
                {
                    _barracks = value.Substring(0, 3);
                }
            }
        }

        /// <summary>GunCaliber Property.</summary>
        public string GunCaliber
        {
            get
            {
                return _gunCaliber;
            }
            set
            {
                // Field 29, columns 246 to 249.
                if (value.Length <= 4)
                {
                    _gunCaliber = this.GetAutoTrimmedField(value, 4);
                }
                else
                {
                    _gunCaliber = value.Substring(0, 4);
                }
            }
        }

        /// <summary>GunMake Property.</summary>
        public string GunMake
        {
            get
            {
                return _gunMake;
            }
            set
            {
                // Field 30, columns 250 to 252. tGetFieldValue and tSetFieldValue reach it as
                // this.GunMake, which is the same property.
                if (value.Length <= 3)
                {
                    _gunMake = this.GetAutoTrimmedField(value, 3);
                }
                else
                {
                    _gunMake = value.Substring(0, 3);
                }
            }
        }

        /// <summary>GunType Property.</summary>
        public string GunType
        {
            get
            {
                return _gunType;
            }
            set
            {
                // Field 31, columns 253 to 254.
                if (value.Length <= 2)
                {
                    _gunType = this.GetAutoTrimmedField(value, 2);
                }
                else
                {
                    _gunType = value.Substring(0, 2);
                }
            }
        }

        /// <summary>GunColor Property.</summary>
        public string GunColor
        {
            get
            {
                return _gunColor;
            }
            set
            {
                // Field 32, columns 255 to 257.
                if (value.Length <= 3)
                {
                    _gunColor = this.GetAutoTrimmedField(value, 3);
                }
                else
                {
                    _gunColor = value.Substring(0, 3);
                }
            }
        }

        /// <summary>GunOrigin Property.</summary>
        public string GunOrigin
        {
            get
            {
                return _gunOrigin;
            }
            set
            {
                // Field 33, columns 258 to 259.
                if (value.Length <= 2)
                {
                    _gunOrigin = this.GetAutoTrimmedField(value, 2);
                }
                else
                {
                    _gunOrigin = value.Substring(0, 2);
                }
            }
        }

        /// <summary>IBRdirty Property.</summary>
        public string IBRdirty
        {
            get
            {
                return _iBRdirty;
            }
            set
            {
                // Field 34 at column 260.
                if (value.Length <= 1)
                {
                    _iBRdirty = this.GetAutoTrimmedField(value, 1);
                }
                else
                {
                    _iBRdirty = value.Substring(0, 1);
                }
            }
        }

        /// <summary>DepartmentCode Property.</summary>
        public string DepartmentCode
        {
            get
            {
                return _departmentCode;
            }
            set
            {
                // Field 35, columns 261 to 263.
                if (value.Length <= 3)
                {
                    _departmentCode = this.GetAutoTrimmedField(value, 3);
                }
                else
                {
                    _departmentCode = value.Substring(0, 3);
                }
            }
        }

        /// <summary>CreatedDate Property.</summary>
        public string CreatedDate
        {
            get
            {
                return _createdDate;
            }
            set
            {
                // Field 36, columns 264 to 271.
                if (value.Length <= 8)
                {
                    _createdDate = this.GetAutoTrimmedField(value, 8);
                }
                else
                {
                    _createdDate = value.Substring(0, 8);
                }
            }
        }

        /// <summary>CreatedTime Property.</summary>
        public string CreatedTime
        {
            get
            {
                return _createdTime;
            }
            set
            {
                // Field 37, columns 272 to 275. A 5-character value keeps its first 4 characters.
                if (value.Length <= 4)
                {
                    _createdTime = this.GetAutoTrimmedField(value, 4);
                }
                else
                {
                    _createdTime = value.Substring(0, 4);
                }
            }
        }

        /// <summary>CreatedID Property.</summary>
        public string CreatedID
        {
            get
            {
                return _createdID;
            }
            set
            {
                // Field 38, columns 276 to 282.
                if (value.Length <= 7)
                {
                    _createdID = this.GetAutoTrimmedField(value, 7);
                }
                else
                {
                    _createdID = value.Substring(0, 7);
                }
            }
        }

        /// <summary>ModifiedDate Property.</summary>
        public string ModifiedDate
        {
            get
            {
                return _modifiedDate;
            }
            set
            {
                // Field 39, columns 283 to 290.
                if (value.Length <= 8)
                {
                    _modifiedDate = this.GetAutoTrimmedField(value, 8);
                }
                else
                {
                    _modifiedDate = value.Substring(0, 8);
                }
            }
        }

        /// <summary>ModifiedTime Property.</summary>
        public string ModifiedTime
        {
            get
            {
                return _modifiedTime;
            }
            set
            {
                // Field 40, columns 291 to 294.
                if (value.Length <= 4)
                {
                    _modifiedTime = this.GetAutoTrimmedField(value, 4);
                }
                else
                {
                    _modifiedTime = value.Substring(0, 4);
                }
            }
        }

        /// <summary>ModifiedID Property.</summary>
        public string ModifiedID
        {
            get
            {
                return _modifiedID;
            }
            set
            {
                // Field 41, columns 295 to 301.
                if (value.Length <= 7)
                {
                    _modifiedID = this.GetAutoTrimmedField(value, 7);
                }
                else
                {
                    _modifiedID = value.Substring(0, 7);
                }
            }
        }

        /// <summary>OtherID Property.</summary>
        public string OtherID
        {
            get
            {
                return _otherID;
            }
            set
            {
                // Field 42, columns 302 to 333.
                if (value.Length <= 32)
                {
                    _otherID = this.GetAutoTrimmedField(value, 32);
                }
                else
                {
                    _otherID = value.Substring(0, 32);
                }
            }
        }

        /// <summary>OwnerGUID Property.</summary>
        public string OwnerGUID
        {
            get
            {
                return _ownerGUID;
            }
            set
            {
                // Field 43, columns 334 to 365. A longer value, such as a 36-character hyphenated
                // GUID string, keeps only its first 32 characters, and no format is checked.
                if (value.Length <= 32)
                {
                    _ownerGUID = this.GetAutoTrimmedField(value, 32);
                }
                else
                {
                    _ownerGUID = value.Substring(0, 32);
                }
            }
        }

        /// <summary>FurYN Property.</summary>
        public string FurYN
        {
            get
            {
                return _furYN;
            }
            set
            {
                // Field 44 at column 366.
                if (value.Length <= 1)
                {
                    _furYN = this.GetAutoTrimmedField(value, 1);
                }
                else
                {
                    _furYN = value.Substring(0, 1);
                }
            }
        }

        /// <summary>FirearmMake Property.</summary>
        public string FirearmMake
        {
            get
            {
                return _firearmMake;
            }
            set
            {
                // Field 45, columns 367 to 368.
                if (value.Length <= 2)
                {
                    _firearmMake = this.GetAutoTrimmedField(value, 2);
                }
                else
                {
                    _firearmMake = value.Substring(0, 2);
                }
            }
        }

        /// <summary>AssaultFirearmO Property.</summary>
        public string AssaultFirearmO
        {
            get
            {
                return _assaultFirearmO;
            }
            set
            {
                // Field 46 at column 369.
                if (value.Length <= 1)
                {
                    _assaultFirearmO = this.GetAutoTrimmedField(value, 1);
                }
                else
                {
                    _assaultFirearmO = value.Substring(0, 1);
                }
            }
        }

        /// <summary>Filler Property.</summary>
        public string Filler
        {
            get
            {
                return _filler;
            }
            set
            {
                // Last field, index 47, columns 370 to 401, ending at the 402-character record
                // length. It is parsed and written like any other field.
                if (value.Length <= 32)
                {
                    _filler = this.GetAutoTrimmedField(value, 32);
                }
                else
                {
                    _filler = value.Substring(0, 32);
                }
            }
        }

        /// <summary>Create a new default instance.</summary>
        public Other()
        {
        }

        /// <summary>Implements Idisposable.Dispose, do not override this method in derived classes.</summary>
        public void Dispose()
        {
            // Dispose(true) only sets the disposed flag. The instance holds only strings, a bool
            // and a short, so nothing else is released.
            this.Dispose(true);
            // This object will be cleaned up by the Dispose method.
            GC.SuppressFinalize(this);
        }

        /// <summary>Dispose object.</summary>
        private void Dispose(bool disposing)
        {
            // The flag check means repeated Dispose calls change nothing after the first.
            if (!this._disposed)
            {
                _disposed = true;
            }
        }

        /// <summary>Gets a field name for the given field number.</summary>
        public string tFieldName(short fieldNumber)
        {
            // The index order here sets the order in which fields are written and read by
            // tRecBuffer. Numbers outside 0 to 47 give an empty string.
            switch (fieldNumber)
            {
                case 0: return "Casenum";
                case 1: return "Seq";
                case 2: return "LinkedToOffenseNum";
                case 3: return "LinkedToPersonType";
                case 4: return "LinkedToPersonNum";
                case 5: return "TypeOfLoss";
                case 6: return "PropertyCode";
                case 7: return "PropertyDesc";
                case 8: return "PropertyOrIncident";
                case 9: return "PropertyNumIfUsed";
                case 10: return "SerialNum";
                case 11: return "Quantity";
                case 12: return "ESTValue";
                case 13: return "RecoveredDate";
                case 14: return "RecoveredQuantity";
                case 15: return "RecoveredValue";
                case 16: return "OrgCaseNum";
                case 17: return "OrgCaseSeq";
                case 18: return "CreatedInArrest";
                case 19: return "EnteredDate";
                case 20: return "UsedAsEvidence";
                case 21: return "StateRefStat";
                case 22: return "StateRefDate";
                case 23: return "StateRefNum";
                case 24: return "NCICRefStat";
                case 25: return "NCICRefDate";
                case 26: return "NCICRefNum";
                case 27: return "Troop";
                case 28: return "Barracks";
                case 29: return "GunCaliber";
                case 30: return "GunMake";
                case 31: return "GunType";
                case 32: return "GunColor";
                case 33: return "GunOrigin";
                case 34: return "IBRdirty";
                case 35: return "DepartmentCode";
                case 36: return "CreatedDate";
                case 37: return "CreatedTime";
                case 38: return "CreatedID";
                case 39: return "ModifiedDate";
                case 40: return "ModifiedTime";
                case 41: return "ModifiedID";
                case 42: return "OtherID";
                case 43: return "OwnerGUID";
                case 44: return "FurYN";
                case 45: return "FirearmMake";
                case 46: return "AssaultFirearmO";
                case 47: return "Filler";
                default: return string.Empty;
            }
        }
        
        /// <summary>Gets a field number for the given field name.</summary>
        public short tFieldByName(string fieldName)
        {
            // This is the inverse of tFieldName. Matching is exact and case-sensitive, so
            // "casenum" returns -1 like any unknown name. Passing -1 to the other index methods
            // gives an empty name and value, a start and width of 0, and a set that does nothing.
            switch (fieldName)
            {
                case "Casenum": return 0;
                case "Seq": return 1;
                case "LinkedToOffenseNum": return 2;
                case "LinkedToPersonType": return 3;
                case "LinkedToPersonNum": return 4;
                case "TypeOfLoss": return 5;
                case "PropertyCode": return 6;
                case "PropertyDesc": return 7;
                case "PropertyOrIncident": return 8;
                case "PropertyNumIfUsed": return 9;
                case "SerialNum": return 10;
                case "Quantity": return 11;
                case "ESTValue": return 12;
                case "RecoveredDate": return 13;
                case "RecoveredQuantity": return 14;
                case "RecoveredValue": return 15;
                case "OrgCaseNum": return 16;
                case "OrgCaseSeq": return 17;
                case "CreatedInArrest": return 18;
                case "EnteredDate": return 19;
                case "UsedAsEvidence": return 20;
                case "StateRefStat": return 21;
                case "StateRefDate": return 22;
                case "StateRefNum": return 23;
                case "NCICRefStat": return 24;
                case "NCICRefDate": return 25;
                case "NCICRefNum": return 26;
                case "Troop": return 27;
                case "Barracks": return 28;
                case "GunCaliber": return 29;
                case "GunMake": return 30;
                case "GunType": return 31;
                case "GunColor": return 32;
                case "GunOrigin": return 33;
                case "IBRdirty": return 34;
                case "DepartmentCode": return 35;
                case "CreatedDate": return 36;
                case "CreatedTime": return 37;
                case "CreatedID": return 38;
                case "ModifiedDate": return 39;
                case "ModifiedTime": return 40;
                case "ModifiedID": return 41;
                case "OtherID": return 42;
                case "OwnerGUID": return 43;
                case "FurYN": return 44;
                case "FirearmMake": return 45;
                case "AssaultFirearmO": return 46;
                case "Filler": return 47;
                default: return -1;
            }
        }
        
        /// <summary>Gets a field start position from field number.</summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            // Positions are 0-based, and each start is the previous start plus the previous width;
            // for example, field 2 starts at 23, which is 20 plus 3. tRecBuffer takes positions
            // from index order and tFieldLength rather than from this table, so the two tables
            // must agree.
            switch (fieldNumber)
            {
                case 0: return 0;
                case 1: return 20;
                case 2: return 23;
                case 3: return 26;
                case 4: return 27;
                case 5: return 30;
                case 6: return 32;
                case 7: return 36;
                case 8: return 76;
                case 9: return 77;
                case 10: return 97;
                case 11: return 127;
                case 12: return 132;
                case 13: return 144;
                case 14: return 152;
                case 15: return 157;
                case 16: return 169;
                case 17: return 189;
                case 18: return 192;
                case 19: return 193;
                case 20: return 201;
                case 21: return 202;
                case 22: return 203;
                case 23: return 211;
                case 24: return 221;
                case 25: return 222;
                case 26: return 230;
                case 27: return 240;
                case 28: return 243;
                case 29: return 246;
                case 30: return 250;
                case 31: return 253;
                case 32: return 255;
                case 33: return 258;
                case 34: return 260;
                case 35: return 261;
                case 36: return 264;
                case 37: return 272;
                case 38: return 276;
                case 39: return 283;
                case 40: return 291;
                case 41: return 295;
                case 42: return 302;
                case 43: return 334;
                case 44: return 366;
                case 45: return 367;
                case 46: return 369;
                case 47: return 370;
                // Unknown numbers give 0, the same as field 0's start, so a 0 result alone does
                // not prove the number was valid.
                default: return 0;
            }
        }
        
        /// <summary>Gets a field length from field number.</summary>
        public short tFieldLength(short fieldNumber)
        {
            // These widths drive both the padding in the tRecBuffer getter and the slicing in its
            // setter. Each must equal the limit checked in the matching property setter.
            switch (fieldNumber)
            {
                case 0: return 20;
                case 1: return 3;
                case 2: return 3;
                case 3: return 1;
                case 4: return 3;
                case 5: return 2;
                case 6: return 4;
                case 7: return 40;
                case 8: return 1;
                case 9: return 20;
                case 10: return 30;
                case 11: return 5;
                case 12: return 12;
                case 13: return 8;
                case 14: return 5;
                case 15: return 12;
                case 16: return 20;
                case 17: return 3;
                case 18: return 1;
                case 19: return 8;
                case 20: return 1;
                case 21: return 1;
                case 22: return 8;
                case 23: return 10;
                case 24: return 1;
                case 25: return 8;
                case 26: return 10;
                case 27: return 3;
                case 28: return 3;
                case 29: return 4;
                case 30: return 3;
                case 31: return 2;
                case 32: return 3;
                case 33: return 2;
                case 34: return 1;
                case 35: return 3;
                case 36: return 8;
                case 37: return 4;
                case 38: return 7;
                case 39: return 8;
                case 40: return 4;
                case 41: return 7;
                case 42: return 32;
                case 43: return 32;
                case 44: return 1;
                case 45: return 2;
                case 46: return 1;
                case 47: return 32;
                // Given a width of 0, GetField would take the rest of the record, but the loops
                // only pass indexes 0 to 47.
                default: return 0;
            }
        }
        
        /// <summary>Gets a specified field value by field number.</summary>
        public string tGetFieldValue(short fieldNumber)
        {
            // Returns the stored value as it was set, either padded or trimmed. Unknown numbers
            // give an empty string.
            switch (fieldNumber)
            {
                case 0: return Casenum;
                case 1: return Seq;
                case 2: return LinkedToOffenseNum;
                case 3: return LinkedToPersonType;
                case 4: return LinkedToPersonNum;
                case 5: return TypeOfLoss;
                case 6: return PropertyCode;
                case 7: return PropertyDesc;
                case 8: return PropertyOrIncident;
                case 9: return PropertyNumIfUsed;
                case 10: return SerialNum;
                case 11: return Quantity;
                case 12: return ESTValue;
                case 13: return RecoveredDate;
                case 14: return RecoveredQuantity;
                case 15: return RecoveredValue;
                case 16: return OrgCaseNum;
                case 17: return OrgCaseSeq;
                case 18: return CreatedInArrest;
                case 19: return EnteredDate;
                case 20: return UsedAsEvidence;
                case 21: return StateRefStat;
                case 22: return StateRefDate;
                case 23: return StateRefNum;
                case 24: return NCICRefStat;
                case 25: return NCICRefDate;
                case 26: return NCICRefNum;
                case 27: return Troop;
                case 28: return Barracks;
                case 29: return GunCaliber;
                case 30: return this.GunMake;
                case 31: return GunType;
                case 32: return GunColor;
                case 33: return GunOrigin;
                case 34: return IBRdirty;
                case 35: return DepartmentCode;
                case 36: return CreatedDate;
                case 37: return CreatedTime;
                case 38: return CreatedID;
                case 39: return ModifiedDate;
                case 40: return ModifiedTime;
                case 41: return ModifiedID;
                case 42: return OtherID;
                case 43: return OwnerGUID;
                case 44: return FurYN;
                case 45: return FirearmMake;
                case 46: return AssaultFirearmO;
                case 47: return Filler;
                default: return string.Empty;
            }
        }

        /// <summary>Sets a specified field value by field number.</summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // Assignments go through the property setters, so truncation and auto-trim apply. A
            // number outside 0 to 47 matches no case and is ignored, and a null fieldValue throws
            // in the setter.
            switch (fieldNumber)
            {
                case 0: Casenum = fieldValue; break;
                case 1: Seq = fieldValue; break;
                case 2: LinkedToOffenseNum = fieldValue; break;
                case 3: LinkedToPersonType = fieldValue; break;
                case 4: LinkedToPersonNum = fieldValue; break;
                case 5: TypeOfLoss = fieldValue; break;
                case 6: PropertyCode = fieldValue; break;
                case 7: PropertyDesc = fieldValue; break;
                case 8: PropertyOrIncident = fieldValue; break;
                case 9: PropertyNumIfUsed = fieldValue; break;
                case 10: SerialNum = fieldValue; break;
                case 11: Quantity = fieldValue; break;
                case 12: ESTValue = fieldValue; break;
                case 13: RecoveredDate = fieldValue; break;
                case 14: RecoveredQuantity = fieldValue; break;
                case 15: RecoveredValue = fieldValue; break;
                case 16: OrgCaseNum = fieldValue; break;
                case 17: OrgCaseSeq = fieldValue; break;
                case 18: CreatedInArrest = fieldValue; break;
                case 19: EnteredDate = fieldValue; break;
                case 20: UsedAsEvidence = fieldValue; break;
                case 21: StateRefStat = fieldValue; break;
                case 22: StateRefDate = fieldValue; break;
                case 23: StateRefNum = fieldValue; break;
                case 24: NCICRefStat = fieldValue; break;
                case 25: NCICRefDate = fieldValue; break;
                case 26: NCICRefNum = fieldValue; break;
                case 27: Troop = fieldValue; break;
                case 28: Barracks = fieldValue; break;
                case 29: GunCaliber = fieldValue; break;
                case 30: this.GunMake = fieldValue; break;
                case 31: GunType = fieldValue; break;
                case 32: GunColor = fieldValue; break;
                case 33: GunOrigin = fieldValue; break;
                case 34: IBRdirty = fieldValue; break;
                case 35: DepartmentCode = fieldValue; break;
                case 36: CreatedDate = fieldValue; break;
                case 37: CreatedTime = fieldValue; break;
                case 38: CreatedID = fieldValue; break;
                case 39: ModifiedDate = fieldValue; break;
                case 40: ModifiedTime = fieldValue; break;
                case 41: ModifiedID = fieldValue; break;
                case 42: OtherID = fieldValue; break;
                case 43: OwnerGUID = fieldValue; break;
                case 44: FurYN = fieldValue; break;
                case 45: FirearmMake = fieldValue; break;
                case 46: AssaultFirearmO = fieldValue; break;
                case 47: Filler = fieldValue; break;
            }
        }

        /// <summary>Clear all field values in the object.</summary>
        public void tClearRec()
        {
            // Each field is set to empty, so it ends up as spaces of its width, or empty when
            // auto-trim is on. Either way, tRecBuffer then reads as 402 spaces.
            for (short index = 0; index <= this.tFieldCount - 1; index++)
            {
                this.tSetFieldValue(index, string.Empty);
            }
        }

        /// <summary>Copies an instance of this object to the given object, without altering the given object if an error occurs.</summary>
        public void tClone(object sourceRecObj)
        {
            // Copies from sourceRecObj into this instance by re-parsing the source's tRecBuffer.
            // This instance's own AutoTrimFields setting decides how the copied values are stored.
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the short type name is compared, not the namespace or assembly. A
                    // different type with the same name reaches GetValue with a property taken
                    // from this type, which throws, and the catch then clears this instance.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // An empty buffer makes every GetField call return empty, so all 48 fields
                        // are cleared.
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
                // Any exception while reading the source leaves this instance cleared rather than
                // holding old values.
                this.tRecBuffer = string.Empty;
            }
        }

		/// <summary>
		/// Only values no longer than fieldLength are passed in, so PadRight always gives exactly
		/// fieldLength characters. Trim removes whitespace at both ends; for example, " 12" with
		/// width 3 stays " 12" untrimmed and becomes "12" trimmed.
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

		// REC BUFFER METHODS

		private void PrepAddToRecord()
		{
			// Must run before the AddToRecord calls, because _recordToBuild otherwise still holds
			// the previous build.
			this._recordToBuild = string.Empty;
		}

		/// <summary>
		/// A positive fieldLength pads the field but never shortens it. Zero or a negative value
		/// appends the field unchanged, which is how the tRecBuffer getter calls it.
		/// </summary>
		private void AddToRecord(string field, short fieldLength)
		{
			if (fieldLength > 0)
			{
				// Each call makes a new concatenated string, so one build creates 48 of them.
				this._recordToBuild = this._recordToBuild + field.PadRight(fieldLength);
			}
			else
			{
				this._recordToBuild = this._recordToBuild + field;
			}
		}

		/// <summary>
		/// Starts a parse of entireRecord. _nextStartField is 1-based, so GetField subtracts one
		/// for Substring, and -1 marks the record as used up.
		/// </summary>
		private void PrepGetField(string entireRecord)
		{
			this._recordToSplit = entireRecord;
			this._nextStartField = 1;
		}

		/// <summary>
		/// Returns the next fieldLength characters and moves the cursor forward; a fieldLength of
		/// zero or less takes the rest of the record. Once the cursor is -1, every later call
		/// returns an empty string.
		/// </summary>
		private string GetField(short fieldLength)
		{
			string fieldToReturn = string.Empty;
			try
			{
				if (this._nextStartField > 0)
				{
					if (fieldLength > 0)
					{
						// Substring throws if fewer than fieldLength characters remain, or if the
						// record is null. The catch then returns empty and stops further reads, so
						// a partial last field is dropped. For example, a 25-character record
						// fills Casenum from 0 to 19 and Seq from 20 to 22, then fails at
						// LinkedToOffenseNum.
						fieldToReturn = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
						this._nextStartField += fieldLength;
						// For an exact 402-character record, the cursor reaches 403 after Filler
						// and is set to -1.
						if (this._nextStartField > this._recordToSplit.Length)
						{
							this._nextStartField = -1;
						}
					}
					else
					{
						fieldToReturn = this._recordToSplit.Substring(this._nextStartField - 1);
						this._nextStartField = -1;
					}
				}
			}
			catch
			{
				// Marking the record used up stops later fields from reading misaligned slices.
				this._nextStartField = -1;
				return string.Empty;
			}

			return fieldToReturn;
		}

		/// <summary>
		/// Pads a short built record up to smallestLength; a longer record is returned as is, not
		/// cut. PadRight already gives exactly smallestLength characters, so the Substring leaves
		/// the length unchanged.
		/// </summary>
		private string GetRecord(short smallestLength)
		{
			string recordToReturn = string.Empty;
			if (this._recordToBuild.Length < smallestLength)
			{
				if (smallestLength > 0)
				{
					recordToReturn = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
				}
				else
				{
					recordToReturn = this._recordToBuild;
				}
			}
			else
			{
				recordToReturn = this._recordToBuild;
			}

			return recordToReturn;
		}


		/// <summary>
		/// The record GetField slices. It is set by PrepGetField.
		/// </summary>
		private string _recordToSplit = string.Empty;
		/// <summary>
		/// The 1-based position of the next character to read, or -1 once the record is used up.
		/// </summary>
		private short _nextStartField;
		/// <summary>
		/// The record AddToRecord builds. PrepAddToRecord clears it and GetRecord reads it.
		/// </summary>
		private string _recordToBuild = string.Empty;                
    }
}
