/*
 * Converts a 64-field patient record to and from one fixed-width string of 611 characters. Each
 * field is a string property. Its setter cuts input to the field's width, then either pads it with
 * spaces or, when AutoTrimFields is on, trims it. Parallel switch tables keyed by field index give
 * each field's name, index, start offset, width and value. tRecBuffer walks those indexes in
 * order: it joins the padded values to build the string, or cuts consecutive widths off an
 * incoming string to fill the properties. tClearRec, tClone and the AutoTrimFields setter all work
 * through these index-based setters or through tRecBuffer, whose get and set each reset their own
 * private cursor state before use.
 */
using System;
using System.Linq;

namespace QuaveVik.Zalvero.Common.Objects
{   [Serializable()]
    public class SweetPATString: IDisposable, IZalveroCommonObject
    {
        private bool _disposed                          = false;
        /// <summary>
        /// When true, setters store values trimmed instead of padded with spaces to the field
        /// width. It changes only through AutoTrimFields, which also reformats the values already
        /// stored.
        /// </summary>
        private bool _autoTrimFields                    = false;
        /// <summary>
        /// Incoming record being cut up by GetField. PrepGetField sets it at the start of each
        /// tRecBuffer assignment.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// One-based position in _recordToSplit of the next character GetField will read. The value
        /// -1 means the record is used up or a read failed. The initial 0 means no parse has
        /// started. GetField returns an empty string in both of those cases.
        /// </summary>
        private short _nextStartField                   = 0;
        /// <summary>
        /// Output built up by AddToRecord while the tRecBuffer getter runs. It is null until
        /// PrepAddToRecord first resets it to empty.
        /// </summary>
        private string _recordToBuild;
        /// <summary>
        /// Equals the sum of all 64 widths in tFieldLength, which is also the last field's start
        /// (600) plus its width (11). GetRecord pads the built record to at least this length.
        /// </summary>
        private short _fixedRecordLength                = 611;
        /// <summary>
        /// Number of entries in each index table below (0 through 63). Every loop over fields runs
        /// from 0 to this value minus one.
        /// </summary>
        private int _fieldCount                         = 64;
        /// <summary>
        /// Backing stores for the fields, in record order. They start empty, so a new instance's
        /// buffer is 611 spaces after padding. Once a value passes through a setter with
        /// AutoTrimFields off, each holds exactly its field width.
        /// </summary>
        private string _recordType                      = string.Empty;
        private string _inHouseUse                      = string.Empty;
        private string _patientNumber                   = string.Empty;
        private string _patientTypeID                   = string.Empty;
        private string _future2                         = string.Empty;
        private string _sSN                             = string.Empty;
        private string _memberNumber                    = string.Empty;
        private string _memberEffectiveDate             = string.Empty;
        private string _memberExpireDate                = string.Empty;
        private string _alternateFormatYN               = string.Empty;
        private string _lastname                        = string.Empty;
        private string _firstName                       = string.Empty;
        private string _middleInitial                   = string.Empty;
        private string _generation                      = string.Empty;
        private string _title                           = string.Empty;
        private string _dOB                             = string.Empty;
        private string _sex                             = string.Empty;
        private string _facilityID                      = string.Empty;
        private string _address1                        = string.Empty;
        private string _address2                        = string.Empty;
        private string _cityID                          = string.Empty;
        private string _cityExtension                   = string.Empty;
        private string _city                            = string.Empty;
        private string _state                           = string.Empty;
        private string _zIPCode                         = string.Empty;
        private string _phone1                          = string.Empty;
        private string _phone1Ext                       = string.Empty;
        private string _future3                         = string.Empty;
        private string _phone2                          = string.Empty;
        private string _phone2Ext                       = string.Empty;
        private string _future4                         = string.Empty;
        private string _zoneID                          = string.Empty;
        private string _eMail                           = string.Empty;
        private string _alternateDateFrom               = string.Empty;
        private string _alternateDateTo                 = string.Empty;
        private string _alternateAddress1               = string.Empty;
        private string _alternateAddress2               = string.Empty;
        private string _alternateCityID                 = string.Empty;
        private string _alternateCityExt                = string.Empty;
        private string _alternateCity                   = string.Empty;
        private string _alternateState                  = string.Empty;
        private string _alternateZIPCode                = string.Empty;
        private string _alternatePhone1                 = string.Empty;
        private string _alternatePhone1Ext              = string.Empty;
        private string _future5                         = string.Empty;
        private string _alternatePhone2                 = string.Empty;
        private string _alternatePhone2Ext              = string.Empty;
        private string _future6                         = string.Empty;
        private string _studentStatus                   = string.Empty;
        private string _maritalStatus                   = string.Empty;
        private string _ethnicity                       = string.Empty;
        private string _language                        = string.Empty;
        private string _employmentStatus                = string.Empty;
        private string _employerID                      = string.Empty;
        private string _deceasedDate                    = string.Empty;
        private string _signatureSource                 = string.Empty;
        private string _signatureEffectDate             = string.Empty;
        private string _signatureExpireDate             = string.Empty;
        private string _signSrcPayMedicareYN            = string.Empty;
        private string _signSrcPayMedicaidYN            = string.Empty;
        private string _signSrcPayInsurYN               = string.Empty;
        private string _certificationNumber             = string.Empty;
        private string _patientLegalRep                 = string.Empty;
        private string _future7                         = string.Empty;
        


        #region "  Constructors & Destructors"
        /// <summary>
        /// Fields start empty and AutoTrimFields starts off; the constructor sets nothing else.
        /// </summary>
        public SweetPATString()
        {
        }

        #region IDisposable Members

        /// <summary>
        /// Marks the instance disposed and suppresses finalization. The fields are only strings and
        /// numbers, so nothing else is released here.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only sets the flag, so calling Dispose again has no further effect.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!_disposed) { _disposed = true; }
        }

        #endregion IDisposable Members
        #endregion "  Constructors & Destructors"

        #region "  Public helper methods"

