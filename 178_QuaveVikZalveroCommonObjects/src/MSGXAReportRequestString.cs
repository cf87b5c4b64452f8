/*
 * Holds one fixed-width text record made of six fixed fields and a trailing VarPortion, and
 * converts between the record string and those fields. Each field setter truncates an over-long
 * value to its width and stores a shorter one padded or trimmed according to AutoTrimFields.
 * Reading tRecBuffer concatenates the fixed fields at full width followed by VarPortion. Writing
 * it slices the string left to right with a one-based cursor and assigns each slice through
 * tSetFieldValue. The tField* switches describe the layout by field number and must agree, because
 * the buffer code looks up names and widths through them.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable]
    public class MSGXAReportRequestString : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Only Dispose touches this flag; nothing else checks it.
        /// </summary>
        private bool _disposed = false;

        #region "Properties"

        /// <summary>
        /// Width of the fixed part: 7 + 20 + 20 + 10 + 20 + 2 = 79, also the offset at which
        /// VarPortion begins.
        /// </summary>
        private short _fixedRecordLength = 79;
        /// <summary>
        /// False stores short values right-padded with spaces; true stores them with white space
        /// trimmed from both ends.
        /// </summary>
        private bool _autoTrimFields = false;
        /// <summary>
        /// Includes VarPortion, so the buffer loops run over field numbers 0 to 6.
        /// </summary>
        int _fieldCount = 7;
        private string _xarID = "";
        private string _xarXAgencyToID = "";
        private string _xarXAgencyFromID = "";
        private string _xarXARefID = "";
        private string _xarCaseNumber = "";
        private string _xarCaseType = "";
        private string _varPortion = "";

        #endregion

        public MSGXAReportRequestString()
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
        /// Setting the flag also re-stores all current fields under the new rule.
        /// </summary>
        public bool AutoTrimFields
        {
            get {return _autoTrimFields;}
            set
            {
                _autoTrimFields = value;
                // The read yields every fixed field at full width, and the write passes each slice
                // through its setter with the new flag already in force. With trimming on, a
                // padded "AB" plus five spaces becomes "AB".
                this.tRecBuffer = this.tRecBuffer;
            }
        }

        /// <summary>
        /// A value over 7 characters keeps only its first 7, untrimmed; any other value goes
        /// through GetAutoTrimmedField. "ABCDEFGHI" becomes "ABCDEFG", and "AB" is padded to 7
        /// unless trimming is on. Assigning null raises an exception at the Length check.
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
        /// Width 20, the same as xarXAgencyFromID, matching tFieldLength(1).
        /// </summary>
        public string xarXAgencyToID
        {
            get {return  _xarXAgencyToID;}
            set
            {
                if (value.Length > 20) {
                    _xarXAgencyToID = value.Substring(0,20);
                }
                else {
                    _xarXAgencyToID = this.GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>
        /// Width 20, matching tFieldLength(2).
        /// </summary>
        public string xarXAgencyFromID
        {
            get {return  _xarXAgencyFromID;}
            set
            {
                if (value.Length > 20) {
                    _xarXAgencyFromID = value.Substring(0,20);
                }
                else {
                    _xarXAgencyFromID = this.GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>
        /// Width 10. A value of exactly 10 still passes through GetAutoTrimmedField, so trimming
        /// can shorten it.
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
        /// Width 20, matching tFieldLength(4).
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
        /// Has no width or padding rule; its text follows the 79 fixed characters unchanged when
        /// the record is built.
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
        /// Maps field number to property name, and gives "" outside 0 to 6. tRecBuffer detects the
        /// free-length field by comparing these names with "VarPortion", so case 6 must keep that
        /// name.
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
                        return "xarXAgencyToID";
                    }
                case 2:
                    {
                        return "xarXAgencyFromID";
                    }
                case 3:
                    {
                        return "xarXARefID";
                    }
                case 4:
                    {
                        return "xarCaseNumber";
                    }
                case 5:
                    {
                        return "xarCaseType";
                    }
                case 6:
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
        /// Reverse lookup of tFieldName, case-sensitive; unknown names give -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "xarID":
                    {
                        return 0;
                    }
                case "xarXAgencyToID":
                    {
                        return 1;
                    }
                case "xarXAgencyFromID":
                    {
                        return 2;
                    }
                case "xarXARefID":
                    {
                        return 3;
                    }
                case "xarCaseNumber":
                    {
                        return 4;
                    }
                case "xarCaseType":
                    {
                        return 5;
                    }
                case "VarPortion":
                    {
                        return 6;
                    }
                default:
                    {
                        return -1;
                    }
            }
        }

        /// <summary>
        /// Zero-based offsets, each the previous start plus the previous width, e.g. 47 + 10 = 57
        /// for xarCaseNumber. Parsing here advances by tFieldLength instead of reading these, so
        /// both tables must change together.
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
                        return 47;
                    }
                case 4:
                    {
                        return 57;
                    }
                case 5:
                    {
                        return 77;
                    }
                case 6:
                    {
                        return 79;
                    }
                default:
                    {
                        return 0;
                    }
            }
        }

        /// <summary>
        /// Widths used to pad when building and to slice when parsing. For VarPortion, 16305 plus
        /// the 79 fixed characters totals 16384, but tRecBuffer never asks for that entry's width.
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
                        return 20;
                    }
                case 3:
                    {
                        return 10;
                    }
                case 4:
                    {
                        return 20;
                    }
                case 5:
                    {
                        return 2;
                    }
                case 6:
                    {
                        return 16305;
                    }
                default:
                    {
                        return 0;
                    }
            }
        }

        /// <summary>
        /// Returns values as stored; fixed fields are full width only if they were set with
        /// trimming off.
        /// </summary>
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
                        return this.xarXAgencyToID;
                    }
                case 2:
                    {
                        return this.xarXAgencyFromID;
                    }
                case 3:
                    {
                        return this.xarXARefID;
                    }
                case 4:
                    {
                        return this.xarCaseNumber;
                    }
                case 5:
                    {
                        return this.xarCaseType;
                    }
                case 6:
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
        /// Assigns through the property setters, so the truncation and padding rules apply; numbers
        /// with no case are ignored.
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
                        this.xarXAgencyToID = fieldValue;
                        break;
                    }

                case 2:
                    {
                        this.xarXAgencyFromID = fieldValue;
                        break;
                    }

                case 3:
                    {
                        this.xarXARefID = fieldValue;
                        break;
                    }

                case 4:
                    {
                        this.xarCaseNumber = fieldValue;
                        break;
                    }

                case 5:
                    {
                        this.xarCaseType = fieldValue;
                        break;
                    }

                case 6:
                    {
                        this.VarPortion = fieldValue;
                        break;
                    }
            }
        }

        public void tClearRec()
        {
            // Loops from 0 through tFieldCount inclusive; number 7 matches no case in
            // tSetFieldValue and does nothing. With trimming off, each cleared fixed field holds
            // spaces of its full width.
            for (short a = 0; a <= this.tFieldCount; a++)
                this.tSetFieldValue(a, "");
        }

        /// <summary>
        /// Copies another record by reading its tRecBuffer via reflection and parsing it here. The
        /// check compares short type names only, and a failed reflected read lands in the catch.
        /// Every path other than a successful copy sets tRecBuffer to "", which leaves all fields
        /// empty or blank-padded.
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

                // Fixed fields are padded before AddToRecord, which receives -1 and appends them
                // as given; VarPortion goes in raw. A 5-character VarPortion gives 79 + 5 = 84
                // characters.
                for (short fldNum = 0; fldNum <= (this.tFieldCount - 1); fldNum++)
                {
                    if (this.tFieldName(fldNum) != "VarPortion") {
                        this.AddToRecord(this.tGetFieldValue(fldNum).PadRight(this.tFieldLength(fldNum)), -1);
                    }
                    else if (this.tFieldName(fldNum) == "VarPortion") {
                        this.AddToRecord(this.tGetFieldValue(fldNum), -1);
                    }

                }
                // GetRecord pads only a string shorter than tFixedRecLen and never truncates, so a
                // long VarPortion is kept whole.
                return this.GetRecord(this.tFixedRecLen);
            }
            set
            {
                // Puts the cursor at 1 over the new string before any slice is read, so nothing
                // carries over from an earlier parse.
                this.PrepGetField(value);
                // For an 85-character string, the cursor moves 1, 8, 28, 48, 58, 78, 80, and
                // VarPortion gets the last 6 characters. At exactly 79 characters the cursor
                // passes the end after xarCaseType, so VarPortion becomes "".
                for (short fldNum = 0; fldNum <= (this.tFieldCount - 1); fldNum++)
                {
                    if (this.tFieldName(fldNum) != "VarPortion") {
                        // Once a slice runs past the end, this field and all later ones get "". A
                        // 60-character string, for example, fills only the first four fields.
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
        /// Called only for values no longer than fieldLength. "  AB " is stored as "AB" when
        /// trimming, or padded to fieldLength when not.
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
        /// Build scratch, reset by PrepAddToRecord, extended by AddToRecord and read by GetRecord;
        /// it belongs to the instance, so builds must not overlap.
        /// </summary>
        string _recordToBuild;

        private void PrepAddToRecord()
        {
            _recordToBuild = "";
        }

        /// <summary>
        /// A positive fieldLength pads the piece first; zero or negative appends it as is.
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
        /// Text being parsed and the one-based start of the next slice; -1 means the walk is over
        /// and GetField returns "".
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
                        // Substring throws if fewer than fieldLength characters remain; the catch
                        // returns "" and ends the walk.
                        rtnValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;

                        // Cursor 78 with width 2 in a 79-character string reads characters 78–79
                        // and moves to 80. That is past the end, so it is set to -1.
                        if (_nextStartField > _recordToSplit.Length) {
                            _nextStartField = -1;
                        }
                    }
                    else {
                        // Takes everything from the cursor on and ends the walk.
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
        /// A shorter record is padded with spaces to exactly smallestLength; the Substring then
        /// keeps the whole padded string. A long-enough record, or a non-positive length, comes
        /// back unchanged.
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
