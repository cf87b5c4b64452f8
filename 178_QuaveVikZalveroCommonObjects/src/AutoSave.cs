/*
 * Holds a record made of a 139-character fixed-width header of 12 text fields followed by a
 * VarPortion of any length, and converts between that string and per-field properties. Header
 * setters clip each value to its width and then pad or trim it per AutoTrimFields, while
 * VarPortion is stored untouched. Reading tRecBuffer writes the header fields padded to width and
 * appends VarPortion as is. Assigning it slices the header with a 1-based cursor and hands
 * whatever follows offset 139 to VarPortion. Build and parse progress lives in instance fields, so
 * one conversion must finish before another begins on the same instance.
 */
using System;
namespace QuaveVik.Zalvero.Common.Objects
{
    [System.SerializableAttribute()]
    public class AutoSave : IDisposable, IZalveroCommonObject
    {
        private bool _disposed;
        /// <summary>
        /// Defaults to false, so header setters pad short values to their width; VarPortion ignores
        /// this flag.
        /// </summary>
        private bool _autoTrimFields;

        #region Fields

        /// <summary>
        /// Equals the 12 header widths summed (20+7+3+3+2+1+3+10+7+8+4+71 = 139) and VarPortion's
        /// start offset; it is the minimum length GetRecord pads to, not a cap.
        /// </summary>
        private short _fixedRecordLength = 139;
        /// <summary>
        /// Counts VarPortion too, so loops over indexes 0 through 12 cover the header and the
        /// variable tail.
        /// </summary>
        private int _fieldCount = 13;

        private string _caseNum = String.Empty;
        private string _iD = String.Empty;
        private string _seq = String.Empty;
        private string _system = String.Empty;
        private string _narrativeType = String.Empty;
        private string _recType = String.Empty;
        private string _autoSaveSeq = String.Empty;
        private string _agencyCode = String.Empty;
        private string _userID = String.Empty;
        private string _createdDate = String.Empty;
        private string _createdTime = String.Empty;
        private string _filler = String.Empty;
        /// <summary>
        /// No width limit and no trimming; its setter stores any value, including null.
        /// </summary>
        private string _varPortion = String.Empty;

        #endregion

        #region Constructors

        public AutoSave() { }
       
        #endregion

