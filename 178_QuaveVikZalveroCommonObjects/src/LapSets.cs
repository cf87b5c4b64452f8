/*
 * Holds one settings record as nine fixed-width text fields followed by an open-ended VarPortion,
 * and converts it to and from a single string. The fixed fields fill the first 159 characters;
 * VarPortion is whatever follows, so the record grows with it. Property setters cap each fixed
 * field at its width and pad or trim it according to AutoTrimFields. On read, tRecBuffer joins the
 * fields in field-number order; on write, it cuts the text back into slices with a one-based
 * cursor. tClearRec, tClone and the AutoTrimFields setter all push values back through those
 * setters.
 */
namespace QuaveVik.Zalvero.Common.Objects
{
    using System;

    #region LapSets
    [Serializable]
    public class LapSets: IDisposable, QuaveVik.Zalvero.Common.Objects.IZalveroCommonObject
    {
        #region Class Variables
        private bool _disposed;
        /// <summary>
        /// When true, fixed-field setters trim instead of padding; output is padded regardless, so
        /// only the stored values change.
        /// </summary>
        private bool _autoTrimFields;
        private string recordToSplit;
        /// <summary>
        /// One-based read position in recordToSplit; -1 stops all further slicing.
        /// </summary>
        private Int16 nextStartField;
        /// <summary>
        /// Rebuilt from empty on every tRecBuffer read.
        /// </summary>
        private string recordToBuild;
        /// <summary>
        /// Covers only the fixed part: 10 + 7 + 3 + 10 + 10 + 8 + 4 + 7 + 100 = 159, which is also
        /// VarPortion's start offset.
        /// </summary>
        private Int16 _fixedRecordLength = 159;
        /// <summary>
        /// Ten fields numbered 0 to 9, the last being VarPortion.
        /// </summary>
        private int _fieldCount = 10;
        private string _agencyCode = string.Empty;
        private string _userID = string.Empty;
        private string _system = string.Empty;
        private string _settingID = string.Empty;
        private string _seqOrCode = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _filler = string.Empty;
        private string _varPortion = string.Empty;
        #endregion
        
        #region Properties
        /// <summary>
        /// When true, field values are trimmed instead of padded to their length
        /// </summary>
        public bool AutoTrimFields
        {
            get
            {
                return _autoTrimFields;
            }
            set
            {
                _autoTrimFields = value;
                // Rebuilds and reparses the record so every fixed field is padded or trimmed again
                // under the new setting; VarPortion comes back exactly as it was, because its
                // setter neither pads nor trims.
                this.tRecBuffer = this.tRecBuffer;
            }
        }
        
        /// <summary>
        /// The number of fields in the record
        /// </summary>
        public int tFieldCount
        {
            get
            {
                return _fieldCount;
            }
        }
        
        /// <summary>
        /// The fixed length of the record
        /// </summary>
        public Int16 tFixedRecLen
        {
            get
            {
                return _fixedRecordLength;
            }
        }
        
        /// <summary>
        /// The entire record built from, or split into, the fields
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                PrepAddToRecord();
                for(Int16 i = 0; i <= tFieldCount - 1; i++)
                {
                    // The name test picks out field 9; renaming VarPortion in tFieldName would
                    // send it down the padded branch.
                    if(tFieldName(i) != "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    }
                    else
                    {
                        // VarPortion is appended raw, keeping its own length.
                        AddToRecord(tGetFieldValue(i), -1);
                    }
                }
                // With VarPortion empty the record is exactly 159 characters; otherwise it is
                // longer, and GetRecord returns it uncut.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                PrepGetField(value);
                for(Int16 i = 0; i <= tFieldCount - 1; i++)
                {
                    if(tFieldName(i) != "VarPortion")
                    {
                        // Fixed slices use up the first 159 characters. Example: with 165
                        // characters the cursor reaches 160 after Filler and VarPortion takes the
                        // last 6. With exactly 159 the cursor becomes -1 and VarPortion gets an
                        // empty string. Shorter text empties the field that crosses the end and
                        // everything after it.
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    }
                    else
                    {
                        // A length of -1 makes GetField return the rest of the text from the
                        // cursor on.
                        tSetFieldValue(i, GetField(-1));
                    }
                }
            }
        }
        
