/*
 * Maps one 170-character fixed-width record onto nine string properties, each held at a set width,
 * and back again. The property setters cap every value at its width and then trim it or right-pad
 * it, depending on AutoTrimFields. Reading tRecBuffer pads each field and joins them in
 * field-number order. Writing tRecBuffer walks the same order, cuts consecutive slices off the
 * incoming string and passes each one to tSetFieldValue. The name, width, offset, getter and
 * setter tables all share field numbers 0 to 8, so they must be changed together when a field is
 * added or resized.
 */
namespace QuaveVik.Zalvero.Common.Objects
{
    #region Imports ...
    using System;
    using Enumerations;
    #endregion

    [Serializable]
    public class XAIDDef : IDisposable, IZalveroCommonObject
    {
        #region Class Level Declarations ...
        /// <summary>
        /// Set once by Dispose; no other state is released.
        /// </summary>
        private bool _disposed;
        /// <summary>
        /// When true, setters store values trimmed at both ends. When false, a value no wider than
        /// its field is right-padded to the field width, so XAID "AB" is stored as AB followed by
        /// 18 spaces.
        /// </summary>
        private bool _autoTrimFields;
        /// <summary>
        /// Equals the sum of the nine field widths: 20+75+20+1+8+4+7+1+34 = 170. GetRecord pads a
        /// shorter built record up to this length.
        /// </summary>
        private readonly short _fixedRecordLength = 170;
        /// <summary>
        /// Loops over fields run from 0 through _fieldCount - 1, so this must match the number of
        /// cases in the field tables.
        /// </summary>
        private readonly int _fieldCount = 9;
        private String _xAID = String.Empty;
        private String _xAIDDesc = String.Empty;
        private String _origSwitchID = String.Empty;
        private String _activeAI = String.Empty;
        private String _modifiedDate = String.Empty;
        private String _modifiedTime = String.Empty;
        private String _modifiedID = String.Empty;
        private String _thirdPartyXAYN = String.Empty;
        private String _filler = String.Empty;
        #endregion

        #region Interface Implementation(s) ...

        #region IZalveroCommonObject
        public bool AutoTrimFields
        {
            get { return _autoTrimFields; }
            set
            {
                _autoTrimFields = value;
                // Builds the record and parses it back so every stored field runs through its
                // setter again under the new mode, which is why the flag is set first. Example:
                // XAID stored as "AB" plus 18 spaces is stored as "AB" once trimming is switched
                // on, and padded again once it is switched off.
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
                var record = String.Empty;
                PrepAddToRecord();
                // Fields are written in field-number order with no separators, so each field's
                // position comes only from the running sum of the widths before it.
                for (short xx = 0; xx <= tFieldCount - 1; xx++)
                {
                    if (tFieldName(xx) != "VarPortion")
                    {
                        // Padding here keeps each slot at full width even when trimmed values are
                        // stored. The -1 tells AddToRecord to append the text without padding it
                        // again.
                        AddToRecord(tGetFieldValue(xx).PadRight(tFieldLength(xx)), -1);
                    }
                    else if (tFieldName(xx) == "VarPortion")
                    {
                        AddToRecord(tGetFieldValue(xx), -1);
                    }
                }
                // The setters cut longer values, so each field is at most its width and the joined
                // string is normally already 170 characters.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Parsing is positional: each GetField call takes the next slice, so this loop
                // must visit fields in the same order as the getter above.
                PrepGetField(value);
                for (short xx = 0; xx <= tFieldCount - 1; xx++)
                {
                    if (tFieldName(xx) != "VarPortion")
                    {
                        // If the input is too short for this field, GetField returns an empty
                        // string for it and for every field after it. Example: a 100-character
                        // input fills XAID and XAIDDesc (characters 1 to 95). OrigSwitchID needs
                        // characters 96 to 115, so it and every later field come back empty.
                        tSetFieldValue(xx, GetField(tFieldLength(xx)));
                    }
                    else if (tFieldName(xx) == "VarPortion")
                    {
                        tSetFieldValue(xx, GetField(-1));
                    }
                }
            }
        }
        #endregion

        #region IXAIDDef
        public string XAID
        {
            get { return _xAID; }
            set
            {
                // value.Length is read first, so a null value throws here. A value of up to 20
                // characters goes through GetAutoTrimmedField. A longer value keeps its first 20
                // characters as they are, untrimmed even when AutoTrimFields is true.
                if (value.Length <= 20)
                {
                    _xAID = GetAutoTrimmedField(value, 20);
                }
                else
                {
                    _xAID = value.Substring(0, 20);
                }
            }
        }

        public string XAIDDesc
        {
            get { return _xAIDDesc; }
            set
            {
                if (value.Length <= 75)
                {
                    _xAIDDesc = GetAutoTrimmedField(value, 75);
                }
                else
                {
                    _xAIDDesc = value.Substring(0, 75);
                }
            }
        }

