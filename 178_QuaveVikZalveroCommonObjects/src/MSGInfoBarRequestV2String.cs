/*
 * Stores one text record made of eleven fixed-width fields followed by an unbounded tail
 * (VarPortion), and converts between that record string and per-field properties. Each fixed
 * field's setter caps the value at the field's width, then either trims it or right-pads it with
 * spaces, depending on AutoTrimFields. Reading tRecBuffer walks field indices 0 to 11 through the
 * tFieldName, tFieldLength and tGetFieldValue tables and concatenates the padded values. Writing
 * tRecBuffer walks the same order, cuts the input into slices with a shared cursor, and stores
 * each slice through tSetFieldValue. For this to work, the switch tables must agree index by
 * index.
 */
using System;

using QuaveVik.Zalvero.Common.Enumerations;

namespace QuaveVik.Zalvero.Common.Objects
{
    /// <summary>
    /// Each instance holds one record. The field properties are the only lasting state, and
    /// tRecBuffer is rebuilt from them on every read.
    /// </summary>
    [Serializable]
    public class MSGInfoBarRequestV2String : IDisposable, IZalveroCommonObject
    {
        #region Private Variables
        private bool _disposed;
        /// <summary>
        /// Width of the fixed part of the record. The widths of indices 0 to 10 in tFieldLength add
        /// up to exactly 96, and the tRecBuffer getter pads its output to at least this length.
        /// </summary>
        private short _fixedRecordLength = 96;
        /// <summary>
        /// Upper bound for the tRecBuffer loops, which visit indices 0 to 11. It must match the
        /// entries in the switch tables below.
        /// </summary>
        private int _fieldCount = 12;
        /// <summary>
        /// When false (the default), values up to the field width are stored right-padded to that
        /// width. When true, they are stored trimmed.
        /// </summary>
        private bool _autoTrimFields;
        private string _ibCallNum = String.Empty;
        private string _ibID = String.Empty;
        private string _ibjur = String.Empty;
        private string _ibStreetNum = String.Empty;
        private string _ibStreetName = String.Empty;
        private string _ibStreetSuf = String.Empty;
        private string _ibStreetApt = String.Empty;
        private string _ibTypeRequest = String.Empty;
        private string _ibSiteNum = String.Empty;
        private string _ibStreetPreDir = String.Empty;
        private string _ibStreetPostDir = String.Empty;
        /// <summary>
        /// Free-length tail that follows the 96 fixed characters in tRecBuffer.
        /// </summary>
        private string _varPortion = String.Empty;
        #endregion
        #region Properties
        /// <summary>
        /// Changing the mode also rewrites the values already stored, not just future assignments.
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
                // Reading tRecBuffer and writing it straight back sends every stored field through
                // its setter again under the new mode. Example: after switching on, an ibCallNum
                // held as "AB" plus 18 spaces comes back as "AB".
                tRecBuffer = tRecBuffer;
            }
        }

        public string ibCallNum
        {
            get
            {
                return _ibCallNum;
            }
            set
            {
                // A value longer than 20 characters keeps only its first 20 and is not trimmed,
                // even with AutoTrimFields on. A value of 20 characters or fewer goes through
                // GetAutoTrimmedField. A null value throws at value.Length.
                if (value.Length > 20)
                {
                    _ibCallNum = value.Substring(0, 20);
                }
                else
                {
                    _ibCallNum = GetAutoTrimmedField(value, 20);
                }
            }
        }

		public string ibID
        {
            get
            {
                return _ibID;
            }
            set
            {
                // Same rule with width 7: "ABCDEFGHIJ" is stored as "ABCDEFG", while "AB" becomes
                // "AB" plus five spaces when AutoTrimFields is off.
                if (value.Length > 7)
                {
                    _ibID = value.Substring(0, 7);
                }
                else
                {
                    _ibID = GetAutoTrimmedField(value, 7);
                }
            }
        }

		public string ibjur
        {
            get
            {
                return _ibjur;
            }
            set
            {
                if (value.Length > 3)
                {
                    _ibjur = value.Substring(0, 3);
                }
                else
                {
                    _ibjur = GetAutoTrimmedField(value, 3);
                }
            }
        }

		public string ibStreetNum
        {
            get
            {
                return _ibStreetNum;
            }
            set
            {
                if (value.Length > 6)
                {
                    _ibStreetNum = value.Substring(0, 6);
                }
                else
                {
                    _ibStreetNum = GetAutoTrimmedField(value, 6);
                }
            }
        }

		public string ibStreetName
        {
            get
            {
                return _ibStreetName;
            }
            set
            {
                // Width 25 is the widest fixed field. The record offsets from 36 to 60 belong to
                // it.
                if (value.Length > 25)
                {
                    _ibStreetName = value.Substring(0, 25);
                }
                else
                {
                    _ibStreetName = GetAutoTrimmedField(value, 25);
                }
            }
        }

		public string ibStreetSuf
        {
            get
            {
                return _ibStreetSuf;
            }
            set
            {
                if (value.Length > 4)
                {
                    _ibStreetSuf = value.Substring(0, 4);
                }
                else
                {
                    _ibStreetSuf = GetAutoTrimmedField(value, 4);
                }
            }
        }

		public string ibStreetApt
        {
            get
            {
                return _ibStreetApt;
            }
            set
            {
                if (value.Length > 5)
                {
                    _ibStreetApt = value.Substring(0, 5);
                }
                else
                {
                    _ibStreetApt = GetAutoTrimmedField(value, 5);
                }
            }
        }

		public string ibTypeRequest
        {
            get
            {
                return _ibTypeRequest;
            }
            set
            {
                if (value.Length > 2)
                {
                    _ibTypeRequest = value.Substring(0, 2);
                }
                else
                {
                    _ibTypeRequest = GetAutoTrimmedField(value, 2);
                }
            }
        }

		public string ibSiteNum
        {
            get
            {
                return _ibSiteNum;
            }
            set
            {
                if (value.Length > 20)
                {
                    _ibSiteNum = value.Substring(0, 20);
                }
                else
                {
                    _ibSiteNum = GetAutoTrimmedField(value, 20);
                }
            }
        }

		public string ibStreetPreDir
        {
            get
            {
                return _ibStreetPreDir;
            }
            set
            {
                if (value.Length > 2)
                {
                    _ibStreetPreDir = value.Substring(0, 2);
                }
                else
                {
                    _ibStreetPreDir = GetAutoTrimmedField(value, 2);
                }
            }
        }

		public string ibStreetPostDir
        {
            get
            {
                return _ibStreetPostDir;
            }
            set
            {
                if (value.Length > 2)
                {
                    _ibStreetPostDir = value.Substring(0, 2);
                }
                else
                {
                    _ibStreetPostDir = GetAutoTrimmedField(value, 2);
                }
            }
        }

		/// <summary>
		/// The tail has no width cap, no trimming and no padding. A null value is kept and
		/// contributes nothing when tRecBuffer is built.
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
        /// <summary>
        /// Fixed-part length used as the minimum output length of the tRecBuffer getter.
        /// </summary>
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
        /// The getter and setter are inverses for the fixed part. A record read from here and
        /// written back gives the same field values, up to trimming.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                // Clears the build buffer left over from any earlier read, so the record starts
                // empty each time.
                PrepAddToRecord();
                for (short fieldNumber = 0; fieldNumber <= (tFieldCount - 1); fieldNumber++)
                {
					if (tFieldName(fieldNumber) != "VarPortion")
					{
						// Each field is padded to its width here, so AddToRecord receives -1 and
						// appends the text as given. Because the setters cap every fixed field at
						// its width, the fixed part always comes out at exactly 96 characters.
						AddToRecord(tGetFieldValue(fieldNumber).PadRight(tFieldLength(fieldNumber)), -1);
					}
					else if (tFieldName(fieldNumber) == "VarPortion")
					{
						// The tail is appended unpadded starting at offset 96, so the result is 96
						// characters plus the tail's length.
						AddToRecord(tGetFieldValue(fieldNumber), -1);
					}
                }
                // GetRecord pads only a build shorter than 96 characters. A longer build, which
                // carries the tail, is returned whole.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                // Sets the 1-based cursor to the start of the input. Each GetField call below
                // consumes the next slice, in index order.
                PrepGetField(value);
                for (short fieldNumber = 0; fieldNumber <= (tFieldCount - 1); fieldNumber++)
                {
					if (tFieldName(fieldNumber) != "VarPortion")
					{
						// Each slice is stored through the field's setter, so AutoTrimFields
						// decides whether it is trimmed. If the input ends before a field is
						// complete, that field and every later one receive String.Empty, which the
						// setter turns into spaces unless AutoTrimFields is on.
						tSetFieldValue(fieldNumber, GetField(tFieldLength(fieldNumber)));
					}
					else if (tFieldName(fieldNumber) == "VarPortion")
					{
						// Takes everything after the fixed part. For a 100-character input, the
						// last 4 characters go to VarPortion. For an input of exactly 96
						// characters, the cursor has already moved past the end, so VarPortion
						// becomes empty.
						tSetFieldValue(fieldNumber, GetField(-1));
					}
                }
            }
        }

        #endregion readOnlyProperties
        #endregion Properties

        public MSGInfoBarRequestV2String()
        {
        }

        /// <summary>
        /// Only records the disposed state. Nothing is released, and the other members do not check
        /// _disposed.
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
        /// Maps an index to its property name. tRecBuffer compares the result with "VarPortion" to
        /// choose the unpadded path. Indices outside 0 to 11 return String.Empty.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            string result;
            switch (fieldNumber)
            {
                case 0:
                    result = "ibCallNum";
                    break;
                case 1:
                    result = "ibID";
                    break;
                case 2:
                    result = "ibjur";
                    break;
                case 3:
                    result = "ibStreetNum";
                    break;
                case 4:
                    result = "ibStreetName";
                    break;
                case 5:
                    result = "ibStreetSuf";
                    break;
                case 6:
                    result = "ibStreetApt";
                    break;
                case 7:
                    result = "ibTypeRequest";
                    break;
                case 8:
                    result = "ibSiteNum";
                    break;
                case 9:
                    result = "ibStreetPreDir";
                    break;
                case 10:
                    result = "ibStreetPostDir";
                    break;
                case 11:
                    result = "VarPortion";
                    break;
                default:
                    result = String.Empty;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Inverse of tFieldName. The match is case-sensitive, and any other name, including null,
        /// returns -1.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "ibCallNum":
                    return 0;
                case "ibID":
                    return 1;
                case "ibjur":
                    return 2;
                case "ibStreetNum":
                    return 3;
                case "ibStreetName":
                    return 4;
                case "ibStreetSuf":
                    return 5;
                case "ibStreetApt":
                    return 6;
                case "ibTypeRequest":
                    return 7;
                case "ibSiteNum":
                    return 8;
                case "ibStreetPreDir":
                    return 9;
                case "ibStreetPostDir":
                    return 10;
                case "VarPortion":
                    return 11;

            }
            return -1;
        }

        /// <summary>
        /// Zero-based offset of each field, equal to the sum of the widths before it. For example,
        /// ibStreetName starts at 36 = 20 + 7 + 3 + 6. tRecBuffer advances by tFieldLength instead
        /// of reading these offsets, so the two tables must change together. Unknown indices return
        /// 0.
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
                    result = 20;
                    break;
                case 2:
                    result = 27;
                    break;
                case 3:
                    result = 30;
                    break;
                case 4:
                    result = 36;
                    break;
                case 5:
                    result = 61;
                    break;
                case 6:
                    result = 65;
                    break;
                case 7:
                    result = 70;
                    break;
                case 8:
                    result = 72;
                    break;
                case 9:
                    result = 92;
                    break;
                case 10:
                    result = 94;
                    break;
                case 11:
                    result = 96;
                    break;
                default:
                    result = 0;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Width of each field. The property setters cap at the same numbers, and tRecBuffer slices
        /// and pads by them. The VarPortion entry is never read by tRecBuffer, which treats the
        /// tail as unbounded. Unknown indices return 0.
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            short result;
            switch (fieldNumber)
            {
                case 0:
                    result = 20;
                    break;
                case 1:
                    result = 7;
                    break;
                case 2:
                    result = 3;
                    break;
                case 3:
                    result = 6;
                    break;
                case 4:
                    result = 25;
                    break;
                case 5:
                    result = 4;
                    break;
                case 6:
                    result = 5;
                    break;
                case 7:
                    result = 2;
                    break;
                case 8:
                    result = 20;
                    break;
                case 9:
                    result = 2;
                    break;
                case 10:
                    result = 2;
                    break;
                case 11:
                    result = 16288;
                    break;
                default:
                    result = 0;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Reads a field by index through its property, so the stored padded or trimmed form is
        /// returned. Unknown indices return String.Empty.
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            string result;
            switch (fieldNumber)
            {
                case 0:
                    result = ibCallNum;
                    break;
                case 1:
                    result = ibID;
                    break;
                case 2:
                    result = ibjur;
                    break;
                case 3:
                    result = ibStreetNum;
                    break;
                case 4:
                    result = ibStreetName;
                    break;
                case 5:
                    result = ibStreetSuf;
                    break;
                case 6:
                    result = ibStreetApt;
                    break;
                case 7:
                    result = ibTypeRequest;
                    break;
                case 8:
                    result = ibSiteNum;
                    break;
                case 9:
                    result = ibStreetPreDir;
                    break;
                case 10:
                    result = ibStreetPostDir;
                    break;
                case 11:
                    result = VarPortion;
                    break;
                default:
                    result = String.Empty;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Sends the value through the matching property setter, so width caps and AutoTrimFields
        /// apply. Unknown indices are ignored. A null value throws for the fixed fields but is
        /// accepted for VarPortion.
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    ibCallNum = fieldValue;
                    break;
                case 1:
                    ibID = fieldValue;
                    break;
                case 2:
                    ibjur = fieldValue;
                    break;
                case 3:
                    ibStreetNum = fieldValue;
                    break;
                case 4:
                    ibStreetName = fieldValue;
                    break;
                case 5:
                    ibStreetSuf = fieldValue;
                    break;
                case 6:
                    ibStreetApt = fieldValue;
                    break;
                case 7:
                    ibTypeRequest = fieldValue;
                    break;
                case 8:
                    ibSiteNum = fieldValue;
                    break;
                case 9:
                    ibStreetPreDir = fieldValue;
                    break;
                case 10:
                    ibStreetPostDir = fieldValue;
                    break;
                case 11:
                    VarPortion = fieldValue;
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Sets the fields to String.Empty through tSetFieldValue. Fixed fields then hold spaces to
        /// their width unless AutoTrimFields is on, and VarPortion becomes empty.
        /// </summary>
        public void tClearRec()
        {
            for (short fieldNum = 0; fieldNum <= (tFieldCount); fieldNum++)
            {
                tSetFieldValue(fieldNum, string.Empty);
            }
        }

        /// <summary>
        /// Copies a record by reading the source's tRecBuffer and parsing it here, so this object's
        /// own AutoTrimFields decides trimming; the source's mode is not copied. A null source, a
        /// different class name, or any exception clears this record, the same as writing an empty
        /// tRecBuffer.
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            try
            {
                if (sourceRecObj != null)
                {
					// Only the simple type name is compared. A same-named class from another
					// namespace reaches GetValue, which throws for an object of a different type,
					// and the catch then clears the record.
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
        /// Only receives values no longer than fieldLength. With AutoTrimFields on, both leading
        /// and trailing whitespace are removed. Otherwise the value is right-padded, so "12" with
        /// width 6 becomes "12" plus four spaces.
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
        /// Parse state for the tRecBuffer setter: the input and a 1-based cursor into it. A cursor
        /// of -1 means the end was reached or a slice failed.
        /// </summary>
        private string _recordToSplit;
        private short _nextStartField;

        /// <summary>
        /// Build buffer for the tRecBuffer getter. Because this state is per instance, one build or
        /// parse must finish before another starts on the same object.
        /// </summary>
        private string _recordToBuild;

        /// <summary>
        /// Must be called before the AddToRecord calls of a build.
        /// </summary>
        private void PrepAddToRecord()
        {
            _recordToBuild = String.Empty;
        }

        /// <summary>
        /// Pads the field only when fieldLength is positive. tRecBuffer pads beforehand and passes
        /// -1.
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
        /// Starts at 1 because GetField subtracts 1 to form the zero-based Substring index.
        /// </summary>
        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        /// <summary>
        /// Returns the next fieldLength characters and advances the cursor; a length of 0 or less
        /// returns the whole rest. Once the cursor is -1, every call returns String.Empty.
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
                        // Substring throws if fewer than fieldLength characters remain or the
                        // input is null. The catch below turns that into String.Empty and ends the
                        // parse.
                        result = _recordToSplit.Substring(_nextStartField - 1, fieldLength);
                        _nextStartField = (short)(_nextStartField + fieldLength);
                        // Example: with a 30-character input, the cursor is 31 after ibjur and is
                        // set to -1. Later fields then read as empty without raising an exception.
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            // You're at the end
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // The rest-of-record read also ends the parse, so any further GetField
                        // call returns String.Empty.
                        result = _recordToSplit.Substring(_nextStartField - 1);
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                // Marks the parse as finished, so every later field also reads as empty.
                _nextStartField = -1;
                return String.Empty;
            }
            return result;
        }

        /// <summary>
        /// Right-pads the build to at least smallestLength and never shortens it. A 90-character
        /// build with 96 becomes 96 characters; a 110-character build stays at 110.
        /// </summary>
        private string GetRecord(short smallestLength)
        {
            string result = String.Empty;

            // A smallestLength of 0 or less never makes this comparison true, so in that case the
            // build is returned as it stands.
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
