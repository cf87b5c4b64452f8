/*
 * Maps a journal-district record between ten named string properties and one fixed-width text line
 * of 590 characters. Each property setter cuts or pads its value to the field's width. The
 * index-based methods (name, start, length, get, set) let tRecBuffer walk the fields in a single
 * shared order. Reading tRecBuffer joins the padded fields. Writing it slices a line back into the
 * fields from left to right with a shared cursor. The build and split helpers keep their state in
 * instance fields, so each buffer read or write starts with its Prep call and must finish before
 * another begins on the same instance.
 */
using System;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Serializable record object whose build and split state lives in the instance, so one object
    /// should not serve two buffer reads or writes at once.
    /// </summary>
    [Serializable]
	public class JRNLDIST : IDisposable, IZalveroCommonObject
	{

        private bool _disposed;
        /// <summary>
        /// Equals the sum of the ten widths in tFieldLength, 32+10+10+8+4+7+8+4+7+500 = 590; the
        /// tRecBuffer getter pads a shorter build up to this length.
        /// </summary>
        private short _fixedRecordLength = 590;
        /// <summary>
        /// Must match the number of cases in the index switches; the buffer loops and tClearRec run
        /// indexes 0 through _fieldCount - 1.
        /// </summary>
        private int _fieldCount = 10;

        /// <summary>
        /// When true, setters store trimmed values; when false, values at or under the width are
        /// right-padded with spaces to the field width.
        /// </summary>
        private bool _autoTrimFields;
        /// <summary>
        /// _recordToSplit and _nextStartField are the parse state for the tRecBuffer setter;
        /// _nextStartField is a 1-based cursor, and -1 means the line is used up, so every later
        /// field reads as empty.
        /// </summary>
        private string _recordToSplit;
        private short _nextStartField;
        /// <summary>
        /// Accumulates the line during a tRecBuffer read; PrepAddToRecord resets it.
        /// </summary>
        private string _recordToBuild;

        /// <summary>
        /// Backing fields start empty without passing through the setters, but the buffer getter
        /// pads them, so a new object still yields 590 spaces.
        /// </summary>
        private string _journalID  = string.Empty;
        private string _district  = string.Empty;
        private string _agencyCode  = string.Empty;
        private string _createdDate  = string.Empty;
        private string _createdTime  = string.Empty;
        private string _createdID  = string.Empty;
        private string _modifiedDate  = string.Empty;
        private string _modifiedTime  = string.Empty;
        private string _modifiedID  = string.Empty;
        private string _filler  = string.Empty;

        public bool AutoTrimFields
		{
			get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                // Assigning the buffer to itself builds the line from the current fields and
                // parses it back, so every value passes through its setter again under the new
                // mode: turning trimming on strips padding already stored, and turning it off pads
                // each value to its width.
                tRecBuffer = tRecBuffer;
            }
		}

        public int tFieldCount
        {
            get  { return _fieldCount; }
        }

        public short tFixedRecLen
        {
            get  { return _fixedRecordLength; }
        }

        public string tRecBuffer
        {
            get
            {
                string tempStr = string.Empty;
                PrepAddToRecord();
                for (short i = 0; i <= tFieldCount - 1; i++)   // 0 <= fieldNumber < fieldCount
                {
                    // No field of this type is named VarPortion, so every field takes the padded
                    // branch.
                    if ((tFieldName(i) != "VarPortion"))
                    {
                        // Values never exceed their width because the setters truncate, so after
                        // padding each piece is exactly tFieldLength long, even when trimming
                        // stored a shorter value.
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    }
                    else if ((tFieldName(i) == "VarPortion"))
                    {
                        AddToRecord(tGetFieldValue(i), -1);
                    }
                }
                // With all ten pieces at full width the build is already 590 long, so GetRecord
                // returns it unchanged.
                return GetRecord(tFixedRecLen);
            }

            set
            {
                PrepGetField(value);
                for (short i = 0; i <= tFieldCount - 1; i++)   // 0 <= fieldNumber < fieldCount
                {
                    if ((tFieldName(i) != "VarPortion"))
                    {
                        // Fields are taken one after another, so a short line fills fields only up
                        // to where it ends. For example, a 40-character line fills JournalID from
                        // characters 1-32. District then needs 10 characters but only 8 remain, so
                        // it and every later field get empty text, which the setters pad unless
                        // trimming is on.
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    }
                    else if ((tFieldName(i) == "VarPortion"))
                    {
                        tSetFieldValue(i, GetField(-1));
                    }
                }
            }
        }

        /// <summary>
        /// Every fixed-field setter follows this pattern. A value over the width is cut to its
        /// first characters with no trimming, even when AutoTrimFields is on. Shorter values go
        /// through GetAutoTrimmedField; for example, "ABC" with trimming off becomes "ABC" plus 29
        /// spaces. A null value throws at value.Length.
        /// </summary>
        public string JournalID
        {
            get { return _journalID; }
            set
            {
                if (value.Length > 32)
                {
                    _journalID = (value.Substring(0, 32));
                }
                else
                {
                    _journalID = GetAutoTrimmedField(value, 32);
                }
            }
        }

        public string District
        {
            get { return _district; }
            set
            {
                if (value.Length > 10)
                {
                    _district = (value.Substring(0, 10));
                }
                else
                {
                    _district = GetAutoTrimmedField(value, 10);
                }
            }
        }

        public string AgencyCode
        {
            get { return _agencyCode; }
            set
            {
                if (value.Length > 10)
                {
                    _agencyCode = (value.Substring(0, 10));
                }
                else
                {
                    _agencyCode = GetAutoTrimmedField(value, 10);
                }
            }
        }

        public string CreatedDate
        {
            get { return _createdDate; }
            set
            {
                if (value.Length > 8)
                {
                    _createdDate = (value.Substring(0, 8));
                }
                else
                {
                    _createdDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        public string CreatedTime
        {
            get { return _createdTime; }
            set
            {
                if (value.Length > 4)
                {
                    _createdTime = (value.Substring(0, 4));
                }
                else
                {
                    _createdTime = GetAutoTrimmedField(value, 4);
                }
            }
        }

        public string CreatedID
        {
            get { return _createdID; }
            set
            {
                if (value.Length > 7)
                {
                    _createdID = (value.Substring(0, 7));
                }
                else
                {
                    _createdID = GetAutoTrimmedField(value, 7);
                }
            }
        }

        public string ModifiedDate
        {
            get { return _modifiedDate; }
            set
            {
                if (value.Length > 8)
                {
                    _modifiedDate = (value.Substring(0, 8));
                }
                else
                {
                    _modifiedDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        public string ModifiedTime
        {
            get { return _modifiedTime; }
            set
            {
                if (value.Length > 4)
                {
                    _modifiedTime = (value.Substring(0, 4));
                }
                else
                {
                    _modifiedTime = GetAutoTrimmedField(value, 4);
                }
            }
        }

        public string ModifiedID
        {
            get { return _modifiedID; }
            set
            {
                if (value.Length > 7)
                {
                    _modifiedID = (value.Substring(0, 7));
                }
                else
                {
                    _modifiedID = GetAutoTrimmedField(value, 7);
                }
            }
        }

        /// <summary>
        /// Widest field, covering positions 90 through 589 to close the 590-character line.
        /// </summary>
        public string Filler
        {
            get { return _filler; }
            set
            {
                if (value.Length > 500)
                {
                    _filler = (value.Substring(0, 500));
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 500);
                }
            }
        }

        public JRNLDIST()
        {

        }

        /// <summary>
        /// No resources are held; Dispose only sets _disposed, which nothing else in the class
        /// reads.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (_disposed) return;
            _disposed = true;
        }

        /// <summary>
        /// Index-to-name map; an index outside 0-9 gives an empty string. The same order is
        /// repeated in the five other index methods, so adding or moving a field means changing all
        /// six together with _fieldCount and _fixedRecordLength.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return("JournalID");
                case 1:
                    return("District");
                case 2:
                    return("AgencyCode");
                case 3:
                    return("CreatedDate");
                case 4:
                    return("CreatedTime");
                case 5:
                    return("CreatedID");
                case 6:
                    return("ModifiedDate");
                case 7:
                    return("ModifiedTime");
                case 8:
                    return("ModifiedID");
                case 9:
                    return("Filler");
                default:
                    return(string.Empty);
            }
        }

        /// <summary>
        /// Reverse of tFieldName; matching is case-sensitive, and an unknown name returns -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "JournalID":
                    return(0);
                case "District":
                    return(1);
                case "AgencyCode":
                    return(2);
                case "CreatedDate":
                    return(3);
                case "CreatedTime":
                    return(4);
                case "CreatedID":
                    return(5);
                case "ModifiedDate":
                    return(6);
                case "ModifiedTime":
                    return(7);
                case "ModifiedID":
                    return(8);
                case "Filler":
                    return(9);
                default:
                    return(-1);
            }
        }

        /// <summary>
        /// Zero-based offsets, each the previous start plus the previous width: District starts at
        /// 0+32=32, and Filler at 83+7=90. An unknown index returns 0, the same as JournalID. The
        /// buffer code slices sequentially and does not consult these values.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return(0);
                case 1:
                    return(32);
                case 2:
                    return(42);
                case 3:
                    return(52);
                case 4:
                    return(60);
                case 5:
                    return(64);
                case 6:
                    return(71);
                case 7:
                    return(79);
                case 8:
                    return(83);
                case 9:
                    return(90);
                default:
                    return(0);
            }
        }

        /// <summary>
        /// Widths used both for padding in the buffer getter and for slicing in its setter; unknown
        /// indexes give 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return(32);
                case 1:
                    return(10);
                case 2:
                    return(10);
                case 3:
                    return(8);
                case 4:
                    return(4);
                case 5:
                    return(7);
                case 6:
                    return(8);
                case 7:
                    return(4);
                case 8:
                    return(7);
                case 9:
                    return(500);
                default:
                    return(0);
            }
        }

        /// <summary>
        /// Returns the value as stored, padded or trimmed according to the AutoTrimFields setting
        /// in force when it was assigned.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return(JournalID);
                case 1:
                    return(District);
                case 2:
                    return(AgencyCode);
                case 3:
                    return(CreatedDate);
                case 4:
                    return(CreatedTime);
                case 5:
                    return(CreatedID);
                case 6:
                    return(ModifiedDate);
                case 7:
                    return(ModifiedTime);
                case 8:
                    return(ModifiedID);
                case 9:
                    return(Filler);
                default:
                    return(string.Empty);

            }
        }

        /// <summary>
        /// Routes through the property setters, so the value is truncated, padded or trimmed there;
        /// an index outside 0-9 is ignored.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
           switch (fieldNumber)
           {
                case 0:
                JournalID = fieldValue;
                break;
                case 1:
                District = fieldValue;
                break;
                case 2:
                AgencyCode = fieldValue;
                break;
                case 3:
                CreatedDate = fieldValue;
                break;
                case 4:
                CreatedTime = fieldValue;
                break;
                case 5:
                CreatedID = fieldValue;
                break;
                case 6:
                ModifiedDate = fieldValue;
                break;
                case 7:
                ModifiedTime = fieldValue;
                break;
                case 8:
                ModifiedID = fieldValue;
                break;
                case 9:
                Filler = fieldValue;
                break;
            } // fieldNumber
        }

        /// <summary>
        /// Setting empty through each setter leaves full-width spaces unless AutoTrimFields is on.
        /// </summary>
        public void tClearRec()
        {
            for (short fieldIndex = 0; fieldIndex <= tFieldCount - 1; fieldIndex++)
            {
                tSetFieldValue(fieldIndex, string.Empty);
            } // fieldIndex
        }

        /// <summary>
        /// Copies another record by reading its tRecBuffer line through reflection and parsing it
        /// into this one. Only the simple type names are compared. A null source, a name mismatch,
        /// or any exception during the reflective read assigns an empty line instead. Parsing an
        /// empty line fails on the first slice, so every field is emptied.
        /// </summary>
        public void tClone(Object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        tRecBuffer = (string)GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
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
            catch (Exception)
            {
                tRecBuffer = string.Empty;
            }
        }


        /// <summary>
        /// Trim removes both leading and trailing whitespace; otherwise a shorter value is
        /// right-padded with spaces to fieldLength.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
		{
            if (_autoTrimFields)
            {
                return fieldValue.Trim();
            }
            return fieldValue.PadRight(fieldLength);
		}

        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// A positive fieldLength pads the piece to at least that width; the buffer getter passes
        /// -1 because it pads beforehand.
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
            // The cursor starts at 1 because GetField subtracts one when calling Substring.
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next fieldLength characters from the cursor and advances it, or the whole
        /// remainder when fieldLength is zero or negative. Once the cursor is -1, every call
        /// returns empty. If Substring throws, as on a null line or too little text left, the
        /// cursor becomes -1 and empty is returned. On a 590-character line, Filler leaves the
        /// cursor at 591, past the end, so it is set to -1.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string returnValue = string.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        returnValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        returnValue = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch (Exception)
            {
                _nextStartField = -1;
                return string.Empty;
            }
            return returnValue;
        }

        /// <summary>
        /// Pads a short build with spaces up to smallestLength. A build at or above that length, or
        /// a zero or negative smallestLength, returns the build unchanged and never truncated.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string returnValue = string.Empty;
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    returnValue = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    returnValue = _recordToBuild;
                }
            }
            else
            {
                returnValue = _recordToBuild;
            }
            return returnValue;
        }
    }
}
