using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Represents an array of fields which, together as a single string, are stored in or extracted from a Query Return table's StrDataPortion field.
    /// </summary>
    [Serializable]
    public class XA3LgZALVERO:IDisposable, IZalveroCommonObject
    {
        #region Variables

        /// <summary>
        /// Twenty fixed fields come first, followed by a variable-length VarPortion. Build and
        /// split walk the fields in field-number order, so tFieldName, tFieldLength and the setter
        /// caps must stay in step.
        /// </summary>
        private bool _disposed = false;
        private bool _autoTrimFields = false;
        /// <summary>
        /// This is the sum of the fixed widths: 10+3+10+10+6+10+20+20+1+7+8+4+4+11+20+14+8+2+30+100
        /// = 298, which is where VarPortion starts. A built record is 298 characters plus the
        /// VarPortion length, so it is longer than this value whenever VarPortion is not empty.
        /// </summary>
        private const short _fixedRecordLength = 298;
        private const int _fieldCount = 21;

        private string _messageID = string.Empty;
        private string _messageSeq = string.Empty;
        private string _incomingMessageID = string.Empty;
        private string _referenceMessageID = string.Empty;
        private string _messageType = string.Empty;
        private string _groupingID = string.Empty;
        private string _originatingORI = string.Empty;
        private string _xADestinationNodeID = string.Empty;
        private string _xADestNodeType = string.Empty;
        private string _origOfficerID = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdSec = string.Empty;
        private string _sSN = string.Empty;
        private string _lastName = string.Empty;
        private string _firstName = string.Empty;
        private string _dOB = string.Empty;
        private string _oLNState = string.Empty;
        private string _oLNNumber = string.Empty;
        private string _filler = string.Empty;
        /// <summary>
        /// VarPortion is stored exactly as given, with no cap, trim or padding, and null is
        /// accepted.
        /// </summary>
        private string _varPortion = string.Empty;

        /// <summary>
        /// Build and split keep their progress in these fields rather than in locals, so two
        /// tRecBuffer calls on one instance must not run at the same time.
        /// </summary>
        private string _recordToSplit = string.Empty;
        private string _recordToBuild = string.Empty;
        /// <summary>
        /// This is the one-based position of the next character to read. It is -1 once the record
        /// is used up or a read failed, and after that every GetField returns an empty string.
        /// </summary>
        private short _nextStartField = 0;


        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets a value indicating whether or not field values are automatically trimmed of spaces (enabled) agains constantly padding<br/>
        /// fields to their specific lengths.  Only affects this object's tRecBuffer property.
        /// </summary>
        /// <value>
        ///   <c>true</c> if [automatic trim fields]; otherwise, <c>false</c>.
        /// </value>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                // The flag has to be stored before the round trip below; otherwise the re-split
                // would reapply the old mode.
                _autoTrimFields = value;
                // The record is rebuilt and split back so every fixed field switches form at once.
                // VarPortion is unchanged by either mode.
                tRecBuffer = tRecBuffer;
            }
        }

        /// <summary>
        /// Gets the number of fields which are stored within this object.
        /// </summary>
        /// <value>The t field count.</value>
        public int tFieldCount
        {
            get { return _fieldCount; }
        }
        /// <summary>
        /// Gets the default fixed record length used to ensure this object's tRecBuffer property will always return, at a minimum,<br/>
        /// this value's number of characters.  When there are more populated fields than this length, the populated record is built<br/>
        /// and returned regardless of whether it is longer than this value.
        /// </summary>
        /// <value>The length of the t fixed rec.</value>
        public short tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }
        /// <summary>
        /// Gets or sets a string for the purpose of splitting or building this object's record, based on each defined field lenth.
        /// </summary>
        /// <value>The t rec buffer.</value>
        public string tRecBuffer
        {
            get
            {
                // Building has to start from an empty buffer, because AddToRecord only appends.
                PrepAddToRecord();
                for (short fieldNum = 0; fieldNum <= tFieldCount - 1; fieldNum++)
                {
                    if (tFieldName(fieldNum) != "VarPortion")
                    {
                        // Fixed fields are padded back to their width, so the first 298 characters
                        // are the same whether AutoTrimFields is on or off.
                        AddToRecord(tGetFieldValue(fieldNum).PadRight(tFieldLength(fieldNum)), -1);
                    }
                    else
                        if (tFieldName(fieldNum) == "VarPortion")
                        {
                            // VarPortion is appended at its own length. A null VarPortion adds
                            // nothing, because appending null to a string adds no characters.
                            AddToRecord(tGetFieldValue(fieldNum), -1);
                        }
                }

                // The fixed part is already 298 characters, so this never pads and returns the
                // record with VarPortion at whatever length it has.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // This resets the read cursor to the first character and drops any position left
                // by an earlier split.
                PrepGetField(value);
                for (short fieldNum = 0; fieldNum <= tFieldCount - 1; fieldNum++)
                {
                    if (tFieldName(fieldNum) != "VarPortion")
                    {
                        // Fixed fields take exactly their width. A record that ends inside a field
                        // leaves it and every later field empty, VarPortion included. A
                        // 100-character record fills fields 0 to 9 (97 characters) and empties
                        // CreatedDate onward, because that field needs characters up to 105.
                        tSetFieldValue(fieldNum, GetField(tFieldLength(fieldNum)));
                    }
                    else
                        if (tFieldName(fieldNum) == "VarPortion")
                        {
                            // VarPortion takes every character from offset 298 to the end. A
                            // record of exactly 298 characters, or one cut short earlier, gives an
                            // empty VarPortion.
                            tSetFieldValue(fieldNum, GetField(-1));
                        }
                }
            }
        }

        /// <summary>
        /// Gets or sets a field stored within this object.
        /// </summary>
        public string MessageID
        {
            get { return _messageID; }
            set
            {
                // A value longer than the width is cut to it without trimming, even with
                // AutoTrimFields on. Shorter values are trimmed or padded according to
                // AutoTrimFields. A null value throws NullReferenceException at the Length check.
                if (value.Length > 10)
                {
                    _messageID = value.Substring(0, 10);
                }
                else
                {
                    _messageID = GetAutoTrimmedField(value, 10);
                }
            }
        }
        /// <summary>
        /// Gets or sets a field stored within this object.
        /// </summary>
        public string MessageSeq
        {
            get { return _messageSeq; }
            set
            {
                if (value.Length > 3)
                {
                    _messageSeq = value.Substring(0, 3);
                }
                else
                {
                    _messageSeq = GetAutoTrimmedField(value, 3);
                }
            }
        }
        /// <summary>
        /// Gets or sets a field stored within this object.
        /// </summary>
        public string IncomingMessageID
        {
            get { return _incomingMessageID; }
            set
            {
                if (value.Length > 10)
                {
                    _incomingMessageID = value.Substring(0, 10);
                }
                else
                {
                    _incomingMessageID = GetAutoTrimmedField(value, 10);
                }
            }
        }
        /// <summary>
        /// Gets or sets a field stored within this object.
        /// </summary>
        public string ReferenceMessageID
        {
            get { return _referenceMessageID; }
            set
            {
                if (value.Length > 10)
                {
                    _referenceMessageID = value.Substring(0, 10);
                }
                else
                {
                    _referenceMessageID = GetAutoTrimmedField(value, 10);
                }
            }
        }
        /// <summary>
        /// Gets or sets a field stored within this object.
        /// </summary>
        public string MessageType
        {
            get { return _messageType; }
            set
            {
                if (value.Length > 6)
                {
                    _messageType = value.Substring(0, 6);
                }
                else
                {
                    _messageType = GetAutoTrimmedField(value, 6);
                }
            }
        }
        /// <summary>
        /// Gets or sets a field stored within this object.
        /// </summary>
        public string GroupingID
        {
            get { return _groupingID; }
            set
            {
                if (value.Length > 10)
                {
                    _groupingID = value.Substring(0, 10);
                }
                else
                {
                    _groupingID = GetAutoTrimmedField(value, 10);
                }
            }
        }
        /// <summary>
        /// Gets or sets a field stored within this object.
        /// </summary>
        public string OriginatingORI
        {
            get { return _originatingORI; }
            set
            {
                if (value.Length > 20)
                {
                    _originatingORI = value.Substring(0, 20);
                }
                else
                {
                    _originatingORI = GetAutoTrimmedField(value, 20);
                }
            }
        }
        /// <summary>
        /// Gets or sets a field stored within this object.
        /// </summary>
        public string XADestinationNodeID
        {
            get { return _xADestinationNodeID; }
            set
            {
                if (value.Length > 20)
                {
                    _xADestinationNodeID = value.Substring(0, 20);
                }
                else
                {
                    _xADestinationNodeID = GetAutoTrimmedField(value, 20);
                }
            }
        }
        /// <summary>
        /// Gets or sets a field stored within this object.
        /// </summary>
        public string XADestNodeType
        {
            get { return _xADestNodeType; }
            set
            {
                if (value.Length > 1)
                {
                    _xADestNodeType = value.Substring(0, 1);
                }
                else
                {
                    _xADestNodeType = GetAutoTrimmedField(value, 1);
                }
            }
        }
        /// <summary>
        /// Gets or sets a field stored within this object.
        /// </summary>
        public string OrigOfficerID
        {
            get { return _origOfficerID; }
            set
            {
                if (value.Length > 7)
                {
                    _origOfficerID = value.Substring(0, 7);
                }
                else
                {
                    _origOfficerID = GetAutoTrimmedField(value, 7);
                }
            }
        }
        /// <summary>
        /// Gets or sets a field stored within this object.
        /// </summary>
        public string CreatedDate
        {
            get { return _createdDate; }
            set
            {
                if (value.Length > 8)
                {
                    _createdDate = value.Substring(0, 8);
                }
                else
                {
                    _createdDate = GetAutoTrimmedField(value, 8);
                }
            }
        }
        /// <summary>
        /// Gets or sets a field stored within this object.
        /// </summary>
        public string CreatedTime
        {
            get { return _createdTime; }
            set
            {
                if (value.Length > 4)
                {
                    _createdTime = value.Substring(0, 4);
                }
                else
                {
                    _createdTime = GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// Gets or sets a field stored within this object.
        /// </summary>
        public string CreatedSec
        {
            get { return _createdSec; }
            set
            {
                if (value.Length > 4)
                {
                    _createdSec = value.Substring(0, 4);
                }
                else
                {
                    _createdSec = GetAutoTrimmedField(value, 4);
                }
            }
        }
        /// <summary>
        /// Gets or sets a field stored within this object.
        /// </summary>
        public string SSN
        {
            get { return _sSN; }
            set
            {
                if (value.Length > 11)
                {
                    _sSN = value.Substring(0, 11);
                }
                else
                {
                    _sSN = GetAutoTrimmedField(value, 11);
                }
            }
        }
        /// <summary>
        /// Gets or sets a field stored within this object.
        /// </summary>
        public string LastName
        {
            get { return _lastName; }
            set
            {
                if (value.Length > 20)
                {
                    _lastName = value.Substring(0, 20);
                }
                else
                {
                    _lastName = GetAutoTrimmedField(value, 20);
                }
            }
        }
        /// <summary>
        /// Gets or sets a field stored within this object.
        /// </summary>
        public string FirstName
        {
            get { return _firstName; }
            set
            {
                if (value.Length > 14)
                {
                    _firstName = value.Substring(0, 14);
                }
                else
                {
                    _firstName = GetAutoTrimmedField(value, 14);
                }
            }
        }
        /// <summary>
        /// Gets or sets a field stored within this object.
        /// </summary>
        public string DOB
        {
            get { return _dOB; }
            set
            {
                if (value.Length > 8)
                {
                    _dOB = value.Substring(0, 8);
                }
                else
                {
                    _dOB = GetAutoTrimmedField(value, 8);
                }
            }
        }
        /// <summary>
        /// Gets or sets a field stored within this object.
        /// </summary>
        public string OLNState
        {
            get { return _oLNState; }
            set
            {
                if (value.Length > 2)
                {
                    _oLNState = value.Substring(0, 2);
                }
                else
                {
                    _oLNState = GetAutoTrimmedField(value, 2);
                }
            }
        }
        /// <summary>
        /// Gets or sets a field stored within this object.
        /// </summary>
        public string OLNNumber
        {
            get { return _oLNNumber; }
            set
            {
                if (value.Length > 30)
                {
                    _oLNNumber = value.Substring(0, 30);
                }
                else
                {
                    _oLNNumber = GetAutoTrimmedField(value, 30);
                }
            }
        }
        /// <summary>
        /// Gets or sets a field stored within this object.
        /// </summary>
        public string Filler
        {
            get { return _filler; }
            set
            {
                if (value.Length > 100)
                {
                    _filler = value.Substring(0, 100);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 100);
                }
            }
        }
        /// <summary>
        /// Gets or sets a field stored within this object.
        /// </summary>
        public string VarPortion
        {
            get { return _varPortion; }
            // Nothing here enforces the 16086 width reported by tFieldLength; a value of any
            // length is stored and written out whole.
            set { _varPortion = value; }
        }

        #endregion
        #region Constructors And Destructors
        /// <summary>
        /// Fields start as empty strings, not padded. A tRecBuffer read still pads the fixed fields
        /// in the output.
        /// </summary>
        public XA3LgZALVERO()
        {
        }

        #endregion
        #region Public Methods

        /// <summary>
        /// Frees resources allocated for any windows-based managed components within this object.
        /// </summary>
        public void Dispose()
        {
            // This only marks the object; nothing is released and no member checks the flag, so
            // the object keeps working afterwards.
            Dispose(true);
            GC.SuppressFinalize(this);
        }


        /// <summary>
        /// Returns the name of the specified internally stored field based on the passed field number.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            // Field numbers are zero-based, 0 to 20; any other number gives an empty name.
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
                default:
                    return string.Empty;
            }
        }
 
        /// <summary>
        /// Returns the number of the specified internally stored field name based on the passed field name.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            // Matching is exact and case-sensitive; an unknown or null name gives -1.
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
                default:
                    return -1;
            }
        }
 
        /// <summary>
        /// Returns the position of the specified internally stored field based on the passed field number, within this record.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            // These are zero-based offsets, each the previous offset plus the previous width, with
            // VarPortion at 298. Build and split do not read these values, so they must be kept in
            // line with tFieldLength by hand. An unknown number gives 0.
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
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Returns the fixed length of the specified internally stored field based on the passed field number, within this record.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            // The 16086 for VarPortion is only reported here. Split reads VarPortion to the end
            // and build appends it at its own length. 298 + 16086 = 16384 is the longest record
            // these widths describe.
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
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Returns the String value of the specified internally stored field based on the passed field number.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return MessageID;
                case 1:
                    return MessageSeq;
                case 2:
                    return IncomingMessageID;
                case 3:
                    return ReferenceMessageID;
                case 4:
                    return MessageType;
                case 5:
                    return GroupingID;
                case 6:
                    return OriginatingORI;
                case 7:
                    return XADestinationNodeID;
                case 8:
                    return XADestNodeType;
                case 9:
                    return OrigOfficerID;
                case 10:
                    return CreatedDate;
                case 11:
                    return CreatedTime;
                case 12:
                    return CreatedSec;
                case 13:
                    return SSN;
                case 14:
                    return LastName;
                case 15:
                    return FirstName;
                case 16:
                    return DOB;
                case 17:
                    return OLNState;
                case 18:
                    return OLNNumber;
                case 19:
                    return Filler;
                case 20:
                    return VarPortion;
                default:
                    return string.Empty;
            }
        }
 
        /// <summary>
        /// Sets the String value of the specified internally stored field based on the passed field number and passed field value.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // Values go through the property setters, so the fixed fields are capped, trimmed or
            // padded and throw on null, while VarPortion accepts any value. An unknown number is
            // ignored.
            switch (fieldNumber)
            {
                case 0:
                    MessageID = fieldValue;
                    break;
                case 1:
                    MessageSeq = fieldValue;
                    break;
                case 2:
                    IncomingMessageID = fieldValue;
                    break;
                case 3:
                    ReferenceMessageID = fieldValue;
                    break;
                case 4:
                    MessageType = fieldValue;
                    break;
                case 5:
                    GroupingID = fieldValue;
                    break;
                case 6:
                    OriginatingORI = fieldValue;
                    break;
                case 7:
                    XADestinationNodeID = fieldValue;
                    break;
                case 8:
                    XADestNodeType = fieldValue;
                    break;
                case 9:
                    OrigOfficerID = fieldValue;
                    break;
                case 10:
                    CreatedDate = fieldValue;
                    break;
                case 11:
                    CreatedTime = fieldValue;
                    break;
                case 12:
                    CreatedSec = fieldValue;
                    break;
                case 13:
                    SSN = fieldValue;
                    break;
                case 14:
                    LastName = fieldValue;
                    break;
                case 15:
                    FirstName = fieldValue;
                    break;
                case 16:
                    DOB = fieldValue;
                    break;
                case 17:
                    OLNState = fieldValue;
                    break;
                case 18:
                    OLNNumber = fieldValue;
                    break;
                case 19:
                    Filler = fieldValue;
                    break;
                case 20:
                    VarPortion = fieldValue;
                    break;
            }
        }
 
        /// <summary>
        /// Clears the pre-existing value of all of this record's fields by assigning empty string values to('').
        /// </summary>
        public void tClearRec()
        {
            for (short i = 0; i <= this.tFieldCount; i++)
            {
                // With AutoTrimFields off the fixed fields become spaces to their width;
                // VarPortion becomes an empty string in both modes.
                tSetFieldValue(i, string.Empty);
            }
        }

 
        /// <summary>
        /// Copies the source object's specified record values into this object's corresponding fields, if the record's typenames match.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the short type name is compared, not the namespace or assembly.
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        // The source record is always built with full-width fixed fields, so the
                        // source's AutoTrimFields does not change what is copied. The property is
                        // looked up on this type, so a source of another type with the same short
                        // name throws here and ends in the catch.
                        tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        tRecBuffer = string.Empty;
                    }
                }
                else
                {
                    tRecBuffer = string.Empty;
                }
            }
            catch
            {
                // Any failure leaves this record emptied instead of passing the exception to the
                // caller.
                tRecBuffer = string.Empty;
            }
        }

        #endregion

        #region Private Methods


        /// <summary>
        /// Helps determine whether to automatically generate fields of the required length by padding them, or whether to let them naturally build by only padding<br/>
        /// them only with what they contain.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // Trim removes white space at both ends, while PadRight only adds spaces on the right
            // and never shortens.
            if (this._autoTrimFields)
            {
                return fieldValue.Trim();
            }
            else
            {
                return fieldValue.PadRight(fieldLength);
            }
        }

        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// A positive width pads the piece to that width, and zero or a negative width appends it
        /// unchanged.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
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
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// This returns the next fieldLength characters, or the rest of the record when fieldLength
        /// is zero or negative.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string textReturned = string.Empty;

            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Substring throws when fewer than fieldLength characters remain, so a
                        // partial field is never returned; the catch turns that into an empty
                        // string.
                        textReturned = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // A cursor that lands just past the end ends the split without an
                        // exception. For a record of exactly 298 characters the cursor is 299
                        // after Filler, so VarPortion comes back empty.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        textReturned = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // A failed read, including one on a null record, ends the split, and every
                // following field comes back as an empty string.
                _nextStartField = -1;
                return string.Empty;
            }
            return textReturned;
        }

        /// <summary>
        /// A short record is padded to smallestLength, and a longer one is returned unchanged, so
        /// VarPortion is never cut.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string textReturned = string.Empty;
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    textReturned = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    textReturned = _recordToBuild;
                }
            }
            else
            {
                textReturned = _recordToBuild;
            }
            return textReturned;
        }
        /// <summary>
        /// Frees resources allocated for any windows-based managed components within this object.
        /// </summary>
        /// <param name="disposing">if set to <c>true</c> [disposing].</param>
        private void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                this._disposed = true;
            }

        }


        #endregion
    }
}
