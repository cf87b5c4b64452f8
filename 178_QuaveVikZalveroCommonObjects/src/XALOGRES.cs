/*
 * Converts between one fixed-width text record and a set of named string fields. There are ten
 * fixed fields totalling 127 characters, then a variable-length tail kept in VarPortion. Reading
 * tRecBuffer walks indexes 0 to 10, pads each fixed value to its width and appends the tail.
 * Writing it walks the same indexes with a one-based cursor, cuts each width off the input and
 * hands the remainder to VarPortion. Every assignment, parsing included, passes through a property
 * setter that truncates long values and pads or trims short ones per AutoTrimFields. The index
 * lookups share one numbering that both buffer loops depend on.
 */
#region Using
using System;
#endregion
namespace QuaveVik.Zalvero.Common.Objects
{
    #region Class
    [Serializable]
    public class XALOGRES : IDisposable, IZalveroCommonObject
    {
#region Auto-Generated-Code
        #region Fields
        private bool _disposed;
        /// <summary>
        /// False by default, so short values assigned to fixed fields are blank-padded to full
        /// width instead of trimmed.
        /// </summary>
        private bool _autoTrimFields;

        private string _recordToSplit;
        
        /// <summary>
        /// One-based read position in _recordToSplit, set by PrepGetField; -1 means the input is
        /// used up or unreadable, and GetField then returns empty strings.
        /// </summary>
        private short _nextStartField;
        