        #region Properties


        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                // Rebuilds and reparses so header fields adopt the new trim mode; VarPortion comes
                // back unchanged because the header is always exactly 139 characters, though a
                // null VarPortion returns as an empty string.
                tRecBuffer = tRecBuffer;
            }
        }

        /// <summary>
        /// Same clip-then-pad-or-trim rule as every header field: a value of 20 characters or fewer
        /// goes through GetAutoTrimmedField, a longer one is cut to its first 20; null throws at
        /// value.Length.
        /// </summary>
        public string CaseNum
        {
            get { return _caseNum; }
            set
            {
                if (value.Length<=20) {

                    _caseNum = GetAutoTrimmedField(value, 20);
                } else {

                    _caseNum = value.Substring(0, 20);
                }
            }
        }
        public string ID
        {
            get { return _iD; }
            set
            {
                if (value.Length<=7) {

                    _iD = GetAutoTrimmedField(value, 7);
                } else {

                    _iD = value.Substring(0, 7);
                }
            }
        }
        public string Seq
        {
            get { return _seq; }
            set
            {
                if (value.Length<=3) {

                    _seq = GetAutoTrimmedField(value, 3);
                } else {

                    _seq = value.Substring(0, 3);
                }
            }
        }
        public string System
        {
            get { return _system; }
            set
            {
                if (value.Length<=3) {

                    _system = GetAutoTrimmedField(value, 3);
                } else {

                    _system = value.Substring(0, 3);
                }
            }
        }
        public string NarrativeType
        {
            get { return _narrativeType; }
            set
            {
                if (value.Length<=2) {

                    _narrativeType = GetAutoTrimmedField(value, 2);
                } else {

                    _narrativeType = value.Substring(0, 2);
                }
            }
        }
        public string RecType
        {
            get { return _recType; }
            set
            {
                if (value.Length<=1) {

                    _recType = GetAutoTrimmedField(value, 1);
                } else {

                    _recType = value.Substring(0, 1);
                }
            }
        }
        public string AutoSaveSeq
        {
            get { return _autoSaveSeq; }
            set
            {
                if (value.Length<=3) {

                    _autoSaveSeq = GetAutoTrimmedField(value, 3);
                } else {

                    _autoSaveSeq = value.Substring(0, 3);
                }
            }
        }
        public string AgencyCode
        {
            get { return _agencyCode; }
            set
            {
                if (value.Length<=10) {

                    _agencyCode = GetAutoTrimmedField(value, 10);
                } else {

                    _agencyCode = value.Substring(0, 10);
                }
            }
        }
        public string UserID
        {
            get { return _userID; }
            set
            {
                if (value.Length<=7) {

                    _userID = GetAutoTrimmedField(value, 7);
                } else {

                    _userID = value.Substring(0, 7);
                }
            }
        }
        public string CreatedDate
        {
            get { return _createdDate; }
            set
            {
                if (value.Length<=8) {

                    _createdDate = GetAutoTrimmedField(value, 8);
                } else {

                    _createdDate = value.Substring(0, 8);
                }
            }
        }
        public string CreatedTime
        {
            get { return _createdTime; }
            set
            {
                if (value.Length<=4) {

                    _createdTime = GetAutoTrimmedField(value, 4);
                } else {

                    _createdTime = value.Substring(0, 4);
                }
            }
        }
        /// <summary>
        /// Width 71 ends the header at offset 68 + 71 = 139, where VarPortion begins.
        /// </summary>
        public string Filler
        {
            get { return _filler; }
            set
            {
                if (value.Length<=71) {

                    _filler = GetAutoTrimmedField(value, 71);
                } else {

                    _filler = value.Substring(0, 71);
                }
            }
        }
        /// <summary>
        /// Skips the length check that header fields use, so null is accepted and adds no text when
        /// the record is built.
        /// </summary>
        public string VarPortion
        {
            get { return _varPortion; }
            set { _varPortion = value; }
        }

        #endregion

        #region Public_Methods

        public void Dispose()
        {
            Dispose(true);
            // Suppress finalization.
            global::System.GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (!this._disposed) {

                _disposed = true;
            }
        }

        /// <summary>
        /// Header fields in record order, then VarPortion at index 12; unknown indexes return an
        /// empty string.
        /// </summary>
        public String tFieldName(short fieldNumber)
        {
            switch (fieldNumber) {

                case 0: return "CaseNum";
                case 1: return "ID";
                case 2: return "Seq";
                case 3: return "System";
                case 4: return "NarrativeType";
                case 5: return "RecType";
                case 6: return "AutoSaveSeq";
                case 7: return "AgencyCode";
                case 8: return "UserID";
                case 9: return "CreatedDate";
                case 10: return "CreatedTime";
                case 11: return "Filler";
                case 12: return "VarPortion";
                default: return String.Empty;
            }
        }
        public short tFieldByName(String fieldName)
        {
            switch (fieldName) {

                case "CaseNum": return 0;
                case "ID": return 1;
                case "Seq": return 2;
                case "System": return 3;
                case "NarrativeType": return 4;
                case "RecType": return 5;
                case "AutoSaveSeq": return 6;
                case "AgencyCode": return 7;
                case "UserID": return 8;
                case "CreatedDate": return 9;
                case "CreatedTime": return 10;
                case "Filler": return 11;
                case "VarPortion": return 12;
                default: return -1;
            }
        }
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber) {

                case 0: return 0; // CaseNum
                case 1: return 20; // ID
                case 2: return 27; // Seq
                case 3: return 30; // System
                case 4: return 33; // NarrativeType
                case 5: return 35; // RecType
                case 6: return 36; // AutoSaveSeq
                case 7: return 39; // AgencyCode
                case 8: return 49; // UserID
                case 9: return 56; // CreatedDate
                case 10: return 64; // CreatedTime
                case 11: return 68; // Filler
                // VarPortion starts right after the 139-character header.
                case 12: return 139; // VarPortion
                default: return 0;
            }
        }
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber) {

                case 0: return 20; // CaseNum
                case 1: return 7; // ID
                case 2: return 3; // Seq
                case 3: return 3; // System
                case 4: return 2; // NarrativeType
                case 5: return 1; // RecType
                case 6: return 3; // AutoSaveSeq
                case 7: return 10; // AgencyCode
                case 8: return 7; // UserID
                case 9: return 8; // CreatedDate
                case 10: return 4; // CreatedTime
                case 11: return 71; // Filler
                // The build and parse loops never use this width for VarPortion; it is appended
                // whole and read as the rest of the input, so its real length is not bounded by
                // this value.
                case 12: return 16245; // VarPortion
                default: return 0;
            }
        }
        public String tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber) {

                case 0: return CaseNum;
                case 1: return ID;
                case 2: return Seq;
                case 3: return System;
                case 4: return NarrativeType;
                case 5: return RecType;
                case 6: return AutoSaveSeq;
                case 7: return AgencyCode;
                case 8: return UserID;
                case 9: return CreatedDate;
                case 10: return CreatedTime;
                case 11: return Filler;
                case 12: return VarPortion;
                default: return String.Empty;
            }
        }
      
        /// <summary>
        /// Header indexes pass through the width-enforcing setters; index 12 stores the value
        /// directly, and other indexes are ignored.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, String fieldValue)
        {
            switch (fieldNumber) {

                case 0: CaseNum = fieldValue; break;
                case 1: ID = fieldValue; break;
                case 2: Seq = fieldValue; break;
                case 3: System = fieldValue; break;
                case 4: NarrativeType = fieldValue; break;
                case 5: RecType = fieldValue; break;
                case 6: AutoSaveSeq = fieldValue; break;
                case 7: AgencyCode = fieldValue; break;
                case 8: UserID = fieldValue; break;
                case 9: CreatedDate = fieldValue; break;
                case 10: CreatedTime = fieldValue; break;
                case 11: Filler = fieldValue; break;
                case 12: VarPortion = fieldValue; break;

            }
                
        }
        /// <summary>
        /// The loop runs i from 0 through 13; index 13 matches no case in tSetFieldValue and
        /// changes nothing. Header fields become spaces of their width with trim off, and
        /// VarPortion becomes empty.
        /// </summary>
        public void tClearRec()
        {
            for (short i = 0; i <= tFieldCount; i++) {

                tSetFieldValue(i, String.Empty);
            }

        }
        /// <summary>
        /// Copies through the source's serialized buffer, so VarPortion is copied whole while this
        /// instance's trim mode reformats the header.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try {
                if (sourceRecObj != null) {

                    if (sourceRecObj.GetType().Name == GetType().Name) {

                        tRecBuffer = (String)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);

                    } else {

                        tRecBuffer = String.Empty;
                    }
                } else {
                    
                    tRecBuffer = String.Empty;
                }
            }  catch {

                // An empty buffer leaves every header field blank and VarPortion empty.
                tRecBuffer = String.Empty;
            }
            
        }

        /// <summary>
        /// Header fields are padded to width before being appended, so VarPortion always starts at
        /// offset 139.
        /// </summary>
        public String tRecBuffer
        {
            get
            {
                PrepAddToRecord();

                for (Int16 i = 0; i <= tFieldCount - 1; i++) {

                    if (tFieldName(i) != "VarPortion") {

                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);

                    } else if (tFieldName(i) == "VarPortion") {

                        // Appended unpadded, so the record's length is 139 plus VarPortion's
                        // length.
                        AddToRecord(tGetFieldValue(i), -1);
                    }
                }

                // Pads only a result under 139 characters, which the padded header rules out; a
                // long VarPortion is never cut.
                return GetRecord(tFixedRecLen);
            }

            // Example: a 150-character input fills the header from the first 139 characters and
            // gives VarPortion the last 11; a 139-character input leaves VarPortion empty because
            // the cursor passes the end after Filler.
            set
            {


                PrepGetField(value);

                for (Int16 i = 0; i <= tFieldCount - 1; i++) {

                    if (tFieldName(i) != "VarPortion") {

                        tSetFieldValue(i, GetField(tFieldLength(i)));

                    } else if (tFieldName(i) == "VarPortion") {

                        // Passing -1 asks GetField for everything after the cursor instead of a
                        // fixed width.
                        tSetFieldValue(i, GetField(-1));
                    }
                }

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


        #endregion

        #region Private_Methods

        /// <summary>
        /// Only reached for values no longer than fieldLength, so the padded form is exactly that
        /// width.
        /// </summary>
        private String GetAutoTrimmedField(String fieldValue, Int16 fieldLength) {

            if (AutoTrimFields) {

                return fieldValue.Trim();

            } else {

                return fieldValue.PadRight(fieldLength);
            }
        }

        private String _recordToSplit;
        private Int16 _nextStartField;
        private void PrepAddToRecord()
        {
            _recordToBuild = String.Empty;
        }

        private String _recordToBuild;
        private void AddToRecord(String field, Int16 fieldLength)
        {
            if (fieldLength > 0) {

                _recordToBuild += field.PadRight(fieldLength);

            } else {

                _recordToBuild += field;
            }
        }
      
        private void PrepGetField(String entireRecord)
        {
            _recordToSplit = entireRecord;

            _nextStartField = 1;
        }

        /// <summary>
        /// The cursor is 1-based and set to -1 once the input runs out or a read fails; after that
        /// every call returns an empty string.
        /// </summary>
        private String GetField(Int16 fieldLength)
        {
            String nextField = String.Empty;

            try {

                if (_nextStartField > 0) {

                    if (fieldLength > 0) {

                        nextField = _recordToSplit.Substring((_nextStartField - 1), fieldLength);

                        _nextStartField += fieldLength;

                        // An exact fit moves the cursor one past the end, which also marks the
                        // input as used up.
                        if (_nextStartField > _recordToSplit.Length) {

                            _nextStartField = -1;
                        }

                    } else {

                        // Rest-of-input read used for VarPortion; it ends parsing.
                        nextField = _recordToSplit.Substring((_nextStartField - 1));

                        _nextStartField = -1;

                    }
                }

            } catch {
                // A header that is too short, or a null input, drops the partial field and blanks
                // all later fields, VarPortion included.
                _nextStartField = -1;
                return String.Empty;
            }

            return nextField;

        }

        /// <summary>
        /// smallestLength is a minimum: shorter builds are padded, longer ones are returned whole.
        /// </summary>
        private String GetRecord(Int16 smallestLength)
        {
            String resultString = String.Empty;

            if (_recordToBuild.Length < smallestLength) {

                if (smallestLength > 0) {

                    resultString = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);

                } else {

                    resultString = _recordToBuild;
                }
            } else {

                resultString = _recordToBuild;
            }

            return resultString;
        }

        #endregion

    }
}
