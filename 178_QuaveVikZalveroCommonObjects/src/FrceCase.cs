/*
 * Holds one case record as twenty-five named string fields and converts it to and from a single
 * 500-character fixed-width line. Four parallel switch tables map each field number to a name, a
 * zero-based start offset, a width and the matching property. tRecBuffer walks field numbers 0 to
 * 24 through these tables: on set it slices an incoming line into the property setters, and on get
 * it joins the padded property values into an outgoing line. Every setter cuts a value to its
 * width and then pads or trims it according to AutoTrimFields, so a stored value never exceeds its
 * width. The parse and build passes keep their cursor and buffer in instance fields, and each pass
 * resets its own at the start.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Because the class is serializable, the scratch fields used while parsing and building are
    /// serialized along with the field values.
    /// </summary>
    [Serializable()]
    public class FrceCase : IDisposable, IZalveroCommonObject
    {
        #region Constructors and Destructors   

        /// <summary>
        /// constructor
        /// </summary>
        public FrceCase()
        {

        }

        /// <summary>
        /// dispose - see .Net Microsoft Compact Framework documentation for an
        /// explanation of this stuff
        /// </summary>
        public void Dispose()
        {

            // Dispose of unmanaged resources.
            Dispose(true);
            // Suppress finalization.
            GC.SuppressFinalize(this);

        }

        /// <summary>
        /// dispose - see .Net Microsoft Compact Framework documentation for an
        /// explanation of this stuff
        /// </summary>
        /// <param name="disposing"></param>
        private void Dispose(bool disposing) 
        {

            // Disposal only sets _disposed. The disposing argument is not read and nothing is
            // released. No other member checks the flag, so the object keeps working after
            // Dispose.
            if (!_disposed) 
            {
                
                // Indicate that the instance has been disposed.
                _disposed = true;

            }

        }  

        #endregion
        
        #region Private Variables

        private bool _disposed = false; 
        /// <summary>
        /// False by default, which makes the setters pad short values with trailing spaces to their
        /// width. True makes them trim whitespace from both ends instead.
        /// </summary>
        private bool _autoTrimFields;

        /// <summary>
        /// The line width equals the sum of all widths in tFieldLength
        /// (20+2+1+1+2+10+10+10+20+9+12+9+12+9+12+9+12+1+8+4+7+8+4+7+301 = 500). That is why a
        /// built record comes out exactly this long. Change this value and the width table
        /// together.
        /// </summary>
        private short _fixedRecordLength = 500;
        /// <summary>
        /// This is the loop bound for every per-field pass, so it must match the number of cases in
        /// the switch tables. A number past the last case reads as an empty name, zero width and
        /// empty value, and writes to it are dropped.
        /// </summary>
        private int _fieldCount = 25;

        /// <summary>
        /// Backing values start as empty strings, not padded ones. A fresh record therefore reads
        /// back empty properties until something is assigned through the setters.
        /// </summary>
        private string _casenumber = string.Empty;
        private string _numOffOutsideAgency = string.Empty;
        private string _officersApproached = string.Empty;
        private string _ambushed = string.Empty;        
        private string _initContactCircum = string.Empty;
        private string _mostSeriousOffense1 = string.Empty;
        private string _mostSeriousOffense2 = string.Empty;
        private string _mostSeriousOffense3 = string.Empty;
        private string _criminalIncidentNum = string.Empty;
        private string _otherAgency1 = string.Empty;
        private string _otherAgencyNum1 = string.Empty;
        private string _otherAgency2 = string.Empty;
        private string _otherAgencyNum2 = string.Empty;
        private string _otherAgency3 = string.Empty;
        private string _otherAgencyNum3 = string.Empty;
        private string _otherAgency4 = string.Empty;
        private string _otherAgencyNum4 = string.Empty;
        private string _supervisorPresent = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdID = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _filler = string.Empty;

        /// <summary>
        /// _recordToSplit holds the line being parsed. PrepGetField sets both it and
        /// _nextStartField, and GetField advances the cursor.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// The cursor is one-based, and -1 means the input is used up; any value not above zero
        /// stops further reads.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Accumulates the outgoing line. PrepAddToRecord empties it, AddToRecord appends to it,
        /// and GetRecord pads the result.
        /// </summary>
        private string _recordToBuild;


        #endregion

        #region Public Properties
        /// <summary>
        /// tRecBuffer - manipulates the entire record, as a string
        /// </summary>
        public string tRecBuffer
        {

            // The parsing pass resets the cursor and then gives each field number its slice in
            // ascending order, so the order of the switch tables is the layout of the line. A
            // field named "VarPortion" would take the rest of the line, but no name returned by
            // tFieldName matches it, so every field takes its fixed width.
            set
            {

                // A null or empty line makes the first GetField fail, so every field is assigned
                // an empty string. tClone relies on this to clear the record.
                this.PrepGetField(value);

                for (short iCounter = 0; iCounter <= (this.tFieldCount - 1); iCounter++)
                {

                    if (this.tFieldName(iCounter) != "VarPortion")
                    {
                        // Worked example with a 30-character line: Casenumber takes 0-19,
                        // NumOffOutsideAgency 20-21, OfficersApproached 22, Ambushed 23 and
                        // InitContactCircum 24-25. MostSeriousOffense1 would need 26-35, so
                        // Substring throws and GetField returns empty and finishes the cursor.
                        // That field and every later one are then set to empty instead of
                        // receiving the four leftover characters.
                        this.tSetFieldValue(iCounter, this.GetField(this.tFieldLength(iCounter)));
                    }
                    else if (this.tFieldName(iCounter) == "VarPortion")
                    {
                        this.tSetFieldValue(iCounter, this.GetField(-1));
                    }

                }

            }

            // The build pass right-pads every value to its width before appending, so each field
            // lands at its offset even when AutoTrimFields is on. Setters never store more than
            // the width, so the joined line is always 500 characters.
            get
            {

                this.PrepAddToRecord();

                for (short iCounter = 0; iCounter <= (this.tFieldCount - 1); iCounter++)
                {

                    if (this.tFieldName(iCounter) != "VarPortion")
                    {
                        // The -1 tells AddToRecord not to pad again, because PadRight has already
                        // applied the field width here.
                        this.AddToRecord(this.tGetFieldValue(iCounter).PadRight(this.tFieldLength(iCounter)), -1);
                    }
                    else if (this.tFieldName(iCounter) == "VarPortion")
                    {
                        this.AddToRecord(this.tGetFieldValue(iCounter), -1);
                    }

                }

                // GetRecord pads a shorter result to tFixedRecLen and leaves a longer one
                // untouched. With the widths summing to 500 the line already has that length.
                return (GetRecord(this.tFixedRecLen));

            }

        }

        public int tFieldCount
        {
            get
            {
                return _fieldCount;
            }

        }

        public short tFixedRecLen
        {
            get
            {
                return _fixedRecordLength;
            }
        }

        /// <summary>
        /// Casenumber - get/set property for casenumber
        /// </summary>
        public string Casenumber
        {
            get { return _casenumber; }
            // A value longer than 20 characters is cut to its first 20 without trimming, even when
            // AutoTrimFields is on. A shorter or equal value goes through GetAutoTrimmedField, so
            // "AB" is stored as "AB" plus 18 spaces, or as "AB" when trimming. A null value throws
            // here because Length is read first. Every setter below follows this pattern with its
            // own width, and each must equal that field's entry in tFieldLength or the built line
            // shifts.
            set 
            {
                if (value.Length > 20)
                {
                    _casenumber = value.Substring(0, 20);
                }
                else
                {
                    _casenumber = GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>
        /// NumOffOutsideAgency - get/set property for numoffoutsideagency
        /// </summary>
        public string NumOffOutsideAgency
        {
            get { return _numOffOutsideAgency; }
            set 
            {
                if (value.Length > 2)
                {
                    _numOffOutsideAgency = value.Substring(0, 2);
                }
                else
                {
                    _numOffOutsideAgency = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// OfficersApproached - get/set property for officersapproached
        /// </summary>
        public string OfficersApproached
        {
            get { return _officersApproached; }
            set 
            {
                // This is a one-character field, so a longer value keeps only its first character.
                // With trimming on, a single space is stored as an empty string.
                if (value.Length > 1)
                {
                    _officersApproached = value.Substring(0, 1);
                }
                else
                {
                    _officersApproached = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// Ambushed - get/set property for ambushed
        /// </summary>
        public string Ambushed
        {
            get { return _ambushed; }
            set 
            {
                if (value.Length > 1)
                {
                    _ambushed = value.Substring(0, 1);
                }
                else
                {
                    _ambushed = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// InitContactCircum - get/set property for initcontactcircum
        /// </summary>
        public string InitContactCircum
        {
            get { return _initContactCircum; }
            set 
            {
                if (value.Length > 2)
                {
                    _initContactCircum = value.Substring(0, 2);
                }
                else
                {
                    _initContactCircum = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// MostSeriousOffense1 - get/set property for mostseriousoffense1
        /// </summary>
        public string MostSeriousOffense1
        {
            get { return _mostSeriousOffense1; }
            set 
            {
                // The three offense fields share the width of 10 and sit back to back at offsets
                // 26, 36 and 46.
                if (value.Length > 10)
                {
                    _mostSeriousOffense1 = value.Substring(0, 10);
                }
                else
                {
                    _mostSeriousOffense1 = GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// MostSeriousOffense2 - get/set property for mostseriousoffense2
        /// </summary>
        public string MostSeriousOffense2
        {
            get { return _mostSeriousOffense2; }
            set 
            {
                if (value.Length > 10)
                {
                    _mostSeriousOffense2 = value.Substring(0, 10);
                }
                else
                {
                    _mostSeriousOffense2 = GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// MostSeriousOffense3 - get/set property for mostseriousoffense3
        /// </summary>
        public string MostSeriousOffense3
        {
            get { return _mostSeriousOffense3; }
            set 
            {
                if (value.Length > 10)
                {
                    _mostSeriousOffense3 = value.Substring(0, 10);
                }
                else
                {
                    _mostSeriousOffense3 = GetAutoTrimmedField(value, 10);
                }
            }
        }

        /// <summary>
        /// CriminalIncidentNum - get/set property for criminalincidentnum
        /// </summary>
        public string CriminalIncidentNum
        {
            get { return _criminalIncidentNum; }
            set 
            {
                if (value.Length > 20)
                {
                    _criminalIncidentNum = value.Substring(0, 20);
                }
                else
                {
                    _criminalIncidentNum = GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>
        /// OtherAgency1 - get/set property for otheragency1
        /// </summary>
        public string OtherAgency1
        {
            get { return _otherAgency1; }
            set 
            {
                // The four agency pairs alternate widths of 9 and 12, giving 21 characters per
                // pair from offset 76 to 160.
                if (value.Length > 9)
                {
                    _otherAgency1 = value.Substring(0, 9);
                }
                else
                {
                    _otherAgency1 = GetAutoTrimmedField(value, 9);
                }
            }
        }

        /// <summary>
        /// OtherAgencyNum1 - get/set property for otheragencynum1
        /// </summary>
        public string OtherAgencyNum1
        {
            get { return _otherAgencyNum1; }
            set 
            {
                if (value.Length > 12)
                {
                    _otherAgencyNum1 = value.Substring(0, 12);
                }
                else
                {
                    _otherAgencyNum1 = GetAutoTrimmedField(value, 12);
                }
            }
        }

        /// <summary>
        /// OtherAgency2 - get/set property for otheragency2
        /// </summary>
        public string OtherAgency2
        {
            get { return _otherAgency2; }
            set 
            {
                if (value.Length > 9)
                {
                    _otherAgency2 = value.Substring(0, 9);
                }
                else
                {
                    _otherAgency2 = GetAutoTrimmedField(value, 9);
                }
            }
        }

        /// <summary>
        /// OtherAgencyNum2 - get/set property for otheragencynum2
        /// </summary>
        public string OtherAgencyNum2
        {
            get { return _otherAgencyNum2; }
            set 
            {
                if (value.Length > 12)
                {
                    _otherAgencyNum2 = value.Substring(0, 12);
                }
                else
                {
                    _otherAgencyNum2 = GetAutoTrimmedField(value, 12);
                }
            }
        }

        /// <summary>
        /// OtherAgency3 - get/set property for otheragency3
        /// </summary>
        public string OtherAgency3
        {
            get { return _otherAgency3; }
            set 
            {
                if (value.Length > 9)
                {
                    _otherAgency3 = value.Substring(0, 9);
                }
                else
                {
                    _otherAgency3 = GetAutoTrimmedField(value, 9);
                }
            }
        }

        /// <summary>
        /// OtherAgencyNum3 - get/set property for otheragencynum3
        /// </summary>
        public string OtherAgencyNum3
        {
            get { return _otherAgencyNum3; }
            set 
            {
                if (value.Length > 12)
                {
                    _otherAgencyNum3 = value.Substring(0, 12);
                }
                else
                {
                    _otherAgencyNum3 = GetAutoTrimmedField(value, 12);
                }
            }
        }

        /// <summary>
        /// OtherAgency4 - get/set property for otheragency4
        /// </summary>
        public string OtherAgency4
        {
            get { return _otherAgency4; }
            set 
            {
                if (value.Length > 9)
                {
                    _otherAgency4 = value.Substring(0, 9);
                }
                else
                {
                    _otherAgency4 = GetAutoTrimmedField(value, 9);
                }
            }
        }

        /// <summary>
        /// OtherAgencyNum4 - get/set property for otheragencynum4
        /// </summary>
        public string OtherAgencyNum4
        {
            get { return _otherAgencyNum4; }
            set 
            {
                if (value.Length > 12)
                {
                    _otherAgencyNum4 = value.Substring(0, 12);
                }
                else
                {
                    _otherAgencyNum4 = GetAutoTrimmedField(value, 12);
                }
            }
        }

        /// <summary>
        /// SupervisorPresent - get/set property for supervisorpresent
        /// </summary>
        public string SupervisorPresent
        {
            get { return _supervisorPresent; }
            set 
            {
                if (value.Length > 1)
                {
                    _supervisorPresent = value.Substring(0, 1);
                }
                else
                {
                    _supervisorPresent = GetAutoTrimmedField(value, 1);
                }
            }
        }

        /// <summary>
        /// CreatedDate - get/set property for createddate
        /// </summary>
        public string CreatedDate
        {
            get { return _createdDate; }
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

        /// <summary>
        /// CreatedTime - get/set property for createdtime
        /// </summary>
        public string CreatedTime
        {
            get { return _createdTime; }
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

        /// <summary>
        /// CreatedID - get/set property for createdid
        /// </summary>
        public string CreatedID
        {
            get { return _createdID; }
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

        /// <summary>
        /// ModifiedDate - get/set property for modifieddate
        /// </summary>
        public string ModifiedDate
        {
            get { return _modifiedDate; }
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

        /// <summary>
        /// ModifiedTime - get/set property for modifiedtime
        /// </summary>
        public string ModifiedTime
        {
            get { return _modifiedTime; }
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

        /// <summary>
        /// ModifiedID - get/set property for modifiedid
        /// </summary>
        public string ModifiedID
        {
            get { return _modifiedID; }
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

        /// <summary>
        /// Filler - get/set property for filler
        /// </summary>
        public string Filler
        {
            get { return _filler; }
            set 
            {
                // Filler is the last and widest field, filling the line from offset 199 to its end
                // at 500. When trimming is on, a blank filler is stored as an empty string.
                if (value.Length > 301)
                {
                    _filler = value.Substring(0, 301);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 301);
                }
            }
        }

        #endregion

        #region Indexers and Methods
        /// <summary>
        /// Autotrimfields - if true, then string type fields are trimmed to their actual length;
        /// this decreases the record length probably below the fixed record length;
        /// if false (default), then string type fields' lengths are as defined by their field length
        /// </summary>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set 
            { 
                _autoTrimFields = value;
                // The flag is set first and the record is then rebuilt through tRecBuffer, so
                // every value is stored again under the new setting. Turning trimming on turns
                // Casenumber "AB" plus 18 spaces back into "AB", and turning it off pads it back
                // to 20. Swapping the two steps would re-store the values under the old setting.
                this.tRecBuffer = this.tRecBuffer;  // recalc
            }
        
        }

        /// <summary>
        /// tFieldName - returns the name of the specified field
        /// </summary>
        /// <param name="fieldNumber"></param>
        /// <returns>string</returns>
        public string tFieldName(short fieldNumber)
        {
            // Numbers 0 to 24 give the property names in line order. Any other number, negatives
            // included, gives an empty string.
            switch (fieldNumber)
            {
              case 0: 
                return "Casenumber";
              case 1: 
                return "NumOffOutsideAgency";
              case 2: 
                return "OfficersApproached";
              case 3: 
                return "Ambushed";
              case 4: 
                return "InitContactCircum";
              case 5: 
                return "MostSeriousOffense1";
              case 6: 
                return "MostSeriousOffense2";
              case 7: 
                return "MostSeriousOffense3";
              case 8: 
                return "CriminalIncidentNum";
              case 9: 
                return "OtherAgency1";
              case 10: 
                return "OtherAgencyNum1";
              case 11: 
                return "OtherAgency2";
              case 12: 
                return "OtherAgencyNum2";
              case 13: 
                return "OtherAgency3";
              case 14: 
                return "OtherAgencyNum3";
              case 15: 
                return "OtherAgency4";
              case 16: 
                return "OtherAgencyNum4";
              case 17: 
                return "SupervisorPresent";
              case 18: 
                return "CreatedDate";
              case 19: 
                return "CreatedTime";
              case 20: 
                return "CreatedID";
              case 21: 
                return "ModifiedDate";
              case 22: 
                return "ModifiedTime";
              case 23: 
                return "ModifiedID";
              case 24: 
                return "Filler";
              default:
                return string.Empty;
            }
        }

        /// <summary>
        /// tFieldByName - returns the number of the specified field
        /// </summary>
        /// <param name="fieldName"></param>
        /// <returns>short</returns>
        public short tFieldByName(string fieldName)
        {
            // This is the inverse of tFieldName. Matching is exact and case-sensitive, and an
            // unknown name or null gives -1, which the other tables treat as an unknown number.
            switch (fieldName)
            {
                case "Casenumber": 
                    return 0;
                case "NumOffOutsideAgency": 
                    return 1;
                case "OfficersApproached": 
                    return 2;
                case "Ambushed": 
                    return 3;
                case "InitContactCircum": 
                    return 4;
                case "MostSeriousOffense1": 
                    return 5;
                case "MostSeriousOffense2": 
                    return 6;
                case "MostSeriousOffense3": 
                    return 7;
                case "CriminalIncidentNum": 
                    return 8;
                case "OtherAgency1": 
                    return 9;
                case "OtherAgencyNum1": 
                    return 10;
                case "OtherAgency2": 
                    return 11;
                case "OtherAgencyNum2": 
                    return 12;
                case "OtherAgency3": 
                    return 13;
                case "OtherAgencyNum3": 
                    return 14;
                case "OtherAgency4": 
                    return 15;
                case "OtherAgencyNum4": 
                    return 16;
                case "SupervisorPresent": 
                    return 17;
                case "CreatedDate": 
                    return 18;
                case "CreatedTime": 
                    return 19;
                case "CreatedID": 
                    return 20;
                case "ModifiedDate": 
                    return 21;
                case "ModifiedTime": 
                    return 22;
                case "ModifiedID": 
                    return 23;
                case "Filler": 
                    return 24;
                default:
                    return - 1;
            }
        }

        /// <summary>
        /// tFieldStartPosition - returns the starting position of the specified
        /// field
        /// </summary>
        /// <param name="fieldNumber"></param>
        /// <returns>short</returns>
        public short tFieldStartPosition(short fieldNumber)
        {
            // Offsets are zero-based, and each one equals the previous start plus the previous
            // width; for example, field 5 starts at 26 = 24 + 2. tRecBuffer never reads this table
            // and walks the widths instead, so this table must be kept in step with tFieldLength
            // by hand. An unknown number gives 0, the same as field 0.
            switch (fieldNumber)
            {
                case 0: 
                    return 0;
                case 1: 
                    return 20;
                case 2: 
                    return 22;
                case 3: 
                    return 23;
                case 4: 
                    return 24;
                case 5: 
                    return 26;
                case 6: 
                    return 36;
                case 7: 
                    return 46;
                case 8: 
                    return 56;
                case 9: 
                    return 76;
                case 10: 
                    return 85;
                case 11: 
                    return 97;
                case 12: 
                    return 106;
                case 13: 
                    return 118;
                case 14: 
                    return 127;
                case 15: 
                    return 139;
                case 16: 
                    return 148;
                case 17: 
                    return 160;
                case 18: 
                    return 161;
                case 19: 
                    return 169;
                case 20: 
                    return 173;
                case 21: 
                    return 180;
                case 22: 
                    return 188;
                case 23: 
                    return 192;
                case 24: 
                    return 199;
                default:
                    return  0;
            }
        }

        /// <summary>
        /// tFieldLength - returns the length of the specifed field
        /// </summary>
        /// <param name="fieldNumber"></param>
        /// <returns>short</returns>
        public short tFieldLength(short fieldNumber)
        {
            // These widths drive both tRecBuffer passes and add up to tFixedRecLen. An unknown
            // number gives 0.
            switch (fieldNumber)
            {
                case 0: 
                    return 20;
                case 1: 
                    return 2;
                case 2: 
                    return 1;
                case 3: 
                    return 1;
                case 4: 
                    return 2;
                case 5: 
                    return 10;
                case 6: 
                    return 10;
                case 7: 
                    return 10;
                case 8: 
                    return 20;
                case 9: 
                    return 9;
                case 10: 
                    return 12;
                case 11: 
                    return 9;
                case 12: 
                    return 12;
                case 13: 
                    return 9;
                case 14: 
                    return 12;
                case 15: 
                    return 9;
                case 16: 
                    return 12;
                case 17: 
                    return 1;
                case 18: 
                    return 8;
                case 19: 
                    return 4;
                case 20: 
                    return 7;
                case 21: 
                    return 8;
                case 22: 
                    return 4;
                case 23: 
                    return 7;
                case 24: 
                    return 301;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// tGetFieldValue - returns the value of the specified field
        /// </summary>
        /// <param name="fieldNumber"></param>
        /// <returns>string</returns>
        public string tGetFieldValue(short fieldNumber)
        {
            // The stored value is padded or trimmed according to the AutoTrimFields setting that
            // was in force when it was assigned. An unknown number gives an empty string.
            switch (fieldNumber)
            {
                case 0: 
                    return this.Casenumber;
                case 1: 
                    return this.NumOffOutsideAgency;
                case 2: 
                    return this.OfficersApproached;
                case 3: 
                    return this.Ambushed;
                case 4: 
                    return this.InitContactCircum;
                case 5: 
                    return this.MostSeriousOffense1;
                case 6: 
                    return this.MostSeriousOffense2;
                case 7: 
                    return this.MostSeriousOffense3;
                case 8: 
                    return this.CriminalIncidentNum;
                case 9: 
                    return this.OtherAgency1;
                case 10: 
                    return this.OtherAgencyNum1;
                case 11: 
                    return this.OtherAgency2;
                case 12: 
                    return this.OtherAgencyNum2;
                case 13: 
                    return this.OtherAgency3;
                case 14: 
                    return this.OtherAgencyNum3;
                case 15: 
                    return this.OtherAgency4;
                case 16: 
                    return this.OtherAgencyNum4;
                case 17: 
                    return this.SupervisorPresent;
                case 18: 
                    return this.CreatedDate;
                case 19: 
                    return this.CreatedTime;
                case 20: 
                    return this.CreatedID;
                case 21: 
                    return this.ModifiedDate;
                case 22: 
                    return this.ModifiedTime;
                case 23: 
                    return this.ModifiedID;
                case 24: 
                    return this.Filler;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// tSetFieldValue - sets the value of the specifed field
        /// </summary>
        /// <param name="fieldNumber"></param>
        /// <param name="fieldValue"></param>
        /// <returns></returns>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {

            // Values go through the property setters, so they are cut and then padded or trimmed
            // exactly as a direct assignment would be. An unknown number is ignored, and a null
            // value throws from the setter.
            switch (fieldNumber)
            {
                case 0: 
                    this.Casenumber = fieldValue;
                    break;
                case 1: 
                    this.NumOffOutsideAgency = fieldValue;
                    break;
                case 2: 
                    this.OfficersApproached = fieldValue;
                    break;
                case 3: 
                    this.Ambushed = fieldValue;
                    break;
                case 4: 
                    this.InitContactCircum = fieldValue;
                    break;
                case 5: 
                    this.MostSeriousOffense1 = fieldValue;
                    break;
                case 6: 
                    this.MostSeriousOffense2 = fieldValue;
                    break;
                case 7: 
                    this.MostSeriousOffense3 = fieldValue;
                    break;
                case 8: 
                    this.CriminalIncidentNum = fieldValue;
                    break;
                case 9: 
                    this.OtherAgency1 = fieldValue;
                    break;
                case 10: 
                    this.OtherAgencyNum1 = fieldValue;
                    break;
                case 11: 
                    this.OtherAgency2 = fieldValue;
                    break;
                case 12: 
                    this.OtherAgencyNum2 = fieldValue;
                    break;
                case 13: 
                    this.OtherAgency3 = fieldValue;
                    break;
                case 14: 
                    this.OtherAgencyNum3 = fieldValue;
                    break;
                case 15: 
                    this.OtherAgency4 = fieldValue;
                    break;
                case 16: 
                    this.OtherAgencyNum4 = fieldValue;
                    break;
                case 17: 
                    this.SupervisorPresent = fieldValue;
                    break;
                case 18: 
                    this.CreatedDate = fieldValue;
                    break;
                case 19: 
                    this.CreatedTime = fieldValue;
                    break;
                case 20: 
                    this.CreatedID = fieldValue;
                    break;
                case 21: 
                    this.ModifiedDate = fieldValue;
                    break;
                case 22: 
                    this.ModifiedTime = fieldValue;
                    break;
                case 23: 
                    this.ModifiedID = fieldValue;
                    break;
                case 24: 
                    this.Filler = fieldValue;
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// tClearRec - sets all of this record's fields to their default or
        /// blank values
        /// </summary>
        public void tClearRec()
        {

            // Assigning an empty string leaves each field as spaces of its width when
            // AutoTrimFields is off, or as an empty string when it is on.
            for (short iCounter = 0; iCounter <= (this.tFieldCount - 1); iCounter++)
            {
                this.tSetFieldValue(iCounter, string.Empty);
            }

        }

        /// <summary>
        /// tClone - re-creates this object as a copy of the passed-in object
        /// </summary>
        /// <param name="sourceRecObj">The object from which to build this object</param>
        public void tClone(object sourceRecObj)
        {

            // Any failure inside this block, including the reflection call, lands in the catch,
            // which clears every field by parsing an empty line.
            try
            {
            
                if (sourceRecObj != null)
                {
            
                    // Only simple type names are compared, so a subclass or any differently named
                    // type clears this record. A same-named type from another namespace passes
                    // this check, but GetValue with this type's property then throws and the catch
                    // clears the record. The copied line goes through this object's setters, so
                    // the copy follows this object's AutoTrimFields setting, not the source's.
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
            
                        // try for the tRecBuffer property of the passed-in object
                       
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

        /// <summary>
        /// This is only called with values no longer than fieldLength. Trim removes leading as well
        /// as trailing whitespace, so " 12" becomes "12" when trimming; otherwise the value is
        /// padded on the right to fieldLength.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength) 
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
            _recordToBuild = string.Empty;
        }
        
        /// <summary>
        /// A positive fieldLength pads the field before appending but never cuts a longer one. Zero
        /// or a negative length appends the field unchanged, which is how tRecBuffer calls it.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0) // pad it to length
            {
                _recordToBuild = _recordToBuild + field.PadRight(fieldLength);
            }
            else // don't do anything to it
            {
                _recordToBuild = _recordToBuild + field;
            }
        }

        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            // The cursor is one-based, so GetField subtracts one before calling Substring.
            _nextStartField = 1;    // string index 
        }

        /// <summary>
        /// Returns the next fieldLength characters from the cursor and advances it, and a
        /// non-positive length takes everything left. Once the cursor is -1, every call returns an
        /// empty string. A slice running past the end throws inside Substring, and the catch turns
        /// that into an empty result and a finished cursor, so a partial last field is dropped
        /// rather than returned short.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string tempField = string.Empty;

            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {

                        tempField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;

                        // Reaching exactly the end also finishes the cursor: after a 500-character
                        // line, Filler moves it to 501, which is past length 500.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        tempField = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch 
            {
                _nextStartField = -1;
                return string.Empty;
            }

            return tempField;
        }

        /// <summary>
        /// A shorter buffer is padded with spaces to smallestLength. The Substring cannot cut
        /// anything, since the padded length already equals smallestLength. A buffer of that length
        /// or longer, or a non-positive smallestLength, is returned as built.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string tempRecord = string.Empty;

            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0) // pad it to length
                {
                    tempRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else // don't do anything to it
                {
                    tempRecord = _recordToBuild;
                }
            }
            else
            {
                tempRecord = _recordToBuild;
            }

            return tempRecord; 
        }

        #endregion
    
    }
}
