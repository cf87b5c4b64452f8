/*
 * Holds one fixed-width text record with five fixed fields and a trailing VarPortion, and converts
 * between the whole record string and its fields. The field setters cut long values to the field
 * width and store shorter ones padded or trimmed, depending on AutoTrimFields. Reading tRecBuffer
 * rebuilds the string from the fields. Writing it walks the string with a one-based cursor and
 * passes each slice back through tSetFieldValue. The tField* switches describe the layout by field
 * number and must stay in step, because the buffer code reads names and lengths through them.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable]
    public class MSGXAReportReplyString : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Set by Dispose and read by nothing else; no resource is held or released.
        /// </summary>
        private bool _disposed = false;

        #region "Properties"

        /// <summary>
        /// Width of the fixed part: 7 + 20 + 10 + 20 + 2 = 59, which is also the offset where
        /// VarPortion begins.
        /// </summary>
        private short _fixedRecordLength = 59;
        /// <summary>
        /// When false, values shorter than their field are stored right-padded with spaces. When
        /// true, they are stored with white space removed from both ends.
        /// </summary>
        private bool _autoTrimFields = false;
        /// <summary>
        /// Counts VarPortion as well, so the buffer loops cover field numbers 0 to 5.
        /// </summary>
        int _fieldCount = 6;
        private string _xarID = "";
        private string _xarXAgencyID = "";
        private string _xarXARefID = "";
        private string _xarCaseNumber = "";
        private string _xarCaseType = "";
        private string _varPortion = "";

        #endregion

        public MSGXAReportReplyString()
        {

        }
		
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (!this._disposed)
            {

                this._disposed = true;
            }
        }

        #region "Accessors"
        
        /// <summary>
        /// Changing the mode also re-stores every field already held, under the new rule.
        /// </summary>
        public bool AutoTrimFields
        {
            get {return _autoTrimFields;}
            set
            {
                _autoTrimFields = value;
                // The read pads every fixed field to full width, and the write passes each slice
                // through its setter after the flag has changed. With trimming turned on, an xarID
                // held as "AB" plus five spaces is stored again as "AB".
                this.tRecBuffer = this.tRecBuffer;
            }
        }

        /// <summary>
        /// A value longer than 7 is cut to its first 7 characters without trimming; any other value
        /// goes through GetAutoTrimmedField. So "ABCDEFGHI" becomes "ABCDEFG", and "AB" becomes
        /// "AB" plus five spaces, or stays "AB" when trimming is on. A null value raises an
        /// exception at the Length check.
        /// </summary>
        public string xarID
        {
            get {return  _xarID;}
            set
            {
                if (value.Length > 7) {
                    _xarID = value.Substring(0,7);
                }
                else {
                    _xarID = this.GetAutoTrimmedField(value, 7);
                }
            }
        }

        /// <summary>
        /// Same rule as xarID with width 20, matching tFieldLength(1).
        /// </summary>
        public string xarXAgencyID
        {
            get {return  _xarXAgencyID;}
            set
            {
                if (value.Length > 20) {
                    _xarXAgencyID = value.Substring(0,20);
                }
                else {
                    _xarXAgencyID = this.GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>
        /// Width 10. A value of exactly 10 characters still goes through GetAutoTrimmedField, so
        /// its end spaces are removed when trimming is on.
        /// </summary>
        public string xarXARefID
        {
            get {return  _xarXARefID;}
            set
            {
                if (value.Length > 10) {
                    _xarXARefID = value.Substring(0,10);
                }
                else {
                    _xarXARefID = this.GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// Width 20, matching tFieldLength(3).
        /// </summary>
        public string xarCaseNumber
        {
            get {return  _xarCaseNumber;}
            set
            {
                if (value.Length > 20) {
                    _xarCaseNumber = value.Substring(0,20);
                }
                else {
                    _xarCaseNumber = this.GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>
        /// Width 2, so "ABC" is stored as "AB".
        /// </summary>
        public string xarCaseType
        {
            get {return  _xarCaseType;}
            set
            {
                if (value.Length > 2) {
                    _xarCaseType = value.Substring(0,2);
                }
                else {
                    _xarCaseType = this.GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Takes no length limit and no padding; the text is appended unchanged after the fixed
        /// part when the record is built.
        /// </summary>
        public string VarPortion
        {
            get {return  _varPortion;}
            set { _varPortion = value;}
        }

        #endregion
		
        #region "IZalveroCommonObject Members"

        public int tFieldCount
        {
            get
            {
                return _fieldCount;
            }
        }

        public short tFixedRecLen
        {
            get
            {
                return _fixedRecordLength;
            }
        }

        /// <summary>
        /// Maps a field number to its property name, and gives "" for numbers outside 0 to 5.
        /// tRecBuffer compares these names with "VarPortion" to pick the free-length field, so
        /// renaming case 5 changes how records are built and split.
        /// </summary>
        public String tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    {
                        return "xarID";
                    }
                case 1:
                    {
                        return "xarXAgencyID";
                    }
                case 2:
                    {
                        return "xarXARefID";
                    }
                case 3:
                    {
                        return "xarCaseNumber";
                    }
                case 4:
                    {
                        return "xarCaseType";
                    }
                case 5:
                    {
                        return "VarPortion";
                    }
                default:
                    {
                        return "";
                    }
            }
        }

        /// <summary>
        /// Inverse of tFieldName, matched case-sensitively; an unknown name gives -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "xarID":
                    {
                        return 0;
                    }
                case "xarXAgencyID":
                    {
                        return 1;
                    }
                case "xarXARefID":
                    {
                        return 2;
                    }
                case "xarCaseNumber":
                    {
                        return 3;
                    }
                case "xarCaseType":
                    {
                        return 4;
                    }
                case "VarPortion":
                    {
                        return 5;
                    }
                default:
                    {
                        return -1;
                    }
            }
        }

        /// <summary>
        /// Zero-based offsets, each the previous start plus the previous length, e.g. 27 + 10 = 37.
        /// The buffer code here advances by tFieldLength and does not read these, so both tables
        /// must be edited together.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    {
                        return 0;
                    }
                case 1:
                    {
                        return 7;
                    }
                case 2:
                    {
                        return 27;
                    }
                case 3:
                    {
                        return 37;
                    }
                case 4:
                    {
                        return 57;
                    }
                case 5:
                    {
                        return 59;
                    }
                default:
                    {
                        return 0;
                    }
            }
        }

        /// <summary>
        /// Widths used for padding when building and for slicing when parsing. The VarPortion
        /// entry, 16325, plus the 59 fixed characters totals 16384, but neither tRecBuffer path
        /// reads it.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    {
                        return 7;
                    }
                case 1:
                    {
                        return 20;
                    }
                case 2:
                    {
                        return 10;
                    }
                case 3:
                    {
                        return 20;
                    }
                case 4:
                    {
                        return 2;
                    }
                case 5:
                    {
                        return 16325;
                    }
                default:
                    {
                        return 0;
                    }
            }
        }

        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    {
                        return this.xarID;
                    }
                case 1:
                    {
                        return this.xarXAgencyID;
                    }
                case 2:
                    {
                        return this.xarXARefID;
                    }
                case 3:
                    {
                        return this.xarCaseNumber;
                    }
                case 4:
                    {
                        return this.xarCaseType;
                    }
                case 5:
                    {
                        return this.VarPortion;
                    }
                default:
                    {
                        return "";
                    }
            }
        }

        /// <summary>
        /// Routes through the property setters, so truncation and padding apply; numbers with no
        /// case are ignored.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    {
                        this.xarID = fieldValue;
                        break;
                    }

                case 1:
                    {
                        this.xarXAgencyID = fieldValue;
                        break;
                    }

                case 2:
                    {
                        this.xarXARefID = fieldValue;
                        break;
                    }

                case 3:
                    {
                        this.xarCaseNumber = fieldValue;
                        break;
                    }

                case 4:
                    {
                        this.xarCaseType = fieldValue;
                        break;
                    }

                case 5:
                    {
                        this.VarPortion = fieldValue;
                        break;
                    }
            }
        }

        public void tClearRec()
        {
            // Runs from 0 through tFieldCount inclusive; the last number, 6, matches no case and
            // changes nothing. Empty strings become full-width spaces unless AutoTrimFields is on.
            for (short a = 0; a <= this.tFieldCount; a++)
                this.tSetFieldValue(a, "");
        }

        /// <summary>
        /// Copies another record by reading its tRecBuffer through reflection and parsing it into
        /// this one. Only the short type name is compared. If the reflected read then throws, the
        /// catch clears this record. Null, a different name or any exception all end in tRecBuffer
        /// = "", which leaves every field empty or blank-padded.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try {
                if (sourceRecObj != null) {
                    if (sourceRecObj.GetType().Name == this.GetType().Name) {
                        this.tRecBuffer = (string) this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else {
                        this.tRecBuffer = "";
                    }
                }
                else {
                    this.tRecBuffer = "";
                }
            }
            catch {
                this.tRecBuffer = "";
            }
        }

        public string tRecBuffer
        {
            get
            {
                ////just to prep the _recordtobuild variable
                this.PrepAddToRecord();

                // Fixed fields are padded here and passed to AddToRecord with -1, so they are
                // appended as given; VarPortion is appended raw. With trimming off and a
                // 10-character VarPortion, the result is 59 + 10 = 69 characters.
                for (short fldNum = 0; fldNum <= (this.tFieldCount - 1); fldNum++)
                {
                    if (this.tFieldName(fldNum) != "VarPortion") {
                        this.AddToRecord(this.tGetFieldValue(fldNum).PadRight(this.tFieldLength(fldNum)), -1);
                    }
                    else if (this.tFieldName(fldNum) == "VarPortion") {
                        this.AddToRecord(this.tGetFieldValue(fldNum), -1);
                    }

                }
                // GetRecord only pads a string shorter than tFixedRecLen and never shortens one,
                // so VarPortion survives whole.
                return this.GetRecord(this.tFixedRecLen);
            }
            set
            {
                // Resets the cursor to 1 over the new string; without it, slicing would continue
                // from the previous parse.
                this.PrepGetField(value);
                // For a 65-character string, the cursor moves 1, 8, 28, 38, 58, 60. Because 60 is
                // not past 65, VarPortion receives the last 6 characters. With exactly 59
                // characters, the cursor passes the end after xarCaseType and VarPortion becomes
                // "".
                for (short fldNum = 0; fldNum <= (this.tFieldCount - 1); fldNum++)
                {
                    if (this.tFieldName(fldNum) != "VarPortion") {
                        // A string too short for a field makes this and every later slice "". For
                        // example, a 50-character string fills only the first three fields.
                        this.tSetFieldValue(fldNum, this.GetField(this.tFieldLength(fldNum)));
                    }
                    else if (this.tFieldName(fldNum) == "VarPortion") {
                        this.tSetFieldValue(fldNum, this.GetField(-1));
                    }
                }

            }
        }
        #endregion
		
        #region "Private Methods and Functions"

        /// <summary>
        /// Used only for values no longer than fieldLength. With trimming on, "  AB " is stored as
        /// "AB"; with trimming off, it is padded to seven characters.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields) {
                return fieldValue.Trim();
            }
            else {
                return fieldValue.PadRight(fieldLength);
            }
        }

        /// <summary>
        /// Build scratch: PrepAddToRecord empties it, AddToRecord appends and GetRecord reads it.
        /// It is per instance, so one build must finish before the next starts.
        /// </summary>
        string _recordToBuild;

        private void PrepAddToRecord()
        {
            _recordToBuild = "";
        }

        /// <summary>
        /// A positive fieldLength pads the piece to that width; zero or negative appends it
        /// unchanged.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0) {
                _recordToBuild += field.PadRight(fieldLength);
            }
            else {
                _recordToBuild += field;
            }
        }

        
        /// <summary>
        /// Text being split and the one-based position of the next field; -1 means nothing remains,
        /// and GetField then returns "".
        /// </summary>
        string _recordToSplit;
        short _nextStartField;

        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        private string GetField(short fieldLength)
        {
            ////V500 Get only needed chars
            string rtnValue = "";
            try {

                if (_nextStartField > 0) {
                    if (fieldLength > 0) {
                        // Substring throws when fewer than fieldLength characters remain; the
                        // catch returns "" and stops all later reads.
                        rtnValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;

                        // Cursor 58 with length 2 in a 59-character string reads characters 58–59
                        // and becomes 60, past the end, so it is set to -1.
                        if (_nextStartField > _recordToSplit.Length) {
                            _nextStartField = -1;
                        }
                    }
                    else {
                        // Takes every remaining character and ends the walk.
                        rtnValue = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch {
                _nextStartField = -1;
                return "";
            }
            return rtnValue;
        }

        /// <summary>
        /// Pads with spaces up to smallestLength when shorter; the padded string is exactly that
        /// long, so the Substring keeps all of it. A long-enough record, or a non-positive
        /// smallestLength, is returned unchanged.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            ////V500 Get only needed chars
            string rtnValue = "";
            if ((_recordToBuild.Length < smallestLength)) {
                if (smallestLength > 0) {
                    rtnValue = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else {
                    rtnValue = _recordToBuild;
                }
            }
            else {
                rtnValue = _recordToBuild;
            }

            return rtnValue;
        }

        #endregion
    }
}
