/*
 * Maps a 299-character fixed-width text record to 30 string properties and back again. Each
 * property setter cuts its value to the field width, then either trims it or pads it with spaces,
 * depending on AutoTrimFields. The index-based members tFieldName, tFieldLength,
 * tFieldStartPosition, tGetFieldValue and tSetFieldValue all describe the same 30 fields in the
 * same order. tRecBuffer walks them by index: reading it joins the padded values, and assigning it
 * cuts the string into consecutive slices with a moving cursor. Both directions keep their work in
 * private scratch fields, and each accessor resets those fields before use.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// A flat record of 30 string fields, each held in its own private string that starts empty.
    /// The tables below give each field's place in the 299-character buffer.
    /// </summary>
    [Serializable]
    public class PContact : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Becomes true on the first Dispose call and stays true.
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// Defaults to false, so any assigned value that is no longer than its field width is
        /// stored right-padded with spaces to exactly that width.
        /// </summary>
        private bool      _autoTrimFields;
        /// <summary>
        /// Changing the flag re-stores every field under the new rule, so the change applies to
        /// values already held, not only to later assignments.
        /// </summary>
        public  bool      AutoTrimFields
        {
            get {return _autoTrimFields;}
            set 
            {
                _autoTrimFields = value;
                // The getter builds the 299-character buffer from the current values, and the
                // setter splits it back through each property setter, which now sees the new flag.
                // Example: LastName "Smith" is written as Smith plus 15 spaces. With the flag on
                // it comes back as "Smith"; with it off it stays 20 characters. The flag has to be
                // assigned before this line, or the old rule would be applied again.
                tRecBuffer      = tRecBuffer;  // reassign current values in appropriate format
            }
        }

        /// <summary>
        /// The loops in tRecBuffer and tClearRec run over indexes 0 through tFieldCount - 1, so
        /// this count must match the cases 0 to 29 in every index switch.
        /// </summary>
        public  int       tFieldCount
        {
            get {return  _fieldCount;}
        }
        /// <summary>
        /// Equals the sum of all 30 widths in tFieldLength: the last field starts at 241 and is 58
        /// wide, and 241 + 58 = 299. GetRecord pads any shorter build up to this length.
        /// </summary>
        private short     _fixedRecordLength = 299;
        private int       _fieldCount        = 30;

        public  short     tFixedRecLen
        {
            get {return _fixedRecordLength;}
        }

        /// <summary>
        /// The input string kept by PrepGetField, which GetField slices while the tRecBuffer setter
        /// runs.
        /// </summary>
        private string    _recordToSplit     ;
        /// <summary>
        /// The 1-based position of the next character GetField will read. Zero or a negative value
        /// means the input is used up, and every later field reads as empty.
        /// </summary>
        private short     _nextStartField    ;
        /// <summary>
        /// The output collected by AddToRecord while the tRecBuffer getter runs. PrepAddToRecord
        /// empties it first.
        /// </summary>
        private string    _recordToBuild     ;

        /// <summary>
        /// The whole record as one string. Reading it always gives at least tFixedRecLen
        /// characters. Assigning it replaces every field, and fields past the end of a short input
        /// are set from an empty string.
        /// </summary>
        public  string    tRecBuffer
        {
            get
            {
                                          // Clears the output left by an earlier read; without
                                          // this, each read would append onto the previous record.
                                          PrepAddToRecord();
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                           // The value is padded to the field width here, so AddToRecord gets -1
                           // and appends it unchanged. The property setters never store more than
                           // the width, so each slice is exactly that long and lands at the offset
                           // given by tFieldStartPosition. A field named VarPortion would be
                           // appended without padding.
                           if (tFieldName(i) != "VarPortion")      {AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)),    -1);}
                    else if (tFieldName(i) == "VarPortion")      {AddToRecord(tGetFieldValue(i)                          ,    -1);}
                }
                // With every slice at full width the build is already 299 characters. GetRecord
                // would pad a shorter build and passes a longer one through unchanged.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                                          // Resets the read cursor to the first character of the
                                          // new input. The order of fields in the loop decides
                                          // which slice each property receives.
                                          PrepGetField(value);
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                           // Each slice goes through tSetFieldValue and so through the property
                           // setter, where it is trimmed or kept padded according to
                           // AutoTrimFields. Example with a 20-character input: Jur gets
                           // characters 1-3, SiteNum 4-13 and Seq 14-16. LastName would need
                           // 17-36, so the Substring throws, and LastName and every later field
                           // are set from an empty string.
                           if (tFieldName(i) != "VarPortion")      {tSetFieldValue(i, GetField(tFieldLength(i)));}
                    else if (tFieldName(i) == "VarPortion")      {tSetFieldValue(i, GetField(-1)             );}
                }
            }
        }

        private string _jur    = string.Empty;
        /// <summary>
        /// Like every property below, the setter stores at most the field width, here 3, which must
        /// equal tFieldLength(0). A longer value is cut to its first 3 characters and is not
        /// trimmed, even with AutoTrimFields on. A shorter or equal value goes through
        /// GetAutoTrimmedField. Example: "AB" is stored as "AB " with the flag off and as "AB" with
        /// it on. A null value throws at value.Length.
        /// </summary>
        public  string  Jur              
        {
            get {return _jur;}
            set
            {
                if (value.Length > 3)
                {
                    _jur = value.Substring(0, 3);
                }
                else
                {
                    _jur = GetAutoTrimmedField(value,  3);
                }
            }
        }

        private string _siteNum = string.Empty;
        /// <summary>
        /// Width 10 matches tFieldLength(1) and the gap between start offsets 3 and 13. A width
        /// change has to be made in all three places to keep the layout consistent.
        /// </summary>
        public  string  SiteNum          
        {
            get {return _siteNum;}
            set
            {
                if (value.Length > 10)
                {
                    _siteNum = value.Substring(0, 10);
                }
                else
                {
                    _siteNum = GetAutoTrimmedField(value, 10);
                }
            }
        }

        private string _seq = string.Empty;
        public  string  Seq              
        {
            get {return _seq;}
            set
            {
                if (value.Length > 3)
                {
                    _seq = value.Substring(0, 3);
                }
                else
                {
                    _seq = GetAutoTrimmedField(value,  3);
                }
            }
        }

        private string _lastName = string.Empty;
        /// <summary>
        /// With AutoTrimFields on, Trim also removes leading spaces. So "  Smith" (7 characters) is
        /// stored as "Smith" and is written back left-aligned in its 20-character slice starting at
        /// offset 16.
        /// </summary>
        public  string  LastName         
        {
            get {return _lastName;}
            set
            {
                if (value.Length > 20)
                {
                    _lastName = value.Substring(0, 20);
                }
                else
                {
                    _lastName = GetAutoTrimmedField(value, 20);
                }
            }
        }

        private string _firstName = string.Empty;
        /// <summary>
        /// Width 14 starting at offset 36; a 16-character first name keeps only its first 14
        /// characters.
        /// </summary>
        public string FirstName
        {
            get {return _firstName;}
            set
            {
                if (value.Length > 14)
                {
                    _firstName = value.Substring(0, 14);
                }
                else
                {
                    _firstName = GetAutoTrimmedField(value, 14);
                }
            }
        }

        private string _middleName = string.Empty;
        public  string  MiddleName       
        {
            get {return _middleName;}
            set
            {
                if (value.Length > 14)
                {
                    _middleName = value.Substring(0, 14);
                }
                else
                {
                    _middleName = GetAutoTrimmedField(value, 14);
                }
            }
        }

        private string _nameQual = string.Empty;
        public  string  NameQual         
        {
            get {return _nameQual;}
            set
            {
                if (value.Length > 5)
                {
                    _nameQual = value.Substring(0, 5);
                }
                else
                {
                    _nameQual = GetAutoTrimmedField(value, 5);
                }
            }
        }

        private string _streetNum = string.Empty;
        public  string  StreetNum        
        {
            get {return _streetNum;}
            set
            {
                if (value.Length > 6)
                {
                    _streetNum = value.Substring(0, 6);
                }
                else
                {
                    _streetNum = GetAutoTrimmedField(value, 6);
                }
            }
        }

        private string _streetName = string.Empty;
        public  string  StreetName       
        {
            get {return _streetName;}
            set
            {
                if (value.Length > 25)
                {
                    _streetName = value.Substring(0, 25);
                }
                else
                {
                    _streetName = GetAutoTrimmedField(value, 25);
                }
            }
        }

        private string _streetSuf = string.Empty;
        public  string  StreetSuf        
        {
            get {return _streetSuf;}
            set
            {
                if (value.Length > 4)
                {
                    _streetSuf = value.Substring(0, 4);
                }
                else
                {
                    _streetSuf = GetAutoTrimmedField(value, 4);
                }
            }
        }

        private string _streetApt = string.Empty;
        public  string  StreetApt        
        {
            get {return _streetApt;}
            set
            {
                if (value.Length > 5)
                {
                    _streetApt = value.Substring(0, 5);
                }
                else
                {
                    _streetApt = GetAutoTrimmedField(value, 5);
                }
            }
        }

        private string _jurisdiction = string.Empty;
        public  string  Jurisdiction     
        {
            get {return _jurisdiction;}
            set
            {
                if (value.Length > 3)
                {
                    _jurisdiction = value.Substring(0, 3);
                }
                else
                {
                    _jurisdiction = GetAutoTrimmedField(value,  3);
                }
            }
        }

        private string _city = string.Empty;
        public  string  City             
        {
            get {return _city;}
            set
            {
                if (value.Length > 25)
                {
                    _city = value.Substring(0, 25);
                }
                else
                {
                    _city = GetAutoTrimmedField(value, 25);
                }
            }
        }

        private string _state = string.Empty;
        public  string  State            
        {
            get {return _state;}
            set
            {
                if (value.Length > 2)
                {
                    _state = value.Substring(0, 2);
                }
                else
                {
                    _state = GetAutoTrimmedField(value,  2);
                }
            }
        }

        /// <summary>
        /// Width 10 starting at offset 139; the same width as SiteNum, but a separate slice.
        /// </summary>
        private string _zip = string.Empty;
        public  string  Zip              
        {
            get {return _zip;}
            set
            {
                if (value.Length > 10)
                {
                    _zip = value.Substring(0, 10);
                }
                else
                {
                    _zip = GetAutoTrimmedField(value, 10);
                }
            }
        }

        private string _homePhone = string.Empty;
        public  string  HomePhone        
        {
            get {return _homePhone;}
            set
            {
                if (value.Length > 14)
                {
                    _homePhone = value.Substring(0, 14);
                }
                else
                {
                    _homePhone = GetAutoTrimmedField(value, 14);
                }
            }
        }

        private string _businessPhone = string.Empty;
        public  string  BusinessPhone    
        {
            get {return _businessPhone;}
            set
            {
                if (value.Length > 14)
                {
                    _businessPhone = value.Substring(0, 14);
                }
                else
                {
                    _businessPhone = GetAutoTrimmedField(value, 14);
                }
            }
        }

        private string _title = string.Empty;
        public  string  Title            
        {
            get {return _title;}
            set
            {
                if (value.Length > 20)
                {
                    _title = value.Substring(0, 20);
                }
                else
                {
                    _title = GetAutoTrimmedField(value, 20);
                }
            }
        }

        /// <summary>
        /// A one-character field: a longer input keeps only its first character, so "Yes" is stored
        /// as "Y".
        /// </summary>
        private string _ownerYN = string.Empty;
        public  string  OwnerYN          
        {
            get {return _ownerYN;}
            set
            {
                if (value.Length > 1)
                {
                    _ownerYN = value.Substring(0, 1);
                }
                else
                {
                    _ownerYN = GetAutoTrimmedField(value,  1);
                }
            }
        }

        private string _contactType = string.Empty;
        public  string  ContactType      
        {
            get {return _contactType;}
            set
            {
                if (value.Length > 1)
                {
                    _contactType = value.Substring(0, 1);
                }
                else
                {
                    _contactType = GetAutoTrimmedField(value,  1);
                }
            }
        }

        private string _billYN = string.Empty;
        public  string  BillYN           
        {
            get {return _billYN;}
            set
            {
                if (value.Length > 1)
                {
                    _billYN = value.Substring(0, 1);
                }
                else
                {
                    _billYN = GetAutoTrimmedField(value,  1);
                }
            }
        }

        /// <summary>
        /// Width 8 starting at offset 200, placed directly after the three one-character fields at
        /// 197, 198 and 199.
        /// </summary>
        private string _modifiedDate = string.Empty;
        public  string  ModifiedDate     
        {
            get {return _modifiedDate;}
            set
            {
                if (value.Length > 8)
                {
                    _modifiedDate = value.Substring(0, 8);
                }
                else
                {
                    _modifiedDate = GetAutoTrimmedField(value,  8);
                }
            }
        }

        private string _modifiedTime = string.Empty;
        public  string  ModifiedTime     
        {
            get {return _modifiedTime;}
            set
            {
                if (value.Length > 4)
                {
                    _modifiedTime = value.Substring(0, 4);
                }
                else
                {
                    _modifiedTime = GetAutoTrimmedField(value,  4);
                }
            }
        }

        private string _modifiedID = string.Empty;
        public  string  ModifiedID       
        {
            get {return _modifiedID;}
            set
            {
                if (value.Length > 7)
                {
                    _modifiedID = value.Substring(0, 7);
                }
                else
                {
                    _modifiedID = GetAutoTrimmedField(value,  7);
                }
            }
        }

        private string _modifiedInSystem = string.Empty;
        public  string  ModifiedInSystem 
        {
            get {return _modifiedInSystem;}
            set
            {
                if (value.Length > 3)
                {
                    _modifiedInSystem = value.Substring(0, 3);
                }
                else
                {
                    _modifiedInSystem = GetAutoTrimmedField(value,  3);
                }
            }
        }

        /// <summary>
        /// Width 2 starting at offset 222; a longer value keeps only its first two characters.
        /// </summary>
        private string _streetPreDir = string.Empty;
        public  string  StreetPreDir     
        {
            get {return _streetPreDir;}
            set
            {
                if (value.Length > 2)
                {
                    _streetPreDir = value.Substring(0, 2);
                }
                else
                {
                    _streetPreDir = GetAutoTrimmedField(value,  2);
                }
            }
        }

        private string _streetPostDir = string.Empty;
        public  string  StreetPostDir    
        {
            get {return _streetPostDir;}
            set
            {
                if (value.Length > 2)
                {
                    _streetPostDir = value.Substring(0, 2);
                }
                else
                {
                    _streetPostDir = GetAutoTrimmedField(value,  2);
                }
            }
        }

        private string _otherPhone = string.Empty;
        public  string  OtherPhone       
        {
            get {return _otherPhone;}
            set
            {
                if (value.Length > 14)
                {
                    _otherPhone = value.Substring(0, 14);
                }
                else
                {
                    _otherPhone = GetAutoTrimmedField(value, 14);
                }
            }
        }

        private string _usePhoneType = string.Empty;
        public  string  UsePhoneType     
        {
            get {return _usePhoneType;}
            set
            {
                if (value.Length > 1)
                {
                    _usePhoneType = value.Substring(0, 1);
                }
                else
                {
                    _usePhoneType = GetAutoTrimmedField(value,  1);
                }
            }
        }

        /// <summary>
        /// The last field, 58 wide starting at offset 241. For a full-length input, reading it
        /// moves the cursor to 300, past the last character, which marks the input as used up.
        /// </summary>
        private string _filler = string.Empty;
        public  string  Filler           
        {
            get {return _filler;}
            set
            {
                if (value.Length > 58)
                {
                    _filler = value.Substring(0, 58);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 58);
                }
            }
        }

        /// <summary>
        /// Fields keep their initial empty strings, which are not padded even though AutoTrimFields
        /// starts false. tGetFieldValue returns them as empty until they are set, while tRecBuffer
        /// pads them in its output.
        /// </summary>
        public         PContact()
        {

        }

        /// <summary>
        /// Runs the dispose pattern and tells the garbage collector not to finalize this object.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Flips the disposed flag on the first call; later calls change nothing.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (! _disposed) _disposed = true;
        }

        /// <summary>
        /// Maps a field index to the matching property name. The index order here is the order of
        /// the slices in the record.
        /// </summary>
        public         string     tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case  0: {return "Jur"             ;}
                case  1: {return "SiteNum"         ;}
                case  2: {return "Seq"             ;}
                case  3: {return "LastName"        ;}
                case  4: {return "FirstName"       ;}
                case  5: {return "MiddleName"      ;}
                case  6: {return "NameQual"        ;}
                case  7: {return "StreetNum"       ;}
                case  8: {return "StreetName"      ;}
                case  9: {return "StreetSuf"       ;}
                case 10: {return "StreetApt"       ;}
                case 11: {return "Jurisdiction"    ;}
                case 12: {return "City"            ;}
                case 13: {return "State"           ;}
                case 14: {return "Zip"             ;}
                case 15: {return "HomePhone"       ;}
                case 16: {return "BusinessPhone"   ;}
                case 17: {return "Title"           ;}
                case 18: {return "OwnerYN"         ;}
                case 19: {return "ContactType"     ;}
                case 20: {return "BillYN"          ;}
                case 21: {return "ModifiedDate"    ;}
                case 22: {return "ModifiedTime"    ;}
                case 23: {return "ModifiedID"      ;}
                case 24: {return "ModifiedInSystem";}
                case 25: {return "StreetPreDir"    ;}
                case 26: {return "StreetPostDir"   ;}
                case 27: {return "OtherPhone"      ;}
                case 28: {return "UsePhoneType"    ;}
                case 29: {return "Filler"          ;}
                // Indexes outside 0-29 give an empty string.
                default: {return string.Empty      ;}
            }
        }

        /// <summary>
        /// The inverse of tFieldName. The string switch is an exact, case-sensitive match, so
        /// "lastname" returns -1, as does any unknown or null name.
        /// </summary>
        public         short      tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "Jur"              : {return  0;}
                case "SiteNum"          : {return  1;}
                case "Seq"              : {return  2;}
                case "LastName"         : {return  3;}
                case "FirstName"        : {return  4;}
                case "MiddleName"       : {return  5;}
                case "NameQual"         : {return  6;}
                case "StreetNum"        : {return  7;}
                case "StreetName"       : {return  8;}
                case "StreetSuf"        : {return  9;}
                case "StreetApt"        : {return 10;}
                case "Jurisdiction"     : {return 11;}
                case "City"             : {return 12;}
                case "State"            : {return 13;}
                case "Zip"              : {return 14;}
                case "HomePhone"        : {return 15;}
                case "BusinessPhone"    : {return 16;}
                case "Title"            : {return 17;}
                case "OwnerYN"          : {return 18;}
                case "ContactType"      : {return 19;}
                case "BillYN"           : {return 20;}
                case "ModifiedDate"     : {return 21;}
                case "ModifiedTime"     : {return 22;}
                case "ModifiedID"       : {return 23;}
                case "ModifiedInSystem" : {return 24;}
                case "StreetPreDir"     : {return 25;}
                case "StreetPostDir"    : {return 26;}
                case "OtherPhone"       : {return 27;}
                case "UsePhoneType"     : {return 28;}
                case "Filler"           : {return 29;}
                default                 : {return -1;}
            }
        }

        /// <summary>
        /// The zero-based offset of each field in the record. Each value is the previous offset
        /// plus the previous width; for example, LastName starts at 16 = 3 + 10 + 3. tRecBuffer
        /// does not read this table and finds slices by adding widths, so this table is correct
        /// only while it agrees with tFieldLength.
        /// </summary>
        public         short      tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case  0: {return   0;}
                case  1: {return   3;}
                case  2: {return  13;}
                case  3: {return  16;}
                case  4: {return  36;}
                case  5: {return  50;}
                case  6: {return  64;}
                case  7: {return  69;}
                case  8: {return  75;}
                case  9: {return 100;}
                case 10: {return 104;}
                case 11: {return 109;}
                case 12: {return 112;}
                case 13: {return 137;}
                case 14: {return 139;}
                case 15: {return 149;}
                case 16: {return 163;}
                case 17: {return 177;}
                case 18: {return 197;}
                case 19: {return 198;}
                case 20: {return 199;}
                case 21: {return 200;}
                case 22: {return 208;}
                case 23: {return 212;}
                case 24: {return 219;}
                case 25: {return 222;}
                case 26: {return 224;}
                case 27: {return 226;}
                case 28: {return 240;}
                case 29: {return 241;}
                // An unknown index returns 0, the same offset as Jur.
                default: {return   0;}
            }
        }

        /// <summary>
        /// These widths drive both the padding when the record is built and the slice sizes when it
        /// is parsed. An unknown index gives 0.
        /// </summary>
        public         short      tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case  0: {return  3;}
                case  1: {return  10;}
                case  2: {return  3;}
                case  3: {return  20;}
                case  4: {return  14;}
                case  5: {return  14;}
                case  6: {return  5;}
                case  7: {return  6;}
                case  8: {return  25;}
                case  9: {return  4;}
                case 10: {return  5;}
                case 11: {return  3;}
                case 12: {return  25;}
                case 13: {return  2;}
                case 14: {return  10;}
                case 15: {return  14;}
                case 16: {return  14;}
                case 17: {return  20;}
                case 18: {return  1;}
                case 19: {return  1;}
                case 20: {return  1;}
                case 21: {return  8;}
                case 22: {return  4;}
                case 23: {return  7;}
                case 24: {return  3;}
                case 25: {return  2;}
                case 26: {return  2;}
                case 27: {return  14;}
                case 28: {return  1;}
                case 29: {return  58;}
                default: {return  0;}
            }
        }

        /// <summary>
        /// Returns the value as stored. With AutoTrimFields off, a set value is full width; with it
        /// on, the value is trimmed. Fields that were never set are empty.
        /// </summary>
        public         string     tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case  0: {return Jur             ;}
                case  1: {return SiteNum         ;}
                case  2: {return Seq             ;}
                case  3: {return LastName        ;}
                case  4: {return FirstName       ;}
                case  5: {return MiddleName      ;}
                case  6: {return NameQual        ;}
                case  7: {return StreetNum       ;}
                case  8: {return StreetName      ;}
                case  9: {return StreetSuf       ;}
                case 10: {return StreetApt       ;}
                case 11: {return Jurisdiction    ;}
                case 12: {return City            ;}
                case 13: {return State           ;}
                case 14: {return Zip             ;}
                case 15: {return HomePhone       ;}
                case 16: {return BusinessPhone   ;}
                case 17: {return Title           ;}
                case 18: {return OwnerYN         ;}
                case 19: {return ContactType     ;}
                case 20: {return BillYN          ;}
                case 21: {return ModifiedDate    ;}
                case 22: {return ModifiedTime    ;}
                case 23: {return ModifiedID      ;}
                case 24: {return ModifiedInSystem;}
                case 25: {return StreetPreDir    ;}
                case 26: {return StreetPostDir   ;}
                case 27: {return OtherPhone      ;}
                case 28: {return UsePhoneType    ;}
                case 29: {return Filler          ;}
                default: {return string.Empty    ;}
            }
        }

        /// <summary>
        /// Assigns through the property, so the same cut-and-trim rules apply. An index outside
        /// 0-29 matches no case and changes nothing. A null value throws in the property setter.
        /// </summary>
        public         void       tSetFieldValue(short fieldNumber, string fieldValue){
            switch (fieldNumber)
            {
                case  0: {Jur              = fieldValue;break;}
                case  1: {SiteNum          = fieldValue;break;}
                case  2: {Seq              = fieldValue;break;}
                case  3: {LastName         = fieldValue;break;}
                case  4: {FirstName        = fieldValue;break;}
                case  5: {MiddleName       = fieldValue;break;}
                case  6: {NameQual         = fieldValue;break;}
                case  7: {StreetNum        = fieldValue;break;}
                case  8: {StreetName       = fieldValue;break;}
                case  9: {StreetSuf        = fieldValue;break;}
                case 10: {StreetApt        = fieldValue;break;}
                case 11: {Jurisdiction     = fieldValue;break;}
                case 12: {City             = fieldValue;break;}
                case 13: {State            = fieldValue;break;}
                case 14: {Zip              = fieldValue;break;}
                case 15: {HomePhone        = fieldValue;break;}
                case 16: {BusinessPhone    = fieldValue;break;}
                case 17: {Title            = fieldValue;break;}
                case 18: {OwnerYN          = fieldValue;break;}
                case 19: {ContactType      = fieldValue;break;}
                case 20: {BillYN           = fieldValue;break;}
                case 21: {ModifiedDate     = fieldValue;break;}
                case 22: {ModifiedTime     = fieldValue;break;}
                case 23: {ModifiedID       = fieldValue;break;}
                case 24: {ModifiedInSystem = fieldValue;break;}
                case 25: {StreetPreDir     = fieldValue;break;}
                case 26: {StreetPostDir    = fieldValue;break;}
                case 27: {OtherPhone       = fieldValue;break;}
                case 28: {UsePhoneType     = fieldValue;break;}
                case 29: {Filler           = fieldValue;break;}
            }
        }

        /// <summary>
        /// Sets every field through its setter, so each ends as "" with AutoTrimFields on, or as
        /// spaces of its width with it off. Either way, tRecBuffer then reads as 299 spaces.
        /// </summary>
        public         void       tClearRec()
        {
            for (short i = 0; i <= tFieldCount - 1; i++)
            {
                tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        /// Copies another record by reading its tRecBuffer and assigning it here. The values are
        /// re-parsed and stored under this instance's AutoTrimFields, not the source's.
        /// </summary>
        public         void       tClone(object sourceRecObj)
        {
            try
            {
                // Only the simple type names are compared, not the namespaces. A null source, or
                // one whose type has a different name, clears this record instead of copying.
                if (sourceRecObj != null && sourceRecObj.GetType().Name == GetType().Name)
                {
                    // The property is looked up on this type and read from the source object
                    // through reflection.
                    tRecBuffer = (string) GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                }
                else
                {
                    tRecBuffer = string.Empty;
                }
            }
            catch
            {
                // Any exception while reading the source leaves this record cleared. Assigning an
                // empty buffer makes the first Substring in GetField fail, so every field is set
                // from an empty string.
                tRecBuffer = string.Empty;
            }
        }

        #region Helper Functions

        /// <summary>
        /// Called only with values no longer than fieldLength. PadRight therefore always gives
        /// exactly the width, while Trim can give anything from empty up to the width.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            return _autoTrimFields ? fieldValue.Trim() : fieldValue.PadRight(fieldLength);
        }

        /// <summary>
        /// Starts a new build; must run before the first AddToRecord of each read.
        /// </summary>
        private void   PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// A positive length pads the field to that width before appending; zero or a negative
        /// length appends it as given. tRecBuffer pads values itself and always passes -1.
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

        /// <summary>
        /// Stores the input and sets the cursor to 1, the first character, because GetField
        /// subtracts 1 before calling Substring.
        /// </summary>
        private void   PrepGetField(string entireRecord)
        {
            _recordToSplit  = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next slice of the input and advances the cursor. A positive length takes
        /// exactly that many characters, and zero or a negative length takes everything left. Once
        /// the cursor is 0 or less, every call returns an empty string without touching the input.
        /// </summary>
        private string GetField(short fieldLength)
        {
            var    result = string.Empty;

            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Substring throws if fewer than fieldLength characters remain, so a
                        // partial last field is dropped rather than shortened; the catch handles
                        // it.
                        result           = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // A cursor one past the last character means the input is used up. For
                        // example, after Filler on a 299-character input the cursor is 300.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;   //> return a blank, don't need to go beyond length of string
                        }
                    }
                    else
                    {
                        // Takes the rest of the input and closes the cursor, so nothing after this
                        // field can read further.
                        result          = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Closes the cursor so later fields also come back empty. This also covers a null
                // input, where Substring cannot be called.
                _nextStartField = -1;
                return string.Empty;
            }
            return result;
        }

        /// <summary>
        /// Guarantees a minimum length. A shorter build is right-padded with spaces to exactly
        /// smallestLength; a longer or equal build is returned unchanged and never cut. A
        /// smallestLength of 0 or less returns the build as is.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            var recBuffer = string.Empty;
            if (_recordToBuild.Length < smallestLength)
            {
                recBuffer = smallestLength > 0 
                    ? _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength) 
                    : _recordToBuild;
            }
            else
            {
                recBuffer = _recordToBuild;
            }
            return recBuffer;
        }

        #endregion
    }
}
