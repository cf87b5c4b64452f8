/*
 * Maps a journal record between seventeen string properties and a text line of a 664-character
 * fixed part followed by a variable-length tail. The first sixteen fields have fixed widths that
 * their setters enforce by cutting or padding. The last field, VarPortion, is stored as given and
 * holds whatever text follows position 664. Reading tRecBuffer joins the padded fixed fields and
 * appends VarPortion unchanged. Writing it slices the fixed fields in order with a shared cursor
 * and hands the remainder to VarPortion. The index methods hold the field order that both
 * directions of tRecBuffer depend on.
 */
using System;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Serializable record whose build and split state belongs to the instance, so buffer reads and
    /// writes on one object must not overlap.
    /// </summary>
    [Serializable]
    public class Journal : IDisposable, IZalveroCommonObject
    {

        private bool _disposed;
        /// <summary>
        /// Width of the fixed part only: 32+10+8+4+7+3+50+8+4+7+8+4+7+8+4+500 = 664, which is also
        /// where VarPortion begins.
        /// </summary>
        private short _fixedRecordLength = 664;
        /// <summary>
        /// Counts VarPortion as the seventeenth field, index 16, so the buffer loops reach it last.
        /// </summary>
        private int _fieldCount = 17;

        private bool _autoTrimFields;
        private string _recordToSplit;
        /// <summary>
        /// 1-based read position into _recordToSplit for GetField; -1 once the line is consumed or
        /// a slice fails.
        /// </summary>
        private short _nextStartField;
        private string _recordToBuild;

        private string _journalID  = string.Empty;
        private string _agencyCode  = string.Empty;
        private string _journalDate  = string.Empty;
        private string _journalTime  = string.Empty;
        private string _journalUserId  = string.Empty;
        private string _category  = string.Empty;
        private string _subject  = string.Empty;
        private string _createdDate  = string.Empty;
        private string _createdTime  = string.Empty;
        private string _createdID  = string.Empty;
        private string _modifiedDate  = string.Empty;
        private string _modifiedTime  = string.Empty;
        private string _modifiedID  = string.Empty;
        private string _journalEndDate  = string.Empty;
        private string _journalEndTime  = string.Empty;
        private string _filler  = string.Empty;
        /// <summary>
        /// Backing store for the variable tail; unlike the other fields, its setter neither
        /// truncates nor pads.
        /// </summary>
        private string _varPortion  = string.Empty;

        public bool AutoTrimFields
		{
			get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                // Round-trips the record so the new trim mode reaches every fixed field.
                // VarPortion comes back unchanged because it is appended raw and read back as the
                // whole remainder.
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
                    // Only index 16 is named VarPortion, so indexes 0-15 take this padded branch.
                    if ((tFieldName(i) != "VarPortion"))
                    {
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    }
                    else if ((tFieldName(i) == "VarPortion"))
                    {
                        // The tail is appended without padding or truncation; a null VarPortion
                        // adds nothing, since string concatenation treats null as empty.
                        AddToRecord(tGetFieldValue(i), -1);
                    }
                }
                // The fixed part alone is 664 characters, so the result is 664 plus the VarPortion
                // length and GetRecord never pads. For example, a 20-character VarPortion gives a
                // 684-character line.
                return GetRecord(tFixedRecLen);
            }

            set
            {
                PrepGetField(value);
                for (short i = 0; i <= tFieldCount - 1; i++)   // 0 <= fieldNumber < fieldCount
                {
                    if ((tFieldName(i) != "VarPortion"))
                    {
                        // On a line of exactly 664 characters, Filler leaves the cursor at 665,
                        // past the end, so it becomes -1 and VarPortion receives empty text.
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    }
                    else if ((tFieldName(i) == "VarPortion"))
                    {
                        // A length of -1 asks GetField for everything from the cursor to the end;
                        // for example, a 700-character line gives VarPortion its last 36
                        // characters.
                        tSetFieldValue(i, GetField(-1));
                    }
                }
            }
        }

        /// <summary>
        /// Values over 32 characters are cut to their first 32 without trimming, even when
        /// AutoTrimFields is on. Shorter values are trimmed or padded by GetAutoTrimmedField. A
        /// null value throws at value.Length. The other fixed-width setters below work the same way
        /// with their own widths.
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

        public string JournalDate
        {
            get { return _journalDate; }
            set
            {
                if (value.Length > 8)
                {
                    _journalDate = (value.Substring(0, 8));
                }
                else
                {
                    _journalDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        public string JournalTime
        {
            get { return _journalTime; }
            set
            {
                if (value.Length > 4)
                {
                    _journalTime = (value.Substring(0, 4));
                }
                else
                {
                    _journalTime = GetAutoTrimmedField(value, 4);
                }
            }
        }

        public string JournalUserId
        {
            get { return _journalUserId; }
            set
            {
                if (value.Length > 7)
                {
                    _journalUserId = (value.Substring(0, 7));
                }
                else
                {
                    _journalUserId = GetAutoTrimmedField(value, 7);
                }
            }
        }

        /// <summary>
        /// Narrowest field: "ABCD" is cut to "ABC", and with trimming off "A" becomes "A" plus two
        /// spaces.
        /// </summary>
        public string Category
        {
            get { return _category; }
            set
            {
                if (value.Length > 3)
                {
                    _category = (value.Substring(0, 3));
                }
                else
                {
                    _category = GetAutoTrimmedField(value, 3);
                }
            }
        }

        /// <summary>
        /// Occupies positions 64 through 113 of the line.
        /// </summary>
        public string Subject
        {
            get { return _subject; }
            set
            {
                if (value.Length > 50)
                {
                    _subject = (value.Substring(0, 50));
                }
                else
                {
                    _subject = GetAutoTrimmedField(value, 50);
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

        public string JournalEndDate
        {
            get { return _journalEndDate; }
            set
            {
                if (value.Length > 8)
                {
                    _journalEndDate = (value.Substring(0, 8));
                }
                else
                {
                    _journalEndDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        public string JournalEndTime
        {
            get { return _journalEndTime; }
            set
            {
                if (value.Length > 4)
                {
                    _journalEndTime = (value.Substring(0, 4));
                }
                else
                {
                    _journalEndTime = GetAutoTrimmedField(value, 4);
                }
            }
        }

        /// <summary>
        /// Last fixed field, positions 164 through 663, closing the 664-character fixed part.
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

        /// <summary>
        /// Stored exactly as given, null included. The 15720 reported by tFieldLength is not
        /// checked here, and AutoTrimFields has no effect on this field.
        /// </summary>
        public string VarPortion
        {
            get { return _varPortion; }
            set { _varPortion = value; }
        }

        public Journal()
        {

        }

        /// <summary>
        /// Only records that disposal happened; repeated calls return early in Dispose(bool).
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
        /// Gives names in buffer order. The tRecBuffer loops compare these names with "VarPortion"
        /// to choose the unpadded tail branch. If index 16 were renamed here, the tail would be
        /// padded and sliced as a 15720-wide field.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return("JournalID");
                case 1:
                    return("AgencyCode");
                case 2:
                    return("JournalDate");
                case 3:
                    return("JournalTime");
                case 4:
                    return("JournalUserId");
                case 5:
                    return("Category");
                case 6:
                    return("Subject");
                case 7:
                    return("CreatedDate");
                case 8:
                    return("CreatedTime");
                case 9:
                    return("CreatedID");
                case 10:
                    return("ModifiedDate");
                case 11:
                    return("ModifiedTime");
                case 12:
                    return("ModifiedID");
                case 13:
                    return("JournalEndDate");
                case 14:
                    return("JournalEndTime");
                case 15:
                    return("Filler");
                case 16:
                    return("VarPortion");
                default:
                    return(string.Empty);
            }
        }

        /// <summary>
        /// Case-sensitive reverse of tFieldName; an unknown name gives -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "JournalID":
                    return(0);
                case "AgencyCode":
                    return(1);
                case "JournalDate":
                    return(2);
                case "JournalTime":
                    return(3);
                case "JournalUserId":
                    return(4);
                case "Category":
                    return(5);
                case "Subject":
                    return(6);
                case "CreatedDate":
                    return(7);
                case "CreatedTime":
                    return(8);
                case "CreatedID":
                    return(9);
                case "ModifiedDate":
                    return(10);
                case "ModifiedTime":
                    return(11);
                case "ModifiedID":
                    return(12);
                case "JournalEndDate":
                    return(13);
                case "JournalEndTime":
                    return(14);
                case "Filler":
                    return(15);
                case "VarPortion":
                    return(16);
                default:
                    return(-1);
            }
        }

        /// <summary>
        /// Zero-based offsets, each the previous start plus the previous width: Category starts at
        /// 54+7=61 and Subject at 61+3=64. Index 16 starts at 664, right after the fixed part. An
        /// unknown index returns 0. The buffer code does not read these values.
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
                    return(50);
                case 4:
                    return(54);
                case 5:
                    return(61);
                case 6:
                    return(64);
                case 7:
                    return(114);
                case 8:
                    return(122);
                case 9:
                    return(126);
                case 10:
                    return(133);
                case 11:
                    return(141);
                case 12:
                    return(145);
                case 13:
                    return(152);
                case 14:
                    return(160);
                case 15:
                    return(164);
                case 16:
                    return(664);
                default:
                    return(0);
            }
        }

        /// <summary>
        /// Index 16 reports 15720, but the buffer code passes -1 for VarPortion instead of this
        /// value; unknown indexes give 0.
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
                    return(8);
                case 3:
                    return(4);
                case 4:
                    return(7);
                case 5:
                    return(3);
                case 6:
                    return(50);
                case 7:
                    return(8);
                case 8:
                    return(4);
                case 9:
                    return(7);
                case 10:
                    return(8);
                case 11:
                    return(4);
                case 12:
                    return(7);
                case 13:
                    return(8);
                case 14:
                    return(4);
                case 15:
                    return(500);
                case 16:
                    return(15720);
                default:
                    return(0);
            }
        }

        /// <summary>
        /// Index 16 returns VarPortion as stored, which can be null if it was assigned null
        /// directly.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return(JournalID);
                case 1:
                    return(AgencyCode);
                case 2:
                    return(JournalDate);
                case 3:
                    return(JournalTime);
                case 4:
                    return(JournalUserId);
                case 5:
                    return(Category);
                case 6:
                    return(Subject);
                case 7:
                    return(CreatedDate);
                case 8:
                    return(CreatedTime);
                case 9:
                    return(CreatedID);
                case 10:
                    return(ModifiedDate);
                case 11:
                    return(ModifiedTime);
                case 12:
                    return(ModifiedID);
                case 13:
                    return(JournalEndDate);
                case 14:
                    return(JournalEndTime);
                case 15:
                    return(Filler);
                case 16:
                    return(VarPortion);
                default:
                    return(string.Empty);

            }
        }

        /// <summary>
        /// Indexes 0-15 pass through the width-enforcing setters; index 16 stores the text as is;
        /// any other index does nothing.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
           switch (fieldNumber)
           {
                case 0:
                JournalID = fieldValue;
                break;
                case 1:
                AgencyCode = fieldValue;
                break;
                case 2:
                JournalDate = fieldValue;
                break;
                case 3:
                JournalTime = fieldValue;
                break;
                case 4:
                JournalUserId = fieldValue;
                break;
                case 5:
                Category = fieldValue;
                break;
                case 6:
                Subject = fieldValue;
                break;
                case 7:
                CreatedDate = fieldValue;
                break;
                case 8:
                CreatedTime = fieldValue;
                break;
                case 9:
                CreatedID = fieldValue;
                break;
                case 10:
                ModifiedDate = fieldValue;
                break;
                case 11:
                ModifiedTime = fieldValue;
                break;
                case 12:
                ModifiedID = fieldValue;
                break;
                case 13:
                JournalEndDate = fieldValue;
                break;
                case 14:
                JournalEndTime = fieldValue;
                break;
                case 15:
                Filler = fieldValue;
                break;
                case 16:
                VarPortion = fieldValue;
                break;
            } // fieldNumber
        }

        /// <summary>
        /// Each field is emptied through tSetFieldValue, so fixed fields fill with spaces unless
        /// trimming is on, and VarPortion becomes empty.
        /// </summary>
        public void tClearRec()
        {
            for (short fieldIndex = 0; fieldIndex <= tFieldCount; fieldIndex++)
            {
                tSetFieldValue(fieldIndex, string.Empty);
            } // fieldIndex
        }

        /// <summary>
        /// Reads the source's line through this type's tRecBuffer property, relying on the simple
        /// type name check. A null source, a name mismatch, or any exception assigns an empty line
        /// instead. The first slice of an empty line fails, so every field, VarPortion included,
        /// ends up empty.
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
        /// Trimmed values may be shorter than the width; the buffer getter restores full width by
        /// padding, so the line layout does not depend on this mode.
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
        /// Appends one piece to _recordToBuild; callers here always pass -1 and handle padding
        /// themselves.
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
        /// Must run before the first GetField of a parse; it replaces any leftover cursor and text
        /// from an earlier parse.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Slices from the shared cursor: a positive length takes exactly that many characters and
        /// advances, while a non-positive length takes the rest and ends the parse. A failing
        /// Substring is caught and returns empty with the cursor at -1; for example, asking for 50
        /// Subject characters when only 20 remain. That field and every later one, VarPortion
        /// included, then come back empty.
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
        /// Guarantees a minimum length by right-padding but never cuts a longer build; for this
        /// record the build already meets 664, so the unchanged-build branch is taken.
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