        public string OrigSwitchID
        {
            get { return _origSwitchID; }
            set
            {
                if (value.Length <= 20)
                {
                    _origSwitchID = GetAutoTrimmedField(value, 20);
                }
                else
                {
                    _origSwitchID = value.Substring(0, 20);
                }
            }
        }

        public string ActiveAI
        {
            get { return _activeAI; }
            set
            {
                // A one-character field: with trimming off, an empty value becomes a single space,
                // and a longer value keeps only its first character.
                if (value.Length <= 1)
                {
                    _activeAI = GetAutoTrimmedField(value, 1);
                }
                else
                {
                    _activeAI = value.Substring(0, 1);
                }
            }
        }

        public string ModifiedDate
        {
            get { return _modifiedDate; }
            set
            {
                if (value.Length <= 8)
                {
                    _modifiedDate = GetAutoTrimmedField(value, 8);
                }
                else
                {
                    _modifiedDate = value.Substring(0, 8);
                }
            }
        }

        public string ModifiedTime
        {
            get { return _modifiedTime; }
            set
            {
                if (value.Length <= 4)
                {
                    _modifiedTime = GetAutoTrimmedField(value, 4);
                }
                else
                {
                    _modifiedTime = value.Substring(0, 4);
                }
            }
        }

        public string ModifiedID
        {
            get { return _modifiedID; }
            set
            {
                if (value.Length <= 7)
                {
                    _modifiedID = GetAutoTrimmedField(value, 7);
                }
                else
                {
                    _modifiedID = value.Substring(0, 7);
                }
            }
        }

        public string ThirdPartyXAYN
        {
            get { return _thirdPartyXAYN; }
            set
            {
                if (value.Length <= 1)
                {
                    _thirdPartyXAYN = GetAutoTrimmedField(value, 1);
                }
                else
                {
                    _thirdPartyXAYN = value.Substring(0, 1);
                }
            }
        }

        public string Filler
        {
            get { return _filler; }
            set
            {
                // Filler is stored and rebuilt like any other field, so characters 137 to 170 of a
                // parsed record keep whatever text they held.
                if (value.Length <= 34)
                {
                    _filler = GetAutoTrimmedField(value, 34);
                }
                else
                {
                    _filler = value.Substring(0, 34);
                }
            }
        }
        #endregion

        #endregion

        #region Constructor(s) ...
        /// <summary>
        /// Every field starts as an empty, unpadded string. Until values are set, tRecBuffer pads
        /// each field to its width and returns 170 spaces.
        /// </summary>
        public XAIDDef() { }
        #endregion
        
        #region Destructor(s) ...
        // Implement IDisposable
        // - Follow the Microsoft guidelines at http://msdn.microsoft.com/en-us/library/b1yfkh5e(v=VS.100).aspx
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The first call sets the flag and later calls find it already set. The disposing argument
        /// does not change what happens.
        /// </summary>
        private void Dispose(Boolean disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }
        #endregion

        #region Method(s) ...

        #region IZalveroCommonObject

