/*
 * Converts between a 400-character fixed-width text record and 23 string properties. Four parallel
 * switch tables give each index from 0 to 22 a name, a zero-based start offset, a width and its
 * property. tRecBuffer ties them together: reading it pads each property to its width and
 * concatenates them in index order, and assigning it slices the string into consecutive pieces of
 * those widths and hands each to its property setter. The setters cut over-long values to the
 * width and pad shorter ones, or trim them when AutoTrimFields is on. tClearRec and tClone work by
 * pushing values through those same setters or through a buffer assignment.
 */
using System;
using System.ComponentModel;

using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Fields begin as empty strings rather than spaces. The built record still comes out at 400
    /// characters because tRecBuffer pads each one.
    /// </summary>
    [Serializable]
    public class CADImage : IDisposable, IZalveroCommonObject
    {   
        private bool disposed               = false;     
        /// <summary>
        /// Sum of the 23 widths, 32+15+21+14+40+1+2+45+32+1+1+1+8+4+2+8+4+7+8+4+7+1+142 = 400, so a
        /// built record fills it exactly.
        /// </summary>
        private short _fixedRecordLength    = 400;
        /// <summary>
        /// Number of indexes served by each switch table and walked by tClearRec and tRecBuffer.
        /// Adding a field means raising this count and extending every table and the offsets.
        /// </summary>
        private int _fieldCount             = 23;
        /// <summary>
        /// When true, setters store fitting values trimmed instead of padded.
        /// </summary>
        private bool _autoTrimFields        = false;
		
		private string _cLQSessionID        = string.Empty;
		private string _callNumber          = string.Empty;
		private string _callParty           = string.Empty;
		private string _phoneNumber         = string.Empty;
		private string _fileName            = string.Empty;
		private string _imageType           = string.Empty;
		private string _recType             = string.Empty;
		private string _description         = string.Empty;
		private string _imageID             = string.Empty;
		private string _privateYN           = string.Empty;
		private string _activeYN            = string.Empty;
		private string _sensitiveYN         = string.Empty;
		private string _receivedDate        = string.Empty;
		private string _receivedTime        = string.Empty;
		private string _receivedSecond      = string.Empty;
		private string _createdDate         = string.Empty;
		private string _createdTime         = string.Empty;
		private string _createdID           = string.Empty;
		private string _modifiedDate        = string.Empty;
		private string _modifiedTime        = string.Empty;
		private string _modifiedID          = string.Empty;
		private string _dMVSourceYN         = string.Empty;
		private string _filler              = string.Empty;
		
        /// <summary>
        /// Input string that the tRecBuffer setter slices.
        /// </summary>
        private string _recordToSplit       = string.Empty;
        /// <summary>
        /// One-based read position for GetField; -1 marks the input as used up, after which reads
        /// return empty strings.
        /// </summary>
        private short _nextStartField       = 1; 
        /// <summary>
        /// Output that the tRecBuffer getter builds field by field.
        /// </summary>
        private string _recordToBuild       = string.Empty;
      
        public CADImage()
        {
        }
        
        /// <summary>
        /// Marks the instance disposed and suppresses finalization; no field is released or
        /// cleared.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the first call changes the flag, and disposing is not read.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                this.disposed = true;
            }
        }

        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                // Reassigning the buffer to itself re-parses the current values under the new
                // mode. Example: with trimming switched on, a Description stored as "Front view"
                // plus 35 spaces comes back as "Front view". Switched off again, it is padded back
                // to 45. Because the getter pads, Description still occupies offsets 125 to 169 in
                // the record either way.
                tRecBuffer = tRecBuffer;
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
        /// Index-to-name table matching the property names; an unknown index yields an empty
        /// string.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return "CLQSessionID";
                case 1: return "CallNumber";
                case 2: return "CallParty";
                case 3: return "PhoneNumber";
                case 4: return "FileName";
                case 5: return "ImageType";
                case 6: return "RecType";
                case 7: return "Description";
                case 8: return "ImageID";
                case 9: return "PrivateYN";
                case 10: return "ActiveYN";
                case 11: return "SensitiveYN";
                case 12: return "ReceivedDate";
                case 13: return "ReceivedTime";
                case 14: return "ReceivedSecond";
                case 15: return "CreatedDate";
                case 16: return "CreatedTime";
                case 17: return "CreatedID";
                case 18: return "ModifiedDate";
                case 19: return "ModifiedTime";
                case 20: return "ModifiedID";
                case 21: return "DMVSourceYN";
                case 22: return "Filler";
                default: return string.Empty;
            }
        }
        
        /// <summary>
        /// Inverse of tFieldName. String switch cases compare exactly, so the case must match. An
        /// unknown name, including null, gives -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "CLQSessionID": return 0;
                case "CallNumber": return 1;
                case "CallParty": return 2;
                case "PhoneNumber": return 3;
                case "FileName": return 4;
                case "ImageType": return 5;
                case "RecType": return 6;
                case "Description": return 7;
                case "ImageID": return 8;
                case "PrivateYN": return 9;
                case "ActiveYN": return 10;
                case "SensitiveYN": return 11;
                case "ReceivedDate": return 12;
                case "ReceivedTime": return 13;
                case "ReceivedSecond": return 14;
                case "CreatedDate": return 15;
                case "CreatedTime": return 16;
                case "CreatedID": return 17;
                case "ModifiedDate": return 18;
                case "ModifiedTime": return 19;
                case "ModifiedID": return 20;
                case "DMVSourceYN": return 21;
                case "Filler": return 22;
                default: return -1;
            }
        }

        /// <summary>
        /// Zero-based offsets equal to the running total of earlier widths. DMVSourceYN sits at 250
        /// + 7 = 257 after ModifiedID, and Filler starts at 258 and runs 142 characters to end at
        /// 400. The parser does not consult this table, so it must be kept consistent with
        /// tFieldLength by hand. An unknown index returns 0, the same as CLQSessionID.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 0;
                case 1: return 32;
                case 2: return 47;
                case 3: return 68;
                case 4: return 82;
                case 5: return 122;
                case 6: return 123;
                case 7: return 125;
                case 8: return 170;
                case 9: return 202;
                case 10: return 203;
                case 11: return 204;
                case 12: return 205;
                case 13: return 213;
                case 14: return 217;
                case 15: return 219;
                case 16: return 227;
                case 17: return 231;
                case 18: return 238;
                case 19: return 246;
                case 20: return 250;
                case 21: return 257;
                case 22: return 258;
                default: return 0;
            }
        }

        /// <summary>
        /// Widths read by tRecBuffer for both building and slicing, with each property setter
        /// holding the same number as a literal. Five fields are one character wide: ImageType,
        /// PrivateYN, ActiveYN, SensitiveYN and DMVSourceYN. An unknown index returns 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 32;
                case 1: return 15;
                case 2: return 21;
                case 3: return 14;
                case 4: return 40;
                case 5: return 1;
                case 6: return 2;
                case 7: return 45;
                case 8: return 32;
                case 9: return 1;
                case 10: return 1;
                case 11: return 1;
                case 12: return 8;
                case 13: return 4;
                case 14: return 2;
                case 15: return 8;
                case 16: return 4;
                case 17: return 7;
                case 18: return 8;
                case 19: return 4;
                case 20: return 7;
                case 21: return 1;
                case 22: return 142;
                default: return 0;
            }
        }

        /// <summary>
        /// Returns the stored value, which is shorter than its width if trimming is on or the field
        /// was never assigned; unknown indexes give an empty string.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return CLQSessionID;
                case 1: return CallNumber;
                case 2: return CallParty;
                case 3: return PhoneNumber;
                case 4: return FileName;
                case 5: return ImageType;
                case 6: return RecType;
                case 7: return Description;
                case 8: return ImageID;
                case 9: return PrivateYN;
                case 10: return ActiveYN;
                case 11: return SensitiveYN;
                case 12: return ReceivedDate;
                case 13: return ReceivedTime;
                case 14: return ReceivedSecond;
                case 15: return CreatedDate;
                case 16: return CreatedTime;
                case 17: return CreatedID;
                case 18: return ModifiedDate;
                case 19: return ModifiedTime;
                case 20: return ModifiedID;
                case 21: return DMVSourceYN;
                case 22: return Filler;
                default: return string.Empty;
            }
        }

        /// <summary>
        /// Routes through the property setter so truncation and padding apply; an unknown index
        /// does nothing. A null value throws when the setter reads its Length.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0: CLQSessionID = fieldValue; break;
                case 1: CallNumber = fieldValue; break;
                case 2: CallParty = fieldValue; break;
                case 3: PhoneNumber = fieldValue; break;
                case 4: FileName = fieldValue; break;
                case 5: ImageType = fieldValue; break;
                case 6: RecType = fieldValue; break;
                case 7: Description = fieldValue; break;
                case 8: ImageID = fieldValue; break;
                case 9: PrivateYN = fieldValue; break;
                case 10: ActiveYN = fieldValue; break;
                case 11: SensitiveYN = fieldValue; break;
                case 12: ReceivedDate = fieldValue; break;
                case 13: ReceivedTime = fieldValue; break;
                case 14: ReceivedSecond = fieldValue; break;
                case 15: CreatedDate = fieldValue; break;
                case 16: CreatedTime = fieldValue; break;
                case 17: CreatedID = fieldValue; break;
                case 18: ModifiedDate = fieldValue; break;
                case 19: ModifiedTime = fieldValue; break;
                case 20: ModifiedID = fieldValue; break;
                case 21: DMVSourceYN = fieldValue; break;
                case 22: Filler = fieldValue; break;
            }
        }

        /// <summary>
        /// Each field gets an empty string through its setter. It ends up as spaces at its width,
        /// for example 45 spaces for Description, or as an empty string with trimming on.
        /// </summary>
        public void tClearRec()
        {
            for (short loopCounter = 0; loopCounter <= tFieldCount - 1; loopCounter++)
            {
                tSetFieldValue(loopCounter, string.Empty);
            }
        }

        /// <summary>
        /// Copies by text: the source's built 400-character record is read through reflection and
        /// parsed here, so the result follows this instance's trim mode, not the source's. Types
        /// match on simple Name only. A null source, a different name or any exception parses an
        /// empty string instead, which blanks every field as tClearRec does.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Need to validate that the object types match first before getting and setting
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // The property comes from this type and is invoked on the source. If an
                        // unrelated type has the same Name, GetValue throws and the catch blanks
                        // the record.
                        tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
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
                tRecBuffer = string.Empty;
            }         
        }

        public string tRecBuffer
        {
            get
            {
                // Starting from an empty accumulator keeps repeated reads from growing the result.
                this.PrepAddToRecord();
                for (short loopCounter = 0; loopCounter <= tFieldCount - 1; loopCounter++)
                {
                    // None of the 23 names is VarPortion, so each field takes this fixed-width
                    // branch. The other branch appends a VarPortion value at its own length.
                    if (tFieldName(loopCounter) != "VarPortion")
                    {
                        // Padding here, with -1 passed on, keeps a trimmed or never-set field at
                        // full width. Without it, a trimmed ImageID would pull ImageType and every
                        // later field toward the front.
                        AddToRecord(tGetFieldValue(loopCounter).PadRight(tFieldLength(loopCounter)), -1);
                    }
                    else if (tFieldName(loopCounter) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(loopCounter), -1);
                    }
                }
                // The build is 400 characters when the widths hold, so GetRecord returns it
                // unchanged.
                return this.GetRecord(this.tFixedRecLen);
            }
            set
            {
                // Resetting the cursor to position 1 makes each assignment parse from the start of
                // the new string.
                this.PrepGetField(value);
                for (short loopCounter = 0; loopCounter <= tFieldCount - 1; loopCounter++)
                {
                    if (tFieldName(loopCounter) != "VarPortion")
                    {
                        // Slices follow the loop order, not tFieldStartPosition. Example: a
                        // 205-character input fills fields up to SensitiveYN, whose one character
                        // ends at 205, so the cursor becomes 206 and then -1. ReceivedDate and
                        // every later field then get empty strings without an exception. A
                        // 450-character input fills all 23 fields, and its last 50 characters are
                        // ignored.
                        tSetFieldValue(loopCounter, GetField(tFieldLength(loopCounter)));
                    }
                    else if (tFieldName(loopCounter) == "VarPortion")
                    {
                        tSetFieldValue(loopCounter, GetField(-1));
                    }
                }
            } 
        }       

        public string CLQSessionID
        {
            get { return _cLQSessionID; }
            set 
            {
                // Values up to 32 characters go through GetAutoTrimmedField; longer ones keep
                // their first 32 characters untrimmed. The other 22 properties follow this pattern
                // with their own widths.
                if (value.Length <= 32)
                {
                    _cLQSessionID = GetAutoTrimmedField(value, 32);
                }
                else
                {
                    _cLQSessionID = value.Substring(0, 32);
                }                                     
            }
	
        }

        public string CallNumber
        {
            get { return _callNumber; }
            set 
            {
                if (value.Length <= 15)
                {
                    _callNumber = GetAutoTrimmedField(value, 15);
                }
                else
                {
                    _callNumber = value.Substring(0, 15);
                }                                     
            }
	
        }

        public string CallParty
        {
            get { return _callParty; }
            set 
            {
                if (value.Length <= 21)
                {
                    _callParty = GetAutoTrimmedField(value, 21);
                }
                else
                {
                    _callParty = value.Substring(0, 21);
                }                                     
            }
	
        }

        public string PhoneNumber
        {
            get { return _phoneNumber; }
            set 
            {
                if (value.Length <= 14)
                {
                    _phoneNumber = GetAutoTrimmedField(value, 14);
                }
                else
                {
                    _phoneNumber = value.Substring(0, 14);
                }                                     
            }
	
        }

        public string FileName
        {
            get { return _fileName; }
            set 
            {
                if (value.Length <= 40)
                {
                    _fileName = GetAutoTrimmedField(value, 40);
                }
                else
                {
                    _fileName = value.Substring(0, 40);
                }                                     
            }
	
        }

        public string ImageType
        {
            get { return _imageType; }
            set 
            {
                // With a width of one, "YES" is cut to "Y", and an empty string becomes one space,
                // or stays empty when trimming.
                if (value.Length <= 1)
                {
                    _imageType = GetAutoTrimmedField(value, 1);
                }
                else
                {
                    _imageType = value.Substring(0, 1);
                }                                     
            }
	
        }

        public string RecType
        {
            get { return _recType; }
            set 
            {
                if (value.Length <= 2)
                {
                    _recType = GetAutoTrimmedField(value, 2);
                }
                else
                {
                    _recType = value.Substring(0, 2);
                }                                     
            }
	
        }

        public string Description
        {
            get { return _description; }
            set 
            {
                if (value.Length <= 45)
                {
                    _description = GetAutoTrimmedField(value, 45);
                }
                else
                {
                    _description = value.Substring(0, 45);
                }                                     
            }
	
        }

        public string ImageID
        {
            get { return _imageID; }
            set 
            {
                if (value.Length <= 32)
                {
                    _imageID = GetAutoTrimmedField(value, 32);
                }
                else
                {
                    _imageID = value.Substring(0, 32);
                }                                     
            }
	
        }

        public string PrivateYN
        {
            get { return _privateYN; }
            set 
            {
                // Truncation happens before any trimming is considered, so " N" is longer than 1
                // and stores a single space even with AutoTrimFields on.
                if (value.Length <= 1)
                {
                    _privateYN = GetAutoTrimmedField(value, 1);
                }
                else
                {
                    _privateYN = value.Substring(0, 1);
                }                                     
            }
	
        }

        public string ActiveYN
        {
            get { return _activeYN; }
            set 
            {
                if (value.Length <= 1)
                {
                    _activeYN = GetAutoTrimmedField(value, 1);
                }
                else
                {
                    _activeYN = value.Substring(0, 1);
                }                                     
            }
	
        }

        public string SensitiveYN
        {
            get { return _sensitiveYN; }
            set 
            {
                if (value.Length <= 1)
                {
                    _sensitiveYN = GetAutoTrimmedField(value, 1);
                }
                else
                {
                    _sensitiveYN = value.Substring(0, 1);
                }                                     
            }
	
        }

        public string ReceivedDate
        {
            get { return _receivedDate; }
            set 
            {
                if (value.Length <= 8)
                {
                    _receivedDate = GetAutoTrimmedField(value, 8);
                }
                else
                {
                    _receivedDate = value.Substring(0, 8);
                }                                     
            }
	
        }

        public string ReceivedTime
        {
            get { return _receivedTime; }
            set 
            {
                if (value.Length <= 4)
                {
                    _receivedTime = GetAutoTrimmedField(value, 4);
                }
                else
                {
                    _receivedTime = value.Substring(0, 4);
                }                                     
            }
	
        }

        public string ReceivedSecond
        {
            get { return _receivedSecond; }
            set 
            {
                if (value.Length <= 2)
                {
                    _receivedSecond = GetAutoTrimmedField(value, 2);
                }
                else
                {
                    _receivedSecond = value.Substring(0, 2);
                }                                     
            }
	
        }

        public string CreatedDate
        {
            get { return _createdDate; }
            set 
            {
                if (value.Length <= 8)
                {
                    _createdDate = GetAutoTrimmedField(value, 8);
                }
                else
                {
                    _createdDate = value.Substring(0, 8);
                }                                     
            }
	
        }

        public string CreatedTime
        {
            get { return _createdTime; }
            set 
            {
                if (value.Length <= 4)
                {
                    _createdTime = GetAutoTrimmedField(value, 4);
                }
                else
                {
                    _createdTime = value.Substring(0, 4);
                }                                     
            }
	
        }

        public string CreatedID
        {
            get { return _createdID; }
            set 
            {
                if (value.Length <= 7)
                {
                    _createdID = GetAutoTrimmedField(value, 7);
                }
                else
                {
                    _createdID = value.Substring(0, 7);
                }                                     
            }
	
        }

        public string ModifiedDate
        {
            get { return _modifiedDate; }
            set 
            {
                if (value.Length <= 8)
                {
                    _modifiedDate = GetAutoTrimmedField(value, 8);
                }
                else
                {
                    _modifiedDate = value.Substring(0, 8);
                }                                     
            }
	
        }

        public string ModifiedTime
        {
            get { return _modifiedTime; }
            set 
            {
                if (value.Length <= 4)
                {
                    _modifiedTime = GetAutoTrimmedField(value, 4);
                }
                else
                {
                    _modifiedTime = value.Substring(0, 4);
                }                                     
            }
	
        }

        public string ModifiedID
        {
            get { return _modifiedID; }
            set 
            {
                if (value.Length <= 7)
                {
                    _modifiedID = GetAutoTrimmedField(value, 7);
                }
                else
                {
                    _modifiedID = value.Substring(0, 7);
                }                                     
            }
	
        }

        public string DMVSourceYN
        {
            get { return _dMVSourceYN; }
            set 
            {
                if (value.Length <= 1)
                {
                    _dMVSourceYN = GetAutoTrimmedField(value, 1);
                }
                else
                {
                    _dMVSourceYN = value.Substring(0, 1);
                }                                     
            }
	
        }

        public string Filler
        {
            get { return _filler; }
            set 
            {
                // Filler closes the record at offsets 258 to 399; a value up to 142 characters is
                // padded or trimmed like the others.
                if (value.Length <= 142)
                {
                    _filler = GetAutoTrimmedField(value, 142);
                }
                else
                {
                    _filler = value.Substring(0, 142);
                }                                     
            }
	
        }


        /// <summary>
        /// Trim removes leading as well as trailing spaces. The record keeps its layout only
        /// because tRecBuffer pads each value again when building.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields)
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
        /// A positive fieldLength pads the piece; tRecBuffer passes -1 after padding itself, so the
        /// piece is appended as given.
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
        /// Returns the next fieldLength characters and advances the cursor, or the rest of the
        /// input when fieldLength is zero or less. Once the cursor is -1, calls return an empty
        /// string without reading.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string retVal = string.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        retVal = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // After Filler the cursor on a 400-character input is 401, past the end,
                        // so it becomes -1.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        retVal = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch (Exception)
            {
                // A slice past the end or a null input lands here. The current field comes back
                // empty, and the stopped cursor empties every later field.
                _nextStartField = -1;
                return string.Empty;      
            }
            return retVal;
        }

        /// <summary>
        /// Pads a shorter record to exactly smallestLength; a record at or above it is returned as
        /// built.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string retVal = string.Empty;
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    retVal = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    retVal = _recordToBuild;
                }                
            }
            else
            {
                retVal = _recordToBuild;
            }
            return retVal;

        }
    }
}
