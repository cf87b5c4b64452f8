using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// * Original ZalveroCommon V5.032 record layout class V5.003
    /// * Layout Name: TestRecord
    /// * For VB6 Class: FEqTest
    /// * File: "EqTest.DAT"
    /// * @category(Other Definitions)
    /// * @category(V5.003)
    /// <p /> Defines a record structure for the VB6 FEqTest class.
    /// </summary>
    [Serializable]
    public class FEqTest : IDisposable, IZalveroCommonObject
    {
        #region Variables

        private bool _disposed;
        private bool _autoTrimFields;

        /// <summary>
        /// The fixed part is the sum of the widths of fields 0 to 19:
        /// 2+10+3+8+4+60+60+60+30+1+1+1+1+1+1+8+4+7+6+750 = 1018. If any width changes, this value
        /// and the start positions in tFieldStartPosition have to change with it.
        /// </summary>
        private readonly short _fixedRecordLength = 1018;
        /// <summary>
        /// This count includes VarPortion, so field numbers run 0 to 20. tFieldName, tFieldByName,
        /// tFieldStartPosition, tFieldLength, tGetFieldValue and tSetFieldValue all have to keep
        /// exactly this many cases, in the same order.
        /// </summary>
        private readonly int _fieldCount = 21;
        private string _recordToSplit;
        /// <summary>
        /// This is a one-based read cursor into _recordToSplit. A value of -1 means the record is
        /// used up or a read failed, and every later field then reads as empty.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// This is built up afresh on each read of tRecBuffer and is not kept in step with the
        /// field values in between.
        /// </summary>
        private string _recordToBuild;

        private string _equipCat = string.Empty;
        private string _departID = string.Empty;
        private string _seqNum = string.Empty;
        private string _testDate = string.Empty;
        private string _testTime = string.Empty;
        private string _testLocation = string.Empty;
        private string _testCompany = string.Empty;
        private string _testProcedure = string.Empty;
        private string _witness = string.Empty;
        private string _test1PF = string.Empty;
        private string _test2PF = string.Empty;
        private string _test3PF = string.Empty;
        private string _test4PF = string.Empty;
        private string _test5PF = string.Empty;
        private string _test6PF = string.Empty;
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
        public FEqTest()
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
        /// <p />Declaration: Public Const FixedRecLen As Integer = 1018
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
                        // may be shorter than its width and later fields would shift left. For
                        // example, TestLocation "Yard" goes out as "Yard" plus 56 spaces. The
                        // setters cap every value at its width, so no field can run long and push
                        // the later ones.
                        AddToRecord(tGetFieldValue(fieldNumber).PadRight(tFieldLength(fieldNumber)), -1);
                    }
                    else if (tFieldName(fieldNumber) == "VarPortion")
                    {
                        // VarPortion is neither padded nor cut, so the record grows past 1018 by
                        // its length.
                        AddToRecord(tGetFieldValue(fieldNumber), -1);
                    }
                }

                // The padded fixed fields already add up to 1018, so the result is always 1018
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
                        // depending on AutoTrimFields. With a 200-character record, TestLocation
                        // and TestCompany are read, but TestProcedure (start 147, width 60, end
                        // 207) and all fields after it come back blank.
                        tSetFieldValue(fieldNumber, GetField(tFieldLength(fieldNumber)));
                    }
                    else if (tFieldName(fieldNumber) == "VarPortion")
                    {
                        // This takes whatever follows position 1018. A record of 1018 characters
                        // or fewer leaves VarPortion empty.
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
        /// * @element(fieldno=4)(category="Fixed Land Equipment File",name="Department ID")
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
        /// * @element(format,fieldno=8)(category="Fixed Land Equipment File",name="TestDate")
        /// * Format=CCYYMMDD
        /// * @element(confirmation,fieldno=8)(category="Fixed Land Equipment File",name="Log Equipment")
        /// * <confirmation confirmtype="DATE" text="Next Test Date" properties="100">
        /// * @element(format,fieldno=15)(category="Fixed Land Equipment File",name="Last Modification Date")
        /// * Format = CCYYMMDD
        /// <p />Declaration: Public TestDate As String *8
        /// </summary>
        public string TestDate
        {
            get { return (_testDate); }
            // A longer value keeps only its first 8 characters, so "ABCDEFGHIJ" is stored as
            // "ABCDEFGH".
            set { _testDate = value.Length > 8 ? value.Substring(0, 8) : GetAutoTrimmedField(value, 8); }
        }

        /// <summary>
        /// * @element(format, fieldno=9)(category="Fixed Land Equipment File",name="Test Time")
        /// * Format = HHMM (leading zero blanked) based on 24 hour clock.
        /// * For example: 8am = 800 (the leading zero is not stored or displayed)
        /// * For example: 4pm = 1600
        /// * Length of file: 4
        /// * @element
        /// * @element(confirmation,fieldno=9)(category="Fixed Land Equipment File",name="Log Equipment")
        /// * <confirmation confirmtype="TIME" text="Next Test Time" properties="100">
        /// * @element(format, fieldno=16)(category="Siren Controller File",name="Last Modification Time")
        /// * Format = HHMM (leading zero blanked) based on 24 hour clock.
        /// * For example: 8am = 800 (the leading zero is not stored or displayed)
        /// * For example: 4pm = 1600
        /// * Length of file: 4
        /// * @element
        /// * <p />Declaration: Public TestTime As String *4
        /// </summary>
        public string TestTime
        {
            get { return (_testTime); }
            // With AutoTrimFields on, a leading space is dropped, so " 800" is stored as "800" and
            // tRecBuffer writes it back as "800 ".
            set { _testTime = value.Length > 4 ? value.Substring(0, 4) : GetAutoTrimmedField(value, 4); }
        }

        /// <summary>
        /// * Length of file: 60
        /// * @element(fieldno=11)(category="Fixed Land Equipment File",name="Test Location")
        /// * <p />Declaration: Public TestLocation As String *60
        /// </summary>
        public string TestLocation
        {
            get { return (_testLocation); }
            set { _testLocation = value.Length > 60 ? value.Substring(0, 60) : GetAutoTrimmedField(value, 60); }
        }

        /// <summary>
        /// * Length of file: 60
        /// * @element(fieldno=12)(category="Fixed Land Equipment File",name="Test Company")
        /// * <p />Declaration: Public TestCompany As String *60
        /// </summary>
        public string TestCompany
        {
            get { return (_testCompany); }
            set { _testCompany = value.Length > 60 ? value.Substring(0, 60) : GetAutoTrimmedField(value, 60); }
        }

        /// <summary>
        /// * Length of file: 60
        /// * @element(fieldno=13)(category="Fixed Land Equipment File",name="Test Procedure")
        /// * <p />Declaration: Public TestProcedure As String *60
        /// </summary>
        public string TestProcedure
        {
            get { return (_testProcedure); }
            set { _testProcedure = value.Length > 60 ? value.Substring(0, 60) : GetAutoTrimmedField(value, 60); }
        }

        /// <summary>
        /// * Length of file: 30
        /// * @element(fieldno=14)(category="Fixed Land Equipment File",name="Witness")
        /// * <p />Declaration: Public Witness As String *30
        /// </summary>
        public string Witness
        {
            get { return (_witness); }
            // The 30-character width here places Test1PF at offset 237 = 207 + 30.
            set { _witness = value.Length > 30 ? value.Substring(0, 30) : GetAutoTrimmedField(value, 30); }
        }

        /// <summary>
        /// * Length of file: 1
        /// * @element(fieldno=18)(category="Fixed Land Equipment File",name="Test 1 Pass Fail")
        /// * <select showvalue=false>
        /// * @element(select, fieldno=24, qlabel="First Test", nullEntryLabel="TEST NOT APPLICABLE", nullEntryValue="-")
        /// * @element(select, fieldno=25, qlabel="Second Test", nullEntryLabel="TEST NOT APPLICABLE", nullEntryValue="-")
        /// * @element(select, fieldno=26, qlabel="Third Test", nullEntryLabel="TEST NOT APPLICABLE", nullEntryValue="-")
        /// * @element(select, fieldno=27, qlabel="Fourth Test", nullEntryLabel="TEST NOT APPLICABLE", nullEntryValue="-")
        /// * @element(select, fieldno=28, qlabel="Fifth Test", nullEntryLabel="TEST NOT APPLICABLE", nullEntryValue="-")
        /// * @element(select, fieldno=29, qlabel="Sixth Test", nullEntryLabel="TEST NOT APPLICABLE", nullEntryValue="-")
        /// * </select>
        /// * @element(select, fieldno=18, nullEntryLabel="TEST NOT APPLICABLE", nullEntryValue="-")
        /// * <p />Declaration: Public Test1PF As String *1
        /// </summary>
        public string Test1PF
        {
            get { return (_test1PF); }
            // The six test fields are one character each. "AB" keeps only "A", and with
            // AutoTrimFields on a single space is stored as empty and written back as a space.
            set { _test1PF = value.Length > 1 ? value.Substring(0, 1) : GetAutoTrimmedField(value, 1); }
        }

        /// <summary>
        /// * Length of file: 1
        /// * @element(fieldno=19)(category="Fixed Land Equipment File",name="Test 2 Pass Fail")
        /// * <select showvalue=false>
        /// * @element(select, fieldno=24, qlabel="First Test", nullEntryLabel="TEST NOT APPLICABLE", nullEntryValue="-")
        /// * @element(select, fieldno=25, qlabel="Second Test", nullEntryLabel="TEST NOT APPLICABLE", nullEntryValue="-")
        /// * @element(select, fieldno=26, qlabel="Third Test", nullEntryLabel="TEST NOT APPLICABLE", nullEntryValue="-")
        /// * @element(select, fieldno=27, qlabel="Fourth Test", nullEntryLabel="TEST NOT APPLICABLE", nullEntryValue="-")
        /// * @element(select, fieldno=28, qlabel="Fifth Test", nullEntryLabel="TEST NOT APPLICABLE", nullEntryValue="-")
        /// * @element(select, fieldno=29, qlabel="Sixth Test", nullEntryLabel="TEST NOT APPLICABLE", nullEntryValue="-")
        /// * </select>
        /// * @element(select, fieldno=19, nullEntryLabel="TEST NOT APPLICABLE", nullEntryValue="-")
        /// * <p />Declaration: Public Test2PF As String *1
        /// </summary>
        public string Test2PF
        {
            get { return (_test2PF); }
            set { _test2PF = value.Length > 1 ? value.Substring(0, 1) : GetAutoTrimmedField(value, 1); }
        }

        /// <summary>
        /// * Length of file: 1
        /// * @element(fieldno=20)(category="Fixed Land Equipment File",name="Test 3 Pass Fail")
        /// * <select showvalue=false>
        /// * @element(select, fieldno=24, qlabel="First Test", nullEntryLabel="TEST NOT APPLICABLE", nullEntryValue="-")
        /// * @element(select, fieldno=25, qlabel="Second Test", nullEntryLabel="TEST NOT APPLICABLE", nullEntryValue="-")
        /// * @element(select, fieldno=26, qlabel="Third Test", nullEntryLabel="TEST NOT APPLICABLE", nullEntryValue="-")
        /// * @element(select, fieldno=27, qlabel="Fourth Test", nullEntryLabel="TEST NOT APPLICABLE", nullEntryValue="-")
        /// * @element(select, fieldno=28, qlabel="Fifth Test", nullEntryLabel="TEST NOT APPLICABLE", nullEntryValue="-")
        /// * @element(select, fieldno=29, qlabel="Sixth Test", nullEntryLabel="TEST NOT APPLICABLE", nullEntryValue="-")
        /// * </select>
        /// * @element(select, fieldno=29, nullEntryLabel="TEST NOT APPLICABLE", nullEntryValue="-")
        /// * <p />Declaration: Public Test3PF As String *1
        /// </summary>
        public string Test3PF
        {
            get { return (_test3PF); }
            set { _test3PF = value.Length > 1 ? value.Substring(0, 1) : GetAutoTrimmedField(value, 1); }
        }

        /// <summary>
        /// * Length of file: 1
        /// * @element(fieldno=21)(category="Fixed Land Equipment File",name="Test 4 Pass Fail")
        /// * <select showvalue=false>
        /// * @element(select, fieldno=24, qlabel="First Test", nullEntryLabel="TEST NOT APPLICABLE", nullEntryValue="-")
        /// * @element(select, fieldno=25, qlabel="Second Test", nullEntryLabel="TEST NOT APPLICABLE", nullEntryValue="-")
        /// * @element(select, fieldno=26, qlabel="Third Test", nullEntryLabel="TEST NOT APPLICABLE", nullEntryValue="-")
        /// * @element(select, fieldno=27, qlabel="Fourth Test", nullEntryLabel="TEST NOT APPLICABLE", nullEntryValue="-")
        /// * @element(select, fieldno=28, qlabel="Fifth Test", nullEntryLabel="TEST NOT APPLICABLE", nullEntryValue="-")
        /// * @element(select, fieldno=29, qlabel="Sixth Test", nullEntryLabel="TEST NOT APPLICABLE", nullEntryValue="-")
        /// * </select>
        /// * @element(select, fieldno=24, nullEntryLabel="TEST NOT APPLICABLE", nullEntryValue="-")
        /// * @element(table, fieldno=25, testNo="Second Test", nullEntryLabel="TEST NOT APPLICABLE", nullEntryValue="-")
        /// * <table columns="3" showvalue="false">
        /// * <tr>
        /// * <td colspan="2"> <img src="./equiptestresults/images/squirrel.gif" height="100"> </td>
        /// * <td> <select field="Test2PF" size="3" /> </td>
        /// * </tr>
        /// * </table>
        /// * <p />Declaration: Public Test4PF As String *1
        /// </summary>
        public string Test4PF
        {
            get { return (_test4PF); }
            set { _test4PF = value.Length > 1 ? value.Substring(0, 1) : GetAutoTrimmedField(value, 1); }
        }

        /// <summary>
        /// * Length of file: 1
        /// * @element(fieldno=22)(category="Fixed Land Equipment File",name="Test 5 Pass Fail")
        /// * <select showvalue=false>
        /// * @element(select, fieldno=24, qlabel="First Test", nullEntryLabel="TEST NOT APPLICABLE", nullEntryValue="-")
        /// * @element(select, fieldno=25, qlabel="Second Test", nullEntryLabel="TEST NOT APPLICABLE", nullEntryValue="-")
        /// * @element(select, fieldno=26, qlabel="Third Test", nullEntryLabel="TEST NOT APPLICABLE", nullEntryValue="-")
        /// * @element(select, fieldno=27, qlabel="Fourth Test", nullEntryLabel="TEST NOT APPLICABLE", nullEntryValue="-")
        /// * @element(select, fieldno=28, qlabel="Fifth Test", nullEntryLabel="TEST NOT APPLICABLE", nullEntryValue="-")
        /// * @element(select, fieldno=29, qlabel="Sixth Test", nullEntryLabel="TEST NOT APPLICABLE", nullEntryValue="-")
        /// * </select>
        /// * @element(select, fieldno=25, nullEntryLabel="TEST NOT APPLICABLE", nullEntryValue="-")
        /// * <p />Declaration: Public Test5PF As String *1
        /// </summary>
        public string Test5PF
        {
            get { return (_test5PF); }
            set { _test5PF = value.Length > 1 ? value.Substring(0, 1) : GetAutoTrimmedField(value, 1); }
        }

        /// <summary>
        /// * Length of file: 1
        /// * @element(fieldno=23)(category="Fixed Land Equipment File",name="Test 6 Pass Fail")
        /// * <select showvalue=false>
        /// * @element(select, fieldno=24, qlabel="First Test", nullEntryLabel="TEST NOT APPLICABLE", nullEntryValue="-")
        /// * @element(select, fieldno=25, qlabel="Second Test", nullEntryLabel="TEST NOT APPLICABLE", nullEntryValue="-")
        /// * @element(select, fieldno=26, qlabel="Third Test", nullEntryLabel="TEST NOT APPLICABLE", nullEntryValue="-")
        /// * @element(select, fieldno=27, qlabel="Fourth Test", nullEntryLabel="TEST NOT APPLICABLE", nullEntryValue="-")
        /// * @element(select, fieldno=28, qlabel="Fifth Test", nullEntryLabel="TEST NOT APPLICABLE", nullEntryValue="-")
        /// * @element(select, fieldno=29, qlabel="Sixth Test", nullEntryLabel="TEST NOT APPLICABLE", nullEntryValue="-")
        /// * </select>
        /// * @element(select, fieldno=26, nullEntryLabel="TEST NOT APPLICABLE", nullEntryValue="-")
        /// * <p />Declaration: Public Test6PF As String *1
        /// </summary>
        public string Test6PF
        {
            get { return (_test6PF); }
            set { _test6PF = value.Length > 1 ? value.Substring(0, 1) : GetAutoTrimmedField(value, 1); }
        }

        /// <summary>
        /// * Length of file: 8
        /// * @element(format,fieldno=8)(category="Fixed Land Equipment File",name="Last Modification Date")
        /// * Format = CCYYMMDD
        /// <p />OBS - Some legacy applications were not set up to handle Date, Time or DateTime types so it is convenient to use String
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
        /// <p />Declaration: Public ModifiedTime As String *4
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
        ///     Length of file: 6
        /// </summary>
        public string Filler
        {
            get { return (_filler); }
            // This field is six characters wide and fills offsets 262 to 267, just before Remark
            // at 268.
            set { _filler = value.Length > 6 ? value.Substring(0, 6) : GetAutoTrimmedField(value, 6); }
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
        ///     Length of file: 15366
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
                    return "TestDate";
                case 4:
                    return "TestTime";
                case 5:
                    return "TestLocation";
                case 6:
                    return "TestCompany";
                case 7:
                    return "TestProcedure";
                case 8:
                    return "Witness";
                case 9:
                    return "Test1PF";
                case 10:
                    return "Test2PF";
                case 11:
                    return "Test3PF";
                case 12:
                    return "Test4PF";
                case 13:
                    return "Test5PF";
                case 14:
                    return "Test6PF";
                case 15:
                    return "ModifiedDate";
                case 16:
                    return "ModifiedTime";
                case 17:
                    return "ModifiedID";
                case 18:
                    return "Filler";
                case 19:
                    return "Remark";
                case 20:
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
                case "TestDate":
                    return 3;
                case "TestTime":
                    return 4;
                case "TestLocation":
                    return 5;
                case "TestCompany":
                    return 6;
                case "TestProcedure":
                    return 7;
                case "Witness":
                    return 8;
                case "Test1PF":
                    return 9;
                case "Test2PF":
                    return 10;
                case "Test3PF":
                    return 11;
                case "Test4PF":
                    return 12;
                case "Test5PF":
                    return 13;
                case "Test6PF":
                    return 14;
                case "ModifiedDate":
                    return 15;
                case "ModifiedTime":
                    return 16;
                case "ModifiedID":
                    return 17;
                case "Filler":
                    return 18;
                case "Remark":
                    return 19;
                case "VarPortion":
                    return 20;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// These are zero-based offsets, each equal to the previous start plus the previous width.
        /// For example, Test1PF starts at 237 = 207 + 30, after Witness, and the six test fields
        /// fill 237 to 242. VarPortion starts at 1018, the end of the fixed part. An unknown number
        /// also returns 0, the same as field 0.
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
                    return 27;
                case 6:
                    return 87;
                case 7:
                    return 147;
                case 8:
                    return 207;
                case 9:
                    return 237;
                case 10:
                    return 238;
                case 11:
                    return 239;
                case 12:
                    return 240;
                case 13:
                    return 241;
                case 14:
                    return 242;
                case 15:
                    return 243;
                case 16:
                    return 251;
                case 17:
                    return 255;
                case 18:
                    return 262;
                case 19:
                    return 268;
                case 20:
                    return 1018;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// These widths alone drive both building and parsing in tRecBuffer. The VarPortion width
        /// of 15366 is applied by neither its setter nor tRecBuffer; 1018 + 15366 = 16384.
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
                    return 4;
                case 5:
                    return 60;
                case 6:
                    return 60;
                case 7:
                    return 60;
                case 8:
                    return 30;
                case 9:
                    return 1;
                case 10:
                    return 1;
                case 11:
                    return 1;
                case 12:
                    return 1;
                case 13:
                    return 1;
                case 14:
                    return 1;
                case 15:
                    return 8;
                case 16:
                    return 4;
                case 17:
                    return 7;
                case 18:
                    return 6;
                case 19:
                    return 750;
                case 20:
                    return 15366;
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
                    return TestDate;
                case 4:
                    return TestTime;
                case 5:
                    return TestLocation;
                case 6:
                    return TestCompany;
                case 7:
                    return TestProcedure;
                case 8:
                    return Witness;
                case 9:
                    return Test1PF;
                case 10:
                    return Test2PF;
                case 11:
                    return Test3PF;
                case 12:
                    return Test4PF;
                case 13:
                    return Test5PF;
                case 14:
                    return Test6PF;
                case 15:
                    return ModifiedDate;
                case 16:
                    return ModifiedTime;
                case 17:
                    return ModifiedID;
                case 18:
                    return Filler;
                case 19:
                    return Remark;
                case 20:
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
                    TestDate = fieldValue;
                    break;
                case 4:
                    TestTime = fieldValue;
                    break;
                case 5:
                    TestLocation = fieldValue;
                    break;
                case 6:
                    TestCompany = fieldValue;
                    break;
                case 7:
                    TestProcedure = fieldValue;
                    break;
                case 8:
                    Witness = fieldValue;
                    break;
                case 9:
                    Test1PF = fieldValue;
                    break;
                case 10:
                    Test2PF = fieldValue;
                    break;
                case 11:
                    Test3PF = fieldValue;
                    break;
                case 12:
                    Test4PF = fieldValue;
                    break;
                case 13:
                    Test5PF = fieldValue;
                    break;
                case 14:
                    Test6PF = fieldValue;
                    break;
                case 15:
                    ModifiedDate = fieldValue;
                    break;
                case 16:
                    ModifiedTime = fieldValue;
                    break;
                case 17:
                    ModifiedID = fieldValue;
                    break;
                case 18:
                    Filler = fieldValue;
                    break;
                case 19:
                    Remark = fieldValue;
                    break;
                case 20:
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
            // Trim removes white space at both ends, so with the flag on any leading spaces in a
            // field are lost once the record is rebuilt. This is only reached for values no longer
            // than fieldLength, since the setters cut longer ones first.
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
            // Witness the cursor is 208, matching start position 207.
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
                        // After Remark the cursor is 1019, which only a record longer than 1018
                        // keeps positive.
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
