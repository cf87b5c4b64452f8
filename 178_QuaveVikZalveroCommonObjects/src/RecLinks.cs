/*
 * Maps a link record to and from a text line made of seven fixed-width fields, 181 characters in
 * all, followed by a variable-length VarPortion tail. The tRecBuffer getter pads the fixed fields
 * to their widths and appends VarPortion as it is. The setter slices the fixed widths off the
 * front of the incoming line and hands the remainder to VarPortion. The per-field lookups,
 * property limits, _fieldCount and _fixedRecordLength must stay in step, as they drive both
 * directions.
 */
using System;

namespace QuaveVik.Zalvero.Common.Objects
{
    [Serializable]
    public class RecLinks : IDisposable, IZalveroCommonObject
    {
        #region Private Variables

        //These are just for internally keeping track of things
        private bool _disposed;

        //Library support properties
        private bool _autoTrimFields;
        private string _recordToSplit;
        private short _nextStartField;
        private string _recordToBuild;

        /// <summary>
        /// 181 is the Filler start of 81 plus its length of 100, the sum of the seven fixed fields.
        /// It is also where VarPortion begins in the line.
        /// </summary>
        private short _fixedRecordLength = 181;
        /// <summary>
        /// Counts VarPortion as field 7, so the tRecBuffer loops cover the fixed fields plus the
        /// tail.
        /// </summary>
        private int _fieldCount = 8;
        private string _voidGuid = string.Empty;
        private string _caseNumber = string.Empty;
        private string _recObjectName = string.Empty;
        private string _modifiedDate = string.Empty;
        private string _modifiedTime = string.Empty;
        private string _modifiedID = string.Empty;
        private string _filler = string.Empty;
        /// <summary>
        /// Has no length limit and is never padded or trimmed.
        /// </summary>
        private string _varPortion = string.Empty;

        #endregion Private Variables

        #region Public Properties

        /// <summary>
        /// getter/setter to determine if values assigned via property name are trimmed to PropertySize
        /// </summary>
        public bool AutoTrimFields
        {
            get
            {
                return _autoTrimFields;
            }
            set
            {
                // In the round trip below, VarPortion comes back unchanged, because its setter
                // applies no trimming or padding.
                _autoTrimFields = value;

                // Trigger a re-assignment. This is to fix bugs in 
                // the core with auto trim not actually trimming.
                tRecBuffer = tRecBuffer;
            }
        }

        /// <summary>
        /// Returns the number of Fields for this object.
        /// </summary>
        public int tFieldCount
        {
            get
            {
                return _fieldCount;
            }
        }

        /// <summary>
        /// Returns the fixed record length (in characters) for this object.
        /// </summary>
        public short tFixedRecLen
        {
            get
            {
                return _fixedRecordLength;
            }
        }

        /// <summary>
        /// Gets or sets the actual (fixed + var) record buffer.
        /// </summary>
        public string tRecBuffer
        {
            get
            {
                PrepAddToRecord();

                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (!(tFieldName(i) == "VarPortion"))
                    {
                        // Each fixed field adds exactly its tFieldLength characters, because the
                        // setters keep values no longer than that.
                        AddToRecord(tGetFieldValue(i).PadRight(tFieldLength(i)), -1);
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        // The tail is appended at its own length. The 16203 returned by
                        // tFieldLength is not applied here.
                        AddToRecord(tGetFieldValue(i), -1);
                    }
                }
                // The fixed part alone is 181 characters, so GetRecord returns the text unchanged;
                // for example, a VarPortion of "abc" gives a 184-character line.
                return GetRecord(tFixedRecLen);
            }
            set
            {
                PrepGetField(value);
                for (short i = 0; i <= tFieldCount - 1; i++)
                {
                    if (!(tFieldName(i) == "VarPortion"))
                    {
                        // Same sequential slicing as for the fixed part: a line shorter than a
                        // field empties that field and every later one, VarPortion included.
                        tSetFieldValue(i, GetField(tFieldLength(i)));
                    }
                    else if (tFieldName(i) == "VarPortion")
                    {
                        // For a 200-character line the reader is at 182, so VarPortion receives
                        // characters 181–199. For a line of exactly 181 characters the reader is
                        // already finished and VarPortion becomes "".
                        tSetFieldValue(i, GetField(-1));
                    }
                }
            }
        }

