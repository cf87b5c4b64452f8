/*
 * Holds the eight fields of a fixed-width, 69-character text record and converts between that
 * record string and the individual fields. Each field property fits its value to the field's
 * width: it pads with spaces, or trims when AutoTrimFields is on, and cuts longer values down to
 * the width. Reading tRecBuffer joins the fields in index order, each padded to its width.
 * Assigning tRecBuffer walks a 1-based cursor through the string and feeds each slice back through
 * the property setters. The index-based members tFieldName, tFieldLength, tGetFieldValue and
 * tSetFieldValue share one numbering from 0 to 7, and the record loops rely on it.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable]
    public class FlNcicQgString : IDisposable, IZalveroCommonObject
    {
        #region Private Variables
        bool _disposed = false;

        //Private Variables to hold property values:
        bool _autoTrimFields = false;

        /// <summary>
        /// Equals the sum of the eight widths (4+9+11+10+10+23+1+1 = 69), so a record built from
        /// setter-clamped fields fills it exactly.
        /// </summary>
        private readonly short _fixedRecordLength = 69;
        /// <summary>
        /// The record loops run from 0 to this count minus one, so it must match the indices
        /// handled by the switch methods below.
        /// </summary>
        private readonly int _fieldCount = 8;

        private string _msgKey = String.Empty;
        private string _senderOri = String.Empty;
        private string _serialNumber = String.Empty;
        private string _ncicNumber = String.Empty;
        private string _fcicProcessNumber = String.Empty;
        private string _gunMake = String.Empty;
        private string _imageIndicator = String.Empty;
        private string _relatedSearchHit = String.Empty;

        /// <summary>
        /// String being split by GetField; PrepGetField sets it.
        /// </summary>
        private string _recordToSplit;
        /// <summary>
        /// 1-based position of the next character GetField reads; -1 means the record is used up or
        /// a read failed, and every later GetField call then returns an empty string.
        /// </summary>
        private short _nextStartField;
        /// <summary>
        /// Record being built by AddToRecord; PrepAddToRecord resets it to empty.
        /// </summary>
        private string _recordToBuild;
        #endregion

        #region Public Properties
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            // Reading and reassigning tRecBuffer sends every stored field through its setter again
            // under the new trim setting; turning trimming on changes a stored MsgKey of "AB  "
            // into "AB".
            set { _autoTrimFields = value; tRecBuffer = tRecBuffer; }
        }

        public string MsgKey
        {
            get { return _msgKey; }
            set
            {
                // A null value throws here because Length is read first. Values up to 4 characters
                // are padded or trimmed, while longer ones only keep their first 4 characters,
                // untrimmed, so " ABCDE" becomes " ABC" even with AutoTrimFields set.
                if (value.Length <= 4) _msgKey = GetAutoTrimmedField(value, 4);
                else _msgKey = value.Substring(0, 4); //4;
            }
        }
        public string SenderOri
        {
            get { return _senderOri; }
            set
            {
                if (value.Length <= 9) _senderOri = GetAutoTrimmedField(value, 9);
                else _senderOri = value.Substring(0, 9); //9;
            }
        }
        public string SerialNumber
        {
            get { return _serialNumber; }
            set
            {
                if (value.Length <= 11) _serialNumber = GetAutoTrimmedField(value, 11);
                else _serialNumber = value.Substring(0, 11); //11;
            }
        }
        public string NcicNumber
        {
            get { return _ncicNumber; }
            set
            {
                if (value.Length <= 10) _ncicNumber = GetAutoTrimmedField(value, 10);
                else _ncicNumber = value.Substring(0, 10); //10;
            }
        }
        public string FcicProcessNumber
        {
            get { return _fcicProcessNumber; }
            set
            {
                if (value.Length <= 10) _fcicProcessNumber = GetAutoTrimmedField(value, 10);
                else _fcicProcessNumber = value.Substring(0, 10); //10;
            }
        }
        public string GunMake
        {
            get { return _gunMake; }
            set
            {
                if (value.Length <= 23) _gunMake = GetAutoTrimmedField(value, 23);
                else _gunMake = value.Substring(0, 23); //23;
            }
        }
        public string ImageIndicator
        {
            get { return _imageIndicator; }
            set
            {
                if (value.Length <= 1) _imageIndicator = GetAutoTrimmedField(value, 1);
                else _imageIndicator = value.Substring(0, 1); //1;
            }
        }
        public string RelatedSearchHit
        {
            get { return _relatedSearchHit; }
            set
            {
                if (value.Length <= 1) _relatedSearchHit = GetAutoTrimmedField(value, 1);
                else _relatedSearchHit = value.Substring(0, 1); //1;
            }
        }
        #endregion

        public FlNcicQgString()
        {
        }

        #region Destructors
        /// <summary>
        /// Dispose only sets the _disposed flag, once; nothing else is released.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                this._disposed = true;
            }
        }
        #endregion

        #region QuaveVik.Zalvero.Common.Objects.IZalveroCommonObject Implementation
        public int tFieldCount => _fieldCount;

        public short tFixedRecLen => _fixedRecordLength;
        /// <summary>
        /// Any index outside 0 to 7 returns an empty string.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return "MsgKey";
                case 1: return "SenderOri";
                case 2: return "SerialNumber";
                case 3: return "NcicNumber";
                case 4: return "FcicProcessNumber";
                case 5: return "GunMake";
                case 6: return "ImageIndicator";
                case 7: return "RelatedSearchHit";
                default: return string.Empty;
            }
        }

        /// <summary>
        /// The match is exact and case-sensitive, and an unknown name gives -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "MsgKey": return 0;
                case "SenderOri": return 1;
                case "SerialNumber": return 2;
                case "NcicNumber": return 3;
                case "FcicProcessNumber": return 4;
                case "GunMake": return 5;
                case "ImageIndicator": return 6;
                case "RelatedSearchHit": return 7;
                default: return -1;
            }
        }

        /// <summary>
        /// Zero-based offsets, each the previous offset plus the previous width; SerialNumber sits
        /// at 4+9 = 13. An out-of-range index returns 0, the same as MsgKey.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 0;
                case 1: return 4;
                case 2: return 13;
                case 3: return 24;
                case 4: return 34;
                case 5: return 44;
                case 6: return 67;
                case 7: return 68;
                default: return 0;
            }
        }

        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 4;
                case 1: return 9;
                case 2: return 11;
                case 3: return 10;
                case 4: return 10;
                case 5: return 23;
                case 6: return 1;
                case 7: return 1;
                default: return 0;
            }
        }

        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return MsgKey;
                case 1: return SenderOri;
                case 2: return SerialNumber;
                case 3: return NcicNumber;
                case 4: return FcicProcessNumber;
                case 5: return GunMake;
                case 6: return ImageIndicator;
                case 7: return RelatedSearchHit;
                default: return string.Empty;
            }
        }

        /// <summary>
        /// Indices outside 0 to 7 are ignored without error. All others go through the property
        /// setters, so clamping and trimming apply.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0: MsgKey = fieldValue; break; //4
                case 1: SenderOri = fieldValue; break; //9
                case 2: SerialNumber = fieldValue; break; //11
                case 3: NcicNumber = fieldValue; break; //10
                case 4: FcicProcessNumber = fieldValue; break; //10
                case 5: GunMake = fieldValue; break; //23
                case 6: ImageIndicator = fieldValue; break; //1
                case 7: RelatedSearchHit = fieldValue; break; //1
            }
        }

        public string tRecBuffer
        {
            get
            {
                PrepAddToRecord();
                for (short i = 0; i <= (tFieldCount - 1); i++)
                {
                    // None of this class's field names is "VarPortion", so every field takes this
                    // branch: it is padded to its width and then appended unchanged (length -1).
                    if (tFieldName(i) != "VarPortion")
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    else if (tFieldName(i) == "VarPortion")
                        AddToRecord(tGetFieldValue(i), -1);
                }
                // GetRecord pads a shorter result out to 69 characters but never truncates a
                // longer one.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Splitting always restarts at position 1 of value.
                PrepGetField(value);
                for (short i = 0; i <= (tFieldCount - 1); i++)
                {
                    // A value too short for a field leaves that field and the rest empty: with 50
                    // characters the first five fields fill, but GunMake (offset 44, width 23)
                    // fails, so it and the last two get "".
                    if (tFieldName(i) != "VarPortion")
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    else if (tFieldName(i) == "VarPortion")
                        tSetFieldValue(i, GetField(-1));
                }
            }
        }

        /// <summary>
        /// Each field gets an empty string, which the setters store as spaces of the field's width,
        /// or as "" when AutoTrimFields is on.
        /// </summary>
        public void tClearRec()
        {
            for (short i = 0; i <= (tFieldCount - 1); i++)
            {
                tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        /// Copies another instance's record by reading its tRecBuffer through reflection. A null
        /// source, a different type name, or any exception during the copy clears this record
        /// instead, because assigning "" makes every GetField call return empty.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the simple type names are compared, not the namespaces.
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

        #region Private Methods
        /// <summary>
        /// Trim strips leading as well as trailing whitespace: for width 4, "  AB" stays "  AB"
        /// with trimming off and becomes "AB" with it on.
        /// </summary>
        string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields)
                return fieldValue.Trim();
            else
                return fieldValue.PadRight(fieldLength);
        }

        void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        void AddToRecord(string field, short fieldLength)
        {
            // A positive fieldLength pads the piece. tRecBuffer passes -1 and pads beforehand
            // instead.
            if (fieldLength > 0)
                _recordToBuild = _recordToBuild + field.PadRight(fieldLength);
            else
                _recordToBuild = _recordToBuild + field;
        }

        void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next fieldLength characters and advances the cursor; a length of zero or
        /// less takes the rest of the string. Starting at position 1 with length 4, it returns
        /// characters 0-3 and moves the cursor to 5.
        /// </summary>
        string GetField(short fieldLength)
        {
            var returnField = string.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        returnField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        // After the last field of a 69-character record the cursor reaches 70,
                        // which is past the end, so it becomes -1.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        returnField = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // An out-of-range slice or a null record ends up here; disabling the cursor makes
                // every remaining field come back empty as well.
                _nextStartField = -1;
                return string.Empty;
            }
            return returnField;
        }

        /// <summary>
        /// A record shorter than smallestLength is padded to it. A record of that length or longer,
        /// or a non-positive smallestLength, comes back unchanged.
        /// </summary>
        string GetRecord(short smallestLength)
        {
            string retVal;
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                    retVal = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                else
                    retVal = _recordToBuild;
            }
            else
            {
                retVal = _recordToBuild;
            }

            return retVal;
        }
        #endregion
    }
}
