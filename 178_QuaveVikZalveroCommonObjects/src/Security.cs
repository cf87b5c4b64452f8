/*
 * Represents a fixed-width 404-character record of 12 text fields, with widths from 1 to 300
 * characters, and converts between the flat string and the individual field values. Each property
 * setter cuts or normalizes its value to the field's width. Index-based members map field numbers
 * 0 to 11 onto those properties, and tRecBuffer builds the string by padding each value in field
 * order and parses it by slicing the same widths in order. The members follow the same contract as
 * SecStString; only the field table differs.
 */
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
    [System.Serializable()]
    public class Security : System.IDisposable, IZalveroCommonObject
    {
        
        //Private Member Declarations.
        private System.Boolean _disposed;

        /// <summary>
        /// 404 is the sum of the twelve widths in tFieldLength (7+1+25+300+8+4+7+2+3+10+23+14), and
        /// the tRecBuffer getter pads its output up to it.
        /// </summary>
        private System.Int16 _fixedRecordLength = 404;
        /// <summary>
        /// Must agree with the cases numbered 0 to 11 in each index-based switch.
        /// </summary>
        private System.Int32 _fieldCount = 12;

        /// <summary>
        /// Backing strings start empty, so a fresh record serializes as 404 spaces. After any
        /// setter, each holds no more than its width.
        /// </summary>
        private System.String _iD = string.Empty;
        private System.String _sysType = string.Empty;
        private System.String _passWord = string.Empty;
        /// <summary>
        /// The widest field at 300 characters, the same width as a SecStString record.
        /// </summary>
        private System.String _secString = string.Empty;
        private System.String _modifiedDate = string.Empty;
        private System.String _modifiedTime = string.Empty;
        private System.String _modifiedID = string.Empty;
        private System.String _template = string.Empty;
        private System.String _modifiedInSystem = string.Empty;
        private System.String _securityID = string.Empty;
        private System.String _securityUID = string.Empty;
        private System.String _filler = string.Empty;


        //Public Method Declarations.
        public void Dispose()
        {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            // Only the flag is set; nothing else is released, and repeated calls change nothing
            // more.
            if (!(this._disposed))
            {
                this._disposed = true;
            }
        }


        //IZalveroCommonObject Public Methods and Properties.
        public System.String tFieldName(System.Int16 fieldNumber)
        {
            // Field names equal the property names, so tFieldByName(tFieldName(n)) returns n for 0
            // to 11. Other numbers give an empty name.
            switch (fieldNumber)
            {
                case 0: return "ID";
                case 1: return "SysType";
                case 2: return "PassWord";
                case 3: return "SecString";
                case 4: return "ModifiedDate";
                case 5: return "ModifiedTime";
                case 6: return "ModifiedID";
                case 7: return "Template";
                case 8: return "ModifiedInSystem";
                case 9: return "SecurityID";
                case 10: return "SecurityUID";
                case 11: return "Filler";
                
                default: return System.String.Empty;
            }
        }
        
        public System.Int16 tFieldByName(System.String fieldName)
        {
            // Unknown names, or names differing only in case, return -1.
            switch (fieldName)
            {
                case "ID": return 0;
                case "SysType": return 1;
                case "PassWord": return 2;
                case "SecString": return 3;
                case "ModifiedDate": return 4;
                case "ModifiedTime": return 5;
                case "ModifiedID": return 6;
                case "Template": return 7;
                case "ModifiedInSystem": return 8;
                case "SecurityID": return 9;
                case "SecurityUID": return 10;
                case "Filler": return 11;
                
                default: return -1;
            }
        }
        
        public System.Int16 tFieldStartPosition(System.Int16 fieldNumber)
        {
            // Zero-based offsets, each equal to the previous offset plus the previous width:
            // SecString starts at 33 = 8 + 25, and Filler at 390 = 367 + 23. tRecBuffer does not
            // read this table; it derives positions by consuming widths in order, so offsets and
            // widths must be edited together.
            switch (fieldNumber)
            {
                case 0: return 0;
                case 1: return 7;
                case 2: return 8;
                case 3: return 33;
                case 4: return 333;
                case 5: return 341;
                case 6: return 345;
                case 7: return 352;
                case 8: return 354;
                case 9: return 357;
                case 10: return 367;
                case 11: return 390;
                
                default: return 0;
            }
        }
        
        public System.Int16 tFieldLength(System.Int16 fieldNumber)
        {  
            // These widths drive padding on output and slicing on input. Each must also match the
            // limit written into its property setter, for example 25 for PassWord and 300 for
            // SecString.
            switch (fieldNumber)
            {
                case 0: return 7;
                case 1: return 1;
                case 2: return 25;
                case 3: return 300;
                case 4: return 8;
                case 5: return 4;
                case 6: return 7;
                case 7: return 2;
                case 8: return 3;
                case 9: return 10;
                case 10: return 23;
                case 11: return 14;
                
                default: return 0;
            }
        }
        
        /// <summary>
        /// Returns the stored value, padded or trimmed as the AutoTrimFields mode left it.
        /// </summary>
        public System.String tGetFieldValue(System.Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return this.ID;
                case 1: return this.SysType;
                case 2: return this.PassWord;
                case 3: return this.SecString;
                case 4: return this.ModifiedDate;
                case 5: return this.ModifiedTime;
                case 6: return this.ModifiedID;
                case 7: return this.Template;
                case 8: return this.ModifiedInSystem;
                case 9: return this.SecurityID;
                case 10: return this.SecurityUID;
                case 11: return this.Filler;
                
                default: return System.String.Empty;
            }
        }
        
        /// <summary>
        /// An unknown number is silently ignored; a null value throws in the setter.
        /// </summary>
        public void tSetFieldValue(System.Int16 fieldNumber, System.String fieldValue)
        {
            switch (fieldNumber)
            {
                case 0: this.ID = fieldValue; break;
                case 1: this.SysType = fieldValue; break;
                case 2: this.PassWord = fieldValue; break;
                case 3: this.SecString = fieldValue; break;
                case 4: this.ModifiedDate = fieldValue; break;
                case 5: this.ModifiedTime = fieldValue; break;
                case 6: this.ModifiedID = fieldValue; break;
                case 7: this.Template = fieldValue; break;
                case 8: this.ModifiedInSystem = fieldValue; break;
                case 9: this.SecurityID = fieldValue; break;
                case 10: this.SecurityUID = fieldValue; break;
                case 11: this.Filler = fieldValue; break;
            }
        }
        
        public void tClearRec()
        {
            // With AutoTrimFields false, every field becomes spaces of its width, so tRecBuffer
            // then yields 404 spaces.
            for (System.Int16 i = 0; i <= this.tFieldCount - 1; i++)
            {
                this.tSetFieldValue(i, System.String.Empty);
            }
        }
        
        public void tClone(object sourceRecObj)
        {
            try
            {
                // Copying goes through the source's flat record, read by reflection. Any exception
                // from that read, or a null or differently named source, leaves this record blank
                // instead of keeping its old values.
                if (sourceRecObj != null && (sourceRecObj.GetType().Name == this.GetType().Name))
                {
                    this.tRecBuffer = (string)(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
                }
                else
                {
                    this.tRecBuffer = System.String.Empty;
                }
            }
            catch
            {
                this.tRecBuffer = System.String.Empty;
            }
        }
        
        public System.Int32 tFieldCount
        {
            get { return this._fieldCount; }
        }

        public System.Int16 tFixedRecLen
        {
            get { return this._fixedRecordLength; }
        }
        
        public System.Boolean AutoTrimFields
        {
            get { return this._autoTrimFields; }
            // Example: with the flag off, ID "AB" is stored as "AB" plus five spaces. Switching
            // the flag on rebuilds the 404-character record and re-parses it, and the 7-character
            // slice "AB     " is trimmed back to "AB".
            set { this._autoTrimFields = value; this.tRecBuffer = this.tRecBuffer; }
        }

        public System.String tRecBuffer
        {
            get
            {
                //Local Member Declarations.
                System.String entireRecord = System.String.Empty;

                this.PrepAddToRecord();
                for (System.Int16 i = 0; i <= this.tFieldCount - 1; i++)
                {
                    if (this.tFieldName(i) != "VarPortion")
                    {
                        // Fields are appended in number order, each padded to its width, so
                        // PassWord always occupies offsets 8 to 32 and SecString 33 to 332.
                        this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
                    }
                    else if (this.tFieldName(i) == "VarPortion")
                    {
                        this.AddToRecord(this.tGetFieldValue(i), -1); 
                    }
                }
                
                return this.GetRecord(this.tFixedRecLen);
            }
            set
            {
                this.PrepGetField(value);
                for (System.Int16 i = 0; i <= this.tFieldCount - 1; i++)
                {
                    if (this.tFieldName(i) != "VarPortion")
                    {
                        // Example: a 40-character input fills ID (offsets 0-6), SysType (7) and
                        // PassWord (8-32). SecString needs 300 characters from offset 33, but only
                        // 7 remain, so it and every later field come back empty and are stored
                        // blank.
                        this.tSetFieldValue(i, this.GetField(this.tFieldLength(i)));
                    }
                    else if (this.tFieldName(i) == "VarPortion")
                    {
                        this.tSetFieldValue(i, this.GetField(-1)); 
                    }
                }
            }
        }

        public System.String ID
        {
            get
            {
                return this._iD;
            }
            set
            {
                // Input over 7 characters is cut to its first 7 without trimming. Shorter input is
                // padded or trimmed by GetAutoTrimmedField.
                if (value.Length > 7)
                {
                    this._iD = value.Substring(0, 7);
                }
                else
                {
                    this._iD = this.GetAutoTrimmedField(value, 7);
                }
            }
        }

        public System.String SysType
        {
            get
            {
                return this._sysType;
            }
            set
            {
                if (value.Length > 1)
                {
                    this._sysType = value.Substring(0, 1);
                }
                else
                {
                    this._sysType = this.GetAutoTrimmedField(value, 1);
                }
            }
        }

        
        public System.String PassWord
        {
            get
            {
                return this._passWord;
            }
            set
            {
                // A 30-character input keeps only its first 25 characters.
                if (value.Length > 25)
                {
                    this._passWord = value.Substring(0, 25);
                }
                else
                {
                    this._passWord = this.GetAutoTrimmedField(value, 25);
                }
            }
        }

        
        public System.String SecString
        {
            get
            {
                return this._secString;
            }
            set
            {
                // A 300-character value is kept whole; a 301-character one loses its last
                // character.
                if (value.Length > 300)
                {
                    this._secString = value.Substring(0, 300);
                }
                else
                {
                    this._secString = this.GetAutoTrimmedField(value, 300);
                }
            }
        }

        
        public System.String ModifiedDate
        {
            get
            {
                return this._modifiedDate;
            }
            set
            {
                // Eight characters at offsets 333 to 340.
                if (value.Length > 8)
                {
                    this._modifiedDate = value.Substring(0, 8);
                }
                else
                {
                    this._modifiedDate = this.GetAutoTrimmedField(value, 8);
                }
            }
        }

        
        public System.String ModifiedTime
        {
            get
            {
                return this._modifiedTime;
            }
            set
            {
                // Four characters at offsets 341 to 344.
                if (value.Length > 4)
                {
                    this._modifiedTime = value.Substring(0, 4);
                }
                else
                {
                    this._modifiedTime = this.GetAutoTrimmedField(value, 4);
                }
            }
        }

        
        public System.String ModifiedID
        {
            get
            {
                return this._modifiedID;
            }
            set
            {
                if (value.Length > 7)
                {
                    this._modifiedID = value.Substring(0, 7);
                }
                else
                {
                    this._modifiedID = this.GetAutoTrimmedField(value, 7);
                }
            }
        }

        
        public System.String Template
        {
            get
            {
                return this._template;
            }
            set
            {
                // Two characters at offsets 352 to 353.
                if (value.Length > 2)
                {
                    this._template = value.Substring(0, 2);
                }
                else
                {
                    this._template = this.GetAutoTrimmedField(value, 2);
                }
            }
        }

        
        public System.String ModifiedInSystem
        {
            get
            {
                return this._modifiedInSystem;
            }
            set
            {
                if (value.Length > 3)
                {
                    this._modifiedInSystem = value.Substring(0, 3);
                }
                else
                {
                    this._modifiedInSystem = this.GetAutoTrimmedField(value, 3);
                }
            }
        }

        
        public System.String SecurityID
        {
            get
            {
                return this._securityID;
            }
            set
            {
                if (value.Length > 10)
                {
                    this._securityID = value.Substring(0, 10);
                }
                else
                {
                    this._securityID = this.GetAutoTrimmedField(value, 10);
                }
            }
        }

        
        public System.String SecurityUID
        {
            get
            {
                return this._securityUID;
            }
            set
            {
                // 23 characters at offsets 367 to 389.
                if (value.Length > 23)
                {
                    this._securityUID = value.Substring(0, 23);
                }
                else
                {
                    this._securityUID = this.GetAutoTrimmedField(value, 23);
                }
            }
        }

        
        public System.String Filler
        {
            get
            {
                return this._filler;
            }
            set
            {
                // The last 14 characters, offsets 390 to 403, ending at tFixedRecLen.
                if (value.Length > 14)
                {
                    this._filler = value.Substring(0, 14);
                }
                else
                {
                    this._filler = this.GetAutoTrimmedField(value, 14);
                }
            }
        }
        

        //Private Method Declarations.
        private System.Boolean _autoTrimFields = false;
        /// <summary>
        /// Input and one-based cursor for a single tRecBuffer write; -1 means the input is used up.
        /// </summary>
        private System.String _recordToSplit;
        private System.Int16 _nextStartField;
        private System.String _recordToBuild;
        
        /// <summary>
        /// Trim also strips leading spaces. For ID, "  AB" is stored as "AB" when the flag is on,
        /// but as "  AB   " (padded to 7) when it is off.
        /// </summary>
        private System.String GetAutoTrimmedField(System.String fieldValue, System.Int16 fieldLength)
        {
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
            this._recordToBuild = System.String.Empty;
        }
        
        private void AddToRecord(System.String field, System.Int16 fieldLength)
        {
            // tRecBuffer passes -1 here, so each already-padded piece is appended unchanged.
            if (fieldLength > 0)
            {
                this._recordToBuild += field.PadRight(fieldLength);
            }
            else
            {
                this._recordToBuild += field;
            }
        }
        
        private void PrepGetField(System.String entireRecord)
        {
            this._recordToSplit = entireRecord;
            this._nextStartField = 1;
        }
        
        private System.String GetField(System.Int16 fieldLength)
        {
            System.String field = System.String.Empty;
            try
            {
                if (this._nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // On a full 404-character record, Filler starts with the cursor at 391 and
                        // reads 14 characters. The cursor then reaches 405, past the end, so it is
                        // set to -1.
                        field = this._recordToSplit.Substring(this._nextStartField - 1, fieldLength);
                        this._nextStartField = (System.Int16)(this._nextStartField + fieldLength);
                        if (this._nextStartField > this._recordToSplit.Length)
                        {
                            this._nextStartField = -1;
                        }
                    }
                    else
                    {
                        field = this._recordToSplit.Substring(this._nextStartField - 1);
                        this._nextStartField = -1;
                    }
                }
            }
            catch
            {
                // A field that would run past the end comes back empty, and so does every field
                // after it.
                this._nextStartField = -1;
                return System.String.Empty;
            }
            return field;
        }
        
        private System.String GetRecord(System.Int16 smallestLength)
        {
            System.String entireRecord = System.String.Empty;
            
            // Only pads to 404; a longer built string is not cut.
            if (this._recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    entireRecord = this._recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    entireRecord = this._recordToBuild;
                }
            }
            else
            {
                entireRecord = this._recordToBuild;
            }
            
            return entireRecord;
        }
    }
}
