/*
 * Holds one 1142-character fixed-width record of fourteen text fields and converts between the
 * record string and one property per field. Reading tRecBuffer pads each field to its tFieldLength
 * and joins the fields in index order into a build buffer. Assigning tRecBuffer moves a 1-based
 * cursor along the string and sends each slice through the matching property setter. Each setter
 * truncates over-long input, then trims or pads it according to AutoTrimFields. The index-based
 * tField* methods expose the same fields generically, and tClone copies another instance by
 * reading its tRecBuffer and assigning it here.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable]
    public class ReguImgs : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Sum of the fourteen widths: 10+30+2+200+400+8+4+7+8+4+7+3+8+451 = 1142. It must change
        /// with any width.
        /// </summary>
        private short _fixedRecordLength = 1142;
        /// <summary>
        /// Loop bound for tRecBuffer and tClearRec; indexes 0 to 13 must each have a case in
        /// tFieldName, tFieldLength, tGetFieldValue and tSetFieldValue.
        /// </summary>
        private int _fieldCount = 14;

        private bool _disposed;

        private bool _autoTrimFields;

        private string _regBook = string.Empty;
        private string _refNum = string.Empty;
        private string _seq = string.Empty;
        private string _title = string.Empty;
        private string _comments = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdID = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _fileType = string.Empty;
        private string _fileName = string.Empty;
        private string _filler = string.Empty;

        /// <summary>
        /// Cursor state shared by PrepGetField and GetField. One parse must finish before another
        /// begins on the same instance, because both use these two fields.
        /// </summary>
        private string _recordToSplit;
        private short _nextStartField;

        /// <summary>
        /// Accumulates the record while tRecBuffer is read; PrepAddToRecord empties it first each
        /// time.
        /// </summary>
        private string _recordToBuild;

        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                // Rebuilds and reparses the whole record so the new trim mode applies to every
                // stored value. For example, a Seq stored as "7" with trimming on becomes "7 "
                // once trimming is turned off: the getter pads it to width 2, and the setter keeps
                // that padding.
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

        public string tRecBuffer
        {
            get
            {
                PrepAddToRecord();
                // None of the fourteen names is VarPortion, so only the padded branch runs here.
                for (short counter = 0; counter <= tFieldCount - 1; counter++)
                {
                    if (tFieldName(counter) != "VarPortion")
                    {
                        // Padding happens here at the field's own width; AddToRecord gets -1, so
                        // it only appends.
                        AddToRecord(tGetFieldValue(counter).PadRight(tFieldLength(counter)), -1);
                    }
                    else if (tFieldName(counter) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(counter), -1);
                    }
                }

                // With every field padded, the buffer is already 1142 characters, so GetRecord
                // adds nothing.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Fields are read strictly in index order by width. With a 700-character string,
                // fields 0 to 12 fit (FileName ends at 691), but filler needs characters 691 to
                // 1141. Substring throws, so filler is set to an empty string.
                PrepGetField(value);
                for (short counter = 0; counter <= tFieldCount - 1; counter++)
                {
                    if (tFieldName(counter) != "VarPortion")
                    {
                        tSetFieldValue(counter, GetField(tFieldLength(counter)));
                    }
                    else if (tFieldName(counter) == "VarPortion")
                    {
                        tSetFieldValue(counter, GetField(-1));
                    }
                }
            }
        }

        public string RegBook
        {
            get { return _regBook; }
            set
            {
                // Input of 11 or more characters is cut to 10 and stored without trimming or
                // padding. Only input that fits goes through GetAutoTrimmedField. A null value
                // throws when Length is read.
                if (value.Length > 10)
                    _regBook = value.Substring(0, 10);

                else _regBook = GetAutoTrimmedField(value, 10);
            }
        }

        public string RefNum
        {
            get { return _refNum; }
            set
            {
                if (value.Length > 30)
                    _refNum = value.Substring(0, 30);

                else _refNum = GetAutoTrimmedField(value, 30);
            }
        }

        public string Seq
        {
            get { return _seq; }
            set
            {
                // Narrowest field: "123" is stored as "12", while "1" becomes "1 " or "1"
                // depending on AutoTrimFields.
                if (value.Length > 2)
                    _seq = value.Substring(0, 2);

                else _seq = GetAutoTrimmedField(value, 2);
            }
        }

        public string Title
        {
            get { return _title; }
            set
            {
                if (value.Length > 200)
                    _title = value.Substring(0, 200);

                else _title = GetAutoTrimmedField(value, 200);
            }
        }

        public string Comments
        {
            get { return _comments; }
            set
            {
                if (value.Length > 400)
                    _comments = value.Substring(0, 400);

                else _comments = GetAutoTrimmedField(value, 400);
            }
        }

        public string CreatedDate
        {
            get { return _createdDate; }
            set
            {
                if (value.Length > 8)
                    _createdDate = value.Substring(0, 8);

                else _createdDate = GetAutoTrimmedField(value, 8);
            }
        }

        public string CreatedTime
        {
            get { return _createdTime; }
            set
            {
                if (value.Length > 4)
                    _createdTime = value.Substring(0, 4);

                else _createdTime = GetAutoTrimmedField(value, 4);
            }
        }

        public string CreatedID
        {
            get { return _createdID; }
            set
            {
                if (value.Length > 7)
                    _createdID = value.Substring(0, 7);

                else _createdID = GetAutoTrimmedField(value, 7);
            }
        }

        public string ModifiedDate
        {
            get { return _modifiedDate; }
            set
            {
                if (value.Length > 8)
                    _modifiedDate = value.Substring(0, 8);

                else _modifiedDate = GetAutoTrimmedField(value, 8);
            }
        }

        public string ModifiedTime
        {
            get { return _modifiedTime; }
            set
            {
                if (value.Length > 4)
                    _modifiedTime = value.Substring(0, 4);

                else _modifiedTime = GetAutoTrimmedField(value, 4);
            }
        }

        public string ModifiedID
        {
            get { return _modifiedID; }
            set
            {
                if (value.Length > 7)
                    _modifiedID = value.Substring(0, 7);

                else _modifiedID = GetAutoTrimmedField(value, 7);
            }
        }

        public string FileType
        {
            get { return _fileType; }
            set
            {
                if (value.Length > 3)
                    _fileType = value.Substring(0, 3);

                else _fileType = GetAutoTrimmedField(value, 3);
            }
        }

        public string FileName
        {
            get { return _fileName; }
            set
            {
                if (value.Length > 8)
                    _fileName = value.Substring(0, 8);

                else _fileName = GetAutoTrimmedField(value, 8);
            }
        }

        /// <summary>
        /// This property is spelled in lowercase. tFieldName returns "filler" for index 13, and
        /// tFieldByName("Filler") returns -1 in this class.
        /// </summary>
        public string filler
        {
            get { return _filler; }
            set
            {
                if (value.Length > 451)
                    _filler = value.Substring(0, 451);

                else _filler = GetAutoTrimmedField(value, 451);
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only records that Dispose ran; the instance holds nothing but strings and value types.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        /// <summary>
        /// Index-to-name table in record order; indexes outside 0 to 13 give an empty string.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "RegBook";
                case 1:
                    return "RefNum";
                case 2:
                    return "Seq";
                case 3:
                    return "Title";
                case 4:
                    return "Comments";
                case 5:
                    return "CreatedDate";
                case 6:
                    return "CreatedTime";
                case 7:
                    return "CreatedID";
                case 8:
                    return "ModifiedDate";
                case 9:
                    return "ModifiedTime";
                case 10:
                    return "ModifiedID";
                case 11:
                    return "FileType";
                case 12:
                    return "FileName";
                case 13:
                    return "filler";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Case-sensitive reverse lookup of tFieldName; any other string gives -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "RegBook":
                    return 0;
                case "RefNum":
                    return 1;
                case "Seq":
                    return 2;
                case "Title":
                    return 3;
                case "Comments":
                    return 4;
                case "CreatedDate":
                    return 5;
                case "CreatedTime":
                    return 6;
                case "CreatedID":
                    return 7;
                case "ModifiedDate":
                    return 8;
                case "ModifiedTime":
                    return 9;
                case "ModifiedID":
                    return 10;
                case "FileType":
                    return 11;
                case "FileName":
                    return 12;
                case "filler":
                    return 13;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Zero-based offsets, each the running sum of earlier widths: RefNum at 10, Seq at 40,
        /// Title at 42, Comments at 242, filler at 691. Parsing does not read these, so they must
        /// be updated by hand when a width changes.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 10;
                case 2:
                    return 40;
                case 3:
                    return 42;
                case 4:
                    return 242;
                case 5:
                    return 642;
                case 6:
                    return 650;
                case 7:
                    return 654;
                case 8:
                    return 661;
                case 9:
                    return 669;
                case 10:
                    return 673;
                case 11:
                    return 680;
                case 12:
                    return 683;
                case 13:
                    return 691;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Widths that drive both building and parsing. They must match the caps in the property
        /// setters, or a stored value could be wider than its slot.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 10;
                case 1:
                    return 30;
                case 2:
                    return 2;
                case 3:
                    return 200;
                case 4:
                    return 400;
                case 5:
                    return 8;
                case 6:
                    return 4;
                case 7:
                    return 7;
                case 8:
                    return 8;
                case 9:
                    return 4;
                case 10:
                    return 7;
                case 11:
                    return 3;
                case 12:
                    return 8;
                case 13:
                    return 451;
                default:
                    return 0;
            }
        }

        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return RegBook;
                case 1:
                    return RefNum;
                case 2:
                    return Seq;
                case 3:
                    return Title;
                case 4:
                    return Comments;
                case 5:
                    return CreatedDate;
                case 6:
                    return CreatedTime;
                case 7:
                    return CreatedID;
                case 8:
                    return ModifiedDate;
                case 9:
                    return ModifiedTime;
                case 10:
                    return ModifiedID;
                case 11:
                    return FileType;
                case 12:
                    return FileName;
                case 13:
                    return filler;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Assigns through the properties, so each value is truncated and then trimmed or padded.
        /// An index outside 0 to 13 matches no case and changes nothing.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    RegBook = fieldValue;
                    break;
                case 1:
                    RefNum = fieldValue;
                    break;
                case 2:
                    Seq = fieldValue;
                    break;
                case 3:
                    Title = fieldValue;
                    break;
                case 4:
                    Comments = fieldValue;
                    break;
                case 5:
                    CreatedDate = fieldValue;
                    break;
                case 6:
                    CreatedTime = fieldValue;
                    break;
                case 7:
                    CreatedID = fieldValue;
                    break;
                case 8:
                    ModifiedDate = fieldValue;
                    break;
                case 9:
                    ModifiedTime = fieldValue;
                    break;
                case 10:
                    ModifiedID = fieldValue;
                    break;
                case 11:
                    FileType = fieldValue;
                    break;
                case 12:
                    FileName = fieldValue;
                    break;
                case 13:
                    filler = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Empties all fourteen fields. With AutoTrimFields off, each field becomes spaces of its
        /// own width; for example, Comments becomes 400 spaces.
        /// </summary>
        public void tClearRec()
        {
            for (short counter = 0; counter <= tFieldCount - 1; counter++)
            {
                tSetFieldValue(counter, string.Empty);
            }
        }

        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the simple type name is compared, so a same-named class from another
                    // namespace passes this check. The reflective read then uses this type's
                    // PropertyInfo on that object; if it throws, the catch below clears the
                    // record.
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
            catch
            {
                tRecBuffer = string.Empty;
            }
        }

        /// <summary>
        /// Used only when the value already fits its width: it trims both ends, or right-pads to
        /// exactly fieldLength.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields)
                return fieldValue.Trim();

            return fieldValue.PadRight(fieldLength);
        }

        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
                _recordToBuild = _recordToBuild + field.PadRight(fieldLength);

            else _recordToBuild = _recordToBuild + field;
        }

        /// <summary>
        /// Starts the cursor at 1; GetField subtracts 1 for Substring's 0-based index.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Hands out consecutive slices of the record string being parsed. A positive length takes
        /// that many characters; zero or less takes the rest of the string.
        /// </summary>
        private string GetField(short fieldLength)
        {
            var value = string.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        value = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // When the cursor passes the end, it becomes -1 and every later call
                        // returns an empty string. For a 1142-character record, the cursor reaches
                        // 1143 after filler.
                        if (_nextStartField > _recordToSplit.Length)
                            _nextStartField = -1;
                    }
                    else
                    {
                        value = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // A slice that runs past the end, or a null record, ends the parse. This field and
                // all later ones receive an empty string.
                _nextStartField = -1;
                return string.Empty;
            }

            return value;
        }

        /// <summary>
        /// Fills a short build buffer with spaces to smallestLength; a buffer of that length or
        /// longer is returned unchanged.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            var record = string.Empty;
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                    record = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                else record = _recordToBuild;
            }
            else
            {
                record = _recordToBuild;
            }

            return record;
        }
    }
}
