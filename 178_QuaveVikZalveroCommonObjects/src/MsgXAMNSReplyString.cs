/*
 * Holds one fixed-width text record of ten fixed fields and a trailing VarPortion, and converts
 * between the record string and its fields. Each setter keeps at most its field width and stores
 * shorter values either space-padded or trimmed, following AutoTrimFields. Reading tRecBuffer
 * joins the fixed fields at full width and appends VarPortion. Writing it cuts the string into
 * consecutive slices with a one-based cursor and assigns them through tSetFieldValue. The numbered
 * switches for names, widths and offsets describe one layout and must be kept consistent, since
 * the buffer code reads names and widths from them.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable]
    public class MsgXAMNSReplyString : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Written only by Dispose and not consulted anywhere else.
        /// </summary>
        private bool _disposed = false;

        #region "Properties"

        /// <summary>
        /// Width of the fixed part: 7+20+10+10+11+2+30+20+8+1 = 119, also the offset where
        /// VarPortion starts.
        /// </summary>
        private short _fixedRecordLength = 119;
        /// <summary>
        /// False keeps short values padded with spaces to full width; true keeps them with
        /// surrounding white space removed.
        /// </summary>
        private bool _autoTrimFields = false;
        /// <summary>
        /// Includes VarPortion, so buffer loops use field numbers 0 to 10.
        /// </summary>
        int _fieldCount = 11;
        private string _rsmnID = "";
        private string _rsmnRegion = "";
        private string _rsmnXARefID = "";
        private string _rsmnStateCorrrelationID = "";
        private string _rsmnSSN = "";
        private string _rsmnOLNState = "";
        private string _rsmnOLNNumber = "";
        private string _rsmnLastName = "";
        private string _rsmnDOB = "";
        private string _rsmnSex = "";
        private string _varPortion = "";

        #endregion

        public MsgXAMNSReplyString()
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
        /// Turning trimming on or off also re-stores every field already held.
        /// </summary>
        public bool AutoTrimFields
        {
            get {return _autoTrimFields;}
            set
            {
                _autoTrimFields = value;
                // The read pads every fixed field to its width, and the write re-parses it so each
                // setter applies the new flag. Turning trimming on changes an rsmnSex held as " "
                // to "".
                this.tRecBuffer = this.tRecBuffer;
            }
        }

        /// <summary>
        /// Over 7 characters keeps the first 7, untrimmed; otherwise GetAutoTrimmedField pads or
        /// trims. "ABCDEFGHI" becomes "ABCDEFG", and "AB" becomes seven characters unless trimming
        /// is on. A null value raises an exception at the Length check.
        /// </summary>
        public string rsmnID
        {
            get {return  _rsmnID;}
            set
            {
                if (value.Length > 7) {
                    _rsmnID = value.Substring(0,7);
                }
                else {
                    _rsmnID = this.GetAutoTrimmedField(value, 7);
                }
            }
        }

        /// <summary>
        /// Width 20, matching tFieldLength(1).
        /// </summary>
        public string rsmnRegion
        {
            get {return  _rsmnRegion;}
            set
            {
                if (value.Length > 20) {
                    _rsmnRegion = value.Substring(0,20);
                }
                else {
                    _rsmnRegion = this.GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>
        /// Width 10, matching tFieldLength(2).
        /// </summary>
        public string rsmnXARefID
        {
            get {return  _rsmnXARefID;}
            set
            {
                if (value.Length > 10) {
                    _rsmnXARefID = value.Substring(0,10);
                }
                else {
                    _rsmnXARefID = this.GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// Width 10, matching tFieldLength(3). The property name, spelling included, must match the
        /// strings in tFieldName and tFieldByName.
        /// </summary>
        public string rsmnStateCorrrelationID
        {
            get {return  _rsmnStateCorrrelationID;}
            set
            {
                if (value.Length > 10) {
                    _rsmnStateCorrrelationID = value.Substring(0,10);
                }
                else {
                    _rsmnStateCorrrelationID = this.GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// Width 11, so a 12-character value loses its last character.
        /// </summary>
        public string rsmnSSN
        {
            get {return  _rsmnSSN;}
            set
            {
                if (value.Length > 11) {
                    _rsmnSSN = value.Substring(0,11);
                }
                else {
                    _rsmnSSN = this.GetAutoTrimmedField(value, 11);
                }
            }
        }

        /// <summary>
        /// Width 2, so "ABC" is stored as "AB".
        /// </summary>
        public string rsmnOLNState
        {
            get {return  _rsmnOLNState;}
            set
            {
                if (value.Length > 2) {
                    _rsmnOLNState = value.Substring(0,2);
                }
                else {
                    _rsmnOLNState = this.GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Width 30, the widest fixed field; a value of up to 30 characters goes through
        /// GetAutoTrimmedField.
        /// </summary>
        public string rsmnOLNNumber
        {
            get {return  _rsmnOLNNumber;}
            set
            {
                if (value.Length > 30) {
                    _rsmnOLNNumber = value.Substring(0,30);
                }
                else {
                    _rsmnOLNNumber = this.GetAutoTrimmedField(value, 30);
                }
            }
        }

        /// <summary>
        /// Width 20, matching tFieldLength(7).
        /// </summary>
        public string rsmnLastName
        {
            get {return  _rsmnLastName;}
            set
            {
                if (value.Length > 20) {
                    _rsmnLastName = value.Substring(0,20);
                }
                else {
                    _rsmnLastName = this.GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>
        /// Width 8, so "123456789" is stored as "12345678".
        /// </summary>
        public string rsmnDOB
        {
            get {return  _rsmnDOB;}
            set
            {
                if (value.Length > 8) {
                    _rsmnDOB = value.Substring(0,8);
                }
                else {
                    _rsmnDOB = this.GetAutoTrimmedField(value, 8);
                }
            }
        }

        /// <summary>
        /// Width 1: "MF" is stored as "M", and "" becomes a single space unless trimming is on.
        /// </summary>
        public string rsmnSex
        {
            get {return  _rsmnSex;}
            set
            {
                if (value.Length > 1) {
                    _rsmnSex = value.Substring(0,1);
                }
                else {
                    _rsmnSex = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Has no width limit or padding; the text is placed unchanged after the 119 fixed
        /// characters.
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
        /// Field number to property name, with "" for numbers outside 0 to 10. tRecBuffer treats
        /// the field whose name equals "VarPortion" as free-length, so case 10 must keep that name.
        /// </summary>
        public String tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    {
                        return "rsmnID";
                    }
                case 1:
                    {
                        return "rsmnRegion";
                    }
                case 2:
                    {
                        return "rsmnXARefID";
                    }
                case 3:
                    {
                        return "rsmnStateCorrrelationID";
                    }
                case 4:
                    {
                        return "rsmnSSN";
                    }
                case 5:
                    {
                        return "rsmnOLNState";
                    }
                case 6:
                    {
                        return "rsmnOLNNumber";
                    }
                case 7:
                    {
                        return "rsmnLastName";
                    }
                case 8:
                    {
                        return "rsmnDOB";
                    }
                case 9:
                    {
                        return "rsmnSex";
                    }
                case 10:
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
        /// Reverse of tFieldName, case-sensitive; an unknown name gives -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "rsmnID":
                    {
                        return 0;
                    }
                case "rsmnRegion":
                    {
                        return 1;
                    }
                case "rsmnXARefID":
                    {
                        return 2;
                    }
                case "rsmnStateCorrrelationID":
                    {
                        return 3;
                    }
                case "rsmnSSN":
                    {
                        return 4;
                    }
                case "rsmnOLNState":
                    {
                        return 5;
                    }
                case "rsmnOLNNumber":
                    {
                        return 6;
                    }
                case "rsmnLastName":
                    {
                        return 7;
                    }
                case "rsmnDOB":
                    {
                        return 8;
                    }
                case "rsmnSex":
                    {
                        return 9;
                    }
                case "VarPortion":
                    {
                        return 10;
                    }
                default:
                    {
                        return -1;
                    }
            }
        }

        /// <summary>
        /// Zero-based offsets, each the previous start plus the previous width, e.g. 47 + 11 = 58
        /// for rsmnOLNState. Parsing advances by tFieldLength and does not read these, so both
        /// tables must change together.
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
                        return 47;
                    }
                case 5:
                    {
                        return 58;
                    }
                case 6:
                    {
                        return 60;
                    }
                case 7:
                    {
                        return 90;
                    }
                case 8:
                    {
                        return 110;
                    }
                case 9:
                    {
                        return 118;
                    }
                case 10:
                    {
                        return 119;
                    }
                default:
                    {
                        return 0;
                    }
            }
        }

        /// <summary>
        /// Widths used to pad on build and to slice on parse. For VarPortion, 16265 plus the 119
        /// fixed characters totals 16384; the buffer code never asks for that entry.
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
                        return 10;
                    }
                case 4:
                    {
                        return 11;
                    }
                case 5:
                    {
                        return 2;
                    }
                case 6:
                    {
                        return 30;
                    }
                case 7:
                    {
                        return 20;
                    }
                case 8:
                    {
                        return 8;
                    }
                case 9:
                    {
                        return 1;
                    }
                case 10:
                    {
                        return 16265;
                    }
                default:
                    {
                        return 0;
                    }
            }
        }

        /// <summary>
        /// Returns values as stored, so they are full width only if set with trimming off.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    {
                        return this.rsmnID;
                    }
                case 1:
                    {
                        return this.rsmnRegion;
                    }
                case 2:
                    {
                        return this.rsmnXARefID;
                    }
                case 3:
                    {
                        return this.rsmnStateCorrrelationID;
                    }
                case 4:
                    {
                        return this.rsmnSSN;
                    }
                case 5:
                    {
                        return this.rsmnOLNState;
                    }
                case 6:
                    {
                        return this.rsmnOLNNumber;
                    }
                case 7:
                    {
                        return this.rsmnLastName;
                    }
                case 8:
                    {
                        return this.rsmnDOB;
                    }
                case 9:
                    {
                        return this.rsmnSex;
                    }
                case 10:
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
        /// Assigns through the property setters, so truncation and padding apply; numbers without a
        /// case are ignored.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    {
                        this.rsmnID = fieldValue;
                        break;
                    }

                case 1:
                    {
                        this.rsmnRegion = fieldValue;
                        break;
                    }

                case 2:
                    {
                        this.rsmnXARefID = fieldValue;
                        break;
                    }

                case 3:
                    {
                        this.rsmnStateCorrrelationID = fieldValue;
                        break;
                    }

                case 4:
                    {
                        this.rsmnSSN = fieldValue;
                        break;
                    }

                case 5:
                    {
                        this.rsmnOLNState = fieldValue;
                        break;
                    }

                case 6:
                    {
                        this.rsmnOLNNumber = fieldValue;
                        break;
                    }

                case 7:
                    {
                        this.rsmnLastName = fieldValue;
                        break;
                    }

                case 8:
                    {
                        this.rsmnDOB = fieldValue;
                        break;
                    }

                case 9:
                    {
                        this.rsmnSex = fieldValue;
                        break;
                    }

                case 10:
                    {
                        this.VarPortion = fieldValue;
                        break;
                    }
            }
        }

        public void tClearRec()
        {
            // Loops from 0 through tFieldCount inclusive, and number 11 matches no case. With
            // trimming off, the cleared fixed fields total 119 spaces.
            for (short a = 0; a <= this.tFieldCount; a++)
                this.tSetFieldValue(a, "");
        }

        /// <summary>
        /// Copies another record by reading its tRecBuffer via reflection and parsing it here. Only
        /// short type names are compared, and any exception from the reflected read is caught.
        /// Null, a different name or a caught exception sets tRecBuffer to "", which leaves every
        /// field empty or blank-padded.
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

                // Fixed fields are padded here and passed with -1, so AddToRecord appends them
                // unchanged; VarPortion is appended raw. A 4-character VarPortion yields 119 + 4 =
                // 123 characters.
                for (short fldNum = 0; fldNum <= (this.tFieldCount - 1); fldNum++)
                {
                    if (this.tFieldName(fldNum) != "VarPortion") {
                        this.AddToRecord(this.tGetFieldValue(fldNum).PadRight(this.tFieldLength(fldNum)), -1);
                    }
                    else if (this.tFieldName(fldNum) == "VarPortion") {
                        this.AddToRecord(this.tGetFieldValue(fldNum), -1);
                    }

                }
                // GetRecord only pads a string shorter than tFixedRecLen and never cuts one, so
                // VarPortion is kept whole.
                return this.GetRecord(this.tFixedRecLen);
            }
            set
            {
                // Starts the cursor at 1 on the new text before slicing; without this, a second
                // parse would continue from wherever the previous one stopped.
                this.PrepGetField(value);
                // For a 125-character string, the cursor moves 1, 8, 28, 38, 48, 59, 61, 91, 111,
                // 119, 120, and VarPortion gets the last 6 characters. At exactly 119 characters,
                // the cursor passes the end after rsmnSex and VarPortion becomes "".
                for (short fldNum = 0; fldNum <= (this.tFieldCount - 1); fldNum++)
                {
                    if (this.tFieldName(fldNum) != "VarPortion") {
                        // After the first slice that runs past the end, this field and all later
                        // ones get "". A 100-character string fills rsmnID through rsmnOLNNumber
                        // (ending at 90) and leaves rsmnLastName onward blank.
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
        /// Called only for values no longer than fieldLength. With trimming, "  AB " becomes "AB";
        /// without it, the value is padded to fieldLength.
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
        /// Build scratch: PrepAddToRecord clears it, AddToRecord extends it and GetRecord returns
        /// it. It is held per instance, so one build must end before another begins.
        /// </summary>
        string _recordToBuild;

        private void PrepAddToRecord()
        {
            _recordToBuild = "";
        }

        /// <summary>
        /// A positive fieldLength pads the piece to that width before appending; otherwise it is
        /// appended as given.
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
        /// Text under parse and the one-based start of the next slice; -1 ends the walk, after
        /// which GetField yields "".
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
                        // catch returns "" and stops the walk.
                        rtnValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;

                        // Cursor 119 with width 1 in a 119-character string reads the last
                        // character and moves to 120. That is past the end, so it is set to -1 and
                        // VarPortion reads as "".
                        if (_nextStartField > _recordToSplit.Length) {
                            _nextStartField = -1;
                        }
                    }
                    else {
                        // Takes the rest of the string from the cursor and ends the walk.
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
        /// A shorter record is padded with spaces to exactly smallestLength, so the Substring keeps
        /// it all. A record at least that long, or a non-positive length, is returned unchanged.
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
