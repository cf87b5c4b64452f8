/*
 * Maps a flat text record to named string properties and back. The record is twenty fixed-width
 * fields filling 298 characters, followed by a variable-length tail held in VarPortion. Reading
 * tRecBuffer walks the fields in index order through tFieldName, tGetFieldValue and tFieldLength,
 * pads each value to its width and concatenates them in _recordToBuild. Assigning tRecBuffer
 * slices the incoming string with a moving cursor and pushes each slice through tSetFieldValue
 * into the property setters, which cap each value at its width and pad or trim it according to
 * AutoTrimFields. The codec depends only on the order and widths in these index tables, so the
 * tables must stay in step with one another.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable]
    public class XA3LgXML : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Set once by Dispose; no other member reads it, so a disposed instance keeps working as
        /// before.
        /// </summary>
        private bool _disposed = false;

        /// <summary>
        /// When false, setters right-pad short values to their field width; when true, they store
        /// values with surrounding whitespace trimmed. Either way the record getter re-pads each
        /// fixed field, so the built layout does not change.
        /// </summary>
        private bool _autoTrimFields = false;

        public bool AutoTrimFields
        {
            get
            {
                return _autoTrimFields;
            }
            set
            {
                _autoTrimFields = value;
                // Assigning the rebuilt buffer back to itself re-runs every property setter, so
                // values already stored are reformatted under the new setting. Example: with
                // trimming off, LastName holds "Smith" plus 15 spaces; switching trimming on
                // rebuilds the record, re-slices the 20-character LastName field, and the setter
                // stores "Smith".
                this.tRecBuffer = this.tRecBuffer;
            }
        }

        /// <summary>
        /// Source string for the current parse; PrepGetField sets it and GetField reads from it.
        /// </summary>
        private string _recordToSplit = string.Empty;

        /// <summary>
        /// 1-based cursor into _recordToSplit for the next GetField call. A value of -1 means the
        /// parse ran past the end or failed, and after that every GetField returns an empty string.
        /// </summary>
        private short _nextStartField = 0;

        /// <summary>
        /// Scratch accumulator for the record getter; PrepAddToRecord clears it at the start of
        /// each build.
        /// </summary>
        private string _recordToBuild = string.Empty;

        /// <summary>
        /// Minimum length of the built record, equal to the sum of the widths of fields 0 to 19:
        /// 10+3+10+10+6+10+20+20+1+7+8+4+4+11+20+14+8+2+30+100 = 298.
        /// </summary>
        private short _fixedRecordLength = 298;

        public int tFieldCount
        {
            get
            {
                return _fieldCount;
            }
        }

        /// <summary>
        /// Number of fields, indices 0 to 20, that the build and parse loops visit; it must match
        /// the cases in the index tables.
        /// </summary>
        private int _fieldCount = 21;

        public short tFixedRecLen
        {
            get
            {
                return _fixedRecordLength;
            }
        }

        public string tRecBuffer
        {
            get
            {
                // Each fixed field is padded to its width before it is appended, and AddToRecord
                // receives -1 so it appends pieces unchanged. VarPortion is appended unpadded, so
                // the result is exactly 298 characters plus the length of VarPortion.
                this.PrepAddToRecord();
                for (short cnt = 0; (cnt <= (this.tFieldCount - 1)); cnt = ((short)(cnt + 1)))
                {
                    if ((this.tFieldName(cnt) != "VarPortion"))
                    {
                        this.AddToRecord(this.tGetFieldValue(cnt).PadRight(this.tFieldLength(cnt)), -1);
                    }
                    else
                    {
                        if ((this.tFieldName(cnt) == "VarPortion"))
                        {
                        	this.AddToRecord(this.tGetFieldValue(cnt), -1);
                        }
                    }
                }
                // GetRecord pads to at least 298 characters and never shortens, so a long
                // VarPortion is kept whole.
                return this.GetRecord(this.tFixedRecLen);
            }
            set
            {
                // Resets the cursor to the record start, then takes each fixed field's width in
                // order and gives VarPortion the remainder. Example: a 300-character record fills
                // fields 0 to 19 from offsets 0 to 297 and VarPortion gets the last 2 characters.
                // A record of exactly 298 characters leaves the cursor at -1, so VarPortion
                // becomes empty.
                this.PrepGetField(value);
                for (short cnt = 0; (cnt <= (this.tFieldCount - 1)); cnt = ((short)(cnt + 1)))
                {
                    if ((this.tFieldName(cnt) != "VarPortion"))
                    {
                        // Each slice is exactly the field width, so the setter skips its
                        // truncation branch and passes the value through GetAutoTrimmedField. If
                        // the record ends before a field, that field and every later one receive
                        // empty strings.
                        this.tSetFieldValue(cnt, this.GetField(this.tFieldLength(cnt)));
                    }
                    else
                    {
                        if ((this.tFieldName(cnt) == "VarPortion"))
                        {
                            // Passing -1 makes GetField return everything from the cursor to the
                            // end.
                            this.tSetFieldValue(cnt, this.GetField(-1));
                        }
                    }
                }
            }
        }

        private string _messageID = string.Empty;

        public string MessageID
        {
            get
            {
                return _messageID;
            }
            set
            {
                // Values longer than the 10-character width are cut to 10 and not trimmed, even
                // when AutoTrimFields is on; shorter values go to GetAutoTrimmedField. Length is
                // read first, so a null value throws NullReferenceException. Every capped property
                // below follows this pattern with its own width.
                if ((value.Length > 10))
                {
                    _messageID = value.Substring(0, 10);
                    return;
                }
                _messageID = this.GetAutoTrimmedField(value, 10);
            }
        }

        private string _messageSeq = string.Empty;

        public string MessageSeq
        {
            get
            {
                return _messageSeq;
            }
            set
            {
                if ((value.Length > 3))
                {
                    _messageSeq = value.Substring(0, 3);
                    return;
                }
                _messageSeq = this.GetAutoTrimmedField(value, 3);
            }
        }

        private string _incomingMessageID = string.Empty;

        public string IncomingMessageID
        {
            get
            {
                return _incomingMessageID;
            }
            set
            {
                if ((value.Length > 10))
                {
                    _incomingMessageID = value.Substring(0, 10);
                    return;
                }
                _incomingMessageID = this.GetAutoTrimmedField(value, 10);
            }
        }

        private string _referenceMessageID = string.Empty;

        public string ReferenceMessageID
        {
            get
            {
                return _referenceMessageID;
            }
            set
            {
                if ((value.Length > 10))
                {
                    _referenceMessageID = value.Substring(0, 10);
                    return;
                }
                _referenceMessageID = this.GetAutoTrimmedField(value, 10);
            }
        }

        private string _messageType = string.Empty;

        public string MessageType
        {
            get
            {
                return _messageType;
            }
            set
            {
                if ((value.Length > 6))
                {
                    _messageType = value.Substring(0, 6);
                    return;
                }
                _messageType = this.GetAutoTrimmedField(value, 6);
            }
        }

        private string _groupingID = string.Empty;

        public string GroupingID
        {
            get
            {
                return _groupingID;
            }
            set
            {
                if ((value.Length > 10))
                {
                    _groupingID = value.Substring(0, 10);
                    return;
                }
                _groupingID = this.GetAutoTrimmedField(value, 10);
            }
        }

        private string _originatingORI = string.Empty;

        public string OriginatingORI
        {
            get
            {
                return _originatingORI;
            }
            set
            {
                if ((value.Length > 20))
                {
                    _originatingORI = value.Substring(0, 20);
                    return;
                }
                _originatingORI = this.GetAutoTrimmedField(value, 20);
            }
        }

        private string _xADestinationNodeID = string.Empty;

        public string XADestinationNodeID
        {
            get
            {
                return _xADestinationNodeID;
            }
            set
            {
                if ((value.Length > 20))
                {
                    _xADestinationNodeID = value.Substring(0, 20);
                    return;
                }
                _xADestinationNodeID = this.GetAutoTrimmedField(value, 20);
            }
        }

        private string _xADestNodeType = string.Empty;

        public string XADestNodeType
        {
            get
            {
                return _xADestNodeType;
            }
            set
            {
                // Example with trimming off: "AB" is stored as "A", and an empty string is stored
                // as one space.
                if ((value.Length > 1))
                {
                    _xADestNodeType = value.Substring(0, 1);
                    return;
                }
                _xADestNodeType = this.GetAutoTrimmedField(value, 1);
            }
        }

        private string _origOfficerID = string.Empty;

        public string OrigOfficerID
        {
            get
            {
                return _origOfficerID;
            }
            set
            {
                if ((value.Length > 7))
                {
                    _origOfficerID = value.Substring(0, 7);
                    return;
                }
                _origOfficerID = this.GetAutoTrimmedField(value, 7);
            }
        }

        private string _createdDate = string.Empty;

        public string CreatedDate
        {
            get
            {
                return _createdDate;
            }
            set
            {
                if ((value.Length > 8))
                {
                    _createdDate = value.Substring(0, 8);
                    return;
                }
                _createdDate = this.GetAutoTrimmedField(value, 8);
            }
        }

        private string _createdTime = string.Empty;

        public string CreatedTime
        {
            get
            {
                return _createdTime;
            }
            set
            {
                if ((value.Length > 4))
                {
                    _createdTime = value.Substring(0, 4);
                    return;
                }
                _createdTime = this.GetAutoTrimmedField(value, 4);
            }
        }

        private string _createdSec = string.Empty;

        public string CreatedSec
        {
            get
            {
                return _createdSec;
            }
            set
            {
                if ((value.Length > 4))
                {
                    _createdSec = value.Substring(0, 4);
                    return;
                }
                _createdSec = this.GetAutoTrimmedField(value, 4);
            }
        }

        private string _sSN = string.Empty;

        public string SSN
        {
            get
            {
                return _sSN;
            }
            set
            {
                if ((value.Length > 11))
                {
                    _sSN = value.Substring(0, 11);
                    return;
                }
                _sSN = this.GetAutoTrimmedField(value, 11);
            }
        }

        private string _lastName = string.Empty;

        public string LastName
        {
            get
            {
                return _lastName;
            }
            set
            {
                if ((value.Length > 20))
                {
                    _lastName = value.Substring(0, 20);
                    return;
                }
                _lastName = this.GetAutoTrimmedField(value, 20);
            }
        }

        private string _firstName = string.Empty;

        public string FirstName
        {
            get
            {
                return _firstName;
            }
            set
            {
                if ((value.Length > 14))
                {
                    _firstName = value.Substring(0, 14);
                    return;
                }
                _firstName = this.GetAutoTrimmedField(value, 14);
            }
        }

        private string _dOB = string.Empty;

        public string DOB
        {
            get
            {
                return _dOB;
            }
            set
            {
                if ((value.Length > 8))
                {
                    _dOB = value.Substring(0, 8);
                    return;
                }
                _dOB = this.GetAutoTrimmedField(value, 8);
            }
        }

        private string _oLNState = string.Empty;

        public string OLNState
        {
            get
            {
                return _oLNState;
            }
            set
            {
                if ((value.Length > 2))
                {
                    _oLNState = value.Substring(0, 2);
                    return;
                }
                _oLNState = this.GetAutoTrimmedField(value, 2);
            }
        }

        private string _oLNNumber = string.Empty;

        public string OLNNumber
        {
            get
            {
                return _oLNNumber;
            }
            set
            {
                if ((value.Length > 30))
                {
                    _oLNNumber = value.Substring(0, 30);
                    return;
                }
                _oLNNumber = this.GetAutoTrimmedField(value, 30);
            }
        }

        private string _filler = string.Empty;

        public string Filler
        {
            get
            {
                return _filler;
            }
            set
            {
                // The 100-character cap makes Filler the widest fixed field; it ends the fixed
                // part at offset 298.
                if ((value.Length > 100))
                {
                    _filler = value.Substring(0, 100);
                    return;
                }
                _filler = this.GetAutoTrimmedField(value, 100);
            }
        }

        private string _varPortion = string.Empty;

        public string VarPortion
        {
            get
            {
                return _varPortion;
            }
            set
            {
                // Stored exactly as given, with no width cap, padding or trimming, because it is
                // the open-ended tail of the record.
                _varPortion = value;
            }
        }

        public XA3LgXML()
        {
        }

        /// <summary>
        /// Dispose(bool) only marks the instance as disposed; the class holds nothing to release.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if ((!(_disposed)))
            {
                _disposed = true;
            }
        }

        /// <summary>
        /// Index-to-name table in record order; the build and parse loops compare its result with
        /// "VarPortion" to pick the open-ended branch. An unknown index returns an empty string.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "MessageID";
                case 1:
                    return "MessageSeq";
                case 2:
                    return "IncomingMessageID";
                case 3:
                    return "ReferenceMessageID";
                case 4:
                    return "MessageType";
                case 5:
                    return "GroupingID";
                case 6:
                    return "OriginatingORI";
                case 7:
                    return "XADestinationNodeID";
                case 8:
                    return "XADestNodeType";
                case 9:
                    return "OrigOfficerID";
                case 10:
                    return "CreatedDate";
                case 11:
                    return "CreatedTime";
                case 12:
                    return "CreatedSec";
                case 13:
                    return "SSN";
                case 14:
                    return "LastName";
                case 15:
                    return "FirstName";
                case 16:
                    return "DOB";
                case 17:
                    return "OLNState";
                case 18:
                    return "OLNNumber";
                case 19:
                    return "Filler";
                case 20:
                    return "VarPortion";
            }
            return "";
        }

        /// <summary>
        /// Inverse of tFieldName; names match case-sensitively and an unknown name returns -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "MessageID":
                    return 0;
                case "MessageSeq":
                    return 1;
                case "IncomingMessageID":
                    return 2;
                case "ReferenceMessageID":
                    return 3;
                case "MessageType":
                    return 4;
                case "GroupingID":
                    return 5;
                case "OriginatingORI":
                    return 6;
                case "XADestinationNodeID":
                    return 7;
                case "XADestNodeType":
                    return 8;
                case "OrigOfficerID":
                    return 9;
                case "CreatedDate":
                    return 10;
                case "CreatedTime":
                    return 11;
                case "CreatedSec":
                    return 12;
                case "SSN":
                    return 13;
                case "LastName":
                    return 14;
                case "FirstName":
                    return 15;
                case "DOB":
                    return 16;
                case "OLNState":
                    return 17;
                case "OLNNumber":
                    return 18;
                case "Filler":
                    return 19;
                case "VarPortion":
                    return 20;
            }
            return -1;
        }

        /// <summary>
        /// 0-based offset of each field, where each entry is the previous start plus the previous
        /// width; for example, MessageSeq starts at 10 because MessageID is 10 wide. The parse does
        /// not consult this table and instead advances its own cursor by the widths, so a changed
        /// width must be updated here as well as in tFieldLength.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 10;
                case 2:
                    return 13;
                case 3:
                    return 23;
                case 4:
                    return 33;
                case 5:
                    return 39;
                case 6:
                    return 49;
                case 7:
                    return 69;
                case 8:
                    return 89;
                case 9:
                    return 90;
                case 10:
                    return 97;
                case 11:
                    return 105;
                case 12:
                    return 109;
                case 13:
                    return 113;
                case 14:
                    return 124;
                case 15:
                    return 144;
                case 16:
                    return 158;
                case 17:
                    return 166;
                case 18:
                    return 168;
                case 19:
                    return 198;
                case 20:
                    return 298;
            }
            return 0;
        }

        /// <summary>
        /// Widths that drive both padding in the build and slicing in the parse. The VarPortion
        /// entry is not applied by either loop, because both treat that field as open-ended. An
        /// unknown index returns 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 10;
                case 1:
                    return 3;
                case 2:
                    return 10;
                case 3:
                    return 10;
                case 4:
                    return 6;
                case 5:
                    return 10;
                case 6:
                    return 20;
                case 7:
                    return 20;
                case 8:
                    return 1;
                case 9:
                    return 7;
                case 10:
                    return 8;
                case 11:
                    return 4;
                case 12:
                    return 4;
                case 13:
                    return 11;
                case 14:
                    return 20;
                case 15:
                    return 14;
                case 16:
                    return 8;
                case 17:
                    return 2;
                case 18:
                    return 30;
                case 19:
                    return 100;
                case 20:
                    return 16086;
            }
            return 0;
        }

        /// <summary>
        /// Returns the stored value, which can be shorter than the width when AutoTrimFields is on;
        /// an unknown index yields an empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return this.MessageID;
                case 1:
                    return this.MessageSeq;
                case 2:
                    return this.IncomingMessageID;
                case 3:
                    return this.ReferenceMessageID;
                case 4:
                    return this.MessageType;
                case 5:
                    return this.GroupingID;
                case 6:
                    return this.OriginatingORI;
                case 7:
                    return this.XADestinationNodeID;
                case 8:
                    return this.XADestNodeType;
                case 9:
                    return this.OrigOfficerID;
                case 10:
                    return this.CreatedDate;
                case 11:
                    return this.CreatedTime;
                case 12:
                    return this.CreatedSec;
                case 13:
                    return this.SSN;
                case 14:
                    return this.LastName;
                case 15:
                    return this.FirstName;
                case 16:
                    return this.DOB;
                case 17:
                    return this.OLNState;
                case 18:
                    return this.OLNNumber;
                case 19:
                    return this.Filler;
                case 20:
                    return this.VarPortion;
            }
            return "";
        }

        /// <summary>
        /// Routes through the property setters so width capping and padding apply; an unknown index
        /// changes nothing.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    this.MessageID = fieldValue;
                    break;
                case 1:
                    this.MessageSeq = fieldValue;
                    break;
                case 2:
                    this.IncomingMessageID = fieldValue;
                    break;
                case 3:
                    this.ReferenceMessageID = fieldValue;
                    break;
                case 4:
                    this.MessageType = fieldValue;
                    break;
                case 5:
                    this.GroupingID = fieldValue;
                    break;
                case 6:
                    this.OriginatingORI = fieldValue;
                    break;
                case 7:
                    this.XADestinationNodeID = fieldValue;
                    break;
                case 8:
                    this.XADestNodeType = fieldValue;
                    break;
                case 9:
                    this.OrigOfficerID = fieldValue;
                    break;
                case 10:
                    this.CreatedDate = fieldValue;
                    break;
                case 11:
                    this.CreatedTime = fieldValue;
                    break;
                case 12:
                    this.CreatedSec = fieldValue;
                    break;
                case 13:
                    this.SSN = fieldValue;
                    break;
                case 14:
                    this.LastName = fieldValue;
                    break;
                case 15:
                    this.FirstName = fieldValue;
                    break;
                case 16:
                    this.DOB = fieldValue;
                    break;
                case 17:
                    this.OLNState = fieldValue;
                    break;
                case 18:
                    this.OLNNumber = fieldValue;
                    break;
                case 19:
                    this.Filler = fieldValue;
                    break;
                case 20:
                    this.VarPortion = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Clears through the setters, so with trimming off each fixed field ends up as spaces of
        /// its width and VarPortion ends up as an empty string.
        /// </summary>
        public void tClearRec()
        {
            for (short cnt = 0; (cnt <= this.tFieldCount); cnt = ((short)(cnt + 1)))
            {
                this.tSetFieldValue(cnt, string.Empty);
            }
        }

        /// <summary>
        /// Copies another record by reading its tRecBuffer through reflection and parsing it into
        /// this instance, so the copy follows this instance's AutoTrimFields setting. The type
        /// check compares only simple type names, not namespaces. A null source, a different name,
        /// or any exception resets this record by parsing an empty string, and that parse leaves
        /// every field empty.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if ((sourceRecObj != null))
                {
                    if ((sourceRecObj.GetType().Name == this.GetType().Name))
                    {
                        this.tRecBuffer = ((string)(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null)));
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
            catch (System.Exception)
            {
                this.tRecBuffer = string.Empty;
            }
        }

        /// <summary>
        /// Callers pass only values no longer than the width. Trim strips both ends, leading spaces
        /// included, while PadRight never shortens. Example with width 6: " AB" becomes "AB" with
        /// trimming and " AB   " without it.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if ((_autoTrimFields == true))
            {
                return fieldValue.Trim();
            }
            return fieldValue.PadRight(fieldLength);
        }

        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// A positive length pads the piece to that width; the record getter passes only -1 because
        /// it pads beforehand.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            if ((fieldLength > 0))
            {
                _recordToBuild = (_recordToBuild + field.PadRight(fieldLength));
            }
            else
            {
                _recordToBuild = (_recordToBuild + field);
            }
        }

        /// <summary>
        /// Call this before a run of GetField calls. The cursor starts at 1 because GetField
        /// subtracts one to get a 0-based index.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        private string GetField(short fieldLength)
        {
            string rtnField = string.Empty;
            try
            {
                if ((this._nextStartField > 0))
                {
                    if ((fieldLength > 0))
                    {
                        // Substring throws when fewer than fieldLength characters remain, and the
                        // catch turns that into an empty result with the cursor parked at -1.
                        // Example: on a 15-character record, MessageID and MessageSeq are read,
                        // and IncomingMessageID onward come back empty.
                        rtnField = this._recordToSplit.Substring((this._nextStartField - 1), fieldLength);
                        _nextStartField = ((short)((this._nextStartField + fieldLength)));
                        // A cursor one past the last character means nothing is left; -1 stops
                        // later reads, including the VarPortion remainder.
                        if ((this._nextStartField > this._recordToSplit.Length))
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // A non-positive length takes the rest of the string from the cursor.
                        rtnField = this._recordToSplit.Substring((this._nextStartField - 1));
                        _nextStartField = -1;
                    }
                }
            }
            catch (System.Exception)
            {
                _nextStartField = -1;
                return string.Empty;
            }
            return rtnField;
        }

        private string GetRecord(short smallestLength)
        {
            string rtnField = string.Empty;
            // A shorter record is padded with spaces up to smallestLength. A record at or above
            // that length, or a non-positive smallestLength, is returned unchanged.
            if ((_recordToBuild.Length < smallestLength))
            {
                if ((smallestLength > 0))
                {
                    rtnField = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    rtnField = _recordToBuild;
                }
            }
            else
            {
                rtnField = _recordToBuild;
            }
            return rtnField;
        }
    }
}
