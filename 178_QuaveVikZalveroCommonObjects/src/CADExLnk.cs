/*
 * Converts between a 256-character fixed-width text record and ten string properties. Four
 * parallel switch tables give each field index a name, a zero-based start offset, a width and its
 * property. tRecBuffer walks indexes 0 to 9 in order: its getter pads each property to its width
 * and joins them, and its setter slices the incoming string into consecutive pieces and passes
 * each through the property setter. Those setters cut over-long values to the width and pad
 * shorter ones, or trim them when AutoTrimFields is on. PrepAddToRecord and PrepGetField reset the
 * instance fields that hold building and parsing progress at the start of each pass.
 */
using System;

using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Fields start as unpadded empty strings. They take their widths only once a setter,
    /// tClearRec, tClone or a tRecBuffer assignment runs them through the width rules.
    /// </summary>
    [Serializable]
    public class CadExLnk : IDisposable, IZalveroCommonObject
    {
        /// <summary>CadExLnkDALC key numbers (EntityType: the ExternalGUID key).</summary>
        public enum CadExLnkKeyIndex : short { Primary = 0, EntityType = 1 }
   
        private bool disposed               = false;     
        /// <summary>
        /// Equals the sum of the ten widths, 15+8+4+2+7+4+38+38+5+135 = 256, so a built record
        /// fills this length exactly and GetRecord adds no padding.
        /// </summary>
        private short _fixedRecordLength    = 256;
        /// <summary>
        /// Count of the indexes 0 to 9 served by every switch table; the loops in tClearRec and
        /// tRecBuffer run from 0 to this value minus one.
        /// </summary>
        private int _fieldCount             = 10;
        /// <summary>
        /// Read by GetAutoTrimmedField on each property assignment whose value fits its width.
        /// </summary>
        private bool _autoTrimFields        = false;
		
		private string _callNum             = string.Empty;
		private string _createdDate         = string.Empty;
		private string _createdTime         = string.Empty;
		private string _createdSec          = string.Empty;
		private string _createdID           = string.Empty;
		private string _entityType          = string.Empty;
		private string _externalGUID        = string.Empty;
		private string _referenceGuid       = string.Empty;
		private string _aPI                 = string.Empty;
		private string _filler              = string.Empty;
		
        /// <summary>
        /// String being sliced by the tRecBuffer setter.
        /// </summary>
        private string _recordToSplit       = string.Empty;
        /// <summary>
        /// One-based position of the next character GetField reads; -1 means the record is used up
        /// and further reads yield empty strings.
        /// </summary>
        private short _nextStartField       = 1; 
        /// <summary>
        /// Accumulator that the tRecBuffer getter appends padded fields to.
        /// </summary>
        private string _recordToBuild       = string.Empty;
      
        public CadExLnk()
        {
        }
        
        /// <summary>
        /// Marks the instance disposed and suppresses finalization; no field is released or
        /// cleared.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The flag is set on the first call and disposing is not read, so repeated calls change
        /// nothing further.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                this.disposed = true;
            }
        }

        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                // Assigning the buffer to itself rebuilds the record and parses it back, so each
                // stored value is re-run through its setter under the new mode. Switching trimming
                // on strips leading and trailing spaces; switching it off pads each value back to
                // its width. The getter pads before joining, so field offsets in the record stay
                // the same either way.
                tRecBuffer = tRecBuffer;
            }
        }

        public int tFieldCount
        {
            get { return _fieldCount; }
        }

        public short tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

        /// <summary>
        /// Name lookup for indexes 0 to 9, with tFieldByName as its inverse. An unknown index gives
        /// an empty string and an unknown name gives -1.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return "CallNum";
                case 1: return "CreatedDate";
                case 2: return "CreatedTime";
                case 3: return "CreatedSec";
                case 4: return "CreatedID";
                case 5: return "EntityType";
                case 6: return "ExternalGUID";
                case 7: return "ReferenceGuid";
                case 8: return "API";
                case 9: return "Filler";
                default: return string.Empty;
            }
        }
        
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "CallNum": return 0;
                case "CreatedDate": return 1;
                case "CreatedTime": return 2;
                case "CreatedSec": return 3;
                case "CreatedID": return 4;
                case "EntityType": return 5;
                case "ExternalGUID": return 6;
                case "ReferenceGuid": return 7;
                case "API": return 8;
                case "Filler": return 9;
                default: return -1;
            }
        }

        /// <summary>
        /// Zero-based offsets, each the previous start plus the previous width: ExternalGUID begins
        /// at 36 + 4 = 40 and Filler at 116 + 5 = 121. Parsing does not read this table; it walks
        /// the widths in order, so the two tables must agree. An unknown index returns 0, the same
        /// as CallNum.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 0;
                case 1: return 15;
                case 2: return 23;
                case 3: return 27;
                case 4: return 29;
                case 5: return 36;
                case 6: return 40;
                case 7: return 78;
                case 8: return 116;
                case 9: return 121;
                default: return 0;
            }
        }

        /// <summary>
        /// Widths used by tRecBuffer in both directions. The property setters repeat the same
        /// numbers as literals, so a width change belongs in both places. An unknown index gives 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 15;
                case 1: return 8;
                case 2: return 4;
                case 3: return 2;
                case 4: return 7;
                case 5: return 4;
                case 6: return 38;
                case 7: return 38;
                case 8: return 5;
                case 9: return 135;
                default: return 0;
            }
        }

        /// <summary>
        /// Can return a value shorter than its width when trimming is on or the field was never
        /// assigned.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return CallNum;
                case 1: return CreatedDate;
                case 2: return CreatedTime;
                case 3: return CreatedSec;
                case 4: return CreatedID;
                case 5: return EntityType;
                case 6: return ExternalGUID;
                case 7: return ReferenceGuid;
                case 8: return API;
                case 9: return Filler;
                default: return string.Empty;
            }
        }

        /// <summary>
        /// Assigns through the property setter so the width rules apply, and unknown indexes are
        /// ignored. A null value throws when the setter reads its Length.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0: CallNum = fieldValue; break;
                case 1: CreatedDate = fieldValue; break;
                case 2: CreatedTime = fieldValue; break;
                case 3: CreatedSec = fieldValue; break;
                case 4: CreatedID = fieldValue; break;
                case 5: EntityType = fieldValue; break;
                case 6: ExternalGUID = fieldValue; break;
                case 7: ReferenceGuid = fieldValue; break;
                case 8: API = fieldValue; break;
                case 9: Filler = fieldValue; break;
            }
        }

        /// <summary>
        /// Each field gets an empty string through its setter and ends up as spaces at full width,
        /// or as an empty string when AutoTrimFields is on.
        /// </summary>
        public void tClearRec()
        {
            for (short loopCounter = 0; loopCounter <= tFieldCount - 1; loopCounter++)
            {
                tSetFieldValue(loopCounter, string.Empty);
            }
        }

        /// <summary>
        /// Copies another record by round-tripping text: the source's tRecBuffer is read through
        /// reflection and parsed into this instance, shaped by this instance's trim mode. Types are
        /// compared by simple Name only. A null source, a different name or any exception parses an
        /// empty string instead, which blanks every field as tClearRec does.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Need to validate that the object types match first before getting and setting
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        // The property is looked up on this type and invoked on the source. If the
                        // source is an unrelated type sharing the Name, GetValue throws and the
                        // catch blanks the record.
                        tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        tRecBuffer = string.Empty;
                    }           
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

        public string tRecBuffer
        {
            get
            {
                // Clearing the accumulator first keeps a second read from appending to the first
                // result.
                this.PrepAddToRecord();
                for (short loopCounter = 0; loopCounter <= tFieldCount - 1; loopCounter++)
                {
                    // Every name tFieldName returns differs from VarPortion, so each field takes
                    // this padded branch. The other branch appends a VarPortion value at whatever
                    // length it has.
                    if (tFieldName(loopCounter) != "VarPortion")
                    {
                        // Padding happens here and AddToRecord gets -1, so a trimmed or unset
                        // value still fills its full width and later offsets do not shift.
                        AddToRecord(tGetFieldValue(loopCounter).PadRight(tFieldLength(loopCounter)), -1);
                    }
                    else if (tFieldName(loopCounter) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(loopCounter), -1);
                    }
                }
                // A 256-character build is returned unchanged; only a shorter one would be padded.
                return this.GetRecord(this.tFixedRecLen);
            }
            set
            {
                // Resetting the cursor to position 1 lets one instance parse a new record on each
                // assignment.
                this.PrepGetField(value);
                for (short loopCounter = 0; loopCounter <= tFieldCount - 1; loopCounter++)
                {
                    if (tFieldName(loopCounter) != "VarPortion")
                    {
                        // Each call takes the next tFieldLength characters, so the loop order
                        // defines the layout. Example: a 30-character input fills CallNum through
                        // CreatedSec and leaves the cursor at 30. CreatedID then needs characters
                        // 30 to 36, Substring throws, and it and every later field receive an
                        // empty string.
                        tSetFieldValue(loopCounter, GetField(tFieldLength(loopCounter)));
                    }
                    else if (tFieldName(loopCounter) == "VarPortion")
                    {
                        tSetFieldValue(loopCounter, GetField(-1));
                    }
                }
            } 
        }       

        public string CallNum
        {
            get { return _callNum; }
            set 
            {
                // Values up to the width pass through GetAutoTrimmedField, while longer ones keep
                // their first 15 characters untrimmed. Example: "ABC" is stored as ABC plus 12
                // spaces, or as ABC when trimming, and a 20-character value loses its last 5. The
                // other nine properties follow the same rule with their own widths.
                if (value.Length <= 15)
                {
                    _callNum = GetAutoTrimmedField(value, 15);
                }
                else
                {
                    _callNum = value.Substring(0, 15);
                }                                     
            }
	
        }

        public string CreatedDate
        {
            get { return _createdDate; }
            set 
            {
                if (value.Length <= 8)
                {
                    _createdDate = GetAutoTrimmedField(value, 8);
                }
                else
                {
                    _createdDate = value.Substring(0, 8);
                }                                     
            }
	
        }

        public string CreatedTime
        {
            get { return _createdTime; }
            set 
            {
                if (value.Length <= 4)
                {
                    _createdTime = GetAutoTrimmedField(value, 4);
                }
                else
                {
                    _createdTime = value.Substring(0, 4);
                }                                     
            }
	
        }

        public string CreatedSec
        {
            get { return _createdSec; }
            set 
            {
                if (value.Length <= 2)
                {
                    _createdSec = GetAutoTrimmedField(value, 2);
                }
                else
                {
                    _createdSec = value.Substring(0, 2);
                }                                     
            }
	
        }

        public string CreatedID
        {
            get { return _createdID; }
            set 
            {
                if (value.Length <= 7)
                {
                    _createdID = GetAutoTrimmedField(value, 7);
                }
                else
                {
                    _createdID = value.Substring(0, 7);
                }                                     
            }
	
        }

        public string EntityType
        {
            get { return _entityType; }
            set 
            {
                if (value.Length <= 4)
                {
                    _entityType = GetAutoTrimmedField(value, 4);
                }
                else
                {
                    _entityType = value.Substring(0, 4);
                }                                     
            }
	
        }

        public string ExternalGUID
        {
            get { return _externalGUID; }
            set 
            {
                if (value.Length <= 38)
                {
                    _externalGUID = GetAutoTrimmedField(value, 38);
                }
                else
                {
                    _externalGUID = value.Substring(0, 38);
                }                                     
            }
	
        }

        public string ReferenceGuid
        {
            get { return _referenceGuid; }
            set 
            {
                if (value.Length <= 38)
                {
                    _referenceGuid = GetAutoTrimmedField(value, 38);
                }
                else
                {
                    _referenceGuid = value.Substring(0, 38);
                }                                     
            }
	
        }

        public string API
        {
            get { return _aPI; }
            set 
            {
                if (value.Length <= 5)
                {
                    _aPI = GetAutoTrimmedField(value, 5);
                }
                else
                {
                    _aPI = value.Substring(0, 5);
                }                                     
            }
	
        }

        public string Filler
        {
            get { return _filler; }
            set 
            {
                if (value.Length <= 135)
                {
                    _filler = GetAutoTrimmedField(value, 135);
                }
                else
                {
                    _filler = value.Substring(0, 135);
                }                                     
            }
	
        }


        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields)
            {
                // Trim strips both ends, so leading spaces are lost too. A trimmed value regains
                // its width only when tRecBuffer pads it.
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
        /// A positive fieldLength pads the piece; zero or less appends it as given, which is how
        /// tRecBuffer calls it after padding the piece itself.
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

        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next fieldLength characters from the cursor and advances past them; a
        /// fieldLength of zero or less takes the remainder. With the cursor already at -1 it
        /// returns an empty string without touching the record.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string retVal = string.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        retVal = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // Reading the last field of a 256-character record moves the cursor to
                        // 257, past the end, so it becomes -1.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        retVal = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch (Exception)
            {
                // A slice running past the end, or a null record, ends up here. This field comes
                // back empty, and stopping the cursor makes every later field empty too.
                _nextStartField = -1;
                return string.Empty;      
            }
            return retVal;
        }

        /// <summary>
        /// Pads a record shorter than smallestLength to exactly that length; one at or above it is
        /// returned as built.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string retVal = string.Empty;
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    retVal = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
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
    }
}