        /// <summary>
        /// Returns a field name given its position in the object
        /// </summary>
        /// <param name="fieldNumber">The position of the field</param>
        /// <returns>The name of the field</returns>
        public string tFieldName(Int16 fieldNumber)
        {

            // Index-to-name table. The names match the public property names, and the order
            // matches tFieldByName, tFieldStartPosition, tFieldLength, tGetFieldValue and
            // tSetFieldValue. A field that is added or moved must be changed in every one of these
            // tables.
            switch (fieldNumber)
            {
                    case 0: return "RecordType";
                    case 1: return "InHouseUse";
                    case 2: return "PatientNumber";
                    case 3: return "PatientTypeID";
                    case 4: return "Future2";
                    case 5: return "SSN";
                    case 6: return "MemberNumber";
                    case 7: return "MemberEffectiveDate";
                    case 8: return "MemberExpireDate";
                    case 9: return "AlternateFormatYN";
                    case 10: return "Lastname";
                    case 11: return "FirstName";
                    case 12: return "MiddleInitial";
                    case 13: return "Generation";
                    case 14: return "Title";
                    case 15: return "DOB";
                    case 16: return "Sex";
                    case 17: return "FacilityID";
                    case 18: return "Address1";
                    case 19: return "Address2";
                    case 20: return "CityID";
                    case 21: return "CityExtension";
                    case 22: return "City";
                    case 23: return "State";
                    case 24: return "ZIPCode";
                    case 25: return "Phone1";
                    case 26: return "Phone1Ext";
                    case 27: return "Future3";
                    case 28: return "Phone2";
                    case 29: return "Phone2Ext";
                    case 30: return "Future4";
                    case 31: return "ZoneID";
                    case 32: return "EMail";
                    case 33: return "AlternateDateFrom";
                    case 34: return "AlternateDateTo";
                    case 35: return "AlternateAddress1";
                    case 36: return "AlternateAddress2";
                    case 37: return "AlternateCityID";
                    case 38: return "AlternateCityExt";
                    case 39: return "AlternateCity";
                    case 40: return "AlternateState";
                    case 41: return "AlternateZIPCode";
                    case 42: return "AlternatePhone1";
                    case 43: return "AlternatePhone1Ext";
                    case 44: return "Future5";
                    case 45: return "AlternatePhone2";
                    case 46: return "AlternatePhone2Ext";
                    case 47: return "Future6";
                    case 48: return "StudentStatus";
                    case 49: return "MaritalStatus";
                    case 50: return "Ethnicity";
                    case 51: return "Language";
                    case 52: return "EmploymentStatus";
                    case 53: return "EmployerID";
                    case 54: return "DeceasedDate";
                    case 55: return "SignatureSource";
                    case 56: return "SignatureEffectDate";
                    case 57: return "SignatureExpireDate";
                    case 58: return "SignSrcPayMedicareYN";
                    case 59: return "SignSrcPayMedicaidYN";
                    case 60: return "SignSrcPayInsurYN";
                    case 61: return "CertificationNumber";
                    case 62: return "PatientLegalRep";
                    case 63: return "Future7";

                    // Indexes outside 0 to 63, including negative ones, give an empty name rather
                    // than an exception.
                    default: return string.Empty;
            }
        }
        /// <summary>
        /// Returns the position of a field in the object given its name
        /// </summary>
        /// <param name="fieldName">The name of the field</param>
        /// <returns>The position of the field</returns>
        public Int16 tFieldByName(string fieldName)
        {
            // Inverse of tFieldName. A C# switch on a string compares ordinally and is
            // case-sensitive, so "lastname" returns -1 while "Lastname" returns 10. A null name
            // also falls through to the default.
            switch (fieldName)
            {
                    case "RecordType": return 0;
                    case "InHouseUse": return 1;
                    case "PatientNumber": return 2;
                    case "PatientTypeID": return 3;
                    case "Future2": return 4;
                    case "SSN": return 5;
                    case "MemberNumber": return 6;
                    case "MemberEffectiveDate": return 7;
                    case "MemberExpireDate": return 8;
                    case "AlternateFormatYN": return 9;
                    case "Lastname": return 10;
                    case "FirstName": return 11;
                    case "MiddleInitial": return 12;
                    case "Generation": return 13;
                    case "Title": return 14;
                    case "DOB": return 15;
                    case "Sex": return 16;
                    case "FacilityID": return 17;
                    case "Address1": return 18;
                    case "Address2": return 19;
                    case "CityID": return 20;
                    case "CityExtension": return 21;
                    case "City": return 22;
                    case "State": return 23;
                    case "ZIPCode": return 24;
                    case "Phone1": return 25;
                    case "Phone1Ext": return 26;
                    case "Future3": return 27;
                    case "Phone2": return 28;
                    case "Phone2Ext": return 29;
                    case "Future4": return 30;
                    case "ZoneID": return 31;
                    case "EMail": return 32;
                    case "AlternateDateFrom": return 33;
                    case "AlternateDateTo": return 34;
                    case "AlternateAddress1": return 35;
                    case "AlternateAddress2": return 36;
                    case "AlternateCityID": return 37;
                    case "AlternateCityExt": return 38;
                    case "AlternateCity": return 39;
                    case "AlternateState": return 40;
                    case "AlternateZIPCode": return 41;
                    case "AlternatePhone1": return 42;
                    case "AlternatePhone1Ext": return 43;
                    case "Future5": return 44;
                    case "AlternatePhone2": return 45;
                    case "AlternatePhone2Ext": return 46;
                    case "Future6": return 47;
                    case "StudentStatus": return 48;
                    case "MaritalStatus": return 49;
                    case "Ethnicity": return 50;
                    case "Language": return 51;
                    case "EmploymentStatus": return 52;
                    case "EmployerID": return 53;
                    case "DeceasedDate": return 54;
                    case "SignatureSource": return 55;
                    case "SignatureEffectDate": return 56;
                    case "SignatureExpireDate": return 57;
                    case "SignSrcPayMedicareYN": return 58;
                    case "SignSrcPayMedicaidYN": return 59;
                    case "SignSrcPayInsurYN": return 60;
                    case "CertificationNumber": return 61;
                    case "PatientLegalRep": return 62;
                    case "Future7": return 63;

                    // -1 marks an unknown name. Passed on to the index methods, it yields an empty
                    // name or value, width 0 and start 0, and setting it does nothing, so callers
                    // must check for it themselves.
                    default: return -1;
            }
        }
        /// <summary>
        /// Returns the starting position of a field in the object given its position
        /// </summary>
        /// <param name="fieldNumber">The position of the field</param>
        /// <returns>The starting position of the field</returns>
        public Int16 tFieldStartPosition(Int16 fieldNumber)
        {

            // Zero-based offsets into the 611-character record. Each start is the previous start
            // plus the previous width: field 2 starts at 4 because field 0 (width 3) and field 1
            // (width 1) come before it. tRecBuffer never reads this table; it relies on fields
            // being joined in index order, so these offsets stay correct only while they agree
            // with the widths.
            switch (fieldNumber)
            {
                    case 0: return 0;
                    case 1: return 3;
                    case 2: return 4;
                    case 3: return 15;
                    case 4: return 19;
                    case 5: return 26;
                    case 6: return 35;
                    case 7: return 46;
                    case 8: return 54;
                    case 9: return 62;
                    case 10: return 63;
                    case 11: return 83;
                    case 12: return 98;
                    case 13: return 99;
                    case 14: return 100;
                    case 15: return 115;
                    case 16: return 123;
                    case 17: return 124;
                    case 18: return 135;
                    case 19: return 165;
                    case 20: return 195;
                    case 21: return 206;
                    case 22: return 210;
                    case 23: return 240;
                    case 24: return 242;
                    case 25: return 247;
                    case 26: return 257;
                    case 27: return 262;
                    case 28: return 272;
                    case 29: return 282;
                    case 30: return 287;
                    case 31: return 297;
                    case 32: return 308;
                    case 33: return 348;
                    case 34: return 356;
                    case 35: return 364;
                    case 36: return 394;
                    case 37: return 424;
                    case 38: return 435;
                    case 39: return 439;
                    case 40: return 469;
                    case 41: return 471;
                    case 42: return 476;
                    case 43: return 486;
                    case 44: return 491;
                    case 45: return 501;
                    case 46: return 511;
                    case 47: return 516;
                    case 48: return 526;
                    case 49: return 528;
                    case 50: return 529;
                    case 51: return 530;
                    case 52: return 532;
                    case 53: return 534;
                    case 54: return 545;
                    case 55: return 553;
                    case 56: return 555;
                    case 57: return 563;
                    case 58: return 571;
                    case 59: return 572;
                    case 60: return 573;
                    case 61: return 574;
                    case 62: return 589;
                    case 63: return 600;

                    // The default of 0 is also field 0's real start, so this result alone cannot
                    // tell an invalid index from field 0.
                    default: return 0;
            }
        }

