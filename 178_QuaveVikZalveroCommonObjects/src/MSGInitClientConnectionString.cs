/*
 * Stores one fixed-width, 42-character text record of seven fields, and converts between that
 * string and per-field properties. The field setters cap each value at its width, then trim it or
 * right-pad it with spaces according to AutoTrimFields. Reading tRecBuffer concatenates the padded
 * fields in index order using the tFieldName, tFieldLength and tGetFieldValue tables. Writing
 * tRecBuffer slices the input in the same order with a shared cursor and stores each slice through
 * tSetFieldValue. Unlike records with a tail, this record has no field named VarPortion.
 */
using System;

using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Field values live only in the properties. tRecBuffer is rebuilt from them on every read.
    /// </summary>
    [Serializable]
    public class MSGInitClientConnectionString : IDisposable, IZalveroCommonObject
    {
        #region Private Variables
        private bool _disposed;
        /// <summary>
        /// The seven widths in tFieldLength, 1 + 7 + 7 + 7 + 5 + 5 + 10, add up to exactly 42.
        /// </summary>
        private short _fixedRecordLength = 42;
        /// <summary>
        /// The tRecBuffer loops visit indices 0 to 6. The switch tables must cover the same range.
        /// </summary>
        private int _fieldCount = 7;
        /// <summary>
        /// When false (the default), short values are stored right-padded to their width. When
        /// true, they are stored trimmed.
        /// </summary>
        private bool _autoTrimFields;
        private string _iccConnectType = String.Empty;
        private string _iccPerID1 = String.Empty;
        private string _iccPerID2 = String.Empty;
        private string _iccUnitID = String.Empty;
        private string _iccRMSIPDataPort = String.Empty;
        private string _iccMPSIPDataPort = String.Empty;
        private string _iccMobileVersion = String.Empty;
        #endregion
        #region Properties
        /// <summary>
        /// Turning the mode on or off also rewrites the values already stored.
        /// </summary>
        public bool AutoTrimFields
        {
            get
            {
                return _autoTrimFields;
            }
            set
            {
                _autoTrimFields = value;
                // The round trip through tRecBuffer makes every field pass through its setter
                // again under the new mode. For example, iccUnitID held as "U1" plus five spaces
                // becomes "U1" once the flag is switched on.
                tRecBuffer = tRecBuffer;
            }
        }

        public string iccConnectType
        {
            get
            {
                return _iccConnectType;
            }
            set
            {
                // Width 1: "AB" is stored as "A". An empty value becomes a single space when
                // AutoTrimFields is off. A null value throws at value.Length.
                if (value.Length > 1)
                {
                    _iccConnectType = value.Substring(0, 1);
                }
                else
                {
                    // Values that fit are handled by GetAutoTrimmedField. Only longer values are
                    // cut, and a cut value is never trimmed.
                    _iccConnectType = GetAutoTrimmedField(value, 1);
                }
            }
        }

		public string iccPerID1
        {
            get
            {
                return _iccPerID1;
            }
            set
            {
                if (value.Length > 7)
                {
                    _iccPerID1 = value.Substring(0, 7);
                }
                else
                {
                    _iccPerID1 = GetAutoTrimmedField(value, 7);
                }
            }
        }

		public string iccPerID2
        {
            get
            {
                return _iccPerID2;
            }
            set
            {
                if (value.Length > 7)
                {
                    _iccPerID2 = value.Substring(0, 7);
                }
                else
                {
                    _iccPerID2 = GetAutoTrimmedField(value, 7);
                }
            }
        }

		public string iccUnitID
        {
            get
            {
                return _iccUnitID;
            }
            set
            {
                if (value.Length > 7)
                {
                    _iccUnitID = value.Substring(0, 7);
                }
                else
                {
                    _iccUnitID = GetAutoTrimmedField(value, 7);
                }
            }
        }

		public string iccRMSIPDataPort
        {
            get
            {
                return _iccRMSIPDataPort;
            }
            set
            {
                // The port fields keep only the first 5 characters and do no numeric check:
                // "123456" is stored as "12345".
                if (value.Length > 5)
                {
                    _iccRMSIPDataPort = value.Substring(0, 5);
                }
                else
                {
                    _iccRMSIPDataPort = GetAutoTrimmedField(value, 5);
                }
            }
        }

		public string iccMPSIPDataPort
        {
            get
            {
                return _iccMPSIPDataPort;
            }
            set
            {
                if (value.Length > 5)
                {
                    _iccMPSIPDataPort = value.Substring(0, 5);
                }
                else
                {
                    _iccMPSIPDataPort = GetAutoTrimmedField(value, 5);
                }
            }
        }

		public string iccMobileVersion
        {
            get
            {
                return _iccMobileVersion;
            }
            set
            {
                // The widest field here, 10 characters, occupying offsets 32 to 41 of the record.
                if (value.Length > 10)
                {
                    _iccMobileVersion = value.Substring(0, 10);
                }
                else
                {
                    _iccMobileVersion = GetAutoTrimmedField(value, 10);
                }
            }
        }
        #region readOnlyProperties
        public short tFixedRecLen
        {
            get
            {
                return _fixedRecordLength;
            }
        }

        /// <summary>
        /// Used by tRecBuffer and tClearRec as the loop bound.
        /// </summary>
        public int tFieldCount
        {
            get
            {
                return _fieldCount;
            }
        }

        /// <summary>
        /// Because every setter caps its field, the getter always returns exactly 42 characters,
        /// and writing that string back restores the same values, up to trimming.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                // Clears the leftover build buffer before appending.
                PrepAddToRecord();
                for (short fieldNumber = 0; fieldNumber <= (tFieldCount - 1); fieldNumber++)
                {
					if (tFieldName(fieldNumber) != "VarPortion")
					{
						// No field is named VarPortion here, so every index takes this branch.
						// Each value is padded to its width and appended as-is.
						AddToRecord(tGetFieldValue(fieldNumber).PadRight(tFieldLength(fieldNumber)), -1);
					}
					else if (tFieldName(fieldNumber) == "VarPortion")
					{
						AddToRecord(tGetFieldValue(fieldNumber), -1);
					}
                }
                // The build is already 42 characters long, so GetRecord returns it without change.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Sets the 1-based cursor to the start of the new input.
                PrepGetField(value);
                for (short fieldNumber = 0; fieldNumber <= (tFieldCount - 1); fieldNumber++)
                {
					if (tFieldName(fieldNumber) != "VarPortion")
					{
						// Input beyond 42 characters is never read and is ignored. With a
						// 41-character input, iccMobileVersion needs characters 33 to 42, so its
						// Substring throws and it receives String.Empty, padded to spaces unless
						// AutoTrimFields is on. An empty or null input clears every field.
						tSetFieldValue(fieldNumber, GetField(tFieldLength(fieldNumber)));
					}
					else if (tFieldName(fieldNumber) == "VarPortion")
					{
						tSetFieldValue(fieldNumber, GetField(-1));
					}
                }
            }
        }

        #endregion readOnlyProperties
        #endregion Properties

        public MSGInitClientConnectionString()
        {
        }

        /// <summary>
        /// Only records the disposed state. Nothing is released, and the other members work the
        /// same afterwards.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        private void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        /// <summary>
        /// Index-to-name table for indices 0 to 6. Any other index returns String.Empty.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            string result;
            switch (fieldNumber)
            {
                case 0:
                    result = "iccConnectType";
                    break;
                case 1:
                    result = "iccPerID1";
                    break;
                case 2:
                    result = "iccPerID2";
                    break;
                case 3:
                    result = "iccUnitID";
                    break;
                case 4:
                    result = "iccRMSIPDataPort";
                    break;
                case 5:
                    result = "iccMPSIPDataPort";
                    break;
                case 6:
                    result = "iccMobileVersion";
                    break;
                default:
                    result = String.Empty;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Case-sensitive inverse of tFieldName. Unknown names, "VarPortion" and null all return
        /// -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "iccConnectType":
                    return 0;
                case "iccPerID1":
                    return 1;
                case "iccPerID2":
                    return 2;
                case "iccUnitID":
                    return 3;
                case "iccRMSIPDataPort":
                    return 4;
                case "iccMPSIPDataPort":
                    return 5;
                case "iccMobileVersion":
                    return 6;

            }
            return -1;
        }

        /// <summary>
        /// Zero-based offsets formed by summing the earlier widths. For example, iccMPSIPDataPort
        /// starts at 27 = 1 + 7 + 7 + 7 + 5. tRecBuffer advances by tFieldLength and does not read
        /// these, so both tables must be edited together.
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            short result;
            switch (fieldNumber)
            {
                case 0:
                    result = 0;
                    break;
                case 1:
                    result = 1;
                    break;
                case 2:
                    result = 8;
                    break;
                case 3:
                    result = 15;
                    break;
                case 4:
                    result = 22;
                    break;
                case 5:
                    result = 27;
                    break;
                case 6:
                    result = 32;
                    break;
                default:
                    result = 0;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Widths used by tRecBuffer for both slicing and padding. They must equal the caps
        /// hard-coded in the property setters. Unknown indices return 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            short result;
            switch (fieldNumber)
            {
                case 0:
                    result = 1;
                    break;
                case 1:
                    result = 7;
                    break;
                case 2:
                    result = 7;
                    break;
                case 3:
                    result = 7;
                    break;
                case 4:
                    result = 5;
                    break;
                case 5:
                    result = 5;
                    break;
                case 6:
                    result = 10;
                    break;
                default:
                    result = 0;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Returns the stored form of the field, which may be padded or trimmed. Unknown indices
        /// return String.Empty.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            string result;
            switch (fieldNumber)
            {
                case 0:
                    result = iccConnectType;
                    break;
                case 1:
                    result = iccPerID1;
                    break;
                case 2:
                    result = iccPerID2;
                    break;
                case 3:
                    result = iccUnitID;
                    break;
                case 4:
                    result = iccRMSIPDataPort;
                    break;
                case 5:
                    result = iccMPSIPDataPort;
                    break;
                case 6:
                    result = iccMobileVersion;
                    break;
                default:
                    result = String.Empty;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Assigns through the property setter, so caps and AutoTrimFields apply. Unknown indices
        /// do nothing, and null throws.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    iccConnectType = fieldValue;
                    break;
                case 1:
                    iccPerID1 = fieldValue;
                    break;
                case 2:
                    iccPerID2 = fieldValue;
                    break;
                case 3:
                    iccUnitID = fieldValue;
                    break;
                case 4:
                    iccRMSIPDataPort = fieldValue;
                    break;
                case 5:
                    iccMPSIPDataPort = fieldValue;
                    break;
                case 6:
                    iccMobileVersion = fieldValue;
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Sets all seven fields to String.Empty through their setters, which leaves spaces of full
        /// width unless AutoTrimFields is on.
        /// </summary>
        public void tClearRec()
        {
            for (short fieldNum = 0; fieldNum <= (tFieldCount - 1); fieldNum++)
            {
                tSetFieldValue(fieldNum, string.Empty);
            }
        }

        /// <summary>
        /// Parses the source's tRecBuffer into this object. Trimming follows this object's
        /// AutoTrimFields, not the source's. A null source, another class name, or an exception
        /// clears every field.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
					// The comparison uses only the simple name. A same-named type elsewhere makes
					// GetValue throw, and the catch then clears the record.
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

        #region Private Methods

        /// <summary>
        /// Only receives values no longer than fieldLength. Trim removes both leading and trailing
        /// whitespace. Padding turns "8080" with width 5 into "8080 ".
        /// </summary>
        private string GetAutoTrimmedField(string fieldValue, short fieldLength)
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

        /// <summary>
        /// Parse state for the tRecBuffer setter. The cursor is 1-based, and -1 marks the end of
        /// the input or a failed slice.
        /// </summary>
        private string _recordToSplit;
        private short _nextStartField;

        /// <summary>
        /// Build buffer for the tRecBuffer getter. This state belongs to the instance, so builds
        /// and parses on one object must not overlap.
        /// </summary>
        private string _recordToBuild;

        private void PrepAddToRecord()
        {
            _recordToBuild = String.Empty;
        }

        /// <summary>
        /// Pads only when fieldLength is positive. tRecBuffer pads beforehand and passes -1.
        /// </summary>
        private void AddToRecord(string field, short fieldLength)
        {
            if (fieldLength > 0)
            {
                _recordToBuild = _recordToBuild + field.PadRight(fieldLength);
            }
            else
            {
                _recordToBuild = _recordToBuild + field;
            }
        }

        /// <summary>
        /// Resets the cursor to 1 so the next GetField call starts at the first character.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next fieldLength characters and advances the cursor. A length of 0 or less
        /// returns the whole rest. After the cursor reaches -1, every call returns String.Empty.
        /// </summary>
        private string GetField(short fieldLength)
        {
            string result = String.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        // Throws when fewer characters remain than the field needs. The catch
                        // below returns String.Empty and ends the parse.
                        result = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        // With exactly 42 characters, the cursor becomes 43 after the last field
                        // and is set to -1.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            // You're at the end
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // A rest-of-record read finishes the parse.
                        result = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                _nextStartField = -1;
                return String.Empty;
            }
            return result;
        }

        /// <summary>
        /// Pads a shorter build up to smallestLength and never shortens a longer one. For example,
        /// a 30-character build with 42 becomes 42 characters.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string result = String.Empty;

            if (_recordToBuild.Length < smallestLength)
            {
                if (smallestLength > 0)
                {
                    result = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    result = _recordToBuild;
                }
            }
            else
            {
                result = _recordToBuild;
            }
            
            return result;
        }

        #endregion Private Methods
    }
}
