/*
 * Holds one fixed-width record of five string fields and converts between the whole 33-character
 * string and those fields. Setting tRecBuffer slices the input by the widths in tFieldLength and
 * passes each slice through a property setter, which truncates it and then trims or pads it.
 * Reading tRecBuffer pads the stored values back to their widths and joins them in field order.
 * Field numbers 0 to 4 must agree across tFieldName, tFieldByName, tFieldStartPosition,
 * tFieldLength, tGetFieldValue, tSetFieldValue and the property widths.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable]
    public class FlNcicZrString : IDisposable, IZalveroCommonObject
    {
        #region Variable declarations

        private bool _disposed;
        private bool _autoTrimFields;
        private string _recordToSplit;
        /// <summary>
        /// 1-based read position in _recordToSplit; it becomes -1 once the record is used up or a
        /// read fails, and later reads then return empty strings.
        /// </summary>
        private Int16 _nextStartField;
        private string _recordToBuild;

        /// <summary>
        /// The sum of the widths 4 + 9 + 9 + 10 + 1; Purpose starts at 32 and ends the record at
        /// 33.
        /// </summary>
        const short _fixedRecordLength = 33;
        /// <summary>
        /// Field numbers 0 to 4 in every table, and the loop bound for parsing, building and
        /// tClearRec.
        /// </summary>
        const int _fieldCount = 5;
        string _msgKey = string.Empty;
        string _senderOri = string.Empty;
        string _fBINumber = string.Empty;
        string _stateIdNumber = string.Empty;
        string _purpose = string.Empty;

        #endregion

        #region Properties

        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            // The mode is set first, and then the record is rebuilt and re-parsed so the stored
            // values are trimmed or padded again. For example, StateIdNumber "123" becomes "123"
            // followed by seven spaces when the mode is switched off.
            set { _autoTrimFields = value; tRecBuffer = tRecBuffer; }
        }

        #endregion

        #region Public properties

        public int tFieldCount
        {
            get { return _fieldCount; }
        }

        public Int16 tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

        public string tRecBuffer
        {
            set
            {
                // Must precede the GetField calls, which read the cursor this sets.
                PrepGetField(value);
                for (short cmnCurField = 0;cmnCurField <= tFieldCount - 1;cmnCurField++)
                {
                    if (tFieldName(cmnCurField) != "VarPortion")
                    {
                        // A record shorter than 33 leaves empty the field that would run past its
                        // end, and every field after it. A 20-character input fills MsgKey and
                        // SenderOri (13 characters), but FBINumber needs offsets 13-21, so it and
                        // the rest come back empty.
                        tSetFieldValue(cmnCurField, GetField(tFieldLength(cmnCurField)));
                    }
                    else if (tFieldName(cmnCurField) == "VarPortion")
                    {
                        tSetFieldValue(cmnCurField, GetField(-1));
                    }
                }
            }
            get
            {
                string tmpRecBuffer = string.Empty;
                PrepAddToRecord();
                for (short cmnCurField = 0;cmnCurField <= tFieldCount - 1;cmnCurField++)
                {
                    if (tFieldName(cmnCurField) != "VarPortion")
                    {
                        // Each stored value is at most its width, so this padding yields exactly
                        // 33 characters.
                        AddToRecord(tGetFieldValue(cmnCurField).PadRight(tFieldLength(cmnCurField)), -1);
                    }
                    else if (tFieldName(cmnCurField) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(cmnCurField), -1);
                    }
                }
                return GetRecord(tFixedRecLen);
            }
        }

        public string MsgKey
        {
            set
            {
                // Longer values are cut to 4 characters without trimming; shorter ones are trimmed
                // or padded to 4 by GetAutoTrimmedField; a null value throws at value.Length.
                if (value.Length > 4)
                {
                    _msgKey = value.Substring(0, 4);
                }
                else
                {
                    _msgKey = GetAutoTrimmedField(value, 4);
                }
            }
            get { return _msgKey; }
        }

        public string SenderOri
        {
            set
            {
                if (value.Length > 9)
                {
                    _senderOri = value.Substring(0, 9);
                }
                else
                {
                    _senderOri = GetAutoTrimmedField(value, 9);
                }
            }
            get { return _senderOri; }
        }

        /// <summary>
        /// Field 2, offsets 13-21, 9 wide.
        /// </summary>
        public string FBINumber
        {
            set
            {
                if (value.Length > 9)
                {
                    _fBINumber = value.Substring(0, 9);
                }
                else
                {
                    _fBINumber = GetAutoTrimmedField(value, 9);
                }
            }
            get { return _fBINumber; }
        }

        /// <summary>
        /// Field 3, offsets 22-31, 10 wide.
        /// </summary>
        public string StateIdNumber
        {
            set
            {
                if (value.Length > 10)
                {
                    _stateIdNumber = value.Substring(0, 10);
                }
                else
                {
                    _stateIdNumber = GetAutoTrimmedField(value, 10);
                }
            }
            get { return _stateIdNumber; }
        }

        /// <summary>
        /// Field 4, the single character at offset 32. With AutoTrimFields on, a space is stored as
        /// an empty string, yet the built record still ends in a space.
        /// </summary>
        public string Purpose
        {
            set
            {
                if (value.Length > 1)
                {
                    _purpose = value.Substring(0, 1);
                }
                else
                {
                    _purpose = GetAutoTrimmedField(value, 1);
                }
            }
            get { return _purpose; }
        }

        #endregion

        #region Constructors
        public FlNcicZrString()
        {
        }
        #endregion

        #region Destructors and cleanup code

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        void Dispose(bool disposing)
        {
            // Only sets the flag; no resources are held, and no other member checks it.
            if (! _disposed)
            {
                _disposed = true; 
            }
        }
        #endregion

        #region Interface layer
        #region Internal use functions

        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "MsgKey";
                case 1:
                    return "SenderOri";
                case 2:
                    return "FBINumber";
                case 3:
                    return "StateIdNumber";
                case 4:
                    return "Purpose";
            }
            return string.Empty;
        }
        /// <summary>
        /// Case-sensitive exact match; an unknown name returns -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "MsgKey":
                    return 0;
                case "SenderOri":
                    return 1;
                case "FBINumber":
                    return 2;
                case "StateIdNumber":
                    return 3;
                case "Purpose":
                    return 4;
            }
            return -1;
        }
        /// <summary>
        /// Zero-based offsets, each the previous offset plus its width (13 + 9 = 22). GetField
        /// reads only widths and order, not this table; an unknown number returns 0.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 4;
                case 2:
                    return 13;
                case 3:
                    return 22;
                case 4:
                    return 32;
            }
            return 0;
        }
        /// <summary>
        /// These widths drive both parsing and building and must match the limits in the property
        /// setters; an unknown number returns 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 4;
                case 1:
                    return 9;
                case 2:
                    return 9;
                case 3:
                    return 10;
                case 4:
                    return 1;
            }
            return 0;
        }
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return MsgKey;
                case 1:
                    return SenderOri;
                case 2:
                    return FBINumber;
                case 3:
                    return StateIdNumber;
                case 4:
                    return Purpose;
            }
            return string.Empty;
        }
        public void tSetFieldValue(short fieldNumber,string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    MsgKey = fieldValue;
                    break;
                case 1:
                    SenderOri = fieldValue;
                    break;
                case 2:
                    FBINumber = fieldValue;
                    break;
                case 3:
                    StateIdNumber = fieldValue;
                    break;
                case 4:
                    Purpose = fieldValue;
                    break;
            }
        }
        /// <summary>
        /// With AutoTrimFields off, every field becomes spaces of its width; tRecBuffer then yields
        /// 33 spaces in either mode.
        /// </summary>
        public void tClearRec()
        {
            for (short cmnCurField = 0;cmnCurField <= tFieldCount - 1;cmnCurField++)
            {
                tSetFieldValue(cmnCurField, string.Empty);
            }
        }
        /// <summary>
        /// Copies through the source's built string, so the source's trim mode is not carried over.
        /// A null source, a differently named type or a failing read parses an empty string and so
        /// clears every field.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the simple type name is compared; a same-named type from another
                    // namespace makes GetValue throw, and the catch clears the record.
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

        #endregion
        #endregion

        #region String build/parse helpers

        string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields)
            {
                return fieldValue.Trim();
            }
            else
            {
                return fieldValue.PadRight(fieldLength);
            }
        }

        void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        void AddToRecord(string field, short fieldLength)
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

        void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Example: after MsgKey and SenderOri the cursor is 14, so FBINumber is Substring(13, 9),
        /// and the cursor moves to 23.
        /// </summary>
        string GetField(short fieldLength)
        {
            string tmpField = string.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        tmpField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField += fieldLength;
                        // An input of exactly 33 characters ends with the cursor at 34, which
                        // marks the record exhausted; characters past 33 are never read.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        tmpField = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                _nextStartField = -1;
                return string.Empty;
            }
            return tmpField;
        }

        /// <summary>
        /// The five fields total 33 characters, so the build is returned as it is; the padding here
        /// matters only for a shorter build.
        /// </summary>
        string GetRecord(short smallestLength)
        {
            string tmpRecord = string.Empty;

            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    tmpRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    tmpRecord = _recordToBuild;
                }
            }
            else
            {
                tmpRecord = _recordToBuild;
            }
            return tmpRecord;
        }
        #endregion
    }
}