        /// <summary>
        /// Returns the length of a field in the object given the position of the field
        /// </summary>
        /// <param name="fieldNumber">The position of a field in the object</param>
        /// <returns>The length of the field</returns>
        public Int16 tFieldLength(Int16 fieldNumber)
        {

            // Field widths in characters. tRecBuffer pads to these on output and cuts by them on
            // input, and each property setter truncates to the same number. Changing a width here
            // shifts every later field in the built string unless the setter and
            // tFieldStartPosition change with it.
            switch (fieldNumber)
            {
                    case 0: return 3;
                    case 1: return 1;
                    case 2: return 11;
                    case 3: return 4;
                    case 4: return 7;
                    case 5: return 9;
                    case 6: return 11;
                    case 7: return 8;
                    case 8: return 8;
                    case 9: return 1;
                    case 10: return 20;
                    case 11: return 15;
                    case 12: return 1;
                    case 13: return 1;
                    case 14: return 15;
                    case 15: return 8;
                    case 16: return 1;
                    case 17: return 11;
                    case 18: return 30;
                    case 19: return 30;
                    case 20: return 11;
                    case 21: return 4;
                    case 22: return 30;
                    case 23: return 2;
                    case 24: return 5;
                    case 25: return 10;
                    case 26: return 5;
                    case 27: return 10;
                    case 28: return 10;
                    case 29: return 5;
                    case 30: return 10;
                    case 31: return 11;
                    case 32: return 40;
                    case 33: return 8;
                    case 34: return 8;
                    case 35: return 30;
                    case 36: return 30;
                    case 37: return 11;
                    case 38: return 4;
                    case 39: return 30;
                    case 40: return 2;
                    case 41: return 5;
                    case 42: return 10;
                    case 43: return 5;
                    case 44: return 10;
                    case 45: return 10;
                    case 46: return 5;
                    case 47: return 10;
                    case 48: return 2;
                    case 49: return 1;
                    case 50: return 1;
                    case 51: return 2;
                    case 52: return 2;
                    case 53: return 11;
                    case 54: return 8;
                    case 55: return 2;
                    case 56: return 8;
                    case 57: return 8;
                    case 58: return 1;
                    case 59: return 1;
                    case 60: return 1;
                    case 61: return 15;
                    case 62: return 11;
                    case 63: return 11;

                // Width 0 for an unknown index. If passed to GetField, a width of 0 or less means
                // "read the rest of the record".
                default: return 0;
            }
        }

