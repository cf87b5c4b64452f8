/*
 * Holds one attachment-link record as ten string fields and converts it to and from a
 * 200-character fixed-width text line. Each field has a number, a name, a zero-based start offset
 * and a width, each given by its own switch statement, and these must stay in step. Reading
 * tRecBuffer pads every field to its width and joins the fields in field-number order. Writing
 * tRecBuffer slices the text back out in the same order, using the cursor kept in _recordToSplit
 * and _nextStartField, and routes each slice through its property setter. The setters cap each
 * value at its width and then pad or trim it, depending on AutoTrimFields.
 */
using System;
using System.Diagnostics;

namespace QuaveVik.Zalvero.Common.Objects 
{
    [Serializable]
    public class AttLinks : IDisposable, IZalveroCommonObject
    {
        #region Private Fields
        private Boolean _disposed = false;

        /// <summary>
        /// Total width of the record. It equals the sum of the ten widths in tFieldLength
        /// (2+20+32+8+4+7+8+4+7+108 = 200), so these values must change together.
        /// </summary>
        private Int16 _fixedRecordLength = 200;
        /// <summary>
        /// Number of fields the loops visit, numbered 0 to 9. Every switch below needs a case for
        /// each number below this count.
        /// </summary>
        private Int32 _fieldCount = 10;

        /// <summary>
        /// When true, setters store values trimmed instead of right-padded to their width.
        /// tRecBuffer pads again on output, so the record width does not change either way.
        /// </summary>
        private Boolean _autoTrimFields = false;

        /// <summary>
        /// Text being split by the tRecBuffer setter. It is set by PrepGetField and read only by
        /// GetField.
        /// </summary>
        private String _recordToSplit;
        /// <summary>
        /// One-based position in _recordToSplit where the next GetField starts. A value of -1 means
        /// the end was reached or a read failed, and every later field then comes back empty.
        /// </summary>
        private Int16 _nextStartField;
        /// <summary>
        /// Accumulator for the tRecBuffer getter. PrepAddToRecord resets it and AddToRecord appends
        /// to it.
        /// </summary>
        private String _recordToBuild;

        /// <summary>
        /// Backing values for the ten fields. The setters keep each one no longer than its width.
        /// </summary>
        private String _caseType = String.Empty;
        private String _caseNumber = String.Empty;
        private String _attachmentGUID = String.Empty;
        private String _createdDate = String.Empty;
        private String _createdTime = String.Empty;
        private String _createdID = String.Empty;
        private String _modifiedDate = String.Empty;
        private String _modifiedTime = String.Empty;
        private String _modifiedID = String.Empty;
        private String _filler = String.Empty;
        #endregion
        #region Public Functions/Subroutines
        public AttLinks()
            : base() 
        {
        }

        /// <summary>
        /// Only marks the object disposed; calling it again changes nothing.
        /// </summary>
        public void Dispose() 
        {     
            // Call the dispose method   
            this.Dispose(true); 

            GC.SuppressFinalize(this);     
        }

        private void Dispose(Boolean disposing) 
        {     
            // Does this object need to clean up?     
            if(!_disposed) 
            {         
            // Suppress future calls to this method         
            _disposed = true;     
            }
        }

        #region Used For Sorting
        /// <summary>
        /// Maps a field number from 0 to 9 to its name, and tFieldByName does the reverse. An
        /// unknown number trips the assertion in debug builds and returns an empty name.
        /// </summary>
        public String tFieldName(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0 : return "CaseType";
                case 1 : return "CaseNumber";
                case 2 : return "AttachmentGUID";
                case 3 : return "CreatedDate";
                case 4 : return "CreatedTime";
                case 5 : return "CreatedID";
                case 6 : return "ModifiedDate";
                case 7 : return "ModifiedTime";
                case 8 : return "ModifiedID";
                case 9 : return "Filler";
                default :
                    Debug.Assert(false, "Illegal Field Number.");
                    return String.Empty;
            }
        }

        
        /// <summary>
        /// Reverse of tFieldName. Names must match exactly, including case; an unknown name asserts
        /// in debug builds and returns -1.
        /// </summary>
        public Int16 tFieldByName(String fieldName)
        {
            switch (fieldName)
            {
                case "CaseType": return 0;
                case "CaseNumber": return 1;
                case "AttachmentGUID": return 2;
                case "CreatedDate": return 3;
                case "CreatedTime": return 4;
                case "CreatedID": return 5;
                case "ModifiedDate": return 6;
                case "ModifiedTime": return 7;
                case "ModifiedID": return 8;
                case "Filler": return 9;
                default :
                    Debug.Assert(false, "Illegal fieldName " + fieldName);
                    return -1;
            }
        }
        #endregion

