namespace QuaveVik.Zalvero.Common.Objects
{
    using System;

    #region LapSetsDmxString
    /// <summary>
    /// Holds one 84-character message-switch terminal settings record as four fixed fields.
    /// tRecBuffer walks fields 0 to 3 in order, so the numbering in every switch must follow the
    /// record.
    /// </summary>
    [Serializable]
    public class LapSetsDmxString: System.IDisposable, QuaveVik.Zalvero.Common.Objects.IZalveroCommonObject
    {
        #region Class Variables
        private bool _disposed;
        private bool _autoTrimFields;
        /// <summary>
        /// The scratch state here is shared by every build and split on this object, so one object
        /// handles one build or split at a time.
        /// </summary>
        private string recordToSplit;
        private Int16 nextStartField;
        private string recordToBuild;
        /// <summary>
        /// 25 + 25 + 25 + 9 = 84. Change it together with tFieldLength.
        /// </summary>
        private Int16 _fixedRecordLength = 84;
        /// <summary>
        /// Must match the number of cases in the field switches.
        /// </summary>
        private int _fieldCount = 4;
        private string _dmx_Term_Ori = string.Empty;
        private string _dmx_Term_Name = string.Empty;
        private string _dmx_CAD_Dest = string.Empty;
        private string _dmx_Max_Size = string.Empty;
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
                // Round trip so every field passes its setter again under the new mode. Trimming
                // strips blanks from both ends, so a right-aligned value comes back left-aligned
                // in the rebuilt record.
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
                    // No field here is named VarPortion, so every value is padded to its field
                    // length.
                    if(tFieldName(i) != "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    }
                    else
                    {
                        AddToRecord(tGetFieldValue(i), -1);
                    }
                }
                // Pads to 84 if shorter; a longer string is never cut.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // A field that runs past the end of value comes back empty, and so do all later
                // ones. For example, a 60-character record fills Dmx_Term_Ori and Dmx_Term_Name
                // and leaves the rest empty. A null or empty value clears every field.
                PrepGetField(value);
                for(Int16 i = 0; i <= tFieldCount - 1; i++)
                {
                    if(tFieldName(i) != "VarPortion")
                    {
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    }
                    else
                    {
                        tSetFieldValue(i, GetField(-1));
                    }
                }
            }
        }
        
        public string Dmx_Term_Ori
        {
            get
            {
                return _dmx_Term_Ori;
            }
            set
            {
                // A value longer than 25 is cut and not trimmed; a shorter one is trimmed or
                // padded to 25. A null value throws. Each setter's length must equal its
                // tFieldLength.
                if(value.Length > 25)
                    _dmx_Term_Ori = value.Substring(0, 25);
                else
                    _dmx_Term_Ori = GetAutoTrimmedField(value, 25);
            }
        }
        
        public string Dmx_Term_Name
        {
            get
            {
                return _dmx_Term_Name;
            }
            set
            {
                if(value.Length > 25)
                    _dmx_Term_Name = value.Substring(0, 25);
                else
                    _dmx_Term_Name = GetAutoTrimmedField(value, 25);
            }
        }
        
        public string Dmx_CAD_Dest
        {
            get
            {
                return _dmx_CAD_Dest;
            }
            set
            {
                if(value.Length > 25)
                    _dmx_CAD_Dest = value.Substring(0, 25);
                else
                    _dmx_CAD_Dest = GetAutoTrimmedField(value, 25);
            }
        }
        
        public string Dmx_Max_Size
        {
            get
            {
                return _dmx_Max_Size;
            }
            set
            {
                if(value.Length > 9)
                    _dmx_Max_Size = value.Substring(0, 9);
                else
                    _dmx_Max_Size = GetAutoTrimmedField(value, 9);
            }
        }
        #endregion
        
        #region Constructors
        /// <summary>
        /// Empty constructor of LapSetsDmxString
        /// </summary>
        public LapSetsDmxString()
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
            System.GC.SuppressFinalize(this);
        }
        
        /// <summary>
        /// Method is used to cleanup any open resources
        /// </summary>
        /// <param name="disposing">True to cleanup managed resources</param>
        private void Dispose(bool disposing)
        {
            // Only marks the object; it holds nothing to release.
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
            switch(fieldNumber)
            {
                case 0:
                    return "Dmx_Term_Ori";
                case 1:
                    return "Dmx_Term_Name";
                case 2:
                    return "Dmx_CAD_Dest";
                case 3:
                    return "Dmx_Max_Size";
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
            // The match is exact and case-sensitive; an unknown name gives -1.
            switch(fieldName)
            {
                case "Dmx_Term_Ori":
                    return 0;
                case "Dmx_Term_Name":
                    return 1;
                case "Dmx_CAD_Dest":
                    return 2;
                case "Dmx_Max_Size":
                    return 3;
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
            // These are zero-based offsets, each the previous start plus 25, and tRecBuffer does
            // not read them. An unknown number gives 0, the same as field 0.
            switch(fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 25;
                case 2:
                    return 50;
                case 3:
                    return 75;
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
            switch(fieldNumber)
            {
                case 0:
                    return 25;
                case 1:
                    return 25;
                case 2:
                    return 25;
                case 3:
                    return 9;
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
            switch(fieldNumber)
            {
                case 0:
                    return this.Dmx_Term_Ori;
                case 1:
                    return this.Dmx_Term_Name;
                case 2:
                    return this.Dmx_CAD_Dest;
                case 3:
                    return this.Dmx_Max_Size;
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
            // Numbers outside 0 to 3 are ignored.
            switch(fieldNumber)
            {
                case 0:
                    this.Dmx_Term_Ori = fieldValue;
                    break;
                case 1:
                    this.Dmx_Term_Name = fieldValue;
                    break;
                case 2:
                    this.Dmx_CAD_Dest = fieldValue;
                    break;
                case 3:
                    this.Dmx_Max_Size = fieldValue;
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
            // Cleared fields hold blanks of their length, or empty strings with AutoTrimFields on.
            for(Int16 i = 0; i <= tFieldCount - 1; i++)
            {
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
                if(sourceRecObj != null)
                {
                    // Only the simple type name is compared. A same-named type from elsewhere
                    // passes, then the property read throws, and the catch clears the record.
                    if(sourceRecObj.GetType().Name == this.GetType().Name)
                    {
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
        private System.String GetAutoTrimmedField(System.String fieldValue, System.Int16 fieldLength)
        {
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
            if(fieldLength > 0)
                this.recordToBuild += field.PadRight(fieldLength);
            else
                this.recordToBuild += field;
        }
        
        private void PrepGetField(string entireRecord)
        {
            this.recordToSplit = entireRecord;
            // The cursor is 1-based; GetField subtracts 1 before each Substring.
            this.nextStartField = 1;
        }
        
        private string GetField(short fieldLength)
        {
            string ret = string.Empty;
            try
            {
                if(nextStartField > 0)
                {
                    if(fieldLength > 0)
                    {
                        // Throws when the field runs past the end, and the catch returns empty for
                        // this field and all later ones.
                        ret = this.recordToSplit.Substring(this.nextStartField - 1, fieldLength);
                        this.nextStartField = (Int16)(this.nextStartField + fieldLength);
                        
                        // With an 84-character record the cursor reaches 85 after Dmx_Max_Size.
                        if(this.nextStartField > this.recordToSplit.Length)
                        {
                            this.nextStartField = -1;
                        }
                    }
                    else
                    {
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
            
            // Only pads. A record at or past smallestLength is returned as built.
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
