/*
 * Holds a record of 21 string fields and converts it to and from a fixed-width text line of 229
 * characters. Parallel switch tables give each field number its name, its 0-based start offset and
 * its width, and tGetFieldValue and tSetFieldValue route a field number to the matching property.
 * Reading tRecBuffer pads every field to its width and joins them in field order. Assigning
 * tRecBuffer walks a private 1-based cursor through the string, cuts one width at a time and
 * stores each piece through the property setter. Every setter cuts overlong values and then trims
 * or pads shorter ones depending on AutoTrimFields, so changing that flag re-parses the current
 * buffer.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{

    // Dispose() calls Dispose(true)
    [Serializable()]
    public class BlPostPD : IDisposable, IZalveroCommonObject
    {

        /// <summary>
        /// Set once by Dispose(bool), so later calls to Dispose do nothing more.
        /// </summary>
        private bool _disposed = false;
    

        /// <summary>
        /// When true, setters store shorter values trimmed of surrounding whitespace; when false,
        /// they store them space-padded to the field width.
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
                // Reading the buffer and assigning it back pushes every field through its setter
                // again, so values already stored follow the new trim mode. For example, "AB" in
                // CourtCode stored as "AB" plus 8 spaces becomes "AB" after switching the flag to
                // true. The getter always pads, so the fields lose no data.
                this.tRecBuffer = this.tRecBuffer;
            }
        }
    
        
        /// <summary>
        /// State shared by the parse helpers: the string being split and the 1-based position of
        /// the next field to cut, where -1 means the string is used up. _recordToBuild is the
        /// string that the buffer getter appends to.
        /// </summary>
        private string _recordToSplit = string.Empty;
        private Int16 _nextStartField = 0;
        private string _recordToBuild = string.Empty;

//    The public default constructor is required for serialization.
        
        public BlPostPD()
        {
        }
    
    
    //Overloading
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        
    
        /// <summary>
        /// 229 is the last field's start (179) plus its width (50), which is also the sum of all 21
        /// widths.
        /// </summary>
        Int16 _fixedRecordLength = 229;
        public Int16 tFixedRecLen
        {
            get
            {
                return _fixedRecordLength;
        
            }
        }

        /// <summary>
        /// Loops in tClearRec and tRecBuffer run from 0 to this count minus one, so it must match
        /// the number of cases in each switch table below.
        /// </summary>
        Int32 _fieldCount = 21;
        public Int32 tFieldCount
        {
            get
            {
                return _fieldCount;

            }
        }


        /// <summary>
        /// Only marks the instance as disposed, and only the first time it is called.
        /// </summary>
        private void Dispose(bool disposing) {
            if (!this._disposed) {
                if (disposing) {
                }
                this._disposed = true;
            }
        } 
        
        
	
        /// <summary>
        /// Any number outside 0 to 20 returns an empty string rather than throwing.
        /// </summary>
        public string tFieldName(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return "ArrestNum";
                case 1: return "CourtCode";
                case 2: return "CreatedDate";
                case 3: return "CreatedTime";
                case 4: return "CreatedSec";
                case 5: return "CreatedID";
                case 6: return "PaidDate";
                case 7: return "PaidTime";
                case 8: return "OrigAgencyCode";
                case 9: return "BailPostMethod";
                case 10: return "BailPaidAmount";
                case 11: return "IsDefendantPayerYN";
                case 12: return "BailBondsmanID";
                case 13: return "BailPayerFirstName";
                case 14: return "BailPayerMiddleName";
                case 15: return "BailPayerLastName";
                case 16: return "CourtBailIDRef";
                case 17: return "ModifiedDate";
                case 18: return "ModifiedTime";
                case 19: return "ModifiedID";
                case 20: return "Filler";
            }
            return string.Empty;
        }


        /// <summary>
        /// Reverse of tFieldName, matched exactly and with case; an unknown name returns -1.
        /// </summary>
        public Int16 tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "ArrestNum": return 0;
                case "CourtCode": return 1;
                case "CreatedDate": return 2;
                case "CreatedTime": return 3;
                case "CreatedSec": return 4;
                case "CreatedID": return 5;
                case "PaidDate": return 6;
                case "PaidTime": return 7;
                case "OrigAgencyCode": return 8;
                case "BailPostMethod": return 9;
                case "BailPaidAmount": return 10;
                case "IsDefendantPayerYN": return 11;
                case "BailBondsmanID": return 12;
                case "BailPayerFirstName": return 13;
                case "BailPayerMiddleName": return 14;
                case "BailPayerLastName": return 15;
                case "CourtBailIDRef": return 16;
                case "ModifiedDate": return 17;
                case "ModifiedTime": return 18;
                case "ModifiedID": return 19;
                case "Filler": return 20;
            }
            return -1;
        }


        /// <summary>
        /// 0-based offsets, each equal to the previous start plus the previous width; for example
        /// CreatedDate starts at 30 = 20 + 10. An unknown number returns 0, the same as field 0.
        /// tRecBuffer does not use this table; it relies only on field order and widths.
        /// </summary>
        public Int16 tFieldStartPosition(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 0;
                case 1: return 20;
                case 2: return 30;
                case 3: return 38;
                case 4: return 42;
                case 5: return 44;
                case 6: return 51;
                case 7: return 59;
                case 8: return 63;
                case 9: return 73;
                case 10: return 77;
                case 11: return 89;
                case 12: return 90;
                case 13: return 97;
                case 14: return 111;
                case 15: return 125;
                case 16: return 145;
                case 17: return 160;
                case 18: return 168;
                case 19: return 172;
                case 20: return 179;
            }
            return 0;
        }


        /// <summary>
        /// Widths in characters; an unknown number returns 0. The property setters repeat these
        /// same numbers, so a width change must be made in both places.
        /// </summary>
        public Int16 tFieldLength(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 20;
                case 1: return 10;
                case 2: return 8;
                case 3: return 4;
                case 4: return 2;
                case 5: return 7;
                case 6: return 8;
                case 7: return 4;
                case 8: return 10;
                case 9: return 4;
                case 10: return 12;
                case 11: return 1;
                case 12: return 7;
                case 13: return 14;
                case 14: return 14;
                case 15: return 20;
                case 16: return 15;
                case 17: return 8;
                case 18: return 4;
                case 19: return 7;
                case 20: return 50;
            }
            return 0;
        }
        
        
	
        /// <summary>
        /// Returns the stored value, which is space-padded only when AutoTrimFields was false at
        /// the time it was set.
        /// </summary>
        public string tGetFieldValue(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return this.ArrestNum;
                case 1: return this.CourtCode;
                case 2: return this.CreatedDate;
                case 3: return this.CreatedTime;
                case 4: return this.CreatedSec;
                case 5: return this.CreatedID;
                case 6: return this.PaidDate;
                case 7: return this.PaidTime;
                case 8: return this.OrigAgencyCode;
                case 9: return this.BailPostMethod;
                case 10: return this.BailPaidAmount;
                case 11: return this.IsDefendantPayerYN;
                case 12: return this.BailBondsmanID;
                case 13: return this.BailPayerFirstName;
                case 14: return this.BailPayerMiddleName;
                case 15: return this.BailPayerLastName;
                case 16: return this.CourtBailIDRef;
                case 17: return this.ModifiedDate;
                case 18: return this.ModifiedTime;
                case 19: return this.ModifiedID;
                case 20: return this.Filler;
            }
            return string.Empty;
        }
        

        /// <summary>
        /// Goes through the property setters, so truncation, trimming and padding apply here too;
        /// an unknown field number is silently ignored.
        /// </summary>
        public void tSetFieldValue(Int16 fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0: this.ArrestNum = fieldValue; break;
                case 1: this.CourtCode = fieldValue; break;
                case 2: this.CreatedDate = fieldValue; break;
                case 3: this.CreatedTime = fieldValue; break;
                case 4: this.CreatedSec = fieldValue; break;
                case 5: this.CreatedID = fieldValue; break;
                case 6: this.PaidDate = fieldValue; break;
                case 7: this.PaidTime = fieldValue; break;
                case 8: this.OrigAgencyCode = fieldValue; break;
                case 9: this.BailPostMethod = fieldValue; break;
                case 10: this.BailPaidAmount = fieldValue; break;
                case 11: this.IsDefendantPayerYN = fieldValue; break;
                case 12: this.BailBondsmanID = fieldValue; break;
                case 13: this.BailPayerFirstName = fieldValue; break;
                case 14: this.BailPayerMiddleName = fieldValue; break;
                case 15: this.BailPayerLastName = fieldValue; break;
                case 16: this.CourtBailIDRef = fieldValue; break;
                case 17: this.ModifiedDate = fieldValue; break;
                case 18: this.ModifiedTime = fieldValue; break;
                case 19: this.ModifiedID = fieldValue; break;
                case 20: this.Filler = fieldValue; break;
            }
        }

        /// <summary>
        /// Each field becomes an empty string when AutoTrimFields is true, or spaces of its full
        /// width when it is false.
        /// </summary>
        public void tClearRec()
        {
            for (Int16 fieldName = 0; fieldName <= (_fieldCount - 1); fieldName++)
                this.tSetFieldValue(fieldName, string.Empty);
        }


        /// <summary>
        /// Copies another record by reading its tRecBuffer and parsing that into this instance. A
        /// null source, a source of another type, or any exception instead assigns an empty buffer,
        /// which leaves every field blank.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            System.Reflection.PropertyInfo sourceRecObjPI;
  
            try
            {
                if (sourceRecObj != null)
                {
                    // Compares only the simple type names, not namespaces or full type identity.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // The PropertyInfo is taken from this instance's type and invoked on the
                        // source. A source whose type only shares the name makes GetValue throw,
                        // and the catch below then clears the record.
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
                // Assigning an empty buffer makes the first GetField fail and mark the cursor used
                // up, so all 21 fields are set from empty strings.
                this.tRecBuffer = string.Empty;
            }

        }

        /// <summary>
        /// Serialises all fields into one line and parses one line back into them, in field order 0
        /// to 20.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                Int16 nextField = 0;
		
                PrepAddToRecord();	// Don't want to be fooled by anything previously left around
		
                // Each value is padded here to its field width and passed with -1 so that
                // AddToRecord adds no second padding.
                for (nextField = 0; nextField <= (tFieldCount - 1); nextField++)
                {
                    if (this.tFieldName(nextField) != "VarPortion")
                        AddToRecord((this.tGetFieldValue(nextField)).PadRight(this.tFieldLength(nextField)), -1);
                    else if (this.tFieldName(nextField) == "VarPortion")
                        AddToRecord(this.tGetFieldValue(nextField), -1);
                }
               	
                // Setters never keep more than a field's width, so the joined string is exactly
                // 229 characters, and GetRecord returns it unchanged.
                return GetRecord(this.tFixedRecLen);
            }
            set
            {
                Int16 nextField = 0;				
                // Resets the cursor to the start of the new string before any field is cut.
                PrepGetField(value);	// Don't want to be fooled by anything previously left around
		
                // Fields are cut one after another with no use of tFieldStartPosition. In a
                // 25-character line, ArrestNum takes characters 1 to 20, CourtCode cannot take 10
                // more and becomes blank, and every later field is blank too.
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
        private string _arrestNum = string.Empty;
        /// <summary>
        /// All 21 properties share this setter pattern.
        /// </summary>
        public string ArrestNum
        {
            get
            {
                return _arrestNum;
            }
            set
            {
                // A longer value is cut to 20 characters and stored without trimming, even when
                // AutoTrimFields is true. A shorter value goes through GetAutoTrimmedField. A null
                // value throws NullReferenceException here.
                if (value.Length > 20)
                    _arrestNum  = value.Substring(0, 20);
                else
                    _arrestNum  = GetAutoTrimmedField(value, 20);
            }
        }

        private string _courtCode = string.Empty;
        public string CourtCode
        {
            get
            {
                return _courtCode;
            }
            set
            {
                if (value.Length > 10)
                    _courtCode  = value.Substring(0, 10);
                else
                    _courtCode  = GetAutoTrimmedField(value, 10);
            }
        }

        private string _createdDate = string.Empty;
        public string CreatedDate
        {
            get
            {
                return _createdDate;
            }
            set
            {
                if (value.Length > 8)
                    _createdDate  = value.Substring(0, 8);
                else
                    _createdDate  = GetAutoTrimmedField(value, 8);
            }
        }

        private string _createdTime = string.Empty;
        public string CreatedTime
        {
            get
            {
                return _createdTime;
            }
            set
            {
                if (value.Length > 4)
                    _createdTime  = value.Substring(0, 4);
                else
                    _createdTime  = GetAutoTrimmedField(value, 4);
            }
        }

        private string _createdSec = string.Empty;
        public string CreatedSec
        {
            get
            {
                return _createdSec;
            }
            set
            {
                if (value.Length > 2)
                    _createdSec  = value.Substring(0, 2);
                else
                    _createdSec  = GetAutoTrimmedField(value, 2);
            }
        }

        private string _createdID = string.Empty;
        public string CreatedID
        {
            get
            {
                return _createdID;
            }
            set
            {
                if (value.Length > 7)
                    _createdID  = value.Substring(0, 7);
                else
                    _createdID  = GetAutoTrimmedField(value, 7);
            }
        }

        private string _paidDate = string.Empty;
        public string PaidDate
        {
            get
            {
                return _paidDate;
            }
            set
            {
                if (value.Length > 8)
                    _paidDate  = value.Substring(0, 8);
                else
                    _paidDate  = GetAutoTrimmedField(value, 8);
            }
        }

        private string _paidTime = string.Empty;
        public string PaidTime
        {
            get
            {
                return _paidTime;
            }
            set
            {
                if (value.Length > 4)
                    _paidTime  = value.Substring(0, 4);
                else
                    _paidTime  = GetAutoTrimmedField(value, 4);
            }
        }

        private string _origAgencyCode = string.Empty;
        public string OrigAgencyCode
        {
            get
            {
                return _origAgencyCode;
            }
            set
            {
                if (value.Length > 10)
                    _origAgencyCode  = value.Substring(0, 10);
                else
                    _origAgencyCode  = GetAutoTrimmedField(value, 10);
            }
        }

        private string _bailPostMethod = string.Empty;
        public string BailPostMethod
        {
            get
            {
                return _bailPostMethod;
            }
            set
            {
                if (value.Length > 4)
                    _bailPostMethod  = value.Substring(0, 4);
                else
                    _bailPostMethod  = GetAutoTrimmedField(value, 4);
            }
        }

        private string _bailPaidAmount = string.Empty;
        public string BailPaidAmount
        {
            get
            {
                return _bailPaidAmount;
            }
            set
            {
                if (value.Length > 12)
                    _bailPaidAmount  = value.Substring(0, 12);
                else
                    _bailPaidAmount  = GetAutoTrimmedField(value, 12);
            }
        }

        /// <summary>
        /// One character wide, so any longer input keeps only its first character.
        /// </summary>
        private string _isDefendantPayerYN = string.Empty;
        public string IsDefendantPayerYN
        {
            get
            {
                return _isDefendantPayerYN;
            }
            set
            {
                if (value.Length > 1)
                    _isDefendantPayerYN  = value.Substring(0, 1);
                else
                    _isDefendantPayerYN  = GetAutoTrimmedField(value, 1);
            }
        }

        private string _bailBondsmanID = string.Empty;
        public string BailBondsmanID
        {
            get
            {
                return _bailBondsmanID;
            }
            set
            {
                if (value.Length > 7)
                    _bailBondsmanID  = value.Substring(0, 7);
                else
                    _bailBondsmanID  = GetAutoTrimmedField(value, 7);
            }
        }

        private string _bailPayerFirstName = string.Empty;
        public string BailPayerFirstName
        {
            get
            {
                return _bailPayerFirstName;
            }
            set
            {
                if (value.Length > 14)
                    _bailPayerFirstName  = value.Substring(0, 14);
                else
                    _bailPayerFirstName  = GetAutoTrimmedField(value, 14);
            }
        }

        private string _bailPayerMiddleName = string.Empty;
        public string BailPayerMiddleName
        {
            get
            {
                return _bailPayerMiddleName;
            }
            set
            {
                if (value.Length > 14)
                    _bailPayerMiddleName  = value.Substring(0, 14);
                else
                    _bailPayerMiddleName  = GetAutoTrimmedField(value, 14);
            }
        }

        private string _bailPayerLastName = string.Empty;
        public string BailPayerLastName
        {
            get
            {
                return _bailPayerLastName;
            }
            set
            {
                if (value.Length > 20)
                    _bailPayerLastName  = value.Substring(0, 20);
                else
                    _bailPayerLastName  = GetAutoTrimmedField(value, 20);
            }
        }

        private string _courtBailIDRef = string.Empty;
        public string CourtBailIDRef
        {
            get
            {
                return _courtBailIDRef;
            }
            set
            {
                if (value.Length > 15)
                    _courtBailIDRef  = value.Substring(0, 15);
                else
                    _courtBailIDRef  = GetAutoTrimmedField(value, 15);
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

        /// <summary>
        /// The widest field; its 50 characters close the 229-character line starting at offset 179.
        /// </summary>
        private string _filler = string.Empty;
        public string Filler
        {
            get
            {
                return _filler;
            }
            set
            {
                if (value.Length > 50)
                    _filler  = value.Substring(0, 50);
                else
                    _filler  = GetAutoTrimmedField(value, 50);
            }
        }


        /// <summary>
        /// Trims when the flag is set; otherwise pads to fieldLength. PadRight leaves a value that
        /// is already long enough unchanged, so "1234" with length 4 stays as is.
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
            // Clears any text left over from an earlier read of the buffer, since the field used
            // here lives on the instance.
            this._recordToBuild = string.Empty;

        }
		

        // if fieldLength is not positive then don't do any padding in here
        private void AddToRecord(string field, Int16 fieldLength)
        {
            // A positive length pads the field on the right; zero or a negative length, as
            // tRecBuffer passes, appends it as given.
            if (fieldLength > 0)
                this._recordToBuild += field.PadRight(fieldLength);
            else
                this._recordToBuild += field;

        }


        /// <summary>
        /// Must be called before the first GetField so the cursor points at the first character of
        /// the new string.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            this._recordToSplit = entireRecord;
            // The cursor is 1-based, so GetField subtracts one before each Substring call.
            this._nextStartField = 1;	// VB is base 1
        }

		
        /// <summary>
        /// Returns the next fieldLength characters and advances the cursor, or returns the rest of
        /// the string when fieldLength is not positive. Once the cursor is -1 it returns an empty
        /// string for every later call.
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
                        // With the cursor at 21 and fieldLength 10, this takes 0-based characters
                        // 20 to 29, which is CourtCode, and moves the cursor to 31.
                        getFieldValue = this._recordToSplit.Substring((this._nextStartField - 1), fieldLength);
                        this._nextStartField += fieldLength;
                        // In a 229-character line, reading Filler from position 180 moves the
                        // cursor to 230, which is past the end, so the cursor becomes -1 and the
                        // string is marked used up.
                        if (this._nextStartField > this._recordToSplit.Length)
                            this._nextStartField = -1;
                    }
                    else
                    {
                        // Takes everything from the cursor to the end and marks the string used
                        // up.
                        getFieldValue = this._recordToSplit.Substring(this._nextStartField - 1);
                        this._nextStartField = -1;
                    }

                }
            }
            catch
            {
                // Substring throws when fewer than fieldLength characters remain, or when the
                // string is null. That field comes back empty, and the -1 cursor blanks all fields
                // after it.
                this._nextStartField = -1;
                return string.Empty;
            }
            return getFieldValue;
        }
		

        // Pads the record out to the smallest length if it is shorter.
        private string GetRecord(Int16 smallestLength)
        {
            string getFieldValue = string.Empty;
            // A shorter record is padded with spaces to smallestLength. A record of that length or
            // longer is returned as it is, without truncation.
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
