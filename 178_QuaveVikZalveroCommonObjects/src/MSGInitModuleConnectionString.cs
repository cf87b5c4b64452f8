/*
 * Stores one record made of four fixed-width fields totalling 13 characters, followed by an
 * unbounded VarPortion tail, and converts between that string and per-field properties.
 * Fixed-field setters cap each value at its width, then trim it or pad it with spaces according to
 * AutoTrimFields, while VarPortion is stored as given. Reading tRecBuffer concatenates the padded
 * fields and then the tail. Writing it slices the input in the same index order with a shared
 * cursor and hands everything after offset 13 to VarPortion.
 */
using System;

using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable]
    public class MSGInitModuleConnectionString : IDisposable, IZalveroCommonObject
    {
        #region Private Variables
        private bool _disposed;
        /// <summary>
        /// Fixed-part width: 3 + 5 + 4 + 1 = 13, also the minimum length of the tRecBuffer output.
        /// </summary>
        private short _fixedRecordLength = 13;
        /// <summary>
        /// The loops visit indices 0 to 4, and index 4 is VarPortion in every switch table.
        /// </summary>
        private int _fieldCount = 5;
        /// <summary>
        /// When false (the default), short values are stored padded to their width. When true, they
        /// are stored trimmed.
        /// </summary>
        private bool _autoTrimFields;
        private string _zalveroModuleType = String.Empty;
        private string _zalveroNumMsgSupported = String.Empty;
        private string _zalveroNumDeptSupported = String.Empty;
        private string _zalveroNeedsUserListYN = String.Empty;
        private string _varPortion = String.Empty;
        #endregion
        #region Properties
        public bool AutoTrimFields
        {
            get
            {
                return _autoTrimFields;
            }
            set
            {
                _autoTrimFields = value;
                // The round trip through tRecBuffer re-applies the new mode to every stored field.
                // VarPortion passes through unchanged.
                tRecBuffer = tRecBuffer;
            }
        }

        public string zalveroModuleType
        {
            get
            {
                return _zalveroModuleType;
            }
            set
            {
                // A longer value keeps its first 3 characters without trimming. Shorter or equal
                // values go through GetAutoTrimmedField. A null value throws.
                if (value.Length > 3)
                {
                    _zalveroModuleType = value.Substring(0, 3);
                }
                else
                {
                    _zalveroModuleType = GetAutoTrimmedField(value, 3);
                }
            }
        }

		public string zalveroNumMsgSupported
        {
            get
            {
                return _zalveroNumMsgSupported;
            }
            set
            {
                if (value.Length > 5)
                {
                    _zalveroNumMsgSupported = value.Substring(0, 5);
                }
                else
                {
                    _zalveroNumMsgSupported = GetAutoTrimmedField(value, 5);
                }
            }
        }

		public string zalveroNumDeptSupported
        {
            get
            {
                return _zalveroNumDeptSupported;
            }
            set
            {
                if (value.Length > 4)
                {
                    _zalveroNumDeptSupported = value.Substring(0, 4);
                }
                else
                {
                    _zalveroNumDeptSupported = GetAutoTrimmedField(value, 4);
                }
            }
        }

		public string zalveroNeedsUserListYN
        {
            get
            {
                return _zalveroNeedsUserListYN;
            }
            set
            {
                // Width 1: "YES" is stored as "Y", and an empty value becomes one space unless
                // AutoTrimFields is on.
                if (value.Length > 1)
                {
                    _zalveroNeedsUserListYN = value.Substring(0, 1);
                }
                else
                {
                    _zalveroNeedsUserListYN = GetAutoTrimmedField(value, 1);
                }
            }
        }

		/// <summary>
		/// No width cap, trimming or padding. A null value is kept and adds nothing when tRecBuffer
		/// is built.
		/// </summary>
		public string VarPortion
        {
            get
            {
                return _varPortion;
            }
            set
            {
                _varPortion = value;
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

        public int tFieldCount
        {
            get
            {
                return _fieldCount;
            }
        }

        /// <summary>
        /// The getter output is the 13 fixed characters plus the tail. Writing it back restores the
        /// same values, up to trimming.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                PrepAddToRecord();
                for (short fieldNumber = 0; fieldNumber <= (tFieldCount - 1); fieldNumber++)
                {
					if (tFieldName(fieldNumber) != "VarPortion")
					{
						// The setters keep each fixed value within its width, so padding here
						// makes the fixed part exactly 13 characters. AddToRecord gets -1 and
						// appends the text unchanged.
						AddToRecord(tGetFieldValue(fieldNumber).PadRight(tFieldLength(fieldNumber)), -1);
					}
					else if (tFieldName(fieldNumber) == "VarPortion")
					{
						// The tail is appended after offset 13 without padding.
						AddToRecord(tGetFieldValue(fieldNumber), -1);
					}
                }
                // The build is never shorter than 13 characters, so GetRecord returns it whole,
                // tail included.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Resets the cursor to the first character of the new input.
                PrepGetField(value);
                for (short fieldNumber = 0; fieldNumber <= (tFieldCount - 1); fieldNumber++)
                {
					if (tFieldName(fieldNumber) != "VarPortion")
					{
						// A string too short for a field empties that field and all later ones,
						// VarPortion included. For a 10-character string, zalveroNumDeptSupported
						// needs characters 8 to 11, so it and the rest come out empty. An empty or
						// null string clears the record.
						tSetFieldValue(fieldNumber, GetField(tFieldLength(fieldNumber)));
					}
					else if (tFieldName(fieldNumber) == "VarPortion")
					{
						// Takes everything from offset 13 on. A 20-character input gives
						// VarPortion its last 7 characters. An input of exactly 13 characters has
						// already moved the cursor past the end, so VarPortion becomes empty.
						tSetFieldValue(fieldNumber, GetField(-1));
					}
                }
            }
        }

        #endregion readOnlyProperties
        #endregion Properties

        public MSGInitModuleConnectionString()
        {
        }

        /// <summary>
        /// Only records the disposed state. Nothing is released, and no member checks it.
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
        /// Index-to-name table for indices 0 to 4. tRecBuffer uses the "VarPortion" name to choose
        /// the unpadded path. Other indices return String.Empty.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            string result;
            switch (fieldNumber)
            {
                case 0:
                    result = "zalveroModuleType";
                    break;
                case 1:
                    result = "zalveroNumMsgSupported";
                    break;
                case 2:
                    result = "zalveroNumDeptSupported";
                    break;
                case 3:
                    result = "zalveroNeedsUserListYN";
                    break;
                case 4:
                    result = "VarPortion";
                    break;
                default:
                    result = String.Empty;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Case-sensitive inverse of tFieldName. Any other name, including null, returns -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "zalveroModuleType":
                    return 0;
                case "zalveroNumMsgSupported":
                    return 1;
                case "zalveroNumDeptSupported":
                    return 2;
                case "zalveroNeedsUserListYN":
                    return 3;
                case "VarPortion":
                    return 4;

            }
            return -1;
        }

        /// <summary>
        /// Zero-based offsets equal to the sums of the earlier widths. For example,
        /// zalveroNeedsUserListYN starts at 12 = 3 + 5 + 4. tRecBuffer advances by tFieldLength and
        /// does not read these, so both tables must change together.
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
                    result = 3;
                    break;
                case 2:
                    result = 8;
                    break;
                case 3:
                    result = 12;
                    break;
                case 4:
                    result = 13;
                    break;
                default:
                    result = 0;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Widths used by tRecBuffer for slicing and padding the fixed fields. They must match the
        /// caps in the setters. VarPortion's entry is not read there, because the tail is handled
        /// unbounded. Unknown indices return 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            short result;
            switch (fieldNumber)
            {
                case 0:
                    result = 3;
                    break;
                case 1:
                    result = 5;
                    break;
                case 2:
                    result = 4;
                    break;
                case 3:
                    result = 1;
                    break;
                case 4:
                    result = 16371;
                    break;
                default:
                    result = 0;
                    break;
            }
            return result;
        }

        public string tGetFieldValue(short fieldNumber)
        {
            string result;
            switch (fieldNumber)
            {
                case 0:
                    result = zalveroModuleType;
                    break;
                case 1:
                    result = zalveroNumMsgSupported;
                    break;
                case 2:
                    result = zalveroNumDeptSupported;
                    break;
                case 3:
                    result = zalveroNeedsUserListYN;
                    break;
                case 4:
                    result = VarPortion;
                    break;
                default:
                    result = String.Empty;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Assigns through the property setter, so caps and AutoTrimFields apply to fixed fields.
        /// Unknown indices do nothing.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    zalveroModuleType = fieldValue;
                    break;
                case 1:
                    zalveroNumMsgSupported = fieldValue;
                    break;
                case 2:
                    zalveroNumDeptSupported = fieldValue;
                    break;
                case 3:
                    zalveroNeedsUserListYN = fieldValue;
                    break;
                case 4:
                    VarPortion = fieldValue;
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Empties every field through its setter. Fixed fields then hold spaces of full width
        /// unless AutoTrimFields is on, and VarPortion becomes empty.
        /// </summary>
        public void tClearRec()
        {
            for (short fieldNum = 0; fieldNum <= (tFieldCount); fieldNum++)
            {
                tSetFieldValue(fieldNum, string.Empty);
            }
        }

        /// <summary>
        /// Parses the source's tRecBuffer into this object, applying this object's AutoTrimFields.
        /// A null source, another class name, or any exception clears the record.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
					// Only the simple type name is compared. A same-named class from another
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

        #region Private Methods

        /// <summary>
        /// Only receives values no longer than fieldLength. Trim removes leading and trailing
        /// whitespace. Padding turns "12" with width 5 into "12" plus three spaces.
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
        /// Parse and build state shared by the tRecBuffer setter and getter. The cursor is 1-based,
        /// with -1 marking the end. One call must finish before another starts on the same
        /// instance.
        /// </summary>
        private string _recordToSplit;
        private short _nextStartField;

        private string _recordToBuild;

        private void PrepAddToRecord()
        {
            _recordToBuild = String.Empty;
        }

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

        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next fieldLength characters, or the whole rest when the length is 0 or less.
        /// When a slice does not fit, or the cursor is already -1, it returns String.Empty.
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
                        // Throws if the input is null or too short for the field. The catch below
                        // ends the parse.
                        result = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            // You're at the end
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // Rest-of-record read for VarPortion. It also ends the parse.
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
        /// Pads a shorter build up to smallestLength and returns a longer one whole. For example,
        /// with 13, a 20-character build stays at 20 characters.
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
