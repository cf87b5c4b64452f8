/*
 * Holds one audit-log entry as twelve fixed-width string fields plus a trailing variable-length
 * VarPortion, and converts it to and from a single text line. Separate switch statements give each
 * field number its name, zero-based start offset and width. tRecBuffer uses the widths to pad and
 * join the fixed fields in number order, and to slice them back out through the cursor in
 * _recordToSplit and _nextStartField. VarPortion is appended and read unpadded after the 405 fixed
 * characters, so the line is 405 characters plus whatever VarPortion holds. Each slice is stored
 * through its property setter, which caps it and then pads or trims it according to
 * AutoTrimFields.
 */
using System;
using System.Diagnostics;

namespace QuaveVik.Zalvero.Common.Objects 
{
    [Serializable]
    public class AuditLog : IDisposable, IZalveroCommonObject
    {
        #region Private Fields
        private Boolean _disposed = false;

        /// <summary>
        /// Length of the fixed part. The twelve widths 32+7+50+1+8+4+2+3+20+175+3+100 sum to 405,
        /// which is also VarPortion's start offset, so these must change together.
        /// </summary>
        private Int16 _fixedRecordLength = 405;
        /// <summary>
        /// Twelve fixed fields plus VarPortion, numbered 0 to 12. VarPortion must stay last because
        /// it takes the rest of the record.
        /// </summary>
        private Int32 _fieldCount = 13;

        /// <summary>
        /// When true, the fixed-width setters store trimmed values instead of padded ones.
        /// VarPortion is never trimmed or padded.
        /// </summary>
        private Boolean _autoTrimFields = false;

        /// <summary>
        /// Text being split by the tRecBuffer setter. PrepGetField sets it and GetField reads it.
        /// </summary>
        private String _recordToSplit;
        /// <summary>
        /// One-based read position in _recordToSplit. A value of -1 means the end was reached or a
        /// read failed, and GetField then returns empty.
        /// </summary>
        private Int16 _nextStartField;
        /// <summary>
        /// Output accumulator for the tRecBuffer getter.
        /// </summary>
        private String _recordToBuild;

        /// <summary>
        /// Backing values. The setters keep each fixed field within its width, while _varPortion
        /// holds whatever was assigned.
        /// </summary>
        private String _auditLogID = String.Empty;
        private String _userID = String.Empty;
        private String _computerName = String.Empty;
        private String _userAction = String.Empty;
        private String _actionDate = String.Empty;
        private String _actionTime = String.Empty;
        private String _actionSeconds = String.Empty;
        private String _actionMilliseconds = String.Empty;
        private String _tableName = String.Empty;
        private String _primaryKey = String.Empty;
        private String _system = String.Empty;
        private String _filler = String.Empty;
        private String _varPortion = String.Empty;
        #endregion
        #region Public Functions/Subroutines
        public AuditLog()
            : base() 
        {
        }

        /// <summary>
        /// Only marks the object disposed; a second call changes nothing.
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
        /// Maps field numbers 0 to 12 to names. The tRecBuffer loops compare these names with
        /// "VarPortion" to decide how to handle a field, so renaming field 12 here would make it be
        /// padded and sliced like a fixed field.
        /// </summary>
        public String tFieldName(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0 : return "AuditLogID";
                case 1 : return "UserID";
                case 2 : return "ComputerName";
                case 3 : return "UserAction";
                case 4 : return "ActionDate";
                case 5 : return "ActionTime";
                case 6 : return "ActionSeconds";
                case 7 : return "ActionMilliseconds";
                case 8 : return "TableName";
                case 9 : return "PrimaryKey";
                case 10 : return "System";
                case 11 : return "Filler";
                case 12 : return "VarPortion";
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
                case "AuditLogID": return 0;
                case "UserID": return 1;
                case "ComputerName": return 2;
                case "UserAction": return 3;
                case "ActionDate": return 4;
                case "ActionTime": return 5;
                case "ActionSeconds": return 6;
                case "ActionMilliseconds": return 7;
                case "TableName": return 8;
                case "PrimaryKey": return 9;
                case "System": return 10;
                case "Filler": return 11;
                case "VarPortion": return 12;
                default :
                    Debug.Assert(false, "Illegal fieldName " + fieldName);
                    return -1;
            }
        }
        #endregion

