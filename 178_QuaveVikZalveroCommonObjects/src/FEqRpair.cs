using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// * Original ZalveroCommon V5.03 record layout class V5.032
    /// * Layout Name: RepairRecord
    /// * For VB6 Class: FEqRpair
    /// * File: "EqRpair.DAT"
    /// * @category(Other Definitions)
    /// * @category(V5.032)
    /// <p /> Defines a record structure for the VB6 FEqRpair class.
    /// </summary>
    [Serializable]
    public class FEqRpair : IDisposable, IZalveroCommonObject
    {
        #region Variables

        private bool _disposed;
        private bool _autoTrimFields;

        /// <summary>
        /// The fixed part is the sum of the widths of fields 0 to 15:
        /// 2+10+3+8+7+1+60+10+8+4+7+8+4+7+1+750 = 890. If any width changes, this value and the
        /// start positions in tFieldStartPosition have to change with it.
        /// </summary>
        private readonly short _fixedRecordLength = 890;
        /// <summary>
        /// This count includes VarPortion, so field numbers run 0 to 16. Every switch below has to
        /// keep exactly this many cases, in the same order.
        /// </summary>
        private readonly int _fieldCount = 17;
        private string _recordToSplit;
        /// <summary>
        /// This is a one-based read cursor into _recordToSplit. A value of -1 means the record is
        /// used up or a read failed, and every later field then reads as empty.
        /// </summary>
        private short _nextStartField;
        private string _recordToBuild;

        private string _equipCat = string.Empty;
        private string _departID = string.Empty;
        private string _seqNum = string.Empty;
        private string _repairedDate = string.Empty;
        private string _personnelID = string.Empty;
        private string _modifiedYN = string.Empty;
        private string _repairedBy = string.Empty;
        private string _costofRepair = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdID = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _filler = string.Empty;
        private string _remark = string.Empty;
        private string _varPortion = string.Empty;

        #endregion Variables


        #region Constructors

        /// <summary>
        ///     Class constructor
        /// </summary>
        public FEqRpair()
        {
        }

        #endregion Constructors


        #region Public Properties

        /// <summary>
        /// <p />OBS - Some legacy applications were not set up to handle Date, Time or DateTime types so it is convenient to use String
        /// <p />OBS - The legacy VB6 code uses ASCII for character encoding which means all length calculations of
        /// strings must be done based on the byte arrays using a type of Encoding.Default.GetByteCount(s) and NOT
        /// s.Length. This class takes advantage of the C# ability to manipulate strings and in doing so requires
        /// only UTF-16 functionality to do the same things except properly calculate the string lengths.
        /// <p />Note: Static structure definition that applies to ALL new instances of this class
        /// <p />Declaration: Public Quantity As Integer
        /// <p />Quantity of formal legacy fields defined in the legacy class
        /// @param(readonly)
        /// </summary>
        public int tFieldCount
        {
            get { return _fieldCount; }
        }

        /// <summary>
        /// @element(varPortionLength) (optional) The length of variable text block to be used for parsing
        /// @category(Fixed Land Equipment File)
        /// <p />Declaration: Public Const FixedRecLen As Integer = 890
        /// <p />OBS - The alsoupsized note is wrong. The FixedRecLen per naming convention becomes tFixedRecLen so it means
        /// something different.
        /// </summary>
        public short tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

        /// <summary>
        /// Gets or sets the whole record as one fixed-length text buffer.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                // _recordToBuild is appended to with +=, so it has to be emptied first. Otherwise
                // a second read of this property would return the record twice over.
                PrepAddToRecord();
                for (short fieldNumber = 0; fieldNumber <= (tFieldCount - 1); fieldNumber++)
                {
                    if (tFieldName(fieldNumber) != "VarPortion")
                    {
                        // The padding is needed because, with AutoTrimFields on, a stored value
                        // may be shorter than its width and the next field would shift left. For
                        // example, DepartID "D1" goes out as "D1" plus 8 spaces. The setters cap
                        // every value at its width, so no field can run long and push the later
                        // ones.
                        AddToRecord(tGetFieldValue(fieldNumber).PadRight(tFieldLength(fieldNumber)), -1);
                    }
                    else if (tFieldName(fieldNumber) == "VarPortion")
                    {
                        // VarPortion is neither padded nor cut, so the record grows past 890 by
                        // its length.
                        AddToRecord(tGetFieldValue(fieldNumber), -1);
                    }
                }

                // The padded fixed fields already add up to 890, so the result is always 890
                // characters plus the length of VarPortion.
                return (GetRecord(tFixedRecLen));
            }
            set
            {
                // Fields are cut off one after another by width, in tFieldName order.
                // tFieldStartPosition is not consulted, so the order and the widths alone decide
                // where each field is read from.
                PrepGetField(value);
                for (short fieldNumber = 0; fieldNumber <= (tFieldCount - 1); fieldNumber++)
                {
                    if (tFieldName(fieldNumber) != "VarPortion")
                    {
                        // A record that ends inside a field gives that field and every later one
                        // an empty string. The setter then stores it as blanks or as empty,
                        // depending on AutoTrimFields. With a 95-character record, CostofRepair
                        // (start 91, width 10, end 101) and all fields after it come back blank.
                        tSetFieldValue(fieldNumber, GetField(tFieldLength(fieldNumber)));
                    }
                    else if (tFieldName(fieldNumber) == "VarPortion")
                    {
                        // This takes whatever follows position 890. A record of 890 characters or
                        // fewer leaves VarPortion empty.
                        tSetFieldValue(fieldNumber, GetField(0));
                    }
                }
            }
        }

        /// <summary>
        /// When this is on, fixed fields are held with outer white space removed. When it is off,
        /// they are held padded to full width. VarPortion is never trimmed or padded.
        /// </summary>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                // Reading tRecBuffer and writing it back sends every field through its setter
                // again. Turning the flag on therefore trims all fields, and turning it off pads
                // them all to width.
                tRecBuffer = tRecBuffer; //set AutoTrimFields and trim all fields.
            }
        }

        /// <summary>
        /// * Length of file: 2
        /// * @element(nt, nopretty)
        /// * @element(pn, fieldno=0) Program Name
        /// * FE
        /// * @element(pd, fieldno=1) Program Description
        /// * Equipment Definitions File
        /// * @element(sc, fieldno=2) Primary Sort
        /// * EquipCat (including Division Code)
        /// * @element(fieldno=3)(category="Fixed Land Equipment File",name="Equipment Category")
        /// * <p />Declaration: Public EquipCat As String *2
        /// </summary>
        public string EquipCat
        {
            get { return (_equipCat); }
            // The same rule holds for every fixed field. A value longer than the width is cut to
            // the width without trimming, even with AutoTrimFields on, so "  AB" becomes "  ". A
            // shorter or equal value is trimmed or padded. A null value throws, since its Length
            // is read first.
            set { _equipCat = value.Length > 2 ? value.Substring(0, 2) : GetAutoTrimmedField(value, 2); }
        }

        /// <summary>
        /// * Length of file: 10
        /// * @element(fieldno=4)(category="Fixed Land Equipment File",name="Dept Id")
        /// * <p />Declaration: Public DepartID As String *10
        /// </summary>
        public string DepartID
        {
            get { return (_departID); }
            set { _departID = value.Length > 10 ? value.Substring(0, 10) : GetAutoTrimmedField(value, 10); }
        }

        /// <summary>
        /// * Length of file: 3
        /// * @element(fieldno=5)(category="Fixed Land Equipment File",name="Maintenance Seq Number")
        /// * @element(sc, fieldno=6) Secondary Sort
        /// * @element(sd, fieldno=30) Secondary Sort Description
        /// * DepartID, SeqNum
        /// * @element(sc, fieldno=7) Third Sort
        /// * SeqNum
        /// * @element(sd, fieldno=31) Third Sort Description
        /// * SeqNum
        /// * @element(filename, fieldno=32) filenamed (Mobile Archive)
        /// * MobArc.dat
        /// * @element(reclen, fieldno=33) record length (Dest Ident Length)
        /// * 512
        /// * @element(posofseqno, fieldno=34) sequence no. stored in record at (FieldNumber)
        /// * 18
        /// <p />RSequence No. Fields
        /// <p />Maintained by ZalveroCommon library only
        /// <p />Declaration: Public SeqNum As String *3
        /// </summary>
        public string SeqNum
        {
            get { return (_seqNum); }
            set { _seqNum = value.Length > 3 ? value.Substring(0, 3) : GetAutoTrimmedField(value, 3); }
        }

        /// <summary>
        /// * Length of file: 8
        /// * @element(format,fieldno=8)(category="Fixed Land Equipment File",name="Last Maint. Date")
        /// * Format = CCYYMMDD
        /// <p />Declaration: Public RepairedDate As String *8
        /// </summary>
        public string RepairedDate
        {
            get { return (_repairedDate); }
            set { _repairedDate = value.Length > 8 ? value.Substring(0, 8) : GetAutoTrimmedField(value, 8); }
        }

        /// <summary>
        /// * Length of file: 7
        /// * @element(fieldno=9)(category="Fixed Land Equipment File",name="Last Update by User")
        /// * <p />Declaration: Public PersonnelID As String *7
        /// </summary>
        public string PersonnelID
        {
            get { return (_personnelID); }
            set { _personnelID = value.Length > 7 ? value.Substring(0, 7) : GetAutoTrimmedField(value, 7); }
        }

        /// <summary>
        /// * Length of file: 1
        /// * @element(confirmation,fieldno=26)(category="Fixed Land Equipment File",name="Log Equipment")
        /// * <confirmation confirmtype='YN' properties='100'>
        /// * <entry label='No' value='N' />
        /// * <entry label='Yes' value='Y' />
        /// * </confirmation>
        /// <p />OBS - Some legacy applications were not set up to handle Date, Time or DateTime types so it is convenient to use String
        /// <p />Declaration: Public ModifiedYN As String *1
        /// </summary>
        public string ModifiedYN
        {
            get { return (_modifiedYN); }
            set { _modifiedYN = value.Length > 1 ? value.Substring(0, 1) : GetAutoTrimmedField(value, 1); }
        }

        /// <summary>
        /// * Length of file: 60
        /// * @element(fieldno=10)(category="Fixed Land Equipment File",name="Repaired By")
        /// * <p />Declaration: Public RepairedBy As String *60
        /// </summary>
        public string RepairedBy
        {
            get { return (_repairedBy); }
            set { _repairedBy = value.Length > 60 ? value.Substring(0, 60) : GetAutoTrimmedField(value, 60); }
        }

        /// <summary>
        /// * Length of file: 10
        /// * @element(fieldno=11)(category="Fixed Land Equipment File",name="Cost of Repair")
        /// * <p />Declaration: Public CostofRepair As String *10
        /// </summary>
        public string CostofRepair
        {
            get { return (_costofRepair); }
            set { _costofRepair = value.Length > 10 ? value.Substring(0, 10) : GetAutoTrimmedField(value, 10); }
        }

        /// <summary>
        /// * Length of file: 8
        /// * @element(format,fieldno=12)(category="Fixed Land Equipment File",name="Creation Date")
        /// * @element(format,fieldno=16)(category="Fixed Land Equipment File",name="Last Modification Date")
        /// * Format = CCYYMMDD
        /// <p />Declaration: Public CreatedDate As String *8
        /// </summary>
        public string CreatedDate
        {
            get { return (_createdDate); }
            set { _createdDate = value.Length > 8 ? value.Substring(0, 8) : GetAutoTrimmedField(value, 8); }
        }

        /// <summary>
        /// * @element(format, fieldno=13)(category="Fixed Land Equipment File",name="Creation Time")
        /// * @element(format, fieldno=17)(category="Fixed Land Equipment File",name="Last Modification Time")
        /// * Format = HHMM (leading zero blanked) based on 24 hour clock.
        /// * For example: 8am = 800 (the leading zero is not stored or displayed)
        /// * For example: 4pm = 1600
        /// * Length of file: 4
        /// * @element
        /// * <p />Declaration: Public CreatedTime As String *4
        /// </summary>
        public string CreatedTime
        {
            get { return (_createdTime); }
            set { _createdTime = value.Length > 4 ? value.Substring(0, 4) : GetAutoTrimmedField(value, 4); }
        }

        /// <summary>
        /// * Length of file: 7
        /// * @element(fieldno=14)(category="Fixed Land Equipment File",name="Creator UserID")
        /// * @element(fieldno=18)(category="Fixed Land Equipment File",name="Last Modification UserID")
        /// <p />Declaration: Public CreatedID As String *7
        /// </summary>
        public string CreatedID
        {
            get { return (_createdID); }
            set { _createdID = value.Length > 7 ? value.Substring(0, 7) : GetAutoTrimmedField(value, 7); }
        }

        /// <summary>
        /// * Length of file: 8
        /// * @element(format,fieldno=15)(category="Fixed Land Equipment File",name="Last Modification Date")
        /// * Format = CCYYMMDD
        /// <p />Declaration: Public ModifiedDate As String *8
        /// </summary>
        public string ModifiedDate
        {
            get { return (_modifiedDate); }
            set { _modifiedDate = value.Length > 8 ? value.Substring(0, 8) : GetAutoTrimmedField(value, 8); }
        }

        /// <summary>
        /// * @element(format, fieldno=16)(category="Fixed Land Equipment File",name="Last Modification Time")
        /// * Format = HHMM (leading zero blanked) based on 24 hour clock.
        /// * For example: 8am = 800 (the leading zero is not stored or displayed)
        /// * For example: 4pm = 1600
        /// * Length of file: 4
        /// * @element
        /// * <p />Declaration: Public ModifiedTime As String *4
        /// </summary>
        public string ModifiedTime
        {
            get { return (_modifiedTime); }
            set { _modifiedTime = value.Length > 4 ? value.Substring(0, 4) : GetAutoTrimmedField(value, 4); }
        }

        /// <summary>
        /// * Length of file: 7
        /// * @element(fieldno=17)(category="Fixed Land Equipment File",name="Last Modification UserID")
        /// <p />Declaration: Public ModifiedID As String *7
        /// </summary>
        public string ModifiedID
        {
            get { return (_modifiedID); }
            set { _modifiedID = value.Length > 7 ? value.Substring(0, 7) : GetAutoTrimmedField(value, 7); }
        }

        /// <summary>
        ///     Length of file: 1
        /// </summary>
        public string Filler
        {
            get { return (_filler); }
            set { _filler = value.Length > 1 ? value.Substring(0, 1) : GetAutoTrimmedField(value, 1); }
        }

        /// <summary>
        /// * Length of file: 750
        /// * @element(type='text', multiple='true', wrap='true', rows=5, label='60 characters per line wordwrapped', labelalign='top', required='false') (Enter or paste text)
        /// * @element(fieldno=27)(category="Fixed Land Equipment File",name="Remark")
        /// <p />Declaration: Public Remark As String *750
        /// </summary>
        public string Remark
        {
            get { return (_remark); }
            set { _remark = value.Length > 750 ? value.Substring(0, 750) : GetAutoTrimmedField(value, 750); }
        }

        /// <summary>
        ///     Length of file: 15494
        ///     file="Set at runtime by owning procedures"
        ///     name="Repair File"
        ///     fielddesc="Creates and maintains a fixed length record file containing amendments to the assigned
        ///     equipment"
        /// </summary>
        public string VarPortion
        {
            get { return (_varPortion); }
            // There is no width limit and no trimming here. A null is accepted and adds nothing
            // when the record is built.
            set { _varPortion = value; }
        }

        #endregion Public Properties


        #region Public Methods

        ///<summary>
        ///Marks this record as disposed.
        ///</summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion Public Methods


        #region Protected Methods

        /// <summary>
        /// Only the flag changes, and a repeat call does nothing more.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        #endregion Protected Methods

        #region Public Methods

        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "EquipCat";
                case 1:
                    return "DepartID";
                case 2:
                    return "SeqNum";
                case 3:
                    return "RepairedDate";
                case 4:
                    return "PersonnelID";
                case 5:
                    return "ModifiedYN";
                case 6:
                    return "RepairedBy";
                case 7:
                    return "CostofRepair";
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
                    return "Filler";
                case 15:
                    return "Remark";
                case 16:
                    return "VarPortion";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Matching is exact and case-sensitive. An unknown name gives -1. Passed to the other
        /// field methods, -1 falls to their default case: empty name and value, start and length 0,
        /// and tSetFieldValue ignores it.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "EquipCat":
                    return 0;
                case "DepartID":
                    return 1;
                case "SeqNum":
                    return 2;
                case "RepairedDate":
                    return 3;
                case "PersonnelID":
                    return 4;
                case "ModifiedYN":
                    return 5;
                case "RepairedBy":
                    return 6;
                case "CostofRepair":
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
                case "Filler":
                    return 14;
                case "Remark":
                    return 15;
                case "VarPortion":
                    return 16;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// These are zero-based offsets, each equal to the previous start plus the previous width.
        /// For example, RepairedBy starts at 31 = 30 + 1, after ModifiedYN. VarPortion starts at
        /// 890, the end of the fixed part. An unknown number also returns 0, the same as field 0.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 2;
                case 2:
                    return 12;
                case 3:
                    return 15;
                case 4:
                    return 23;
                case 5:
                    return 30;
                case 6:
                    return 31;
                case 7:
                    return 91;
                case 8:
                    return 101;
                case 9:
                    return 109;
                case 10:
                    return 113;
                case 11:
                    return 120;
                case 12:
                    return 128;
                case 13:
                    return 132;
                case 14:
                    return 139;
                case 15:
                    return 140;
                case 16:
                    return 890;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// These widths alone drive both building and parsing in tRecBuffer. The VarPortion width
        /// of 15494 is applied by neither its setter nor tRecBuffer; 890 + 15494 = 16384.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 2;
                case 1:
                    return 10;
                case 2:
                    return 3;
                case 3:
                    return 8;
                case 4:
                    return 7;
                case 5:
                    return 1;
                case 6:
                    return 60;
                case 7:
                    return 10;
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
                    return 1;
                case 15:
                    return 750;
                case 16:
                    return 15494;
                default:
                    return 0;
            }
        }

        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return EquipCat;
                case 1:
                    return DepartID;
                case 2:
                    return SeqNum;
                case 3:
                    return RepairedDate;
                case 4:
                    return PersonnelID;
                case 5:
                    return ModifiedYN;
                case 6:
                    return RepairedBy;
                case 7:
                    return CostofRepair;
                case 8:
                    return CreatedDate;
                case 9:
                    return CreatedTime;
                case 10:
                    return CreatedID;
                case 11:
                    return ModifiedDate;
                case 12:
                    return ModifiedTime;
                case 13:
                    return ModifiedID;
                case 14:
                    return Filler;
                case 15:
                    return Remark;
                case 16:
                    return VarPortion;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Values pass through the property setters, so the width cap and AutoTrimFields apply. An
        /// unknown number is ignored.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    EquipCat = fieldValue;
                    break;
                case 1:
                    DepartID = fieldValue;
                    break;
                case 2:
                    SeqNum = fieldValue;
                    break;
                case 3:
                    RepairedDate = fieldValue;
                    break;
                case 4:
                    PersonnelID = fieldValue;
                    break;
                case 5:
                    ModifiedYN = fieldValue;
                    break;
                case 6:
                    RepairedBy = fieldValue;
                    break;
                case 7:
                    CostofRepair = fieldValue;
                    break;
                case 8:
                    CreatedDate = fieldValue;
                    break;
                case 9:
                    CreatedTime = fieldValue;
                    break;
                case 10:
                    CreatedID = fieldValue;
                    break;
                case 11:
                    ModifiedDate = fieldValue;
                    break;
                case 12:
                    ModifiedTime = fieldValue;
                    break;
                case 13:
                    ModifiedID = fieldValue;
                    break;
                case 14:
                    Filler = fieldValue;
                    break;
                case 15:
                    Remark = fieldValue;
                    break;
                case 16:
                    VarPortion = fieldValue;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Each fixed field ends up as blanks of its width, or as empty with AutoTrimFields on.
        /// VarPortion ends up empty.
        /// </summary>
        public void tClearRec()
        {
            for (short fieldNumber = 0; fieldNumber <= tFieldCount; fieldNumber++)
            {
                tSetFieldValue(fieldNumber, string.Empty);
            }
        }

        /// <summary>Sets this object to the same values as the source object</summary>
        /// <param name="sourceRecObj">The source object to clone</param>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the simple type name is compared, and the value is read through this
                    // type's own tRecBuffer property. A null source, another type or any
                    // reflection failure leaves this record cleared. The copy passes through the
                    // record text, so the source's AutoTrimFields is not copied and the fields are
                    // stored under this object's own setting.
                    tRecBuffer = sourceRecObj.GetType().Name == GetType().Name
                                     ? (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null)
                                     : string.Empty;
                }
                else
                {
                    tRecBuffer = string.Empty;
                }
            }
            catch
            {
                tRecBuffer = string.Empty;
            }
        }

        #endregion Public Methods

        #region Private Methods and functions

        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // Trim removes leading white space too. With the flag on, a value such as " 800" in a
            // four-character field is written back by tRecBuffer as "800 ".
            return _autoTrimFields ? fieldValue.Trim() : fieldValue.PadRight(fieldLength);
        }

        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
            {
                // PadRight only lengthens, so a field longer than fieldLength is appended whole.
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
            // The cursor is one-based, so the read for a field starts at cursor minus 1. Before
            // SeqNum the cursor is 13, matching start position 12.
            _nextStartField = 1;
        }

        private string GetField(short fieldLength)
        {
            var returnValue = string.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Substring throws when the record ends before this field does. The catch
                        // below handles that case.
                        returnValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // Once past the end, VarPortion and any further fields read as empty.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // This takes the rest of the record, whatever its length.
                        returnValue = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // After a failed read the cursor stays at -1, so every later field in this pass is
                // empty too.
                _nextStartField = -1;
                return string.Empty;
            }

            return returnValue;
        }

        /// <summary>
        /// Returns what has been built up ready for output as a text string.
        /// <p /> smallestLength=the shortest record length allowed. If the final built record is
        /// less than smallestLength then expand it with trailing spaces.
        /// </summary>
        /// <param name="smallestLength">The shortest record length allowed.
        /// If the final built record is less than smallestLength then spaces are appended.</param>
        /// <returns>
        /// what has been built up ready for output
        /// </returns>
        private string GetRecord(short smallestLength)
        {
            string returnValue;
            // A record already at or above smallestLength is returned whole and never cut.
            if (_recordToBuild.Length < smallestLength)
            {
                returnValue = (smallestLength > 0
                                   ? _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength)
                                   : _recordToBuild);
            }
            else
            {
                returnValue = _recordToBuild;
            }

            return returnValue;
        }

        #endregion Private Methods and functions
    }
}
