/*
 * Holds eleven message settings as strings and converts them to and from one fixed-width
 * 140-character text record. Each field has a fixed index, width and order, given by the parallel
 * switch methods, and every property setter either cuts its value to that width or pads or trims
 * it, depending on AutoTrimFields. Reading tRecBuffer pads each value and joins them in the shared
 * _recordToBuild buffer. Writing tRecBuffer walks the text with the cursor kept in _recordToSplit
 * and _nextStartField, and feeds each slice back through the property setters. tClone and the
 * AutoTrimFields setter both work by a round trip through tRecBuffer, and tClearRec goes through
 * the same setters.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Marked serializable, so every instance field, including the scratch state used while
    /// building and parsing records, is part of a serialized copy.
    /// </summary>
    [Serializable]
    public class SettingsMsgAdvancedMsgString : IDisposable, IZalveroCommonObject
    {
        /// <summary>
        /// 140 is the sum of the eleven widths in tFieldLength (1+1+5+5+5+8+8+1+100+1+5). GetRecord
        /// pads a shorter built record up to this length.
        /// </summary>
        private short _fixedRecordLength = 140;
        /// <summary>
        /// When false, the setters pad short values with spaces to their field width. When true,
        /// they trim both ends instead.
        /// </summary>
        private bool _autoTrimFields = false;

        /// <summary>
        /// Upper bound for every field loop. Indexes 0 to 10 must each have a matching case in all
        /// the switch methods, or the record layout breaks.
        /// </summary>
        private int _fieldCount = 11;

        /// <summary>
        /// Backing values start as empty strings, not padded ones, so a new instance returns empty
        /// strings from its properties until a setter or tRecBuffer fills them.
        /// </summary>
        private string _useCompressionYN = String.Empty;
        private string _useEncryptionYN = String.Empty;
        private string _startDelimiter = String.Empty;
        private string _endDelimiter = String.Empty;
        private string _fieldDelimiter = String.Empty;
        private string _imageSizeToGrayScale = String.Empty;
        private string _maxMessageSize = String.Empty;
        private string _encryptionType = String.Empty;
        private string _passPhrase = String.Empty;
        private string _imageUseGrayScaleYN = String.Empty;
        private string _imageSaveQuality = String.Empty;

        public SettingsMsgAdvancedMsgString()
        {

        }

        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                // The flag is set before the round trip below, so the re-parse applies the new
                // mode. For example, a PassPhrase "abc" stored as 100 padded characters becomes
                // "abc" when the flag is switched on, and becomes 100 characters again when it is
                // switched off.
                _autoTrimFields = value;

                // invoke the setter to update all the field properties to use this setting.
                tRecBuffer = tRecBuffer;
            }

        }
        /// <summary>
        /// Set by Dispose(bool) to record that disposal happened. The other fields are plain
        /// strings and numbers, with nothing to release.
        /// </summary>
        private bool _disposed;

        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        // Dispose(bool disposing) executes in two distinct scenarios.
        // If disposing equals true, the method has been called directly
        // or indirectly by a user's code. Managed and unmanaged resources
        // can be disposed.
        // If disposing equals false, the method has been called by the
        // runtime from inside the finalizer and you should not reference
        // other objects. Only unmanaged resources can be disposed.
        private void Dispose(bool disposing)
        {
            // Check to see if Dispose has already been called.
            if (!(_disposed))
            {
                // Note disposing has been done.
                _disposed = true;
            }
        }

        /// <summary>
        /// Maps an index to its property name, in the same order as tFieldByName, tFieldLength and
        /// tGetFieldValue. Any index outside 0 to 10 gives an empty string.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "UseCompressionYN";
                case 1:
                    return "UseEncryptionYN";
                case 2:
                    return "StartDelimiter";
                case 3:
                    return "EndDelimiter";
                case 4:
                    return "FieldDelimiter";
                case 5:
                    return "ImageSizeToGrayScale";
                case 6:
                    return "MaxMessageSize";
                case 7:
                    return "EncryptionType";
                case 8:
                    return "PassPhrase";
                case 9:
                    return "ImageUseGrayScaleYN";
                case 10:
                    return "ImageSaveQuality";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Inverse of tFieldName. The match is exact and case-sensitive, and an unknown name
        /// returns -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {

            switch (fieldName)
            {
                case "UseCompressionYN":
                    return 0;
                case "UseEncryptionYN":
                    return 1;
                case "StartDelimiter":
                    return 2;
                case "EndDelimiter":
                    return 3;
                case "FieldDelimiter":
                    return 4;
                case "ImageSizeToGrayScale":
                    return 5;
                case "MaxMessageSize":
                    return 6;
                case "EncryptionType":
                    return 7;
                case "PassPhrase":
                    return 8;
                case "ImageUseGrayScaleYN":
                    return 9;
                case "ImageSaveQuality":
                    return 10;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Zero-based offsets, each the running total of the earlier widths. For example,
        /// PassPhrase (index 8) starts at 34 = 1+1+5+5+5+8+8+1 and ends just before 134. An unknown
        /// index gives 0, the same as field 0.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 1;
                case 2:
                    return 2;
                case 3:
                    return 7;
                case 4:
                    return 12;
                case 5:
                    return 17;
                case 6:
                    return 25;
                case 7:
                    return 33;
                case 8:
                    return 34;
                case 9:
                    return 134;
                case 10:
                    return 135;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// tRecBuffer uses these widths in index order, both to pad when building and to slice when
        /// parsing, so changing one width shifts every later field. An unknown index gives 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 1;
                case 1:
                    return 1;
                case 2:
                    return 5;
                case 3:
                    return 5;
                case 4:
                    return 5;
                case 5:
                    return 8;
                case 6:
                    return 8;
                case 7:
                    return 1;
                case 8:
                    return 100;
                case 9:
                    return 1;
                case 10:
                    return 5;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Returns the stored value through its getter. The value is padded or trimmed according to
        /// the AutoTrimFields mode in force when it was last set.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return UseCompressionYN;
                case 1:
                    return UseEncryptionYN;
                case 2:
                    return StartDelimiter;
                case 3:
                    return EndDelimiter;
                case 4:
                    return FieldDelimiter;
                case 5:
                    return ImageSizeToGrayScale;
                case 6:
                    return MaxMessageSize;
                case 7:
                    return EncryptionType;
                case 8:
                    return PassPhrase;
                case 9:
                    return ImageUseGrayScaleYN;
                case 10:
                    return ImageSaveQuality;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Routes through the property setters, so each value gets cut, padded or trimmed to its
        /// width. An out-of-range index is ignored. The value must not be null, because every
        /// setter reads value.Length first.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    UseCompressionYN = fieldValue;
                    break;
                case 1:
                    UseEncryptionYN = fieldValue;
                    break;
                case 2:
                    StartDelimiter = fieldValue;
                    break;
                case 3:
                    EndDelimiter = fieldValue;
                    break;
                case 4:
                    FieldDelimiter = fieldValue;
                    break;
                case 5:
                    ImageSizeToGrayScale = fieldValue;
                    break;
                case 6:
                    MaxMessageSize = fieldValue;
                    break;
                case 7:
                    EncryptionType = fieldValue;
                    break;
                case 8:
                    PassPhrase = fieldValue;
                    break;
                case 9:
                    ImageUseGrayScaleYN = fieldValue;
                    break;
                case 10:
                    ImageSaveQuality = fieldValue;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Sets every field to empty through the setters. With AutoTrimFields off, each field
        /// becomes spaces of its own width; with it on, each becomes an empty string.
        /// </summary>
        public void tClearRec()
        {
            for (int i = 0; i <= tFieldCount - 1; i++)
            {
                tSetFieldValue((short)i, string.Empty);
            }
        }

        /// <summary>
        /// Copies by reading the source's tRecBuffer through reflection and parsing it here, so the
        /// copy is normalized to this instance's AutoTrimFields mode. Types are compared only by
        /// their simple Name, not by namespace.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if ((sourceRecObj != null))
                {
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        tRecBuffer = (string)this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        // A different type name, a null source, or any failure in the reflection
                        // or cast assigns an empty record. That leaves every field empty
                        // (blank-padded or trimmed) instead of keeping the old values.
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
        /// Scratch state shared by the private build and parse helpers. Because it lives on the
        /// instance, one build or parse must finish before another starts on the same object.
        /// </summary>
        private string _recordToSplit = null;
        /// <summary>
        /// One-based read cursor into _recordToSplit. A value of -1 marks the record as exhausted,
        /// and later GetField calls then return empty.
        /// </summary>
        private short _nextStartField;
        private string _recordToBuild = null;

        /// <summary>
        /// The setters call this only for values no longer than the field. For example, " ab" in a
        /// 5-character field becomes " ab  " when the flag is off and "ab" when it is on.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            if (_autoTrimFields) return fieldValue.Trim();
            else return fieldValue.PadRight(fieldLength);
        }

        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        /// <summary>
        /// A width of zero or less appends the text unchanged. tRecBuffer pads each value itself
        /// and passes -1.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
                _recordToBuild = _recordToBuild + field.PadRight(fieldLength);
            else
                _recordToBuild = _recordToBuild + field;
        }

        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            // Starts at 1 because GetField subtracts 1 to get the Substring index.
            _nextStartField = 1;
        }
        private string GetField(short fieldLength)
        {
            string returnField = string.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // If fewer than fieldLength characters remain, Substring throws and the
                        // catch returns empty. For example, a 10-character record gives field 3
                        // (index 7, width 5) nothing, even though 3 characters remain.
                        returnField = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        // Once the cursor passes the end, later fields read as empty without
                        // throwing. For example, a 12-character record fills fields 0 to 3, the
                        // cursor reaches 13, and fields 4 to 10 get empty.
                        if (_nextStartField > _recordToSplit.Length) _nextStartField = -1;
                    }
                    else
                    {
                        // A non-positive width takes the rest of the record from the cursor and
                        // ends the walk.
                        returnField = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // On failure the cursor also goes to -1, so no later field reads from a misaligned
                // position. A null record lands here too.
                _nextStartField = -1;
                return string.Empty;
            }

            return returnField;
        }

        public int tFieldCount
        {
            get { return _fieldCount; }
        }
        public string tRecBuffer
        {
            get
            {
                PrepAddToRecord();
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    // Each value is padded to its slot width before it is appended, so fields line
                    // up even when AutoTrimFields has stored them trimmed.
                    if (tFieldName(i) != "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(i), -1);
                    }
                }

                // Each value set through the setters is at most its slot width and is padded to
                // exactly that width, so the joined text is 140 characters. GetRecord only pads
                // when the text is shorter.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Fields are read in index order with the same widths the getter uses, so text
                // produced by the getter parses back into the same padded or trimmed values.
                PrepGetField(value);
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (tFieldName(i) != "VarPortion")
                    {
                        // Each slice passes through tSetFieldValue, so the current AutoTrimFields
                        // mode is applied to it.
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        tSetFieldValue(i, GetField(-1));
                    }

                }
            }
        }
        public short tFixedRecLen
        {
            get { return _fixedRecordLength; }
        }

        public string UseCompressionYN
        {
            get { return _useCompressionYN; }
            set
            {
                // Longer input is cut to its first character and kept as is, even when
                // AutoTrimFields is on. Shorter input is padded or trimmed. The setters below
                // follow the same rule with their own widths of 5, 8 and 100.
                if (value.Length > 1)
                    _useCompressionYN = value.Substring(0, 1);
                else
                    _useCompressionYN = GetAutoTrimmedField(value, 1);
            }

        }

        public string UseEncryptionYN
        {
            get { return _useEncryptionYN; }
            set
            {
                if (value.Length > 1)
                    _useEncryptionYN = value.Substring(0, 1);
                else
                    _useEncryptionYN = GetAutoTrimmedField(value, 1);
            }

        }

        public string StartDelimiter
        {
            get { return _startDelimiter; }
            set
            {
                if (value.Length > 5)
                    _startDelimiter = value.Substring(0, 5);
                else
                    _startDelimiter = GetAutoTrimmedField(value, 5);
            }

        }

        public string EndDelimiter
        {
            get { return _endDelimiter; }
            set
            {
                if (value.Length > 5)
                    _endDelimiter = value.Substring(0, 5);
                else
                    _endDelimiter = GetAutoTrimmedField(value, 5);
            }

        }

        public string FieldDelimiter
        {
            get { return _fieldDelimiter; }
            set
            {
                if (value.Length > 5)
                    _fieldDelimiter = value.Substring(0, 5);
                else
                    _fieldDelimiter = GetAutoTrimmedField(value, 5);
            }

        }

        public string ImageSizeToGrayScale
        {
            get { return _imageSizeToGrayScale; }
            set
            {
                if (value.Length > 8)
                    _imageSizeToGrayScale = value.Substring(0, 8);
                else
                    _imageSizeToGrayScale = GetAutoTrimmedField(value, 8);
            }

        }

        public string MaxMessageSize
        {
            get { return _maxMessageSize; }
            set
            {
                if (value.Length > 8)
                    _maxMessageSize = value.Substring(0, 8);
                else
                    _maxMessageSize = GetAutoTrimmedField(value, 8);
            }

        }

        public string EncryptionType
        {
            get { return _encryptionType; }
            set
            {
                if (value.Length > 1)
                    _encryptionType = value.Substring(0, 1);
                else
                    _encryptionType = GetAutoTrimmedField(value, 1);
            }

        }

        public string PassPhrase
        {
            get { return _passPhrase; }
            set
            {
                if (value.Length > 100)
                    _passPhrase = value.Substring(0, 100);
                else
                    _passPhrase = GetAutoTrimmedField(value, 100);
            }

        }

        public string ImageUseGrayScaleYN
        {
            get { return _imageUseGrayScaleYN; }
            set
            {
                if (value.Length > 1)
                    _imageUseGrayScaleYN = value.Substring(0, 1);
                else
                    _imageUseGrayScaleYN = GetAutoTrimmedField(value, 1);
            }

        }

        public string ImageSaveQuality
        {
            get { return _imageSaveQuality; }
            set
            {
                if (value.Length > 5)
                    _imageSaveQuality = value.Substring(0, 5);
                else
                    _imageSaveQuality = GetAutoTrimmedField(value, 5);
            }

        }

        /// <summary>
        /// Pads a shorter built record with spaces to exactly smallestLength. A record that is
        /// already that long or longer, or a non-positive length, comes back unchanged, so nothing
        /// is cut.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string returnRecord = string.Empty;
            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    // The Substring takes the whole string here, since PadRight has already
                    // produced exactly smallestLength characters.
                    returnRecord = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    returnRecord = _recordToBuild;
                }

            }
            else
            {
                returnRecord = _recordToBuild;
            }

            return returnRecord;
        }
    }
}