        /// <summary>
        /// Zero-based offsets. Each is the previous offset plus the previous width, e.g. TableName
        /// at 107 = ActionMilliseconds' 104 + 3. VarPortion starts at 405, where the fixed part
        /// ends.
        /// </summary>
        public Int16 tFieldStartPosition(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 0;
                case 1: return 32;
                case 2: return 39;
                case 3: return 89;
                case 4: return 90;
                case 5: return 98;
                case 6: return 102;
                case 7: return 104;
                case 8: return 107;
                case 9: return 127;
                case 10: return 302;
                case 11: return 305;
                case 12: return 405;
                default :
                    Debug.Assert(false, "Illegal fieldNumber " + fieldNumber);
                    return 0;
            }
        }
            
        
        /// <summary>
        /// Character widths that tRecBuffer uses to pad and slice the fixed fields, and that each
        /// setter repeats as its cap. The record code passes -1 for VarPortion instead of its width
        /// here, and the VarPortion setter applies no cap.
        /// </summary>
        public Int16 tFieldLength(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 32;
                case 1: return 7;
                case 2: return 50;
                case 3: return 1;
                case 4: return 8;
                case 5: return 4;
                case 6: return 2;
                case 7: return 3;
                case 8: return 20;
                case 9: return 175;
                case 10: return 3;
                case 11: return 100;
                case 12: return 15979;
                default :
                    Debug.Assert(false, "Illegal fieldNumber " + fieldNumber);
                    return 0;
            }
        }


        /// <summary>
        /// Returns the stored value for a field number. Fixed fields come back padded or trimmed
        /// according to AutoTrimFields.
        /// </summary>
        public String tGetFieldValue(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return this.AuditLogID;
                case 1: return this.UserID;
                case 2: return this.ComputerName;
                case 3: return this.UserAction;
                case 4: return this.ActionDate;
                case 5: return this.ActionTime;
                case 6: return this.ActionSeconds;
                case 7: return this.ActionMilliseconds;
                case 8: return this.TableName;
                case 9: return this.PrimaryKey;
                case 10: return this.System;
                case 11: return this.Filler;
                case 12: return this.VarPortion;
                default :
                    Debug.Assert(false, "Illegal fieldNumber " + fieldNumber);
                    return String.Empty;
            }
        }

        
        /// <summary>
        /// Routes through the property setters, so fixed fields are capped and then padded or
        /// trimmed, while VarPortion is stored as given.
        /// </summary>
        public void tSetFieldValue(Int16 fieldNumber, String fieldValue)
        {
            switch (fieldNumber)
            {
                case 0: this.AuditLogID = fieldValue; break;
                case 1: this.UserID = fieldValue; break;
                case 2: this.ComputerName = fieldValue; break;
                case 3: this.UserAction = fieldValue; break;
                case 4: this.ActionDate = fieldValue; break;
                case 5: this.ActionTime = fieldValue; break;
                case 6: this.ActionSeconds = fieldValue; break;
                case 7: this.ActionMilliseconds = fieldValue; break;
                case 8: this.TableName = fieldValue; break;
                case 9: this.PrimaryKey = fieldValue; break;
                case 10: this.System = fieldValue; break;
                case 11: this.Filler = fieldValue; break;
                case 12: this.VarPortion = fieldValue; break;
                default :
                    Debug.Assert(false, "Illegal fieldNumber " + fieldNumber);
                    break;
            }
        }

        
        /// <summary>
        /// Blanks every field. With trimming off the fixed fields become spaces; with it on they
        /// become empty strings that the getter pads again. VarPortion becomes empty either way, so
        /// the rebuilt line is 405 spaces in both cases.
        /// </summary>
        public void tClearRec()
        {
            for (Int16 loopControl = 0; loopControl <= this.tFieldCount - 1; loopControl++)
            {
                this.tSetFieldValue(loopControl, String.Empty);
            }
        }

        /// <summary>
        /// Copies a record through its text form: the source's tRecBuffer is read by reflection and
        /// parsed here, so the copy follows this object's AutoTrimFields. A null source, a
        /// different simple type name, or an exception during the read clears this record instead.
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
                // An empty buffer fails on the first slice, so every field is set empty before its
                // setter applies.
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
                // Order matters: the flag changes first, then the line is rendered and parsed
                // again so that each fixed field is stored again under the new rule. Example:
                // TableName "LOG", held as "LOG" plus 17 spaces, becomes "LOG" once trimming is
                // switched on. VarPortion comes through the round trip unchanged.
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
                // The getter rebuilds the line from scratch on every read, fixed fields first and
                // VarPortion last.
                this.PrepAddToRecord();
                for (Int16 loopControl = 0; loopControl <= this.tFieldCount - 1; loopControl++)
                {
                    // Variable length field(s) need to be added last and without padding
                    if (this.tFieldName(loopControl) != "VarPortion")
                    {
                        // Each fixed value is at most its width, so padding yields exactly that
                        // width and the fixed part totals 405 characters.
                        this.AddToRecord(this.tGetFieldValue(loopControl).PadRight(this.tFieldLength(loopControl)), -1);
                    }
                    else if (this.tFieldName(loopControl) == "VarPortion")
                    {
                        // VarPortion is appended with no padding or cap, so the line grows with
                        // it; e.g. a VarPortion of "abc" gives a 408-character line.
                        this.AddToRecord(this.tGetFieldValue(loopControl), -1);
                    }
                }
                // The fixed part already reaches 405, so GetRecord returns the text unchanged,
                // VarPortion included.
                return this.GetRecord(this.tFixedRecLen);
            }
            set
            {
                // The setter resets the cursor, slices each fixed field by its width, and gives
                // everything from offset 405 onward to VarPortion. A field that runs past the end
                // of the text empties itself and every later field. Example: a 100-character line
                // fills the fields up to ActionDate (characters 90–97), but ActionTime needs
                // 98–101, so it and all later fields, VarPortion included, become empty.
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
                        // A length of -1 tells GetField to return everything left, untrimmed.
                        this.tSetFieldValue(loopControl, this.GetField(-1));
                    }
                }
            }
        }
        
        
        public String AuditLogID
        {
            get
            {
                return _auditLogID;
            }
            set
            {
                // A longer value is cut to 32 characters as it is, with no trimming even when
                // AutoTrimFields is on. Shorter values go through GetAutoTrimmedField.
                if (value.Length > 32)
                {
                    _auditLogID = value.Substring(0, 32);
                }
                else
                {
                    _auditLogID = GetAutoTrimmedField(value, 32);
                }            
            }
        }

        
        public String UserID
        {
            get
            {
                return _userID;
            }
            set
            {
                if (value.Length > 7)
                {
                    _userID = value.Substring(0, 7);
                }
                else
                {
                    _userID = GetAutoTrimmedField(value, 7);
                }            
            }
        }

        
        public String ComputerName
        {
            get
            {
                return _computerName;
            }
            set
            {
                if (value.Length > 50)
                {
                    _computerName = value.Substring(0, 50);
                }
                else
                {
                    _computerName = GetAutoTrimmedField(value, 50);
                }            
            }
        }

        
        public String UserAction
        {
            get
            {
                return _userAction;
            }
            set
            {
                // A width of 1 means any longer value keeps only its first character, and an empty
                // value pads to a single space unless trimming is on.
                if (value.Length > 1)
                {
                    _userAction = value.Substring(0, 1);
                }
                else
                {
                    _userAction = GetAutoTrimmedField(value, 1);
                }            
            }
        }

        
        public String ActionDate
        {
            get
            {
                return _actionDate;
            }
            set
            {
                if (value.Length > 8)
                {
                    _actionDate = value.Substring(0, 8);
                }
                else
                {
                    _actionDate = GetAutoTrimmedField(value, 8);
                }            
            }
        }

        
        public String ActionTime
        {
            get
            {
                return _actionTime;
            }
            set
            {
                if (value.Length > 4)
                {
                    _actionTime = value.Substring(0, 4);
                }
                else
                {
                    _actionTime = GetAutoTrimmedField(value, 4);
                }            
            }
        }

        
        public String ActionSeconds
        {
            get
            {
                return _actionSeconds;
            }
            set
            {
                if (value.Length > 2)
                {
                    _actionSeconds = value.Substring(0, 2);
                }
                else
                {
                    _actionSeconds = GetAutoTrimmedField(value, 2);
                }            
            }
        }

        
        public String ActionMilliseconds
        {
            get
            {
                return _actionMilliseconds;
            }
            set
            {
                if (value.Length > 3)
                {
                    _actionMilliseconds = value.Substring(0, 3);
                }
                else
                {
                    _actionMilliseconds = GetAutoTrimmedField(value, 3);
                }            
            }
        }

        
        public String TableName
        {
            get
            {
                return _tableName;
            }
            set
            {
                if (value.Length > 20)
                {
                    _tableName = value.Substring(0, 20);
                }
                else
                {
                    _tableName = GetAutoTrimmedField(value, 20);
                }            
            }
        }

        
        public String PrimaryKey
        {
            get
            {
                return _primaryKey;
            }
            set
            {
                // The widest fixed field at 175 characters. It covers offsets 127 through 301,
                // which ends just before System at 302.
                if (value.Length > 175)
                {
                    _primaryKey = value.Substring(0, 175);
                }
                else
                {
                    _primaryKey = GetAutoTrimmedField(value, 175);
                }            
            }
        }

        
        /// <summary>
        /// Inside this class the simple name System refers to this property, so framework types
        /// cannot be written here as System.Something and are reached through the using directives
        /// instead.
        /// </summary>
        public String System
        {
            get
            {
                return _system;
            }
            set
            {
                if (value.Length > 3)
                {
                    _system = value.Substring(0, 3);
                }
                else
                {
                    _system = GetAutoTrimmedField(value, 3);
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
        /// Holds the variable-length tail of the record, stored with no cap, padding or trimming.
        /// </summary>
        public String VarPortion
        {
            get
            {
                return _varPortion;
            }
            set
            {
                _varPortion = value;
            }
        }

        #endregion
        #region Private Functions/Subroutines
        /// <summary>
        /// Called only for values no longer than fieldLength. Trimming removes whitespace at both
        /// ends; padding fills to the width on the right, e.g. an empty UserAction becomes one
        /// space.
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
        /// A positive fieldLength pads the field before appending it. The getter pads fixed fields
        /// itself and always passes -1.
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
        /// Must run before any GetField call. The cursor is one-based, so 1 is the first character.
        /// </summary>
        private void PrepGetField(String entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next fieldLength characters and moves the cursor forward. With a
        /// non-positive length it returns the remainder instead, which is how VarPortion is read.
        /// Once the cursor is -1 it returns empty.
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
                        // Passing the last character closes the cursor. A 405-character line puts
                        // it at 406 after Filler, so the remainder read for VarPortion returns
                        // empty.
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
                // keeps later fields empty instead of read from a wrong offset.
                _nextStartField = -1;
                return String.Empty;
            }
            return returnField;
        }

        /// <summary>
        /// Pads a shorter text to exactly smallestLength. Text of that length or longer, or a
        /// non-positive length, is returned unchanged, which keeps VarPortion intact.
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