        /// <summary>
        /// Returns an empty string for any number outside 0 to 8.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return "XAID";
                case 1:
                    return "XAIDDesc";
                case 2:
                    return "OrigSwitchID";
                case 3:
                    return "ActiveAI";
                case 4:
                    return "ModifiedDate";
                case 5:
                    return "ModifiedTime";
                case 6:
                    return "ModifiedID";
                case 7:
                    return "ThirdPartyXAYN";
                case 8:
                    return "Filler";
                default:
                    return String.Empty;
            }
        }

        /// <summary>
        /// Reverses tFieldName. Matching is exact and case-sensitive, and an unknown name returns
        /// -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "XAID":
                    return 0;
                case "XAIDDesc":
                    return 1;
                case "OrigSwitchID":
                    return 2;
                case "ActiveAI":
                    return 3;
                case "ModifiedDate":
                    return 4;
                case "ModifiedTime":
                    return 5;
                case "ModifiedID":
                    return 6;
                case "ThirdPartyXAYN":
                    return 7;
                case "Filler":
                    return 8;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Each zero-based offset is the running total of the widths before that field; for
        /// example, field 2 starts at 20 + 75 = 95. The buffer code does not read these offsets,
        /// because it relies on field order and tFieldLength. Out-of-range numbers return 0, the
        /// same value as field 0.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 0;
                case 1:
                    return 20;
                case 2:
                    return 95;
                case 3:
                    return 115;
                case 4:
                    return 116;
                case 5:
                    return 124;
                case 6:
                    return 128;
                case 7:
                    return 135;
                case 8:
                    return 136;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// These widths control both the padding when a record is built and the slicing when one is
        /// parsed. Out-of-range numbers return 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return 20;
                case 1:
                    return 75;
                case 2:
                    return 20;
                case 3:
                    return 1;
                case 4:
                    return 8;
                case 5:
                    return 4;
                case 6:
                    return 7;
                case 7:
                    return 1;
                case 8:
                    return 34;
                default:
                    return 0;
            }
        }

        public String tGetFieldValue(Int16 fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0:
                    return XAID;
                case 1:
                    return XAIDDesc;
                case 2:
                    return OrigSwitchID;
                case 3:
                    return ActiveAI;
                case 4:
                    return ModifiedDate;
                case 5:
                    return ModifiedTime;
                case 6:
                    return ModifiedID;
                case 7:
                    return ThirdPartyXAYN;
                case 8:
                    return Filler;
                default:
                    return String.Empty;
            }
        }

        /// <summary>
        /// Goes through the property setters, so each value is capped and then trimmed or padded.
        /// Numbers outside 0 to 8 are ignored.
        /// </summary>
        public void tSetFieldValue(Int16 fieldNumber, String fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    XAID = fieldValue;
                    break;
                case 1:
                    XAIDDesc = fieldValue;
                    break;
                case 2:
                    OrigSwitchID = fieldValue;
                    break;
                case 3:
                    ActiveAI = fieldValue;
                    break;
                case 4:
                    ModifiedDate = fieldValue;
                    break;
                case 5:
                    ModifiedTime = fieldValue;
                    break;
                case 6:
                    ModifiedID = fieldValue;
                    break;
                case 7:
                    ThirdPartyXAYN = fieldValue;
                    break;
                case 8:
                    Filler = fieldValue;
                    break;
            }
        }

        public void tClearRec()
        {
            for (short xx = 0; xx <= tFieldCount - 1; xx++)
            {
                // With AutoTrimFields off, the empty value is padded, so each field becomes blanks
                // of its width (XAID becomes 20 spaces) rather than an empty string.
                tSetFieldValue(xx, String.Empty);
            }
        }
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
                    // Only the simple type name is compared. The buffer is then read through this
                    // type's tRecBuffer property by reflection, and any exception from that read
                    // is caught below.
                    if (sourceRecObj.GetType().Name == GetType().Name)
                    {
                        tRecBuffer = (string) GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null);
                    }
                    else
                    {
                        tRecBuffer = String.Empty;
                    }
                }
                else
                {
                    // A null source, a differently named source or a failed read all parse an
                    // empty buffer. Every slice then fails, so every field is set to empty.
                    tRecBuffer = String.Empty;
                }
            }
            catch
            {
                tRecBuffer = String.Empty;
            }
        }
        #endregion

        #region Private Methos(s) ...
        /// <summary>
        /// Callers pass only values no longer than fieldLength, so the padded result is exactly
        /// fieldLength characters long.
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
        {
            return _autoTrimFields ? fieldValue.Trim() : fieldValue.PadRight(fieldLength);
        }

        #region ZalveroRec Splitter/Builder Helpers
        #region Declarations ...
        private string _recordToSplit;
        /// <summary>
        /// One-based position of the next slice. A value of -1 means the record is used up or a
        /// slice failed, and from then on GetField returns empty strings.
        /// </summary>
        private short _nextStartField;
        private string _recordToBuild;
        #endregion

        /// <summary>
        /// Must run before the AddToRecord calls, because _recordToBuild keeps its content between
        /// reads of tRecBuffer.
        /// </summary>
        private void PrepAddToRecord()
        {
            _recordToBuild = String.Empty;
        }

        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
            {
                // A positive length pads the field. The tRecBuffer getter always passes -1 because
                // it pads beforehand.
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
            // Starts at 1 because GetField treats positions as one-based and subtracts 1 before
            // calling Substring.
            _nextStartField = 1;
        }

        private string GetField(short fieldLength)
        {
            var returnVal = String.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Substring throws when fewer than fieldLength characters remain; the
                        // catch below turns that into an empty result.
                        returnVal = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        // Example: in a 170-character record, Filler starts at 137, and 137 + 34 =
                        // 171 > 170, so the position becomes -1.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // A zero or negative length takes the remainder of the record and ends
                        // parsing.
                        returnVal = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // The failure is not reported to the caller; it only stops further slicing.
                _nextStartField = -1;
                return String.Empty;
            }
            return returnVal;
        }

        private string GetRecord(short smallestLength)
        {
            // guarantee a minimum length fields
            // Useful for XACorr records like Warrants Responses that need to 
            // force minimum lengths for the Non-Searchable field names/lengths.

            var returnVal = String.Empty;

            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    // Example: a 150-character built record gets 20 spaces added to reach 170. A
                    // record that is already 170 characters or longer is returned unchanged and
                    // never cut.
                    returnVal = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    returnVal = _recordToBuild;
                }
            }
            else
            {
                returnVal = _recordToBuild;
            }
            return returnVal;
        }
        #endregion
        #endregion
        #endregion
    }
}