        public string VoidGuid
        {
            get
            {
                return _voidGuid;
            }
            set
            {
                // Field 0, 32 characters at offsets 0–31. Longer values keep their first 32
                // characters without trimming; shorter ones are trimmed or padded according to
                // AutoTrimFields.
                if ((value.Length) > 32)
                {
                    _voidGuid = value.Substring(0, 32);
                }
                else
                {
                    _voidGuid = GetAutoTrimmedField(value, 32);
                }
            }
        }
        public string CaseNumber
        {
            get
            {
                return _caseNumber;
            }
            set
            {
                // Field 1, 20 characters at offsets 32–51.
                if ((value.Length) > 20)
                {
                    _caseNumber = value.Substring(0, 20);
                }
                else
                {
                    _caseNumber = GetAutoTrimmedField(value, 20);
                }
            }
        }
        public string RecObjectName
        {
            get
            {
                return _recObjectName;
            }
            set
            {
                // Field 2, 10 characters at offsets 52–61.
                if ((value.Length) > 10)
                {
                    _recObjectName = value.Substring(0, 10);
                }
                else
                {
                    _recObjectName = GetAutoTrimmedField(value, 10);
                }
            }
        }
        public string ModifiedDate
        {
            get
            {
                return _modifiedDate;
            }
            set
            {
                // Field 3, 8 characters at offsets 62–69, kept as plain text.
                if ((value.Length) > 8)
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
            get
            {
                return _modifiedTime;
            }
            set
            {
                // Field 4, 4 characters at offsets 70–73.
                if ((value.Length) > 4)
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
            get
            {
                return _modifiedID;
            }
            set
            {
                // Field 5, 7 characters at offsets 74–80.
                if ((value.Length) > 7)
                {
                    _modifiedID = value.Substring(0, 7);
                }
                else
                {
                    _modifiedID = GetAutoTrimmedField(value, 7);
                }
            }
        }
        public string Filler
        {
            get
            {
                return _filler;
            }
            set
            {
                // Field 6, 100 characters at offsets 81–180, ending the fixed part.
                if ((value.Length) > 100)
                {
                    _filler = value.Substring(0, 100);
                }
                else
                {
                    _filler = GetAutoTrimmedField(value, 100);
                }
            }
        }
        public string VarPortion
        {
            get
            {
                return _varPortion;
            }
            set
            {
                // Stores the value as given, with no limit. A null is kept; string concatenation
                // in AddToRecord treats it as empty.
                _varPortion = value;
            }
        }
        #endregion Public Properties

        #region Private Properties

        #endregion Private Properties

        #region Public Sub New()

        /// <summary>
        /// Normal Constructor
        /// </summary>
        public RecLinks()
        {

        }
        #endregion Public Sub New()

        #region Private Sub New()

        #endregion Private Sub New()

        #region Public Shared Functions

        #endregion Public Shared Functions

        #region Private Shared Functions

        #endregion Private Shared Functions

        #region Public Methods

        /// <summary>
        /// Cleanup
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Cleanup
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                this._disposed = true;
            }
        }

        /// <summary>
        /// Returns the string name for the given field.
        /// </summary>
        public string tFieldName(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return "VoidGuid";
                case 1: return "CaseNumber";
                case 2: return "RecObjectName";
                case 3: return "ModifiedDate";
                case 4: return "ModifiedTime";
                case 5: return "ModifiedID";
                case 6: return "Filler";
                // The tRecBuffer getter and setter check for this name to switch VarPortion to the
                // unpadded remainder path.
                case 7: return "VarPortion";
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns the field number for the given field name.
        /// </summary>
        public short tFieldByName(string fieldName)
        {
            switch (fieldName)
            {
                case "VoidGuid": return 0;
                case "CaseNumber": return 1;
                case "RecObjectName": return 2;
                case "ModifiedDate": return 3;
                case "ModifiedTime": return 4;
                case "ModifiedID": return 5;
                case "Filler": return 6;
                case "VarPortion": return 7;
            }
            return -1;
        }

        /// <summary>
        /// Returns the start position for the given field number
        /// </summary>
        public short tFieldStartPosition(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 0;
                case 1: return 32;
                case 2: return 52;
                case 3: return 62;
                case 4: return 70;
                case 5: return 74;
                case 6: return 81;
                // Equal to tFixedRecLen, because the tail follows the fixed part directly.
                case 7: return 181;
            }
            return 0;
        }

