/*
 * Stores twelve text fields, from the call number through a 49-character filler, and converts them
 * to and from one 126-character fixed-width string. The widths 15, 20, 8, 4, 7, 8, 4, 2, 7, 1, 1
 * and 49 add up to 126. tRecBuffer walks the fields by index: its getter pads each value to its
 * width and concatenates them, and its setter cuts the incoming string left to right with a
 * 1-based cursor and passes each piece to the matching property setter. Every property setter caps
 * a value at its width and then pads or trims it according to AutoTrimFields; tClearRec, tClone
 * and AutoTrimFields all reuse these paths.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Fixed-length record linking a call to its control number and creation details.
    /// </summary>
    [Serializable()]
    public class Calllink
        : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Set once by Dispose(bool); the record holds only strings, so disposing releases nothing
        /// else.
        /// </summary>
        private bool _disposed = false;
        #region members

        /// <summary>
        /// Sum of all twelve widths; GetRecord pads a shorter built string to this length.
        /// </summary>
        private Int16 _fixedRecordLength = 126;
        /// <summary>
        /// Upper bound for the index loops, which run 0 through 11. It must match the number of
        /// cases in the field switches, or the loops would skip fields or visit indexes that fall
        /// to the defaults.
        /// </summary>
        private int _fieldCount = 12;

        /// <summary>
        /// Backing stores in record order. They start empty. After a setter runs, each holds
        /// exactly its width in characters when trimming is off and at most that many when it is
        /// on.
        /// </summary>
        private string _callNum = string.Empty;
        private string _controlNum = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdID = string.Empty;
        private string _vehCreateDate = string.Empty;
        private string _vehCreateTime = string.Empty;
        private string _vehCreateSec = string.Empty;
        private string _vehCreateID = string.Empty;
        private string _operoWner = string.Empty;
        private string _sensitive = string.Empty;
        private string _filler = string.Empty;

        #endregion members

        #region constructor

        /// <summary>
        /// Default constructor.
        /// </summary>
        public Calllink()
        {

        }

        #endregion constructor

        #region IDisposable

        /// <summary>
        /// Dispose method for the IDisposable interface.
        /// </summary>
        public void Dispose()
        {
            // Dispose(true) sets the flag; SuppressFinalize then tells the runtime not to queue
            // this instance for finalization.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose method for the IDisposable interface.
        /// </summary>
        /// <param name="disposing"></param>
        private void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                this._disposed = true;
            }
        }

        #endregion IDisposable

        
        #region record members

        /// <summary>
        /// Gets the name of the field at the specified location within the record.
        /// </summary>
        /// <param name="fieldNumber">The field.</param>
        /// <returns></returns>
        public string tFieldName(Int16 fieldNumber)
        {
            // Index-to-name map that tRecBuffer calls for each index to choose the VarPortion
            // branch; an index outside 0 to 11 gives an empty string. The order must match
            // tFieldByName, tFieldLength, tGetFieldValue and tSetFieldValue.
            switch (fieldNumber)
            {
                case 0:
                    { return "CallNum"; }
                case 1:
                    { return "ControlNum"; }
                case 2:
                    { return "CreatedDate"; }
                case 3:
                    { return "CreatedTime"; }
                case 4:
                    { return "CreatedID"; }
                case 5:
                    { return "VehCreateDate"; }
                case 6:
                    { return "VehCreateTime"; }
                case 7:
                    { return "VehCreateSec"; }
                case 8:
                    { return "VehCreateID"; }
                case 9:
                    { return "OperoWner"; }
                case 10:
                    { return "Sensitive"; }
                case 11:
                    { return "Filler"; }

                default:
                    { return string.Empty; }
            }


        }

        /// <summary>
        /// Gets the order number for a field within the record based upon the name of the field.
        /// </summary>
        /// <param name="fieldName">Name of the field.</param>
        /// <returns></returns>
        public Int16 tFieldByName(string fieldName)
        {
            // Inverse of tFieldName with an exact, case-sensitive match: "OperoWner" is found but
            // "OperOwner" returns -1, as does any unknown name. The other index methods treat -1
            // as out of range.
            switch (fieldName)
            {
                case "CallNum":
                    { return 0; }
                case "ControlNum":
                    { return 1; }
                case "CreatedDate":
                    { return 2; }
                case "CreatedTime":
                    { return 3; }
                case "CreatedID":
                    { return 4; }
                case "VehCreateDate":
                    { return 5; }
                case "VehCreateTime":
                    { return 6; }
                case "VehCreateSec":
                    { return 7; }
                case "VehCreateID":
                    { return 8; }
                case "OperoWner":
                    { return 9; }
                case "Sensitive":
                    { return 10; }
                case "Filler":
                    { return 11; }

                default:
                    { return -1; }
            }

        }

        /// <summary>
        /// Gets the field start position within the record.
        /// </summary>
        /// <param name="fieldNumber">The field.</param>
        /// <returns></returns>
        public Int16 tFieldStartPosition(Int16 fieldNumber)
        {
            // Zero-based offset of each field, each equal to the sum of the widths before it.
            // ControlNum starts at 15 after the 15-character CallNum, and Filler starts at 77,
            // leaving 126 - 77 = 49 characters. tRecBuffer does not read these values, so a width
            // change must be matched here by hand. An unknown index returns 0, the same as
            // CallNum.
            switch (fieldNumber)
            {
                case 0:
                    { return 0; }
                case 1:
                    { return 15; }
                case 2:
                    { return 35; }
                case 3:
                    { return 43; }
                case 4:
                    { return 47; }
                case 5:
                    { return 54; }
                case 6:
                    { return 62; }
                case 7:
                    { return 66; }
                case 8:
                    { return 68; }
                case 9:
                    { return 75; }
                case 10:
                    { return 76; }
                case 11:
                    { return 77; }

                default:
                    { return 0; }
            }

        }

        /// <summary>
        /// Gets the length of a field within the recrods.
        /// </summary>
        /// <param name="fieldNumber">The field.</param>
        /// <returns></returns>
        public Int16 tFieldLength(Int16 fieldNumber)
        {
            // Widths used to pad when building and to cut when parsing; the property setters
            // repeat the same numbers as their caps, so both places must change together. An
            // unknown index returns 0.
            switch (fieldNumber)
            {
                case 0:
                    { return 15; }
                case 1:
                    { return 20; }
                case 2:
                    { return 8; }
                case 3:
                    { return 4; }
                case 4:
                    { return 7; }
                case 5:
                    { return 8; }
                case 6:
                    { return 4; }
                case 7:
                    { return 2; }
                case 8:
                    { return 7; }
                case 9:
                    { return 1; }
                case 10:
                    { return 1; }
                case 11:
                    { return 49; }

                default:
                    { return 0; }
            }

        }

        /// <summary>
        /// Gets the value of a field with the record based on the field position in the record.
        /// </summary>
        /// <param name="fieldNumber">The field.</param>
        /// <returns></returns>
        public string tGetFieldValue(Int16 fieldNumber)
        {
            // Returns the stored value as its setter left it; an unknown index gives an empty
            // string.
            switch (fieldNumber)
            {
                case 0:
                    { return this.CallNum; }
                case 1:
                    { return this.ControlNum; }
                case 2:
                    { return this.CreatedDate; }
                case 3:
                    { return this.CreatedTime; }
                case 4:
                    { return this.CreatedID; }
                case 5:
                    { return this.VehCreateDate; }
                case 6:
                    { return this.VehCreateTime; }
                case 7:
                    { return this.VehCreateSec; }
                case 8:
                    { return this.VehCreateID; }
                case 9:
                    { return this.OperoWner; }
                case 10:
                    { return this.Sensitive; }
                case 11:
                    { return this.Filler; }

                default:
                    { return string.Empty; }
            }

        }

        /// <summary>
        /// Sets the specified fields value, based on its position.
        /// </summary>
        /// <param name="fieldNumber">The field.</param>
        /// <param name="fieldValue">The field value.</param>
        public void tSetFieldValue(Int16 fieldNumber, string fieldValue)
        {
            // Assigns through the property setters so width caps and padding or trimming apply. An
            // index outside 0 to 11 matches no case and changes nothing; a null fieldValue throws
            // a NullReferenceException when the setter reads its Length.
            switch (fieldNumber)
            {
                case 0:
                    { this.CallNum = fieldValue; break; }
                case 1:
                    { this.ControlNum = fieldValue; break; }
                case 2:
                    { this.CreatedDate = fieldValue; break; }
                case 3:
                    { this.CreatedTime = fieldValue; break; }
                case 4:
                    { this.CreatedID = fieldValue; break; }
                case 5:
                    { this.VehCreateDate = fieldValue; break; }
                case 6:
                    { this.VehCreateTime = fieldValue; break; }
                case 7:
                    { this.VehCreateSec = fieldValue; break; }
                case 8:
                    { this.VehCreateID = fieldValue; break; }
                case 9:
                    { this.OperoWner = fieldValue; break; }
                case 10:
                    { this.Sensitive = fieldValue; break; }
                case 11:
                    { this.Filler = fieldValue; break; }
            }
        }

        /// <summary>
        /// Populates all the fields with empty values.
        /// </summary>
        public void tClearRec()
        {
            // Each field receives an empty string, stored as spaces of its full width when
            // AutoTrimFields is off and as an empty string when it is on; tRecBuffer then reads
            // back as 126 spaces either way.
            for (Int16 i = 0; i <= (this.tFieldCount - 1); i++)
            {
                this.tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        /// Clones the specified source recoord object.
        /// </summary>
        /// <param name="sourceRecObj">The source rec obj.</param>
        public void tClone(object sourceRecObj)
        {
            try
            {
                // Copies by reading the source's tRecBuffer and parsing it with this instance's
                // setter, so the copy follows this instance's AutoTrimFields, not the source's.
                if (sourceRecObj != null)
                {
                    // Compares Type.Name only, without the namespace; the property is then looked
                    // up on this type and read from the source by reflection.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        this.tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // An empty buffer makes the first GetField fail, so every field becomes
                        // empty, matching tClearRec.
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
                // Any exception from the reflection read or the parse also clears the record
                // instead of keeping earlier values.
                this.tRecBuffer = string.Empty;
            }
        }

        #endregion record members



        #region properties

        /// <summary>
        /// Off by default, so stored values are padded to their full width.
        /// </summary>
        private bool _autoTrimFields = false;
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set 
            {
                _autoTrimFields = value;
                // Self-assignment round trip: the getter pads every field to its width, and the
                // setter re-splits and re-assigns, so values already stored are redone under the
                // new rule. The flag must be set first. Example: CallNum "12345" turns into
                // "12345" plus ten spaces when trimming goes off, and back to "12345" when it
                // comes on.
                this.tRecBuffer = this.tRecBuffer;
            }
        }

        public Int32 tFieldCount
        {
            get { return _fieldCount; }
        }
        public Int16 tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

        public string tRecBuffer
        {
            get
            {
                // Resets the build buffer so repeated reads do not accumulate. Because each setter
                // caps its value at the field width and each value is padded to that width here,
                // the built string already has 126 characters.
                this.PrepAddToRecord();
                for (Int16 i = 0; i <= (this.tFieldCount - 1); i++)
                {
                    // No field here is named VarPortion, so each value takes this padded branch; a
                    // VarPortion field would be appended at its own length.
                    if (this.tFieldName(i) != "VarPortion")
                    {
                        this.AddToRecord(this.tGetFieldValue(i).PadRight(this.tFieldLength(i)), -1);
                    }
                    else if (this.tFieldName(i) == "VarPortion")
                    {
                        this.AddToRecord(this.tGetFieldValue(i), -1);	
                    }
                }

                // Pads a shorter result to 126 characters; a longer one would be returned whole.
                return this.GetRecord(this.tFixedRecLen);
            }
            set
            {
                // Parsing resets the 1-based cursor, then each field takes the next tFieldLength
                // characters in index order. Example: with a 40-character string, CallNum gets
                // characters 1 to 15 and ControlNum gets 16 to 35. CreatedDate needs 8 more but
                // only 5 remain, so that cut fails, and CreatedDate and every later field are set
                // to empty.
                this.PrepGetField(value);
                for (Int16 i = 0; i <= (this.tFieldCount - 1); i++)
                {
                    if (this.tFieldName(i) != "VarPortion")
                    {
                        this.tSetFieldValue(i, this.GetField(this.tFieldLength(i)));
                    }
                    else if (this.tFieldName(i) == "VarPortion")
                    {
                        // A VarPortion field would take everything left after the cursor.
                        this.tSetFieldValue(i, this.GetField(-1));
                    }
                }
            }
        }
        #region field level members


        /// <summary>
        /// CallNum
        /// Call Number
        /// </summary>
        public string CallNum
        {
            get
            {
                return this._callNum;
            }
            set
            {
                // A value longer than 15 keeps its first 15 characters and is not trimmed, so a
                // leading space survives even with trimming on.
                if (value.Length > 15)
                {
                    this._callNum = value.Substring(0, 15);
                }
                else
                {
                    // Shorter values go through GetAutoTrimmedField: "12345" is stored as "12345"
                    // plus ten spaces with trimming off, and " 12345 " is stored as "12345" with
                    // it on.
                    this._callNum = this.GetAutoTrimmedField(value, 15); 
                }
            }
        }

        /// <summary>
        /// ControlNum
        /// Control Number
        /// </summary>
        public string ControlNum
        {
            get
            {
                return this._controlNum;
            }
            set
            {
                // Same cap-then-pad-or-trim rule as CallNum, at width 20; a 25-character value
                // keeps its first 20.
                if (value.Length > 20)
                {
                    this._controlNum = value.Substring(0, 20);
                }
                else
                {
                    this._controlNum = this.GetAutoTrimmedField(value, 20); 
                }
            }
        }

        /// <summary>
        /// CreatedDate
        /// Call Creation Date
        /// </summary>
        public string CreatedDate
        {
            get
            {
                return this._createdDate;
            }
            set
            {
                if (value.Length > 8)
                {
                    this._createdDate = value.Substring(0, 8);
                }
                else
                {
                    this._createdDate = this.GetAutoTrimmedField(value, 8); 
                }
            }
        }

        /// <summary>
        /// CreatedTime
        /// Call Creation Time
        /// </summary>
        public string CreatedTime
        {
            get
            {
                return this._createdTime;
            }
            set
            {
                // Width 4: "12345" is stored as "1234", and "12" as "12" plus two spaces with
                // trimming off.
                if (value.Length > 4)
                {
                    this._createdTime = value.Substring(0, 4);
                }
                else
                {
                    this._createdTime = this.GetAutoTrimmedField(value, 4); 
                }
            }
        }

        /// <summary>
        /// CreatedID
        /// Call Creating Operator ID
        /// </summary>
        public string CreatedID
        {
            get
            {
                return this._createdID;
            }
            set
            {
                if (value.Length > 7)
                {
                    this._createdID = value.Substring(0, 7);
                }
                else
                {
                    this._createdID = this.GetAutoTrimmedField(value, 7); 
                }
            }
        }

        /// <summary>
        /// VehCreateDate
        /// Vehicle call creationd date
        /// </summary>
        public string VehCreateDate
        {
            get
            {
                return this._vehCreateDate;
            }
            set
            {
                if (value.Length > 8)
                {
                    this._vehCreateDate = value.Substring(0, 8);
                }
                else
                {
                    this._vehCreateDate = this.GetAutoTrimmedField(value, 8); 
                }
            }
        }

        /// <summary>
        /// VehCreateTime
        /// Vehicle Creation Time
        /// </summary>
        public string VehCreateTime
        {
            get
            {
                return this._vehCreateTime;
            }
            set
            {
                if (value.Length > 4)
                {
                    this._vehCreateTime = value.Substring(0, 4);
                }
                else
                {
                    this._vehCreateTime = this.GetAutoTrimmedField(value, 4); 
                }
            }
        }

        /// <summary>
        /// VehCreateSec
        /// Vehicle Creation Seconds
        /// </summary>
        public string VehCreateSec
        {
            get
            {
                return this._vehCreateSec;
            }
            set
            {
                // Width 2: "123" is stored as "12", and "5" as "5 " with trimming off.
                if (value.Length > 2)
                {
                    this._vehCreateSec = value.Substring(0, 2);
                }
                else
                {
                    this._vehCreateSec = this.GetAutoTrimmedField(value, 2); 
                }
            }
        }

        /// <summary>
        /// VehCreateId
        /// Vehicle Creation ID
        /// </summary>
        public string VehCreateID
        {
            get
            {
                return this._vehCreateID;
            }
            set
            {
                if (value.Length > 7)
                {
                    this._vehCreateID = value.Substring(0, 7);
                }
                else
                {
                    this._vehCreateID = this.GetAutoTrimmedField(value, 7); 
                }
            }
        }

        /// <summary>
        /// OperOwner
        /// Operator Owner YN
        /// </summary>
        public string OperoWner
        {
            get
            {
                return this._operoWner;
            }
            set
            {
                // One-character field: "YES" is stored as "Y", and an empty value becomes one
                // space with trimming off.
                if (value.Length > 1)
                {
                    this._operoWner = value.Substring(0, 1);
                }
                else
                {
                    this._operoWner = this.GetAutoTrimmedField(value, 1); 
                }
            }
        }

        /// <summary>
        /// Sensitive
        /// Is Call Sensitive
        /// </summary>
        public string Sensitive
        {
            get
            {
                return this._sensitive;
            }
            set
            {
                if (value.Length > 1)
                {
                    this._sensitive = value.Substring(0, 1);
                }
                else
                {
                    this._sensitive = this.GetAutoTrimmedField(value, 1); 
                }
            }
        }

        /// <summary>
        /// Filler
        /// </summary>
        public string Filler
        {
            get
            {
                return this._filler;
            }
            set
            {
                // Filler caps at 49, the rest of the 126-character record after offset 77.
                if (value.Length > 49)
                {
                    this._filler = value.Substring(0, 49);
                }
                else
                {
                    this._filler = this.GetAutoTrimmedField(value, 49); 
                }
            }
        }

        #endregion field level members

        #endregion properties


        #region support functions
        /// <summary>
        /// Gets the auto trimmed field.
        /// </summary>
        /// <param name="fieldValue">The field value.</param>
        /// <param name="fieldLength">Length of the field.</param>
        /// <returns></returns>
        private string GetAutoTrimmedField(string fieldValue, Int16 fieldLength)
        {
            // Callers pass values no longer than fieldLength. Trim strips whitespace at both ends
            // and can leave the value shorter than its width; PadRight only appends spaces up to
            // fieldLength and never cuts.
            if (_autoTrimFields)
            {
                return fieldValue.Trim();
            }
            else
            {
                return fieldValue.PadRight(fieldLength);
            }
        }






        /// <summary>
        /// Scratch buffer for the tRecBuffer getter, cleared by PrepAddToRecord before each build.
        /// Because it is instance state, two concurrent reads of tRecBuffer on one instance could
        /// mix their output.
        /// </summary>
        private string _recordToBuild = string.Empty;

        /// <summary>
        /// Preps to add data to record.
        /// </summary>
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// Adds a field to the record.
        /// </summary>
        /// <param name="field">The field.</param>
        /// <param name="fieldLength">Length of the field.</param>
        private void AddToRecord(string field, Int16 fieldLength)
        {
            // A positive length pads here; tRecBuffer passes -1 after padding, so the value is
            // appended unchanged.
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
        /// Parsing state for the tRecBuffer setter: the string being cut and a 1-based cursor,
        /// where -1 means the end was passed or a cut failed, and every later GetField returns
        /// empty.
        /// </summary>
        private string _recordToSplit;
        private Int16 _nextStartField;

        /// <summary>
        /// Preps to split the record.
        /// </summary>
        /// <param name="entireRecord">The entire record.</param>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            // The cursor is 1-based; GetField subtracts 1 before each Substring.
            _nextStartField = 1;
        }

        /// <summary>
        /// Gets the next field in the sequence.
        /// </summary>
        /// <param name="fieldLength">Length of the field.</param>
        /// <returns></returns>
        private string GetField(Int16 fieldLength)
        {

            string card = string.Empty;

            try
            {
                // An exhausted cursor leaves card empty for every remaining field.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Throws when fewer than fieldLength characters remain or the record is
                        // null; a field only partly present is lost rather than returned short.
                        card = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // Past the end: mark the cursor exhausted so later fields return empty. A
                        // full 126-character record ends here after Filler, with the cursor at 78
                        // + 49 = 127.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // A length of zero or less takes the rest of the string and ends the
                        // parse.
                        card = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Marking -1 here makes every later field return empty as well.
                _nextStartField = -1;
                return string.Empty;
            }
            return card;
        }

        /// <summary>
        /// Gets the final record, optionally trimmed or padded to the specified length.
        /// </summary>
        /// <param name="smallestLength">The smallest length.</param>
        /// <returns></returns>
        private string GetRecord(Int16 smallestLength)
        {
            string recordOut = string.Empty;

            // Only pads, never truncates. A record shorter than smallestLength is padded to
            // exactly that length; an equal or longer record, or a non-positive smallestLength, is
            // returned unchanged.
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    recordOut = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    recordOut = _recordToBuild;
                }
            }
            else
            {
                recordOut = _recordToBuild;
            }
            return recordOut;
        }



        #endregion support functions
    }
}
