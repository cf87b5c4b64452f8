/*
 * Holds a record of 9 string fields and converts it to and from a fixed-width text line of 248
 * characters. Switch tables map each field number to its name, its 0-based offset and its width,
 * and route reads and writes to the matching property. Reading tRecBuffer pads each field to its
 * width and joins them in order. Assigning tRecBuffer cuts the string into successive widths using
 * a 1-based cursor that the parse helpers share. Setters cut values longer than the width and then
 * trim or pad shorter ones depending on AutoTrimFields.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{

    // Dispose() calls Dispose(true)
    [Serializable()]
    public class BoatMake : IDisposable, IZalveroCommonObject
    {

        private bool _disposed = false;
    

        /// <summary>
        /// Chooses between storing shorter values trimmed (true) or space-padded to the field width
        /// (false).
        /// </summary>
        private bool _autoTrimFields = false;
        public bool AutoTrimFields
        {
            get
            {
                return _autoTrimFields;
            }
            set
            {
                _autoTrimFields = value;
                // Assigning the buffer back to itself re-runs every setter with the new mode. For
                // example, a BoatName "SKIFF" stored as 60 padded characters becomes "SKIFF" once
                // the flag is set to true.
                this.tRecBuffer = this.tRecBuffer;
            }
        }
    
        
        private string _recordToSplit = string.Empty;
        /// <summary>
        /// Shared parse and build state; _nextStartField is 1-based, and -1 means no more fields
        /// can be read.
        /// </summary>
        private Int16 _nextStartField = 0;
        private string _recordToBuild = string.Empty;

//    The public default constructor is required for serialization.
        
        public BoatMake()
        {
        }
    
    
    //Overloading
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        
    
        /// <summary>
        /// 248 equals Filler's start 148 plus its width 100, and equals the sum of the 9 widths.
        /// </summary>
        Int16 _fixedRecordLength = 248;
        public Int16 tFixedRecLen
        {
            get
            {
                return _fixedRecordLength;
        
            }
        }

        /// <summary>
        /// Bounds the loops in tClearRec and tRecBuffer, so it must stay equal to the number of
        /// entries in each switch table.
        /// </summary>
        Int32 _fieldCount = 9;
        public Int32 tFieldCount
        {
            get
            {
                return _fieldCount;

            }
        }


        private void Dispose(bool disposing) {
            if (!this._disposed) {
                if (disposing) {
                }
                this._disposed = true;
            }
        } 
        
        
	
        public string tFieldName(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return "BoatID";
                case 1: return "BoatCode";
                case 2: return "BoatName";
                case 3: return "BoatComment";
                case 4: return "AorI";
                case 5: return "ModifiedDate";
                case 6: return "ModifiedTime";
                case 7: return "ModifiedID";
                case 8: return "Filler";
            }
            return string.Empty;
        }


        /// <summary>
        /// Exact, case-sensitive match; returns -1 for a name not in the table.
        /// </summary>
        public Int16 tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "BoatID": return 0;
                case "BoatCode": return 1;
                case "BoatName": return 2;
                case "BoatComment": return 3;
                case "AorI": return 4;
                case "ModifiedDate": return 5;
                case "ModifiedTime": return 6;
                case "ModifiedID": return 7;
                case "Filler": return 8;
            }
            return -1;
        }


        /// <summary>
        /// 0-based offsets built by adding the widths; for example BoatComment starts at 68 = 8 +
        /// 60. An unknown number returns 0. Parsing in tRecBuffer does not consult this table.
        /// </summary>
        public Int16 tFieldStartPosition(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 0;
                case 1: return 4;
                case 2: return 8;
                case 3: return 68;
                case 4: return 128;
                case 5: return 129;
                case 6: return 137;
                case 7: return 141;
                case 8: return 148;
            }
            return 0;
        }


        /// <summary>
        /// Returns 0 for an unknown number; each value must agree with the limit written in the
        /// matching property setter.
        /// </summary>
        public Int16 tFieldLength(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 4;
                case 1: return 4;
                case 2: return 60;
                case 3: return 60;
                case 4: return 1;
                case 5: return 8;
                case 6: return 4;
                case 7: return 7;
                case 8: return 100;
            }
            return 0;
        }
        
        
	
        public string tGetFieldValue(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return this.BoatID;
                case 1: return this.BoatCode;
                case 2: return this.BoatName;
                case 3: return this.BoatComment;
                case 4: return this.AorI;
                case 5: return this.ModifiedDate;
                case 6: return this.ModifiedTime;
                case 7: return this.ModifiedID;
                case 8: return this.Filler;
            }
            return string.Empty;
        }
        

        /// <summary>
        /// Writes go through the property setters, so the width and trim rules apply; an
        /// out-of-range number changes nothing.
        /// </summary>
        public void tSetFieldValue(Int16 fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0: this.BoatID = fieldValue; break;
                case 1: this.BoatCode = fieldValue; break;
                case 2: this.BoatName = fieldValue; break;
                case 3: this.BoatComment = fieldValue; break;
                case 4: this.AorI = fieldValue; break;
                case 5: this.ModifiedDate = fieldValue; break;
                case 6: this.ModifiedTime = fieldValue; break;
                case 7: this.ModifiedID = fieldValue; break;
                case 8: this.Filler = fieldValue; break;
            }
        }

        /// <summary>
        /// Fields end up empty when trimming is on, or blank-padded to their widths when it is off.
        /// </summary>
        public void tClearRec()
        {
            for (Int16 fieldName = 0; fieldName <= (_fieldCount - 1); fieldName++)
                this.tSetFieldValue(fieldName, string.Empty);
        }


        /// <summary>
        /// Copies a same-named record through its tRecBuffer. A null source, a mismatched type or
        /// any exception assigns an empty buffer instead, which blanks every field.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            System.Reflection.PropertyInfo sourceRecObjPI;
  
            try
            {
                if (sourceRecObj != null)
                {
                    // Only simple type names are compared, so types in other namespaces that share
                    // the name also pass this test.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        sourceRecObjPI = this.GetType().GetProperty("tRecBuffer");
                        this.tRecBuffer = (string)sourceRecObjPI.GetValue(sourceRecObj, null);    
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
                // An empty buffer makes the first field read throw inside GetField, which leaves
                // all 9 fields empty.
                this.tRecBuffer = string.Empty;
            }

        }

        /// <summary>
        /// Getter joins the padded fields 0 to 8; setter cuts the incoming string into the same
        /// widths in the same order.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                Int16 nextField = 0;
		
                PrepAddToRecord();	// Don't want to be fooled by anything previously left around
		
                for (nextField = 0; nextField <= (tFieldCount - 1); nextField++)
                {
                    if (this.tFieldName(nextField) != "VarPortion")
                        AddToRecord((this.tGetFieldValue(nextField)).PadRight(this.tFieldLength(nextField)), -1);
                    else if (this.tFieldName(nextField) == "VarPortion")
                        AddToRecord(this.tGetFieldValue(nextField), -1);
                }
               	
                // Every stored value is at most its width and is padded here, so the result is
                // exactly 248 characters long.
                return GetRecord(this.tFixedRecLen);
            }
            set
            {
                Int16 nextField = 0;				
                // The cursor restarts at 1. A 100-character input fills BoatID, BoatCode and
                // BoatName (characters 1 to 68), then fails on BoatComment, so it and every field
                // after it are set empty.
                PrepGetField(value);	// Don't want to be fooled by anything previously left around
		
                for (nextField = 0; nextField <= (tFieldCount - 1); nextField++)
                {
                    if (this.tFieldName(nextField) != "VarPortion")
                        this.tSetFieldValue(nextField, GetField(this.tFieldLength(nextField)));
                    else if (this.tFieldName(nextField) == "VarPortion")
                        this.tSetFieldValue(nextField, GetField(-1));

                }		
            }
        }
        
    //Public Properties
        private string _boatID = string.Empty;
        public string BoatID
        {
            get
            {
                return _boatID;
            }
            set
            {
                // Over 4 characters the value is cut to 4 and kept untrimmed; otherwise it goes
                // through GetAutoTrimmedField. A null value throws on Length.
                if (value.Length > 4)
                    _boatID  = value.Substring(0, 4);
                else
                    _boatID  = GetAutoTrimmedField(value, 4);
            }
        }

        private string _boatCode = string.Empty;
        public string BoatCode
        {
            get
            {
                return _boatCode;
            }
            set
            {
                if (value.Length > 4)
                    _boatCode  = value.Substring(0, 4);
                else
                    _boatCode  = GetAutoTrimmedField(value, 4);
            }
        }

        private string _boatName = string.Empty;
        public string BoatName
        {
            get
            {
                return _boatName;
            }
            set
            {
                if (value.Length > 60)
                    _boatName  = value.Substring(0, 60);
                else
                    _boatName  = GetAutoTrimmedField(value, 60);
            }
        }

        private string _boatComment = string.Empty;
        public string BoatComment
        {
            get
            {
                return _boatComment;
            }
            set
            {
                if (value.Length > 60)
                    _boatComment  = value.Substring(0, 60);
                else
                    _boatComment  = GetAutoTrimmedField(value, 60);
            }
        }

        private string _aorI = string.Empty;
        public string AorI
        {
            get
            {
                return _aorI;
            }
            set
            {
                // A single character wide, so a longer input keeps only its first character.
                if (value.Length > 1)
                    _aorI  = value.Substring(0, 1);
                else
                    _aorI  = GetAutoTrimmedField(value, 1);
            }
        }

        private string _modifiedDate = string.Empty;
        public string ModifiedDate
        {
            get
            {
                return _modifiedDate;
            }
            set
            {
                if (value.Length > 8)
                    _modifiedDate  = value.Substring(0, 8);
                else
                    _modifiedDate  = GetAutoTrimmedField(value, 8);
            }
        }

        private string _modifiedTime = string.Empty;
        public string ModifiedTime
        {
            get
            {
                return _modifiedTime;
            }
            set
            {
                if (value.Length > 4)
                    _modifiedTime  = value.Substring(0, 4);
                else
                    _modifiedTime  = GetAutoTrimmedField(value, 4);
            }
        }

        private string _modifiedID = string.Empty;
        public string ModifiedID
        {
            get
            {
                return _modifiedID;
            }
            set
            {
                if (value.Length > 7)
                    _modifiedID  = value.Substring(0, 7);
                else
                    _modifiedID  = GetAutoTrimmedField(value, 7);
            }
        }

        private string _filler = string.Empty;
        public string Filler
        {
            get
            {
                return _filler;
            }
            set
            {
                // Filler's 100 characters finish the 248-character line.
                if (value.Length > 100)
                    _filler  = value.Substring(0, 100);
                else
                    _filler  = GetAutoTrimmedField(value, 100);
            }
        }


        /// <summary>
        /// Returns the trimmed value when the flag is on, or the value right-padded to fieldLength
        /// when it is off.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, Int16 fieldLength)
        {

            if (this._autoTrimFields == true)
                return fieldValue.Trim();
            else
                return (fieldValue.PadRight(fieldLength));

        }

		
        // These build a record by adding fields, setting lengths as they go, and setting a default length for variable fields
        private void PrepAddToRecord()
        {
            this._recordToBuild = string.Empty;

        }
		

        // if fieldLength is not positive then don't do any padding in here
        private void AddToRecord(string field, Int16 fieldLength)
        {
            // tRecBuffer always passes -1, so fields are appended exactly as the caller padded
            // them.
            if (fieldLength > 0)
                this._recordToBuild += field.PadRight(fieldLength);
            else
                this._recordToBuild += field;

        }


        private void PrepGetField(string entireRecord)
        {
            this._recordToSplit = entireRecord;
            // 1-based, so GetField reads from _nextStartField - 1.
            this._nextStartField = 1;	// VB is base 1
        }

		
        /// <summary>
        /// Reads fields in sequence from the string given to PrepGetField. Once the cursor is -1,
        /// every further call returns an empty string.
        /// </summary>
        private string GetField(Int16 fieldLength)
        {
            string getFieldValue = string.Empty;
            try
            {
                if (this._nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // From cursor 9 with length 60, this reads 0-based characters 8 to 67,
                        // which is BoatName, and then moves the cursor to 69.
                        getFieldValue = this._recordToSplit.Substring((this._nextStartField - 1), fieldLength);
                        this._nextStartField += fieldLength;
                        // After Filler the cursor is 249, past a 248-character string, so it
                        // becomes -1.
                        if (this._nextStartField > this._recordToSplit.Length)
                            this._nextStartField = -1;
                    }
                    else
                    {
                        getFieldValue = this._recordToSplit.Substring(this._nextStartField - 1);
                        this._nextStartField = -1;
                    }

                }
            }
            catch
            {
                // A short or null string makes Substring throw. The current field becomes empty,
                // and the -1 cursor blanks all later ones.
                this._nextStartField = -1;
                return string.Empty;
            }
            return getFieldValue;
        }
		

        // Pads the record out to the smallest length if it is shorter.
        private string GetRecord(Int16 smallestLength)
        {
            string getFieldValue = string.Empty;
            // Pads a shorter record with spaces up to smallestLength; a longer record is returned
            // as it is.
            if (this._recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                    getFieldValue = (this._recordToBuild.PadRight(smallestLength)).Substring(0, smallestLength);
                else
                    getFieldValue = this._recordToBuild;
            }
            else
                getFieldValue = this._recordToBuild;
            return getFieldValue;
        }

    }

}
