/*
 * Converts an 11-field, 575-character fixed-width text record to string properties and back again.
 * Each property setter caps its value at the field width, then trims it or right-pads it with
 * spaces according to AutoTrimFields. The index tables tFieldName, tFieldLength and
 * tFieldStartPosition list the fields in record order, and tRecBuffer loops over them. Reading
 * tRecBuffer joins the padded values; assigning it slices the input with a 1-based cursor held in
 * private scratch fields. The final field is 500 characters wide and takes up most of the record.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Holds one private string per field, each initially empty and unpadded. tRecBuffer pads them
    /// when it builds the record.
    /// </summary>
    [Serializable]
    public class PcrAssmt : IDisposable, IZalveroCommonObject
    {
        private bool _disposed;

        /// <summary>
        /// Off by default, so assigned values are stored padded to their width.
        /// </summary>
        private bool      _autoTrimFields;
        public  bool      AutoTrimFields
        {
            get {return _autoTrimFields;}
            set 
            {
                _autoTrimFields = value;
                // Round-trips all fields through the buffer, so values already held are re-stored
                // under the new setting. Assigning the flag first is what lets the setters see it.
                // Example: pcrNum "A1" is built as A1 plus 18 spaces and comes back as "A1" with
                // the flag on.
                tRecBuffer      = tRecBuffer;  // reassign current values in appropriate format
            }
        }

        public  int       tFieldCount
        {
            get {return  _fieldCount;}
        }
        /// <summary>
        /// Equals the widths in tFieldLength added up: filler starts at 75 and is 500 wide, and 75
        /// + 500 = 575.
        /// </summary>
        private short     _fixedRecordLength = 575;
        /// <summary>
        /// Must match the 11 cases, 0-10, in each index switch.
        /// </summary>
        private int       _fieldCount        = 11;

        public  short     tFixedRecLen
        {
            get {return _fixedRecordLength;}
        }

        private string    _recordToSplit     ;
        /// <summary>
        /// The 1-based read position for GetField; 0 or less means the input is used up.
        /// </summary>
        private short     _nextStartField    ;
        private string    _recordToBuild     ;

        /// <summary>
        /// Reading gives 575 characters, with each field in its fixed slice. Assigning parses a
        /// string into all 11 fields in index order.
        /// </summary>
        public  string    tRecBuffer
        {
            get
            {
                                          // Empties the previous build so each read starts from
                                          // nothing.
                                          PrepAddToRecord();
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                           // Values are padded to their width here and appended with -1, so each
                           // one fills exactly its slice.
                           if (tFieldName(i) != "VarPortion")      {AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)),    -1);}
                    else if (tFieldName(i) == "VarPortion")      {AddToRecord(tGetFieldValue(i)                          ,    -1);}
                }
                return GetRecord(tFixedRecLen);
            }
            set
            {
                                          PrepGetField(value);
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                           // Example with a 30-character input: pcrNum gets characters 1-20 and
                           // seq gets 21-25. takenDate would need 26-33, so Substring throws, and
                           // takenDate and all later fields are set from an empty string.
                           if (tFieldName(i) != "VarPortion")      {tSetFieldValue(i, GetField(tFieldLength(i)));}
                    else if (tFieldName(i) == "VarPortion")      {tSetFieldValue(i, GetField(-1)             );}
                }
            }
        }

        private string _pcrNum = string.Empty;
        /// <summary>
        /// The width in each setter must match tFieldLength for the same index; here it is 20 for
        /// index 0. Longer values are cut to 20 without trimming. Shorter ones are trimmed or
        /// padded by GetAutoTrimmedField, and a null value throws at value.Length.
        /// </summary>
        public  string  pcrNum           
        {
            get {return _pcrNum;}
            set
            {
                if (value.Length > 20)
                {
                    _pcrNum = value.Substring(0, 20);
                }
                else
                {
                    _pcrNum = GetAutoTrimmedField(value, 20);
                }
            }
        }

        private string _seq = string.Empty;
        public  string  seq              
        {
            get {return _seq;}
            set
            {
                if (value.Length > 5)
                {
                    _seq = value.Substring(0, 5);
                }
                else
                {
                    _seq = GetAutoTrimmedField(value,  5);
                }
            }
        }

        private string _takenDate = string.Empty;
        /// <summary>
        /// Width 8 starting at offset 25; a ten-character value keeps only its first eight
        /// characters.
        /// </summary>
        public  string  takenDate        
        {
            get {return _takenDate;}
            set
            {
                if (value.Length > 8)
                {
                    _takenDate = value.Substring(0, 8);
                }
                else
                {
                    _takenDate = GetAutoTrimmedField(value,  8);
                }
            }
        }

        private string _takenTime = string.Empty;
        public  string  takenTime        
        {
            get {return _takenTime;}
            set
            {
                if (value.Length > 4)
                {
                    _takenTime = value.Substring(0, 4);
                }
                else
                {
                    _takenTime = GetAutoTrimmedField(value,  4);
                }
            }
        }

        private string _createdDate = string.Empty;
        public  string  CreatedDate      
        {
            get {return _createdDate;}
            set
            {
                if (value.Length > 8)
                {
                    _createdDate = value.Substring(0, 8);
                }
                else
                {
                    _createdDate = GetAutoTrimmedField(value,  8);
                }
            }
        }

        private string _createdTime = string.Empty;
        public  string  CreatedTime      
        {
            get {return _createdTime;}
            set
            {
                if (value.Length > 4)
                {
                    _createdTime = value.Substring(0, 4);
                }
                else
                {
                    _createdTime = GetAutoTrimmedField(value,  4);
                }
            }
        }

        private string _createdID = string.Empty;
        public  string  CreatedID        
        {
            get {return _createdID;}
            set
            {
                if (value.Length > 7)
                {
                    _createdID = value.Substring(0, 7);
                }
                else
                {
                    _createdID = GetAutoTrimmedField(value,  7);
                }
            }
        }

        private string _modifiedDate = string.Empty;
        public  string  modifiedDate     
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
        public  string  modifiedTime     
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
        public  string  modifiedID       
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

        private string _filler = string.Empty;
        /// <summary>
        /// 500 characters starting at offset 75. For a full 575-character input, reading it moves
        /// the cursor to 576, past the end, which marks the input as used up.
        /// </summary>
        public  string  filler           
        {
            get {return _filler;}
            set
            {
                if (value.Length > 500)
                {
                    _filler = value.Substring(0, 500);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 500);
                }
            }
        }

        /// <summary>
        /// Fields start as empty strings regardless of AutoTrimFields. They become padded only when
        /// assigned, for example by tClearRec.
        /// </summary>
        public         PcrAssmt()
        {

        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Marks the instance disposed on the first call; later calls change nothing.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (! _disposed) _disposed = true;
        }

        /// <summary>
        /// The index order here is the order of the slices in the record. Each name matches its
        /// property name exactly, including its casing.
        /// </summary>
        public         string     tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case  0: {return "pcrNum"    ;}
                case  1: {return "seq"       ;}
                case  2: {return "takenDate" ;}
                case  3: {return "takenTime" ;}
                case  4: {return "CreatedDate";}
                case  5: {return "CreatedTime";}
                case  6: {return "CreatedID" ;}
                case  7: {return "modifiedDate";}
                case  8: {return "modifiedTime";}
                case  9: {return "modifiedID" ;}
                case 10: {return "filler"    ;}
                default: {return string.Empty;}
            }
        }

        /// <summary>
        /// An exact, case-sensitive inverse of tFieldName. "ModifiedDate" with a capital M returns
        /// -1, as does any unknown or null name.
        /// </summary>
        public         short      tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "pcrNum"           : {return  0;}
                case "seq"              : {return  1;}
                case "takenDate"        : {return  2;}
                case "takenTime"        : {return  3;}
                case "CreatedDate"      : {return  4;}
                case "CreatedTime"      : {return  5;}
                case "CreatedID"        : {return  6;}
                case "modifiedDate"     : {return  7;}
                case "modifiedTime"     : {return  8;}
                case "modifiedID"       : {return  9;}
                case "filler"           : {return 10;}
                default                 : {return -1;}
            }
        }

        /// <summary>
        /// Each offset is the previous one plus the previous width; for example, CreatedDate is at
        /// 37 = 20 + 5 + 8 + 4. tRecBuffer finds slices by adding widths instead of reading this
        /// table, so the two must be kept in agreement.
        /// </summary>
        public         short      tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case  0: {return  0;}
                case  1: {return 20;}
                case  2: {return 25;}
                case  3: {return 33;}
                case  4: {return 37;}
                case  5: {return 45;}
                case  6: {return 49;}
                case  7: {return 56;}
                case  8: {return 64;}
                case  9: {return 68;}
                case 10: {return 75;}
                default: {return  0;}
            }
        }

        /// <summary>
        /// Widths used both to pad fields when the record is built and to size the slices when it
        /// is parsed. An unknown index gives 0.
        /// </summary>
        public         short      tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case  0: {return  20;}
                case  1: {return   5;}
                case  2: {return   8;}
                case  3: {return   4;}
                case  4: {return   8;}
                case  5: {return   4;}
                case  6: {return   7;}
                case  7: {return   8;}
                case  8: {return   4;}
                case  9: {return   7;}
                case 10: {return 500;}
                default: {return   0;}
            }
        }

        /// <summary>
        /// Returns the stored value: trimmed with AutoTrimFields on, full width with it off, or
        /// empty if the field was never set.
        /// </summary>
        public         string     tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case  0: {return pcrNum    ;}
                case  1: {return seq       ;}
                case  2: {return takenDate ;}
                case  3: {return takenTime ;}
                case  4: {return CreatedDate;}
                case  5: {return CreatedTime;}
                case  6: {return CreatedID ;}
                case  7: {return modifiedDate;}
                case  8: {return modifiedTime;}
                case  9: {return modifiedID ;}
                case 10: {return filler    ;}
                default: {return string.Empty;}
            }
        }

        /// <summary>
        /// Assigns through the property setters so the caps and trimming apply. Indexes outside
        /// 0-10 are ignored, and a null value throws in the setter.
        /// </summary>
        public         void       tSetFieldValue(short fieldNumber, string fieldValue){
            switch (fieldNumber)
            {
                case  0: {pcrNum     = fieldValue;break;}
                case  1: {seq        = fieldValue;break;}
                case  2: {takenDate  = fieldValue;break;}
                case  3: {takenTime  = fieldValue;break;}
                case  4: {CreatedDate = fieldValue;break;}
                case  5: {CreatedTime = fieldValue;break;}
                case  6: {CreatedID  = fieldValue;break;}
                case  7: {modifiedDate = fieldValue;break;}
                case  8: {modifiedTime = fieldValue;break;}
                case  9: {modifiedID  = fieldValue;break;}
                case 10: {filler     = fieldValue;break;}
            }
        }

        /// <summary>
        /// Afterwards every field is "" with AutoTrimFields on, or spaces of its width with it off.
        /// Either way, tRecBuffer reads as 575 spaces.
        /// </summary>
        public         void       tClearRec()
        {
            for (short i = 0; i <= tFieldCount - 1; i++)
            {
                tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        /// Copies through the source's tRecBuffer, so values are re-parsed and stored under this
        /// instance's AutoTrimFields. Only simple type names are compared. A null source, a source
        /// with a different type name, or any exception during the read clears every field by
        /// assigning an empty buffer.
        /// </summary>
        public         void       tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null && sourceRecObj.GetType().Name == GetType().Name)
                {
                    tRecBuffer = (string) GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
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

        #region Helper Functions

        /// <summary>
        /// Receives only values no longer than the width: Trim may shorten them, and PadRight
        /// brings them to exactly the width.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            return _autoTrimFields ? fieldValue.Trim() : fieldValue.PadRight(fieldLength);
        }

        private void   PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// With the -1 that tRecBuffer passes, the already padded value is appended as is.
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
        /// The cursor starts at 1 because GetField subtracts 1 to get the zero-based Substring
        /// index.
        /// </summary>
        private void   PrepGetField(string entireRecord)
        {
            _recordToSplit  = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next slice and advances the cursor; a length of zero or less takes the rest
        /// of the input. If fewer characters remain than requested, Substring throws, the catch
        /// closes the cursor, and this field and all after it read as empty.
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
                        result           = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;   //> return a blank, don't need to go beyond length of string
                        }
                    }
                    else
                    {
                        result          = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                _nextStartField = -1;
                return string.Empty;
            }
            return result;
        }

        /// <summary>
        /// Pads a shorter build to exactly smallestLength with spaces and returns a longer build
        /// unchanged.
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
