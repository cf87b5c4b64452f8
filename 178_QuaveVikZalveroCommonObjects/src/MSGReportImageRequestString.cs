/*
 * Converts between a 100-character fixed-layout record and twelve width-limited string properties,
 * with no variable tail. Reading tRecBuffer joins fields 0 to 11 in order, each padded to its
 * width from tFieldLength. Writing tRecBuffer slices the text in the same order with a one-based
 * cursor and passes each slice to the matching property setter. Text after character 99 is never
 * read, so a longer string loses its tail on a round trip. The width caps in the setters and the
 * AutoTrimFields flag decide what each property holds.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    // CAD OBJECT FILE - MSGReportImageRequestString
    // Field width, start and length positions all based on the record definition
    [Serializable] 
    public class MSGReportImageRequestString : IDisposable, IZalveroCommonObject
    {
        #region Properties

        /// <summary>
        /// Dispose sets this, but nothing checks it, so the object stays usable after disposal.
        /// </summary>
        private bool _disposed = false;
        private bool _autoTrimFields;
        /// <summary>
        /// True stores short values trimmed, and false stores them padded with spaces to their
        /// width. Values longer than the width are cut either way.
        /// </summary>
        public bool AutoTrimFields
        {
            get
            {
                return _autoTrimFields;
            }
            set
            {
                // Assign the flag first: the round trip below serializes the current fields and
                // parses them back, so each setter reapplies the new setting. A FormWindowsHandle
                // stored as "1234" padded to ten becomes "1234" when the flag turns on, and is
                // padded to ten again when it turns off.
                _autoTrimFields = value;
            	//Force a update on set of this property
            	this.tRecBuffer = this.tRecBuffer;   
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

        /// <summary>
        /// Each get produces fresh text, and each set replaces all twelve fields from the given
        /// text.
        /// </summary>
        public string tRecBuffer
        {
            get//to transform the fields in the record object into an ZALVERO record layout
            {
                PrepAddToRecord();

                // Each value is padded to its width here, and the setters never let it exceed that
                // width. The joined text is therefore exactly 100 characters, and each field sits
                // at its tFieldStartPosition.
                for (short fieldNumber = 0; fieldNumber <= (tFieldCount - 1); fieldNumber++)
                {
                    if (tFieldName(fieldNumber) != "VarPortion")
                        AddToRecord(tGetFieldValue(fieldNumber).PadRight(tFieldLength(fieldNumber)), -1);
                    else if (tFieldName(fieldNumber) == "VarPortion")
                        AddToRecord(tGetFieldValue(fieldNumber), -1);
                }
                // The built text already equals tFixedRecLen, so it comes back unchanged.
                return GetRecord(tFixedRecLen);
            }
            set//to transform an ZALVERO File Layout into the record object
            {
                // Puts the cursor back at character 1, so each assignment parses from the start.
                PrepGetField(value);
                // Slices follow tFieldLength in order. Input shorter than a field's end leaves
                // that field and all later ones empty. For example, a 40-character string fails on
                // ImageFileName (characters 34 to 48), blanking it and the five fields after it.
                for (short fieldNumber = 0; fieldNumber <= (tFieldCount - 1); fieldNumber++)
                {
                    if (tFieldName(fieldNumber) != "VarPortion")
                        tSetFieldValue(fieldNumber, GetField(tFieldLength(fieldNumber)));
                    else if (tFieldName(fieldNumber) == "VarPortion")
                        tSetFieldValue(fieldNumber, GetField(-1));
                }
            }
        }

        /// <summary>
        /// Same rule for every fixed field: more than 7 characters keeps the first 7 untrimmed, and
        /// 7 or fewer goes through GetAutoTrimmedField. Assigning null throws on value.Length.
        /// </summary>
        public string OfficerID
        {
            get { return _officerID; }
            set
            {
                if (value.Length > 7)
                    _officerID = value.Substring(0, 7);
                else
                    _officerID = GetAutoTrimmedField(value, 7);
            }
        }

        public string ImageIdentifier
        {
            get { return _imageIdentifier; }
            set
            {
                if (value.Length > 5)
                    _imageIdentifier = value.Substring(0, 5);
                else
                    _imageIdentifier = GetAutoTrimmedField(value, 5);
            }
        }

        public string ImageWidth
        {
            get { return _imageWidth; }
            set
            {
                if (value.Length > 6)
                    _imageWidth = value.Substring(0, 6);
                else
                    _imageWidth = GetAutoTrimmedField(value, 6);
            }
        }

        public string ImageScaleWidth
        {
            get { return _imageScaleWidth; }
            set
            {
                if (value.Length > 5)
                    _imageScaleWidth = value.Substring(0, 5);
                else
                    _imageScaleWidth = GetAutoTrimmedField(value, 5);
            }
        }

        public string ImageHeight
        {
            get { return _imageHeight; }
            set
            {
                if (value.Length > 6)
                    _imageHeight = value.Substring(0, 6);
                else
                    _imageHeight = GetAutoTrimmedField(value, 6);
            }
        }

        public string ImageScaleHeight
        {
            get { return _imageScaleHeight; }
            set
            {
                if (value.Length > 5)
                    _imageScaleHeight = value.Substring(0, 5);
                else
                    _imageScaleHeight = GetAutoTrimmedField(value, 5);
            }
        }

        /// <summary>
        /// A 20-character name keeps only its first 15 characters, so the record never carries more
        /// than 15 here.
        /// </summary>
        public string ImageFileName
        {
            get { return _imageFileName; }
            set
            {
                if (value.Length > 15)
                    _imageFileName = value.Substring(0, 15);
                else
                    _imageFileName = GetAutoTrimmedField(value, 15);
            }
        }

        public string ImageType
        {
            get { return _imageType; }
            set
            {
                if (value.Length > 1)
                    _imageType = value.Substring(0, 1);
                else
                    _imageType = GetAutoTrimmedField(value, 1);
            }
        }

        public string ImageDiskNum
        {
            get { return _imageDiskNum; }
            set
            {
                if (value.Length > 2)
                    _imageDiskNum = value.Substring(0, 2);
                else
                    _imageDiskNum = GetAutoTrimmedField(value, 2);
            }
        }

        public string FormWindowsHandle
        {
            get { return _formWindowsHandle; }
            set
            {
                if (value.Length > 10)
                    _formWindowsHandle = value.Substring(0, 10);
                else
                    _formWindowsHandle = GetAutoTrimmedField(value, 10);
            }
        }

        public string ControlWindowsHandle
        {
            get { return _controlWindowsHandle; }
            set
            {
                if (value.Length > 10)
                    _controlWindowsHandle = value.Substring(0, 10);
                else
                    _controlWindowsHandle = GetAutoTrimmedField(value, 10);
            }
        }

        /// <summary>
        /// Characters 72 to 99. The value is kept and round-tripped like any other field.
        /// </summary>
        public string Filler
        {
            get { return _filler; }
            set
            {
                if (value.Length > 28)
                    _filler = value.Substring(0, 28);
                else
                    _filler = GetAutoTrimmedField(value, 28);
            }
        }

        #endregion Properties

        #region private data members
        /// <summary>
        /// Equals 7+5+6+5+6+5+15+1+2+10+10+28, the sum of the widths in tFieldLength.
        /// </summary>
        private short _fixedRecordLength = 100;
        /// <summary>
        /// Number of fields handled by the tRecBuffer loops and tClearRec, covering numbers 0 to
        /// 11.
        /// </summary>
        private int _fieldCount = 12;
        private string _officerID = string.Empty;
        private string _imageIdentifier = string.Empty;
        private string _imageWidth = string.Empty;
        private string _imageScaleWidth = string.Empty;
        private string _imageHeight = string.Empty;
        private string _imageScaleHeight = string.Empty;
        private string _imageFileName = string.Empty;
        private string _imageType = string.Empty;
        private string _imageDiskNum = string.Empty;
        private string _formWindowsHandle = string.Empty;
        private string _controlWindowsHandle = string.Empty;
        private string _filler = string.Empty;
        #endregion private data members

        #region Constructor
        public MSGReportImageRequestString() { }
        #endregion Constructor

        #region Destructor
        /// <summary>
        /// Sets the disposed flag only; there is nothing to free and no finalizer.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        private void Dispose(bool disposing)
        {
            if(!_disposed)
            {
                _disposed = true;
            }
        }
        #endregion Destructor

        #region Methods

        /// <summary>
        /// Names must match the property names for tFieldByName to invert this. Numbers outside 0
        /// to 11 return an empty string.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {//Retrieves the FieldName (String) for a given fieldNumber
            switch (fieldNumber)
            {
                case 0:
                    return "OfficerID";
                case 1:
                    return "ImageIdentifier";
                case 2:
                    return "ImageWidth";
                case 3:
                    return "ImageScaleWidth";
                case 4:
                    return "ImageHeight";
                case 5:
                    return "ImageScaleHeight";
                case 6:
                    return "ImageFileName";
                case 7:
                    return "ImageType";
                case 8:
                    return "ImageDiskNum";
                case 9:
                    return "FormWindowsHandle";
                case 10:
                    return "ControlWindowsHandle";
                case 11:
                    return "Filler";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Case-sensitive lookup; null or unknown names give -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {//Retrieves the field number (Short) of a given field name
            switch (fieldName)
            {
                case "OfficerID":
                    return 0;
                case "ImageIdentifier":
                    return 1;
                case "ImageWidth":
                    return 2;
                case "ImageScaleWidth":
                    return 3;
                case "ImageHeight":
                    return 4;
                case "ImageScaleHeight":
                    return 5;
                case "ImageFileName":
                    return 6;
                case "ImageType":
                    return 7;
                case "ImageDiskNum":
                    return 8;
                case "FormWindowsHandle":
                    return 9;
                case "ControlWindowsHandle":
                    return 10;
                case "Filler":
                    return 11;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Zero-based starts; each is the previous start plus that field's length, as in ImageType
        /// at 34+15=49. Parsing goes by tFieldLength alone, so this table must be kept in step with
        /// it. An unknown number returns 0, which cannot be told apart from field 0.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {//Retrieves the field start position (Short) of a given field_number)
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 7;
                case 2:
                    return 12;
                case 3:
                    return 18;
                case 4:
                    return 23;
                case 5:
                    return 29;
                case 6:
                    return 34;
                case 7:
                    return 49;
                case 8:
                    return 50;
                case 9:
                    return 52;
                case 10:
                    return 62;
                case 11:
                    return 72;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Drives both padding in the tRecBuffer get and slicing in the set; each entry must equal
        /// the cap in the matching setter.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {//Retrieves the field length (Short) of a given field number)
            switch (fieldNumber)
            {
                case 0:
                    return 7;
                case 1:
                    return 5;
                case 2:
                    return 6;
                case 3:
                    return 5;
                case 4:
                    return 6;
                case 5:
                    return 5;
                case 6:
                    return 15;
                case 7:
                    return 1;
                case 8:
                    return 2;
                case 9:
                    return 10;
                case 10:
                    return 10;
                case 11:
                    return 28;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Returns the stored value, trimmed or padded according to AutoTrimFields at the time it
        /// was set.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {//Allows you to get the field value using a fieldNumber to point to the specific field 
            switch (fieldNumber)
            {
                case 0:
                    return OfficerID;
                case 1:
                    return ImageIdentifier;
                case 2:
                    return ImageWidth;
                case 3:
                    return ImageScaleWidth;
                case 4:
                    return ImageHeight;
                case 5:
                    return ImageScaleHeight;
                case 6:
                    return ImageFileName;
                case 7:
                    return ImageType;
                case 8:
                    return ImageDiskNum;
                case 9:
                    return FormWindowsHandle;
                case 10:
                    return ControlWindowsHandle;
                case 11:
                    return Filler;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Assignments run through the property setters and their width rules. A number outside 0
        /// to 11 does nothing.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {//Sets the field value (a string) into the requested field
            switch (fieldNumber)
            {
                case 0:
                    OfficerID = fieldValue;
                    break;
                case 1:
                    ImageIdentifier = fieldValue;
                    break;
                case 2:
                    ImageWidth = fieldValue;
                    break;
                case 3:
                    ImageScaleWidth = fieldValue;
                    break;
                case 4:
                    ImageHeight = fieldValue;
                    break;
                case 5:
                    ImageScaleHeight = fieldValue;
                    break;
                case 6:
                    ImageFileName = fieldValue;
                    break;
                case 7:
                    ImageType = fieldValue;
                    break;
                case 8:
                    ImageDiskNum = fieldValue;
                    break;
                case 9:
                    FormWindowsHandle = fieldValue;
                    break;
                case 10:
                    ControlWindowsHandle = fieldValue;
                    break;
                case 11:
                    Filler = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Blanks fields 0 to 11 through the setters, leaving empty strings with AutoTrimFields on
        /// and strings of spaces with it off.
        /// </summary>
        public void tClearRec()
        {
            for (short tfNum = 0; tfNum <= (tFieldCount - 1); tfNum++)
                tSetFieldValue(tfNum, string.Empty);
        }

        /// <summary>
        /// The source is serialized through tRecBuffer and that text is parsed into this object, so
        /// this object's AutoTrimFields shapes the copy.
        /// </summary>
        public void tClone(object sourceRecObj)
        {//Used to copy instances of this class into other instances of the same class
            try
            {
                if (sourceRecObj != null)
                {
                    // Compares simple type names only. A same-named type from another namespace
                    // makes the reflective read below throw, which lands in the catch.
                    if (sourceRecObj.GetType().Name == GetType().Name)
                        tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);  
                    else
                        tRecBuffer = string.Empty;
                }
                else
                    tRecBuffer = string.Empty;
            }
            catch
            {
                // Parsing an empty string blanks every field, since the first slice fails.
                tRecBuffer = string.Empty;
            }
        }
        /// <summary>
        /// Trim strips spaces at both ends; PadRight only appends. Callers pass values already no
        /// longer than fieldLength.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            return _autoTrimFields
                ? fieldValue.Trim()
                : fieldValue.PadRight(fieldLength);
        }
        #endregion Methods

        #region manipulation of tRecBuffer

        /// <summary>
        /// Text under parse; PrepGetField sets it, and GetField reads from it.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// One-based read position for GetField; -1 marks the text as exhausted or unreadable.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Accumulates the record during a get; it is reset at the start of each get.
        /// </summary>
        private string _recordToBuild;

        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// Pads to fieldLength only when that is positive; the getter passes -1 because it pads
        /// each value itself.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0) //we need to pad here.
                _recordToBuild += field.PadRight(fieldLength);
            else
                _recordToBuild += field;
        }

        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns fieldLength characters starting at the cursor and advances it by that amount.
        /// From cursor 1, GetField(7) yields characters 0 to 6 and leaves the cursor at 8.
        /// </summary>
        private string GetField(short fieldLength)
        {
            var returnField = string.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        returnField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // On a 100-character record the cursor reaches 101 after Filler and
                        // becomes -1; with longer input it stays positive, but no further field is
                        // read.
                        if (_nextStartField > _recordToSplit.Length)
                            _nextStartField = -1;
                    }
                    else
                    {//return the rest of the record as the variable length portion.
                        returnField = _recordToSplit.Substring(_nextStartField - 1); // as in the rest
                        _nextStartField = -1;
                    }
                }
                else
                    returnField = string.Empty;
            }
            catch
            {//something unexpected failed, so abort!
                // Substring fails when the text ends inside the field or is null; the field and
                // every later one then come back empty.
                _nextStartField = -1;
                return string.Empty;
            }
            return returnField;
        }

        /// <summary>
        /// Shorter text is padded with spaces to smallestLength, and longer text is returned
        /// untouched.
        /// </summary>
        private string GetRecord(short smallestLength)
        {//returns the whole record (padded at the end with blanks to make it a fixed length record if needed)
            string returnRec;

            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                    returnRec = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                else
                    returnRec = _recordToBuild;
            }
            else
            {
                if (smallestLength > 0)
                    returnRec = _recordToBuild;
                else
                    returnRec = _recordToBuild;
            }

            return returnRec;
        }

        #endregion manipulation of tRecBuffer

    }//ends class MSGReportImageRequestString
}//ends namespace QuaveVik.Zalvero.Common.Objects
