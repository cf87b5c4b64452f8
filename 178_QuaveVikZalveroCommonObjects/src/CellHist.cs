/*
 * Holds one record of 22 text fields laid out in fixed columns that together fill 204 characters,
 * and converts between that single string and per-field properties. The tRecBuffer setter walks
 * the string with the PrepGetField/GetField cursor and hands each slice to tSetFieldValue, while
 * the getter rebuilds the string with PrepAddToRecord, AddToRecord and GetRecord from
 * tGetFieldValue. Field order and widths come from the parallel switch tables tFieldName,
 * tFieldLength and tFieldStartPosition, all keyed by field number 0 to 21. Each property setter
 * cuts a value to its width and then trims or pads it according to AutoTrimFields, and changing
 * that flag re-parses the record so stored values follow the new mode.
 */
using System;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// BMS - CellHist file.
    /// </summary>
    [Serializable()]
    public class CellHist : System.IDisposable, IZalveroCommonObject
    {
        #region Private Variables

        /// <summary>
        /// Becomes true on the first Dispose call and stays true afterwards.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// When true, property setters store values trimmed; when false, the default, they store
        /// values padded with spaces to the field width (see GetAutoTrimmedField).
        /// </summary>
        private bool _autoTrimFields;
        /// <summary>
        /// Total record width, equal to the sum of all 22 lengths in tFieldLength and to the last
        /// field's end (Filler starts at 175 and is 29 long, 175 + 29 = 204). Changing any field
        /// width means updating this value, the start positions and that property's length limit
        /// together.
        /// </summary>
        private short _fixedRecordLength = 204;
        /// <summary>
        /// Every loop over fields runs numbers 0 through _fieldCount - 1, so this must match the
        /// number of cases in each switch table.
        /// </summary>
        private int _fieldCount = 22;
        /// <summary>
        /// The string being parsed, set by PrepGetField and read by each following GetField call.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// 1-based position of the next character GetField reads; -1 means the end was reached or a
        /// read failed, after which every further GetField returns an empty string until
        /// PrepGetField resets it.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Accumulates the record text between PrepAddToRecord and GetRecord; it is instance state,
        /// so a build must finish before another one starts on the same object.
        /// </summary>
        private string _recordToBuild;
        
        /// <summary>
        /// Backing values start as empty strings rather than padded ones, so a new object holds
        /// different values than one after tClearRec, even though both produce the same record
        /// buffer.
        /// </summary>
        private string     _assignNum = string.Empty;
        private string     _sSN = string.Empty;
        private string     _cellNum = string.Empty;
        private string     _modifiedID = string.Empty;
        private string     _moveInDate = string.Empty;
        private string     _moveInTime = string.Empty;
        private string     _moveOutDate = string.Empty;
        private string     _moveOutTime = string.Empty;
        private string     _currentLocationY = string.Empty;
        private string     _activeRiskY = string.Empty;
        private string     _segregationInEffectY = string.Empty;
        private string     _onWatchY = string.Empty;
        private string     _minuteInterval = string.Empty;
        private string     _assignmentStatus = string.Empty;
        private string     _comments = string.Empty;
        private string     _jailNum = string.Empty;
        private string     _createdDate = string.Empty;
        private string     _createdTime = string.Empty;
        private string     _createdID = string.Empty;
        private string     _modifiedDate = string.Empty;
        private string     _modifiedTime = string.Empty;
        private string     _filler = string.Empty;
        
        #endregion Private Variables
        
        #region Construction / Destruction

        /// <summary>
        /// Leaves every field empty and AutoTrimFields false; reading tRecBuffer right away yields
        /// 204 spaces, because the getter pads each empty value to its width.
        /// </summary>
        public CellHist()
        {
        }
        
        /// <summary>
        /// Marks the object as disposed; no field or resource is released, and the object can still
        /// be read and written afterwards.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            //tell the Garbage Collector not to call it later...
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The first call sets the flag and any later call changes nothing; the disposing argument
        /// does not affect what happens.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                this._disposed = true;
            }
        }

        #endregion Construction / Destruction

        #region Utility Functions


        /// <summary>
        /// Get the name of the field based on the field number.
        /// </summary>
        /// <param name="fieldNumber">Field number - Range 0 thru 21.</param>
        public string tFieldName(short fieldNumber)
        {
            // Field numbers are zero-based and follow the order of the columns in the record; the
            // same number indexes every table and accessor below.
            switch (fieldNumber)
            {
                case 0: return "AssignNum";
                case 1: return "SSN";
                case 2: return "CellNum";
                case 3: return "ModifiedID";
                case 4: return "MoveInDate";
                case 5: return "MoveInTime";
                case 6: return "MoveOutDate";
                case 7: return "MoveOutTime";
                case 8: return "CurrentLocationY";
                case 9: return "ActiveRiskY";
                case 10: return "SegregationInEffectY";
                case 11: return "OnWatchY";
                case 12: return "MinuteInterval";
                case 13: return "AssignmentStatus";
                case 14: return "Comments";
                case 15: return "JailNum";
                case 16: return "CreatedDate";
                case 17: return "CreatedTime";
                case 18: return "CreatedID";
                case 19: return "ModifiedDate";
                case 20: return "ModifiedTime";
                case 21: return "Filler";
            }

            // A number outside 0 to 21 yields an empty name instead of an exception.
            return String.Empty;
        }

        /// <summary>
        /// Get the field number based on the field name.
        /// </summary>
        /// <param name="fieldName">Field name eg 'AssignNum', 'UserID', etc.</param>
        public short tFieldByName(string fieldName)
        {
            // Matching is exact and case-sensitive, so "ssn" or "SSN " is not found.
            switch (fieldName)
            {
                case "AssignNum": return 0;
                case "SSN": return 1;
                case "CellNum": return 2;
                case "ModifiedID": return 3;
                case "MoveInDate": return 4;
                case "MoveInTime": return 5;
                case "MoveOutDate": return 6;
                case "MoveOutTime": return 7;
                case "CurrentLocationY": return 8;
                case "ActiveRiskY": return 9;
                case "SegregationInEffectY": return 10;
                case "OnWatchY": return 11;
                case "MinuteInterval": return 12;
                case "AssignmentStatus": return 13;
                case "Comments": return 14;
                case "JailNum": return 15;
                case "CreatedDate": return 16;
                case "CreatedTime": return 17;
                case "CreatedID": return 18;
                case "ModifiedDate": return 19;
                case "ModifiedTime": return 20;
                case "Filler": return 21;
            }

            // -1 marks an unknown name; passing it on to the other tables gives their out-of-range
            // defaults of an empty name, a length of 0 and a start of 0.
            return -1;
        }

        /// <summary>
        /// Starting position of the field within the entire record.
        /// </summary>
        /// <param name="fieldNumber">Field number - Range 0 thru 21.</param>
        public short tFieldStartPosition(short fieldNumber)
        {
            // Zero-based offsets, each one the previous field's start plus its length; for example
            // SSN starts at 0 + 4 = 4 and CellNum at 4 + 11 = 15. Parsing never reads this table
            // and instead walks the lengths in order, so the two tables must be kept consistent by
            // hand.
            switch (fieldNumber)
            {
                case 0: return 0;
                case 1: return 4;
                case 2: return 15;
                case 3: return 25;
                case 4: return 32;
                case 5: return 40;
                case 6: return 44;
                case 7: return 52;
                case 8: return 56;
                case 9: return 57;
                case 10: return 58;
                case 11: return 59;
                case 12: return 60;
                case 13: return 63;
                case 14: return 64;
                case 15: return 124;
                case 16: return 144;
                case 17: return 152;
                case 18: return 156;
                case 19: return 163;
                case 20: return 171;
                case 21: return 175;
            }

            // An out-of-range number also returns 0, the same result as field 0, so a 0 alone does
            // not prove the number was valid.
            return 0;
        }

        /// <summary>
        /// Length of the field within the entire record.
        /// </summary>
        /// <param name="fieldNumber">Field number - Range 0 thru 21.</param>
        public short tFieldLength(short fieldNumber)
        {
            // These widths drive both parsing and building, and each one matches the length limit
            // written into the matching property setter.
            switch (fieldNumber)
            {
                case 0: return 4;
                case 1: return 11;
                case 2: return 10;
                case 3: return 7;
                case 4: return 8;
                case 5: return 4;
                case 6: return 8;
                case 7: return 4;
                case 8: return 1;
                case 9: return 1;
                case 10: return 1;
                case 11: return 1;
                case 12: return 3;
                case 13: return 1;
                case 14: return 60;
                case 15: return 20;
                case 16: return 8;
                case 17: return 4;
                case 18: return 7;
                case 19: return 8;
                case 20: return 4;
                case 21: return 29;
            }

            // An unknown field gets length 0, which GetField would treat as a request for the rest
            // of the record.
            return 0;
        }

        /// <summary>
        /// Used for self-generation
        /// </summary>
        /// <param name="fieldNumber">Field number - Range 0 thru 21.</param>
        public string tGetFieldValue(short fieldNumber)
        {
            // Returns the value as stored, which is already cut to the field width and either
            // padded or trimmed according to AutoTrimFields at the time it was set.
            switch (fieldNumber)
            {
                case 0: return AssignNum; 
                case 1: return SSN; 
                case 2: return CellNum; 
                case 3: return ModifiedID; 
                case 4: return MoveInDate; 
                case 5: return MoveInTime; 
                case 6: return MoveOutDate; 
                case 7: return MoveOutTime; 
                case 8: return CurrentLocationY; 
                case 9: return ActiveRiskY; 
                case 10: return SegregationInEffectY; 
                case 11: return OnWatchY; 
                case 12: return MinuteInterval; 
                case 13: return AssignmentStatus; 
                case 14: return Comments; 
                case 15: return JailNum; 
                case 16: return CreatedDate; 
                case 17: return CreatedTime; 
                case 18: return CreatedID; 
                case 19: return ModifiedDate; 
                case 20: return ModifiedTime; 
                case 21: return Filler; 
            }

            // An out-of-range number reads as an empty string rather than failing.
            return String.Empty;
        }

        /// <summary>
        /// Used for self-generation
        /// </summary>
        /// <param name="fieldNumber">Field number - Range 0 thru 21.</param>
        /// <param name="fieldValue">The value to place into the field that is identified by the fieldNumber argument.</param>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            // Assigns through the public property setters, so values get the same cutting and
            // padding or trimming as a direct assignment. A null value throws
            // NullReferenceException inside the setter, and an out-of-range number is ignored.
            switch (fieldNumber)
            {
                case 0: AssignNum = fieldValue; break; 
                case 1: SSN = fieldValue; break; 
                case 2: CellNum = fieldValue; break; 
                case 3: ModifiedID = fieldValue; break; 
                case 4: MoveInDate = fieldValue; break; 
                case 5: MoveInTime = fieldValue; break; 
                case 6: MoveOutDate = fieldValue; break; 
                case 7: MoveOutTime = fieldValue; break; 
                case 8: CurrentLocationY = fieldValue; break; 
                case 9: ActiveRiskY = fieldValue; break; 
                case 10: SegregationInEffectY = fieldValue; break; 
                case 11: OnWatchY = fieldValue; break; 
                case 12: MinuteInterval = fieldValue; break; 
                case 13: AssignmentStatus = fieldValue; break; 
                case 14: Comments = fieldValue; break; 
                case 15: JailNum = fieldValue; break; 
                case 16: CreatedDate = fieldValue; break; 
                case 17: CreatedTime = fieldValue; break; 
                case 18: CreatedID = fieldValue; break; 
                case 19: ModifiedDate = fieldValue; break; 
                case 20: ModifiedTime = fieldValue; break; 
                case 21: Filler = fieldValue; break; 
            }

        }

        /// <summary>
        /// Clears all the properties back to zero/empty.
        /// </summary>        
        public void tClearRec()
        {
            // Each field is set from an empty string, so with AutoTrimFields false every field
            // becomes spaces of its width (AssignNum becomes four spaces), and with it true every
            // field becomes empty.
            for (short i=0; i <= tFieldCount-1; i++)
            {
                tSetFieldValue(i,String.Empty);
            }   
        }

        /// <summary>
        /// Clone the properties inside the underlying fields of 'this' object from the underlying fields of the sourceRecObj object.  
        /// </summary>
        /// <param name='sourceRecObj'>The object that contains the existing fields from which to clone.</param>
        public void tClone(object sourceRecObj)
        {
            // The copy goes through the record string: the source's buffer is read and fed to this
            // object's setter, so the result follows this object's AutoTrimFields, not the
            // source's.
            try
            {
                if (sourceRecObj != null)
                {
                    // Only simple type names are compared, not namespaces; if the source merely
                    // shares the name, reading the property by reflection throws and the catch
                    // below clears this object.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // Reflection calls the source's tRecBuffer getter, which builds the
                        // source's full 204-character record from its current fields.
                        tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj,null);
                    }
                    else
                    {
                        // Assigning an empty buffer makes the first GetField read fail, so every
                        // field is set from an empty string, giving the same result as tClearRec.
                        tRecBuffer = String.Empty;
                    }
                }
                else
                {
                    tRecBuffer = String.Empty;
                }
            }
            catch
            {
                //if there are any errors, simply clear the current object of any fields and underlying fields.
                tRecBuffer = String.Empty;
            }
        }

        #endregion Utility Functions

        #region Helper Functions

        /// <summary>
        /// Trim the fields automatically to it's correct length which ever is shorter.
        /// </summary>
        /// <param name='fieldValue'>The value to trim if applicable.</param>
        /// <param name='fieldLength'>The field size to trim the fieldValue to.</param>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            // Trim removes whitespace at both ends, so " 12 " is stored as "12"; in the padding
            // branch, "12" with a width of 4 is stored as "12  ". Values longer than the width
            // never reach here, because each setter cuts them first.
            if (_autoTrimFields)
            {
                return fieldValue.Trim();
            }
            // PadRight never shortens, so a value already at the width comes back unchanged.
            return fieldValue.PadRight(fieldLength);
        }

        /// <summary>
        /// Helper function for quickly building up a string recored.
        /// </summary>
        private void PrepAddToRecord()
        {
            // Must run before the first AddToRecord of each build; otherwise new fields would be
            // appended to the previous record.
            _recordToBuild = String.Empty;
        }

        /// <summary>
        /// Helper function for quickly building up a string recored.
        /// </summary>
        /// <param name='field'>The value to be added to the string RecordToBuild.</param>
        /// <param name='fieldLength'>The expected fieldlength of the field.</param>
        private void AddToRecord(string field, short fieldLength)
        {
            // A positive length pads the piece to that width but does not cut a longer one; zero
            // or a negative length appends the piece as given, which is how tRecBuffer calls it
            // after padding the value itself.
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
        /// Helper function for quickly pulling apart a string recored.
        /// </summary>
        /// <param name='entireRecord'>The entire string record.</param>
        private void PrepGetField(string entireRecord)
        {
            // Must run before the GetField sequence; it resets the cursor so that a new record is
            // read from its first character.
            _recordToSplit = entireRecord;
            // The cursor is 1-based, which is why GetField subtracts 1 before calling Substring.
            _nextStartField = 1; //start at the very first position... 
        }

        /// <summary>
        /// Helper function for quickly pulling apart a string recored.
        /// </summary>
        /// <param name='fieldLength'>The field length to grab from the entire record.</param>
        private string GetField(short fieldLength)
        {
            string retVal = String.Empty;
            
            try
            {
                // Once the cursor is -1, every remaining field comes back empty without touching
                // the string.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Reads exactly fieldLength characters; if fewer remain, Substring throws
                        // and the catch ends the parse. For example, a 100-character record fills
                        // fields 0 to 13 (ending at position 64), then Comments needs positions 65
                        // to 124, fails, and Comments plus every later field is set from an empty
                        // string.
                        retVal = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // After the last field of a 204-character record the cursor is 205, past
                        // the end, so it becomes -1; characters beyond 204 in a longer record are
                        // never read.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1; //the last field has been grabbed
                        }
                    }
                    else //must be the last field OR a variable sized field...
                    {
                        // Takes everything from the cursor to the end of the string, which can be
                        // empty when the cursor sits just past the last character.
                        retVal = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1; //the last field has been grabbed
                    }
                }
            }
            catch
            {
                // Also reached when the record string is null, because calling Substring on null
                // throws; the current field gets an empty string and parsing stops.
                _nextStartField = -1; //an error occured;
                return String.Empty;
            }

            return retVal;
        }

        /// <summary>
        /// Pads a build shorter than smallestLength out to exactly that length; a build that is
        /// already long enough, or a smallestLength of zero or less, returns the built text
        /// unchanged and is never cut.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string retVal = String.Empty;
            
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    // Example: a 200-character build with smallestLength 204 gains four trailing
                    // spaces. With the current widths the build is already 204 characters, so the
                    // padding only matters if the widths change.
                    retVal = _recordToBuild.PadRight(smallestLength).Substring(0,smallestLength);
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

        #endregion Helper Functions

        #region Properties

        /// <summary>
        /// Return the total number of fields in this record.
        /// </summary>      
        public int tFieldCount
        {
            get 
            {
                return _fieldCount;
            }
        }

        /// <summary>
        /// Return the fixed length of the record.
        /// If the record is none fixed, zero is returned.
        /// </summary>        
        public short tFixedRecLen
        {
            // Read by the tRecBuffer getter as the minimum record length passed to GetRecord.
            get 
            {
                return _fixedRecordLength;
            }
        }

        /// <summary>
        /// Returns the concatenation of the underlying string properties that this class contains.
        /// </summary> 
        public string tRecBuffer
        {
            // Builds the record from the current field values on every read; nothing is cached
            // between reads.
            get 
            {
                string tempRecordBuffer = String.Empty; //for debugging purposes only...
                
                //build up the Record
                PrepAddToRecord(); 
                // Fields are appended strictly in number order, which reproduces the offsets
                // listed in tFieldStartPosition.
                for (short fieldNum = 0; fieldNum <= (tFieldCount-1); fieldNum++)
                {
                    if (tFieldName(fieldNum) != "VarPortion")
                    {
                        // Padding here restores the full width of values that were stored trimmed,
                        // so the columns stay fixed whatever AutoTrimFields is; a trimmed
                        // AssignNum "12" is written as "12  ". AddToRecord gets -1, so it appends
                        // the piece without padding it again.
                        AddToRecord(tGetFieldValue(fieldNum).PadRight(tFieldLength(fieldNum)),-1); 
                    }
                     else if (tFieldName(fieldNum) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(fieldNum),-1); 
                    }
                }
                tempRecordBuffer = GetRecord(tFixedRecLen);

               return tempRecordBuffer;
            }
            set 
            {
                //take apart the Record

                PrepGetField(value);
                // Every field is reassigned, including those past the end of a short or empty
                // value, which get an empty string and are stored as spaces unless AutoTrimFields
                // is true.
                for (short fieldNum = 0; fieldNum <= (tFieldCount-1); fieldNum++)
                {
                    if (tFieldName(fieldNum) != "VarPortion")
                    { 
                        // Each slice passes through its property setter, so with AutoTrimFields
                        // true the stored value loses its surrounding whitespace.
                        tSetFieldValue(fieldNum, GetField(tFieldLength(fieldNum))); 
                   }
                   else if (tFieldName(fieldNum) == "VarPortion")
                   {
                        tSetFieldValue(fieldNum, GetField(-1));     
                   }
                }
            }
        }

        /// <summary>
        /// If set true, all property data is automatically trimmed before being returned by the tRecBuffer property and a
        /// total automatically determined record length is returned.
        /// If false, the property data is NOT trimmed and the total fixed record length is returned.
        /// </summary>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                // The flag is set before the round trip that follows, because the property setters
                // read it: the getter writes out the current values padded to width, and the
                // setter parses them back under the new mode. Turning it on changes AssignNum "12
                // " to "12"; turning it off changes "12" back to "12  ".
                _autoTrimFields = value;

                //simply force a re-evaluation of all the fields...
                tRecBuffer = tRecBuffer;
            }
        }
    
        /// <summary>
        /// Assign_Num Char(4)
        /// </summary>        
        public string AssignNum
        {
            get { return _assignNum; } 
            set 
            { 
                // A value longer than 4 is cut to its first 4 characters and skips the trim or pad
                // step, so "12345" becomes "1234" and, with trimming on, "1 2345" keeps its inner
                // space as "1 23". A null value throws NullReferenceException on the Length check.
                if (value.Length > 4)
                {
                    _assignNum = value.Substring(0, 4);
                }
                else
                {
                    _assignNum = GetAutoTrimmedField(value, 4); 
                }
            }
        }
    
        /// <summary>
        /// SSN Char(11)
        /// </summary>        
        public string SSN
        {
            get { return _sSN; } 
            set 
            { 
                // Same rule with width 11, matching field 1 in tFieldLength; a 12-character value
                // loses its last character.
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
        /// Cell_Num Char(10)
        /// </summary>        
        public string CellNum
        {
            get { return _cellNum; } 
            set 
            { 
                // Width 10, matching field 2; a shorter value such as "A1" is stored as "A1" plus
                // eight spaces when AutoTrimFields is false.
                if (value.Length > 10)
                {
                    _cellNum = value.Substring(0, 10);
                }
                else
                {
                    _cellNum = GetAutoTrimmedField(value, 10); 
                }
            }
        }
    
        /// <summary>
        /// Modified_ID Char(7)
        /// </summary>        
        public string ModifiedID
        {
            get { return _modifiedID; } 
            set 
            { 
                // Width 7, the same as CreatedID; both columns take the same number of characters.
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
    
        /// <summary>
        /// Move_In_Date Char(8)
        /// </summary>        
        public string MoveInDate
        {
            get { return _moveInDate; } 
            set 
            { 
                // Width 8, like the other date-named fields; no format check is made, so any eight
                // characters are accepted.
                if (value.Length > 8)
                {
                    _moveInDate = value.Substring(0, 8);
                }
                else
                {
                    _moveInDate = GetAutoTrimmedField(value, 8); 
                }
            }
        }
    
        /// <summary>
        /// Move_In_Time Char(4)
        /// </summary>        
        public string MoveInTime
        {
            get { return _moveInTime; } 
            set 
            { 
                // Width 4; like every setter here, the text is stored as given, with no check on
                // its content.
                if (value.Length > 4)
                {
                    _moveInTime = value.Substring(0, 4);
                }
                else
                {
                    _moveInTime = GetAutoTrimmedField(value, 4); 
                }
            }
        }
    
        /// <summary>
        /// Move_Out_Date Char(8)
        /// </summary>        
        public string MoveOutDate
        {
            get { return _moveOutDate; } 
            set 
            { 
                // Width 8, matching field 6, which starts at offset 44.
                if (value.Length > 8)
                {
                    _moveOutDate = value.Substring(0, 8);
                }
                else
                {
                    _moveOutDate = GetAutoTrimmedField(value, 8); 
                }
            }
        }
    
        /// <summary>
        /// Move_Out_Time Char(4)
        /// </summary>        
        public string MoveOutTime
        {
            get { return _moveOutTime; } 
            set 
            { 
                // Width 4, matching field 7, which ends at offset 56, where the four one-character
                // fields begin.
                if (value.Length > 4)
                {
                    _moveOutTime = value.Substring(0, 4);
                }
                else
                {
                    _moveOutTime = GetAutoTrimmedField(value, 4); 
                }
            }
        }
    
        /// <summary>
        /// Current_Location_Y Char(1)
        /// </summary>        
        public string CurrentLocationY
        {
            get { return _currentLocationY; } 
            set 
            { 
                // One of four single-character fields; "AB" is stored as "A", and an empty string
                // is stored as one space unless AutoTrimFields is true.
                if (value.Length > 1)
                {
                    _currentLocationY = value.Substring(0, 1);
                }
                else
                {
                    _currentLocationY = GetAutoTrimmedField(value, 1); 
                }
            }
        }
    
        /// <summary>
        /// Active_Risk_Y Char(1)
        /// </summary>        
        public string ActiveRiskY
        {
            get { return _activeRiskY; } 
            set 
            { 
                // Width 1, matching field 9 at offset 57.
                if (value.Length > 1)
                {
                    _activeRiskY = value.Substring(0, 1);
                }
                else
                {
                    _activeRiskY = GetAutoTrimmedField(value, 1); 
                }
            }
        }
    
        /// <summary>
        /// Segregation_In_Effect_Y Char(1)
        /// </summary>        
        public string SegregationInEffectY
        {
            get { return _segregationInEffectY; } 
            set 
            { 
                // Width 1, matching field 10 at offset 58.
                if (value.Length > 1)
                {
                    _segregationInEffectY = value.Substring(0, 1);
                }
                else
                {
                    _segregationInEffectY = GetAutoTrimmedField(value, 1); 
                }
            }
        }
    
        /// <summary>
        /// On_Watch_Y Char(1)
        /// </summary>        
        public string OnWatchY
        {
            get { return _onWatchY; } 
            set 
            { 
                // Width 1, matching field 11 at offset 59.
                if (value.Length > 1)
                {
                    _onWatchY = value.Substring(0, 1);
                }
                else
                {
                    _onWatchY = GetAutoTrimmedField(value, 1); 
                }
            }
        }
    
        /// <summary>
        /// Minute_Interval Char(3)
        /// </summary>        
        public string MinuteInterval
        {
            get { return _minuteInterval; } 
            set 
            { 
                // Width 3 and held as text, so "1234" is stored as "123" and no numeric conversion
                // is done.
                if (value.Length > 3)
                {
                    _minuteInterval = value.Substring(0, 3);
                }
                else
                {
                    _minuteInterval = GetAutoTrimmedField(value, 3); 
                }
            }
        }
    
        /// <summary>
        /// Assignment_Status Char(1)
        /// </summary>        
        public string AssignmentStatus
        {
            get { return _assignmentStatus; } 
            set 
            { 
                // Width 1, matching field 13 at offset 63, just before Comments.
                if (value.Length > 1)
                {
                    _assignmentStatus = value.Substring(0, 1);
                }
                else
                {
                    _assignmentStatus = GetAutoTrimmedField(value, 1); 
                }
            }
        }
    
        /// <summary>
        /// Comments Char(60)
        /// </summary>        
        public string Comments
        {
            get { return _comments; } 
            set 
            { 
                // The widest field at 60 characters; a 75-character comment keeps only its first
                // 60, and a shorter one is padded to 60 unless AutoTrimFields is true.
                if (value.Length > 60)
                {
                    _comments = value.Substring(0, 60);
                }
                else
                {
                    _comments = GetAutoTrimmedField(value, 60); 
                }
            }
        }
    
        /// <summary>
        /// Jail_Num Char(20)
        /// </summary>        
        public string JailNum
        {
            get { return _jailNum; } 
            set 
            { 
                // Width 20, matching field 15, which spans offsets 124 to 143.
                if (value.Length > 20)
                {
                    _jailNum = value.Substring(0, 20);
                }
                else
                {
                    _jailNum = GetAutoTrimmedField(value, 20); 
                }
            }
        }
    
        /// <summary>
        /// Created_Date Char(8)
        /// </summary>        
        public string CreatedDate
        {
            get { return _createdDate; } 
            set 
            { 
                // Width 8, matching field 16 at offset 144.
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
        /// Created_Time Char(4)
        /// </summary>        
        public string CreatedTime
        {
            get { return _createdTime; } 
            set 
            { 
                // Width 4, matching field 17 at offset 152.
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
        /// Created_ID Char(7)
        /// </summary>        
        public string CreatedID
        {
            get { return _createdID; } 
            set 
            { 
                // Width 7, matching field 18 at offset 156.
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
    
        /// <summary>
        /// Modified_Date Char(8)
        /// </summary>        
        public string ModifiedDate
        {
            get { return _modifiedDate; } 
            set 
            { 
                // Width 8, matching field 19 at offset 163.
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
    
        /// <summary>
        /// Modified_Time Char(4)
        /// </summary>        
        public string ModifiedTime
        {
            get { return _modifiedTime; } 
            set 
            { 
                // Width 4, matching field 20 at offset 171.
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
    
        /// <summary>
        /// Filler Char(29)
        /// </summary>        
        public string Filler
        {
            get { return _filler; } 
            set 
            { 
                // Last field, width 29, covering offsets 175 to 203, so its end marks the full
                // 204-character record; any change here must be matched in _fixedRecordLength.
                if (value.Length > 29)
                {
                    _filler = value.Substring(0, 29);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 29); 
                }
            }
        }
    
        #endregion Properties
    }
}