        public string AgencyCode
        {
            get
            {
                return _agencyCode;
            }
            set
            {
                // The value must not be null, because Length is read first. Longer text is cut to
                // 10 characters as given; shorter text is padded or trimmed by
                // GetAutoTrimmedField.
                if(value.Length > 10)
                    _agencyCode = value.Substring(0, 10);
                else
                    _agencyCode = GetAutoTrimmedField(value, 10);
            }
        }
        
        public string UserID
        {
            get
            {
                return _userID;
            }
            set
            {
                if(value.Length > 7)
                    _userID = value.Substring(0, 7);
                else
                    _userID = GetAutoTrimmedField(value, 7);
            }
        }
        
        /// <summary>
        /// A property named System hides the System namespace inside this class, which is why
        /// Dispose and GetAutoTrimmedField write global::System.
        /// </summary>
        public string System
        {
            get
            {
                return _system;
            }
            set
            {
                if(value.Length > 3)
                    _system = value.Substring(0, 3);
                else
                    _system = GetAutoTrimmedField(value, 3);
            }
        }
        
        public string SettingID
        {
            get
            {
                return _settingID;
            }
            set
            {
                if(value.Length > 10)
                    _settingID = value.Substring(0, 10);
                else
                    _settingID = GetAutoTrimmedField(value, 10);
            }
        }
        
        public string SeqOrCode
        {
            get
            {
                return _seqOrCode;
            }
            set
            {
                if(value.Length > 10)
                    _seqOrCode = value.Substring(0, 10);
                else
                    _seqOrCode = GetAutoTrimmedField(value, 10);
            }
        }
        
        public string ModifiedDate
        {
            get
            {
                return _modifiedDate;
            }
            set
            {
                if(value.Length > 8)
                    _modifiedDate = value.Substring(0, 8);
                else
                    _modifiedDate = GetAutoTrimmedField(value, 8);
            }
        }
        
        public string ModifiedTime
        {
            get
            {
                return _modifiedTime;
            }
            set
            {
                if(value.Length > 4)
                    _modifiedTime = value.Substring(0, 4);
                else
                    _modifiedTime = GetAutoTrimmedField(value, 4);
            }
        }
        
        public string ModifiedID
        {
            get
            {
                return _modifiedID;
            }
            set
            {
                if(value.Length > 7)
                    _modifiedID = value.Substring(0, 7);
                else
                    _modifiedID = GetAutoTrimmedField(value, 7);
            }
        }
        
        public string Filler
        {
            get
            {
                return _filler;
            }
            set
            {
                // The 100-character Filler ends the fixed part at offset 59 + 100 = 159.
                if(value.Length > 100)
                    _filler = value.Substring(0, 100);
                else
                    _filler = GetAutoTrimmedField(value, 100);
            }
        }
        
        public string VarPortion
        {
            get
            {
                return _varPortion;
            }
            // Stored exactly as given, with no width cap, padding or trimming.
            set
            {
                _varPortion = value;
            }
        }
        #endregion
        
        #region Constructors
        /// <summary>
        /// Empty constructor of LapSets
        /// </summary>
        public LapSets()
        {
            
        }
        #endregion
        
