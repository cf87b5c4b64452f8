/*
 * Holds one record made of a 409-character fixed part of twelve fields, followed by a VarPortion
 * of any length. It converts between that string and one property per field. Reading tRecBuffer
 * pads each fixed field to its width and appends VarPortion as it is. Assigning tRecBuffer slices
 * the fixed fields by width and gives VarPortion everything after position 409. The fixed-field
 * setters truncate, then trim or pad according to AutoTrimFields; VarPortion is stored unchanged.
 * tClone copies another instance by round-tripping its record string.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable]
    public class Regulatn : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// Width of the fixed part only: 10+30+30+1+200+8+4+7+8+4+7+100 = 409. It is also the
        /// minimum length GetRecord returns.
        /// </summary>
        private short _fixedRecordLength = 409;
        /// <summary>
        /// Counts VarPortion as field 12, so tRecBuffer loops over indexes 0 to 12.
        /// </summary>
        private int _fieldCount = 13;

        private bool _disposed;

        private bool _autoTrimFields;

        private string _regBook = string.Empty;
        private string _refNum = string.Empty;
        private string _parentRefNum = string.Empty;
        private string _activeYN = string.Empty;
        private string _title = string.Empty;
        private string _createdDate = string.Empty;
        private string _createdTime = string.Empty;
        private string _createdID = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _filler = string.Empty;
        /// <summary>
        /// Free-length tail of the record; it has no width cap and no trimming.
        /// </summary>
        private string _varPortion = string.Empty;

        /// <summary>
        /// Cursor state shared by PrepGetField and GetField. The cursor is 1-based and set to -1
        /// once the string is used up.
        /// </summary>
        private string _recordToSplit;
        private short _nextStartField;

        private string _recordToBuild;

        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                // Rebuilds and reparses the record so the new trim mode reaches every fixed field.
                // VarPortion comes back exactly as it was, because it is appended raw and then
                // read raw.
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
                for (short counter = 0; counter <= tFieldCount - 1; counter++)
                {
                    if (tFieldName(counter) != "VarPortion")
                    {
                        // Fixed fields are padded here to their widths; AddToRecord gets -1, so it
                        // only appends.
                        AddToRecord(tGetFieldValue(counter).PadRight(tFieldLength(counter)), -1);
                    }
                    else if (tFieldName(counter) == "VarPortion")
                    {
                        // VarPortion is appended without padding, so the width from tFieldLength
                        // is not applied to it here.
                        AddToRecord(tGetFieldValue(counter), -1);
                    }
                }

                // With VarPortion empty, the result is the 409-character fixed part. Otherwise it
                // is 409 characters plus the VarPortion length, and GetRecord leaves it as is.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Parses in index order. For a 450-character string, the twelve fixed fields take
                // characters 0 to 408, and VarPortion receives the last 41.
                PrepGetField(value);
                for (short counter = 0; counter <= tFieldCount - 1; counter++)
                {
                    if (tFieldName(counter) != "VarPortion")
                    {
                        tSetFieldValue(counter, GetField(tFieldLength(counter)));
                    }
                    else if (tFieldName(counter) == "VarPortion")
                    {
                        // GetField(-1) takes the rest of the string. If the string ended at or
                        // before 409 characters, the cursor is already -1 and VarPortion is set to
                        // an empty string.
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

        public string ParentRefNum
        {
            get { return _parentRefNum; }
            set
            {
                if (value.Length > 30)
                    _parentRefNum = value.Substring(0, 30);

                else _parentRefNum = GetAutoTrimmedField(value, 30);
            }
        }

        public string ActiveYN
        {
            get { return _activeYN; }
            set
            {
                // One-character field. "Yes" is stored as "Y", and an empty string is stored as ""
                // or " " depending on AutoTrimFields.
                if (value.Length > 1)
                    _activeYN = value.Substring(0, 1);

                else _activeYN = GetAutoTrimmedField(value, 1);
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

        public string Filler
        {
            get { return _filler; }
            set
            {
                if (value.Length > 100)
                    _filler = value.Substring(0, 100);

                else _filler = GetAutoTrimmedField(value, 100);
            }
        }

        /// <summary>
        /// Unlike the other properties, it stores the value unchanged. Whatever is set here is
        /// appended to tRecBuffer as is.
        /// </summary>
        public string VarPortion
        {
            get { return _varPortion; }
            set { _varPortion = value; }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only sets the flag; the instance holds only strings and value types.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        /// <summary>
        /// VarPortion is index 12, and tRecBuffer recognises it by this exact name. Renaming it
        /// here would make it a padded fixed field.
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
                    return "ParentRefNum";
                case 3:
                    return "ActiveYN";
                case 4:
                    return "Title";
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
                    return "Filler";
                case 12:
                    return "VarPortion";
                default:
                    return string.Empty;
            }
        }

        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "RegBook":
                    return 0;
                case "RefNum":
                    return 1;
                case "ParentRefNum":
                    return 2;
                case "ActiveYN":
                    return 3;
                case "Title":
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
                case "Filler":
                    return 11;
                case "VarPortion":
                    return 12;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Zero-based offsets, each the running sum of earlier widths. VarPortion starts at 409,
        /// right after Filler (309 + 100). Parsing uses widths only, so these must be kept in step
        /// by hand.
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
                    return 70;
                case 4:
                    return 71;
                case 5:
                    return 271;
                case 6:
                    return 279;
                case 7:
                    return 283;
                case 8:
                    return 290;
                case 9:
                    return 298;
                case 10:
                    return 302;
                case 11:
                    return 309;
                case 12:
                    return 409;
                default:
                    return 0;
            }
        }

        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 10;
                case 1:
                    return 30;
                case 2:
                    return 30;
                case 3:
                    return 1;
                case 4:
                    return 200;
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
                    return 100;
                case 12:
                    // tRecBuffer never passes this width for VarPortion; both the build and the
                    // parse treat that field as running to the end.
                    return 15975;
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
                    return ParentRefNum;
                case 3:
                    return ActiveYN;
                case 4:
                    return Title;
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
                    return Filler;
                case 12:
                    return VarPortion;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Fixed fields go through their truncating setters; VarPortion is assigned raw. An index
        /// outside 0 to 12 matches no case and changes nothing.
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
                    ParentRefNum = fieldValue;
                    break;
                case 3:
                    ActiveYN = fieldValue;
                    break;
                case 4:
                    Title = fieldValue;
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
                    Filler = fieldValue;
                    break;
                case 12:
                    VarPortion = fieldValue;
                    break;
            }
        }

        public void tClearRec()
        {
            // The loop runs through index 13. That last pass matches no case in tSetFieldValue and
            // changes nothing. VarPortion becomes an empty string, while the fixed fields become
            // empty or space-filled depending on AutoTrimFields.
            for (short counter = 0; counter <= tFieldCount; counter++)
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
                    // Only the simple type names are compared. A null source, a different type, or
                    // an exception from the reflective read each assign an empty string, which
                    // empties every field including VarPortion.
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
        /// Applies only to fixed fields that already fit: it trims both ends, or right-pads to
        /// fieldLength.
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
        /// Starts at position 1; GetField subtracts 1 when calling Substring.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next fieldLength characters and advances the cursor. For Filler in a
        /// 409-character record, the cursor moves from 310 to 410, which is past the end, so it
        /// becomes -1. A slice that overruns the string, or a null record, is caught and yields an
        /// empty string.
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
                        if (_nextStartField > _recordToSplit.Length)
                            _nextStartField = -1;
                    }
                    else
                    {
                        // Used only for VarPortion: returns everything from the cursor to the end
                        // and closes the parse.
                        value = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                _nextStartField = -1;
                return string.Empty;
            }

            return value;
        }

        /// <summary>
        /// Pads a short buffer to 409 characters with spaces; a longer buffer, one that includes
        /// VarPortion, is returned unchanged.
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