        /// <summary>
        /// Accumulator cleared by PrepAddToRecord, extended by AddToRecord and finished by
        /// GetRecord during one read of tRecBuffer.
        /// </summary>
        private string _recordToBuild;
        #endregion
        #region Properties
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                // The flag is set before the round trip so that reparsing the serialized record
                // runs every fixed field through its setter under the new mode. Turning trimming
                // on turns an XACorrID of "AB" plus 13 blanks into "AB"; turning it off pads it
                // back to 15. Trim also drops leading blanks.
                _autoTrimFields = value;
                //Do this to refresh all fields.
                tRecBuffer = this.tRecBuffer;
            }
        }
    
        /// <summary>
        /// Eleven, so both buffer loops visit indexes 0 to 10, VarPortion included.
        /// </summary>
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
                string entireRecord = string.Empty;
                // Starts from an empty accumulator so text from an earlier read does not prefix
                // this one.
                PrepAddToRecord();
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    // The name test is what keeps VarPortion unpadded; if index 10 stopped
                    // returning "VarPortion" it would be padded to 16257 characters like a fixed
                    // field.
                    if (tFieldName(i) != "VarPortion")
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    else if (tFieldName(i) == "VarPortion")
                        AddToRecord(tGetFieldValue(i), -1);
                }
                // The padded fixed fields already total 127 characters, so the result is those 127
                // characters plus VarPortion; an empty VarPortion gives exactly 127.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Each fixed field takes exactly its width from the cursor, and VarPortion takes
                // everything from zero-based index 127 on, or an empty string when the input ends
                // there.
                PrepGetField(value);
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    else if (tFieldName(i) == "VarPortion")
                        tSetFieldValue(i, GetField(-1));
                }
            }
        }
        /// <summary>
        /// Values over 15 characters are cut to their first 15 whatever the trim mode; shorter or
        /// equal ones go to GetAutoTrimmedField. Assigning null throws when Length is read.
        /// </summary>
        public string XACorrID 
        {
            get { return _xACorrID; }
            set
            {
                if (value.Length > 15)
                    _xACorrID = value.Substring(0, 15);
                else
                    _xACorrID = GetAutoTrimmedField(value, 15);
            }
        }
        /// <summary>
        /// Same rule at width 3: "ABCD" is stored as "ABC", and "A" as "A" plus two blanks, or just
        /// "A" when trimming.
        /// </summary>
        public string XACorrSeq 
        {
            get { return _xACorrSeq; }
            set
            {
                if (value.Length > 3)
                    _xACorrSeq = value.Substring(0, 3);
                else
                    _xACorrSeq = GetAutoTrimmedField(value, 3);
            }
        }
        public string MsgServerID 
        {
            get { return _msgServerID; }
            set
            {
                if (value.Length > 10)
                    _msgServerID = value.Substring(0, 10);
                else
                    _msgServerID = GetAutoTrimmedField(value, 10);
            }
        }
        public string RequestingORI 
        {
            get { return _requestingORI; }
            set
            {
                if (value.Length > 20)
                    _requestingORI = value.Substring(0, 20);
                else
                    _requestingORI = GetAutoTrimmedField(value, 20);
            }
        }
        public string RequestingID 
        {
            get { return _requestingID; }
            set
            {
                if (value.Length > 7)
                    _requestingID = value.Substring(0, 7);
                else
                    _requestingID = GetAutoTrimmedField(value, 7);
            }
        }
        public string XAMsgType 
        {
            get { return _xAMsgType; }
            set
            {
                if (value.Length > 6)
                    _xAMsgType = value.Substring(0, 6);
                else
                    _xAMsgType = GetAutoTrimmedField(value, 6);
            }
        }
        public string CreatedDate 
        {
            get { return _createdDate; }
            set
            {
                if (value.Length > 8)
                    _createdDate = value.Substring(0, 8);
                else
                    _createdDate = GetAutoTrimmedField(value, 8);
            }
        }
        public string CreatedTime 
        {
            get { return _createdTime; }
            set
            {
                if (value.Length > 4)
                    _createdTime = value.Substring(0, 4);
                else
                    _createdTime = GetAutoTrimmedField(value, 4);
            }
        }
        public string CreatedSec 
        {
            get { return _createdSec; }
            set
            {
                if (value.Length > 4)
                    _createdSec = value.Substring(0, 4);
                else
                    _createdSec = GetAutoTrimmedField(value, 4);
            }
        }
        public string Filler 
        {
            get { return _filler; }
            set
            {
                if (value.Length > 50)
                    _filler = value.Substring(0, 50);
                else
                    _filler = GetAutoTrimmedField(value, 50);
            }
        }
        /// <summary>
        /// The tail has no width limit and is stored exactly as given, with no truncation, padding
        /// or trimming.
        /// </summary>
        public string VarPortion 
        {
            get { return _varPortion; }
            set { _varPortion = value; }
        }
        #endregion
        #region Private Fields
        /// <summary>
        /// Sum of the ten fixed widths, 15+3+10+20+7+6+8+4+4+50 = 127, and also VarPortion's start
        /// offset; GetRecord pads shorter output up to it.
        /// </summary>
        private short _fixedRecordLength = 127;
        private int _fieldCount = 11;
        private string _xACorrID = string.Empty;
        private string _xACorrSeq = string.Empty;
        private string _msgServerID = string.Empty;
        private string _requestingORI = string.Empty;
        private string _requestingID = string.Empty;
        private string _xAMsgType = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdSec = string.Empty;
        private string _filler = string.Empty;
        private string _varPortion = string.Empty;
        #endregion
    
        #region Method
        public XALOGRES()
        {
        }
        #region IDisposable Members
        /// <summary>
        /// Only marks the instance disposed; nothing is released.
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

        #region ZalveroRecord Members
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "XACorrID";
                case 1:
                    return "XACorrSeq";
                case 2:
                    return "MsgServerID";
                case 3:
                    return "RequestingORI";
                case 4:
                    return "RequestingID";
                case 5:
                    return "XAMsgType";
                case 6:
                    return "CreatedDate";
                case 7:
                    return "CreatedTime";
                case 8:
                    return "CreatedSec";
                case 9:
                    return "Filler";
                case 10:
                    return "VarPortion";
                default:
                    return string.Empty;
            }
        }

        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "XACorrID":
                    return 0;
                case "XACorrSeq":
                    return 1;
                case "MsgServerID":
                    return 2;
                case "RequestingORI":
                    return 3;
                case "RequestingID":
                    return 4;
                case "XAMsgType":
                    return 5;
                case "CreatedDate":
                    return 6;
                case "CreatedTime":
                    return 7;
                case "CreatedSec":
                    return 8;
                case "Filler":
                    return 9;
                case "VarPortion":
                    return 10;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Zero-based offsets, each the previous start plus the previous width, e.g. RequestingORI
        /// at 28 = 18 + 10. The tRecBuffer setter advances its own one-based cursor instead, so
        /// offset 28 corresponds to cursor 29.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 15;
                case 2:
                    return 18;
                case 3:
                    return 28;
                case 4:
                    return 48;
                case 5:
                    return 55;
                case 6:
                    return 61;
                case 7:
                    return 69;
                case 8:
                    return 73;
                case 9:
                    return 77;
                case 10:
                    return 127;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// These widths are repeated as hard-coded limits in the property setters and summed in
        /// _fixedRecordLength and the start offsets; changing one without the others misaligns the
        /// record.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 15;
                case 1:
                    return 3;
                case 2:
                    return 10;
                case 3:
                    return 20;
                case 4:
                    return 7;
                case 5:
                    return 6;
                case 6:
                    return 8;
                case 7:
                    return 4;
                case 8:
                    return 4;
                case 9:
                    return 50;
                case 10:
                    // The buffer loops read and write VarPortion as a remainder and do not apply
                    // this width.
                    return 16257;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Returns values as stored, already sized by the setters; an unknown index yields an empty
        /// string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return XACorrID;
                case 1:
                    return XACorrSeq;
                case 2:
                    return MsgServerID;
                case 3:
                    return RequestingORI;
                case 4:
                    return RequestingID;
                case 5:
                    return XAMsgType;
                case 6:
                    return CreatedDate;
                case 7:
                    return CreatedTime;
                case 8:
                    return CreatedSec;
                case 9:
                    return Filler;
                case 10:
                    return VarPortion;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Routing through the properties applies each width and trim rule; an index with no case
        /// is ignored.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch(fieldNumber)
            {
                case 0:
                    XACorrID = fieldValue;
                    break;
                case 1:
                    XACorrSeq = fieldValue;
                    break;
                case 2:
                    MsgServerID = fieldValue;
                    break;
                case 3:
                    RequestingORI = fieldValue;
                    break;
                case 4:
                    RequestingID = fieldValue;
                    break;
                case 5:
                    XAMsgType = fieldValue;
                    break;
                case 6:
                    CreatedDate = fieldValue;
                    break;
                case 7:
                    CreatedTime = fieldValue;
                    break;
                case 8:
                    CreatedSec = fieldValue;
                    break;
                case 9:
                    Filler = fieldValue;
                    break;
                case 10:
                    VarPortion = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Resets every field through its setter, so with trimming off each fixed field becomes
        /// blanks of full width, not an empty string.
        /// </summary>
        public void tClearRec()
        {
            for (Int16 i = 0; i <= tFieldCount; i++)
                tSetFieldValue(i, string.Empty);
        }

        /// <summary>
        /// Copies by text: the source's tRecBuffer is read by reflection and parsed here, so this
        /// instance's trim mode, not the source's, shapes the copied values.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Only simple type names are compared; if the source is another type with the
                    // same name, GetValue throws and the catch clears this record.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                        tRecBuffer = ((string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
                    else
                        tRecBuffer = string.Empty;
                }
                else
                    tRecBuffer = string.Empty;
            }
            catch
            {
                // Any failure leaves the record parsed from an empty string, which empties every
                // field just as tClearRec does.
                tRecBuffer = string.Empty;
            }
        }
        #endregion



        #region Private Methods
        /// <summary>
        /// Only called for values no longer than the width, so padding reaches the width exactly.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields)
                return fieldValue.Trim();
            else
                return fieldValue.PadRight(fieldLength);
        }

        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// A positive length pads without truncating; the tRecBuffer getter passes -1 and pads
        /// fixed values itself beforehand.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
                _recordToBuild += (field.PadRight(fieldLength));
            else
                _recordToBuild += (field);
        }

        /// <summary>
        /// Must run before the first GetField call; the cursor starts at 1 because GetField
        /// subtracts 1 when it calls Substring.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next fieldLength characters at the cursor, or, for a length of 0 or less,
        /// the whole rest of the input.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string field = string.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // For Filler the cursor is 78: Substring(77, 50) takes characters 77 to
                        // 126 and the cursor moves on to 128.
                        field = _recordToSplit.Substring((_nextStartField - 1), fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        // With a 127-character input the cursor 128 exceeds 127, so it becomes -1
                        // and VarPortion gets an empty string.
                        if (_nextStartField > _recordToSplit.Length)
                            _nextStartField = -1;
                    }
                    else
                    {
                        field = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Reached when the input is null or ends inside a field; that field and every
                // later one come back empty. With 100 characters, Filler needs characters 77 to
                // 126, so Filler and VarPortion are empty.
                _nextStartField = -1;
                return string.Empty;
            }
            return field;
        }

        /// <summary>
        /// Pads output shorter than smallestLength up to it; longer output, which carries
        /// VarPortion, is returned unchanged, and a length of 0 or less disables padding.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string entireRecord = string.Empty;
            if (_recordToBuild.Length < smallestLength)
            {   //Pad to at least the Fixed Record Length portion.
                if (smallestLength > 0)
                    entireRecord = (_recordToBuild.PadRight(smallestLength).Substring(0, smallestLength));
                else
                    entireRecord = (_recordToBuild);
            }
            else
                entireRecord = (_recordToBuild);
            return entireRecord;
        }
        #endregion
        #endregion
#endregion
    }
    #endregion
}