        /// <summary>
        /// Switches between storing values padded to width (false, the default) and trimmed (true).
        /// Fields assigned earlier are reformatted immediately, not only later assignments.
        /// </summary>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                // Reading tRecBuffer pads every field, and assigning it back sends each value
                // through its setter again under the new flag. Turning the flag on strips both
                // trailing padding and leading spaces; turning it off pads values back out. For
                // example, a 20-wide Lastname holding five letters plus 15 spaces becomes just the
                // five letters. The flag must be assigned before this line, or the reformat would
                // use the old mode.
                tRecBuffer = tRecBuffer; // force a formatting change
            }
        }

        /// <summary>
        /// The number of fields in the object
        /// </summary>
         public Int32 tFieldCount
         {
             get { return _fieldCount; }
         }
        
        /// <summary>
        /// The fixed length of the entire record buffer
        /// </summary>
         public Int16 tFixedRecLen
         {
             get { return _fixedRecordLength; }
         }
        
        /// <summary>
        /// Represents the object as a fixed length string
        /// </summary>
        public string tRecBuffer
        {
            // Builds the record by appending each field's value, padded to its width, in index
            // order. GetRecord then makes sure the result is at least 611 characters. Setters
            // already cap each value at its width, so padding alone puts every field in exactly
            // its columns, even when AutoTrimFields stored it trimmed.
            get
            {
                // Clears any text left from an earlier read so this build starts from nothing.
                PrepAddToRecord();
                
                for (Int16 x = 0; x <= tFieldCount - 1; x++)
                {
                    // Each value is padded to its field width before it is appended. AddToRecord
                    // gets -1, so it appends the already padded text unchanged.
                    if (tFieldName(x) != "VarPortion")
                        {AddToRecord(tGetFieldValue(x).PadRight(tFieldLength(x)), -1);}
                    else if (tFieldName(x) == "VarPortion")
                        {AddToRecord(tGetFieldValue(x), -1);}
                }
                
                // Normally the joined text is already exactly 611 characters and is returned as
                // built. GetRecord only pads when the widths sum to less than 611.
                return GetRecord(tFixedRecLen);
            }

            // Cuts the incoming string into consecutive widths from its first character and passes
            // each piece to the matching property setter. Parsing stops at the first field that
            // does not fit completely. With a 20-character input, fields 0 to 3 (widths 3, 1, 11,
            // 4) are filled; field 4 needs 7 characters from offset 19 but only 1 remains, so it
            // and every later field are set from an empty string. Characters past 611 are ignored,
            // and null or empty input clears every field.
            set
            {
                // Resets the read cursor to the first character. Without this, a second assignment
                // would carry on from where the previous parse stopped, or read nothing if the
                // cursor is at -1.
                PrepGetField(value);
                
                for (Int16 x = 0; x <= tFieldCount - 1; x++)
                {
                    // GetField moves the cursor forward by the width on each call, so fields must
                    // be read in index order.
                    if (tFieldName(x) != "VarPortion")
                        {tSetFieldValue(x, GetField(tFieldLength(x)));}
                    else if (tFieldName(x) == "VarPortion")
                        {tSetFieldValue(x, GetField(-1));}
                 }
            }
        }
        #endregion
        #region "  Public property methods"
        
        /// <summary>
        /// "PAT"
        /// </summary>
        public string RecordType
        {
            get 
            {
                return _recordType;
            }
            
            set 
            {
                // Input longer than the width keeps its first 3 characters and is stored without
                // padding or trimming, even when AutoTrimFields is on: " PATX" becomes " PA".
                // Shorter input goes through GetAutoTrimmedField. A null value throws
                // NullReferenceException at value.Length. Every setter below follows this pattern
                // with its own width, which must equal tFieldLength for its index.
                if (value.Length > 3)
                {this._recordType = value.Substring(0,3);}
                else
                {this._recordType = GetAutoTrimmedField(value, 3);}
            }
        }

        /// <summary>
        /// "I"/"O"
        /// </summary>
        public string InHouseUse
        {
            get 
            {
                return _inHouseUse;
            }
            
            set 
            {
                // Index 1, the single character at offset 3. Truncation happens before trimming,
                // so a value such as " I" is cut to one space even with AutoTrimFields on.
                if (value.Length > 1)
                {this._inHouseUse = value.Substring(0,1);}
                else
                {this._inHouseUse = GetAutoTrimmedField(value, 1);}
            }
        }

        /// <summary>
        /// The patient number
        /// </summary>
        public string PatientNumber
        {
            get 
            {
                return _patientNumber;
            }
            
            set 
            {
                // Index 2, offsets 4 to 14. A 12-character value loses its last character; a
                // 6-character value gains 5 spaces when AutoTrimFields is off.
                if (value.Length > 11)
                {this._patientNumber = value.Substring(0,11);}
                else
                {this._patientNumber = GetAutoTrimmedField(value, 11);}
            }
        }

        /// <summary>
        /// Patient type identification used to organize electronic billing data into 
        ///   billing categories
        /// </summary>
        public string PatientTypeID
        {
            get 
            {
                return _patientTypeID;
            }
            
            set 
            {
                // Index 3, offsets 15 to 18, width 4.
                if (value.Length > 4)
                {this._patientTypeID = value.Substring(0,4);}
                else
                {this._patientTypeID = GetAutoTrimmedField(value, 4);}
            }
        }

        /// <summary>
        /// Future Expansion
        /// </summary>
        public string Future2
        {
            get 
            {
                return _future2;
            }
            
            set 
            {
                // Index 4, offsets 19 to 25, width 7. Like every field, it is written by
                // tRecBuffer even when empty, as 7 spaces.
                if (value.Length > 7)
                {this._future2 = value.Substring(0,7);}
                else
                {this._future2 = GetAutoTrimmedField(value, 7);}
            }
        }

        public string SSN
        {
            get 
            {
                return _sSN;
            }
            
            set 
            {
                // Index 5, offsets 26 to 34, width 9. The text is stored as given, so separators
                // count toward the 9: an 11-character value with two separators keeps only its
                // first 9 characters.
                if (value.Length > 9)
                {this._sSN = value.Substring(0,9);}
                else
                {this._sSN = GetAutoTrimmedField(value, 9);}
            }
        }

        public string MemberNumber
        {
            get 
            {
                return _memberNumber;
            }
            
            set 
            {
                // Index 6, offsets 35 to 45, width 11.
                if (value.Length > 11)
                {this._memberNumber = value.Substring(0,11);}
                else
                {this._memberNumber = GetAutoTrimmedField(value, 11);}
            }
        }

        public string MemberEffectiveDate
        {
            get 
            {
                return _memberEffectiveDate;
            }
            
            set 
            {
                // Index 7, offsets 46 to 53, width 8. The setter does no date parsing, so any 8
                // characters are accepted as they are.
                if (value.Length > 8)
                {this._memberEffectiveDate = value.Substring(0,8);}
                else
                {this._memberEffectiveDate = GetAutoTrimmedField(value, 8);}
            }
        }

        public string MemberExpireDate
        {
            get 
            {
                return _memberExpireDate;
            }
            
            set 
            {
                // Index 8, offsets 54 to 61, width 8, handled the same way as MemberEffectiveDate.
                if (value.Length > 8)
                {this._memberExpireDate = value.Substring(0,8);}
                else
                {this._memberExpireDate = GetAutoTrimmedField(value, 8);}
            }
        }

        /// <summary>
        /// Flag, char-Y, all latin alphabet characters, no German, use following name
        /// </summary>
        public string AlternateFormatYN
        {
            get 
            {
                return _alternateFormatYN;
            }
            
            set 
            {
                // Index 9, the single character at offset 62.
                if (value.Length > 1)
                {this._alternateFormatYN = value.Substring(0,1);}
                else
                {this._alternateFormatYN = GetAutoTrimmedField(value, 1);}
            }
        }

        public string Lastname
        {
            get 
            {
                return _lastname;
            }
            
            set 
            {
                // Index 10, offsets 63 to 82. With AutoTrimFields off, a 5-letter name is stored
                // with 15 trailing spaces. With it on, only the 5 letters are stored, and
                // tRecBuffer adds the 15 spaces back on output.
                if (value.Length > 20)
                {this._lastname = value.Substring(0,20);}
                else
                {this._lastname = GetAutoTrimmedField(value, 20);}
            }
        }

        public string FirstName
        {
            get 
            {
                return _firstName;
            }
            
            set 
            {
                // Index 11, offsets 83 to 97, width 15.
                if (value.Length > 15)
                {this._firstName = value.Substring(0,15);}
                else
                {this._firstName = GetAutoTrimmedField(value, 15);}
            }
        }

        public string MiddleInitial
        {
            get 
            {
                return _middleInitial;
            }
            
            set 
            {
                // Index 12, offset 98, width 1. Longer input keeps only its first character.
                if (value.Length > 1)
                {this._middleInitial = value.Substring(0,1);}
                else
                {this._middleInitial = GetAutoTrimmedField(value, 1);}
            }
        }

        public string Generation
        {
            get 
            {
                return _generation;
            }
            
            set 
            {
                // Index 13, offset 99, width 1.
                if (value.Length > 1)
                {this._generation = value.Substring(0,1);}
                else
                {this._generation = GetAutoTrimmedField(value, 1);}
            }
        }

        public string Title
        {
            get 
            {
                return _title;
            }
            
            set 
            {
                // Index 14, offsets 100 to 114, width 15.
                if (value.Length > 15)
                {this._title = value.Substring(0,15);}
                else
                {this._title = GetAutoTrimmedField(value, 15);}
            }
        }

        public string DOB
        {
            get 
            {
                return _dOB;
            }
            
            set 
            {
                // Index 15, offsets 115 to 122, width 8, stored as plain text.
                if (value.Length > 8)
                {this._dOB = value.Substring(0,8);}
                else
                {this._dOB = GetAutoTrimmedField(value, 8);}
            }
        }

        /// <summary>
        /// Male/Female/Unknown
        /// </summary>
        public string Sex
        {
            get 
            {
                return _sex;
            }
            
            set 
            {
                // Index 16, offset 123. Only the first character of longer input is kept, so a
                // whole word is cut to its initial.
                if (value.Length > 1)
                {this._sex = value.Substring(0,1);}
                else
                {this._sex = GetAutoTrimmedField(value, 1);}
            }
        }

        public string FacilityID
        {
            get 
            {
                return _facilityID;
            }
            
            set 
            {
                // Index 17, offsets 124 to 134, width 11.
                if (value.Length > 11)
                {this._facilityID = value.Substring(0,11);}
                else
                {this._facilityID = GetAutoTrimmedField(value, 11);}
            }
        }

        public string Address1
        {
            get 
            {
                return _address1;
            }
            
            set 
            {
                // Index 18, offsets 135 to 164. With AutoTrimFields on, "  ABC  " is stored as
                // ABC. A 35-character line keeps its first 30 characters, untrimmed.
                if (value.Length > 30)
                {this._address1 = value.Substring(0,30);}
                else
                {this._address1 = GetAutoTrimmedField(value, 30);}
            }
        }

        public string Address2
        {
            get 
            {
                return _address2;
            }
            
            set 
            {
                // Index 19, offsets 165 to 194, width 30.
                if (value.Length > 30)
                {this._address2 = value.Substring(0,30);}
                else
                {this._address2 = GetAutoTrimmedField(value, 30);}
            }
        }

        /// <summary>
        /// Key for address file
        /// </summary>
        public string CityID
        {
            get 
            {
                return _cityID;
            }
            
            set 
            {
                // Index 20, offsets 195 to 205, width 11.
                if (value.Length > 11)
                {this._cityID = value.Substring(0,11);}
                else
                {this._cityID = GetAutoTrimmedField(value, 11);}
            }
        }

        public string CityExtension
        {
            get 
            {
                return _cityExtension;
            }
            
            set 
            {
                // Index 21, offsets 206 to 209, width 4.
                if (value.Length > 4)
                {this._cityExtension = value.Substring(0,4);}
                else
                {this._cityExtension = GetAutoTrimmedField(value, 4);}
            }
        }

        public string City
        {
            get 
            {
                return _city;
            }
            
            set 
            {
                // Index 22, offsets 210 to 239, width 30.
                if (value.Length > 30)
                {this._city = value.Substring(0,30);}
                else
                {this._city = GetAutoTrimmedField(value, 30);}
            }
        }

        public string State
        {
            get 
            {
                return _state;
            }
            
            set 
            {
                // Index 23, offsets 240 to 241, width 2.
                if (value.Length > 2)
                {this._state = value.Substring(0,2);}
                else
                {this._state = GetAutoTrimmedField(value, 2);}
            }
        }

        public string ZIPCode
        {
            get 
            {
                return _zIPCode;
            }
            
            set 
            {
                // Index 24, offsets 242 to 246. A 9-digit value keeps only its first 5 characters.
                if (value.Length > 5)
                {this._zIPCode = value.Substring(0,5);}
                else
                {this._zIPCode = GetAutoTrimmedField(value, 5);}
            }
        }

        public string Phone1
        {
            get 
            {
                return _phone1;
            }
            
            set 
            {
                // Index 25, offsets 247 to 256, width 10. Formatting characters count toward the
                // 10.
                if (value.Length > 10)
                {this._phone1 = value.Substring(0,10);}
                else
                {this._phone1 = GetAutoTrimmedField(value, 10);}
            }
        }

        public string Phone1Ext
        {
            get 
            {
                return _phone1Ext;
            }
            
            set 
            {
                // Index 26, offsets 257 to 261, width 5.
                if (value.Length > 5)
                {this._phone1Ext = value.Substring(0,5);}
                else
                {this._phone1Ext = GetAutoTrimmedField(value, 5);}
            }
        }

        public string Future3
        {
            get 
            {
                return _future3;
            }
            
            set 
            {
                // Index 27, offsets 262 to 271, width 10.
                if (value.Length > 10)
                {this._future3 = value.Substring(0,10);}
                else
                {this._future3 = GetAutoTrimmedField(value, 10);}
            }
        }

        public string Phone2
        {
            get 
            {
                return _phone2;
            }
            
            set 
            {
                // Index 28, offsets 272 to 281, width 10.
                if (value.Length > 10)
                {this._phone2 = value.Substring(0,10);}
                else
                {this._phone2 = GetAutoTrimmedField(value, 10);}
            }
        }

        public string Phone2Ext
        {
            get 
            {
                return _phone2Ext;
            }
            
            set 
            {
                // Index 29, offsets 282 to 286, width 5.
                if (value.Length > 5)
                {this._phone2Ext = value.Substring(0,5);}
                else
                {this._phone2Ext = GetAutoTrimmedField(value, 5);}
            }
        }

        public string  Future4
        {
            get 
            {
                return _future4;
            }
            
            set 
            {
                // Index 30, offsets 287 to 296, width 10.
                if (value.Length > 10)
                {this._future4= value.Substring(0,10);}
                else
                {this._future4= GetAutoTrimmedField(value, 10);}
            }
        }

        public string ZoneID
        {
            get 
            {
                return _zoneID;
            }
            
            set 
            {
                // Index 31, offsets 297 to 307, width 11.
                if (value.Length > 11)
                {this._zoneID = value.Substring(0,11);}
                else
                {this._zoneID = GetAutoTrimmedField(value, 11);}
            }
        }

        public string EMail
        {
            get 
            {
                return _eMail;
            }
            
            set 
            {
                // Index 32, offsets 308 to 347. At 40 characters it is the widest field; longer
                // text keeps its first 40 characters.
                if (value.Length > 40)
                {this._eMail = value.Substring(0,40);}
                else
                {this._eMail = GetAutoTrimmedField(value, 40);}
            }
        }

        public string AlternateDateFrom
        {
            get 
            {
                return _alternateDateFrom;
            }
            
            set 
            {
                // Index 33, offsets 348 to 355, width 8.
                if (value.Length > 8)
                {this._alternateDateFrom = value.Substring(0,8);}
                else
                {this._alternateDateFrom = GetAutoTrimmedField(value, 8);}
            }
        }

        public string AlternateDateTo
        {
            get 
            {
                return _alternateDateTo;
            }
            
            set 
            {
                // Index 34, offsets 356 to 363, width 8.
                if (value.Length > 8)
                {this._alternateDateTo = value.Substring(0,8);}
                else
                {this._alternateDateTo = GetAutoTrimmedField(value, 8);}
            }
        }

        public string AlternateAddress1
        {
            get 
            {
                return _alternateAddress1;
            }
            
            set 
            {
                // Index 35, offsets 364 to 393, width 30.
                if (value.Length > 30)
                {this._alternateAddress1 = value.Substring(0,30);}
                else
                {this._alternateAddress1 = GetAutoTrimmedField(value, 30);}
            }
        }

        public string AlternateAddress2
        {
            get 
            {
                return _alternateAddress2;
            }
            
            set 
            {
                // Index 36, offsets 394 to 423, width 30.
                if (value.Length > 30)
                {this._alternateAddress2 = value.Substring(0,30);}
                else
                {this._alternateAddress2 = GetAutoTrimmedField(value, 30);}
            }
        }

        /// <summary>
        /// Key for address file
        /// </summary>
        public string AlternateCityID
        {
            get 
            {
                return _alternateCityID;
            }
            
            set 
            {
                // Index 37, offsets 424 to 434, width 11, the same width as CityID.
                if (value.Length > 11)
                {this._alternateCityID = value.Substring(0,11);}
                else
                {this._alternateCityID = GetAutoTrimmedField(value, 11);}
            }
        }

        public string AlternateCityExt
        {
            get 
            {
                return _alternateCityExt;
            }
            
            set 
            {
                // Index 38, offsets 435 to 438, width 4.
                if (value.Length > 4)
                {this._alternateCityExt = value.Substring(0,4);}
                else
                {this._alternateCityExt = GetAutoTrimmedField(value, 4);}
            }
        }

        public string AlternateCity
        {
            get 
            {
                return _alternateCity;
            }
            
            set 
            {
                // Index 39, offsets 439 to 468, width 30.
                if (value.Length > 30)
                {this._alternateCity = value.Substring(0,30);}
                else
                {this._alternateCity = GetAutoTrimmedField(value, 30);}
            }
        }

        public string AlternateState
        {
            get 
            {
                return _alternateState;
            }
            
            set 
            {
                // Index 40, offsets 469 to 470, width 2.
                if (value.Length > 2)
                {this._alternateState= value.Substring(0,2);}
                else
                {this._alternateState= GetAutoTrimmedField(value, 2);}
            }
        }

        public string AlternateZIPCode
        {
            get 
            {
                return _alternateZIPCode;
            }
            
            set 
            {
                // Index 41, offsets 471 to 475, width 5.
                if (value.Length > 5)
                {this._alternateZIPCode = value.Substring(0,5);}
                else
                {this._alternateZIPCode = GetAutoTrimmedField(value, 5);}
            }
        }

        public string AlternatePhone1
        {
            get 
            {
                return _alternatePhone1;
            }
            
            set 
            {
                // Index 42, offsets 476 to 485, width 10.
                if (value.Length > 10)
                {this._alternatePhone1= value.Substring(0,10);}
                else
                {this._alternatePhone1= GetAutoTrimmedField(value, 10);}
            }
        }

        public string AlternatePhone1Ext
        {
            get 
            {
                return _alternatePhone1Ext;
            }
            
            set 
            {
                // Index 43, offsets 486 to 490, width 5.
                if (value.Length > 5)
                {this._alternatePhone1Ext = value.Substring(0,5);}
                else
                {this._alternatePhone1Ext = GetAutoTrimmedField(value, 5);}
            }
        }

        public string Future5
        {
            get 
            {
                return _future5;
            }
            
            set 
            {
                // Index 44, offsets 491 to 500, width 10.
                if (value.Length > 10)
                {this._future5 = value.Substring(0,10);}
                else
                {this._future5 = GetAutoTrimmedField(value, 10);}
            }
        }

        public string AlternatePhone2
        {
            get 
            {
                return _alternatePhone2;
            }
            
            set 
            {
                // Index 45, offsets 501 to 510, width 10.
                if (value.Length > 10)
                {this._alternatePhone2 = value.Substring(0,10);}
                else
                {this._alternatePhone2 = GetAutoTrimmedField(value, 10);}
            }
        }

        public string AlternatePhone2Ext
        {
            get 
            {
                return _alternatePhone2Ext;
            }
            
            set 
            {
                // Index 46, offsets 511 to 515, width 5.
                if (value.Length > 5)
                {this._alternatePhone2Ext = value.Substring(0,5);}
                else
                {this._alternatePhone2Ext = GetAutoTrimmedField(value, 5);}
            }
        }

        public string Future6
        {
            get 
            {
                return _future6;
            }
            
            set 
            {
                // Index 47, offsets 516 to 525, width 10.
                if (value.Length > 10)
                {this._future6 = value.Substring(0,10);}
                else
                {this._future6 = GetAutoTrimmedField(value, 10);}
            }
        }

        public string StudentStatus
        {
            get 
            {
                return _studentStatus;
            }
            
            set 
            {
                // Index 48, offsets 526 to 527, width 2.
                if (value.Length > 2)
                {this._studentStatus = value.Substring(0,2);}
                else
                {this._studentStatus = GetAutoTrimmedField(value, 2);}
            }
        }

        public string MaritalStatus
        {
            get 
            {
                return _maritalStatus;
            }
            
            set 
            {
                // Index 49, offset 528, width 1.
                if (value.Length > 1)
                {this._maritalStatus = value.Substring(0,1);}
                else
                {this._maritalStatus = GetAutoTrimmedField(value, 1);}
            }
        }

        public string Ethnicity
        {
            get 
            {
                return _ethnicity;
            }
            
            set 
            {
                // Index 50, offset 529, width 1.
                if (value.Length > 1)
                {this._ethnicity = value.Substring(0,1);}
                else
                {this._ethnicity = GetAutoTrimmedField(value, 1);}
            }
        }

        public string Language
        {
            get 
            {
                return _language;
            }
            
            set 
            {
                // Index 51, offsets 530 to 531, width 2.
                if (value.Length > 2)
                {this._language = value.Substring(0,2);}
                else
                {this._language = GetAutoTrimmedField(value, 2);}
            }
        }

        public string EmploymentStatus
        {
            get 
            {
                return _employmentStatus;
            }
            
            set 
            {
                // Index 52, offsets 532 to 533, width 2.
                if (value.Length > 2)
                {this._employmentStatus = value.Substring(0,2);}
                else
                {this._employmentStatus = GetAutoTrimmedField(value, 2);}
            }
        }

        public string EmployerID
        {
            get 
            {
                return _employerID;
            }
            
            set 
            {
                // Index 53, offsets 534 to 544, width 11.
                if (value.Length > 11)
                {this._employerID = value.Substring(0,11);}
                else
                {this._employerID = GetAutoTrimmedField(value, 11);}
            }
        }

        public string DeceasedDate
        {
            get 
            {
                return _deceasedDate;
            }
            
            set 
            {
                // Index 54, offsets 545 to 552, width 8.
                if (value.Length > 8)
                {this._deceasedDate = value.Substring(0,8);}
                else
                {this._deceasedDate = GetAutoTrimmedField(value, 8);}
            }
        }

        public string SignatureSource
        {
            get 
            {
                return _signatureSource;
            }
            
            set 
            {
                // Index 55, offsets 553 to 554, width 2.
                if (value.Length > 2)
                {this._signatureSource = value.Substring(0,2);}
                else
                {this._signatureSource = GetAutoTrimmedField(value, 2);}
            }
        }

        public string SignatureEffectDate
        {
            get 
            {
                return _signatureEffectDate;
            }
            
            set 
            {
                // Index 56, offsets 555 to 562, width 8.
                if (value.Length > 8)
                {this._signatureEffectDate = value.Substring(0,8);}
                else
                {this._signatureEffectDate = GetAutoTrimmedField(value, 8);}
            }
        }

        public string SignatureExpireDate
        {
            get 
            {
                return _signatureExpireDate;
            }
            
            set 
            {
                // Index 57, offsets 563 to 570, width 8.
                if (value.Length > 8)
                {this._signatureExpireDate = value.Substring(0,8);}
                else
                {this._signatureExpireDate = GetAutoTrimmedField(value, 8);}
            }
        }

        public string SignSrcPayMedicareYN
        {
            get 
            {
                return _signSrcPayMedicareYN;
            }
            
            set 
            {
                // Index 58, offset 571. The three one-character flags at 571, 572 and 573 sit side
                // by side, so changing this width would shift the other two in the built string.
                if (value.Length > 1)
                {this._signSrcPayMedicareYN = value.Substring(0,1);}
                else
                {this._signSrcPayMedicareYN = GetAutoTrimmedField(value, 1);}
            }
        }

        public string SignSrcPayMedicaidYN
        {
            get 
            {
                return _signSrcPayMedicaidYN;
            }
            
            set 
            {
                // Index 59, offset 572, width 1.
                if (value.Length > 1)
                {this._signSrcPayMedicaidYN = value.Substring(0,1);}
                else
                {this._signSrcPayMedicaidYN = GetAutoTrimmedField(value, 1);}
            }
        }

        public string SignSrcPayInsurYN
        {
            get 
            {
                return _signSrcPayInsurYN;
            }
            
            set 
            {
                // Index 60, offset 573, width 1.
                if (value.Length > 1)
                {this._signSrcPayInsurYN = value.Substring(0,1);}
                else
                {this._signSrcPayInsurYN = GetAutoTrimmedField(value, 1);}
            }
        }

        public string CertificationNumber
        {
            get 
            {
                return _certificationNumber;
            }
            
            set 
            {
                // Index 61, offsets 574 to 588, width 15.
                if (value.Length > 15)
                {this._certificationNumber = value.Substring(0,15);}
                else
                {this._certificationNumber = GetAutoTrimmedField(value, 15);}
            }
        }

        public string PatientLegalRep
        {
            get 
            {
                return _patientLegalRep;
            }
            
            set 
            {
                // Index 62, offsets 589 to 599, width 11.
                if (value.Length > 11)
                {this._patientLegalRep = value.Substring(0,11);}
                else
                {this._patientLegalRep = GetAutoTrimmedField(value, 11);}
            }
        }

        /// <summary>
        /// Future Expansion
        /// </summary>
        public string Future7
        {
            get 
            {
                return _future7;
            }
            
            set 
            {
                // Index 63, offsets 600 to 610, the last field. Its end at 611 is the value held
                // in _fixedRecordLength.
                if (value.Length > 11)
                {this._future7 = value.Substring(0,11);}
                else
                {this._future7 = GetAutoTrimmedField(value, 11);}
            }
        }

        #endregion

        #region "  Overrided helper methods"

        /// <summary>
        /// Returns the value of a field in the object given the position of the field
        /// </summary>
        /// <param name="fieldNumber">The position of a field in the object</param>
        /// <returns>The string value of the field</returns>
        public string tGetFieldValue(Int16 fieldNumber)
        {

            // Returns the stored value through its property. It is padded to width when
            // AutoTrimFields is off and may be shorter when it is on; tRecBuffer pads it either
            // way.
            switch (fieldNumber)
            {
                    case 0: return this.RecordType;
                    case 1: return this.InHouseUse;
                    case 2: return this.PatientNumber;
                    case 3: return this.PatientTypeID;
                    case 4: return this.Future2;
                    case 5: return this.SSN;
                    case 6: return this.MemberNumber;
                    case 7: return this.MemberEffectiveDate;
                    case 8: return this.MemberExpireDate;
                    case 9: return this.AlternateFormatYN;
                    case 10: return this.Lastname;
                    case 11: return this.FirstName;
                    case 12: return this.MiddleInitial;
                    case 13: return this.Generation;
                    case 14: return this.Title;
                    case 15: return this.DOB;
                    case 16: return this.Sex;
                    case 17: return this.FacilityID;
                    case 18: return this.Address1;
                    case 19: return this.Address2;
                    case 20: return this.CityID;
                    case 21: return this.CityExtension;
                    case 22: return this.City;
                    case 23: return this.State;
                    case 24: return this.ZIPCode;
                    case 25: return this.Phone1;
                    case 26: return this.Phone1Ext;
                    case 27: return this.Future3;
                    case 28: return this.Phone2;
                    case 29: return this.Phone2Ext;
                    case 30: return this.Future4;
                    case 31: return this.ZoneID;
                    case 32: return this.EMail;
                    case 33: return this.AlternateDateFrom;
                    case 34: return this.AlternateDateTo;
                    case 35: return this.AlternateAddress1;
                    case 36: return this.AlternateAddress2;
                    case 37: return this.AlternateCityID;
                    case 38: return this.AlternateCityExt;
                    case 39: return this.AlternateCity;
                    case 40: return this.AlternateState;
                    case 41: return this.AlternateZIPCode;
                    case 42: return this.AlternatePhone1;
                    case 43: return this.AlternatePhone1Ext;
                    case 44: return this.Future5;
                    case 45: return this.AlternatePhone2;
                    case 46: return this.AlternatePhone2Ext;
                    case 47: return this.Future6;
                    case 48: return this.StudentStatus;
                    case 49: return this.MaritalStatus;
                    case 50: return this.Ethnicity;
                    case 51: return this.Language;
                    case 52: return this.EmploymentStatus;
                    case 53: return this.EmployerID;
                    case 54: return this.DeceasedDate;
                    case 55: return this.SignatureSource;
                    case 56: return this.SignatureEffectDate;
                    case 57: return this.SignatureExpireDate;
                    case 58: return this.SignSrcPayMedicareYN;
                    case 59: return this.SignSrcPayMedicaidYN;
                    case 60: return this.SignSrcPayInsurYN;
                    case 61: return this.CertificationNumber;
                    case 62: return this.PatientLegalRep;
                    case 63: return this.Future7;
                    // Unknown indexes read as empty.
                    default: return string.Empty;
            }
        }
   

        /// <summary>
        /// Sets the value of a field in the object
        /// </summary>
        /// <param name="fieldNumber">The position of the field</param>
        /// <param name="fieldValue">The value to give the field</param>
        public void tSetFieldValue(Int16 fieldNumber, string fieldValue)
        {
            // Goes through the property setters, so the value is truncated and padded or trimmed
            // exactly as a direct assignment would be. A null fieldValue throws inside the setter
            // for any index from 0 to 63.
            switch (fieldNumber)
            {
                    case 0: this.RecordType = fieldValue; break;
                    case 1: this.InHouseUse = fieldValue; break;
                    case 2: this.PatientNumber = fieldValue; break;
                    case 3: this.PatientTypeID = fieldValue; break;
                    case 4: this.Future2 = fieldValue; break;
                    case 5: this.SSN = fieldValue; break;
                    case 6: this.MemberNumber = fieldValue; break;
                    case 7: this.MemberEffectiveDate = fieldValue; break;
                    case 8: this.MemberExpireDate = fieldValue; break;
                    case 9: this.AlternateFormatYN = fieldValue; break;
                    case 10: this.Lastname = fieldValue; break;
                    case 11: this.FirstName = fieldValue; break;
                    case 12: this.MiddleInitial = fieldValue; break;
                    case 13: this.Generation = fieldValue; break;
                    case 14: this.Title = fieldValue; break;
                    case 15: this.DOB = fieldValue; break;
                    case 16: this.Sex = fieldValue; break;
                    case 17: this.FacilityID = fieldValue; break;
                    case 18: this.Address1 = fieldValue; break;
                    case 19: this.Address2 = fieldValue; break;
                    case 20: this.CityID = fieldValue; break;
                    case 21: this.CityExtension = fieldValue; break;
                    case 22: this.City = fieldValue; break;
                    case 23: this.State = fieldValue; break;
                    case 24: this.ZIPCode = fieldValue; break;
                    case 25: this.Phone1 = fieldValue; break;
                    case 26: this.Phone1Ext = fieldValue; break;
                    case 27: this.Future3 = fieldValue; break;
                    case 28: this.Phone2 = fieldValue; break;
                    case 29: this.Phone2Ext = fieldValue; break;
                    case 30: this.Future4 = fieldValue; break;
                    case 31: this.ZoneID = fieldValue; break;
                    case 32: this.EMail = fieldValue; break;
                    case 33: this.AlternateDateFrom = fieldValue; break;
                    case 34: this.AlternateDateTo = fieldValue; break;
                    case 35: this.AlternateAddress1 = fieldValue; break;
                    case 36: this.AlternateAddress2 = fieldValue; break;
                    case 37: this.AlternateCityID = fieldValue; break;
                    case 38: this.AlternateCityExt = fieldValue; break;
                    case 39: this.AlternateCity = fieldValue; break;
                    case 40: this.AlternateState = fieldValue; break;
                    case 41: this.AlternateZIPCode = fieldValue; break;
                    case 42: this.AlternatePhone1 = fieldValue; break;
                    case 43: this.AlternatePhone1Ext = fieldValue; break;
                    case 44: this.Future5 = fieldValue; break;
                    case 45: this.AlternatePhone2 = fieldValue; break;
                    case 46: this.AlternatePhone2Ext = fieldValue; break;
                    case 47: this.Future6 = fieldValue; break;
                    case 48: this.StudentStatus = fieldValue; break;
                    case 49: this.MaritalStatus = fieldValue; break;
                    case 50: this.Ethnicity = fieldValue; break;
                    case 51: this.Language = fieldValue; break;
                    case 52: this.EmploymentStatus = fieldValue; break;
                    case 53: this.EmployerID = fieldValue; break;
                    case 54: this.DeceasedDate = fieldValue; break;
                    case 55: this.SignatureSource = fieldValue; break;
                    case 56: this.SignatureEffectDate = fieldValue; break;
                    case 57: this.SignatureExpireDate = fieldValue; break;
                    case 58: this.SignSrcPayMedicareYN = fieldValue; break;
                    case 59: this.SignSrcPayMedicaidYN = fieldValue; break;
                    case 60: this.SignSrcPayInsurYN = fieldValue; break;
                    case 61: this.CertificationNumber = fieldValue; break;
                    case 62: this.PatientLegalRep = fieldValue; break;
                    case 63: this.Future7 = fieldValue; break;

                    // Indexes outside 0 to 63 are ignored without an error.
                    default: break;
            }
        }

        /// <summary>
        /// Clears every field of the object
        /// </summary>
        public void tClearRec()
        {
           // Each field becomes spaces of its width with AutoTrimFields off, or an empty string
           // with it on. Either way, the rebuilt buffer is 611 spaces.
           for (Int16 x = 0; x <= tFieldCount - 1; x++)
           {
               tSetFieldValue(x, string.Empty);
           }
        }


        /// <summary>
        /// Assigns the values of an object of similar type to the object
        /// </summary>
        /// <param name="sourceRecObj">The object to assign this object's values from</param>
        public void tClone(Object sourceRecObj)
        {
            // Copies by a round trip through tRecBuffer: the source builds its 611-character
            // string and this instance parses it, so the values take on this instance's trim mode.
            // Only the short type name is compared, not the namespace or assembly.
            try
            {
                if ((sourceRecObj != null))
                {
                    // Reads tRecBuffer by reflection using this type's property. If the source
                    // only shares the short name, GetValue throws because the target type differs,
                    // and the catch clears this record.
                    if ((sourceRecObj.GetType().Name == this.GetType().Name))
                        {this.tRecBuffer = (string)(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));}
                    else
                        {this.tRecBuffer = string.Empty;}
                }
                else
                    { this.tRecBuffer = string.Empty; }
            }
            catch
            {
                // Any failure leaves every field empty instead of partly copied, because no field
                // has been assigned before the read throws.
                this.tRecBuffer = string.Empty;
            }

       }


        #endregion

        #region "  Privates"
        /// <summary>
        /// Setters call this only for values no longer than the width. Trim removes both leading
        /// and trailing whitespace, so with trimming on "  ABC  " is stored as ABC. With trimming
        /// off, "ABC" in a width-5 field becomes ABC followed by two spaces.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, Int16 fieldLength)
        {
            if (_autoTrimFields)
                {return fieldValue.Trim();}
            else
                {return fieldValue.PadRight(fieldLength);}
        }

        /// <summary>
        /// Must run before AddToRecord and GetRecord, which append to and read _recordToBuild.
        /// Starting from empty stops one build from piling onto the previous one.
        /// </summary>
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// A positive width pads the field here; zero or a negative width appends it as given,
        /// which tRecBuffer relies on because it pads beforehand. PadRight never shortens, so text
        /// longer than fieldLength would be appended whole.
        /// </summary>
        private void AddToRecord(string field, Int16 fieldLength)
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
        /// The cursor is one-based: 1 means the next read starts at character index 0.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Reads fieldLength characters from the cursor and moves the cursor forward; a width of 0
        /// or less takes the rest of the string. For a 611-character record, the last field starts
        /// at cursor 601 and reads offsets 600 to 610. The cursor then moves to 612, past the
        /// length, so it becomes -1 and any later call returns an empty string.
        /// </summary>
        private string GetField(Int16 fieldLength)
        {
            string thisField = string.Empty;
            
            try
            {
                // Cursor 0 (never prepared) or -1 (used up) skips reading and returns an empty
                // string.
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        thisField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // A cursor of Length + 1 means every character has been read, so any
                        // larger value marks the record as used up.
                        if (_nextStartField > _recordToSplit.Length) {_nextStartField = -1;}
                    }
                    else
                    {
                        // Takes everything after the cursor and marks the record used up, since
                        // nothing is left.
                        thisField = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                    // Substring throws when fewer than fieldLength characters remain or the record
                    // is null. The whole field is then dropped instead of partly read, and the
                    // cursor is set to -1 so every later field is empty too.
                    _nextStartField = -1;
                    return string.Empty;
            }
            return thisField;
        }

        /// <summary>
        /// Pads a short record with spaces up to smallestLength. A record already at least that
        /// long, or a length of zero or less, is returned unchanged, so this never truncates. For
        /// example, 600 built characters with a length of 611 gain 11 trailing spaces.
        /// </summary>
        private string GetRecord(Int16 smallestLength)
        {
            String temp = string.Empty;
            
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                        // After PadRight the string is exactly smallestLength long, so the
                        // Substring keeps all of it.
                        temp = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else {temp = _recordToBuild;}
             }
            else {temp = _recordToBuild;}
        
            return temp;
        }


        #endregion

    }

}
