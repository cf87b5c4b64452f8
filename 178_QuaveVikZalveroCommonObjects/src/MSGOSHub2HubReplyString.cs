/*
 * Holds a reply as three text fields packed into one string: an 8-character database name, a
 * 1-character flag and a variable-length tail. Reading tRecBuffer pads the two fixed fields to
 * their widths and appends the tail unchanged; writing it cuts the string back into fields in the
 * same order, using a 1-based cursor. Field names, widths, offsets and values are looked up by
 * index 0 to 2 through switch tables. Both directions go through the property setters, which
 * truncate oversize values and pad or trim short ones according to AutoTrimFields. The build and
 * parse helpers keep their progress in instance fields, so each pass must run from its Prep call
 * through its last read on one instance.
 */
using System;
namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable()]
    public class MSGOSHub2HubReplyString : System.IDisposable, IZalveroCommonObject
    {
        // Track whether Dispose has been called.
        private bool _disposed;
        /// <summary>
        /// When true, short fixed-field values are trimmed instead of padded to their width; false
        /// by default.
        /// </summary>
        private bool _autoTrimFields;
        #region Private Members

        /// <summary>
        /// Minimum length of a built record: the 8 plus 1 characters of the two fixed fields.
        /// </summary>
        private short _fixedRecordLength = 9;
        private int _fieldCount = 3;
        private string _oshDBName = String.Empty;
        private string _oshUpdateFinishedYN = String.Empty;
        private string _varPortion = String.Empty;

        #endregion

        #region Constructors

        public MSGOSHub2HubReplyString() {

        }

        #endregion

        #region Accessors
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                // Building and re-parsing the buffer sends every current value back through its
                // property setter, so existing values are trimmed or re-padded under the new
                // setting at once.
                this.tRecBuffer = this.tRecBuffer;		// Cause an update of the fields to reflect new setting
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

        public string tRecBuffer
        {
            // Example: oshDBName "AB", flag "Y" and VarPortion "xyz" give "AB      Yxyz". Padding
            // to width here keeps later fields at fixed offsets even when AutoTrimFields stored
            // trimmed values.
            get {
            // first set the record length but check for variable output
            this.PrepAddToRecord();

            // now add each field
            for (short PropNum = 0; PropNum <= this.tFieldCount -1; PropNum++)
            {
                if (this.tFieldName(PropNum) != "VarPortion")
                {
                        this.AddToRecord(this.tGetFieldValue(PropNum).PadRight(this.tFieldLength(PropNum)),  -1);
                }
                else if (this.tFieldName(PropNum) == "VarPortion")
                {
                    this.AddToRecord(this.tGetFieldValue(PropNum), -1);
                }
            }

            // Pads to at least 9 characters, so a record with empty fields still parses into both
            // fixed fields.
            return this.GetRecord (this.tFixedRecLen);


            }
            set { 
                // Reads 8 characters, then 1, then the rest of the string. A value shorter than 8
                // characters leaves all three fields empty (see GetField), and a 9-character value
                // leaves VarPortion empty.
                this.PrepGetField(value);
                for (short PropNum = 0; PropNum <= this.tFieldCount - 1; PropNum++)
                {
                    if (this.tFieldName(PropNum)!="VarPortion")
                    {
                        this.tSetFieldValue(PropNum, this.GetField(tFieldLength(PropNum)));
                    }
                    else if (this.tFieldName(PropNum) == "VarPortion")
                    {
                        this.tSetFieldValue(PropNum, this.GetField(-1));
                    }
                    
                }
            }
        }
    
        #region MSGOSHub2HubReplyString properties
        public string oshDBName
        {
            get { return _oshDBName; }
            set  {
                // Longer values are cut to 8 characters without trimming; shorter ones are padded
                // to 8 or trimmed. A null value throws here on Length.
                if (value.Length > 8)
                    _oshDBName = value.Substring(0, 8);
                else
                    _oshDBName = GetAutoTrimmedField(value, 8);
            }
        }

        public string oshUpdateFinishedYN
        {
            get { return _oshUpdateFinishedYN; }
            set  {
                // Same rule as oshDBName with a width of 1.
                if (value.Length > 1)
                    _oshUpdateFinishedYN = value.Substring(0, 1);
                else
                    _oshUpdateFinishedYN = GetAutoTrimmedField(value, 1);
            }
        }

        public string VarPortion
        {
            get { return _varPortion; }
            // No width limit, padding or trimming is applied to the tail.
            set { _varPortion = value; }
        }

        #endregion

        #endregion

        #region Helper Methods

        public void Dispose()
        {
        // Dispose of unmanaged resources.
        Dispose(true);
        // Suppress finalization.
        GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only records that disposal happened; the class holds nothing to release, and later calls
        /// leave the flag unchanged.
        /// </summary>
        private void Dispose(bool disposing)
        {
        if (!this._disposed)
            {
        // Indicate that the instance has been disposed.
        _disposed = true;
        }
        }

        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "oshDBName";
                case 1:
                    return "oshUpdateFinishedYN";
                case 2:
                    return "VarPortion";
                default:
                    return String.Empty;
            }
        }

        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "oshDBName":
                    return 0;
                case "oshUpdateFinishedYN":
                    return 1;
                case "VarPortion":
                    return 2;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Zero-based offsets, each the sum of the widths before it.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 8;
                case 2:
                    return 9;
                default:
                    return 0;
            }
        }

        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 8;
                case 1:
                    return 1;
                case 2:
                    // The tail's width is not enforced: the getter appends it whole and the setter
                    // reads it to the end of the string.
                    return 16375;
                default:
                    return 0;
            }
        }

        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return this.oshDBName;
                case 1:
                    return this.oshUpdateFinishedYN;
                case 2:
                    return this.VarPortion;
                default:
                    return String.Empty;
            }
        }

        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    this.oshDBName = fieldValue;
                    break;
                case 1:
                    this.oshUpdateFinishedYN = fieldValue;
                    break;
                case 2:
                    this.VarPortion = fieldValue;
                    break;
            }
        }

        public void tClearRec()
        {
            // Each field goes through its setter, so fixed fields become spaces of their width
            // unless AutoTrimFields is on. A field number with no case is ignored by
            // tSetFieldValue.
            for (short PropNum = 0; PropNum <= this.tFieldCount; PropNum++)
            {
                this.tSetFieldValue(PropNum, String.Empty);
            }
        }

        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // The source's buffer is read through reflection and parsed into this
                    // instance, copying all three fields. A different type, a null source or any
                    // exception instead sets an empty buffer, which leaves the fields empty as the
                    // setter describes.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        tRecBuffer = string.Empty;  // cloned record is of a different type            
                    }
                }
                else
                {
                    tRecBuffer = string.Empty;  // cloned record is null            
                }            
            }
            catch
            {
                tRecBuffer = string.Empty;
            }        
        }

        /// <summary>
        /// Called only for values no longer than fieldLength, so padding never shortens anything
        /// here.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields)
                return fieldValue.Trim();
            else
              {
              return fieldValue.PadRight(fieldLength);
              }
        }

        #endregion

        #region Private Buffer Parsing Methods

        // record preparation
        private string _recordToBuild;
        /// <summary>
        /// Must precede the AddToRecord calls; otherwise the buffer would still hold the previous
        /// record.
        /// </summary>
        private void PrepAddToRecord()
        {
            _recordToBuild = String.Empty;
        }
            
        private void AddToRecord(string field, short fieldLength)
        {
            // Callers in this class pass -1, so the field is appended as given and the getter does
            // its own padding.
            if (fieldLength > 0)
                _recordToBuild += field.PadRight(fieldLength);  // do padding here so items inside field are not stripped.
            else
                _recordToBuild += field;
        }
    

        // record parsing
        private string _recordToSplit;
        /// <summary>
        /// 1-based position of the next unread character. It becomes -1 once the string is used up
        /// or a read fails, after which GetField returns empty.
        /// </summary>
        private short _nextStartField;
        
        /// <summary>
        /// Must run before GetField so that the cursor starts at the first character.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        private string GetField(short fieldLength)
        {
            string currentField = String.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Example: for "DBNAME01Yxyz", reading 8 takes "DBNAME01" and moves the
                        // cursor from 1 to 9. A string shorter than the requested width throws
                        // here, and the catch returns empty.
                        currentField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // For a 9-character record the cursor reaches 10 after the flag is read,
                        // which is past the length, so the tail reads as empty.
                        if (_nextStartField > _recordToSplit.Length)
                            _nextStartField = -1;
                    }
                    else
                    {
                        currentField = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                _nextStartField = -1;
                return String.Empty;
            }
            return currentField;
        }

        private string GetRecord(short smallestLength)
        {
            string returnRecord = String.Empty;
            // Shorter records are padded to exactly smallestLength; longer ones are returned
            // unchanged and never cut.
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                    returnRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                else
                    returnRecord = _recordToBuild;
            }
            else
            {
                returnRecord = _recordToBuild;                
            }
            return returnRecord;
        }
        #endregion // Private Buffer Parsing Methods

    }
}