        #region Dispose
        /// <summary>
        /// Method is used to dispose of any objects in use
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Written as global::System because the System property would otherwise be found
            // first.
            global::System.GC.SuppressFinalize(this);
        }
        
        /// <summary>
        /// Method is used to cleanup any open resources
        /// </summary>
        /// <param name="disposing">True to cleanup managed resources</param>
        private void Dispose(bool disposing)
        {
            // Makes repeated Dispose calls have no further effect.
            if(!_disposed)
            {
                _disposed = true;
            }
        }
        #endregion
        
        #region Field Layout Manipulation Methods
        /// <summary>
        /// This method is used to get the field name
        /// </summary>
        /// <param name="fieldNumber">the field that gets returned</param>
        /// <returns>string that holds the field name</returns>
        public string tFieldName(Int16 fieldNumber)
        {
            // The "VarPortion" string returned for field 9 is what tRecBuffer checks to read and
            // write that field without a fixed width.
            switch(fieldNumber)
            {
                case 0:
                    return "AgencyCode";
                case 1:
                    return "UserID";
                case 2:
                    return "System";
                case 3:
                    return "SettingID";
                case 4:
                    return "SeqOrCode";
                case 5:
                    return "ModifiedDate";
                case 6:
                    return "ModifiedTime";
                case 7:
                    return "ModifiedID";
                case 8:
                    return "Filler";
                case 9:
                    return "VarPortion";
                default:
                    return string.Empty;
            }
        }
        
        /// <summary>
        /// This method gets the field number given the field name
        /// </summary>
        /// <param name="fieldName">the name of the field to search for</param>
        /// <returns>The field number associated to the name given</returns>
        public Int16 tFieldByName(string fieldName)
        {
            // Inverse of tFieldName with exact, case-sensitive matching; an unknown name gives -1.
            switch(fieldName)
            {
                case "AgencyCode":
                    return 0;
                case "UserID":
                    return 1;
                case "System":
                    return 2;
                case "SettingID":
                    return 3;
                case "SeqOrCode":
                    return 4;
                case "ModifiedDate":
                    return 5;
                case "ModifiedTime":
                    return 6;
                case "ModifiedID":
                    return 7;
                case "Filler":
                    return 8;
                case "VarPortion":
                    return 9;
                default:
                    return -1;
            }
        }
        
        /// <summary>
        /// This method gets the field start position given a field number passed in
        /// </summary>
        /// <param name="fieldNumber">Field number to search for</param>
        /// <returns>The start position of the field</returns>
        public Int16 tFieldStartPosition(Int16 fieldNumber)
        {
            // Zero-based offsets, each the sum of the widths before it: UserID starts at 10
            // because AgencyCode is 10 wide, and System at 10 + 7 = 17. An unknown number also
            // returns 0.
            switch(fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 10;
                case 2:
                    return 17;
                case 3:
                    return 20;
                case 4:
                    return 30;
                case 5:
                    return 40;
                case 6:
                    return 48;
                case 7:
                    return 52;
                case 8:
                    return 59;
                case 9:
                    return 159;
                default:
                    return 0;
            }
        }
        
        /// <summary>
        /// This method gets the field length given a field number passed in
        /// </summary>
        /// <param name="fieldNumber">Field number to search for</param>
        /// <returns>The length of the field</returns>
        public Int16 tFieldLength(Int16 fieldNumber)
        {
            // Fixed widths size the padding on output and the slices on input; changing one moves
            // every later offset and requires matching changes to tFieldStartPosition, the setter
            // cap and _fixedRecordLength.
            switch(fieldNumber)
            {
                case 0:
                    return 10;
                case 1:
                    return 7;
                case 2:
                    return 3;
                case 3:
                    return 10;
                case 4:
                    return 10;
                case 5:
                    return 8;
                case 6:
                    return 4;
                case 7:
                    return 7;
                case 8:
                    return 100;
                case 9:
                    return 16225;
                default:
                    return 0;
            }
        }
        
        /// <summary>
        /// This method gets the field given a field number
        /// </summary>
        /// <param name="fieldNumber">number of the field to get the value of</param>
        /// <returns>The value inside of the field being searched for</returns>
        public string tGetFieldValue(Int16 fieldNumber)
        {
            // Returns stored values; an unknown number gives an empty string.
            switch(fieldNumber)
            {
                case 0:
                    return this.AgencyCode;
                case 1:
                    return this.UserID;
                case 2:
                    return this.System;
                case 3:
                    return this.SettingID;
                case 4:
                    return this.SeqOrCode;
                case 5:
                    return this.ModifiedDate;
                case 6:
                    return this.ModifiedTime;
                case 7:
                    return this.ModifiedID;
                case 8:
                    return this.Filler;
                case 9:
                    return this.VarPortion;
                default:
                    return string.Empty;
            }
        }
        
        /// <summary>
        /// This method sets the field to the value passed in
        /// </summary>
        /// <param name="fieldNumber">the number of the field to set</param>
        /// <param name="fieldValue">the value to set the field to</param>
        public void tSetFieldValue(Int16 fieldNumber, string fieldValue)
        {
            // Goes through the property setters, so caps and trimming apply; an unknown number
            // changes nothing.
            switch(fieldNumber)
            {
                case 0:
                    this.AgencyCode = fieldValue;
                    break;
                case 1:
                    this.UserID = fieldValue;
                    break;
                case 2:
                    this.System = fieldValue;
                    break;
                case 3:
                    this.SettingID = fieldValue;
                    break;
                case 4:
                    this.SeqOrCode = fieldValue;
                    break;
                case 5:
                    this.ModifiedDate = fieldValue;
                    break;
                case 6:
                    this.ModifiedTime = fieldValue;
                    break;
                case 7:
                    this.ModifiedID = fieldValue;
                    break;
                case 8:
                    this.Filler = fieldValue;
                    break;
                case 9:
                    this.VarPortion = fieldValue;
                    break;
            }
        }
        #endregion
        
        #region Manipulation Methods
        /// <summary>
        /// Dynamically walks through the record clearing every field
        /// </summary>
        public void tClearRec()
        {
            for(Int16 i = 0; i <= tFieldCount; i++)
            {
                // Fixed fields become full-width spaces unless AutoTrimFields is on, and
                // VarPortion becomes empty, so the cleared record reads back as 159 spaces.
                tSetFieldValue(i, string.Empty);
            }
        }
        
        /// <summary>
        /// Method is used to clone the common object passed into the method
        /// </summary>
        /// <param name="sourceRecObj">This is the source object to clone from.  This object is a common object, but needs to be passed in as an object</param>
        public void tClone(object sourceRecObj)
        {
            try
            {
                // A null source, a source with a different type name, or any exception all end
                // with an empty buffer, which empties every field.
                if(sourceRecObj != null)
                {
                    // The comparison uses the simple type name; an object of another class with
                    // the same name fails the reflected read below and lands in the catch.
                    if(sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // The source's whole record, VarPortion included, is reparsed into this
                        // object under this object's AutoTrimFields setting.
                        this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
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
            catch
            {
                this.tRecBuffer = string.Empty;
            }
        }
        #endregion
        
        #region Private Methods
        private global::System.String GetAutoTrimmedField(global::System.String fieldValue, global::System.Int16 fieldLength)
        {
            // Trim removes whitespace at both ends, so "  ABC " becomes "ABC"; otherwise "ABC" is
            // padded to "ABC       " for width 10.
            if (_autoTrimFields)
            {
                return fieldValue.Trim();
            }
            return fieldValue.PadRight(fieldLength);
        }
        private void PrepAddToRecord()
        {
            this.recordToBuild = string.Empty;
        }
        
        private void AddToRecord(string field, short fieldLength)
        {
            // tRecBuffer always passes -1, having padded already, so the text is appended as
            // given.
            if(fieldLength > 0)
                this.recordToBuild += field.PadRight(fieldLength);
            else
                this.recordToBuild += field;
        }
        
        private void PrepGetField(string entireRecord)
        {
            this.recordToSplit = entireRecord;
            // Position 1 corresponds to Substring index 0.
            this.nextStartField = 1;
        }
        
        private string GetField(short fieldLength)
        {
            string ret = string.Empty;
            try
            {
                // A cursor of -1 means every remaining field reads as empty.
                if(nextStartField > 0)
                {
                    if(fieldLength > 0)
                    {
                        // Throws when fewer than fieldLength characters remain or the record is
                        // null; the catch empties this field and stops all later reads.
                        ret = this.recordToSplit.Substring(this.nextStartField - 1, fieldLength);
                        // Example: after AgencyCode the cursor moves from 1 to 11, so UserID is
                        // read from index 10.
                        this.nextStartField = (Int16)(this.nextStartField + fieldLength);
                        
                        // Ending exactly at the last character marks the record used up, which is
                        // how a 159-character record leaves VarPortion empty.
                        if(this.nextStartField > this.recordToSplit.Length)
                        {
                            this.nextStartField = -1;
                        }
                    }
                    else
                    {
                        // The VarPortion path: everything from the cursor to the end, with no
                        // length limit.
                        ret = this.recordToSplit.Substring(this.nextStartField - 1);
                        this.nextStartField = -1;
                    }
                }
            }
            catch
            {
                this.nextStartField = -1;
                return string.Empty;
            }
            return ret;
        }
        
        private string GetRecord(short smallestLength)
        {
            string ret = string.Empty;
            
            // Only a record shorter than 159 is padded; one carrying VarPortion text is longer and
            // is returned whole.
            if(recordToBuild.Length < smallestLength)
            {
                if(smallestLength > 0)
                    ret = recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                else
                    ret = this.recordToBuild;
            }
            else
            {
                ret = this.recordToBuild;
            }
            return ret;
        }
        #endregion
    }
    #endregion
}