        /// <summary>
        /// Zero-based offset of each field in the record. Each offset is the previous offset plus
        /// the previous width, e.g. CreatedDate at 54 = AttachmentGUID's 22 + 32. GetField moves
        /// its own cursor by the widths, so this table must agree with tFieldLength.
        /// </summary>
        public Int16 tFieldStartPosition(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 0;
                case 1: return 2;
                case 2: return 22;
                case 3: return 54;
                case 4: return 62;
                case 5: return 66;
                case 6: return 73;
                case 7: return 81;
                case 8: return 85;
                case 9: return 92;
                default :
                    Debug.Assert(false, "Illegal fieldNumber " + fieldNumber);
                    return 0;
            }
        }
            
        
        /// <summary>
        /// Width of each field in characters. tRecBuffer uses these widths to pad on output and to
        /// slice on input, and each property setter repeats the same number as its cap.
        /// </summary>
        public Int16 tFieldLength(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 2;
                case 1: return 20;
                case 2: return 32;
                case 3: return 8;
                case 4: return 4;
                case 5: return 7;
                case 6: return 8;
                case 7: return 4;
                case 8: return 7;
                case 9: return 108;
                default :
                    Debug.Assert(false, "Illegal fieldNumber " + fieldNumber);
                    return 0;
            }
        }


        /// <summary>
        /// Returns the stored value of a field by number, padded or trimmed as AutoTrimFields was
        /// when it was set.
        /// </summary>
        public String tGetFieldValue(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return this.CaseType;
                case 1: return this.CaseNumber;
                case 2: return this.AttachmentGUID;
                case 3: return this.CreatedDate;
                case 4: return this.CreatedTime;
                case 5: return this.CreatedID;
                case 6: return this.ModifiedDate;
                case 7: return this.ModifiedTime;
                case 8: return this.ModifiedID;
                case 9: return this.Filler;
                default :
                    Debug.Assert(false, "Illegal fieldNumber " + fieldNumber);
                    return String.Empty;
            }
        }

        
        /// <summary>
        /// Assigns through the property setter, so the value is capped and padded or trimmed
        /// exactly as a direct property assignment would be. A null value throws in that setter
        /// when it reads value.Length.
        /// </summary>
        public void tSetFieldValue(Int16 fieldNumber, String fieldValue)
        {
            switch (fieldNumber)
            {
                case 0: this.CaseType = fieldValue; break;
                case 1: this.CaseNumber = fieldValue; break;
                case 2: this.AttachmentGUID = fieldValue; break;
                case 3: this.CreatedDate = fieldValue; break;
                case 4: this.CreatedTime = fieldValue; break;
                case 5: this.CreatedID = fieldValue; break;
                case 6: this.ModifiedDate = fieldValue; break;
                case 7: this.ModifiedTime = fieldValue; break;
                case 8: this.ModifiedID = fieldValue; break;
                case 9: this.Filler = fieldValue; break;
                default :
                    Debug.Assert(false, "Illegal fieldNumber " + fieldNumber);
                    break;
            }
        }

        
        /// <summary>
        /// Blanks every field through its setter. With AutoTrimFields off, each field becomes
        /// spaces of its full width; with it on, each becomes an empty string.
        /// </summary>
        public void tClearRec()
        {
            for (Int16 loopControl = 0; loopControl <= this.tFieldCount - 1; loopControl++)
            {
                this.tSetFieldValue(loopControl, String.Empty);
            }
        }

        /// <summary>
        /// Copies another record by reading its tRecBuffer text and parsing it into this one, so
        /// this object's AutoTrimFields governs the result, not the source's. A null source, a type
        /// with a different simple name, or any exception during the read clears this record
        /// instead.
        /// </summary>
        public void tClone(Object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Compares only the simple type name, without the namespace.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // Reflection looks up the tRecBuffer property on this type and reads it
                        // from the source object.
                        this.tRecBuffer = (String)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        this.tRecBuffer = String.Empty;
                    }
                }   
                else
                {
                    this.tRecBuffer = String.Empty;
                }
            }
            catch
            {
                // Assigning an empty buffer makes the first GetField fail, so every field is
                // cleared through its setter.
                this.tRecBuffer = String.Empty;
            }
        }
        #endregion
        #region Public Properties

        public Boolean AutoTrimFields
        {
            get
            {
                return _autoTrimFields;
            }
            set
            {
                // The flag is set first, then the record is rendered and parsed again so that
                // every stored value passes back through its setter under the new rule. Example:
                // CaseNumber "123" is held as "123" plus 17 spaces; turning trimming on renders it
                // padded, reads the 20 characters back and stores "123".
                _autoTrimFields = value;

                //if toggling the flag, recalculate the string with the new concept is trimspace
                this.tRecBuffer = this.tRecBuffer;
            }
        }

        public Int32 tFieldCount
        {
            get
            {
                return _fieldCount;
            }
        }
        
        /// <summary>
        /// Minimum length of the text the tRecBuffer getter returns.
        /// </summary>
        public Int16 tFixedRecLen
        {
            get
            {
                return _fixedRecordLength;
            }
        }
        
        public String tRecBuffer
        {
            get
            {
                // The getter rebuilds the whole line from the current field values every time it
                // is read.
                this.PrepAddToRecord();
                for (Int16 loopControl = 0; loopControl <= this.tFieldCount - 1; loopControl++)
                {
                    // Variable length field(s) need to be added last and without padding
                    if (this.tFieldName(loopControl) != "VarPortion")
                    {
                        // No value exceeds its width, so padding yields exactly that width, and
                        // trimmed values get their trailing spaces back here. Passing -1 tells
                        // AddToRecord not to pad a second time.
                        this.AddToRecord(this.tGetFieldValue(loopControl).PadRight(this.tFieldLength(loopControl)), -1);
                    }
                    else if (this.tFieldName(loopControl) == "VarPortion")
                    {
                        this.AddToRecord(this.tGetFieldValue(loopControl), -1);
                    }
                }
                // The ten widths already sum to 200, so GetRecord returns the text unchanged
                // unless it comes out shorter.
                return this.GetRecord(this.tFixedRecLen);
            }
            set
            {
                // The setter resets the cursor, then reads each field in order. A field that does
                // not fit in the text comes back empty, and so does every field after it. Example:
                // a 50-character line fills CaseType (characters 0–1) and CaseNumber (2–21), but
                // AttachmentGUID needs 22–53, so it and all later fields are set empty and then
                // padded or trimmed by their setters. Characters after position 200 are ignored.
                this.PrepGetField(value);
                for (Int16 loopControl = 0; loopControl <= this.tFieldCount - 1; loopControl++)
                {
                    // Variable length field(s) need to be added last and without padding
                    if (this.tFieldName(loopControl) != "VarPortion")
                    {
                        this.tSetFieldValue(loopControl, GetField(this.tFieldLength(loopControl)));
                    }
                    else if (this.tFieldName(loopControl) == "VarPortion")
                    {
                        this.tSetFieldValue(loopControl, this.GetField(-1));
                    }
                }
            }
        }
        
        
        public String CaseType
        {
            get
            {
                return _caseType;
            }
            set
            {
                // A longer value is cut to the width as it is, with no trimming even when
                // AutoTrimFields is on; e.g. " AB" becomes " A". Shorter or equal values go
                // through GetAutoTrimmedField.
                if (value.Length > 2)
                {
                    _caseType = value.Substring(0, 2);
                }
                else
                {
                    _caseType = GetAutoTrimmedField(value, 2);
                }            
            }
        }

        
        public String CaseNumber
        {
            get
            {
                return _caseNumber;
            }
            set
            {
                // Same cap-then-pad-or-trim rule as CaseType, with a width of 20.
                if (value.Length > 20)
                {
                    _caseNumber = value.Substring(0, 20);
                }
                else
                {
                    _caseNumber = GetAutoTrimmedField(value, 20);
                }            
            }
        }

        
        public String AttachmentGUID
        {
            get
            {
                return _attachmentGUID;
            }
            set
            {
                if (value.Length > 32)
                {
                    _attachmentGUID = value.Substring(0, 32);
                }
                else
                {
                    _attachmentGUID = GetAutoTrimmedField(value, 32);
                }            
            }
        }

        
        public String CreatedDate
        {
            get
            {
                return _createdDate;
            }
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

        
        public String CreatedTime
        {
            get
            {
                return _createdTime;
            }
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

        
        public String CreatedID
        {
            get
            {
                return _createdID;
            }
            set
            {
                if (value.Length > 7)
                {
                    _createdID = value.Substring(0, 7);
                }
                else
                {
                    _createdID = GetAutoTrimmedField(value, 7);
                }            
            }
        }

        
        public String ModifiedDate
        {
            get
            {
                return _modifiedDate;
            }
            set
            {
                if (value.Length > 8)
                {
                    _modifiedDate = value.Substring(0, 8);
                }
                else
                {
                    _modifiedDate = GetAutoTrimmedField(value, 8);
                }            
            }
        }

        
        public String ModifiedTime
        {
            get
            {
                return _modifiedTime;
            }
            set
            {
                if (value.Length > 4)
                {
                    _modifiedTime = value.Substring(0, 4);
                }
                else
                {
                    _modifiedTime = GetAutoTrimmedField(value, 4);
                }            
            }
        }

        
        public String ModifiedID
        {
            get
            {
                return _modifiedID;
            }
            set
            {
                if (value.Length > 7)
                {
                    _modifiedID = value.Substring(0, 7);
                }
                else
                {
                    _modifiedID = GetAutoTrimmedField(value, 7);
                }            
            }
        }

        
        public String Filler
        {
            get
            {
                return _filler;
            }
            set
            {
                // The width of 108 takes the rest of the 200-character record after ModifiedID
                // ends at offset 92.
                if (value.Length > 108)
                {
                    _filler = value.Substring(0, 108);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 108);
                }            
            }
        }

        #endregion
        #region Private Functions/Subroutines
        /// <summary>
        /// Called only with values no longer than fieldLength. Trimming removes whitespace at both
        /// ends; otherwise the value is right-padded with spaces, so an empty value becomes
        /// fieldLength spaces.
        /// </summary>
        private String GetAutoTrimmedField(String fieldValue, Int16 fieldLength)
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
            _recordToBuild = String.Empty;
        }

        /// <summary>
        /// A positive fieldLength pads the field before appending it; zero or a negative length
        /// appends it as given.
        /// </summary>
        private void AddToRecord(String field, Int16 fieldLength)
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

        /// <summary>
        /// Must run before the first GetField. The cursor starts at 1 because it is one-based.
        /// </summary>
        private void PrepGetField(String entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next fieldLength characters and moves the cursor forward. With a
        /// non-positive length it returns the rest of the text instead. Once the cursor is -1 it
        /// returns empty without reading.
        /// </summary>
        private String GetField(Int16 fieldLength)
        {
            String returnField = String.Empty;
            try
            {
               
                if (_nextStartField > 0) //a dot net string position of -1 is invalid, don't let it come through.
                {
                    if (fieldLength > 0)
                    {
                        // Subtracting 1 turns the one-based cursor into the zero-based index that
                        // Substring expects.
                        returnField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // Passing the last character closes the cursor. For a 200-character line
                        // the cursor reaches 201 after Filler and becomes -1.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        returnField = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1; //end of record reached, do not allow more fields to be extracted
                    }
                }
            }
            catch
            {
                // A slice past the end of the text, or a null record, throws. Closing the cursor
                // makes later fields come back empty instead of being read from a wrong offset.
                _nextStartField = -1;
                return String.Empty;
            }
            return returnField;
        }

        /// <summary>
        /// Pads a shorter text with spaces to exactly smallestLength. Text of that length or
        /// longer, or a non-positive smallestLength, is returned unchanged.
        /// </summary>
        private String GetRecord(Int16 smallestLength)
        {
            String returnString = String.Empty;
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    returnString = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    returnString = _recordToBuild;
                }
            }
            else
            {
                returnString = _recordToBuild;
            }
            return returnString;
        }
        #endregion
    }
}