        /// <summary>
        /// Returns the length of the given field number
        /// </summary>
        public short tFieldLength(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return 32;
                case 1: return 20;
                case 2: return 10;
                case 3: return 8;
                case 4: return 4;
                case 5: return 7;
                case 6: return 100;
                // Reported to callers only. Neither the VarPortion setter nor tRecBuffer enforces
                // this length.
                case 7: return 16203;
            }
            return 0;
        }

        /// <summary>
        /// Returns the value of the given field number
        /// </summary>
        public string tGetFieldValue(short fieldNumber)
        {
            switch (fieldNumber)
            {
                case 0: return VoidGuid;
                case 1: return CaseNumber;
                case 2: return RecObjectName;
                case 3: return ModifiedDate;
                case 4: return ModifiedTime;
                case 5: return ModifiedID;
                case 6: return Filler;
                case 7: return VarPortion;
            }
            return string.Empty;
        }

        /// <summary>
        /// Sets the value of the given field number
        /// </summary>
        public void tSetFieldValue(short fieldNumber, string fieldValue)
        {
            switch (fieldNumber)
            {
                case 0:
                    VoidGuid = fieldValue;
                    break;
                case 1:
                    CaseNumber = fieldValue;
                    break;
                case 2:
                    RecObjectName = fieldValue;
                    break;
                case 3:
                    ModifiedDate = fieldValue;
                    break;
                case 4:
                    ModifiedTime = fieldValue;
                    break;
                case 5:
                    ModifiedID = fieldValue;
                    break;
                case 6:
                    Filler = fieldValue;
                    break;
                case 7:
                    VarPortion = fieldValue;
                    break;
            }
        }

        /// <summary>
        /// Clears the field values in this object.
        /// </summary>
        public void tClearRec()
        {
            // Fixed fields become spaces of their width, or "" when trimming, and VarPortion
            // becomes "".
            for (short i = 0; i <= tFieldCount; i++)
            {
                tSetFieldValue(i, string.Empty);
            }
        }

        /// <summary>
        /// Clone this object's values from another object of the same type
        /// </summary>
        public void tClone(object sourceRecObj)
        {
            // Copies through the source's full line, so the tail is copied too. A null source, a
            // different simple type name or any exception empties every field, VarPortion
            // included.
            try
            {
                if (sourceRecObj != null)
                {
                    if (sourceRecObj.GetType().Name == this.GetType().Name)
                    {
                        this.tRecBuffer = (string)(this.GetType().GetProperty("tRecBuffer").GetValue(sourceRecObj, null));
                    }
                    else
                    {
                        this.tRecBuffer = string.Empty;
                    }
                }
                else
                {
                    this.tRecBuffer = string.Empty;
                }
            }
            catch
            {
                this.tRecBuffer = string.Empty;
            }
        }
        #endregion Public Methods

        #region Private Methods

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
 
        private void PrepAddToRecord()
        {
            _recordToBuild = string.Empty;
        }

        private void AddToRecord(string field, short fieldLength)
        {
            if ((fieldLength > 0))
            {
                _recordToBuild = (_recordToBuild + field.PadRight(fieldLength));
            }
            else
            {
                _recordToBuild = (_recordToBuild + field);
            }
        }

        private void PrepGetField(string entireRecord)
        {
            _recordToSplit = entireRecord;
            _nextStartField = 1;
        }

        private string GetField(short fieldLength)
        {
            string field = string.Empty;
            try
            {
                if (_nextStartField > 0)
                {
                    if (fieldLength > 0)
                    {
                        field = _recordToSplit.Substring((_nextStartField - 1), fieldLength);
                        _nextStartField += fieldLength;
                        if (_nextStartField > _recordToSplit.Length)
                        {
                            _nextStartField = -1;
                        }
                    }
                    else
                    {
                        // Reached for VarPortion, which passes -1. Everything from the reader
                        // position to the end becomes the tail.
                        field = _recordToSplit.Substring((_nextStartField - 1));
                        _nextStartField = -1;
                    }
                }
            }
            catch
            {
                _nextStartField = -1;
                return string.Empty;
            }
            return field;
        }

        private string GetRecord(short smallestLength)
        {
            string record = string.Empty;
            // The fixed part is already 181 characters, so the line built here is never shorter
            // than smallestLength and is returned as built.
            if ((_recordToBuild.Length < smallestLength))
            {
                if ((smallestLength > 0))
                {
                    record = _recordToBuild.PadRight(smallestLength).Substring(0, smallestLength);
                }
                else
                {
                    record = _recordToBuild;
                }
            }
            else
            {
                record = _recordToBuild;
            }

            return record;
        }

        #endregion Private Methods
    }
}
