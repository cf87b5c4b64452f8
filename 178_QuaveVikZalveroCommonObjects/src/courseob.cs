/*
 * Holds a smaller course-linked record of ten fixed-width string fields and converts it to and
 * from a 120-character line. Setters cut input to each field's width, then pad it or, when
 * AutoTrimFields is on, trim it. The tRecBuffer getter concatenates the fields in index order, and
 * its setter slices them back out with a cursor kept in private fields. The index-based tables and
 * the tClone/AutoTrimFields round trip work as they do in Course, except that there is no trailing
 * variable part.
 */
using System;
using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Ten fields numbered 0 to 9. All of them are fixed width, so a serialized record is exactly
    /// 120 characters.
    /// </summary>
    [Serializable]
    public class courseob : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Setting the flag re-parses the current record, so that stored fields are re-padded or
        /// re-trimmed under the new mode.
        /// </summary>
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                // A serialize-then-parse round trip that pushes every field through its setter
                // again. It must run after the flag is stored.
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
        /// No field here is named "VarPortion", so every index takes the fixed-width branch in both
        /// directions.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                _ = String.Empty;
                PrepAddToRecord();

                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Since setters never store more than the width, each field adds exactly
                        // tFieldLength characters, for a total of 120.
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(i), -1);
                    }
                }

                // The concatenation already equals 120 characters, so GetRecord returns it
                // unchanged.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Characters beyond column 120 are never read and are lost. A string shorter than
                // 120 empties the field it ends in and every field after it.
                PrepGetField(value);

                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        tSetFieldValue(i, GetField(-1));
                    }
                }
            }
        }

        /// <summary>
        /// Each setter below cuts longer input to the width without trimming and sends shorter
        /// input through GetAutoTrimmedField. A null value throws at value.Length.
        /// </summary>
        public string CourseDate
        {
            get { return _courseDate; }
            set
            {
                if (value.Length > 8)
                {
                    _courseDate = value.Substring(0, 8);
                }
                else
                {
                    _courseDate = GetAutoTrimmedField(value, 8);
                }
            }
        }

        public string EventNumber
        {
            get { return _eventNumber; }
            set
            {
                if (value.Length > 2)
                {
                    _eventNumber = value.Substring(0, 2);
                }
                else
                {
                    _eventNumber = GetAutoTrimmedField(value, 2);
                }
            }
        }

        /// <summary>
        /// Width 10. For example, "ABCDEFGHIJKL" is stored as "ABCDEFGHIJ".
        /// </summary>
        public string ObjectiveCode
        {
            get { return _objectiveCode; }
            set
            {
                if (value.Length > 10)
                {
                    _objectiveCode = value.Substring(0, 10);
                }
                else
                {
                    _objectiveCode = GetAutoTrimmedField(value, 10);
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
                    _createdDate = value.Substring(0, 8);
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
                    _createdTime = value.Substring(0, 4);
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
                    _createdID = value.Substring(0, 7);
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
                    _modifiedDate = value.Substring(0, 8);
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
                    _modifiedTime = value.Substring(0, 4);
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
                    _modifiedID = value.Substring(0, 7);
                }
                else
                {
                    _modifiedID = GetAutoTrimmedField(value, 7);
                }
            }
        }

        /// <summary>
        /// Width 62, the last field. It fills columns 58 to 119.
        /// </summary>
        public string Filler
        {
            get { return _filler; }
            set
            {
                if (value.Length > 62)
                {
                    _filler = value.Substring(0, 62);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 62);
                }
            }
        }

        private bool _disposed;
        private bool _autoTrimFields;
        /// <summary>
        /// 120 is Filler's start (58) plus its width (62), the sum of all ten widths.
        /// </summary>
        short _fixedRecordLength = 120;
        /// <summary>
        /// Must equal the number of cases in the field tables, because the buffer and clear loops
        /// run 0 to tFieldCount - 1.
        /// </summary>
        private int _fieldCount = 10;
        private string _courseDate = string.Empty;
        private string _eventNumber = string.Empty;
        private string _objectiveCode = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdID = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _filler = string.Empty;

        public courseob()
        {
        }

        /// <summary>
        /// Dispose(bool) only records a flag; nothing is released.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (! _disposed)
            {
                _disposed = true;
            }
        }

        /// <summary>
        /// Index-to-name map. Out-of-range indexes return empty text.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "CourseDate";
                case 1:
                    return "EventNumber";
                case 2:
                    return "ObjectiveCode";
                case 3:
                    return "CreatedDate";
                case 4:
                    return "CreatedTime";
                case 5:
                    return "CreatedID";
                case 6:
                    return "ModifiedDate";
                case 7:
                    return "ModifiedTime";
                case 8:
                    return "ModifiedID";
                case 9:
                    return "Filler";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Exact, case-sensitive reverse lookup. Unknown names return -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "CourseDate":
                    return 0;
                case "EventNumber":
                    return 1;
                case "ObjectiveCode":
                    return 2;
                case "CreatedDate":
                    return 3;
                case "CreatedTime":
                    return 4;
                case "CreatedID":
                    return 5;
                case "ModifiedDate":
                    return 6;
                case "ModifiedTime":
                    return 7;
                case "ModifiedID":
                    return 8;
                case "Filler":
                    return 9;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Zero-based offsets, each the previous start plus the previous width. For example,
        /// CreatedDate starts at 20 = ObjectiveCode's 10 + 10. Unknown indexes return 0.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 8;
                case 2:
                    return 10;
                case 3:
                    return 20;
                case 4:
                    return 28;
                case 5:
                    return 32;
                case 6:
                    return 39;
                case 7:
                    return 47;
                case 8:
                    return 51;
                case 9:
                    return 58;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Must match the setters' limits. The buffer getter pads to these widths and the parser
        /// slices by them.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 8;
                case 1:
                    return 2;
                case 2:
                    return 10;
                case 3:
                    return 8;
                case 4:
                    return 4;
                case 5:
                    return 7;
                case 6:
                    return 8;
                case 7:
                    return 4;
                case 8:
                    return 7;
                case 9:
                    return 62;
                default:
                    return 0;
            }
        }

        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return CourseDate;
                case 1:
                    return EventNumber;
                case 2:
                    return ObjectiveCode;
                case 3:
                    return CreatedDate;
                case 4:
                    return CreatedTime;
                case 5:
                    return CreatedID;
                case 6:
                    return ModifiedDate;
                case 7:
                    return ModifiedTime;
                case 8:
                    return ModifiedID;
                case 9:
                    return Filler;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Routes values through the properties, so parsed or cleared values get truncated, padded
        /// or trimmed. Unknown indexes are ignored.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    CourseDate = fieldValue;
                    break;
                case 1:
                    EventNumber = fieldValue;
                    break;
                case 2:
                    ObjectiveCode = fieldValue;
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
            }
        }

        /// <summary>
        /// Empties every field. With trimming off, each one becomes spaces of its width.
        /// </summary>
        public void tClearRec()
        {
            for (short i = 0; i <= tFieldCount - 1; i++)
            {
                tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        /// Copies by serializing the source and parsing into this record. A null source, a source
        /// of another type, or a failed reflective read clears this record instead.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Only simple type names are compared. A same-named type from elsewhere makes
                    // the reflective GetValue throw, which the catch handles.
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
        /// Used only when the value fits. It trims both ends when AutoTrimFields is on, and
        /// otherwise pads to exactly fieldLength characters.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields)
            {
                return fieldValue.Trim();
            }

            return fieldValue.PadRight(fieldLength);
        }

        /// <summary>
        /// Parse cursor state: the source string and the 1-based start of the next field, set to -1
        /// once the string is exhausted or a read fails.
        /// </summary>
        private string _recordToSplit;
        private short _nextStartField;
        private string _recordToBuild;

        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// tRecBuffer passes -1, so the already padded field is appended as is.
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
            // The cursor is 1-based, matching the "- 1" in GetField.
            _nextStartField = 1;
        }

        /// <summary>
        /// Slices the next field and advances the cursor. A failed Substring, from a short or null
        /// string, returns empty text and sets the cursor to -1, so every later field is empty too.
        /// </summary>
        private string GetField(short fieldLength)
        {
            var returnValue = string.Empty;

            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        returnValue = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;

                        // With a 120-character record, the cursor reaches 121 after Filler and
                        // becomes -1.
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
            catch
            {
                _nextStartField = -1;
                return string.Empty;
            }

            return returnValue;
        }

        /// <summary>
        /// Pads a shorter build up to smallestLength and returns a longer one unchanged. With all
        /// ten fields padded, the build is already 120 characters.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            var returnValue = string.Empty;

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
